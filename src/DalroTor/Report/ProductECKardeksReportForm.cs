/*
 * Builds a per-product ledger report. On load the form fills the article, tafsil and product
 * combos from AccessDatabase.Connection. On request it assembles a SQL query from fragments in
 * EasyReport.BL.Reports plus a date range, one filter clause and a two-level order by. Each
 * returned row is filtered on its NotAmerican value, numbered, projected onto the columns checked
 * in lbColumn, and kept in Cols and Rows, which are rendered as HTML in the browser control and
 * reused for Excel export. Sort levels and hidden columns are saved per form title through
 * CustomSort and CustomShow and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DalroTor.Report.Local;
using EasyReport;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;

namespace DalroTor.Report
{
    public class ProductECKardeksReportForm : LocalForm
    {
        /// <summary>
        /// Header texts of the last generated report, one per column that was checked when it ran.
        /// Excel export uses these rather than the current check state, so its output matches what
        /// the browser shows.
        /// </summary>
        List<string> Cols = null;
        /// <summary>
        /// One string array per kept row of the last report, each with Cols.Count entries in
        /// lbColumn order.
        /// </summary>
        List<string[]> Rows = null;
        /// <summary>
        /// Backing field for Level1Ascending; assign through the property so the button image and
        /// tooltip stay in step.
        /// </summary>
        private bool _Level1Ascending = true;
        private bool _Level2Ascending = true;
        private IContainer components = null;
        private SaveFileDialog sfdExcel;            // Save Dialog for create Excel file
        private SplitContainer splitContainer;      // SplitContainer
        private CheckedListBox lbColumn;            // ListBox for Select Columns 
        private WebBrowser wReport;                 // Web Browser control for show report
        private ToolStripButton btPrint;            // Button for print Report
        private ToolStrip tsLocalSetting;           // ToolStrip for show Report (settings)
        private ToolStripButton btCreateReport;     // btCreateReport
        private ToolStripButton btPrintPrew;           // Button for ToolStrip
        private ToolStripButton btPageSetup;           // ToolStripButton for set Page Setup option
        private ToolStrip tsSetting;                // ToolStrip for show Settings(TSetting)
        private ToolStripLabel tslblDateFrom;       // ToolStripLabel for the from date
        private ToolStripEasyDateTime tsFromDate;
        private ToolStripLabel tslblDateTo;
        private ToolStripEasyDateTime tsToDate;
        private ToolStripLabel tslblPeriod;
        private ToolStripComboBox cmbPeriod;
        private ToolStripButton tsbShowLocalMenu;   // ToolStripButton for open local Menu
        private ToolStripSeparator toolStripSeparator1; // ToolStripSeparator
        private ToolStripComboBox tscPaperSize;         // ToolStripComboBox for select paper size of page 
        private ToolStripButton tsbSaveExcel;       // ToolStripButton for Save in Excel file
        private ToolStripButton tsbSavePdf;
        private ToolStrip tsSetting1;
        private ToolStripLabel tsSetting1Label;
        private ToolStripComboBox cmbArticles;
        private ToolStripLabel tsSetting1Lable1;
        private ToolStripComboBox cmbTafsil;
        private ToolStripLabel tsSetting1Lable2;
        private ToolStripComboBox cmbLastFilter;
        private ToolStripComboBox cmbOrderBy;
        private EasyCompletionToolStripComboBox cmbKala;
        private EasyCompletionToolStripComboBox cmbKalaByBarCode;
        private ToolStripButton btnEmptyColumns;
        private GroupBox grOrder;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnSort1Asc;
        private ComboBox cmbCol1;
        private ComboBox cmbCol2;
        private Button btnSort2Asc;
        private Label label2;
        private Label label1;
        private Button btnReport;
        private StatusStrip stFilter;
        private ToolStripButton btnSelectAll;
        private ToolStripButton btnSelectNone;
        private ToolStripButton btnCustomShow;
        private ToolTip toolTip1;
        private ToolStripButton btnFilter;

        /// <summary>
        /// Direction of the first sort level; GetOrder appends " desc" when this is false. The
        /// setter also swaps btnSort1Asc's image and tooltip, which is why SetReportCustomShow and
        /// the click handler assign the property instead of the field.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return _Level1Ascending; }
            set
            {
                _Level1Ascending = value;
                btnSort1Asc.Image = (value ? Properties.Resources.Asc : Properties.Resources.Desc);
                toolTip1.SetToolTip(btnSort1Asc, (value ? LocalText.GetText(LocalTextName.Ascending) : LocalText.GetText(LocalTextName.Descending)));
            }
        }

        /// <summary>
        /// Same as Level1Ascending, for the second sort level and btnSort2Asc.
        /// </summary>
        protected bool Level2Ascending
        {
            get { return _Level2Ascending; }
            set
            {
                _Level2Ascending = value;
                btnSort2Asc.Image = (value ? Properties.Resources.Asc : Properties.Resources.Desc);
                toolTip1.SetToolTip(btnSort2Asc, (value ? LocalText.GetText(LocalTextName.Ascending) : LocalText.GetText(LocalTextName.Descending)));
            }
        }

        #region Constractor

        public ProductECKardeksReportForm()
        {
            // Initialize Core components
            InitializeComponent();

            // Set fonts and alignments
            ControlTools.SetFormFont(this);

            // Edit CheckedListBox for currency columns
            Utils.EditCheckedListCurrency(ref lbColumn);

            // Applied after ControlTools.SetFormFont, so the report button and the sort panel end
            // up with the software font.
            btnReport.Font = ControlTools.GetSoftwareFont();
            tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs when the form is first shown. Setting cmbOrderBy to index 0 raises
        /// cmbOrderBy_SelectedIndexChanged, so the product-name combo starts visible and the
        /// barcode combo hidden. Index 0 of cmbPeriod changes no dates, so the dates come from the
        /// assignments below.
        /// </summary>
        private void frmProductECKardeksReport_Load(object sender, EventArgs e)
        {
            //Initialize default values
            cmbOrderBy.SelectedIndex = 0;
            cmbPeriod.SelectedIndex = 0;

            // Maps the saved paper-size setting onto the combo: 1 selects item 1 and 2 selects
            // item 0. Any other value leaves nothing selected, which the report builder treats
            // like item 0, because only index 1 turns ShowAllPages off.
            if (Utils.DisplayData.PaperSize == 1)
            {
                tscPaperSize.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                tscPaperSize.SelectedIndex = 0;
            }

            // Default range runs from one year before today up to today.
            tsFromDate.Value = DateTime.Today.AddYears(-1);
            tsToDate.Value = DateTime.Today;

            // DateLanguage 1 switches both pickers out of the Persian format set in
            // InitializeComponent; other values keep it.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                tsFromDate.UsePersianFormat = false;
                tsToDate.UsePersianFormat = false;
            }

            //Initialize Checked list items
            for (int i = 0; i < lbColumn.Items.Count; i++)
            {
                // Every column starts checked; SetReportCustomShow later unchecks any saved hidden
                // ones.
                lbColumn.SetItemChecked(i, true);

                if (i != 0)      // 0 , Row Number column
                {
                    // The sort combos leave out the row-number column, so their indexes are one
                    // less than lbColumn's: cmbCol1 item 0 is lbColumn item 1.
                    cmbCol1.Items.Add(lbColumn.Items[i]);
                    cmbCol2.Items.Add(lbColumn.Items[i]);
                }
            }

            // Index 5 is the LastFilterPositive entry, so by default only rows whose NotAmerican
            // is above zero are shown.
            cmbLastFilter.SelectedIndex = 5;

            //Initialize Category
            ProductECKardeksReportForm.ReportOption item = new ProductECKardeksReportForm.ReportOption();

            // Id 0 marks the "All" entry. The report builder adds no article or tafsil clause when
            // the selected article's Id is 0.
            item.Title = LocalText.GetText(LocalTextName.All);
            item.Id = 0;

            cmbArticles.Items.Add(item);

            //Select Item from Category
            Utils.OpenConnection();

            string SQL = EasyReport.BL.Reports.SqlArticles;

            OleDbCommand cmd = new OleDbCommand(SQL, AccessDatabase.Connection);

            OleDbDataReader reader = cmd.ExecuteReader();

            // Each article becomes a ReportOption: its Title is what the combo displays, and its
            // Id is later appended to an SQL filter fragment.
            while (reader.Read())
            {
                item = new ProductECKardeksReportForm.ReportOption();
                item.Title = reader["Name"].ToString();
                item.Id = (int)reader["ArticleID"];

                cmbArticles.Items.Add(item);
            }

            reader.Close();

            //Initialize Products
            SQL = EasyReport.BL.Reports.SqlProducts;

            cmd = new OleDbCommand(SQL, AccessDatabase.Connection);

            reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                item = new ProductECKardeksReportForm.ReportOption();
                item.Title = reader["Name"].ToString();
                item.Id = (int)reader["ProductID"];

                // Every product goes into the name combo. The barcode combo gets a second
                // ReportOption with the same Id only when Bar_Code is non-empty, so the two lists
                // can differ in length and index.
                cmbKala.Items.Add(item);

                if (reader["Bar_Code"].ToString() != "")        // +++ Version 1.2.1
                {
                    item = new ProductECKardeksReportForm.ReportOption();
                    item.Title = reader["Bar_Code"].ToString();
                    item.Id = (int)reader["ProductID"];

                    cmbKalaByBarCode.Items.Add(item);
                }
            }

            reader.Close();

            // +++ Verion 1.6.0

            CustomSort Sort = CustomSort.Get(this.Text);
            // Saved sort and column settings are keyed by the form's Text, which
            // InitializeComponent sets from the localized title.
            List<CustomShow> ShowsList = CustomShow.GetList(this.Text);

            AccessDatabase.Connection.Close();

            // Initialize filters
            cmbArticles.SelectedIndex = 0;

            // Fill the Tafsil list for the selected category
            cmbArticles_SelectedIndexChanged(sender, e);

            // Refill Orders and ColumnsList;
            SetReportCustomShow(Sort, ShowsList);
        }

        /// <summary>
        /// Lays saved settings over the defaults: cmbCol1 index 1 and cmbCol2 index 2, both
        /// ascending. A saved column name that is not found in its combo keeps that level's default
        /// index, but the saved direction is still applied. Hidden columns are applied only when a
        /// sort record exists and its UseCustomShow is true. This method only unchecks columns, so
        /// it relies on Load having checked all of them first.
        /// </summary>
        void SetReportCustomShow(CustomSort sort, List<CustomShow> showsList)
        {
            int index1 = 1;
            int index2 = 2;

            bool asc1 = true;
            bool asc2 = true;

            // Initialize Custom Sort
            if (sort != null)
            {
                int index = cmbCol1.Items.IndexOf(sort.Level1Name);

                if (index >= 0)
                {
                    index1 = index;
                }

                asc1 = sort.Level1Asc;

                index = cmbCol2.Items.IndexOf(sort.Level2Name);

                if (index >= 0)
                {
                    index2 = index;
                }

                asc2 = sort.Level2Asc;

                // Initialize Columns
                if (sort.UseCustomShow == true)
                {
                    foreach (CustomShow item in showsList)
                    {
                        index = lbColumn.Items.IndexOf(item.ColumnNameFa);

                        if (index >= 0)
                        {
                            lbColumn.SetItemChecked(index, false);
                        }
                    }
                }
            }

            // Assigned through the properties so the direction buttons show the restored state.
            cmbCol1.SelectedIndex = index1;
            Level1Ascending = asc1;
            cmbCol2.SelectedIndex = index2;
            Level2Ascending = asc2;
        }

        /// <summary>
        /// Builds the ORDER BY tail from the two sort combos via GetFiled. Example: cmbCol1 on the
        /// label mapped to ColumnName.TarikhEN, ascending, and cmbCol2 on the label mapped to
        /// MandeEN, descending, give " order by " + TarikhEN + " , " + MandeEN + " desc".
        /// </summary>
        string GetOrder()
        {
            string Orderstr = " order by ";

            Orderstr += GetFiled(cmbCol1.Text);

            if (!Level1Ascending)
            {
                Orderstr += " desc";
            }

            Orderstr += " , ";

            Orderstr += GetFiled(cmbCol2.Text);

            if (!Level2Ascending)
            {
                Orderstr += " desc";
            }

            return Orderstr;
        }

        /// <summary>
        /// Print, preview and page setup act on whatever HTML the browser currently holds.
        /// </summary>
        private void tsbShowTemplate_Click(object sender, EventArgs e)
        {
            wReport.ShowPrintDialog();
        }
        private void tsbShowPriview_Click(object sender, EventArgs e)
        {
            wReport.ShowPrintPreviewDialog();
        }
        private void tsbShowPageSetup_Click(object sender, EventArgs e)
        {
            wReport.ShowPageSetupDialog();
        }
        /// <summary>
        /// Main report builder, wired to btnReport, btCreateReport and Ctrl+R. With no checked
        /// column it only shows an alert. Otherwise it resets Cols and Rows, builds the caption,
        /// the filter clause and the SQL, reads every row, and renders the result into wReport.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int ColumCheckedCount = lbColumn.CheckedItems.Count;

            //Check column selected
            if (ColumCheckedCount == 0)
            {
                MessageBoxFa.Show(LocalText.GetText(LocalTextName.SelectColumnAlertDescription), LocalText.GetText(LocalTextName.Alert),
                                MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                //Show Report

                Cols = new List<string>();
                Rows = new List<string[]>();

                ProductECKardeksReportForm.ReportOption selectedArticle = (ProductECKardeksReportForm.ReportOption)cmbArticles.SelectedItem;
                ProductECKardeksReportForm.ReportOption selectedTafsil = (ProductECKardeksReportForm.ReportOption)cmbTafsil.SelectedItem;

                DateTime? FromDate = tsFromDate.Value;
                DateTime? ToDate = tsToDate.Value;

                // The caption starts with the article and tafsil titles plus whichever dates are
                // set. It is replaced below when the visible product combo has text.
                string FilterText = LocalText.GetText(LocalTextName.ArticleFilter) + selectedArticle.Title +
                                    LocalText.GetText(LocalTextName.Tafsili) + selectedTafsil.Title;

                if (FromDate.HasValue) FilterText += LocalText.GetText(LocalTextName.FromDateFilter) +
                                                    DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(FromDate.Value));
                if (ToDate.HasValue) FilterText += LocalText.GetText(LocalTextName.ToDateFilter) +
                                                    DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(ToDate.Value));

                // Index 0 of cmbOrderBy means the name combo is the visible product picker, and
                // index 1 means the barcode combo. The caption then names the product by that
                // combo's text and drops the article and tafsil part.
                if (cmbOrderBy.SelectedIndex == 0)      // Order by Product
                {
                    if (cmbKala.Text != "")
                    {
                        FilterText = LocalText.GetText(LocalTextName.ArticleFilter) + cmbKala.Text;

                        if (FromDate.HasValue) FilterText += LocalText.GetText(LocalTextName.FromDateFilter) +
                                                            DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(FromDate.Value));
                        if (ToDate.HasValue) FilterText += LocalText.GetText(LocalTextName.ToDateFilter) +
                                                            DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(ToDate.Value));
                    }
                }
                else
                {
                    if (cmbKalaByBarCode.Text != "")
                    {
                        FilterText = LocalText.GetText(LocalTextName.ArticleFilter) + cmbKalaByBarCode.Text;

                        if (FromDate.HasValue) FilterText += LocalText.GetText(LocalTextName.FromDateFilter) +
                                                            DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(FromDate.Value));
                        if (ToDate.HasValue) FilterText += LocalText.GetText(LocalTextName.ToDateFilter) +
                                                            DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(ToDate.Value));
                    }
                }

                // Paper-size item 1 passes ShowAllPages = false to the renderer; item 0, or no
                // selection, keeps it true.
                bool ShowAllPages = true;
                if (tscPaperSize.SelectedIndex == 1) ShowAllPages = false;

                string SelectedReagentItem = "";

                // An article with Id 0 adds no clause. Otherwise a chosen tafsil (Id not 0) gives
                // the tafsil clause, or else the article clause is used. The product check below
                // overrides both.
                if (selectedArticle.Id != 0)
                {
                    if (selectedTafsil.Id == 0) SelectedReagentItem = EasyReport.BL.Reports.SqlArticleFilter + selectedArticle.Id.ToString();
                    else SelectedReagentItem = EasyReport.BL.Reports.SqlTafsilFilter + selectedTafsil.Id.ToString();
                }

                // 0 means no product; it stays 0 while the visible product combo's text is empty.
                int SelectedProduction = 0;

                if (cmbOrderBy.SelectedIndex == 0)      // Order by Product
                {
                    if (cmbKala.Text != "")
                    {
                        // If reading the selected item's Id throws, SelectedProduction becomes -1.
                        // That value is non-zero, so it still replaces the article or tafsil
                        // clause.
                        try
                        {
                            ReportOption itemP = (ReportOption)cmbKala.SelectedItem;
                            SelectedProduction = itemP.Id;
                        }
                        catch
                        {
                            SelectedProduction = -1;
                        }
                    }
                }
                else
                {
                    if (cmbKalaByBarCode.Text != "")
                    {
                        try
                        {
                            ReportOption itemP = (ReportOption)cmbKalaByBarCode.SelectedItem;
                            SelectedProduction = itemP.Id;
                        }
                        catch
                        {
                            SelectedProduction = -1;
                        }
                    }
                }

                // Example: article Id 3 with tafsil "All" gives SqlArticleFilter + "3"; picking
                // product 17 as well turns it into SqlProductFilter + "17".
                if (SelectedProduction != 0)
                {
                    SelectedReagentItem = EasyReport.BL.Reports.SqlProductFilter + SelectedProduction.ToString();
                }

                // Create SQL for Create Report

                Utils.OpenConnection();

                // The query is built in this order: the base select, an optional from-date
                // fragment, then either the to-date or the no-to-date fragment, then the fixed
                // filter fragment, the chosen clause and the ORDER BY from GetOrder.
                string SQL;

                //SQL for Create Report
                SQL = EasyReport.BL.Reports.SqlProductECReport;

                if (FromDate.HasValue)
                {
                    SQL += EasyReport.BL.Reports.SqlProductECFromDate;
                }

                if (ToDate.HasValue)
                {
                    SQL += EasyReport.BL.Reports.SqlProductECToDate;
                }
                else
                {
                    SQL += EasyReport.BL.Reports.SqlProductECNoToDate;
                }

                SQL = SQL + EasyReport.BL.Reports.SqlProductECFilter + SelectedReagentItem + GetOrder();

                OleDbCommand cmd = new OleDbCommand(SQL, AccessDatabase.Connection);

                // OleDb binds parameters by position, not by name. They are therefore added in the
                // same order as the fragments above: from-date first, then to-date, and none for
                // the no-to-date fragment. Only the date part of each value is passed.
                if (FromDate.HasValue)
                {
                    cmd.Parameters.AddWithValue("@FromDate", FromDate.Value.Date);
                }

                if (ToDate.HasValue)
                {
                    cmd.Parameters.AddWithValue("@ToDate", ToDate.Value.Date);
                }

                OleDbDataReader reader = cmd.ExecuteReader();

                //Create Column Header
                foreach (object item in lbColumn.CheckedItems)
                {
                    // Headers follow lbColumn order, restricted to checked items; their count
                    // sizes every projected row.
                    Cols.Add(item.ToString());
                }

                int Row = 0;

                while (reader.Read())
                {
                    // Amounts are read as text, parsed as double, and formatted for display by
                    // Utils.ToNumberString further down.
                    double BedeAmerican = double.Parse(reader["BedeAmerican"].ToString());
                    double BestanamkarAmerican = double.Parse(reader["BestanamkarAmerican"].ToString());
                    double MandeAmerican = double.Parse(reader["MandeAmerican"].ToString());
                    double NotAmerican = double.Parse(reader["NotAmerican"].ToString());

                    // The cmbLastFilter index decides which NotAmerican values survive: 1 keeps <
                    // 0, 2 keeps <= 0, 3 keeps exactly 0, 4 keeps >= 0, 5 keeps > 0, and 0 keeps
                    // all. A skipped row does not advance Row.
                    if (cmbLastFilter.SelectedIndex == 1)       //منفی
                    {
                        if (NotAmerican >= 0) continue;
                    }
                    else if (cmbLastFilter.SelectedIndex == 2)      // منفی و صفر
                    {
                        if (NotAmerican > 0) continue;
                    }
                    else if (cmbLastFilter.SelectedIndex == 3)      // فقط صفر
                    {
                        if (NotAmerican != 0) continue;
                    }
                    else if (cmbLastFilter.SelectedIndex == 4)      // مثبت و صفر
                    {
                        if (NotAmerican < 0) continue;
                    }
                    else if (cmbLastFilter.SelectedIndex == 5)//بالای صفر
                    {
                        if (NotAmerican <= 0) continue;
                    }

                    // Row counts only kept rows, so numbering runs 1, 2, 3 even when the filter
                    // drops rows in between.
                    Row++;

                    //Get Colums By Name 
                    string[] cols = new string[lbColumn.Items.Count];       // Create Array, Size Count of Columns

                    // cols is indexed by lbColumn position, from 0 for the row number to 9 for
                    // NotAmerican. Adding or reordering an lbColumn item needs the same change
                    // here and in GetFiled.
                    cols[0] = Row.ToString();                                            // Row Index
                    cols[1] = reader["TarikhPersian"].ToString();                        // +++ Version 1.7.0
                    cols[2] = reader["Number"].ToString();                               // Fish Number
                    cols[3] = reader["Category"].ToString();                             // Category
                    cols[4] = reader["Shoper"].ToString();                               // Shoper
                    cols[5] = reader["Bar_Code"].ToString();                             // Bar_Code

                    cols[6] = Utils.ToNumberString(Convert.ToDouble(BedeAmerican), false);
                    cols[7] = Utils.ToNumberString(Convert.ToDouble(BestanamkarAmerican), false);
                    cols[8] = Utils.ToNumberString(Convert.ToDouble(MandeAmerican), false);
                    cols[9] = Utils.ToNumberString(Convert.ToDouble(NotAmerican), false);

                    // Projects the full row onto the checked columns. Example: with items 2 and 5
                    // unchecked, newRow has 8 entries taken from cols 0, 1, 3, 4, 6, 7, 8 and 9,
                    // in step with the headers in Cols.
                    int x = 0;
                    string[] newRow = new string[Cols.Count];
                    for (int ri = 0; ri < lbColumn.Items.Count; ri++)
                    {
                        if (lbColumn.GetItemChecked(ri))
                        {
                            newRow[x] = cols[ri];
                            x++;
                        }
                    }

                    Rows.Add(newRow);
                }

                reader.Close();

                AccessDatabase.Connection.Close();

                // The caption, headers and rows are rendered to HTML; Cols and Rows stay in the
                // fields for the export handlers.
                wReport.Refresh();

                //Send Data to Create HTML and Show Report
                wReport.DocumentText = PrintTemplates.RenderReportWithFooter(FilterText, Cols, Rows, null, ShowAllPages, null);
            }

        }
        /// <summary>
        /// Rebuilds the tafsil list for the selected article. It adds an "All" entry with Id 0
        /// first, then rows from SqlGetTafsil with the article's Id appended. It then selects
        /// "All", so no tafsil from a previous article stays selected.
        /// </summary>
        void cmbArticles_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProductECKardeksReportForm.ReportOption item = (ReportOption)cmbArticles.SelectedItem;

            cmbTafsil.Items.Clear();

            ProductECKardeksReportForm.ReportOption items = new ProductECKardeksReportForm.ReportOption();

            items.Title = LocalText.GetText(LocalTextName.All);
            items.Id = 0;

            cmbTafsil.Items.Add(items);

            Utils.OpenConnection();

            string SQL = EasyReport.BL.Reports.SqlGetTafsil + item.Id.ToString();

            OleDbCommand cmd = new OleDbCommand(SQL, AccessDatabase.Connection);

            OleDbDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                items = new ProductECKardeksReportForm.ReportOption();

                items.Title = reader["Name"].ToString();
                items.Id = (int)reader["ReagentID"];

                cmbTafsil.Items.Add(items);

            }

            reader.Close();

            AccessDatabase.Connection.Close();

            cmbTafsil.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the stored Cols and Rows of the last report through Utils.ExportExcel once the
        /// user picks a file. An empty browser document or zero header columns shows an error
        /// instead.
        /// </summary>
        private void btnCreateExcel_Click(object sender, EventArgs e)
        {
            if (wReport.DocumentText == "" || Cols.Count == 0)
            {
                MessageBoxFa.Show(LocalText.GetText(LocalTextName.MessageCreateExcel), LocalText.GetText(LocalTextName.Alert),
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else
            {
                if (sfdExcel.ShowDialog() == DialogResult.OK)
                {
                    Utils.ExportExcel(sfdExcel.FileName, Cols, Rows);
                }
            }
        }
        /// <summary>
        /// Hands the browser control itself to Utils.ExportPdf, so a rendered report must already
        /// be present.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (wReport.DocumentText == "")
            {
                MessageBoxFa.Show(LocalText.GetText(LocalTextName.MessageCreatePDF), LocalText.GetText(LocalTextName.Alert),
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else Utils.ExportPdf(wReport);
        }
        /// <summary>
        /// Index 0 leaves the dates as they are. Any other index lets Utils.SetDates compute both
        /// ends, starting from today, and the results overwrite the pickers.
        /// </summary>
        private void cmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPeriod.SelectedIndex > 0)
            {
                DateTime? DateFrom = DateTime.Today;
                DateTime? DateTo = DateTime.Today;

                Utils.SetDates(cmbPeriod.SelectedIndex, ref DateFrom, ref DateTo);

                tsFromDate.Value = DateFrom;
                tsToDate.Value = DateTo;
            }
        }

        /// <summary>
        /// Shows one product picker at a time; the report builder reads the same index to decide
        /// which combo supplies the product.
        /// </summary>
        private void cmbOrderBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbOrderBy.SelectedIndex == 0)
            {
                cmbKala.Visible = true;
                cmbKalaByBarCode.Visible = false;
            }
            else
            {
                cmbKala.Visible = false;
                cmbKalaByBarCode.Visible = true;
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts reach the form even when a
        /// child control has focus: Ctrl+R report, Ctrl+P print, Ctrl+Q preview, Ctrl+X Excel,
        /// Ctrl+T PDF.
        /// </summary>
        private void frmProductECKardeksReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                toolStripButton1_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                wReport.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                wReport.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                btnCreateExcel_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                toolStripButton2_Click(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Changing checks affects only the next report run; the report already shown keeps its
        /// columns.
        /// </summary>
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbColumn.Items.Count; i++)
            {
                lbColumn.SetItemChecked(i, true);
            }
        }
        private void tsbSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbColumn.Items.Count; i++)
            {
                lbColumn.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Restores the saved column layout whatever UseCustomShow is set to. It checks every
        /// column, then unchecks each column named in this form's saved CustomShow list; names not
        /// found in lbColumn are ignored.
        /// </summary>
        private void tsbSelectEmptyColumns_Click(object sender, EventArgs e)
        {
            List<CustomShow> ShowsList = CustomShow.GetList(this.Text);

            for (int i = 0; i < lbColumn.Items.Count; i++)
            {
                lbColumn.SetItemChecked(i, true);
            }

            foreach (CustomShow item in ShowsList)
            {
                int index = lbColumn.Items.IndexOf(item.ColumnNameFa);

                if (index >= 0)
                {
                    lbColumn.SetItemChecked(index, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort and column layout under the form title. The sort record is
        /// inserted if none exists, otherwise updated under its existing ID. UseCustomShow is
        /// stored as true, so the next load applies the column list. Only unchecked column names
        /// are collected, and InsertGroup receives the whole list for this form.
        /// </summary>
        private void tsbSaveAsDefault_Click(object sender, EventArgs e)
        {
            // View Order Setting
            CustomSort Sort = CustomSort.Get(this.Text);

            CustomSort SortInDB = new CustomSort(0, this.Text)
            {
                Level1Name = cmbCol1.Text,
                Level1Asc = Level1Ascending,
                Level2Name = cmbCol2.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };

            if (Sort == null)
            {
                SortInDB.ID = CustomSort.Insert(SortInDB);
            }
            else
            {
                SortInDB.ID = Sort.ID;
                CustomSort.Update(SortInDB);
            }

            // Set Columns Show
            List<CustomShow> list = new List<CustomShow>();

            for (int i = 0; i < lbColumn.Items.Count; i++)
            {
                if (lbColumn.GetItemChecked(i))
                {
                    // do nothing
                }
                else
                {
                    CustomShow item = new CustomShow()
                    {
                        FormName = this.Text,
                        ColumnNameFa = (string)lbColumn.Items[i]
                    };

                    list.Add(item);
                }
            }

            CustomShow.InsertGroup(this.Text, list);

            MessageBoxFa.Show(LocalText.GetText(LocalTextName.SaveOrderAndColumnsMessageDescription), LocalText.GetText(LocalTextName.Alert),
                MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Toggled through the property so the image and tooltip follow.
        /// </summary>
        private void btnSort1Asc_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        private void btnSort2Asc_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }

        /// <summary>
        /// Maps a column label, as shown in lbColumn and the sort combos, to a field name from
        /// EasyReport.Local.ColumnName; a label must match its case text exactly. A label with no
        /// matching case returns an empty string.
        /// </summary>
        public string GetFiled(string name)
        {
            string stReturn = "";

            switch (name)
            {
                case "تاریخ":
                    stReturn = EasyReport.Local.ColumnName.TarikhEN;
                    break;
                case "شماره فاکتور":
                    stReturn = EasyReport.Local.ColumnName.FishShomarehEn;
                    break;
                case "گروه":
                    stReturn = EasyReport.Local.ColumnName.KalaNoeEn;
                    break;
                case "فروشنده":
                    stReturn = EasyReport.Local.ColumnName.MoshakhasatAnbarFroshandehEn;
                    break;
                case "بارکد":
                    stReturn = EasyReport.Local.ColumnName.BarCodeEN;
                    break;
                case "برداشت":
                    stReturn = EasyReport.Local.ColumnName.BedeEn;
                    break;
                case "واریز":
                    stReturn = EasyReport.Local.ColumnName.BestankarEN;
                    break;
                case "مانده":
                    stReturn = EasyReport.Local.ColumnName.MandeEN;
                    break;
                case "خالص":
                    stReturn = EasyReport.Local.ColumnName.MandeDesiEN;
                    break;
            }

            return stReturn;
        }

        /// <summary>
        /// Hides or shows both filter strips together. The button shows the Desc image while they
        /// are hidden and Asc while they are shown.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (tsSetting1.Visible)
            {
                tsSetting1.Visible = tsSetting.Visible = false;
                btnFilter.Image = Properties.Resources.Desc;
            }
            else
            {
                tsSetting1.Visible = tsSetting.Visible = true;
                btnFilter.Image = Properties.Resources.Asc;
            }
        }

        /// <summary>
        /// Collapses or restores the left panel that holds the column list and sort settings,
        /// switching the button image between Hide and Show.
        /// </summary>
        private void tsbShowLocalMenu_Click(object sender, EventArgs e)
        {
            if (splitContainer.Panel1Collapsed)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel1.Show();
                tsbShowLocalMenu.Image = Properties.Resources.Show;
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel1.Hide();
                tsbShowLocalMenu.Image = Properties.Resources.Hide;
            }
        }

        /// <summary>
        /// The designer container owns toolTip1, so disposing it releases the tooltip before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and hooks the Load, KeyDown and click handlers. The
        /// order of lbColumn items fixes the cols indexes used when rows are built. The
        /// cmbLastFilter item order fixes the index tests on NotAmerican. tscPaperSize item 1 is
        /// the one that turns ShowAllPages off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductECKardeksReportForm));
            this.sfdExcel = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lbColumn = new System.Windows.Forms.CheckedListBox();
            this.stFilter = new System.Windows.Forms.StatusStrip();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnSelectNone = new System.Windows.Forms.ToolStripButton();
            this.btnEmptyColumns = new System.Windows.Forms.ToolStripButton();
            this.btnCustomShow = new System.Windows.Forms.ToolStripButton();
            this.grOrder = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSort2Asc = new System.Windows.Forms.Button();
            this.cmbCol1 = new System.Windows.Forms.ComboBox();
            this.cmbCol2 = new System.Windows.Forms.ComboBox();
            this.btnSort1Asc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReport = new System.Windows.Forms.Button();
            this.wReport = new System.Windows.Forms.WebBrowser();
            this.tsSetting = new System.Windows.Forms.ToolStrip();
            this.tsbShowLocalMenu = new System.Windows.Forms.ToolStripButton();
            this.tslblDateFrom = new System.Windows.Forms.ToolStripLabel();
            this.tsFromDate = new ValdaLor.ToolStripEasyDateTime();
            this.tslblDateTo = new System.Windows.Forms.ToolStripLabel();
            this.tsToDate = new ValdaLor.ToolStripEasyDateTime();
            this.tslblPeriod = new System.Windows.Forms.ToolStripLabel();
            this.cmbPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsSetting1 = new System.Windows.Forms.ToolStrip();
            this.tsSetting1Label = new System.Windows.Forms.ToolStripLabel();
            this.cmbArticles = new System.Windows.Forms.ToolStripComboBox();
            this.tsSetting1Lable1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbTafsil = new System.Windows.Forms.ToolStripComboBox();
            this.tsSetting1Lable2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbLastFilter = new System.Windows.Forms.ToolStripComboBox();
            this.cmbOrderBy = new System.Windows.Forms.ToolStripComboBox();
            this.cmbKala = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.cmbKalaByBarCode = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.tsLocalSetting = new System.Windows.Forms.ToolStrip();
            this.btPrint = new System.Windows.Forms.ToolStripButton();
            this.btPrintPrew = new System.Windows.Forms.ToolStripButton();
            this.btPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.btCreateReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbSavePdf = new System.Windows.Forms.ToolStripButton();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.stFilter.SuspendLayout();
            this.grOrder.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tsSetting.SuspendLayout();
            this.tsSetting1.SuspendLayout();
            this.tsLocalSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfdExcel
            // 
            this.sfdExcel.FileName = LocalText.GetText(LocalTextName.ExcelFileName);
            this.sfdExcel.Filter = LocalText.GetText(LocalTextName.ExcelFileFilter);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 75);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.lbColumn);
            this.splitContainer.Panel1.Controls.Add(this.stFilter);
            this.splitContainer.Panel1.Controls.Add(this.grOrder);
            this.splitContainer.Panel1.Controls.Add(this.btnReport);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.wReport);
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer.Size = new System.Drawing.Size(1184, 336);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.TabIndex = 9;
            // 
            // lbColumn
            // 
            this.lbColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbColumn.FormattingEnabled = true;
            this.lbColumn.Items.AddRange(new object[] {
                "ردیف",
                "تاریخ",
                "شماره فاکتور",
                "گروه",
                "فروشنده",
                "بارکد",
                "برداشت",
                "واریز",
                "مانده",
                "خالص"});
            this.lbColumn.Location = new System.Drawing.Point(0, 171);
            this.lbColumn.Name = "lbColumn";
            this.lbColumn.Size = new System.Drawing.Size(200, 143);
            this.lbColumn.TabIndex = 10;
            // 
            // stFilter
            // 
            this.stFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnSelectAll,
                this.btnSelectNone,
                this.btnEmptyColumns,
                this.btnCustomShow});
            this.stFilter.Location = new System.Drawing.Point(0, 314);
            this.stFilter.Name = "stFilter";
            this.stFilter.ShowItemToolTips = true;
            this.stFilter.Size = new System.Drawing.Size(200, 22);
            this.stFilter.TabIndex = 37;
            this.stFilter.Text = "stFilter";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = Properties.Resources.SelectAll;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(23, 20);
            this.btnSelectAll.ToolTipText = LocalText.GetText(LocalTextName.SelectAll);
            this.btnSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectNone.Image = Properties.Resources.SelectNone;
            this.btnSelectNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(23, 20);
            this.btnSelectNone.ToolTipText = LocalText.GetText(LocalTextName.SelectNone);
            this.btnSelectNone.Click += new System.EventHandler(this.tsbSelectNone_Click);
            // 
            // btnEmptyColumns
            // 
            this.btnEmptyColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEmptyColumns.Image = Properties.Resources.EmptyColumns;
            this.btnEmptyColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEmptyColumns.Name = "btnEmptyColumns";
            this.btnEmptyColumns.Size = new System.Drawing.Size(23, 20);
            this.btnEmptyColumns.ToolTipText = LocalText.GetText(LocalTextName.EmptyColumns);
            this.btnEmptyColumns.Click += new System.EventHandler(this.tsbSelectEmptyColumns_Click);
            // 
            // btnCustomShow
            // 
            this.btnCustomShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCustomShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCustomShow.Image = Properties.Resources.SaveDefault;
            this.btnCustomShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCustomShow.Name = "btnCustomShow";
            this.btnCustomShow.Size = new System.Drawing.Size(23, 20);
            this.btnCustomShow.ToolTipText = LocalText.GetText(LocalTextName.SaveOrderAndColumns);
            this.btnCustomShow.Click += new System.EventHandler(this.tsbSaveAsDefault_Click);
            // 
            // grOrder
            // 
            this.grOrder.AutoSize = true;
            this.grOrder.Controls.Add(this.tableLayoutPanel1);
            this.grOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.grOrder.Location = new System.Drawing.Point(0, 60);
            this.grOrder.Name = "grOrder";
            this.grOrder.Size = new System.Drawing.Size(200, 111);
            this.grOrder.TabIndex = 36;
            this.grOrder.TabStop = false;
            this.grOrder.Text = LocalText.GetText(LocalTextName.Order);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnSort2Asc, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbCol1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbCol2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSort1Asc, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // btnSort2Asc
            // 
            this.btnSort2Asc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSort2Asc.Image = Properties.Resources.Asc;
            this.btnSort2Asc.Location = new System.Drawing.Point(1, 59);
            this.btnSort2Asc.Margin = new System.Windows.Forms.Padding(1);
            this.btnSort2Asc.Name = "btnSort2Asc";
            this.btnSort2Asc.Size = new System.Drawing.Size(48, 28);
            this.btnSort2Asc.TabIndex = 32;
            this.btnSort2Asc.UseVisualStyleBackColor = true;
            this.btnSort2Asc.Click += new System.EventHandler(this.btnSort2Asc_Click);
            // 
            // cmbCol1
            // 
            this.cmbCol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCol1.DropDownHeight = 300;
            this.cmbCol1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCol1.DropDownWidth = 142;
            this.cmbCol1.FormattingEnabled = true;
            this.cmbCol1.IntegralHeight = false;
            this.cmbCol1.Location = new System.Drawing.Point(51, 29);
            this.cmbCol1.Margin = new System.Windows.Forms.Padding(1);
            this.cmbCol1.Name = "cmbCol1";
            this.cmbCol1.Size = new System.Drawing.Size(142, 22);
            this.cmbCol1.TabIndex = 30;
            // 
            // cmbCol2
            // 
            this.cmbCol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCol2.DropDownHeight = 300;
            this.cmbCol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCol2.FormattingEnabled = true;
            this.cmbCol2.IntegralHeight = false;
            this.cmbCol2.Location = new System.Drawing.Point(51, 59);
            this.cmbCol2.Margin = new System.Windows.Forms.Padding(1);
            this.cmbCol2.Name = "cmbCol2";
            this.cmbCol2.Size = new System.Drawing.Size(142, 22);
            this.cmbCol2.TabIndex = 29;
            // 
            // btnSort1Asc
            // 
            this.btnSort1Asc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSort1Asc.Image = Properties.Resources.Asc;
            this.btnSort1Asc.Location = new System.Drawing.Point(1, 29);
            this.btnSort1Asc.Margin = new System.Windows.Forms.Padding(1);
            this.btnSort1Asc.Name = "btnSort1Asc";
            this.btnSort1Asc.Size = new System.Drawing.Size(48, 28);
            this.btnSort1Asc.TabIndex = 31;
            this.btnSort1Asc.UseVisualStyleBackColor = true;
            this.btnSort1Asc.Click += new System.EventHandler(this.btnSort1Asc_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(53, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 25);
            this.label1.TabIndex = 34;
            this.label1.Text = LocalText.GetText(LocalTextName.OrderColumnTitle);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(1, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 23);
            this.label2.TabIndex = 35;
            this.label2.Text = LocalText.GetText(LocalTextName.OrderDirectionTitle);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReport
            // 
            this.btnReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReport.Image = Properties.Resources.Report;
            this.btnReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReport.Location = new System.Drawing.Point(0, 0);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(200, 60);
            this.btnReport.TabIndex = 35;
            this.btnReport.Text = LocalText.GetText(LocalTextName.ShowReport);
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // wReport
            // 
            this.wReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wReport.Location = new System.Drawing.Point(0, 0);
            this.wReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wReport.Name = "wReport";
            this.wReport.Size = new System.Drawing.Size(980, 336);
            this.wReport.TabIndex = 9;
            // 
            // tsSetting
            // 
            this.tsSetting.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbShowLocalMenu,
                this.tslblDateFrom,
                this.tsFromDate,
                this.tslblDateTo,
                this.tsToDate,
                this.tslblPeriod,
                this.cmbPeriod});
            this.tsSetting.Location = new System.Drawing.Point(0, 50);
            this.tsSetting.Name = "tsSetting";
            this.tsSetting.Size = new System.Drawing.Size(1184, 25);
            this.tsSetting.TabIndex = 13;
            this.tsSetting.Text = "tsSetting";
            // 
            // tsbShowLocalMenu
            // 
            this.tsbShowLocalMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbShowLocalMenu.Image = Properties.Resources.Show;
            this.tsbShowLocalMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowLocalMenu.Name = "tsbShowLocalMenu";
            this.tsbShowLocalMenu.Size = new System.Drawing.Size(23, 22);
            this.tsbShowLocalMenu.Click += new System.EventHandler(this.tsbShowLocalMenu_Click);
            // 
            // tslblDateFrom
            // 
            this.tslblDateFrom.Name = "tslblDateFrom";
            this.tslblDateFrom.Size = new System.Drawing.Size(44, 22);
            this.tslblDateFrom.Text = LocalText.GetText(LocalTextName.FromDate);
            // 
            // tsFromDate
            // 
            this.tsFromDate.BackColor = System.Drawing.SystemColors.Window;
            this.tsFromDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsFromDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tsFromDate.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsFromDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tsFromDate.Name = "tsFromDate";
            this.tsFromDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsFromDate.Size = new System.Drawing.Size(100, 22);
            this.tsFromDate.UsePersianFormat = true;
            // 
            // tslblDateTo
            // 
            this.tslblDateTo.Name = "tslblDateTo";
            this.tslblDateTo.Size = new System.Drawing.Size(44, 22);
            this.tslblDateTo.Text = LocalText.GetText(LocalTextName.ToDate);
            // 
            // tsToDate
            // 
            this.tsToDate.BackColor = System.Drawing.SystemColors.Window;
            this.tsToDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsToDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tsToDate.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsToDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tsToDate.Name = "tsToDate";
            this.tsToDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsToDate.Size = new System.Drawing.Size(100, 22);
            this.tsToDate.UsePersianFormat = true;
            // 
            // tslblPeriod
            // 
            this.tslblPeriod.Name = "tslblPeriod";
            this.tslblPeriod.Size = new System.Drawing.Size(61, 22);
            this.tslblPeriod.Text = LocalText.GetText(LocalTextName.Period);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.AutoSize = false;
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbPeriod.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F);
            this.cmbPeriod.Items.AddRange(new object[] {
                LocalText.GetText(LocalTextName.PeriodItem1),
                LocalText.GetText(LocalTextName.PeriodItem2),
                LocalText.GetText(LocalTextName.PeriodItem3),
                LocalText.GetText(LocalTextName.PeriodItem4),
                LocalText.GetText(LocalTextName.PeriodItem5),
                LocalText.GetText(LocalTextName.PeriodItem6),
                LocalText.GetText(LocalTextName.PeriodItem7),
                LocalText.GetText(LocalTextName.PeriodItem8)});
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(80, 22);
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // tsSetting1
            // 
            this.tsSetting1.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsSetting1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetting1Label,
                this.cmbArticles,
                this.tsSetting1Lable1,
                this.cmbTafsil,
                this.tsSetting1Lable2,
                this.cmbLastFilter,
                this.cmbOrderBy,
                this.cmbKala,
                this.cmbKalaByBarCode});
            this.tsSetting1.Location = new System.Drawing.Point(0, 25);
            this.tsSetting1.Name = "tsSetting1";
            this.tsSetting1.Size = new System.Drawing.Size(1184, 25);
            this.tsSetting1.TabIndex = 10;
            this.tsSetting1.Text = "tsSetting1";
            // 
            // tsSetting1Label
            // 
            this.tsSetting1Label.Name = "tsSetting1Label";
            this.tsSetting1Label.Size = new System.Drawing.Size(33, 22);
            this.tsSetting1Label.Text = LocalText.GetText(LocalTextName.ArticleLabel);
            // 
            // cmbArticles
            // 
            this.cmbArticles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArticles.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbArticles.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbArticles.Name = "cmbArticles";
            this.cmbArticles.Size = new System.Drawing.Size(100, 25);
            this.cmbArticles.SelectedIndexChanged += new System.EventHandler(this.cmbArticles_SelectedIndexChanged);
            // 
            // tsSetting1Lable1
            // 
            this.tsSetting1Lable1.Name = "tsSetting1Lable1";
            this.tsSetting1Lable1.Size = new System.Drawing.Size(45, 22);
            this.tsSetting1Lable1.Text = LocalText.GetText(LocalTextName.TafsiliLabel);
            // 
            // cmbTafsil
            // 
            this.cmbTafsil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTafsil.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbTafsil.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTafsil.Name = "cmbTafsil";
            this.cmbTafsil.Size = new System.Drawing.Size(100, 25);
            // 
            // tsSetting1Lable2
            // 
            this.tsSetting1Lable2.Name = "tsSetting1Lable2";
            this.tsSetting1Lable2.Size = new System.Drawing.Size(51, 22);
            this.tsSetting1Lable2.Text = LocalText.GetText(LocalTextName.LastFilterLabel);
            // 
            // cmbLastFilter
            // 
            this.cmbLastFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLastFilter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbLastFilter.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLastFilter.Items.AddRange(new object[] {
                LocalText.GetText(LocalTextName.LastFilterAll),
                LocalText.GetText(LocalTextName.LastFilterNegative),
                LocalText.GetText(LocalTextName.LastFilterNegativeAndZero),
                LocalText.GetText(LocalTextName.LastFilterZero),
                LocalText.GetText(LocalTextName.LastFilterPositiveAndZero),
                LocalText.GetText(LocalTextName.LastFilterPositive)});
            this.cmbLastFilter.Name = "cmbLastFilter";
            this.cmbLastFilter.Size = new System.Drawing.Size(110, 25);
            // 
            // cmbOrderBy
            // 
            this.cmbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderBy.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbOrderBy.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOrderBy.Items.AddRange(new object[] {
                LocalText.GetText(LocalTextName.ProductName),
                LocalText.GetText(LocalTextName.ProductBarCode)});
            this.cmbOrderBy.Name = "cmbOrderBy";
            this.cmbOrderBy.Size = new System.Drawing.Size(85, 25);
            this.cmbOrderBy.SelectedIndexChanged += new System.EventHandler(this.cmbOrderBy_SelectedIndexChanged);
            // 
            // cmbKala
            // 
            this.cmbKala.DropDownHeight = 300;
            this.cmbKala.DropDownWidth = 200;
            this.cmbKala.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbKala.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKala.HighlightMatches = false;
            this.cmbKala.IntegralHeight = false;
            this.cmbKala.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbKala.Name = "cmbKala";
            this.cmbKala.Size = new System.Drawing.Size(200, 25);
            // 
            // cmbKalaByBarCode
            // 
            this.cmbKalaByBarCode.DropDownHeight = 300;
            this.cmbKalaByBarCode.DropDownWidth = 200;
            this.cmbKalaByBarCode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbKalaByBarCode.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKalaByBarCode.HighlightMatches = false;
            this.cmbKalaByBarCode.IntegralHeight = false;
            this.cmbKalaByBarCode.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbKalaByBarCode.Name = "cmbKalaByBarCode";
            this.cmbKalaByBarCode.Size = new System.Drawing.Size(200, 25);
            // 
            // tsLocalSetting
            // 
            this.tsLocalSetting.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsLocalSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btPrint,
                this.btPrintPrew,
                this.btPageSetup,
                this.toolStripSeparator1,
                this.tscPaperSize,
                this.btCreateReport,
                this.tsbSaveExcel,
                this.tsbSavePdf,
                this.btnFilter});
            this.tsLocalSetting.Location = new System.Drawing.Point(0, 0);
            this.tsLocalSetting.Name = "tsLocalSetting";
            this.tsLocalSetting.Size = new System.Drawing.Size(1184, 25);
            this.tsLocalSetting.TabIndex = 7;
            this.tsLocalSetting.Text = "tsLocalSetting";
            // 
            // btPrint
            // 
            this.btPrint.Image = Properties.Resources.Print;
            this.btPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(49, 22);
            this.btPrint.Text = LocalText.GetText(LocalTextName.Print);
            this.btPrint.ToolTipText = LocalText.GetText(LocalTextName.PrintToolTip);
            this.btPrint.Click += new System.EventHandler(this.tsbShowTemplate_Click);
            // 
            // btPrintPrew
            // 
            this.btPrintPrew.Image = Properties.Resources.PrintPreview;
            this.btPrintPrew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPrintPrew.Name = "btPrintPrew";
            this.btPrintPrew.Size = new System.Drawing.Size(87, 22);
            this.btPrintPrew.Text = LocalText.GetText(LocalTextName.PrintPreview);
            this.btPrintPrew.ToolTipText = LocalText.GetText(LocalTextName.PrintPreviewToolTip);
            this.btPrintPrew.Click += new System.EventHandler(this.tsbShowPriview_Click);
            // 
            // btPageSetup
            // 
            this.btPageSetup.Image = Properties.Resources.PageSetup;
            this.btPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPageSetup.Name = "btPageSetup";
            this.btPageSetup.Size = new System.Drawing.Size(101, 22);
            this.btPageSetup.Text = LocalText.GetText(LocalTextName.PageSetup);
            this.btPageSetup.Click += new System.EventHandler(this.tsbShowPageSetup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tscPaperSize
            // 
            this.tscPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscPaperSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscPaperSize.Font = new System.Drawing.Font(LocalText.GetText(LocalTextName.FontName), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscPaperSize.Items.AddRange(new object[] {
                LocalText.GetText(LocalTextName.PaperSize1),
                LocalText.GetText(LocalTextName.PaperSize2)});
            this.tscPaperSize.Name = "tscPaperSize";
            this.tscPaperSize.Size = new System.Drawing.Size(75, 25);
            // 
            // btCreateReport
            // 
            this.btCreateReport.Image = Properties.Resources.CreateReport;
            this.btCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCreateReport.Name = "btCreateReport";
            this.btCreateReport.Size = new System.Drawing.Size(60, 22);
            this.btCreateReport.Text = LocalText.GetText(LocalTextName.CreateReport);
            this.btCreateReport.ToolTipText = LocalText.GetText(LocalTextName.CreateReportToolTip);
            this.btCreateReport.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbSaveExcel
            // 
            this.tsbSaveExcel.Image = Properties.Resources.Excel;
            this.tsbSaveExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveExcel.Name = "tsbSaveExcel";
            this.tsbSaveExcel.Size = new System.Drawing.Size(102, 22);
            this.tsbSaveExcel.Text = LocalText.GetText(LocalTextName.SaveExcel);
            this.tsbSaveExcel.ToolTipText = LocalText.GetText(LocalTextName.SaveExcelToolTip);
            this.tsbSaveExcel.Click += new System.EventHandler(this.btnCreateExcel_Click);
            // 
            // tsbSavePdf
            // 
            this.tsbSavePdf.Image = Properties.Resources.Pdf;
            this.tsbSavePdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSavePdf.Name = "tsbSavePdf";
            this.tsbSavePdf.Size = new System.Drawing.Size(92, 22);
            this.tsbSavePdf.Text = LocalText.GetText(LocalTextName.SavePdf);
            this.tsbSavePdf.ToolTipText = LocalText.GetText(LocalTextName.SavePdfToolTip);
            this.tsbSavePdf.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilter.Image = Properties.Resources.Asc;
            this.btnFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(23, 22);
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // ProductECKardeksReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 411);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tsSetting);
            this.Controls.Add(this.tsSetting1);
            this.Controls.Add(this.tsLocalSetting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ProductECKardeksReportForm";
            this.Text = LocalText.GetText(LocalTextName.ProductECKardeksReportTitle);
            this.Load += new System.EventHandler(this.frmProductECKardeksReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductECKardeksReport_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.stFilter.ResumeLayout(false);
            this.stFilter.PerformLayout();
            this.grOrder.ResumeLayout(false);
            this.grOrder.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tsSetting.ResumeLayout(false);
            this.tsSetting.PerformLayout();
            this.tsSetting1.ResumeLayout(false);
            this.tsSetting1.PerformLayout();
            this.tsLocalSetting.ResumeLayout(false);
            this.tsLocalSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Combo entry pairing a database Id with display text; ToString returns Title, which is
        /// what the combos show. Id 0 is used for the "All" entries.
        /// </summary>
        private class ReportOption
        {
            public int Id;
            public string Title;

            public override string ToString()
            {
                return Title;
            }
        }
    }
}
