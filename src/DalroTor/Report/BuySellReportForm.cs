/*
 * Builds a filtered, two-level-sorted buy/sell report as HTML in an embedded browser, which can
 * then be printed or exported to Excel or PDF. On load the form fills the coin, customer,
 * exchanger and user filter combos and the sort combos from the database, then applies the saved
 * sort and hidden-column layout. ShowReport is the core path: it turns the filters and sort
 * choices into one SQL query, formats each row into strings in the fixed order of the column list,
 * and keeps only the checked columns. It adds up the currency and toman totals and picks one of
 * two HTML renderers depending on whether all rows share one contract code, user and coin. The
 * column headers and row strings it leaves in fields are what the Excel export reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Data.OleDb;
using ValdaLor.Classes;
using Common;
using PersianDateUtilities;
using App.Receipts;
using ReceiptPrinting;

namespace DalroTor.Report
{
    public class BuySellReportForm : ValdaLor.Forms.LocalForm
    {
        #region Constructor

        /// <summary>
        /// Each lookup list receives the same ComboItem values that are added to its matching
        /// filter combo, after that combo's placeholder first entry.
        /// </summary>
        List<DalroTor.Report.BuySellReportForm.ComboItem> coins;
        List<DalroTor.Report.BuySellReportForm.ComboItem> customers;
        List<DalroTor.Report.BuySellReportForm.ComboItem> exchangers;
        List<DalroTor.Report.BuySellReportForm.ComboItem> users;
        /// <summary>
        /// Backing field for Level1Ascending. It is read and written through that property so the
        /// direction button's image and tooltip stay in step with it.
        /// </summary>
        bool level1Ascending;
        bool level2Ascending;
        /// <summary>
        /// Holds the checked column headers from the last ShowReport run. It is rebuilt on every
        /// run and read by the Excel export, so an export always reflects the last report shown.
        /// </summary>
        List<string> columnHeaders;
        /// <summary>
        /// One string array per result row, holding only the checked columns in list order; rebuilt
        /// on each ShowReport run.
        /// </summary>
        List<String[]> reportRows;
        string[] fieldNames;
        public BuySellReportForm()
        {
            coins = new List<ComboItem>();
            customers = new List<ComboItem>();
            exchangers = new List<ComboItem>();
            users = new List<ComboItem>();
            level1Ascending = true;
            level2Ascending = true;
            fieldNames = new string[] { "Value1", "Value2", "BuyOrSell1", "BuyOrSell2", "", "UserEnterID", "UserEnterID", "UserEnterID", "SumValue1S", "ContractCode", "SumInToman" };
            components = null;
            InitializeComponent();
            // The font is applied after InitializeComponent so it overrides the designer fonts;
            // the search button and sort panel are then set separately.
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref columnsCheckedListBox);
            searchButton.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            sortTableLayoutPanel.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Runs once when the form loads. Every combo gets a placeholder at index 0 before the
        /// database items, so index 0 means no filter and item k in a combo matches list entry k-1.
        /// </summary>
        void BuySellReportForm_Load(object sender, EventArgs e)
        {
            // Index 0 is ignored by the quick-select handler, so this selection does not overwrite
            // the one-month default range set just below.
            quickSelectComboBox.SelectedIndex = 0;
            // When PaperSize is neither 1 nor 2, no alignment is selected and ShowReport treats
            // the report as right-to-left, because its check is only for index 1.
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
                alignmentComboBox.SelectedIndex = 1;
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
                alignmentComboBox.SelectedIndex = 0;
            fromDatePicker.Value = DateTime.Today.AddMonths(-1);
            toDatePicker.Value = DateTime.Today;
            if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
            {
                fromDatePicker.UsePersianFormat = false;
                toDatePicker.UsePersianFormat = false;
            }
            // All columns start checked, and every column except entries 0 and 12 is offered for
            // sorting. Those two are the only entries with no case in GetFiled, so every sort
            // choice maps to a field name.
            for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
            {
                columnsCheckedListBox.SetItemChecked(i, true);
                if (i != 0 && i != 12)
                {
                    level1ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
                    level2ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
                }
            }
            exchangerComboBox.Items.Add(" -- همه -- ");
            coinComboBox.Items.Add(" -- همه -- ");
            customerComboBox.Items.Add(" -- همه -- ");
            userComboBox.Items.Add(" -- همه -- ");
            // One connection is opened for all four lookup queries and the saved-layout reads,
            // then closed once before the combos are selected.
            ValdaLor.Code.Utils.OpenConnection();
            string cmdText;
            OleDbCommand dbcmd;
            OleDbDataReader dr;

            cmdText = "select Coins.CoinsID, Coins.CoinsName from Coins Order By CoinsIndex";
            dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
            dr = dbcmd.ExecuteReader();
            while (dr.Read())
            {
                ComboItem coinItem = new ComboItem();
                coinItem.Id = (int)dr["CoinsID"];
                coinItem.Name = dr["CoinsName"].ToString();
                coins.Add(coinItem);
                coinComboBox.Items.Add(coinItem);
            }
            dr.Close();
            // Only customers with at least one Buy_Sell row are listed, because of the inner join.
            // The name gets the BillOfLading number appended when that number is nonzero, and
            // GROUP BY leaves one entry per distinct customer, mobile and name.
            cmdText = "SELECT Customers.CustomerID, Customers.Mobile, IIF(Buy_Sell.BillOfLading<>0, [CustomerName] & ' م ' & [BillOfLading],[CustomerName]) AS NameFa From (Buy_Sell INNER JOIN Customers ON Buy_Sell.CustomerID = Customers.CustomerID) LEFT JOIN Invoice_NumberSeries ON (Buy_Sell.[ID] = Invoice_NumberSeries.[ID]) AND (Buy_Sell.[SellOrBuy] = Invoice_NumberSeries.[SellOrBuy]) GROUP BY Customers.CustomerID, Customers.Mobile, IIF(Buy_Sell.BillOfLading<>0, [CustomerName] & ' م ' & [BillOfLading],[CustomerName]) ORDER BY IIF(Buy_Sell.BillOfLading<>0, [CustomerName] & ' م ' & [BillOfLading],[CustomerName])";
            dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
            dr = dbcmd.ExecuteReader();
            while (dr.Read())
            {
                ComboItem customerItem = new ComboItem();
                customerItem.Id = (int)dr["CustomerID"];
                customerItem.Name = dr["NameFa"].ToString();
                // With ShowMobile set to 2, a non-empty mobile number is appended to the displayed
                // name.
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && dr["Mobile"].ToString() != "") customerItem.Name = customerItem.Name + " (" + dr["Mobile"].ToString();
                customers.Add(customerItem);
                customerComboBox.Items.Add(customerItem);
            }
            dr.Close();
            cmdText = "select Exchangers.ExchangerID, Exchangers.ExchangerName from Exchangers Order By Exchangers.ExchangerName";
            dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
            dr = dbcmd.ExecuteReader();
            while (dr.Read())
            {
                ComboItem exchangerItem = new ComboItem();
                exchangerItem.Id = (int)dr["ExchangerID"];
                exchangerItem.Name = dr["ExchangerName"].ToString();
                exchangers.Add(exchangerItem);
                exchangerComboBox.Items.Add(exchangerItem);
            }
            dr.Close();
            // GROUP BY turns POFAKER into a distinct list of creator id and name pairs for the
            // user filter.
            cmdText = "SELECT POFAKER.CreateID, POFAKER.CreateNameFa FROM POFAKER GROUP BY POFAKER.CreateID, POFAKER.CreateNameFa ORDER BY POFAKER.CreateNameFa";
            dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
            dr = dbcmd.ExecuteReader();
            while (dr.Read())
            {
                ComboItem userItem = new ComboItem();
                userItem.Id = (int)dr["CreateID"];
                userItem.Name = dr["CreateNameFa"].ToString();
                users.Add(userItem);
                userComboBox.Items.Add(userItem);
            }
            dr.Close();
            // The saved sort and column layout are keyed by the form's title text, so changing
            // that text detaches the form from its saved settings.
            ValdaLor.Classes.CustomSort pageSort = ValdaLor.Classes.CustomSort.Get(this.Text);
            List<ValdaLor.Classes.CustomShow> pageShow = ValdaLor.Classes.CustomShow.GetList(this.Text);
            AccessDatabase.connection.Close();
            // The placeholder is selected in each filter combo only after the items are loaded, so
            // the first report is unfiltered.
            exchangerComboBox.SelectedIndex = 0;
            coinComboBox.SelectedIndex = 0;
            customerComboBox.SelectedIndex = 0;
            userComboBox.SelectedIndex = 0;
            ApplySavedSettings(pageSort, pageShow);
        }

        /// <summary>
        /// Applies a saved sort order and hidden-column list on top of the defaults. Without saved
        /// settings, the first sort level is the second sortable column and the second level is the
        /// third, both ascending. A saved column name that is no longer in a combo keeps that
        /// default index, but its saved direction is still used.
        /// </summary>
        void ApplySavedSettings(ValdaLor.Classes.CustomSort pageSort, List<ValdaLor.Classes.CustomShow> pageShow)
        {
            int i1p = 1;
            int i2p = 2;
            bool asc1p = true;
            bool asc2p = true;
            if (pageSort != null)
            {
                int n;
                n = level1ComboBox.Items.IndexOf(pageSort.Level1Name);
                if (n >= 0)
                {
                    i1p = n;
                }
                asc1p = pageSort.Level1Asc;
                n = level2ComboBox.Items.IndexOf(pageSort.Level2Name);
                if (n >= 0)
                {
                    i2p = n;
                }
                asc2p = pageSort.Level2Asc;
                // The saved list holds hidden columns, so matching entries are unchecked; Load has
                // already checked every column.
                if (pageSort.UseCustomShow)
                {
                    foreach (ValdaLor.Classes.CustomShow c in pageShow)
                    {
                        n = columnsCheckedListBox.Items.IndexOf(c.ColumnNameFa);
                        if (n >= 0)
                        {
                            columnsCheckedListBox.SetItemChecked(n, false);
                        }
                    }
                }
            }
            // The properties are set rather than the fields, so the direction buttons show the
            // restored order.
            level1ComboBox.SelectedIndex = i1p;
            Level1Ascending = asc1p;
            level2ComboBox.SelectedIndex = i2p;
            Level2Ascending = asc2p;
        }

        /// <summary>
        /// Builds the ORDER BY from both sort combos through GetFiled. For example, level 1 on the
        /// date column descending and level 2 on the time column ascending gives " ORDER BY Value1
        /// DESC , ThTime1".
        /// </summary>
        string BuildOrderByClause()
        {
            string s = " ORDER BY ";
            s += GetFiled(level1ComboBox.Text);
            if (!Level1Ascending) s += " DESC ";
            s += ", ";
            s += GetFiled(level2ComboBox.Text);
            if (!Level2Ascending) s += " DESC ";
            return s;
        }

        void printButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintDialog();
        }

        void printPreviewButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintPreviewDialog();
        }

        void pageSetupButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPageSetupDialog();
        }

        void searchButton_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Runs the report. It builds filter fragments from the combos, queries Buy_Sell for the
        /// date range, formats every row and collects totals, then renders HTML into reportBrowser.
        /// It returns early with a message when no column is checked.
        /// </summary>
        void ShowReport()
        {
            int selectedCount = columnsCheckedListBox.CheckedItems.Count;
            if (selectedCount == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("هیچ قلمی برای نمایش انتخاب نشده است.", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            columnHeaders = new List<string>();
            reportRows = new List<String[]>();
            DateTime? BD1 = fromDatePicker.Value;
            DateTime? BD2 = toDatePicker.Value;
            string coinsFilter = "";
            string coinsText = "";
            // Index 0 is the placeholder, so filtering starts at index 1. If the cast to ComboItem
            // fails, the catch leaves the filter and title text empty and the report runs without
            // that filter.
            if (coinComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboItem curCoins = (ComboItem)coinComboBox.SelectedItem;
                    coinsFilter = " AND Buy_Sell.CoinID=" + curCoins.Id.ToString() + " ";
                    coinsText = " ارز معاملاتی: " + curCoins.Name;
                }
                catch { }
            }
            string exchangerFilter1 = "";
            string exchangerFilter2 = "";
            string exchangerText = "";
            if (exchangerComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboItem curExch = (ComboItem)exchangerComboBox.SelectedItem;
                    exchangerFilter1 = " AND Buy_Sell.ExchangerID <> " + curExch.Id.ToString() + " ";
                    exchangerFilter2 = " AND Buy_Sell.ExchangerID = " + curExch.Id.ToString() + " ";
                    exchangerText = " صراف طرف حساب: " + curExch.Name;
                }
                catch { }
            }
            string customerFilter = "";
            string customerFilter2 = "";
            string customerText = "";
            if (customerComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboItem curCust = (ComboItem)customerComboBox.SelectedItem;
                    customerFilter = " AND Buy_Sell.CustomerID = " + curCust.Id.ToString() + " ";
                    customerFilter2 = " AND Buy_Sell.CustomerID <> " + curCust.Id.ToString() + " ";
                    customerText = " مشتری: " + curCust.Name;
                }
                catch { }
            }
            string userFilter = "";
            string userText = "";
            if (userComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboItem curUser = (ComboItem)userComboBox.SelectedItem;
                    userFilter = " AND Buy_Sell.UserCreatorID = " + curUser.Id.ToString() + " ";
                    userText = " کاربر سمت مشتری: " + curUser.Name;
                }
                catch { }
            }
            // The report title joins the base title with the text of each active filter and the
            // date range.
            string repTitr = "لیست خرید و فروش ها (خلاصه معاملات)" + coinsText + customerText + exchangerText + userText;
            if (BD1 != null) repTitr = repTitr + " | از تاریخ " + DateFormatter.FormatDateByLanguage(BD1.Value);
            if (BD2 != null) repTitr = repTitr + " تا تاریخ " + DateFormatter.FormatDateByLanguage(BD2.Value);
            bool rtl = true;
            // Alignment index 1 is the only choice that gives a left-to-right report.
            if (alignmentComboBox.SelectedIndex == 1)
                rtl = false;
            foreach (object o in columnsCheckedListBox.CheckedItems)
            {
                columnHeaders.Add(o.ToString());
            }
            ValdaLor.Code.Utils.OpenConnection();
            string cmdText1 = "";
            // When the toman checkbox is clear, only the first four names are selected here; the
            // remaining fields are appended by the fixed list that follows.
            string[] filed = { "Value1", "Value2", "BuyOrSell1", "BuyOrSell2", "SellInToman", "BuyInToman", "SellOrBuy" };
            cmdText1 = "SELECT ";
            int countFields = filed.Length;
            if (!showInTomanCheckBox.Checked) countFields -= 3;
            for (int i = 0; i < countFields; i++)
            {
                cmdText1 = cmdText1 + filed[i] + ",";
            }
            cmdText1 = cmdText1.Substring(0, cmdText1.Length - 1);
            // The inner WHERE 1=1 lets each filter fragment start with AND, whichever ones are
            // empty. Only the equality filters on exchanger, customer, user and coin are used, and
            // the date range is left to GetDateCmd, which receives ThDate1 as the date column.
            cmdText1 = cmdText1 + ",FirstValue2,FirstValue1,SumValue1, SumValue2,Buy_SellID,ThDate1,ThTime1,ContractCode,SumInToman,UserEnterID,SellOrBuy,CoinID From (SELECT *,Buy_Sell.UserEnterID FROM Buy_Sell WHERE 1=1" + exchangerFilter2 + customerFilter + userFilter + coinsFilter + ")" + BuildOrderByClause();
            OleDbCommand dbcmd = ValdaLor.Code.Utils.GetDateCmd(cmdText1, "ThDate1", BD1, BD2);
            OleDbDataReader dr = dbcmd.ExecuteReader();
            double SumValue1 = 0d;
            double SumValue2 = 0d;
            // isSame stays true only while every row has the same ContractCode as the first row.
            // isSameCoin does the same for UserEnterID and CoinID. Both start true, so an empty
            // result leaves them true, and the i1 > 0 checks below cover that case.
            bool isSame = true;
            bool isFirstRow = true;
            string tmpCollType = "";
            bool isSameCoin = true;
            bool isFirstCoinRow = true;
            string tmpBSCollType = "";
            string tmpBSSellorBuy = "";
            double SumInToman = 0d;
            // i1 counts the rows read and is also the row-number column; it is 0 after the loop
            // when nothing matched.
            int i1 = 0;
            while (dr.Read())
            {
                i1++;
                int j = 0;
                // s is filled in the exact order of the column list's 14 entries. The filtering
                // loop below relies on index i in s being column entry i.
                String[] s = new String[columnsCheckedListBox.Items.Count];
                s[j++] = i1.ToString();
                s[j++] = DateFormatter.FormatDateWithTime(DateTime.Parse(dr["Value1"].ToString()));
                s[j++] = dr["Value2"].ToString();
                s[j++] = dr["BuyOrSell1"].ToString();
                s[j++] = dr["BuyOrSell2"].ToString();
                s[j++] = DateFormatter.FormatDateByLanguage(DateTime.Parse(dr["ThDate1"].ToString()));
                s[j++] = DateFormatter.FormatDateInvariant(DateTime.Parse(dr["ThTime1"].ToString()));
                s[j++] = dr["UserEnterID"].ToString();
                s[j++] = dr["UserEnterID"].ToString();
                s[j++] = dr["UserEnterID"].ToString();
                s[j++] = ValdaLor.Code.Utils.ToNumberString(Double.Parse(dr["SumValue1"].ToString()), false);
                s[j++] = dr["ContractCode"].ToString();
                // The unit price is the toman total divided by the currency amount, with the sign
                // flipped. For example, SumInToman -5,000,000 and SumValue1 100 give 50,000.
                s[j++] = ValdaLor.Code.Utils.ToNumberString(Double.Parse(dr["SumInToman"].ToString()) / Double.Parse(dr["SumValue1"].ToString()) * (-1d), true);
                if (s[12].Contains("حساب مشتری"))
                {
                    s[12] = "-";
                }
                else if (s[12].Contains("به صراف دیگر"))
                {
                    s[12] = "^";
                }
                s[j++] = ValdaLor.Code.Utils.ToNumberString(Double.Parse(dr["SumInToman"].ToString()), true);
                // Copies only the checked entries of s, in list order, so each row lines up with
                // columnHeaders. With 5 columns checked, tmps has 5 cells.
                string[] tmps = new string[columnHeaders.Count];
                int ii = 0;
                for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
                {
                    if (columnsCheckedListBox.GetItemChecked(i))
                    {
                        tmps[ii] = s[i];
                        ii++;
                    }
                }
                reportRows.Add(tmps);
                // SumValue2 totals the toman amounts and SumValue1 totals the currency amounts
                // over every row, whichever columns are checked.
                SumValue2 = SumValue2 + Double.Parse(dr["SumInToman"].ToString());
                SumValue1 = SumValue1 + Double.Parse(dr["SumValue1"].ToString());
                if (isFirstRow)
                {
                    tmpCollType = dr["ContractCode"].ToString();
                    isFirstRow = false;
                }
                // Every row is compared with the first row's contract code.
                if (tmpCollType != dr["ContractCode"].ToString()) isSame = false;
                // CoinID is taken from the first row only. It is later bound as the CoinsID
                // parameter of the Favailable lookup.
                if (isFirstCoinRow)
                {
                    tmpBSCollType = dr["CoinID"].ToString();
                    tmpBSSellorBuy = dr["UserEnterID"].ToString();
                    isFirstCoinRow = false;
                }
                // isSameCoin turns false as soon as any row differs from the first row in either
                // UserEnterID or CoinID.
                if (tmpBSSellorBuy != dr["UserEnterID"].ToString() || tmpBSCollType != dr["CoinID"].ToString()) isSameCoin = false;
            }
            dr.Close();
            // The coin's Favailable value is looked up only when every row has one contract code,
            // user and coin and the currency total is positive. Otherwise SumInToman stays 0 and
            // the equivalent amount below comes out as 0.
            if (isSame && isSameCoin && SumValue1 > 0 && i1 > 0)
            {
                string cmdText = "SELECT Coins.Favailable FROM Coins WHERE Coins.CoinsID = ?";
                dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
                dbcmd.Parameters.AddWithValue("?", tmpBSCollType);
                dr = dbcmd.ExecuteReader();
                dr.Read();
                SumInToman = double.Parse(dr["Favailable"].ToString());
                dr.Close();
                if (tmpCollType == "به حساب صراف")
                {
                    double UV2 = 0.0d;
                    cmdText = "SELECT Coins.Favailable FROM Coins WHERE Coins.CoinsID =";
                    dbcmd = new OleDbCommand(cmdText, AccessDatabase.connection);
                    dr = dbcmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        UV2 = double.Parse(dr["Favailable"].ToString());
                    }
                    dr.Close();

                    SumInToman = SumInToman / UV2;
                }
            }
            AccessDatabase.connection.Close();
            // The detailed footer is used only when all rows share one contract code, user and
            // coin. Items.Count-4 through Items.Count-1 are the last four columns: currency
            // amount, contract code, unit price and toman credit.
            if (isSame && isSameCoin && i1 > 0)
            {
                string[] c = { "جمع کل بوده", "", "", "", "" };
                if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 4) && selectedCount > 1)
                {
                    c[1] = ValdaLor.Code.Utils.ToNumberString(SumValue1, true);
                }
                if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 3) && selectedCount > 1)
                {
                    c[2] = "-";
                }
                if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 2) && selectedCount > 1)
                {
                    c[3] = "-";
                }
                if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && selectedCount > 1)
                {
                    c[4] = ValdaLor.Code.Utils.ToNumberString(SumValue2, true);
                }
                // cc values the currency total at the coin's Favailable rate, and ccc adds it to
                // the toman total. For example, rate 52,000, SumValue1 100 and SumValue2
                // -5,000,000 give cc 5,200,000 and ccc 200,000.
                double cc = SumInToman * SumValue1;
                double ccc = SumValue2 + cc;
                string[] cccg = { "1 واحد ارز", "معادل", ValdaLor.Code.Utils.ToNumberString(cc, true), ValdaLor.Code.Utils.ToNumberString(ccc, true) };
                // With neither the toman column nor the currency column checked, both footer rows
                // are dropped. With only the toman column unchecked, just the equivalent row is
                // dropped.
                if (!columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && !columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 4))
                {
                    c = null;
                    cccg = null;
                }
                else if (!columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1))
                    cccg = null;
                reportBrowser.Refresh();
                reportBrowser.DocumentText = ReceiptBuilder.BuildPrintableReport(repTitr, columnHeaders, reportRows, c, rtl, null, cccg);
            }
            else
            {
                // Mixed results get a two-cell footer that holds only the toman total. It is shown
                // only when all rows share one contract code, there are rows, the toman column is
                // checked and more than one column is selected.
                string[] c = { "جمع کل بوده", "" };
                if (isSame && i1 > 0 && columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && selectedCount > 1)
                {
                    c[1] = ValdaLor.Code.Utils.ToNumberString(SumValue2, true);
                }
                else
                {
                    c = null;
                }
                reportBrowser.Refresh();
                reportBrowser.DocumentText = PrintTemplates.RenderReportWithFooter(repTitr, columnHeaders, reportRows, c, rtl, null);
            }
        }

        /// <summary>
        /// Exports the last report's headers and rows, not the HTML, so the output follows the
        /// columns checked when that report ran.
        /// </summary>
        void excelExportButton_Click(object sender, EventArgs e)
        {
            if (reportBrowser.DocumentText == "" || columnHeaders.Count == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("داده ای جهت ایجاد فایل اکسل وجود ندارد!", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ValdaLor.Code.Utils.ExportExcel(saveFileDialog.FileName, columnHeaders, reportRows);
                }
            }
        }

        /// <summary>
        /// PDF export works from the browser control, so it captures the rendered HTML with its
        /// title and footer.
        /// </summary>
        void pdfExportButton_Click(object sender, EventArgs e)
        {
            if (reportBrowser.DocumentText == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("داده ای جهت ایجاد فایل pdf وجود ندارد!", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else
                ValdaLor.Code.Utils.ExportPdf(reportBrowser);
        }


        /// <summary>
        /// Index 0 leaves the date pickers as they are. Other indexes pass both dates by ref to
        /// SetDates, and the results are written back into the pickers.
        /// </summary>
        void quickSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (quickSelectComboBox.SelectedIndex > 0)
            {
                DateTime? AD1 = DateTime.Today;
                DateTime? AD2 = DateTime.Today;
                ValdaLor.Code.Utils.SetDates(quickSelectComboBox.SelectedIndex, ref AD1, ref AD2);
                fromDatePicker.Value = AD1;
                toDatePicker.Value = AD2;
            }
        }

        /// <summary>
        /// Collapsing Panel1 hides the column and sort side panel and leaves the whole width to the
        /// report; the button image shows which state is active.
        /// </summary>
        void togglePanelButton_Click(object sender, EventArgs e)
        {
            if (splitContainer.Panel1Collapsed)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel1.Show();
                togglePanelButton.Image = DalroTor.Properties.Resources.fullsize;
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel1.Hide();
                togglePanelButton.Image = DalroTor.Properties.Resources.fullsize2;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these Ctrl shortcuts work whichever control has
        /// focus. Ctrl+X and Ctrl+T call the export handlers directly, so they get the same
        /// empty-report checks.
        /// </summary>
        void BuySellReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                ShowReport();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                reportBrowser.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                reportBrowser.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                excelExportButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                pdfExportButton_Click(sender, e);
            }
        }

        void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
            {
                columnsCheckedListBox.SetItemChecked(i, true);
            }
        }

        void selectNoneButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
            {
                columnsCheckedListBox.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Restores the saved layout rather than showing everything. It checks every column, then
        /// unchecks those stored as hidden for this form's title.
        /// </summary>
        void defaultColumnsButton_Click(object sender, EventArgs e)
        {
            List<ValdaLor.Classes.CustomShow> pageShow = ValdaLor.Classes.CustomShow.GetList(this.Text);
            for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
            {
                columnsCheckedListBox.SetItemChecked(i, true);
            }
            foreach (ValdaLor.Classes.CustomShow c in pageShow)
            {
                int n = columnsCheckedListBox.Items.IndexOf(c.ColumnNameFa);
                if (n >= 0)
                {
                    columnsCheckedListBox.SetItemChecked(n, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort and column choice under the form's title. An existing record
        /// keeps its ID and is updated; otherwise Insert returns the new ID. The column list stores
        /// only the unchecked entries, matching how ApplySavedSettings and
        /// defaultColumnsButton_Click read it.
        /// </summary>
        void saveLayoutButton_Click(object sender, EventArgs e)
        {
            ValdaLor.Classes.CustomSort pageSort = ValdaLor.Classes.CustomSort.Get(this.Text);
            ValdaLor.Classes.CustomSort comSort = new ValdaLor.Classes.CustomSort(0, this.Text)
            {
                Level1Name = level1ComboBox.Text,
                Level1Asc = Level1Ascending,
                Level2Name = level2ComboBox.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };
            if (pageSort == null)
            {
                comSort.ID = ValdaLor.Classes.CustomSort.Insert(comSort);
            }
            else
            {
                comSort.ID = pageSort.ID;
                ValdaLor.Classes.CustomSort.Update(comSort);
            }
            List<ValdaLor.Classes.CustomShow> pageShow = new List<ValdaLor.Classes.CustomShow>();
            for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
            {
                if (columnsCheckedListBox.GetItemChecked(i))
                {
                }
                else
                {
                    ValdaLor.Classes.CustomShow CustomShow = new ValdaLor.Classes.CustomShow();
                    CustomShow.FormName = this.Text;
                    CustomShow.ColumnNameFa = (String)columnsCheckedListBox.Items[i];
                    pageShow.Add(CustomShow);
                }
            }
            ValdaLor.Classes.CustomShow.InsertGroup(this.Text, pageShow);
            ValdaLor.Controls.MessageBoxFa.Show("تنظیمات با موفقیت ثبت شد.", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        void level1OrderButton_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        void level2OrderButton_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }

        /// <summary>
        /// Setting either direction also swaps the button's up/down image and its tooltip, so the
        /// flag and the UI stay in step. The order buttons only flip the flag, and the new order
        /// takes effect on the next ShowReport.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return level1Ascending; }
            set
            {
                level1Ascending = value;
                level1OrderButton.Image = value ? DalroTor.Properties.Resources.up : DalroTor.Properties.Resources.dn;
                toolTip.SetToolTip(level1OrderButton, value ? "صعودی" : "نزولی");
            }
        }

        protected bool Level2Ascending
        {
            get
            {
                return level2Ascending;
            }
            set
            {
                level2Ascending = value;
                level2OrderButton.Image = value ? DalroTor.Properties.Resources.up : DalroTor.Properties.Resources.dn;
                toolTip.SetToolTip(level2OrderButton, value ? "صعودی" : "نزولی");
            }
        }

        /// <summary>
        /// Maps a column's display text to the field used in ORDER BY. The three user columns all
        /// map to UserEnterID, and text with no case returns an empty string.
        /// </summary>
        public string GetFiled(string name)
        {
            string fromIndex = "";
            switch (name)
            {
                case "تاریخ":
                    fromIndex = "Value1";
                    break;
                case "شناسه معامله":
                    fromIndex = "Value2";
                    break;
                case "دروضعیت":
                    fromIndex = "BuyOrSell1";
                    break;
                case "معادل":
                    fromIndex = "BuyOrSell2";
                    break;
                case "روزمیلادی":
                    fromIndex = "ThDate1";
                    break;
                case "ساعت":
                    fromIndex = "ThTime1";
                    break;
                case "ثبت کننده":
                    fromIndex = "UserEnterID";
                    break;
                case "کاربر سمت مشتری":
                    fromIndex = "UserEnterID";
                    break;
                case "کاربر سمت صراف":
                    fromIndex = "UserEnterID";
                    break;
                case "ارز":
                    fromIndex = "SumValue1";
                    break;
                case "کد معامله":
                    fromIndex = "ContractCode";
                    break;
                case "بستانکاری به تومان":
                    fromIndex = "SumInToman";
                    break;
            }
            return fromIndex;
        }

        /// <summary>
        /// Shows or hides the filter toolbar and flips the arrow image to match.
        /// </summary>
        private void toggleFilterBarButton_Click(object sender, EventArgs e)
        {
            if (filterToolStrip.Visible)
            {
                filterToolStrip.Visible = false;
                toggleFilterBarButton.Image = DalroTor.Properties.Resources.dn;
            }
            else
            {
                filterToolStrip.Visible = true;
                toggleFilterBarButton.Image = DalroTor.Properties.Resources.up;

            }
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;
        ToolStripButton pageSetupButton;
        ToolStripButton printPreviewButton;
        ToolStripButton printButton;
        ToolStrip mainToolStrip;
        ToolStripSeparator toolStripSeparator;
        ToolStripButton refreshButton;
        ToolStripComboBox alignmentComboBox;
        SplitContainer splitContainer;
        /// <summary>
        /// The order of this list's 14 items is relied on by position in ShowReport, in the row
        /// array, the skipped sort entries 0 and 12 and the last-four footer checks. Reordering or
        /// adding items changes which data each column shows.
        /// </summary>
        CheckedListBox columnsCheckedListBox;
        WebBrowser reportBrowser;
        ToolStripButton excelExportButton;
        SaveFileDialog saveFileDialog;
        private ToolStrip filterToolStrip;
        private ToolStripLabel fromDateLabel;
        private ToolStripLabel toDateLabel;
        private ToolStripButton pdfExportButton;
        private ToolStripLabel quickSelectLabel;
        private ToolStripComboBox quickSelectComboBox;
        private ValdaLor.ToolStripEasyDateTime fromDatePicker;
        private ValdaLor.ToolStripEasyDateTime toDatePicker;
        private ToolStripLabel exchangerLabel;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox exchangerComboBox;
        private ToolStripLabel customerLabel;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox customerComboBox;
        private ToolStripLabel userLabel;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox userComboBox;
        private ValdaLor.Controls.ToolStripCheckBox showInTomanCheckBox;
        private ToolStripButton togglePanelButton;
        private ToolStripLabel coinLabel;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox coinComboBox;
        private GroupBox sortGroupBox;
        private TableLayoutPanel sortTableLayoutPanel;
        private Button level2OrderButton;
        private ComboBox level1ComboBox;
        private ComboBox level2ComboBox;
        private Button level1OrderButton;
        private Label columnNameLabel;
        private Label orderLabel;
        private Button searchButton;
        private StatusStrip columnsStatusStrip;
        private ToolStripButton selectAllButton;
        private ToolStripButton selectNoneButton;
        private ToolStripButton defaultColumnsButton;
        private ToolStripButton saveLayoutButton;
        private ToolTip toolTip;
        private ToolStripButton toggleFilterBarButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuySellReportForm));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.columnsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.columnsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.selectAllButton = new System.Windows.Forms.ToolStripButton();
            this.selectNoneButton = new System.Windows.Forms.ToolStripButton();
            this.defaultColumnsButton = new System.Windows.Forms.ToolStripButton();
            this.saveLayoutButton = new System.Windows.Forms.ToolStripButton();
            this.sortGroupBox = new System.Windows.Forms.GroupBox();
            this.sortTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.level2OrderButton = new System.Windows.Forms.Button();
            this.level1ComboBox = new System.Windows.Forms.ComboBox();
            this.level2ComboBox = new System.Windows.Forms.ComboBox();
            this.level1OrderButton = new System.Windows.Forms.Button();
            this.columnNameLabel = new System.Windows.Forms.Label();
            this.orderLabel = new System.Windows.Forms.Label();
            this.searchButton = new System.Windows.Forms.Button();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.togglePanelButton = new System.Windows.Forms.ToolStripButton();
            this.exchangerLabel = new System.Windows.Forms.ToolStripLabel();
            this.exchangerComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.coinLabel = new System.Windows.Forms.ToolStripLabel();
            this.coinComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.customerLabel = new System.Windows.Forms.ToolStripLabel();
            this.customerComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.userLabel = new System.Windows.Forms.ToolStripLabel();
            this.userComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
            this.fromDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
            this.toDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.quickSelectLabel = new System.Windows.Forms.ToolStripLabel();
            this.quickSelectComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.showInTomanCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.alignmentComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.excelExportButton = new System.Windows.Forms.ToolStripButton();
            this.pdfExportButton = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toggleFilterBarButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.columnsStatusStrip.SuspendLayout();
            this.sortGroupBox.SuspendLayout();
            this.sortTableLayoutPanel.SuspendLayout();
            this.filterToolStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            base.SuspendLayout();
            this.saveFileDialog.FileName = "Report";
            this.saveFileDialog.Filter = "Excel Files | *.xls";
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 50);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.columnsCheckedListBox);
            this.splitContainer.Panel1.Controls.Add(this.columnsStatusStrip);
            this.splitContainer.Panel1.Controls.Add(this.sortGroupBox);
            this.splitContainer.Panel1.Controls.Add(this.searchButton);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer.Panel2.Controls.Add(this.reportBrowser);
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer.Size = new System.Drawing.Size(1370, 383);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.TabIndex = 11;
            this.columnsCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsCheckedListBox.FormattingEnabled = true;
            this.columnsCheckedListBox.Items.AddRange(new object[] { "ردیف", "تاریخ", "شناسه معامله", "دروضعیت", "معادل", "روزمیلادی", "ساعت", "ثبت کننده", "کاربر سمت مشتری", "کاربر سمت صراف", "ارز", "کد معامله", "قیمت واحد به تومان", "بستانکاری به تومان" });
            this.columnsCheckedListBox.Location = new System.Drawing.Point(0, 171);
            this.columnsCheckedListBox.Name = "columnsCheckedListBox";
            this.columnsCheckedListBox.Size = new System.Drawing.Size(200, 190);
            this.columnsCheckedListBox.TabIndex = 10;
            this.columnsStatusStrip.Items.AddRange(new ToolStripItem[] { this.selectAllButton, this.selectNoneButton, this.defaultColumnsButton, this.saveLayoutButton });
            this.columnsStatusStrip.Location = new System.Drawing.Point(0, 361);
            this.columnsStatusStrip.Name = "statusStrip1";
            this.columnsStatusStrip.ShowItemToolTips = true;
            this.columnsStatusStrip.Size = new System.Drawing.Size(200, 22);
            this.columnsStatusStrip.TabIndex = 39;
            this.columnsStatusStrip.Text = "statusStrip1";
            this.selectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.selectAllButton.Image = DalroTor.Properties.Resources.CheckBox;
            this.selectAllButton.ImageTransparentColor = Color.Magenta;
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(23, 20);
            this.selectAllButton.ToolTipText = "انتخاب همه";
            this.selectAllButton.Click += new System.EventHandler(selectAllButton_Click);
            this.selectNoneButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.selectNoneButton.Image = DalroTor.Properties.Resources.Noncheck;
            this.selectNoneButton.ImageTransparentColor = Color.Magenta;
            this.selectNoneButton.Name = "selectNoneButton";
            this.selectNoneButton.Size = new System.Drawing.Size(23, 20);
            this.selectNoneButton.ToolTipText = "انتخاب هیچکدام";
            this.selectNoneButton.Click += new System.EventHandler(selectNoneButton_Click);
            this.defaultColumnsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.defaultColumnsButton.Image = DalroTor.Properties.Resources.Enable;
            this.defaultColumnsButton.ImageTransparentColor = Color.Magenta;
            this.defaultColumnsButton.Name = "defaultColumnsButton";
            this.defaultColumnsButton.Size = new System.Drawing.Size(23, 20);
            this.defaultColumnsButton.ToolTipText = "پیش فرض";
            this.defaultColumnsButton.Click += new System.EventHandler(defaultColumnsButton_Click);
            this.saveLayoutButton.Alignment = ToolStripItemAlignment.Right;
            this.saveLayoutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveLayoutButton.Image = DalroTor.Properties.Resources.save;
            this.saveLayoutButton.ImageTransparentColor = Color.Magenta;
            this.saveLayoutButton.Name = "saveLayoutButton";
            this.saveLayoutButton.Size = new System.Drawing.Size(23, 20);
            this.saveLayoutButton.ToolTipText = "ذخیره نمایش";
            this.saveLayoutButton.Click += new System.EventHandler(saveLayoutButton_Click);
            this.sortGroupBox.AutoSize = true;
            this.sortGroupBox.Controls.Add(this.sortTableLayoutPanel);
            this.sortGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.sortGroupBox.Location = new System.Drawing.Point(0, 60);
            this.sortGroupBox.Name = "sortGroupBox";
            this.sortGroupBox.Size = new System.Drawing.Size(200, 111);
            this.sortGroupBox.TabIndex = 38;
            this.sortGroupBox.TabStop = false;
            this.sortGroupBox.Text = "مرتب سازی و نمایش";
            this.sortTableLayoutPanel.AutoSize = true;
            this.sortTableLayoutPanel.ColumnCount = 2;
            this.sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.sortTableLayoutPanel.Controls.Add(this.level2OrderButton, 1, 2);
            this.sortTableLayoutPanel.Controls.Add(this.level1ComboBox, 0, 1);
            this.sortTableLayoutPanel.Controls.Add(this.level2ComboBox, 0, 2);
            this.sortTableLayoutPanel.Controls.Add(this.level1OrderButton, 1, 1);
            this.sortTableLayoutPanel.Controls.Add(this.columnNameLabel, 0, 0);
            this.sortTableLayoutPanel.Controls.Add(this.orderLabel, 1, 0);
            this.sortTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortTableLayoutPanel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.sortTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.sortTableLayoutPanel.Margin = new Padding(1);
            this.sortTableLayoutPanel.Name = "sortTableLayoutPanel";
            this.sortTableLayoutPanel.Padding = new Padding(0, 3, 0, 3);
            this.sortTableLayoutPanel.RowCount = 3;
            this.sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sortTableLayoutPanel.Size = new System.Drawing.Size(194, 91);
            this.sortTableLayoutPanel.TabIndex = 23;
            this.level2OrderButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level2OrderButton.Image = DalroTor.Properties.Resources.up;
            this.level2OrderButton.Location = new System.Drawing.Point(1, 59);
            this.level2OrderButton.Margin = new Padding(1);
            this.level2OrderButton.Name = "level2OrderButton";
            this.level2OrderButton.Size = new System.Drawing.Size(48, 28);
            this.level2OrderButton.TabIndex = 32;
            this.level2OrderButton.UseVisualStyleBackColor = true;
            this.level2OrderButton.Click += new System.EventHandler(level2OrderButton_Click);
            this.level1ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level1ComboBox.DropDownHeight = 300;
            this.level1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.level1ComboBox.DropDownWidth = 142;
            this.level1ComboBox.FormattingEnabled = true;
            this.level1ComboBox.IntegralHeight = false;
            this.level1ComboBox.Location = new System.Drawing.Point(51, 29);
            this.level1ComboBox.Margin = new Padding(1);
            this.level1ComboBox.Name = "level1ComboBox";
            this.level1ComboBox.Size = new System.Drawing.Size(142, 22);
            this.level1ComboBox.TabIndex = 30;
            this.level2ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level2ComboBox.DropDownHeight = 300;
            this.level2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.level2ComboBox.FormattingEnabled = true;
            this.level2ComboBox.IntegralHeight = false;
            this.level2ComboBox.Location = new System.Drawing.Point(51, 59);
            this.level2ComboBox.Margin = new Padding(1);
            this.level2ComboBox.Name = "level2ComboBox";
            this.level2ComboBox.Size = new System.Drawing.Size(142, 22);
            this.level2ComboBox.TabIndex = 29;
            this.level1OrderButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level1OrderButton.Image = DalroTor.Properties.Resources.up;
            this.level1OrderButton.Location = new System.Drawing.Point(1, 29);
            this.level1OrderButton.Margin = new Padding(1);
            this.level1OrderButton.Name = "level1OrderButton";
            this.level1OrderButton.Size = new System.Drawing.Size(48, 28);
            this.level1OrderButton.TabIndex = 31;
            this.level1OrderButton.UseVisualStyleBackColor = true;
            this.level1OrderButton.Click += new System.EventHandler(level1OrderButton_Click);
            this.columnNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnNameLabel.Location = new System.Drawing.Point(53, 3);
            this.columnNameLabel.Name = "columnNameLabel";
            this.columnNameLabel.Size = new System.Drawing.Size(138, 25);
            this.columnNameLabel.TabIndex = 34;
            this.columnNameLabel.Text = "نام ستون";
            this.columnNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.orderLabel.AutoSize = true;
            this.orderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderLabel.Location = new System.Drawing.Point(1, 4);
            this.orderLabel.Margin = new Padding(1);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(48, 23);
            this.orderLabel.TabIndex = 35;
            this.orderLabel.Text = "ترتیب ";
            this.orderLabel.TextAlign = ContentAlignment.MiddleRight;
            this.searchButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchButton.Image = DalroTor.Properties.Resources.Search;
            this.searchButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.searchButton.Location = new System.Drawing.Point(0, 0);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(200, 60);
            this.searchButton.TabIndex = 37;
            this.searchButton.Text = "جستوجو";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(searchButton_Click);
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.Location = new System.Drawing.Point(0, 0);
            this.reportBrowser.MinimumSize = new Size(20, 20);
            this.reportBrowser.Name = "reportBrowser";
            this.reportBrowser.Size = new System.Drawing.Size(1166, 383);
            this.reportBrowser.TabIndex = 9;
            this.filterToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.filterToolStrip.Items.AddRange(new ToolStripItem[] { this.togglePanelButton, this.exchangerLabel, this.exchangerComboBox, this.coinLabel, this.coinComboBox, this.customerLabel, this.customerComboBox, this.userLabel, this.userComboBox, this.fromDateLabel, this.fromDatePicker, this.toDateLabel, this.toDatePicker, this.quickSelectLabel, this.quickSelectComboBox, this.showInTomanCheckBox });
            this.filterToolStrip.Location = new System.Drawing.Point(0, 25);
            this.filterToolStrip.Name = "toolStrip2";
            this.filterToolStrip.Size = new System.Drawing.Size(1370, 25);
            this.filterToolStrip.TabIndex = 12;
            this.filterToolStrip.Text = "toolStrip2";
            this.togglePanelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.togglePanelButton.Image = DalroTor.Properties.Resources.fullsize;
            this.togglePanelButton.ImageTransparentColor = Color.Magenta;
            this.togglePanelButton.Name = "togglePanelButton";
            this.togglePanelButton.Size = new System.Drawing.Size(23, 22);
            this.togglePanelButton.Click += new System.EventHandler(togglePanelButton_Click);
            this.exchangerLabel.Name = "exchangerLabel";
            this.exchangerLabel.Size = new System.Drawing.Size(45, 22);
            this.exchangerLabel.Text = "از تاریخ";
            this.exchangerComboBox.FlatStyle = FlatStyle.Standard;
            this.exchangerComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.exchangerComboBox.HighlightMatches = false;
            this.exchangerComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.exchangerComboBox.Name = "exchangerComboBox";
            this.exchangerComboBox.Size = new System.Drawing.Size(120, 25);
            this.coinLabel.Name = "coinLabel";
            this.coinLabel.Size = new System.Drawing.Size(78, 22);
            this.coinLabel.Text = "صراف طرف حساب";
            this.coinComboBox.FlatStyle = FlatStyle.Standard;
            this.coinComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.coinComboBox.HighlightMatches = false;
            this.coinComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.coinComboBox.Name = "coinComboBox";
            this.coinComboBox.Size = new System.Drawing.Size(120, 25);
            this.customerLabel.Name = "customerLabel";
            this.customerLabel.Size = new System.Drawing.Size(45, 22);
            this.customerLabel.Text = "ارز معاملاتی";
            this.customerComboBox.DropDownHeight = 300;
            this.customerComboBox.DropDownWidth = 250;
            this.customerComboBox.FlatStyle = FlatStyle.Standard;
            this.customerComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.customerComboBox.HighlightMatches = false;
            this.customerComboBox.IntegralHeight = false;
            this.customerComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.customerComboBox.Name = "customerComboBox";
            this.customerComboBox.Size = new System.Drawing.Size(120, 25);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(31, 22);
            this.userLabel.Text = "مشتری";
            this.userComboBox.DropDownHeight = 300;
            this.userComboBox.FlatStyle = FlatStyle.Standard;
            this.userComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.userComboBox.HighlightMatches = false;
            this.userComboBox.IntegralHeight = false;
            this.userComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Size = new System.Drawing.Size(120, 25);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(44, 22);
            this.fromDateLabel.Text = "ثبت کننده";
            this.fromDatePicker.BackColor = SystemColors.Window;
            this.fromDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            this.fromDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.fromDatePicker.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fromDatePicker.ForeColor = SystemColors.WindowText;
            this.fromDatePicker.Name = "fromDatePicker";
            this.fromDatePicker.RightToLeft = RightToLeft.No;
            this.fromDatePicker.Size = new System.Drawing.Size(100, 22);
            this.fromDatePicker.UsePersianFormat = true;
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Size = new System.Drawing.Size(44, 22);
            this.toDateLabel.Text = "تا تاریخ";
            this.toDatePicker.BackColor = SystemColors.Window;
            this.toDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            this.toDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.toDatePicker.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toDatePicker.ForeColor = SystemColors.WindowText;
            this.toDatePicker.Name = "toDatePicker";
            this.toDatePicker.RightToLeft = RightToLeft.No;
            this.toDatePicker.Size = new System.Drawing.Size(100, 22);
            this.toDatePicker.UsePersianFormat = true;
            this.quickSelectLabel.Name = "quickSelectLabel";
            this.quickSelectLabel.Size = new System.Drawing.Size(61, 22);
            this.quickSelectLabel.Text = "انتخاب سریع";
            this.quickSelectComboBox.AutoSize = false;
            this.quickSelectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.quickSelectComboBox.FlatStyle = FlatStyle.Standard;
            this.quickSelectComboBox.Font = new Font("Tahoma", 9F);
            this.quickSelectComboBox.Items.AddRange(new object[] { "امروز", "دیروز", "یکهفته گذشته", "این ماه", "ماه قبل", "سال جاری", "سال مالی", "نام دلخواه" });
            this.quickSelectComboBox.Name = "quickSelectComboBox";
            this.quickSelectComboBox.Size = new System.Drawing.Size(80, 22);
            this.quickSelectComboBox.SelectedIndexChanged += new System.EventHandler(quickSelectComboBox_SelectedIndexChanged);
            this.showInTomanCheckBox.BackColor = Color.Transparent;
            this.showInTomanCheckBox.Checked = true;
            this.showInTomanCheckBox.CheckState = CheckState.Checked;
            this.showInTomanCheckBox.Font = new Font("Tahoma", 9F);
            this.showInTomanCheckBox.Margin = new Padding(0, 1, 3, 2);
            this.showInTomanCheckBox.Name = "showInTomanCheckBox";
            this.showInTomanCheckBox.Size = new System.Drawing.Size(106, 22);
            this.showInTomanCheckBox.Text = "نمایش به تومان";
            this.mainToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] { this.printButton, this.printPreviewButton, this.pageSetupButton, this.toolStripSeparator, this.alignmentComboBox, this.refreshButton, this.excelExportButton, this.pdfExportButton, this.toggleFilterBarButton });
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "toolStrip1";
            this.mainToolStrip.Size = new System.Drawing.Size(1370, 25);
            this.mainToolStrip.TabIndex = 7;
            this.mainToolStrip.Text = "toolStrip1";
            this.printButton.Image = DalroTor.Properties.Resources.PrinterSetting;
            this.printButton.ImageTransparentColor = Color.Magenta;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(49, 22);
            this.printButton.Text = "چاپ";
            this.printButton.ToolTipText = "چاپ گزارش";
            this.printButton.Click += new System.EventHandler(printButton_Click);
            this.printPreviewButton.Image = DalroTor.Properties.Resources.PrinterView;
            this.printPreviewButton.ImageTransparentColor = Color.Magenta;
            this.printPreviewButton.Name = "printPreviewButton";
            this.printPreviewButton.Size = new System.Drawing.Size(87, 22);
            this.printPreviewButton.Text = "پیش نمایش چاپ";
            this.printPreviewButton.ToolTipText = "پیش نمایش چاپ گزارش";
            this.printPreviewButton.Click += new System.EventHandler(printPreviewButton_Click);
            this.pageSetupButton.Image = DalroTor.Properties.Resources.PageSetup;
            this.pageSetupButton.ImageTransparentColor = Color.Magenta;
            this.pageSetupButton.Name = "pageSetupButton";
            this.pageSetupButton.Size = new System.Drawing.Size(101, 22);
            this.pageSetupButton.Text = "تنظیم صفحه";
            this.pageSetupButton.Click += new System.EventHandler(pageSetupButton_Click);
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            this.alignmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.alignmentComboBox.FlatStyle = FlatStyle.Standard;
            this.alignmentComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.alignmentComboBox.Items.AddRange(new object[] { "راست چین", "چپ چین" });
            this.alignmentComboBox.Name = "alignmentComboBox";
            this.alignmentComboBox.Size = new System.Drawing.Size(75, 25);
            this.refreshButton.Image = DalroTor.Properties.Resources.FindA;
            this.refreshButton.ImageTransparentColor = Color.Magenta;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(60, 22);
            this.refreshButton.Text = "بروزرسانی";
            this.refreshButton.ToolTipText = "بروزرسانی گزارش";
            this.refreshButton.Click += new System.EventHandler(searchButton_Click);
            this.excelExportButton.Image = DalroTor.Properties.Resources.Page_white_excel;
            this.excelExportButton.ImageTransparentColor = Color.Magenta;
            this.excelExportButton.Name = "excelExportButton";
            this.excelExportButton.Size = new System.Drawing.Size(102, 22);
            this.excelExportButton.Text = "خروجی اکسل";
            this.excelExportButton.ToolTipText = "ایجاد فایل اکسل شامل اطلاعات گزارش";
            this.excelExportButton.Click += new System.EventHandler(excelExportButton_Click);
            this.pdfExportButton.Image = DalroTor.Properties.Resources.Page_white_acrobat;
            this.pdfExportButton.ImageTransparentColor = Color.Magenta;
            this.pdfExportButton.Name = "pdfExportButton";
            this.pdfExportButton.Size = new System.Drawing.Size(92, 22);
            this.pdfExportButton.Text = "خروجی PDF";
            this.pdfExportButton.ToolTipText = "ایجاد فایل PDF شامل اطلاعات گزارش";
            this.pdfExportButton.Click += new System.EventHandler(pdfExportButton_Click);
            this.toggleFilterBarButton.Alignment = ToolStripItemAlignment.Right;
            this.toggleFilterBarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toggleFilterBarButton.Image = DalroTor.Properties.Resources.up;
            this.toggleFilterBarButton.ImageScaling = ToolStripItemImageScaling.None;
            this.toggleFilterBarButton.ImageTransparentColor = Color.Magenta;
            this.toggleFilterBarButton.Name = "toggleFilterBarButton";
            this.toggleFilterBarButton.Size = new System.Drawing.Size(23, 22);
            this.toggleFilterBarButton.Click += new System.EventHandler(toggleFilterBarButton_Click);
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1370, 433);
            base.Controls.Add(this.splitContainer);
            base.Controls.Add(this.filterToolStrip);
            base.Controls.Add(this.mainToolStrip);
            base.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            base.KeyPreview = true;
            base.Name = "BuySellReportForm";
            this.Text = "گزارش خرید و فروش";
            base.Load += new System.EventHandler(BuySellReportForm_Load);
            base.KeyDown += new KeyEventHandler(BuySellReportForm_KeyDown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.columnsStatusStrip.ResumeLayout(false);
            this.columnsStatusStrip.PerformLayout();
            this.sortGroupBox.ResumeLayout(false);
            this.sortGroupBox.PerformLayout();
            this.sortTableLayoutPanel.ResumeLayout(false);
            this.sortTableLayoutPanel.PerformLayout();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion



        #region Nested Types

        /// <summary>
        /// A combo entry that keeps the database id next to the display text. ToString returns
        /// Name, so the combos show the name while the filters read Id.
        /// </summary>
        struct ComboItem
        {
            public int Id;
            public string Name;
            public override string ToString()
            {
                return Name;
            }
        }

        #endregion
    }
}
