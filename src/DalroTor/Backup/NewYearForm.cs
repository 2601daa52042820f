/*
 * Lets the user pick a Persian calendar year and close it into a new year. On load, the year list
 * is filled and the current year is selected, and the selection handler echoes that year into
 * three labels. The make button asks for confirmation and derives the last day of the chosen year.
 * It then takes a backup and runs a fixed chain of copy, reset, archive and recalculation steps on
 * an open connection. Finally it closes the connection, runs a license check and restarts the
 * application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using DailyStatsCopy;
using Ledger;
using InvoiceSupport;
using LedgerMaintenance;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Forms;
using Strings = StringTable.StringTable;

namespace DalroTor.Backup
{
    public class NewYearForm : LocalForm
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private GroupBox GrpMain;
        private Button BtnClose;
        private Button BtnMakeNewYear;
        private Label LblWarning;
        private ComboBox CmbYear;
        private Label LblSelectYear;
        private Label LblDescription;
        private Label LblNote;
        private Label LblInitYearCaption;
        /// <summary>
        /// LblInitYear, LblPrevYear2 and LblCurrYear2 are overwritten with the chosen year on each
        /// selection change.
        /// </summary>
        private Label LblInitYear;
        private Label LblPrevYearCaption;
        private Label LblPrevYearNote;
        private Label LblCurrYearCaption;
        private Label LblCurrYearNote;
        private Label LblPrevYear2;
        private Label LblCurrYear2;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewYearForm()
        {
            this.components = null;
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnMakeNewYearClick(object sender, EventArgs e)
        {
            // Any answer other than No proceeds.
            if (MessageBoxFa.Show("آیا مطمئن هستید؟", "ایجاد سال جدید", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No) return;

            var pCalendar = new PersianCalendar();
            // Takes the first day of the following Persian year and steps back one day, so
            // choosing 1402 yields 1 Farvardin 1403 minus one day, the last day of 1402.
            var prevDate = new DateTime(int.Parse(CmbYear.Text) + 1, 1, 1, pCalendar).AddDays(-1);

            // The backup runs before the connection is opened and before any data step.
            AccessDatabase.CreateBackup(AccessDatabase.LogKind.NewYear);
            Utils.OpenConnection();
            // Every step receives the same cut-off date. None is wrapped in a handler, so an
            // exception skips the remaining steps and the Close call.
            RecordCopier.CopyDailyRecords(prevDate);
            RecordCopier.CopyBasicRecords(prevDate);
            RecordCopier.CopyExtendedRecords(prevDate);
            RecordCopier.CopyFullRecords(prevDate);
            RecordCopier.CopyDetailedRecords(prevDate);
            LedgerDataAccess.ResetPeriodRecords(prevDate);
            AppHelper.ArchiveDailyData(prevDate);
            LedgerMaintenance2.RecalculateBalances(prevDate);
            AccessDatabase.connection.Close();

            MessageBoxFa.Show("عملیات ایجاد سال جدید با موفقیت به پایان رسید.", "ایجاد سال جدید", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);

            // Errors from the license check are discarded, so the restart always runs.
            try
            {
                AccessDatabase.RunLicenseCheck();
            }
            catch
            {
            }

            Utils.RestartApp();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewYearFormLoad(object sender, EventArgs e)
        {
            var pCalendar = new PersianCalendar();
            int currYear = pCalendar.GetYear(DateTime.Today);
            // Adds ten years, newest first; for 1403 the list runs from 1403 down to 1394.
            for (int i = currYear; i > currYear - 10; i--)
            {
                CmbYear.Items.Add(i.ToString());
            }
            // Setting Text selects the matching item and raises SelectedIndexChanged, which fills
            // the year labels.
            CmbYear.Text = currYear.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CmbYearSelectedIndexChanged(object sender, System.EventArgs e)
        {
            LblInitYear.Text = LblPrevYear2.Text = LblCurrYear2.Text = CmbYear.Text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names, captions, fonts and the icon resource key are all looked up from the
        /// string table by number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewYearForm));
            this.BtnClose = new Button();
            this.GrpMain = new GroupBox();
            this.LblNote = new Label();
            this.LblInitYearCaption = new Label();
            this.LblInitYear = new Label();
            this.LblPrevYearCaption = new Label();
            this.LblPrevYearNote = new Label();
            this.LblCurrYearCaption = new Label();
            this.LblCurrYearNote = new Label();
            this.LblPrevYear2 = new Label();
            this.LblCurrYear2 = new Label();
            this.LblDescription = new Label();
            this.LblSelectYear = new Label();
            this.CmbYear = new ComboBox();
            this.LblWarning = new Label();
            this.BtnMakeNewYear = new Button();
            this.GrpMain.SuspendLayout();
            this.SuspendLayout();
            // BtnClose
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Location = new Point(632, 287);
            this.BtnClose.Name = Strings.GetText(33302);
            this.BtnClose.Size = new Size(75, 23);
            this.BtnClose.TabIndex = 9;
            this.BtnClose.Text = Strings.GetText(33324);
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnCloseClick);
            // GrpMain
            this.GrpMain.Controls.Add(this.LblNote);
            this.GrpMain.Controls.Add(this.LblInitYearCaption);
            this.GrpMain.Controls.Add(this.LblInitYear);
            this.GrpMain.Controls.Add(this.LblPrevYearCaption);
            this.GrpMain.Controls.Add(this.LblPrevYearNote);
            this.GrpMain.Controls.Add(this.LblCurrYearCaption);
            this.GrpMain.Controls.Add(this.LblCurrYearNote);
            this.GrpMain.Controls.Add(this.LblPrevYear2);
            this.GrpMain.Controls.Add(this.LblCurrYear2);
            this.GrpMain.Controls.Add(this.LblDescription);
            this.GrpMain.Controls.Add(this.LblSelectYear);
            this.GrpMain.Controls.Add(this.CmbYear);
            this.GrpMain.Controls.Add(this.LblWarning);
            this.GrpMain.Controls.Add(this.BtnMakeNewYear);
            this.GrpMain.Location = new Point(12, 12);
            this.GrpMain.Name = Strings.GetText(3692);
            this.GrpMain.Size = new Size(695, 269);
            this.GrpMain.TabIndex = 0;
            this.GrpMain.TabStop = false;
            this.GrpMain.Text = Strings.GetText(79256);
            // LblNote
            this.LblNote.AutoSize = true;
            this.LblNote.Location = new Point(343, 236);
            this.LblNote.Name = Strings.GetText(14094);
            this.LblNote.Size = new Size(333, 13);
            this.LblNote.TabIndex = 28;
            this.LblNote.Text = Strings.GetText(659894);
            // LblInitYearCaption
            this.LblInitYearCaption.AutoSize = true;
            this.LblInitYearCaption.Location = new Point(497, 209);
            this.LblInitYearCaption.Name = Strings.GetText(2474);
            this.LblInitYearCaption.Size = new Size(179, 13);
            this.LblInitYearCaption.TabIndex = 26;
            this.LblInitYearCaption.Text = Strings.GetText(660028);
            // LblInitYear
            this.LblInitYear.AutoSize = true;
            this.LblInitYear.Location = new Point(460, 209);
            this.LblInitYear.Name = Strings.GetText(660102);
            this.LblInitYear.Size = new Size(31, 13);
            this.LblInitYear.TabIndex = 23;
            this.LblInitYear.Text = Strings.GetText(660122);
            // LblPrevYearCaption
            this.LblPrevYearCaption.AutoSize = true;
            this.LblPrevYearCaption.Location = new Point(416, 155);
            this.LblPrevYearCaption.Name = Strings.GetText(13652);
            this.LblPrevYearCaption.Size = new Size(260, 13);
            this.LblPrevYearCaption.TabIndex = 19;
            this.LblPrevYearCaption.Text = Strings.GetText(660134);
            // LblPrevYearNote
            this.LblPrevYearNote.AutoSize = true;
            this.LblPrevYearNote.Location = new Point(53, 155);
            this.LblPrevYearNote.Name = Strings.GetText(10742);
            this.LblPrevYearNote.Size = new Size(320, 13);
            this.LblPrevYearNote.TabIndex = 18;
            this.LblPrevYearNote.Text = Strings.GetText(660236);
            // LblCurrYearCaption
            this.LblCurrYearCaption.AutoSize = true;
            this.LblCurrYearCaption.Location = new Point(402, 182);
            this.LblCurrYearCaption.Name = Strings.GetText(2770);
            this.LblCurrYearCaption.Size = new Size(274, 13);
            this.LblCurrYearCaption.TabIndex = 21;
            this.LblCurrYearCaption.Text = Strings.GetText(660362);
            // LblCurrYearNote
            this.LblCurrYearNote.AutoSize = true;
            this.LblCurrYearNote.Location = new Point(12, 182);
            this.LblCurrYearNote.Name = Strings.GetText(13620);
            this.LblCurrYearNote.Size = new Size(348, 13);
            this.LblCurrYearNote.TabIndex = 20;
            this.LblCurrYearNote.Text = Strings.GetText(660470);
            // LblPrevYear2
            this.LblPrevYear2.AutoSize = true;
            this.LblPrevYear2.Location = new Point(379, 155);
            this.LblPrevYear2.Name = Strings.GetText(660608);
            this.LblPrevYear2.Size = new Size(31, 13);
            this.LblPrevYear2.TabIndex = 14;
            this.LblPrevYear2.Text = Strings.GetText(660122);
            // LblCurrYear2
            this.LblCurrYear2.AutoSize = true;
            this.LblCurrYear2.Location = new Point(365, 182);
            this.LblCurrYear2.Name = Strings.GetText(660628);
            this.LblCurrYear2.Size = new Size(31, 13);
            this.LblCurrYear2.TabIndex = 16;
            this.LblCurrYear2.Text = Strings.GetText(660122);
            // LblDescription
            this.LblDescription.AutoSize = true;
            this.LblDescription.Font = new Font(Strings.GetText(3106), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblDescription.Location = new Point(517, 128);
            this.LblDescription.Name = Strings.GetText(2904);
            this.LblDescription.Size = new Size(159, 13);
            this.LblDescription.TabIndex = 12;
            this.LblDescription.Text = Strings.GetText(660648);
            // LblSelectYear
            this.LblSelectYear.AutoSize = true;
            this.LblSelectYear.Location = new Point(349, 68);
            this.LblSelectYear.Name = Strings.GetText(2862);
            this.LblSelectYear.Size = new Size(151, 13);
            this.LblSelectYear.TabIndex = 12;
            this.LblSelectYear.Text = Strings.GetText(660706);
            // CmbYear
            this.CmbYear.AccessibleName = Strings.GetText(660764);
            this.CmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbYear.FormattingEnabled = true;
            this.CmbYear.Location = new Point(349, 87);
            this.CmbYear.Name = Strings.GetText(660784);
            this.CmbYear.Size = new Size(148, 21);
            this.CmbYear.TabIndex = 0;
            this.CmbYear.SelectedIndexChanged += new EventHandler(this.CmbYearSelectedIndexChanged);
            // LblWarning
            this.LblWarning.AutoSize = true;
            this.LblWarning.Font = new Font(Strings.GetText(3106), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.LblWarning.ForeColor = Color.DarkRed;
            this.LblWarning.Location = new Point(146, 31);
            this.LblWarning.Name = Strings.GetText(2820);
            this.LblWarning.Size = new Size(402, 14);
            this.LblWarning.TabIndex = 10;
            this.LblWarning.Text = Strings.GetText(660802);
            this.LblWarning.TextAlign = ContentAlignment.MiddleCenter;
            // BtnMakeNewYear
            this.BtnMakeNewYear.Location = new Point(195, 68);
            this.BtnMakeNewYear.Name = Strings.GetText(660938);
            this.BtnMakeNewYear.Size = new Size(148, 40);
            this.BtnMakeNewYear.TabIndex = 1;
            this.BtnMakeNewYear.Text = Strings.GetText(212130);
            this.BtnMakeNewYear.UseVisualStyleBackColor = true;
            this.BtnMakeNewYear.Click += new EventHandler(this.BtnMakeNewYearClick);
            // NewYearForm
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new Size(719, 322);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.GrpMain);
            this.Icon = (Icon)resources.GetObject(Strings.GetText(27296));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(735, 360);
            this.Name = Strings.GetText(660972);
            this.Text = Strings.GetText(660998);
            this.Load += new EventHandler(this.NewYearFormLoad);
            this.GrpMain.ResumeLayout(false);
            this.GrpMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
