/*
 * Builds a printable report from the qrReportTell query and shows it in the embedded browser, with
 * a choice of columns, a two-level ordering and an optional error-name filter. On load the form
 * fills both sort combos from the column list and reads the error names from TError. It then
 * restores the saved ordering and hidden columns and runs the report once. EasyClick is the single
 * path that queries and renders. It fills ColumnNamesForReport and ColumnValuesforReport, which
 * the Excel export reuses later; printing and PDF work from the browser's current document
 * instead. Saved sort and column settings are looked up and stored using the form's Text as the
 * key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DalroTor.Properties;
using System.Data.OleDb;
using Common;
using ReceiptPrinting;
using System.Runtime.CompilerServices;

namespace DalroTor.Report
{
    public partial class TellReportForm : LocalForm
    {
        /// <summary>
        /// Header labels of the last rendered report, in checked-list order; rebuilt by each
        /// successful EasyClick and read by the Excel export.
        /// </summary>
        private List<string> ColumnNamesForReport;
        /// <summary>
        /// One string array per result row, each aligned index for index with ColumnNamesForReport.
        /// </summary>
        private List<string[]> ColumnValuesforReport;
        /// <summary>
        /// Filled in the same loop that fills errorName's items, so an index in the combo is also
        /// an index into this list.
        /// </summary>
        private List<ReportOption> lErrors = new List<ReportOption>();
        /// <summary>
        /// Backing field for Level1Ascending; writing the property instead of this field also
        /// updates the button image and tooltip.
        /// </summary>
        private bool _Asc1 = true;
        protected bool Level1Ascending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Asc1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Asc1 = value;
                // Keeps the direction button's icon and tooltip in step with the stored flag, so
                // the two cannot drift apart.
                this.sort1Direction.Image = (value ? Resources.ASC : Resources.DESC);
                this.Tips.SetToolTip(this.sort1Direction, (value ? "صعودی" : "نزولی"));
            }
        }
        private bool _Asc2 = true;
        protected bool Level2Ascending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Asc2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Asc2 = value;
                this.sort2Direction.Image = (value ? Resources.ASC : Resources.DESC);
                this.Tips.SetToolTip(this.sort2Direction, (value ? "صعودی" : "نزولی"));
            }
        }
        /// <summary>
        /// Load and KeyDown are hooked before InitializeComponent. Fonts are set after it, because
        /// the controls exist only once it has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TellReportForm()
        {
            base.Load += new System.EventHandler(this.TellReportForm_Load);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TellReport_KeyDown);
            this.InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref this.Columns);
            this.buttonEasyClick.Font = ControlTools.GetSoftwareFont();
            this.tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TellReportForm_Load(object a, System.EventArgs c)
        {
            // Maps the stored paper size onto the orientation combo: 1 selects index 1 and 2
            // selects index 0. Any other value leaves nothing selected (index -1), which EasyClick
            // treats like index 0.
            if (Utils.DisplayData.PaperSize == 1)
            {
                this.printerSet.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                this.printerSet.SelectedIndex = 0;
            }
            // Every column starts checked. Every column except the first, the row-number column,
            // becomes a sort option, so level combo index k refers to Columns item k+1.
            for (int i = 0; i < this.Columns.Items.Count; i++)
            {
                this.Columns.SetItemChecked(i, true);
                if (i != 0)
                {
                    this.level1.Items.Add(this.Columns.Items[i]);
                    this.level2.Items.Add(this.Columns.Items[i]);
                }
            }
            // One connection is opened here and serves the TError read and the saved-settings
            // lookups before it is closed.
            Utils.OpenConnection();
            string sqlText = "SELECT * FROM TError";
            OleDbCommand cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ReportOption error;
                // Only Value is filled; the entry keeps the name that was added to errorName at
                // the same position.
                error = default(ReportOption);
                error.Value = dr["ErrorName"].ToString();
                this.lErrors.Add(error);
                this.errorName.Items.Add(dr["ErrorName"].ToString());
            }
            dr.Close();
            // The sort settings and the hidden-column list are fetched by the form's title. They
            // are applied through LoadSort before the first report runs, so that first report
            // already uses them.
            CustomSort sort = CustomSort.Get(this.Text);
            List<CustomShow> shows = CustomShow.GetList(this.Text);
            AccessDatabase.connection.Close();
            // The first report is produced automatically once the settings are in place.
            this.LoadSort(sort, shows);
            this.EasyClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSort(CustomSort sort, List<CustomShow> shows)
        {
            // Defaults are the second and third sort options, both ascending. They are used when
            // nothing is saved, or when a saved name is not found in the combo.
            int level1Index = 1;
            int level2Index = 2;
            bool asc1 = true;
            bool asc2 = true;
            if (sort != null)
            {
                int index = this.level1.Items.IndexOf(sort.Level1Name);
                if (index >= 0)
                {
                    level1Index = index;
                }
                // Direction flags are taken from the saved record even when its column name was
                // not found.
                asc1 = sort.Level1Asc;
                index = this.level2.Items.IndexOf(sort.Level2Name);
                if (index >= 0)
                {
                    level2Index = index;
                }
                asc2 = sort.Level2Asc;
                // Saved hidden columns are unchecked only when the record asks for them; otherwise
                // all columns stay checked from the Load loop.
                if (sort.UseCustomShow)
                {
                    foreach (CustomShow show in shows)
                    {
                        index = this.Columns.Items.IndexOf(show.ColumnNameFa);
                        if (index >= 0)
                        {
                            this.Columns.SetItemChecked(index, false);
                        }
                    }
                }
            }
            this.level1.SelectedIndex = level1Index;
            // The properties are assigned, not the backing fields, so the direction buttons show
            // the restored state.
            this.Level1Ascending = asc1;
            this.level2.SelectedIndex = level2Index;
            this.Level2Ascending = asc2;
        }
        /// <summary>
        /// Builds the ORDER BY tail from the two sort combos. For example, the date column
        /// ascending and the sack column descending give " ORDER BY DistDate, iSack DESC". The
        /// leading space lets it follow the table name or the WHERE clause directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TellSort()
        {
            string sort = " ORDER BY ";
            sort += this.GetFieldFromLevel(this.level1.Text);
            if (!this.Level1Ascending)
            {
                sort += " DESC";
            }
            sort += ", ";
            sort += this.GetFieldFromLevel(this.level2.Text);
            if (!this.Level2Ascending)
            {
                sort += " DESC";
            }
            return sort;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EasyClick()
        {
            // With no column checked the report is not rebuilt, and the previous lists and
            // document stay as they were.
            int count = this.Columns.CheckedItems.Count;
            if (count == 0)
            {
                MessageBoxFa.Show("لطفا حداقل یک ستون را برای گزارش انتخاب کنید", "سلام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                this.ColumnNamesForReport = new List<string>();
                this.ColumnValuesforReport = new List<string[]>();
                // Worked cases: orientation index 1 gives false; index 0 or no selection (-1)
                // gives true, and that flag is passed as the landscape argument to the renderer.
                bool landscape = !(this.printerSet.SelectedIndex == 1);
                string where = "";
                // The filter applies only when an error name is picked from the list. Its value is
                // bound as a parameter rather than placed in the SQL text.
                if (this.errorName.SelectedIndex != -1)
                {
                    where = "WHERE ErrorName = ?";
                }
                foreach (object item in this.Columns.CheckedItems)
                {
                    this.ColumnNamesForReport.Add(item.ToString());
                }
                Utils.OpenConnection();
                // Final text is "SELECT * FROM qrReportTell " plus the optional WHERE clause plus
                // the ORDER BY tail from TellSort.
                string sql = ("SELECT * FROM qrReportTell " + where + this.TellSort());
                OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
                if (this.errorName.SelectedIndex != -1)
                {
                    // OleDb binds parameters by position to the "?" marker, so the name given here
                    // plays no part. The value comes from lErrors at the same index as the combo
                    // selection.
                    cmd.Parameters.AddWithValue("@ErrorName", this.lErrors[this.errorName.SelectedIndex].Value);
                }
                OleDbDataReader dr = cmd.ExecuteReader();
                int counter = 0;
                while (dr.Read())
                {
                    // 1-based running number of the row in the query's order, shown in place of a
                    // database field for the row-number column.
                    counter++;
                    int j = 0;
                    // Cells follow the order of CheckedItems, the same order used for the header
                    // list, so the headers and cells line up.
                    string[] values = new string[this.Columns.CheckedItems.Count];
                    int i;
                    string[] rangeShowColumns;
                    foreach (object column in this.Columns.CheckedItems)
                    {
                        if (column.ToString() == "ردیف")
                        {
                            values[j++] = counter.ToString();
                        }
                        else
                        {
                            // Every checked column other than the row number is read by the field
                            // name GetFieldFromLevel gives for its label.
                            values[j++] = dr[this.GetFieldFromLevel(column.ToString())].ToString();
                        }
                    }
                    i = 0;
                    // Same length as values, since both counts come from the checked items during
                    // this call; the loop copies values across one to one.
                    rangeShowColumns = new string[this.ColumnNamesForReport.Count];
                    for (int row = 0; row < this.Columns.CheckedItems.Count; row++)
                    {
                        rangeShowColumns[i] = values[row];
                        i++;
                    }
                    this.ColumnValuesforReport.Add(rangeShowColumns);
                }
                dr.Close();
                AccessDatabase.connection.Close();
                // Replacing DocumentText is what the print, preview, page-setup and PDF actions
                // later act on.
                this.webBrowser1.DocumentText = PrintTemplates.RenderReportWithFooter("گزارش گزارشات", this.ColumnNamesForReport, this.ColumnValuesforReport, null, landscape, null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_Print_Click(object a, System.EventArgs c)
        {
            this.webBrowser1.ShowPrintDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonPreview_Click(object a, System.EventArgs c)
        {
            this.webBrowser1.ShowPrintPreviewDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSetting_Click(object a, System.EventArgs c)
        {
            this.webBrowser1.ShowPageSetupDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EasyClick_Click(object a, System.EventArgs c)
        {
            this.EasyClick();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Excel_Click(object a, System.EventArgs c)
        {
            // Export is refused when no report document exists yet. Otherwise it writes the lists
            // kept from the last EasyClick, not whatever the browser now shows.
            if ((this.webBrowser1.DocumentText == "") || (this.ColumnNamesForReport.Count == 0))
            {
                MessageBoxFa.Show("لطفا قبل از گرفتن خروجی، یک گزارش از اطلاعات ایجاد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(this.saveFileDialog1.FileName, this.ColumnNamesForReport, this.ColumnValuesforReport);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Pdf_Click(object a, System.EventArgs c)
        {
            if (this.webBrowser1.DocumentText == "")
            {
                MessageBoxFa.Show("لطفا قبل از گرفتن خروجی، یک گزارش از اطلاعات ایجاد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else
            {
                // PDF output is produced from the browser control itself rather than from the row
                // lists.
                Utils.ExportPdf(this.webBrowser1);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSearch_Click(object a, System.EventArgs c)
        {
            // Toggles the left settings pane; the button icon changes to show whether the pane is
            // open or collapsed.
            if (this.splitContainer1.Panel1Collapsed)
            {
                this.splitContainer1.Panel1Collapsed = false;
                this.splitContainer1.Panel1.Show();
                this.btnSetting.Image = global::DalroTor.Properties.Resources.SETTING;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = true;
                this.splitContainer1.Panel1.Hide();
                this.btnSetting.Image = global::DalroTor.Properties.Resources.wSETTING;
            }
        }
        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form even while a child control has
        /// focus: Ctrl+R refresh, Ctrl+P print, Ctrl+Q preview, Ctrl+X Excel, Ctrl+T PDF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TellReport_KeyDown(object a, System.Windows.Forms.KeyEventArgs c)
        {
            if (c.Control && (c.KeyCode == System.Windows.Forms.Keys.R))
            {
                this.EasyClick();
            }
            else if (c.Control && (c.KeyCode == System.Windows.Forms.Keys.P))
            {
                this.webBrowser1.ShowPrintDialog();
            }
            else if (c.Control && (c.KeyCode == System.Windows.Forms.Keys.Q))
            {
                this.webBrowser1.ShowPrintPreviewDialog();
            }
            else if (c.Control && (c.KeyCode == System.Windows.Forms.Keys.X))
            {
                // The key event arguments are passed on as plain EventArgs; Excel_Click never
                // reads them.
                this.Excel_Click(a, c);
            }
            else if (c.Control && (c.KeyCode == System.Windows.Forms.Keys.T))
            {
                this.Pdf_Click(a, c);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOption_Click(object a, System.EventArgs c)
        {
            // Shows or hides the second tool strip holding the filter, swapping the option
            // button's arrow image to match.
            if (this.toolStrip1.Visible)
            {
                this.toolStrip1.Visible = false;
                this.btnOption.Image = global::DalroTor.Properties.Resources.DESC;
            }
            else
            {
                this.toolStrip1.Visible = true;
                this.btnOption.Image = global::DalroTor.Properties.Resources.ASC;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectAll_Click(object a, System.EventArgs c)
        {
            for (int i = 0; i < this.Columns.Items.Count; i++)
            {
                this.Columns.SetItemChecked(i, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeselectAll_Click(object a, System.EventArgs c)
        {
            for (int i = 0; i < this.Columns.Items.Count; i++)
            {
                this.Columns.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Restores the saved column selection: all columns are checked first, then each column
        /// listed for this form is unchecked. Names no longer in the list are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectDefault_Click(object a, System.EventArgs c)
        {
            List<CustomShow> shows = CustomShow.GetList(this.Text);
            for (int i = 0; i < this.Columns.Items.Count; i++)
            {
                this.Columns.SetItemChecked(i, true);
            }
            foreach (CustomShow show in shows)
            {
                int index = this.Columns.Items.IndexOf(show.ColumnNameFa);
                if (index >= 0)
                {
                    this.Columns.SetItemChecked(index, false);
                }
            }
        }
        /// <summary>
        /// Maps a column label to its query field name. Any label not listed, including the
        /// row-number column, yields an empty string, which is why EasyClick handles the row number
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetFieldFromLevel(string name)
        {
            string result = "";
            switch (name)
            {
                case "تاریخ":
                    result = "DistDate";
                    break;
                case "شماره کیف":
                    result = "iSack";
                    break;
                case "شماره نمونه":
                    result = "iNumber";
                    break;
                case "نشانه شبکه":
                    result = "iBookID";
                    break;
                case "نوع خطای نمونه":
                    result = "iError";
                    break;
                case "تعداد سکه":
                    result = "ErrorName";
                    break;
                case "تعداد خطا":
                    result = "iCount";
                    break;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void level1Direction_Click(object a, System.EventArgs c)
        {
            // Flipping through the property also swaps the button image and tooltip.
            this.Level1Ascending = !this.Level1Ascending;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void level2Direction_Click(object a, System.EventArgs c)
        {
            this.Level2Ascending = !this.Level2Ascending;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSaveSort_Click(object a, System.EventArgs c)
        {
            // Existing record decides between insert and update; an update reuses its ID, so each
            // form title keeps a single sort record.
            CustomSort sort = CustomSort.Get(this.Text);
            CustomSort temp = new CustomSort(0, this.Text)
            {
                Level1Name = this.level1.Text,
                Level1Asc = this.Level1Ascending,
                Level2Name = this.level2.Text,
                Level2Asc = this.Level2Ascending,
                UseCustomShow = true
            };
            if (sort == null)
            {
                temp.ID = CustomSort.Insert(temp);
            }
            else
            {
                temp.ID = sort.ID;
                CustomSort.Update(temp);
            }
            List<CustomShow> shows = new List<CustomShow>();
            int i = 0;
            while (i < this.Columns.Items.Count)
            {
                // Unchecked columns are stored as the hidden set; checked ones are not recorded at
                // all.
                if (!this.Columns.GetItemChecked(i))
                {
                    CustomShow show = new CustomShow()
                    {
                        FormName = this.Text,
                        ColumnNameFa = (string)this.Columns.Items[i]
                    };
                    shows.Add(show);
                }
                i++;
            }
            // The hidden set is written as a group under the form title, to be read back by
            // LoadSort and btnSelectDefault_Click.
            CustomShow.InsertGroup(this.Text, shows);
            MessageBoxFa.Show("مرتب سازی با موفقیت ذخیره شد", "سلام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
        /// <summary>
        /// One entry per error name read from TError, kept at the same position as in the errorName
        /// combo.
        /// </summary>
        private struct ReportOption
        {
            public int Id;
            public string Value;
        }
    }
}
