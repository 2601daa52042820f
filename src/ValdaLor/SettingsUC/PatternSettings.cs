using System;
using System.Drawing;
using System.Windows.Forms;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The numbering patterns of the documents (AppSession.Patterns): each one's pattern text,
    /// reset period and first number, stored by Pattern.SaveDB. The list holds the edits until
    /// Save, so numbering does not change before then.
    /// </summary>
    public class PatternSettings : UserControl
    {
        private ListView lvwPatterns;
        private TextBox txtPattern;
        private ComboBox cmbReset;
        private NumericTextBox txtStart;
        private Label lblSample;
        private ListViewItem current;

        public PatternSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Rebuilding the rows drops any edits that were not saved.
            Pattern.ReadDB();
            lvwPatterns.Items.Clear();
            foreach (Pattern pattern in AppSession.Patterns)
            {
                ListViewItem item = new ListViewItem(new string[] { pattern.Name, pattern.PatternCode, pattern.ResetCode, pattern.Start.ToString() });
                // Tag keeps the row's Pattern so Save writes each row back to its own object.
                item.Tag = pattern;
                lvwPatterns.Items.Add(item);
            }
            if (lvwPatterns.Items.Count > 0)
            {
                lvwPatterns.Items[0].Selected = true;
                ShowItem(lvwPatterns.Items[0]);
            }
        }

        private void lvwPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwPatterns.SelectedItems.Count > 0)
            {
                ShowItem(lvwPatterns.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Puts the pattern's values in the fields, which then edit that list row.
        /// </summary>
        private void ShowItem(ListViewItem item)
        {
            // current is cleared while the fields are filled, so the change events this raises
            // write nothing. Otherwise the previous row would get a mix of its own and the new
            // row's values.
            current = null;
            txtPattern.Text = item.SubItems[1].Text;
            cmbReset.SelectedIndex = Pattern.GetResetID(item.SubItems[2].Text);
            txtStart.Text = item.SubItems[3].Text;
            current = item;
            // Called directly because the events above were ignored. It refreshes the row and the
            // sample.
            Field_Changed(item, EventArgs.Empty);
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            if (current == null)
            {
                return;
            }
            ListViewItem item = current;
            item.SubItems[1].Text = txtPattern.Text;
            // Max turns no selection (-1) into the first reset option.
            item.SubItems[2].Text = Pattern.GetResetString(Math.Max(0, cmbReset.SelectedIndex));
            // The row holds the start as a plain integer, which Save reads back with int.Parse.
            item.SubItems[3].Text = ((int)txtStart.GetValue()).ToString();
            // The sample is the pattern filled in for today's date and the start number.
            lblSample.Text = Pattern.GetFactorNumber(DateTime.Today, (int)txtStart.GetValue(), txtPattern.Text);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every row is written back, edited or not, before a single SaveDB.
            foreach (ListViewItem item in lvwPatterns.Items)
            {
                Pattern pattern = (Pattern)item.Tag;
                pattern.PatternCode = item.SubItems[1].Text;
                pattern.ResetCode = item.SubItems[2].Text;
                pattern.Start = int.Parse(item.SubItems[3].Text);
            }
            Pattern.SaveDB();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region Designer

        private void InitializeComponent()
        {
            lvwPatterns = new ListView();
            txtPattern = new TextBox();
            cmbReset = PageLayout.List();
            txtStart = new NumericTextBox();
            lblSample = new Label();
            Label lblHelp = new Label();
            SuspendLayout();
            for (int i = 0; i < 8; i++)
            {
                cmbReset.Items.Add(Pattern.GetResetString(i));
            }
            lvwPatterns.Columns.Add("سند", 200);
            lvwPatterns.Columns.Add("الگو", 250);
            lvwPatterns.Columns.Add("شروع دوباره", 150);
            lvwPatterns.Columns.Add("شماره آغاز", 100);
            lvwPatterns.Dock = DockStyle.Fill;
            lvwPatterns.FullRowSelect = true;
            lvwPatterns.HideSelection = false;
            lvwPatterns.MultiSelect = false;
            lvwPatterns.RightToLeftLayout = true;
            lvwPatterns.View = View.Details;
            lvwPatterns.SelectedIndexChanged += lvwPatterns_SelectedIndexChanged;
            lblSample.AutoSize = true;
            lblHelp.AutoSize = true;
            lblHelp.Text = "{YYYY} {YY} {MM} {DD}: تاریخ میلادی، {p_YYYY} {p_YY} {p_MM} {p_DD}: تاریخ شمسی، {N} {N2} ... {N8}: شماره";

            Controls.Add(lvwPatterns);
            TableLayoutPanel edit = PageLayout.Group(this, "الگوی شماره", DockStyle.Bottom, 0);
            edit.Parent.Height = 190;
            PageLayout.AddRow(edit, "الگو", txtPattern);
            PageLayout.AddRow(edit, "", lblHelp);
            PageLayout.AddRow(edit, "شروع دوباره", cmbReset);
            PageLayout.AddRow(edit, "شماره آغاز", txtStart);
            PageLayout.AddRow(edit, "نمونه", lblSample);
            txtPattern.TextChanged += Field_Changed;
            cmbReset.SelectedIndexChanged += Field_Changed;
            txtStart.TextChanged += Field_Changed;

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "PatternSettings";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(925, 478);
            ResumeLayout(false);
        }

        #endregion
    }
}
