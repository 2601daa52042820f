/*
 * Builds an HTML report of buy or sell factors with currency, depending on the DocTypes value
 * passed to the constructor, and shows it in an embedded WebBrowser for printing or export. The
 * constructor fixes the date-field prefix DF and two column labels. The Load handler fills the
 * four filter combos from the database, checks every column and restores the saved sort and column
 * choices. CreateReport joins the chosen filters, the date range and the ORDER BY from
 * OrderByCommand into one query, formats each row into a full column array, keeps only the checked
 * columns, and renders them with an optional totals footer. Several parts depend on the
 * checklist's item order: CreateReport's row indices, GetFiled's label map and the footer's
 * offsets from the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;

namespace DalroTor.Report
{
    public class FactorECReportForm : LocalForm
    {
        /// <summary>
        /// Headers of the checked columns in checklist order, rebuilt by each CreateReport call.
        /// The Excel export reuses it together with rows, so both always describe the last report
        /// built.
        /// </summary>
        private List<string> onlyLetter;

        /// <summary>
        /// One string array per result row, holding only the checked columns, in the same order as
        /// onlyLetter.
        /// </summary>
        private List<string[]> rows;

        /// <summary>
        /// Id and display name of one filter choice. ToString returns Name, so the combo boxes
        /// display the name, while CreateReport casts the selected item back to read Id.
        /// </summary>
        private struct FilterItem
        {
            public int Id;
            public string Name;
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Filled in parallel with the matching combo's items during Load.
        /// </summary>
        private List<FilterItem> StaffsAccount = new List<FilterItem>();
        private List<FilterItem> RepresentsAccount = new List<FilterItem>();
        private List<FilterItem> CustomsAccount = new List<FilterItem>();
        private List<FilterItem> StocksAccount = new List<FilterItem>();

        /// <summary>
        /// Sort direction of the first ORDER BY level. The setter also swaps btn1's icon and
        /// tooltip, so assign the property rather than asc1 to keep the button in step.
        /// </summary>
        protected bool Level1Ascending
        {
            get => asc1;
            set
            {
                asc1 = value;
                btn1.Image = value ? Properties.Resources.Shape_9 : Properties.Resources.Shape_13;
                toolTip1.SetToolTip(btn1,value?"مرتب سازی صعودی":"مرتب سازی نزولی");
            }
        }
        private bool asc1 = true;

        /// <summary>
        /// Same as Level1Ascending, for the second ORDER BY level and btn2.
        /// </summary>
        protected bool Level2Ascending
        {
            get => asc2;
            set
            {
                asc2 = value;
                btn2.Image = value ? Properties.Resources.Shape_9 : Properties.Resources.Shape_13;
                toolTip1.SetToolTip(btn2,value?"مرتب سازی صعودی":"مرتب سازی نزولی");
            }
        }
        private bool asc2 = true;

        /// <summary>
        /// Set by the constructor and read only there, to choose the caption, DF and the relabelled
        /// columns.
        /// </summary>
        private DocTypes docType = DocTypes.BuyFactor;
        /// <summary>
        /// Column-name prefix for the factor table's date and total fields. GetFiled and
        /// CreateReport prepend it, and CreateReport replaces every "BuyFactorDate" in the query
        /// text with it, so one query text serves both factor kinds.
        /// </summary>
        private string DF = "BuyFactorDate";
        private IContainer components = null;
        private ToolStripButton printerSetupToolStripButton;
        private ToolStripButton printPreviewToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton reportButton;
        private ToolStripComboBox ReportSizeCombo;
        private ToolStripButton exportToExcelButton;
        private SaveFileDialog saveFileDialog1;
        private ToolStrip toolStrip2;
        private ToolStripLabel labelAfter;
        private ToolStripLabel labelTil;
        private SplitContainer splitContainer1;
        private CheckedListBox SelectedCheckListBox;
        private WebBrowser RenderEngine;
        private ToolStripButton exportTopdfButton;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox filterCombo;
        private ToolStripEasyDateTime persianAfterMonthCalender;
        private ToolStripEasyDateTime persianMonthCalender;
        private ToolStripLabel CustomsLabel;
        private EasyCompletionToolStripComboBox CustomsCombo;
        private ToolStripLabel RepresentsLabel;
        private EasyCompletionToolStripComboBox RepresentsCombo;
        private ToolStripLabel StocksLabel;
        private EasyCompletionToolStripComboBox StocksCombo;
        private ToolStripButton PanelMinimized;
        private ToolStripLabel StaffLabel;
        private EasyCompletionToolStripComboBox staffsCombo;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn2;
        private ComboBox combo1;
        private ComboBox combo2;
        private Button btn1;
        private Label labelOr2;
        private Label label1;
        private Button button2;
        private StatusStrip statusStrip1;
        private ToolStripButton selectAllButton;
        private ToolStripButton deSelectAllButton;
        private ToolStripButton caseDefaultButton;
        private ToolStripButton saveDefaultButton;
        private ToolTip toolTip1;
        private ToolStripButton HideToolBar;
        /// <summary>
        /// Sets the caption and DF from the document kind and relabels checklist items 2 and 5.
        /// GetFiled matches these labels literally, so any new label must be added there too. A
        /// DocTypes value other than the two handled keeps the buy defaults from the field
        /// initializers and the designer.
        /// </summary>
        public FactorECReportForm(DocTypes fm)
        {
            InitializeComponent();            
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref SelectedCheckListBox);
            button2.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
            docType = fm;
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    Text = "گزارش خرید به فاکتور با ارز";
                    DF = "BuyFactorDate";
                    SelectedCheckListBox.Items[2] = "داور خرید";
                    SelectedCheckListBox.Items[5] = "ارزی";
                    break;
                case DocTypes.SellFactor:
                    Text = "گزارش فروش به فاکتور با ارز";
                    DF = "SellFactorDate";
                    SelectedCheckListBox.Items[2] = "داور فروش";
                    SelectedCheckListBox.Items[5] = "مبلغPrice";
                    break;
            }
        }
        private void FrmVoucherReport_Load(object sender, EventArgs e)
        {
            filterCombo.SelectedIndex = 0;
            // PaperSize 1 selects the second size entry and 2 the first. Any other value leaves
            // the combo unselected, and CreateReport then keeps fixH true as it does for index 0.
            if (Utils.DisplayData.PaperSize == 1) { ReportSizeCombo.SelectedIndex = 1; }
            else if (Utils.DisplayData.PaperSize == 2) { ReportSizeCombo.SelectedIndex = 0; }
            // The default range runs from one month before today up to today.
            persianAfterMonthCalender.Value = DateTime.Today.AddMonths(-1);
            persianMonthCalender.Value = DateTime.Today;
            if (Utils.DisplayData.DateLanguage == 1)
            {
                persianAfterMonthCalender.UsePersianFormat = false;
                persianMonthCalender.UsePersianFormat = false;
            }                                                        
            // Every column starts checked. Items 0 and 14 are left out of both sort combos, so
            // combo indices 0 to 12 map to checklist indices 1 to 13, and combo index 13 maps to
            // checklist index 15. GetFiled has no mapping for those two labels either.
            for (int i = 0; i < SelectedCheckListBox.Items.Count; i++)
            {
                SelectedCheckListBox.SetItemChecked(i, true);
                if (i != 0 && i != 14)
                {
                    combo1.Items.Add(SelectedCheckListBox.Items[i]);
                    combo2.Items.Add(SelectedCheckListBox.Items[i]);
                }
            }

            // Each filter combo gets a leading "all" entry at index 0. CreateReport applies a
            // filter only when SelectedIndex is above 0, so this entry must stay first.
            CustomsCombo.Items.Add("انتخاب همه");
            staffsCombo.Items.Add(StringTable.StringTable.GetText(433674));
            RepresentsCombo.Items.Add("انتخاب همه");
            StocksCombo.Items.Add("انتخاب همه");
            // The four readers below run in sequence on the shared connection, and each is closed
            // before the next command executes. The connection is closed only after the saved
            // preferences are also read.
            Utils.OpenConnection();

                    string cmd = StringTable.StringTable.GetText(433762);
                    OleDbCommand dbCommand = new OleDbCommand(cmd, AccessDatabase.Connection);
                    var dr = dbCommand.ExecuteReader();

                    while (dr.Read())
                    {
                        FilterItem account = new FilterItem();
                        account.Id = (int)dr[StringTable.StringTable.GetText(159144)];
                        account.Name = dr[StringTable.StringTable.GetText(196292)].ToString();
                        StaffsAccount.Add(account);
                        staffsCombo.Items.Add(account);
                    }

                    dr.Close();
                    cmd = StringTable.StringTable.GetText(433870);
                    dbCommand = new OleDbCommand(cmd, AccessDatabase.Connection);
                    dr = dbCommand.ExecuteReader();

                    while (dr.Read())
                    {
                        FilterItem account = new FilterItem();
                        account.Id = (int)dr[StringTable.StringTable.GetText(78590)];
                        account.Name = dr[StringTable.StringTable.GetText(153076)].ToString();
                        // With ShowMobile set to 2 and a non-empty value in that field, the value
                        // is appended to the display name after a separator text. Id is
                        // unaffected, so filtering by this entry still works.
                        if (Utils.DisplayData.ShowMobile == 2 && dr[StringTable.StringTable.GetText(120442)].ToString() != "")
                        {
                            account.Name += StringTable.StringTable.GetText(95334) + dr[StringTable.StringTable.GetText(120442)].ToString();
                        }
                        RepresentsAccount.Add(account);
                        RepresentsCombo.Items.Add(account);
                    }

                    dr.Close();
                    cmd = StringTable.StringTable.GetText(434146);
                    dbCommand = new OleDbCommand(cmd, AccessDatabase.Connection);
                    dr = dbCommand.ExecuteReader();

                    while (dr.Read())
                    {
                        FilterItem account = new FilterItem();
                        account.Id = (int)dr[StringTable.StringTable.GetText(72614)];
                        account.Name = dr[StringTable.StringTable.GetText(153556)].ToString();
                        CustomsAccount.Add(account);
                        CustomsCombo.Items.Add(account);
                    }
                    dr.Close();
                    cmd = StringTable.StringTable.GetText(443528);
                    dbCommand = new OleDbCommand(cmd, AccessDatabase.Connection);
                    dr = dbCommand.ExecuteReader();

                    while (dr.Read())
                    {
                        FilterItem account = new FilterItem();
                        account.Id = (int)dr[StringTable.StringTable.GetText(80670)];
                        account.Name = dr[StringTable.StringTable.GetText(443880)].ToString();
                        StocksAccount.Add(account);
                        StocksCombo.Items.Add(account);
                    }
                    dr.Close();            

            // Saved preferences are keyed by the form caption, which the constructor set per
            // document kind, so buy and sell reports keep separate settings.
            CustomSort customSort = CustomSort.Get(Text);
            List<CustomShow> customShow = CustomShow.GetList(Text);
            AccessDatabase.Connection.Close();
            // Index 0 puts every filter on its "all" entry before the saved sort is applied.
            CustomsCombo.SelectedIndex = 0;
            staffsCombo.SelectedIndex = 0;
            RepresentsCombo.SelectedIndex = 0;
            StocksCombo.SelectedIndex = 0;
            LoadCustomSort(customSort, customShow);
        }

        /// <summary>
        /// Applies the saved sort levels and hidden columns, falling back to combo indices 1 and 2,
        /// both ascending. A saved name missing from a combo keeps that level's default index but
        /// still takes the saved direction. Columns are only ever unchecked here, so this relies on
        /// Load having checked all of them first. preferraed2 is read only when UseCustomShow is
        /// set.
        /// </summary>
        private void LoadCustomSort(CustomSort preferraed, List<CustomShow> preferraed2)
        {
            int level1 = 1;
            int level2 = 2;
            bool ascending1 = true;
            bool ascending2 = true;
            if (preferraed != null)
            {
                var indexCol = combo1.Items.IndexOf(preferraed.Level1Name);
                if (indexCol >= 0)
                    level1 = indexCol;
                ascending1 = preferraed.Level1Asc;
                indexCol = combo2.Items.IndexOf(preferraed.Level2Name);
                if (indexCol >= 0)
                    level2 = indexCol;
                ascending2 = preferraed.Level2Asc;

                if (preferraed.UseCustomShow)
                {
                    foreach (var x in preferraed2)
                    {
                        indexCol = SelectedCheckListBox.Items.IndexOf(x.ColumnNameFa);
                        if (indexCol >= 0)
                            SelectedCheckListBox.SetItemChecked(indexCol, false);
                    }
                }
            }

            // Assigning through the properties updates the arrow buttons as well as the flags.
            combo1.SelectedIndex = level1;
            Level1Ascending = ascending1;
            combo2.SelectedIndex = level2;
            Level2Ascending = ascending2;
        }
        /// <summary>
        /// Builds a two-level ORDER BY from the combo labels through GetFiled. For example, with
        /// level 1 descending it yields a newline, then "ORDER BY &lt;field1&gt; DESC  ,
        /// &lt;field2&gt;". The second level is always emitted, even when both combos name the same
        /// column.
        /// </summary>
        private string OrderByCommand()
        {
            string str = "\r\n ORDER BY ";
            str += GetFiled(combo1.Text);
            if (!Level1Ascending) str += " DESC ";
            str += " , ";
            str += GetFiled(combo2.Text);
            if (!Level2Ascending) str += " DESC ";
            return str;

        }
        private void PrintToolStripButton_Click(object sender, EventArgs e)
        {
            RenderEngine.ShowPrintDialog();
        }
        private void PrintPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            RenderEngine.ShowPrintPreviewDialog();
        }
        private void PrinterSetupToolStripButton_Click(object sender, EventArgs e)
        {
            RenderEngine.ShowPageSetupDialog();
        }
        private void Button1_Click(object sender, EventArgs e)
        {
            CreateReport();
        }
        /// <summary>
        /// Reads the filters, dates and checked columns, runs one query and replaces the browser
        /// contents. It also resets onlyLetter and rows, which the Excel export reads afterwards.
        /// </summary>
        private void CreateReport()
        {
            var count = SelectedCheckListBox.CheckedItems.Count;
            // With no column checked, nothing is queried and the previous report stays in view.
            if (count == 0)
            {
                MessageBoxFa.Show("هیچ ستونی از فاکتور انتخاب نشده است.", "اطلاع", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            DateTime? fromDate = persianAfterMonthCalender.Value;
            DateTime? toDate = persianMonthCalender.Value;
            onlyLetter = new List<string>();
            rows = new List<string[]>();
            string staffsLetter = "", staffsTitle = "";
            // The cast reads the chosen FilterItem's Id and name. If it fails, the empty catch
            // skips this filter, leaving both its condition and its title part empty.
            if (staffsCombo.SelectedIndex > 0)
                try
                {
                    FilterItem Ia = (FilterItem)staffsCombo.SelectedItem;
                    staffsLetter = StringTable.StringTable.GetText(443906) + Ia.Id.ToString() + " ";
                    staffsTitle = StringTable.StringTable.GetText(443976) + Ia.Name;
                }
                catch { }
            string StocksLetter = "", StocksTitle = "";
            // The customs combo's condition and title go into the Stocks* variables, and the
            // stocks combo's go into hql*. The names differ from the combos, but each
            // condition/title pair stays together.
            if (CustomsCombo.SelectedIndex > 0)
                try
                {
                    FilterItem I = (FilterItem)CustomsCombo.SelectedItem;
                    StocksLetter = StringTable.StringTable.GetText(444004) + I.Id.ToString() + " ";
                    StocksTitle = StringTable.StringTable.GetText(444046) + I.Name;
                }
                catch
                {
                }                        
            string tlsleer = "", tlstitle = "";
            if (RepresentsCombo.SelectedIndex > 0)
                try
                {
                    FilterItem Is = (FilterItem)RepresentsCombo.SelectedItem;
                    tlsleer = StringTable.StringTable.GetText(444068) + Is.Id.ToString() + " ";
                    tlstitle = StringTable.StringTable.GetText(444118) + Is.Name;
                }
                catch { }
            string hqlleer = "", hqltitle = "";
            if (StocksCombo.SelectedIndex > 0)
                try
                {
                    FilterItem Ii = (FilterItem)StocksCombo.SelectedItem;
                    hqlleer = StringTable.StringTable.GetText(444136) + Ii.Id.ToString() + " ";
                    hqltitle = StringTable.StringTable.GetText(444190) + Ii.Name;
                }
                catch { }
            // Conditions are concatenated in customs, representative, stock, staff order. Each
            // fragment ends with a space, and any joining words come from its string-table prefix.
            string ALLCONDITION = "";
            if (StocksLetter != "" || tlsleer != "" || hqlleer != "" || staffsLetter != "")
            {
                if (StocksLetter != "")
                {
                    ALLCONDITION += StocksLetter;
                }
                if (tlsleer != "")
                {
                    ALLCONDITION += tlsleer;
                }

                if (hqlleer != "")
                {
                    ALLCONDITION += hqlleer;
                }
                if (staffsLetter != "")
                {
                    ALLCONDITION += staffsLetter;
                }
            }

            // The title is the caption, then the chosen filter names, then each date bound that
            // has a value, written in Persian digits.
            String repTitle = Text + staffsTitle + tlstitle + StocksTitle + hqltitle;
            if (fromDate != null) repTitle += "مستندات از تاریخ " + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage((DateTime)fromDate));
            if (toDate != null) repTitle += " الی تاریخ " + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage((DateTime)toDate));
            // fixH stays true unless the second size entry is chosen; it is passed to the renderer
            // unchanged.
            bool fixH = true;
            if (ReportSizeCombo.SelectedIndex == 1)
            {
                fixH = false;
            }
            // Headers follow the checklist's order, not the order in which items were checked.
            foreach (var item in SelectedCheckListBox.CheckedItems)
            {
                onlyLetter.Add(item.ToString());
            }
            Utils.OpenConnection();
                    // The query text is written around BuyFactorDate, and replacing it with DF
                    // retargets every occurrence for sell factors. GetDateCmd receives the date
                    // field name and both bounds to apply the range.
                    string cmd = StringTable.StringTable.GetText(444262) + ALLCONDITION + StringTable.StringTable.GetText(445586) + OrderByCommand();
                    cmd = cmd.Replace("BuyFactorDate", DF);
                    OleDbCommand dbCommand = Utils.GetDateCmd(cmd, DF + StringTable.StringTable.GetText(445596), fromDate, toDate);
                    OleDbDataReader dr = dbCommand.ExecuteReader();                        
                    double sumTotalPrice = 0;
                    double sumPrice = 0;
                    bool ExistSolo = true;
                    bool IsFirstRecord = true;
                    string StocksState = "";
                    bool AggregateUserValid = true;
                    bool IsFirstRecord2 = true;
                    string AggregateUser = "";
                    int i = 0;
                    while (dr.Read())
                    {
                        i++;
                        int j = 0;
                        // s holds every column at its checklist index, so the assignments below
                        // must follow the designer's item order exactly. Adding or moving a
                        // checklist item means changing this sequence, GetFiled and the footer
                        // offsets together.
                        string[] s = new string[SelectedCheckListBox.Items.Count];

                        s[j++] = i.ToString();
                        s[j++] = DateFormatter.FormatDateByLanguage(DateTime.Parse(dr[DF + StringTable.StringTable.GetText(445608)].ToString()));
                        s[j++] = dr[DF + StringTable.StringTable.GetText(445626)].ToString();
                        s[j++] = dr[StringTable.StringTable.GetText(153556)].ToString();
                        s[j++] = dr[StringTable.StringTable.GetText(196292)].ToString();
                        s[j++] = dr[StringTable.StringTable.GetText(153076)].ToString();
                        s[j++] = DateFormatter.FormatDateByLanguage(DateTime.Parse(dr[DF + StringTable.StringTable.GetText(445596)].ToString()));
                        // This date uses the invariant format, while the other two dates follow
                        // the language setting.
                        s[j++] = DateFormatter.FormatDateInvariant(DateTime.Parse(dr[DF + StringTable.StringTable.GetText(445634)].ToString()));
                        s[j++] = dr[DF + StringTable.StringTable.GetText(445654)].ToString();
                        // The two currency columns are filled only when the currency field is
                        // non-empty. Otherwise both are blank, so the later indices don't shift.
                        if (dr[StringTable.StringTable.GetText(443316)].ToString() != "")
                        {
                            s[j++] = dr[StringTable.StringTable.GetText(443316)].ToString();
                            s[j++] = Utils.ToNumberString(double.Parse(dr[StringTable.StringTable.GetText(443370)].ToString()), false);
                        }
                        else
                        {
                            s[j++] = "";
                            s[j++] = "";
                        }
                        s[j++] = dr[StringTable.StringTable.GetText(443404)].ToString();
                        s[j++] = Utils.ToNumberString(double.Parse(dr[StringTable.StringTable.GetText(194566)].ToString()), false);
                        s[j++] = dr[StringTable.StringTable.GetText(441538)].ToString();
                        // Index 14 is the total divided by the price, both parsed as double. A
                        // zero price gives Infinity or NaN here rather than an exception.
                        s[j++] = Utils.ToNumberString(double.Parse(dr[DF + StringTable.StringTable.GetText(195342)].ToString()) / double.Parse(dr[StringTable.StringTable.GetText(194566)].ToString()), true);
                        if (s[14].Contains("همه"))
                        {
                            s[14] = "خالی";
                        }
                        else if (s[14].Contains("هیچکدام"))
                        {
                            s[14] = "هیچکدام";
                        }
                        // Index 15 is the raw total. It and the index 12 price also feed the sums
                        // below.
                        s[j++] = Utils.ToNumberString(double.Parse(dr[DF + StringTable.StringTable.GetText(195342)].ToString()), true);
                        int jj = 0;
                        string[] onlyS = new string[onlyLetter.Count];
                        // Copies the checked columns into onlyS in checklist order, so onlyS lines
                        // up with onlyLetter. Its length is the checked count taken before the
                        // query.
                        for (int k = 0; k < SelectedCheckListBox.Items.Count; k++)
                        {
                            if (SelectedCheckListBox.GetItemChecked(k))
                            {
                                onlyS[jj] = s[k];
                                jj++;
                            }
                        }
                        rows.Add(onlyS);
                        // ExistSolo stays true only while every row has the same value as the
                        // first row in the field shown at index 13. AggregateUserValid does the
                        // same for index 11, and the first row seeds both comparison values.
                        if (IsFirstRecord)
                        {
                            StocksState = dr[StringTable.StringTable.GetText(441538)].ToString();
                            IsFirstRecord = false;
                        }
                        if (StocksState != dr[StringTable.StringTable.GetText(441538)].ToString())
                        {
                            ExistSolo = false;
                        }
                        if (IsFirstRecord2)
                        {
                            AggregateUser = dr[StringTable.StringTable.GetText(443404)].ToString();
                            IsFirstRecord2 = false;
                        }
                        if (AggregateUser != dr[StringTable.StringTable.GetText(443404)].ToString())
                        {
                            AggregateUserValid = false;
                        }
                        // The sums cover every returned row, whether or not the price and total
                        // columns are checked.
                        sumTotalPrice += double.Parse(dr[DF + StringTable.StringTable.GetText(195342)].ToString());
                        sumPrice += double.Parse(dr[StringTable.StringTable.GetText(194566)].ToString());
                    }
                    dr.Close();
                    AccessDatabase.Connection.Close();
            // A five-cell footer is used when all rows agree on both tracked fields and at least
            // one row exists. It holds the label, the price sum under item Count-4 (index 12),
            // dashes under Count-3 and Count-2, and the total sum under Count-1. Each cell is
            // filled only if its column is checked and more than one column is checked. The footer
            // is dropped when neither sum column is checked.
            if (ExistSolo & AggregateUserValid && i > 0)
            {
                string[] hashable = { "جمع کل", "", "", "", "" };
                if (SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 4) && count > 1) hashable[1] = Utils.ToNumberString(sumPrice, true);
                if (SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 3) && count > 1) hashable[2] = " - ";
                if (SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 2) && count > 1) hashable[3] = " - ";
                if (SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 1) && count > 1) hashable[4] = (Utils.ToNumberString(sumTotalPrice, true));
                if (!SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 1) && !SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 4)) hashable = null;
                RenderEngine.Refresh();
                RenderEngine.DocumentText = PrintTemplates.RenderReportWithFooter(repTitle,onlyLetter, rows, hashable,fixH, null);
            }
            else
            {
                // Otherwise a two-cell footer shows only the total sum, which needs ExistSolo, the
                // last column checked and more than one column checked. With no rows ExistSolo is
                // still true, so this branch can show a zero total.
                string[] hashable = { "جمع کل", "" };
                if (ExistSolo && SelectedCheckListBox.GetItemChecked(SelectedCheckListBox.Items.Count - 1) && count > 1)
                {
                    hashable[1] = (Utils.ToNumberString(sumTotalPrice, true));
                }
                else { hashable = null; }
                RenderEngine.Refresh();
                RenderEngine.DocumentText = PrintTemplates.RenderReportWithFooter(repTitle,onlyLetter, rows, hashable,fixH, null);
            }
        }
        /// <summary>
        /// Exports the headers and rows kept from the last CreateReport, not the browser's HTML, so
        /// columns unchecked since that report are still exported.
        /// </summary>
        private void ExportToExcelButton_Click(object sender, EventArgs e)
        {
                if (RenderEngine.DocumentText == "" || onlyLetter.Count == 0)
                {
                    MessageBoxFa.Show("هیچ اطلاعاتی برای گزارش وجود ندارد", "اطلاع", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Utils.ExportExcel(saveFileDialog1.FileName, onlyLetter, rows);
                }
        }

        /// <summary>
        /// Hands the browser control itself to Utils.ExportPdf instead of the row data, once some
        /// document text exists.
        /// </summary>
        private void ExportTopdfButton_Click(object sender, EventArgs e)
        {
                if (RenderEngine.DocumentText == "")
                {
                    MessageBoxFa.Show("هیچ اطلاعاتی برای گزارش وجود ندارد", "اطلاع", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
                }
                Utils.ExportPdf(RenderEngine);            
        }
        /// <summary>
        /// Index 0 leaves the calendars as they are. Any other index lets Utils.SetDates fill both
        /// bounds for that preset, overwriting dates the user picked by hand.
        /// </summary>
        private void FilterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filterCombo.SelectedIndex > 0)
            {
                DateTime? fromDate = DateTime.Today; DateTime? toDate = DateTime.Today;
                ValdaLor.Code.Utils.SetDates(filterCombo.SelectedIndex, ref fromDate, ref toDate);
                persianAfterMonthCalender.Value = fromDate;
                persianMonthCalender.Value = toDate;
            }
        }

        /// <summary>
        /// Toggles the side panel that holds the column list and sort settings. The icon shows the
        /// state just reached.
        /// </summary>
        private void PanelMinimized_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed == true)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                PanelMinimized.Image = Properties.Resources.ShowPanel;
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                PanelMinimized.Image = Properties.Resources.HidePanel;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form even while a child
        /// control has focus. Ctrl+X and Ctrl+T reuse the export handlers with the key event's
        /// arguments.
        /// </summary>
        private void HotKey(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            { CreateReport(); }
            else if (e.Control && e.KeyCode == Keys.P)
            { RenderEngine.ShowPrintDialog(); }
            else if (e.Control && e.KeyCode == Keys.Q)
            { RenderEngine.ShowPrintPreviewDialog(); }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ExportToExcelButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                ExportTopdfButton_Click(sender, e);
            }
        }
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < SelectedCheckListBox.Items.Count; i++) SelectedCheckListBox.SetItemChecked(i, true);
        }
        private void DeSelectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < SelectedCheckListBox.Items.Count; i++) SelectedCheckListBox.SetItemChecked(i, false);
        }

        /// <summary>
        /// Resets every column to checked, then unchecks the saved hidden columns. Unlike
        /// LoadCustomSort, it ignores UseCustomShow and leaves the sort settings alone.
        /// </summary>
        private void CaseDefaultButton_Click(object sender, EventArgs e)
        {
            List<CustomShow> lll = CustomShow.GetList(Text);
            for (int i = 0; i < SelectedCheckListBox.Items.Count; i++) SelectedCheckListBox.SetItemChecked(i, true);

            foreach (CustomShow temp in lll)
            {
                int indexCol = SelectedCheckListBox.Items.IndexOf(temp.ColumnNameFa);
                if (indexCol >= 0)
                    SelectedCheckListBox.SetItemChecked(indexCol, false);
            }
        }

        /// <summary>
        /// Saves the current sort levels as this caption's CustomSort. It updates the existing
        /// record under its ID, or inserts a new one and keeps the returned ID. UseCustomShow is
        /// always set, so the column choice saved below is applied on the next load.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            CustomSort preferred = CustomSort.Get(Text);
            CustomSort preferred2 = new CustomSort(0, Text)
            {
                Level1Name = combo1.Text,
                Level1Asc = Level1Ascending,
                Level2Name = combo2.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };

            if (preferred == null)
                preferred2.ID = CustomSort.Insert(preferred2);
            else
            {
                preferred2.ID = preferred.ID;
                CustomSort.Update(preferred2);
            }

            // Only unchecked columns are stored. LoadCustomSort unchecks just these, so every
            // other column comes back checked.
            List<CustomShow> cslist = new List<CustomShow>();
            for (int i = 0; i < SelectedCheckListBox.Items.Count; i++)
            {
                if (SelectedCheckListBox.GetItemChecked(i))
                {
                    continue;
                }
                else
                {
                    CustomShow CustomShow = new CustomShow { FormName = Text, ColumnNameFa = (string)SelectedCheckListBox.Items[i] };
                    cslist.Add(CustomShow);
                }
            }

            ValdaLor.Classes.CustomShow.InsertGroup(Text, cslist);
            MessageBoxFa.Show("کد داده شده گزارش فاکتور با ارز خرید به فاکتور و فاکتور فروش بدلیل جلوگیری از کاهش کارایی برنامه بدین صورت است که در صورت استفاده کاربر از مرتب سازی سفارشی الویت با مرتب سازی سفارشی است و در صورتی که مرتب سازی سفارشی به کاربر استفاده نشود الویت با مرتب سازی پیش فرض یا همان تاریخ ثبت سند مالی است به این معنا که تا زمانی که مرتب سازی سفارشی توسط کاربر استفاده نشده باشد در حالت اول همان مرتب سازی پیش فرض نمایش داده می شود.", "اطلاع", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
        /// <summary>
        /// Each click flips that level's direction; the property setter updates the button.
        /// </summary>
        private void RasTip1(object sender, EventArgs e) { Level1Ascending = !Level1Ascending; }
        private void RasTip2(object sender, EventArgs e) { Level2Ascending = !Level2Ascending; }
        /// <summary>
        /// Maps a column label to the SQL expression used in ORDER BY. Labels for checklist items 0
        /// and 14, and any unknown text, return an empty string. The two literal pairs cover the
        /// labels the constructor sets for items 2 and 5 in either document kind. Several
        /// expressions are prefixed with DF, so they follow the document kind.
        /// </summary>
        public string GetFiled(string name)
        {
            string res = "";
            if (name == StringTable.StringTable.GetText(152402)) res = DF + StringTable.StringTable.GetText(445608);
            else if (name == "داور خرید" || name == "داور فروش") res = DF + StringTable.StringTable.GetText(445626);
            else if (name == StringTable.StringTable.GetText(151348)) res = StringTable.StringTable.GetText(153556);
            else if (name == StringTable.StringTable.GetText(431498)) res = StringTable.StringTable.GetText(196292);
            else if (name == "ارزی" || name == "مبلغPrice") res = StringTable.StringTable.GetText(441766);
            else if (name == StringTable.StringTable.GetText(8590)) res = DF + StringTable.StringTable.GetText(445596);
            else if (name == StringTable.StringTable.GetText(151082)) res = StringTable.StringTable.GetText(445722) + DF + StringTable.StringTable.GetText(445746);
            else if (name == StringTable.StringTable.GetText(152384)) res = DF + StringTable.StringTable.GetText(445654);
            else if (name == StringTable.StringTable.GetText(206888)) res = StringTable.StringTable.GetText(443316);
            else if (name == StringTable.StringTable.GetText(206914)) res = StringTable.StringTable.GetText(443370);
            else if (name == StringTable.StringTable.GetText(11572)) res = StringTable.StringTable.GetText(443404);
            else if (name == StringTable.StringTable.GetText(206860)) res = StringTable.StringTable.GetText(194566);
            else if (name == StringTable.StringTable.GetText(206840)) res = StringTable.StringTable.GetText(441538);
            else if (name == StringTable.StringTable.GetText(222826)) res = DF + StringTable.StringTable.GetText(195342);
            return res;
        }
        /// <summary>
        /// Shows or hides the filter toolbar toolStrip2, and switches the button icon to match the
        /// new state.
        /// </summary>
        private void HideToolBar_Click(object sender, EventArgs e)
        {
            if (toolStrip2.Visible)
            {
                toolStrip2.Visible = false;
                HideToolBar.Image = Properties.Resources.Shape_13;
            }
            else
            {
                toolStrip2.Visible = true;
                HideToolBar.Image = Properties.Resources.Shape_9;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, before the base form's
        /// cleanup.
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
        /// Designer layout. SelectedCheckListBox's item order is the column order CreateReport and
        /// GetFiled rely on. reportButton and button2 both run Button1_Click, saveDefaultButton
        /// runs Button2_Click, and KeyPreview routes key presses to HotKey. The caption set here is
        /// replaced by the constructor for sell factors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FactorECReportForm));
            this.printerSetupToolStripButton = new ToolStripButton();
            this.printPreviewToolStripButton = new ToolStripButton();
            this.printToolStripButton = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ReportSizeCombo = new ToolStripComboBox();
            this.reportButton = new ToolStripButton();
            this.exportToExcelButton = new ToolStripButton();
            this.exportTopdfButton = new ToolStripButton();
            this.HideToolBar = new ToolStripButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.toolStrip2 = new ToolStrip();
            this.PanelMinimized = new ToolStripButton();
            this.CustomsLabel = new ToolStripLabel();
            this.CustomsCombo = new EasyCompletionToolStripComboBox();
            this.StaffLabel = new ToolStripLabel();
            this.staffsCombo = new EasyCompletionToolStripComboBox();
            this.RepresentsLabel = new ToolStripLabel();
            this.RepresentsCombo = new EasyCompletionToolStripComboBox();
            this.StocksLabel = new ToolStripLabel();
            this.StocksCombo = new EasyCompletionToolStripComboBox();
            this.labelAfter = new ToolStripLabel();
            this.persianAfterMonthCalender = new ToolStripEasyDateTime();
            this.labelTil = new ToolStripLabel();
            this.persianMonthCalender = new ToolStripEasyDateTime();
            this.toolStripLabel3 = new ToolStripLabel();
            this.filterCombo = new ToolStripComboBox();
            this.splitContainer1 = new SplitContainer();
            this.SelectedCheckListBox = new CheckedListBox();
            this.statusStrip1 = new StatusStrip();
            this.selectAllButton = new ToolStripButton();
            this.deSelectAllButton = new ToolStripButton();
            this.caseDefaultButton = new ToolStripButton();
            this.saveDefaultButton = new ToolStripButton();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btn2 = new Button();
            this.combo1 = new ComboBox();
            this.combo2 = new ComboBox();
            this.btn1 = new Button();
            this.labelOr2 = new Label();
            this.label1 = new Label();
            this.button2 = new Button();
            this.RenderEngine = new WebBrowser();
            this.toolTip1 = new ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printerSetupToolStripButton
            // 
            this.printerSetupToolStripButton.Image = Properties.Resources.PageSetup;
            this.printerSetupToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printerSetupToolStripButton.Name = "printerSetupToolStripButton";
            this.printerSetupToolStripButton.Size = new Size(101, 22);
            this.printerSetupToolStripButton.Text = StringTable.StringTable.GetText(441978);
            this.printerSetupToolStripButton.Click += new EventHandler(this.PrinterSetupToolStripButton_Click);
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.Image = Properties.Resources.PrintPreview;
            this.printPreviewToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new Size(87, 22);
            this.printPreviewToolStripButton.Text = StringTable.StringTable.GetText(442006);
            this.printPreviewToolStripButton.ToolTipText = StringTable.StringTable.GetText(442028);
            this.printPreviewToolStripButton.Click += new EventHandler(this.PrintPreviewToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Image = Properties.Resources.Print;
            this.printToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new Size(49, 22);
            this.printToolStripButton.Text = StringTable.StringTable.GetText(442112);
            this.printToolStripButton.ToolTipText = StringTable.StringTable.GetText(442122);
            this.printToolStripButton.Click += new EventHandler(this.PrintToolStripButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.printerSetupToolStripButton,
            this.toolStripSeparator1,
            this.ReportSizeCombo,
            this.reportButton,
            this.exportToExcelButton,
            this.exportTopdfButton,
            this.HideToolBar});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1052, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // ReportSizeCombo
            // 
            this.ReportSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReportSizeCombo.FlatStyle = FlatStyle.Standard;
            this.ReportSizeCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ReportSizeCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(2302),
            StringTable.StringTable.GetText(3168)});
            this.ReportSizeCombo.Name = "ReportSizeCombo";
            this.ReportSizeCombo.Size = new Size(75, 25);
            // 
            // reportButton
            // 
            this.reportButton.Image = Properties.Resources.Report;
            this.reportButton.ImageTransparentColor = Color.Magenta;
            this.reportButton.Name = "reportButton";
            this.reportButton.Size = new Size(60, 22);
            this.reportButton.Text = StringTable.StringTable.GetText(426504);
            this.reportButton.ToolTipText = StringTable.StringTable.GetText(442190);
            this.reportButton.Click += new EventHandler(this.Button1_Click);
            // 
            // exportToExcelButton
            // 
            this.exportToExcelButton.Image = Properties.Resources.Excel;
            this.exportToExcelButton.ImageTransparentColor = Color.Magenta;
            this.exportToExcelButton.Name = "exportToExcelButton";
            this.exportToExcelButton.Size = new Size(102, 22);
            this.exportToExcelButton.Text = StringTable.StringTable.GetText(442222);
            this.exportToExcelButton.ToolTipText = StringTable.StringTable.GetText(442252);
            this.exportToExcelButton.Click += new EventHandler(this.ExportToExcelButton_Click);
            // 
            // exportTopdfButton
            // 
            this.exportTopdfButton.Image = Properties.Resources.Pdf;
            this.exportTopdfButton.ImageTransparentColor = Color.Magenta;
            this.exportTopdfButton.Name = "exportTopdfButton";
            this.exportTopdfButton.Size = new Size(92, 22);
            this.exportTopdfButton.Text = StringTable.StringTable.GetText(442300);
            this.exportTopdfButton.ToolTipText = StringTable.StringTable.GetText(442328);
            this.exportTopdfButton.Click += new EventHandler(this.ExportTopdfButton_Click);
            // 
            // HideToolBar
            // 
            this.HideToolBar.Alignment = ToolStripItemAlignment.Right;
            this.HideToolBar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.HideToolBar.Image = Properties.Resources.Shape_9;
            this.HideToolBar.ImageScaling = ToolStripItemImageScaling.None;
            this.HideToolBar.ImageTransparentColor = Color.Magenta;
            this.HideToolBar.Name = "HideToolBar";
            this.HideToolBar.Size = new Size(23, 22);
            this.HideToolBar.Click += new EventHandler(this.HideToolBar_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = StringTable.StringTable.GetText(442374);
            this.saveFileDialog1.Filter = StringTable.StringTable.GetText(25368);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.PanelMinimized,
            this.CustomsLabel,
            this.CustomsCombo,
            this.StaffLabel,
            this.staffsCombo,
            this.RepresentsLabel,
            this.RepresentsCombo,
            this.StocksLabel,
            this.StocksCombo,
            this.labelAfter,
            this.persianAfterMonthCalender,
            this.labelTil,
            this.persianMonthCalender,
            this.toolStripLabel3,
            this.filterCombo});
            this.toolStrip2.Location = new Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1052, 26);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // PanelMinimized
            // 
            this.PanelMinimized.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.PanelMinimized.Image = Properties.Resources.ShowPanel;
            this.PanelMinimized.ImageTransparentColor = Color.Magenta;
            this.PanelMinimized.Name = "PanelMinimized";
            this.PanelMinimized.Size = new Size(23, 23);
            this.PanelMinimized.Click += new EventHandler(this.PanelMinimized_Click);
            // 
            // CustomsLabel
            // 
            this.CustomsLabel.Name = "CustomsLabel";
            this.CustomsLabel.Size = new Size(45, 23);
            this.CustomsLabel.Text = StringTable.StringTable.GetText(442922);
            // 
            // CustomsCombo
            // 
            this.CustomsCombo.FlatStyle = FlatStyle.Standard;
            this.CustomsCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CustomsCombo.HighlightMatches = false;
            this.CustomsCombo.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.CustomsCombo.Name = "CustomsCombo";
            this.CustomsCombo.Size = new Size(120, 26);
            // 
            // StaffLabel
            // 
            this.StaffLabel.Name = "StaffLabel";
            this.StaffLabel.Size = new Size(78, 23);
            this.StaffLabel.Text = StringTable.StringTable.GetText(442964);
            // 
            // staffsCombo
            // 
            this.staffsCombo.FlatStyle = FlatStyle.Standard;
            this.staffsCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.staffsCombo.HighlightMatches = false;
            this.staffsCombo.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.staffsCombo.Name = "staffsCombo";
            this.staffsCombo.Size = new Size(120, 26);
            // 
            // RepresentsLabel
            // 
            this.RepresentsLabel.Name = "RepresentsLabel";
            this.RepresentsLabel.Size = new Size(45, 23);
            this.RepresentsLabel.Text = StringTable.StringTable.GetText(442990);
            // 
            // RepresentsCombo
            // 
            this.RepresentsCombo.DropDownHeight = 300;
            this.RepresentsCombo.DropDownWidth = 250;
            this.RepresentsCombo.FlatStyle = FlatStyle.Standard;
            this.RepresentsCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RepresentsCombo.HighlightMatches = false;
            this.RepresentsCombo.IntegralHeight = false;
            this.RepresentsCombo.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.RepresentsCombo.Name = "RepresentsCombo";
            this.RepresentsCombo.Size = new Size(120, 26);
            // 
            // StocksLabel
            // 
            this.StocksLabel.Name = "StocksLabel";
            this.StocksLabel.Size = new Size(31, 23);
            this.StocksLabel.Text = StringTable.StringTable.GetText(445836);
            // 
            // StocksCombo
            // 
            this.StocksCombo.DropDownHeight = 300;
            this.StocksCombo.FlatStyle = FlatStyle.Standard;
            this.StocksCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.StocksCombo.HighlightMatches = false;
            this.StocksCombo.IntegralHeight = false;
            this.StocksCombo.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.StocksCombo.Name = "StocksCombo";
            this.StocksCombo.Size = new Size(120, 26);
            // 
            // labelAfter
            // 
            this.labelAfter.Name = "labelAfter";
            this.labelAfter.Size = new Size(44, 23);
            this.labelAfter.Text = StringTable.StringTable.GetText(426764);
            // 
            // persianAfterMonthCalender
            // 
            this.persianAfterMonthCalender.BackColor = SystemColors.Window;
            this.persianAfterMonthCalender.CalendarRightToLeft = RightToLeft.Yes;
            this.persianAfterMonthCalender.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.persianAfterMonthCalender.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.persianAfterMonthCalender.ForeColor = SystemColors.WindowText;
            this.persianAfterMonthCalender.Name = "persianAfterMonthCalender";
            this.persianAfterMonthCalender.RightToLeft = RightToLeft.No;
            this.persianAfterMonthCalender.Size = new Size(100, 23);
            this.persianAfterMonthCalender.UsePersianFormat = true;
            // 
            // labelTil
            // 
            this.labelTil.Name = "labelTil";
            this.labelTil.Size = new Size(44, 23);
            this.labelTil.Text = StringTable.StringTable.GetText(426864);
            // 
            // persianMonthCalender
            // 
            this.persianMonthCalender.BackColor = SystemColors.Window;
            this.persianMonthCalender.CalendarRightToLeft = RightToLeft.Yes;
            this.persianMonthCalender.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.persianMonthCalender.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.persianMonthCalender.ForeColor = SystemColors.WindowText;
            this.persianMonthCalender.Name = "persianMonthCalender";
            this.persianMonthCalender.RightToLeft = RightToLeft.No;
            this.persianMonthCalender.Size = new Size(100, 23);
            this.persianMonthCalender.UsePersianFormat = true;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(61, 14);
            this.toolStripLabel3.Text = StringTable.StringTable.GetText(426960);
            // 
            // filterCombo
            // 
            this.filterCombo.AutoSize = false;
            this.filterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.filterCombo.FlatStyle = FlatStyle.Standard;
            this.filterCombo.Font = new Font(StringTable.StringTable.GetText(3106), 9F);
            this.filterCombo.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(427010),
            StringTable.StringTable.GetText(427026),
            StringTable.StringTable.GetText(427046),
            StringTable.StringTable.GetText(427068),
            StringTable.StringTable.GetText(427088),
            StringTable.StringTable.GetText(426786),
            StringTable.StringTable.GetText(426886),
            StringTable.StringTable.GetText(427108)});
            this.filterCombo.Name = "filterCombo";
            this.filterCombo.Size = new Size(80, 22);
            this.filterCombo.SelectedIndexChanged += new EventHandler(this.FilterCombo_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 51);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SelectedCheckListBox);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.RenderEngine);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new Size(1052, 353);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 13;
            // 
            // SelectedCheckListBox
            // 
            this.SelectedCheckListBox.Dock = DockStyle.Fill;
            this.SelectedCheckListBox.FormattingEnabled = true;
            this.SelectedCheckListBox.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(7698),
            StringTable.StringTable.GetText(152402),
            "داور خرید",
            StringTable.StringTable.GetText(151348),
            StringTable.StringTable.GetText(431498),
            "ارزی",
            StringTable.StringTable.GetText(8590),
            StringTable.StringTable.GetText(151082),
            StringTable.StringTable.GetText(152384),
            StringTable.StringTable.GetText(206888),
            StringTable.StringTable.GetText(206914),
            StringTable.StringTable.GetText(11572),
            StringTable.StringTable.GetText(206860),
            StringTable.StringTable.GetText(206840),
            StringTable.StringTable.GetText(151522),
            StringTable.StringTable.GetText(222826)});
            this.SelectedCheckListBox.Location = new Point(0, 171);
            this.SelectedCheckListBox.Name = "SelectedCheckListBox";
            this.SelectedCheckListBox.Size = new Size(200, 160);
            this.SelectedCheckListBox.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.selectAllButton,
            this.deSelectAllButton,
            this.caseDefaultButton,
            this.saveDefaultButton});
            this.statusStrip1.Location = new Point(0, 331);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new Size(200, 22);
            this.statusStrip1.TabIndex = 37;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // selectAllButton
            // 
            this.selectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.selectAllButton.Image = Properties.Resources.SelectAll;
            this.selectAllButton.ImageTransparentColor = Color.Magenta;
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new Size(23, 20);
            this.selectAllButton.ToolTipText = StringTable.StringTable.GetText(12236);
            this.selectAllButton.Click += new EventHandler(this.SelectAllButton_Click);
            // 
            // deSelectAllButton
            // 
            this.deSelectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.deSelectAllButton.Image = Properties.Resources.DeselectAll;
            this.deSelectAllButton.ImageTransparentColor = Color.Magenta;
            this.deSelectAllButton.Name = "deSelectAllButton";
            this.deSelectAllButton.Size = new Size(23, 20);
            this.deSelectAllButton.ToolTipText = StringTable.StringTable.GetText(12316);
            this.deSelectAllButton.Click += new EventHandler(this.DeSelectAllButton_Click);
            // 
            // caseDefaultButton
            // 
            this.caseDefaultButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.caseDefaultButton.Image = Properties.Resources.DefaultColumns;
            this.caseDefaultButton.ImageTransparentColor = Color.Magenta;
            this.caseDefaultButton.Name = "caseDefaultButton";
            this.caseDefaultButton.Size = new Size(23, 20);
            this.caseDefaultButton.ToolTipText = StringTable.StringTable.GetText(33738);
            this.caseDefaultButton.Click += new EventHandler(this.CaseDefaultButton_Click);
            // 
            // saveDefaultButton
            // 
            this.saveDefaultButton.Alignment = ToolStripItemAlignment.Right;
            this.saveDefaultButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveDefaultButton.Image = Properties.Resources.Save;
            this.saveDefaultButton.ImageTransparentColor = Color.Magenta;
            this.saveDefaultButton.Name = "saveDefaultButton";
            this.saveDefaultButton.Size = new Size(23, 20);
            this.saveDefaultButton.ToolTipText = StringTable.StringTable.GetText(442772);
            this.saveDefaultButton.Click += new EventHandler(this.Button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 111);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.StringTable.GetText(442424);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btn2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.combo1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.combo2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelOr2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Margin = new Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // btn2
            // 
            this.btn2.Dock = DockStyle.Fill;
            this.btn2.Image = Properties.Resources.Shape_9;
            this.btn2.Location = new Point(1, 59);
            this.btn2.Margin = new Padding(1);
            this.btn2.Name = "btn2";
            this.btn2.Size = new Size(48, 28);
            this.btn2.TabIndex = 32;
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new EventHandler(this.RasTip2);
            // 
            // combo1
            // 
            this.combo1.Dock = DockStyle.Fill;
            this.combo1.DropDownHeight = 300;
            this.combo1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo1.DropDownWidth = 142;
            this.combo1.FormattingEnabled = true;
            this.combo1.IntegralHeight = false;
            this.combo1.Location = new Point(51, 29);
            this.combo1.Margin = new Padding(1);
            this.combo1.Name = "combo1";
            this.combo1.Size = new Size(142, 22);
            this.combo1.TabIndex = 30;
            // 
            // combo2
            // 
            this.combo2.Dock = DockStyle.Fill;
            this.combo2.DropDownHeight = 300;
            this.combo2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo2.FormattingEnabled = true;
            this.combo2.IntegralHeight = false;
            this.combo2.Location = new Point(51, 59);
            this.combo2.Margin = new Padding(1);
            this.combo2.Name = "combo2";
            this.combo2.Size = new Size(142, 22);
            this.combo2.TabIndex = 29;
            // 
            // btn1
            // 
            this.btn1.Dock = DockStyle.Fill;
            this.btn1.Image = Properties.Resources.Shape_9;
            this.btn1.Location = new Point(1, 29);
            this.btn1.Margin = new Padding(1);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(48, 28);
            this.btn1.TabIndex = 31;
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new EventHandler(this.RasTip1);
            // 
            // labelOr2
            // 
            this.labelOr2.Dock = DockStyle.Fill;
            this.labelOr2.Location = new Point(53, 3);
            this.labelOr2.Name = "labelOr2";
            this.labelOr2.Size = new Size(138, 25);
            this.labelOr2.TabIndex = 34;
            this.labelOr2.Text = StringTable.StringTable.GetText(442572);
            this.labelOr2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(1, 4);
            this.label1.Margin = new Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 23);
            this.label1.TabIndex = 35;
            this.label1.Text = StringTable.StringTable.GetText(442610);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Top;
            this.button2.Image = Properties.Resources.ReportLarge;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new Size(200, 60);
            this.button2.TabIndex = 35;
            this.button2.Text = StringTable.StringTable.GetText(442646);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.Button1_Click);
            // 
            // RenderEngine
            // 
            this.RenderEngine.Dock = DockStyle.Fill;
            this.RenderEngine.Location = new Point(0, 0);
            this.RenderEngine.MinimumSize = new Size(20, 20);
            this.RenderEngine.Name = "RenderEngine";
            this.RenderEngine.Size = new Size(848, 353);
            this.RenderEngine.TabIndex = 9;
            // 
            // FactorECReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1052, 404);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FactorECReportForm";
            this.Text = "گزارش خرید به فاکتور با ارز";
            this.Load += new EventHandler(this.FrmVoucherReport_Load);
            this.KeyDown += new KeyEventHandler(this.HotKey);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
