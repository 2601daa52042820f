/*
 * Shows a reminders report for a chosen date range as HTML in an embedded browser, with print, PDF
 * and Excel export. The left panel picks which columns to show and two sort levels. The form's
 * load handler checks every column, fills the sort combos, applies any saved sort and
 * hidden-column settings stored under the form's Text, then calls RefreshChart. RefreshChart
 * queries Reminders, fills the shared Columns and Rows lists and renders them, and the Excel
 * export reuses those lists. ControlName maps each display header to its database column for both
 * the query's sort clause and row reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Common;
using DalroTor.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using PersianDateUtilities;
using ReceiptPrinting;

namespace DalroTor.Report
{
    public class ReminderReportForm : ValdaLor.Forms.LocalForm
    {

        /// <summary>
        /// Header texts of the last rendered report, one per checked column in list order; Excel
        /// export reuses them without re-querying.
        /// </summary>
        List<string> Columns;
        /// <summary>
        /// Cell text for each record of the last report; each array has Columns.Count entries, in
        /// the same order as Columns.
        /// </summary>
        List<string[]> Rows;

        System.ComponentModel.IContainer components = null;
        ToolStripButton buttonPageSetup;
        ToolStripButton buttonPreview;
        ToolStripButton buttonPrint;
        ToolStrip toolStripMain;
        ToolStripSeparator toolStripSeparator1;
        ToolStripComboBox comboBox2;
        ToolStripButton buttonRefresh;
        SplitContainer SplitContainer1;
        CheckedListBox CheckedListBox1;
        WebBrowser webBrowser1;
        ToolStripButton buttonExcel;
        SaveFileDialog sfdSave;
        ToolStripButton buttonPdf;
        ToolStrip toolStrip1;
        ToolStripButton toolStripButtonCollapse;
        ToolStripLabel toolStripLabel1;
        ValdaLor.ToolStripEasyDateTime ToolStripDateTimePicker1;
        ToolStripLabel toolStripLabel2;
        ValdaLor.ToolStripEasyDateTime ToolStripDateTimePicker2;
        ToolStripLabel toolStripLabel3;
        ToolStripComboBox ToolStripComboBox1;
        ToolStripButton toolStripButtonShow;
        StatusStrip statusStrip1;
        ToolStripButton ToolStripButton17;
        ToolStripButton ToolStripButton18;
        ToolStripButton ToolStripButton24;
        Button Button2;
        GroupBox groupBoxSort;
        TableLayoutPanel tableLayoutPanel1;
        Button ButtonOrder;
        ComboBox comboBox3;
        ComboBox comboBox4;
        Button Button1;
        Label label1;
        Label label2;
        ToolStripButton ButtonSave;
        ToolTip toolTip1;

        /// <summary>
        /// Backing value for the first sort level's direction; change it through Level1Ascending so
        /// the button icon and tooltip stay in step.
        /// </summary>
        bool _Asc1 = true;
        protected bool Level1Ascending
        {
            get { return _Asc1; }
            // Flipping the direction also swaps Button1's icon and tooltip, so the button always
            // shows the current direction.
            set
            {
                _Asc1 = value;
                if (value) Button1.Image = Resources._1_003_10;
                else Button1.Image = Resources._1_004;

                toolTip1.SetToolTip(Button1, value ? "صعودی" : "نزولی");
            }
        }

        bool _Asc2 = true;
        protected bool Level2Ascending
        {
            get { return _Asc2; }
            set
            {
                _Asc2 = value;
                if (value) ButtonOrder.Image = Resources._1_003_10;
                else ButtonOrder.Image = Resources._1_004;

                toolTip1.SetToolTip(ButtonOrder, value ? "صعودی" : "نزولی");
            }
        }

        /// <summary>
        /// The font calls run after InitializeComponent, so they replace the fonts the designer set
        /// on the form, Button2 and the sort table.
        /// </summary>
        public ReminderReportForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);

            ValdaLor.Code.Utils.EditCheckedListCurrency(ref CheckedListBox1);
            
            Button2.Font = ControlTools.GetSoftwareFont();

            tableLayoutPanel1.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
        }

        #region Events

        /// <summary>
        /// Setting ToolStripComboBox1 to index 0 fires its change handler, which does nothing at
        /// index 0, so the dates set below are the ones kept: today through seven days ahead.
        /// </summary>
        void ReminderReportForm_Load(object sender, EventArgs e)
        {
            ToolStripComboBox1.SelectedIndex = 0;
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                comboBox2.SelectedIndex = 1;
            }
            else
                if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
                {
                    comboBox2.SelectedIndex = 0;
                }

            ToolStripDateTimePicker1.Value = DateTime.Today;

            ToolStripDateTimePicker2.Value = DateTime.Today.AddDays(7);

            if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
            {
                ToolStripDateTimePicker1.UsePersianFormat = false;
                ToolStripDateTimePicker2.UsePersianFormat = false;
            }

            // Item 0 ("#") is left out of both sort combos, so combo indices sit one below list
            // indices; comboBox3 index 1 is list item 2.
            for (int i = 0; i < CheckedListBox1.Items.Count; i++)
            {
                CheckedListBox1.SetItemChecked(i, true);
                if (i != 0)
                {
                    comboBox3.Items.Add(CheckedListBox1.Items[i]);
                    comboBox4.Items.Add(CheckedListBox1.Items[i]);
                }
            }

            // This must come after the loop, because SetCustomSort looks names up in the freshly
            // filled combos and unchecks saved hidden columns that the loop has just checked.
            var customSort = ValdaLor.Classes.CustomSort.Get(Text);
            var customShows = ValdaLor.Classes.CustomShow.GetList(Text);
            SetCustomSort(customSort, customShows);

            RefreshChart();
        }

        /// <summary>
        /// Without a saved sort, level 1 is combo index 1 (the list's third item) and level 2 is
        /// index 2 ("تاریخ"), both ascending. A saved name not found in its combo keeps that
        /// default index, but its saved direction is still applied.
        /// </summary>
        void SetCustomSort(ValdaLor.Classes.CustomSort customSort,
            List<ValdaLor.Classes.CustomShow> customShows)
        {
            var index1 = 1;
            var index2 = 2;
            var asc1 = true;
            var asc2 = true;
            if (customSort != null)
            {
                int t;
                t = comboBox3.Items.IndexOf(customSort.Level1Name);
                if (t >= 0)
                    index1 = t;
                asc1 = customSort.Level1Asc;

                t = comboBox4.Items.IndexOf(customSort.Level2Name);
                if (t >= 0)
                    index2 = t;
                asc2 = customSort.Level2Asc;

                if (customSort.UseCustomShow)
                    foreach (var cs in customShows)
                    {
                        t = CheckedListBox1.Items.IndexOf(cs.ColumnNameFa);
                        if (t >= 0)
                            CheckedListBox1.SetItemChecked(t, false);
                    }
            }

            comboBox3.SelectedIndex = index1;
            Level1Ascending = asc1;

            comboBox4.SelectedIndex = index2;
            Level2Ascending = asc2;
        }

        /// <summary>
        /// Builds the SQL sort clause from both combos. Example: "تاریخ" descending, then "شرح"
        /// ascending, gives " ORDER BY ReminderDate DESC, Subject".
        /// </summary>
        string GetSortText()
        {
            string sort = " ORDER BY ";
            sort += ControlName(comboBox3.Text);
            if (!Level1Ascending)
                sort += " DESC";

            sort += ", ";
            sort += ControlName(comboBox4.Text);
            if (!Level2Ascending)
                sort += " DESC";

            return sort;
        }

        /// <summary>
        /// Rebuilds Columns and Rows from the database and replaces the browser document. With no
        /// column checked it shows a message and returns, leaving the previous lists and page in
        /// place.
        /// </summary>
        void RefreshChart()
        {
            int checkedCount = CheckedListBox1.CheckedItems.Count;
            if (checkedCount == 0)
            {
                MessageBoxFa.Show("هیچ ستونی نمایش داده نمی شود.",
                    "عدم وجود فیلد نمایشی", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Information);
                return;
            }

            var fromDate = ToolStripDateTimePicker1.Value;
            var toDate = ToolStripDateTimePicker2.Value;

            Columns = new List<string>();
            Rows = new List<string[]>();
            // The second paper choice (index 1) is portrait; any other selection, including none,
            // renders landscape.
            var landscape = (comboBox2.SelectedIndex != 1);
            var title = "گزارش یادآوری";
            // Each end of the range is added to the title only when its picker holds a date.
            if (fromDate.HasValue) title += " از تاریخ " + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(fromDate.Value));
            if (toDate.HasValue) title += " تا تاریخ " + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(toDate.Value));

            foreach (var item in CheckedListBox1.CheckedItems)
                Columns.Add(item.ToString());

            ValdaLor.Code.Utils.OpenConnection();
            string sql = "SELECT * FROM Reminders";
            sql += GetSortText();
            // GetDateCmd applies the from/to range to the ReminderDate column on top of this SQL.
            var cmd = ValdaLor.Code.Utils.GetDateCmd(sql,
                "ReminderDate", fromDate, toDate);
            OleDbDataReader dr = cmd.ExecuteReader();
            var rowNum = 0;
            while (dr.Read())
            {
                rowNum++;
                int index = 0;
                // Sized from the same checked-items collection as Columns, so every row has
                // exactly one cell per header.
                var row = new string[CheckedListBox1.CheckedItems.Count];
                foreach (var item in CheckedListBox1.CheckedItems)
                {
                    // Dated and boolean columns are formatted here. Any other header is looked up
                    // by its mapped column name, and "#" is the 1-based running count of records
                    // read.
                    switch (item.ToString()) {
                        case "#":
                            row[index++] = rowNum.ToString();
                            break;
                        case "قبل از تاریخ":
                            row[index++] = DateFormatter.FormatDateWithTime(DateTime.Parse(dr["TriggerRemindDate"].ToString()));
                            break;
                        case "تاریخ":
                            row[index++] = DateFormatter.FormatDateByLanguage(DateTime .Parse (dr ["ReminderDate"].ToString ()));
                            break;
                        case "زمان":
                            row[index++] = DateFormatter.FormatDateInvariant(DateTime.Parse(dr[StringTable.StringTable.GetText(463284)].ToString()));
                            break;
                        case "شرح":
                            row[index++] = dr["Subject"].ToString() + StringTable.StringTable.GetText(425824);
                            break;
                        case "انجام شده":
                            // IsDone is parsed from its string form and written as one of two
                            // fixed labels.
                            if (bool.Parse(dr["IsDone"].ToString()))
                                row[index++] = "بله";
                            else
                                row[index++] = "خیر";
                            break;
                        default:
                            row[index++] = dr[ControlName(item.ToString())].ToString();
                            break;
                    }
                }
                // Copies the cells into a new array sized from Columns; the two lengths match
                // because both come from the checked items.
                var i = 0;
                var row1 = new string[Columns.Count];
                for (int j = 0; j < CheckedListBox1.CheckedItems.Count; j++)
                {
                    row1[i] = (string)row[j];
                    i++;
                }
                Rows.Add(row1);
            }
            // The reader and the shared connection are closed before rendering, so the next
            // refresh opens them again.
            dr.Close();
            AccessDatabase.Connection.Close();
            webBrowser1.DocumentText = PrintTemplates.RenderReportWithFooter(title, Columns, Rows, null, landscape, null);
        }
        
        #endregion

        void buttonPrint_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }

        void buttonPageSetup_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPageSetupDialog();
        }

        void buttonPreview_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();
        }
        
        void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshChart();
        }

        /// <summary>
        /// Needs both a rendered page and at least one header. Export then writes the lists from
        /// the last refresh, not the page's current content.
        /// </summary>
        void buttonExcel_Click(object sender, EventArgs e)
        {
            if (webBrowser1.DocumentText == "" || Columns.Count == 0)
            {
                MessageBoxFa.Show("اطلاعاتی برای ارائه در اکسل وجود ندارد.", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.ExportExcel(sfdSave.FileName, Columns, Rows);
            }
        }

        void buttonPdf_Click(object sender, EventArgs e)
        {
            if (webBrowser1.DocumentText == "")
            {
                MessageBoxFa.Show("گزارشی برای چاپ وجود ندارد.", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            ValdaLor.Code.Utils.ExportPdf(webBrowser1);
        }
        
        /// <summary>
        /// Toggles the options panel and switches the arrow icon to show which way the next click
        /// goes.
        /// </summary>
        void toolStripButtonCollapse_Click(object sender, EventArgs e)
        {
            if (SplitContainer1.Panel1Collapsed)
            {
                SplitContainer1.Panel1Collapsed = false;
                SplitContainer1.Panel1.Show();
                toolStripButtonCollapse.Image = Resources.double_arrow_up;
            }
            else
            {
                SplitContainer1.Panel1Collapsed = true;
                SplitContainer1.Panel1.Hide();
                toolStripButtonCollapse.Image = Resources.double_arrow_down;
            }
        }

        /// <summary>
        /// Index 0 leaves the pickers as they are. Any other index is passed to SetDates, which
        /// fills both dates for that preset, starting from today.
        /// </summary>
        void ToolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ToolStripComboBox1.SelectedIndex > 0)
            {
                DateTime? d1 = DateTime.Today;
                DateTime? d2 = DateTime.Today;

                ValdaLor.Code.Utils.SetDates(ToolStripComboBox1.SelectedIndex, ref d1, ref d2);

                ToolStripDateTimePicker1.Value = d1;
                ToolStripDateTimePicker2.Value = d2;
            }
        }

        /// <summary>
        /// These shortcuts reach the form before its child controls because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        void ReminderReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
                RefreshChart();
            else if (e.Control && e.KeyCode == Keys.P)
                webBrowser1.ShowPrintDialog();
            else if (e.Control && e.KeyCode == Keys.Q)
                webBrowser1.ShowPrintPreviewDialog();
            else if (e.Control && e.KeyCode == Keys.X)
                buttonExcel_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.T)
                buttonPdf_Click(sender, e);
        }

        /// <summary>
        /// Shows or hides the date-range strip and swaps the arrow icon to match.
        /// </summary>
        void toolStripButtonShow_Click(object sender, EventArgs e)
        {
            if (toolStrip1.Visible)
            {
                toolStrip1.Visible = false;
                toolStripButtonShow.Image = Resources._1_004;
            }
            else
            {
                toolStrip1.Visible = true;
                toolStripButtonShow.Image = Resources._1_003_10;
            }
        }

        void ToolStripButton17_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < CheckedListBox1.Items.Count; i++)
            {
                CheckedListBox1.SetItemChecked(i, true);
            }
        }

        void ToolStripButton18_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < CheckedListBox1.Items.Count; i++)
            {
                CheckedListBox1.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Restores the saved column choice: it checks everything, then unchecks each saved hidden
        /// column. This applies whether or not the saved sort has UseCustomShow set.
        /// </summary>
        void ToolStripButton24_Click(object sender, EventArgs e)
        {
            var customShows = ValdaLor.Classes.CustomShow.GetList(Text);

            for (int i = 0; i < CheckedListBox1.Items.Count; i++)
            {
                CheckedListBox1.SetItemChecked(i, true);
            }

            foreach (var cs in customShows)
            {
                var t = CheckedListBox1.Items.IndexOf(cs.ColumnNameFa);
                if (t >= 0)
                    CheckedListBox1.SetItemChecked(t, false);
            }
        }

        void Button1_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        void ButtonOrder_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }

        /// <summary>
        /// Saves the current sort as one record keyed by the form's Text, updating it when one
        /// exists or inserting it otherwise, with UseCustomShow set so the next load applies the
        /// column choice.
        /// </summary>
        void ButtonSave_Click(object sender, EventArgs e)
        {
            var old = ValdaLor.Classes.CustomSort.Get(Text);

            var customSort = new ValdaLor.Classes.CustomSort(0, Text)
            {
                Level1Name = comboBox3.Text,
                Level1Asc = Level1Ascending,
                Level2Name = comboBox4.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true,
            };

            if (old == null)
            {
                customSort.ID = ValdaLor.Classes.CustomSort.Insert(customSort);
            }
            else
            {
                customSort.ID = old.ID;
                ValdaLor.Classes.CustomSort.Update(customSort);
            }

            // Only unchecked columns are stored, so the saved list names the columns to hide; load
            // and ToolStripButton24 uncheck exactly these.
            var customShows = new List<ValdaLor.Classes.CustomShow>();
            for (int i = 0; i < CheckedListBox1.Items.Count; i++)
            {
                if (CheckedListBox1.GetItemChecked(i))
                    continue;

                var customShow = new ValdaLor.Classes.CustomShow();
                customShow.FormName = Text;
                customShow.ColumnNameFa = (string)CheckedListBox1.Items[i];
                customShows.Add(customShow);
            }
            ValdaLor.Classes.CustomShow.InsertGroup(Text, customShows);

            ValdaLor.Controls.MessageBoxFa.Show("ذخیره با موفقیت انجام شد.", "ذخیره",
                ValdaLor.Controls.MessageBoxFaButtons.OK,
                ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        #region ControlName
        /// <summary>
        /// Maps a display header to the field name used in the SQL sort and in row reads. Any
        /// header not matched, such as "#", returns an empty string.
        /// </summary>
        string ControlName(string persian)
        {
            string returnValue = "";
            switch (persian)
            {
case "قبل از تاریخ":returnValue = "TriggerRemindDate";break;
case "تاریخ":returnValue = "ReminderDate";break;
case "زمان":returnValue = StringTable.StringTable.GetText(463320);break;
case "شرح":returnValue = "Subject";break;
case "انجام شده":returnValue = "IsDone";break;
                // Two headers come from StringTable rather than literals, so they are compared in
                // the default branch instead of as case labels.
                default:
                    if (persian == StringTable.StringTable.GetText(8354))
                        returnValue = StringTable.StringTable.GetText(425286);
                    else if (persian == StringTable.StringTable.GetText(152384))
                        returnValue = StringTable.StringTable.GetText(423760);
                    break;
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Releases the designer container, which owns the tooltip, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events; Button2 shares
        /// buttonRefresh_Click. The order of CheckedListBox1's items sets the column order, the "#"
        /// exclusion and the default sort indices used in the load handler.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReminderReportForm));
            buttonPageSetup = new ToolStripButton();
            buttonPreview = new ToolStripButton();
            buttonPrint = new ToolStripButton();
            toolStripMain = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            comboBox2 = new ToolStripComboBox();
            buttonRefresh = new ToolStripButton();
            buttonExcel = new ToolStripButton();
            buttonPdf = new ToolStripButton();
            toolStripButtonShow = new ToolStripButton();
            SplitContainer1 = new SplitContainer();
            CheckedListBox1 = new CheckedListBox();
            groupBoxSort = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            ButtonOrder = new Button();
            comboBox3 = new ComboBox();
            comboBox4 = new ComboBox();
            Button1 = new Button();
            label1 = new Label();
            label2 = new Label();
            Button2 = new Button();
            statusStrip1 = new StatusStrip();
            ToolStripButton17 = new ToolStripButton();
            ToolStripButton18 = new ToolStripButton();
            ToolStripButton24 = new ToolStripButton();
            ButtonSave = new ToolStripButton();
            webBrowser1 = new WebBrowser();
            sfdSave = new SaveFileDialog();
            toolStrip1 = new ToolStrip();
            toolStripButtonCollapse = new ToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            ToolStripDateTimePicker1 = new ValdaLor.ToolStripEasyDateTime();
            toolStripLabel2 = new ToolStripLabel();
            ToolStripDateTimePicker2 = new ValdaLor.ToolStripEasyDateTime();
            toolStripLabel3 = new ToolStripLabel();
            ToolStripComboBox1 = new ToolStripComboBox();
            toolTip1 = new ToolTip(components);
            toolStripMain.SuspendLayout();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            groupBoxSort.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            statusStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            buttonPageSetup.Image = Resources.page_setup;
            buttonPageSetup.ImageTransparentColor = Color.Magenta;
            buttonPageSetup.Name = StringTable.StringTable.GetText(411772);
            buttonPageSetup.Size = new Size(101, 22);
            buttonPageSetup.Text = StringTable.StringTable.GetText(441978);
            buttonPageSetup.Click += new EventHandler(buttonPageSetup_Click);

            buttonPreview.Image = Resources.print_preview;
            buttonPreview.ImageTransparentColor = Color.Magenta;
            buttonPreview.Name = StringTable.StringTable.GetText(411706);
            buttonPreview.Size = new Size(87, 22);
            buttonPreview.Text = StringTable.StringTable.GetText(442006);
            buttonPreview.ToolTipText = StringTable.StringTable.GetText(442028);
            buttonPreview.Click += new EventHandler(buttonPreview_Click);

            buttonPrint.Image = Resources.printer;
            buttonPrint.ImageTransparentColor = Color.Magenta;
            buttonPrint.Name = StringTable.StringTable.GetText(442068);
            buttonPrint.Size = new Size(49, 22);
            buttonPrint.Text = StringTable.StringTable.GetText(442112);
            buttonPrint.ToolTipText = StringTable.StringTable.GetText(442122);
            buttonPrint.Click += new EventHandler(buttonPrint_Click);

            toolStripMain.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripMain.Items.AddRange(new ToolStripItem[] {
                buttonPrint, buttonPreview, buttonPageSetup, toolStripSeparator1, comboBox2,
                buttonRefresh, buttonExcel, buttonPdf, toolStripButtonShow });
            toolStripMain.Location = new Point(0, 0);
            toolStripMain.Name = StringTable.StringTable.GetText(411636);
            toolStripMain.Size = new Size(1184, 25);
            toolStripMain.TabIndex = 7;
            toolStripMain.Text = StringTable.StringTable.GetText(411636);

            toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            toolStripSeparator1.Size = new Size(6, 25);

            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FlatStyle = FlatStyle.Standard;
            comboBox2.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBox2.Items.AddRange(new object[] {
                StringTable.StringTable.GetText(2302),
                StringTable.StringTable.GetText(3168) });
            comboBox2.Name = StringTable.StringTable.GetText(442150);
            comboBox2.Size = new Size(75, 25);

            buttonRefresh.Image = Resources.refresh;
            buttonRefresh.ImageTransparentColor = Color.Magenta;
            buttonRefresh.Name = StringTable.StringTable.GetText(411660);
            buttonRefresh.Size = new Size(60, 22);
            buttonRefresh.Text = StringTable.StringTable.GetText(426504);
            buttonRefresh.ToolTipText = StringTable.StringTable.GetText(442190);
            buttonRefresh.Click += new EventHandler(buttonRefresh_Click);

            buttonExcel.Image = Resources.excel;
            buttonExcel.ImageTransparentColor = Color.Magenta;
            buttonExcel.Name = StringTable.StringTable.GetText(411920);
            buttonExcel.Size = new Size(102, 22);
            buttonExcel.Text = StringTable.StringTable.GetText(442222);
            buttonExcel.ToolTipText = StringTable.StringTable.GetText(442252);
            buttonExcel.Click += new EventHandler(buttonExcel_Click);

            buttonPdf.Image = Resources.pdf;
            buttonPdf.ImageTransparentColor = Color.Magenta;
            buttonPdf.Name = StringTable.StringTable.GetText(412326);
            buttonPdf.Size = new Size(92, 22);
            buttonPdf.Text = StringTable.StringTable.GetText(442300);
            buttonPdf.ToolTipText = StringTable.StringTable.GetText(442328);
            buttonPdf.Click += new EventHandler(buttonPdf_Click);

            toolStripButtonShow.Alignment = ToolStripItemAlignment.Right;
            toolStripButtonShow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonShow.Image = Resources._1_003_10;
            toolStripButtonShow.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonShow.ImageTransparentColor = Color.Magenta;
            toolStripButtonShow.Name = StringTable.StringTable.GetText(418492);
            toolStripButtonShow.Size = new Size(23, 22);
            toolStripButtonShow.Click += new EventHandler(toolStripButtonShow_Click);

            SplitContainer1.Dock = DockStyle.Fill;
            SplitContainer1.FixedPanel = FixedPanel.Panel1;
            SplitContainer1.Location = new Point(0, 50);
            SplitContainer1.Name = StringTable.StringTable.GetText(2244);
            SplitContainer1.Panel1.Controls.Add(CheckedListBox1);
            SplitContainer1.Panel1.Controls.Add(groupBoxSort);
            SplitContainer1.Panel1.Controls.Add(Button2);
            SplitContainer1.Panel1.Controls.Add(statusStrip1);
            SplitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            SplitContainer1.Panel2.Controls.Add(webBrowser1);
            SplitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            SplitContainer1.Size = new Size(1184, 361);
            SplitContainer1.SplitterDistance = 200;
            SplitContainer1.TabIndex = 8;

            CheckedListBox1.Dock = DockStyle.Fill;
            CheckedListBox1.FormattingEnabled = true;
            CheckedListBox1.Items.AddRange(new object[] {
                "#",
                "قبل از تاریخ",
                StringTable.StringTable.GetText(8354),
                "تاریخ",
                "زمان",
                StringTable.StringTable.GetText(152384),
                "شرح",
                "انجام شده" });
            CheckedListBox1.Location = new Point(0, 171);
            CheckedListBox1.Name = StringTable.StringTable.GetText(33558);
            CheckedListBox1.Size = new Size(200, 168);
            CheckedListBox1.TabIndex = 10;

            groupBoxSort.AutoSize = true;
            groupBoxSort.Controls.Add(tableLayoutPanel1);
            groupBoxSort.Dock = DockStyle.Top;
            groupBoxSort.Location = new Point(0, 60);
            groupBoxSort.Name = StringTable.StringTable.GetText(442400);
            groupBoxSort.Size = new Size(200, 111);
            groupBoxSort.TabIndex = 32;
            groupBoxSort.TabStop = false;
            groupBoxSort.Text = StringTable.StringTable.GetText(442424);

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(ButtonOrder, 1, 2);
            tableLayoutPanel1.Controls.Add(comboBox3, 0, 1);
            tableLayoutPanel1.Controls.Add(comboBox4, 0, 2);
            tableLayoutPanel1.Controls.Add(Button1, 1, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            tableLayoutPanel1.Location = new Point(3, 17);
            tableLayoutPanel1.Margin = new Padding(1);
            tableLayoutPanel1.Name = StringTable.StringTable.GetText(442446);
            tableLayoutPanel1.Padding = new Padding(0, 3, 0, 3);
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new Size(194, 91);
            tableLayoutPanel1.TabIndex = 23;

            ButtonOrder.Dock = DockStyle.Fill;
            ButtonOrder.Image = Resources._1_003_10;
            ButtonOrder.Location = new Point(1, 59);
            ButtonOrder.Margin = new Padding(1);
            ButtonOrder.Name = StringTable.StringTable.GetText(442470);
            ButtonOrder.Size = new Size(48, 28);
            ButtonOrder.TabIndex = 32;
            ButtonOrder.UseVisualStyleBackColor = true;
            ButtonOrder.Click += new EventHandler(ButtonOrder_Click);

            comboBox3.Dock = DockStyle.Fill;
            comboBox3.DropDownHeight = 300;
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.DropDownWidth = 142;
            comboBox3.FormattingEnabled = true;
            comboBox3.IntegralHeight = false;
            comboBox3.Location = new Point(51, 29);
            comboBox3.Margin = new Padding(1);
            comboBox3.Name = StringTable.StringTable.GetText(442492);
            comboBox3.Size = new Size(142, 22);
            comboBox3.TabIndex = 30;

            comboBox4.Dock = DockStyle.Fill;
            comboBox4.DropDownHeight = 300;
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            comboBox4.IntegralHeight = false;
            comboBox4.Location = new Point(51, 59);
            comboBox4.Margin = new Padding(1);
            comboBox4.Name = StringTable.StringTable.GetText(442512);
            comboBox4.Size = new Size(142, 22);
            comboBox4.TabIndex = 29;

            Button1.Dock = DockStyle.Fill;
            Button1.Image = Resources._1_003_10;
            Button1.Location = new Point(1, 29);
            Button1.Margin = new Padding(1);
            Button1.Name = StringTable.StringTable.GetText(442532);
            Button1.Size = new Size(48, 28);
            Button1.TabIndex = 31;
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += new EventHandler(Button1_Click);

            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(53, 3);
            label1.Name = StringTable.StringTable.GetText(442554);
            label1.Size = new Size(138, 25);
            label1.TabIndex = 34;
            label1.Text = StringTable.StringTable.GetText(442572);
            label1.TextAlign = ContentAlignment.MiddleCenter;

            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(1, 4);
            label2.Margin = new Padding(1);
            label2.Name = StringTable.StringTable.GetText(442590);
            label2.Size = new Size(48, 23);
            label2.TabIndex = 35;
            label2.Text = StringTable.StringTable.GetText(442610);
            label2.TextAlign = ContentAlignment.MiddleCenter;

            Button2.Dock = DockStyle.Top;
            Button2.Image = Resources.refresh_large;
            Button2.ImageAlign = ContentAlignment.MiddleLeft;
            Button2.Location = new Point(0, 0);
            Button2.Name = StringTable.StringTable.GetText(442624);
            Button2.Size = new Size(200, 60);
            Button2.TabIndex = 23;
            Button2.Text = StringTable.StringTable.GetText(442646);
            Button2.UseVisualStyleBackColor = true;
            Button2.Click += new EventHandler(buttonRefresh_Click);

            statusStrip1.Items.AddRange(new ToolStripItem[] {
                ToolStripButton17, ToolStripButton18, ToolStripButton24, ButtonSave });
            statusStrip1.Location = new Point(0, 339);
            statusStrip1.Name = StringTable.StringTable.GetText(12156);
            statusStrip1.ShowItemToolTips = true;
            statusStrip1.Size = new Size(200, 22);
            statusStrip1.TabIndex = 19;
            statusStrip1.Text = StringTable.StringTable.GetText(12156);

            ToolStripButton17.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripButton17.Image = Resources.check_all;
            ToolStripButton17.ImageTransparentColor = Color.Magenta;
            ToolStripButton17.Name = StringTable.StringTable.GetText(12184);
            ToolStripButton17.Size = new Size(23, 20);
            ToolStripButton17.ToolTipText = StringTable.StringTable.GetText(12236);
            ToolStripButton17.Click += new EventHandler(ToolStripButton17_Click);

            ToolStripButton18.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripButton18.Image = Resources.uncheck_all;
            ToolStripButton18.ImageTransparentColor = Color.Magenta;
            ToolStripButton18.Name = StringTable.StringTable.GetText(12260);
            ToolStripButton18.Size = new Size(23, 20);
            ToolStripButton18.ToolTipText = StringTable.StringTable.GetText(12316);
            ToolStripButton18.Click += new EventHandler(ToolStripButton18_Click);

            ToolStripButton24.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripButton24.Image = Resources.custom_show;
            ToolStripButton24.ImageTransparentColor = Color.Magenta;
            ToolStripButton24.Name = StringTable.StringTable.GetText(442670);
            ToolStripButton24.Size = new Size(23, 20);
            ToolStripButton24.ToolTipText = StringTable.StringTable.GetText(33738);
            ToolStripButton24.Click += new EventHandler(ToolStripButton24_Click);

            ButtonSave.Alignment = ToolStripItemAlignment.Right;
            ButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonSave.Image = Resources.save;
            ButtonSave.ImageTransparentColor = Color.Magenta;
            ButtonSave.Name = StringTable.StringTable.GetText(442730);
            ButtonSave.Size = new Size(23, 20);
            ButtonSave.ToolTipText = StringTable.StringTable.GetText(442772);
            ButtonSave.Click += new EventHandler(ButtonSave_Click);

            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = StringTable.StringTable.GetText(3080);
            webBrowser1.Size = new Size(980, 361);
            webBrowser1.TabIndex = 9;

            sfdSave.FileName = StringTable.StringTable.GetText(442374);
            sfdSave.Filter = StringTable.StringTable.GetText(25368);

            toolStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButtonCollapse, toolStripLabel1, ToolStripDateTimePicker1, toolStripLabel2,
                ToolStripDateTimePicker2, toolStripLabel3, ToolStripComboBox1 });
            toolStrip1.Location = new Point(0, 25);
            toolStrip1.Name = StringTable.StringTable.GetText(426582);
            toolStrip1.Size = new Size(1184, 25);
            toolStrip1.TabIndex = 12;
            toolStrip1.Text = StringTable.StringTable.GetText(426582);

            toolStripButtonCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonCollapse.Image = Resources.double_arrow_up;
            toolStripButtonCollapse.ImageTransparentColor = Color.Magenta;
            toolStripButtonCollapse.Name = StringTable.StringTable.GetText(442872);
            toolStripButtonCollapse.Size = new Size(23, 22);
            toolStripButtonCollapse.Click += new EventHandler(toolStripButtonCollapse_Click);

            toolStripLabel1.Name = StringTable.StringTable.GetText(426606);
            toolStripLabel1.Size = new Size(44, 22);
            toolStripLabel1.Text = StringTable.StringTable.GetText(426764);

            ToolStripDateTimePicker1.AccessibleName = StringTable.StringTable.GetText(426786);
            ToolStripDateTimePicker1.BackColor = SystemColors.Window;
            ToolStripDateTimePicker1.CalendarRightToLeft = RightToLeft.Yes;
            ToolStripDateTimePicker1.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            ToolStripDateTimePicker1.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ToolStripDateTimePicker1.ForeColor = SystemColors.WindowText;
            ToolStripDateTimePicker1.Name = StringTable.StringTable.GetText(426806);
            ToolStripDateTimePicker1.RightToLeft = RightToLeft.No;
            ToolStripDateTimePicker1.Size = new Size(100, 22);
            ToolStripDateTimePicker1.UsePersianFormat = true;

            toolStripLabel2.Name = StringTable.StringTable.GetText(426730);
            toolStripLabel2.Size = new Size(44, 22);
            toolStripLabel2.Text = StringTable.StringTable.GetText(426864);

            ToolStripDateTimePicker2.AccessibleName = StringTable.StringTable.GetText(426886);
            ToolStripDateTimePicker2.BackColor = SystemColors.Window;
            ToolStripDateTimePicker2.CalendarRightToLeft = RightToLeft.Yes;
            ToolStripDateTimePicker2.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            ToolStripDateTimePicker2.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ToolStripDateTimePicker2.ForeColor = SystemColors.WindowText;
            ToolStripDateTimePicker2.Name = StringTable.StringTable.GetText(426906);
            ToolStripDateTimePicker2.RightToLeft = RightToLeft.No;
            ToolStripDateTimePicker2.Size = new Size(100, 22);
            ToolStripDateTimePicker2.UsePersianFormat = true;

            toolStripLabel3.Name = StringTable.StringTable.GetText(443032);
            toolStripLabel3.Size = new Size(61, 22);
            toolStripLabel3.Text = StringTable.StringTable.GetText(426960);

            ToolStripComboBox1.AccessibleName = StringTable.StringTable.GetText(426986);
            ToolStripComboBox1.AutoSize = false;
            ToolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            ToolStripComboBox1.FlatStyle = FlatStyle.Standard;
            ToolStripComboBox1.Font = new Font(StringTable.StringTable.GetText(3106), 9F);
            ToolStripComboBox1.Items.AddRange(new object[] {
                StringTable.StringTable.GetText(427010),
                StringTable.StringTable.GetText(427026),
                StringTable.StringTable.GetText(427046),
                StringTable.StringTable.GetText(427068),
                StringTable.StringTable.GetText(427088),
                StringTable.StringTable.GetText(426786),
                StringTable.StringTable.GetText(426886),
                StringTable.StringTable.GetText(427108) });
            ToolStripComboBox1.Name = StringTable.StringTable.GetText(427132);
            ToolStripComboBox1.Size = new Size(80, 22);
            ToolStripComboBox1.SelectedIndexChanged += new EventHandler(ToolStripComboBox1_SelectedIndexChanged);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1184, 411);
            Controls.Add(SplitContainer1);
            Controls.Add(toolStrip1);
            Controls.Add(toolStripMain);
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.StringTable.GetText(27296));
            KeyPreview = true;
            Name = StringTable.StringTable.GetText(463406);
            Text = "گزارش یادآوری";
            Load += new EventHandler(ReminderReportForm_Load);
            KeyDown += new KeyEventHandler(ReminderReportForm_KeyDown);
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel1.PerformLayout();
            SplitContainer1.Panel2.ResumeLayout(false);
            SplitContainer1.ResumeLayout(false);
            groupBoxSort.ResumeLayout(false);
            groupBoxSort.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
