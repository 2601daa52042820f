/*
 * Lists records from an Access database in a filterable WinForms grid and works out a cost and
 * profit for each row from earlier entries, using first-in, average or last-in costing. On load
 * the form fills its filter combo boxes from the distribution-center, category and index tables.
 * ApplyFilters then reloads every tbl_EC_Factors row into ECFactorList, reads the display options,
 * builds a WHERE fragment from the combo boxes and runs one grouped query. Each result row becomes
 * a ListViewItem whose cost comes from TotalECPaymentF or FactorTotalF. Those items are kept in
 * ECListData, so the search box filters them in memory without querying. Toolbar buttons and Ctrl
 * shortcuts act on the selected row through the FactorID held in its Tag, and most of them call
 * ApplyFilters again when their dialog returns OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DalroTor.Help;
using DalroTor.Setting;
using DalroTor.Products;
using Common;
using PersianDateUtilities;
namespace DalroTor.Factor
{
    /// <summary>
    /// On the normal path every database step opens the shared AccessDatabase.Connection through
    /// Utils.OpenConnection and closes it again before returning, so no connection stays open
    /// between user actions.
    /// </summary>
    public class CurrentECListForm : LocalSoftForm
    {
        /// <summary>
        /// Entry of a filter combo box. ToString returns Title, so the combo shows Title, while
        /// ApplyFilters casts SelectedItem back to read Id. DisplayName is set only for categories,
        /// where it holds the joined ind_Title.
        /// </summary>
        private struct ProductOption
        {
            public int Id;
            public string Title;
            public string DisplayName;
            public override string ToString()
            {
                return Title;
            }
        }
        /// <summary>
        /// One tbl_EC_Factors row as loaded by ApplyFilters: ProductId holds ecfct_ID, SourceId
        /// ecfct_FactorID, AccountId ecfct_ParentID, Quantity ecfct_Value and TotalCost
        /// ecfct_Price. The costing methods match lots on these three ids.
        /// </summary>
        private struct StockLot
        {
            public int ProductId;
            public int SourceId;
            public int AccountId;
            public DateTime PurchaseDate;
            public double Quantity;
            public double TotalCost;
        }
        /// <summary>
        /// Distribution-center entries read on load; each one is also added to IKOComboBox.
        /// </summary>
        private List<ProductOption> OriginECKOList;
        /// <summary>
        /// Category entries carrying their index title in DisplayName;
        /// ECCategoryComboBox_SelectedIndexChanged searches this list by Title.
        /// </summary>
        private List<ProductOption> OriginECCategoryList;
        /// <summary>
        /// Index entries read from tbl_EC_Indices; each one is also added to ICategoryComboBox.
        /// </summary>
        private List<ProductOption> OriginECUnitList;
        /// <summary>
        /// Every tbl_EC_Factors row in ascending ecfct_Date order, rebuilt on each ApplyFilters.
        /// The costing methods rely on that order to walk lots oldest first or newest first.
        /// </summary>
        private List<StockLot> ECFactorList;
        /// <summary>
        /// All rows built by the last ApplyFilters. FilterFunction re-adds rows from here, so the
        /// search box never queries the database.
        /// </summary>
        private List<ListViewItem> ECListData;
        /// <summary>
        /// Set from the first $-separated field of opt_PercentData; when true, rows are tinted by
        /// their profit percentage.
        /// </summary>
        private bool ECDiagramState;
        /// <summary>
        /// Profit percentage at or above which a row turns light green; at 1.5 times this value it
        /// turns dark green.
        /// </summary>
        private double FirstLimitPercentValue;
        /// <summary>
        /// Profit percentage at or below which a row turns pink, unless a green rule matched first;
        /// at 1.5 times this value it turns a deeper red.
        /// </summary>
        private double SecoundLimitPercentValue;
        /// <summary>
        /// Costing mode read from opt_PercentData. Mode 0 walks matching lots oldest first, mode 1
        /// uses their average cost and mode 2 walks them newest first. Any other value makes both
        /// costing methods return 0.
        /// </summary>
        private int DisplayModeFactorIndex;
        private IContainer components;
        public CurrentECListForm()
        {
            OriginECKOList = new List<ProductOption>();
            OriginECCategoryList = new List<ProductOption>();
            OriginECUnitList = new List<ProductOption>();
            ECFactorList = new List<StockLot>();

            ECListData = new List<ListViewItem>();
            ECDiagramState = false;
            FirstLimitPercentValue = 0d;
            SecoundLimitPercentValue = 0d;
            DisplayModeFactorIndex = 0;
            components = null;
            InitializeComponent();

            ControlTools.SetFormFont(this);
            // Only the value 1 calls ControlTools.SetToolStripImage on MainToolBar; with any other
            // value the designer's 48 by 48 image scaling stands.
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(MainToolBar);
            }
            Utils.EditListViewCurrency(ref MaxListView);
            // Buttons are hidden and disabled together. FilterECListting checks Enabled before
            // firing Ctrl+B and Ctrl+S, so a blocked button also loses its shortcut.
            if (ControlTools.BlockMenu("ثبت جدید"))
            {
                NewECToolButton.Visible = NewECToolButton.Enabled = false;
            }
            if (ControlTools.BlockMenu("واگذاری"))
            {
                SellECToolButton.Visible = SellECToolButton.Enabled = false;
            }
        }
        /// <summary>
        /// Each filter combo gets a placeholder at index 0 that means no filter. ApplyFilters
        /// builds a clause only when SelectedIndex is above 0, so the placeholders must stay first.
        /// </summary>
        private void CurrentECListForm_Load(object sender, EventArgs e)
        {
            ECCategoryComboBox.Items.Add("[همه انواع خدمات و کالا]");
            IKOComboBox.Items.Add("[همه انواع واحد تجاری]");
            ICategoryComboBox.Items.Add("[همه رده های خدمات و کالا]");
            ECUnitComboBox.Items.Add("[همه واحدها]");
            // After its placeholder the unit combo holds only these two fixed strings.
            // ApplyFilters matches the chosen text against ind_Title rather than an id.
            ECUnitComboBox.Items.Add("ریال");
            ECUnitComboBox.Items.Add("تومان");

            // The three readers run one after another on the shared connection, and each is closed
            // before the next command executes.
            Utils.OpenConnection();
            String Command = "SELECT * FROM tbl_DistributionCenter";
            OleDbCommand Instruction = new OleDbCommand(Command, AccessDatabase.Connection);
            OleDbDataReader DataReader = Instruction.ExecuteReader();
            while (DataReader.Read())
            {
                ProductOption NewItem = new ProductOption();
                NewItem.Id = (int)DataReader["dc_ID"];
                NewItem.Title = DataReader["dc_Name"].ToString();
                // With ShowMobile set to 2 and a non-empty dc_Code, the code is appended after a
                // bar, so a center named A with code 7 shows as "A | 7".
                if (Utils.DisplayData.ShowMobile == 2 && DataReader["dc_Code"].ToString() != "")
                {
                    NewItem.Title += $@" | {DataReader["dc_Code"].ToString()}";
                }
                OriginECKOList.Add(NewItem);
                IKOComboBox.Items.Add(NewItem);
            }
            DataReader.Close();

            // Listing both tables makes this an inner join: only categories whose ecat_IndexID
            // matches an index row are loaded, and each one carries that index's title as
            // DisplayName.
            Command = "SELECT tbl_EC_Categories.*, tbl_EC_Indices.ind_Title FROM tbl_EC_Categories,tbl_EC_Indices WHERE ecat_IndexID=ind_ID";
            Instruction = new OleDbCommand(Command, AccessDatabase.Connection);
            DataReader = Instruction.ExecuteReader();
            while (DataReader.Read())
            {
                ProductOption NewItem = new ProductOption();
                NewItem.Id = (int)DataReader["ecat_ID"];
                NewItem.Title = DataReader["ecat_Title"].ToString();
                NewItem.DisplayName = DataReader["ind_Title"].ToString();
                OriginECCategoryList.Add(NewItem);
                ECCategoryComboBox.Items.Add(NewItem);
            }
            DataReader.Close();

            Command = "SELECT * FROM tbl_EC_Indices";
            Instruction = new OleDbCommand(Command, AccessDatabase.Connection);
            DataReader = Instruction.ExecuteReader();
            while (DataReader.Read())
            {
                ProductOption NewItem = new ProductOption();
                NewItem.Id = (int)DataReader["ind_ID"];
                NewItem.Title = DataReader["ind_Title"].ToString();

                OriginECUnitList.Add(NewItem);
                ICategoryComboBox.Items.Add(NewItem);
            }
            DataReader.Close();

            // Closed before the SelectedIndex assignments below, which raise SelectedIndexChanged,
            // and before ApplyFilters opens the connection again.
            AccessDatabase.Connection.Close();

            ECUnitComboBox.SelectedIndex = 0;
            // Setting the category to index 0 fires ECCategoryComboBox_SelectedIndexChanged, which
            // resets the unit combo to its placeholder and enables it.
            ECCategoryComboBox.SelectedIndex = 0;
            IKOComboBox.SelectedIndex = 0;
            ICategoryComboBox.SelectedIndex = 0;

            // First load of the grid, with every filter at its placeholder.
            ApplyFilters();
        }
        /// <summary>
        /// Rebuilds the grid from the database using the current filters. The list is hidden during
        /// the rebuild and the status labels are made visible. Later steps hide the labels again
        /// when the rows mix units or no unit is known.
        /// </summary>
        private void ApplyFilters()
        {
            MaxListView.Visible = false;
            MaxListView.Items.Clear();
            ECListData.Clear();
            ControlStatusCategory(InfoStatusStrip, true);
            Utils.OpenConnection();

            // Reloaded on every call because the costing methods read lots only from memory. The
            // ORDER BY ecfct_Date gives them their oldest-first order.
            ECFactorList.Clear();
            String GetECFactorsCommand = "SELECT * FROM tbl_EC_Factors ORDER BY ecfct_Date";
            OleDbCommand GetECFactorsInstruction = new OleDbCommand(GetECFactorsCommand, AccessDatabase.Connection);
            OleDbDataReader GetECFactorsDataReader = GetECFactorsInstruction.ExecuteReader();
            while (GetECFactorsDataReader.Read())
            {
                StockLot NewItem = new StockLot();
                NewItem.ProductId = (int)GetECFactorsDataReader["ecfct_ID"];
                NewItem.SourceId = (int)GetECFactorsDataReader["ecfct_FactorID"];
                NewItem.AccountId = (int)GetECFactorsDataReader["ecfct_ParentID"];
                // Values are parsed from their string forms, so an ecfct_Date, ecfct_Value or
                // ecfct_Price that does not parse under the current culture throws here.
                NewItem.PurchaseDate = DateTime.Parse(GetECFactorsDataReader["ecfct_Date"].ToString());
                NewItem.Quantity = double.Parse(GetECFactorsDataReader["ecfct_Value"].ToString());
                NewItem.TotalCost = double.Parse(GetECFactorsDataReader["ecfct_Price"].ToString());

                ECFactorList.Add(NewItem);
            }
            GetECFactorsDataReader.Close();

            // Reads opt_PercentData from options row 1 as four $-separated fields: diagram flag,
            // first limit, second limit and costing mode. For example "1$20$-10$0" turns tinting
            // on with limits 20 and -10 and selects oldest-first costing. A string with fewer than
            // four fields throws IndexOutOfRangeException at the missing index.
            String GetECOptionsCommand = "SELECT * FROM tbl_EC_Options WHERE opt_ID=1";
            OleDbCommand GetECOptionsInstruction = new OleDbCommand(GetECOptionsCommand, AccessDatabase.Connection);
            OleDbDataReader GetECOptionDataReader = GetECOptionsInstruction.ExecuteReader();
            GetECOptionDataReader.Read();
            ECDiagramState = false;
            string[] Data = GetECOptionDataReader["opt_PercentData"].ToString().Split('$');
            // Only the exact text "1" enables tinting; any other value leaves it off.
            if (Data[0] == "1") { ECDiagramState = true; }
            FirstLimitPercentValue = double.Parse(Data[1]);
            SecoundLimitPercentValue = double.Parse(Data[2]);
            DisplayModeFactorIndex = int.Parse(Data[3]);
            GetECOptionDataReader.Close();

            // Each filter below yields either a clause ending in " AND " or an empty string. The
            // try/catch blocks swallow any failure, such as the cast on SelectedItem, and leave
            // that filter empty.
            string UnitCommand = "";
            if (ECUnitComboBox.SelectedIndex > 0)
            {
                try
                {
                    // Matches by index title rather than by id, since the unit combo holds plain
                    // strings. Single quotes are doubled for the SQL literal.
                    UnitCommand = "tbl_EC_Factors.ecfct_IndexID IN (SELECT ind_ID FROM tbl_EC_Indices WHERE ind_Title='" + ECUnitComboBox.SelectedItem?.ToString().Replace("'", "''") + "') AND ";
                }
                catch { }
            }

            string CategoryCommand = "";
            // Summary mode ignores the category filter, which is why
            // SummaryModeCheck_CheckedChanged disables the category combo.
            if (ECCategoryComboBox.SelectedIndex > 0 && SummaryModeCheck.Checked == false)
            {
                try
                {
                    ProductOption SelectedCategory = (ProductOption)ECCategoryComboBox.SelectedItem;
                    CategoryCommand = "tbl_EC_Factors.ecfct_CategoryID=" + SelectedCategory.Id.ToString() + " AND ";
                }
                catch { }
            }

            string IKOCommand = "";
            if (IKOComboBox.SelectedIndex > 0)
            {
                try
                {
                    ProductOption SelectedIKO = (ProductOption)IKOComboBox.SelectedItem;
                    IKOCommand = "tbl_EC_Factors.ecfct_DC_ID=" + SelectedIKO.Id.ToString() + " AND ";
                }
                catch { }
            }

            string IndexCommand = "";
            if (ICategoryComboBox.SelectedIndex > 0)
            {
                try
                {
                    ProductOption SelectedIndex = (ProductOption)ICategoryComboBox.SelectedItem;
                    IndexCommand = "tbl_EC_Factors.ecfct_IndexID=" + SelectedIndex.Id.ToString() + " AND ";
                }
                catch { }
            }

            // FilterCommand starts with " AND " so that it chains onto the join conditions in
            // FactorSQLMakerFunction. "1=1 AND " is appended last so there is always a final " AND
            // " for the Remove below to strip, even with no filters.
            string ClosingCommand = "1=1 AND ";
            string FilterCommand = " AND ";
            // SumFilterCommand serves the totals queries, which read tbl_EC_Factors alone, so the
            // table prefix is removed from each clause.
            string SumFilterCommand = " WHERE ecfct_FactorTypeID=9 AND ";
            if (UnitCommand != "")
            {
                FilterCommand += UnitCommand;
                SumFilterCommand += UnitCommand.Replace("tbl_EC_Factors.", "");
            }
            if (CategoryCommand != "")
            {
                FilterCommand += CategoryCommand;
                // The category clause has its prefix replaced with a space rather than nothing;
                // either way the clause stays valid SQL.
                SumFilterCommand += CategoryCommand.Replace("tbl_EC_Factors.", " ");
            }
            if (IKOCommand != "")
            {
                FilterCommand += IKOCommand;
                SumFilterCommand += IKOCommand.Replace("tbl_EC_Factors.", "");
            }
            // The index filter is not added to SumFilterCommand, because the totals queries only
            // run when ICategoryComboBox is on its placeholder.
            if (IndexCommand != "")
            {
                FilterCommand += IndexCommand;
            }
            FilterCommand += ClosingCommand;
            // Remove(Length - 4) drops the trailing "AND ". With no filters, FilterCommand becomes
            // " AND 1=1 ". With category 5 it becomes " AND tbl_EC_Factors.ecfct_CategoryID=5 AND
            // 1=1 ". With no filters, SumFilterCommand becomes " WHERE ecfct_FactorTypeID=9 ".
            FilterCommand = FilterCommand.Remove(FilterCommand.Length - 4);
            SumFilterCommand = SumFilterCommand.Remove(SumFilterCommand.Length - 4);
            // Unfiltered sum of ecfct_Value over the whole table. On an empty table Sum returns
            // NULL, which reads as an empty string and leaves the total at 0.
            double AllSumQuantities = 0;
            GetECFactorsCommand = "SELECT Sum(ecfct_Value) AS sumSum FROM tbl_EC_Factors";
            GetECFactorsInstruction = new OleDbCommand(GetECFactorsCommand, AccessDatabase.Connection);
            GetECFactorsDataReader = GetECFactorsInstruction.ExecuteReader();
            if (GetECFactorsDataReader.HasRows)
            {
                GetECFactorsDataReader.Read();
                if (GetECFactorsDataReader["sumSum"].ToString() != "")
                {
                    AllSumQuantities = double.Parse(GetECFactorsDataReader["sumSum"].ToString());
                }
            }
            GetECFactorsDataReader.Close();


            // The grouped query yields one row per distinct set of selected columns, and the loop
            // below turns its rows into grid items.
            String GetECInfoCommand = FactorSQLMakerFunction(FilterCommand);
            GetECFactorsInstruction = new OleDbCommand(GetECInfoCommand, AccessDatabase.Connection);
            GetECFactorsDataReader = GetECFactorsInstruction.ExecuteReader();
            // BySumAll and BySumB total the per-row price sums and profits for the status bar.
            // ByLastUnit keeps the first row's ecfct_IndexID text, and SingleUnitPrice stays true
            // until that first row is seen. ECUnitState turns false as soon as a later row has
            // different text.
            double BySumAll = 0, BySumB = 0;
            bool ECUnitState = true, SingleUnitPrice = true;
            String ByLastUnit = "";
            while (GetECFactorsDataReader.Read())
            {
                // Rows whose ecfct_IndexID text equals their ind_Title add nothing to the grid or
                // to the totals.
                if (GetECFactorsDataReader["ecfct_IndexID"].ToString() == GetECFactorsDataReader["ind_Title"].ToString())
                {
                }
                else
                {
                    if (SingleUnitPrice)
                    {
                        ByLastUnit = GetECFactorsDataReader["ecfct_IndexID"].ToString();
                        SingleUnitPrice = false;
                    }
                    if (ByLastUnit != GetECFactorsDataReader["ecfct_IndexID"].ToString())
                    {
                        ECUnitState = false;
                    }
                    // sumSum and sumPriceSum are the grouped sums produced by
                    // FactorSQLMakerFunction.
                    double BYSumQuantity = double.Parse(GetECFactorsDataReader["sumSum"].ToString()), BYSumPrice = double.Parse(GetECFactorsDataReader["sumPriceSum"].ToString());
                    // Rows whose ecfct_IndexID text equals the literal the unit combo offers at
                    // index 2 are divided by the table-wide quantity sum. For example, sums of 50
                    // and 400 with AllSumQuantities 200 become 0.25 and 2. An empty table gives 0
                    // instead of dividing by zero.
                    if (GetECFactorsDataReader["ecfct_IndexID"].ToString() == "تومان")
                    {
                        if (AllSumQuantities != 0)
                        {
                            BYSumQuantity /= AllSumQuantities;
                            BYSumPrice /= AllSumQuantities;
                        }
                        else
                        {
                            BYSumQuantity = 0;
                            BYSumPrice = 0;
                        }
                    }
                    // Sized from the column count, so the grid's 12 columns fix indexes 0 to 11.
                    // The action handlers read SubItems back by these same positions.
                    string[] Operation = new string[MaxListView.Columns.Count];
                    Operation[0] = GetECFactorsDataReader["ecfct_IndexID"].ToString();
                    // In summary mode, column 1 shows a fixed placeholder instead of dc_Name.
                    if (!SummaryModeCheck.Checked)
                    {
                        Operation[1] = GetECFactorsDataReader["dc_Name"].ToString();
                    }
                    else
                    {
                        Operation[1] = "[نمایش خلاصه]";
                    }
                    Operation[2] = GetECFactorsDataReader["ecat_IndexID"].ToString();
                    Operation[3] = GetECFactorsDataReader["ind_Title"].ToString();
                    Operation[4] = Utils.ToNumberStringList(double.Parse(GetECFactorsDataReader["ecfct_Value"].ToString()), false);
                    Operation[5] = Utils.ToNumberStringList(BYSumQuantity, true);
                    // ecfct_Price is shown with two decimals; a value that fails to parse leaves
                    // the cell empty instead of aborting the load.
                    try
                    {
                        Operation[6] = double.Parse(GetECFactorsDataReader["ecfct_Price"].ToString()).ToString("N2");
                    }
                    catch
                    {
                        Operation[6] = "";
                    }
                    // The cost of ecfct_Value units comes from the in-memory lots. Summary mode
                    // uses FactorTotalF, which ignores SourceId, and normal mode uses
                    // TotalECPaymentF. The unboxing casts need the columns to hold exactly Int32
                    // and Double values, or they throw.
                    double Total = 0;
                    if (SummaryModeCheck.Checked)
                    {
                        Total = FactorTotalF((int)GetECFactorsDataReader["ecfct_FactorID"], (int)GetECFactorsDataReader["ind_ID"], (double)GetECFactorsDataReader["ecfct_Value"]);
                    }
                    else
                    {
                        // The arguments go in as FactorID = ecfct_FactorID, IndexID =
                        // ecfct_CategoryID and CategoryID = ind_ID. TotalECPaymentF compares them
                        // with ProductId, SourceId and AccountId in that order.
                        Total = TotalECPaymentF((int)GetECFactorsDataReader["ecfct_FactorID"], (int)GetECFactorsDataReader["ecfct_CategoryID"], (int)GetECFactorsDataReader["ind_ID"], (double)GetECFactorsDataReader["ecfct_Value"]);
                    }
                    // Column 7 is cost per unit, Total divided by ecfct_Value; a zero ecfct_Value
                    // gives Infinity or NaN here.
                    Operation[7] = Utils.ToNumberStringList((Total / double.Parse(GetECFactorsDataReader["ecfct_Value"].ToString())), true);
                    Operation[8] = Utils.ToNumberStringList(BYSumPrice, true);
                    Operation[9] = Utils.ToNumberStringList(Total, true);
                    // Profit is the grouped price sum minus the computed cost, for example 500 -
                    // 400 = 100.
                    double Profit = BYSumPrice - Total;
                    Operation[10] = Utils.ToNumberStringList(Profit, true);
                    Color BackColor = Color.White;
                    // Percent is profit over cost, so 100 / 400 * 100 = 25. A zero cost shows
                    // "----" instead and, with tinting on, gets the dark green.
                    if (Total != 0)
                    {
                        double Percent = (Profit) / Total * 100d;
                        Operation[11] = Percent.ToString("N2");
                        // The rules are checked top to bottom and the first match wins. With
                        // limits 20 and -10: 30 or more is dark green, 20 up to 30 light green,
                        // -15 or less deep red, above -15 up to -10 pink, and anything in between
                        // stays white.
                        if (ECDiagramState)
                        {
                            if (Percent >= FirstLimitPercentValue * 1.5)
                            {
                                BackColor = Color.FromArgb(255, 100, 230, 100);
                            }
                            else if (Percent >= FirstLimitPercentValue)
                            {
                                BackColor = Color.FromArgb(255, 144, 255, 144);
                            }
                            else if (Percent <= SecoundLimitPercentValue * 1.5)
                            {
                                BackColor = Color.FromArgb(255, 255, 140, 160);
                            }
                            else if (Percent <= SecoundLimitPercentValue)
                            {
                                BackColor = Color.FromArgb(255, 255, 180, 190);
                            }
                        }
                    }
                    else
                    {
                        Operation[11] = "----";
                        if (ECDiagramState)
                        {
                            BackColor = Color.FromArgb(255, 100, 230, 100);
                        }
                    }
                    // The same ListViewItem instance goes into ECListData and into the grid.
                    ListViewItem NewItem = new ListViewItem(Operation);
                    // Tag carries ecfct_FactorID. The edit, sell, delete and link actions all read
                    // it back as the FactorId they query by.
                    NewItem.Tag = (int)GetECFactorsDataReader["ecfct_FactorID"];
                    ECListData.Add(NewItem);
                    MaxListView.Items.Add(NewItem);
                    // BackColor must be set before the block below copies it to each sub-item.
                    NewItem.BackColor = BackColor;
                    // With font index 2 or 3, columns 0 and 3 get a font 2 points smaller. Turning
                    // off UseItemStyleForSubItems makes the grid use each sub-item's own colours,
                    // so the row colour is copied to every sub-item; without the copy the tint
                    // would not show.
                    if (Utils.DisplayData.SoftwareFontIndex == 2 || Utils.DisplayData.SoftwareFontIndex == 3)
                    {
                        NewItem.UseItemStyleForSubItems = false;
                        NewItem.SubItems[0].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                        NewItem.SubItems[3].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                        for (int i = 0; i < NewItem.SubItems.Count; i++)
                        {
                            NewItem.SubItems[i].BackColor = NewItem.BackColor;
                        }
                    }
                    // Totals include only rows that were added to the grid.
                    BySumAll += BYSumPrice;
                    BySumB += Profit;
                }
            }

            GetECFactorsDataReader.Close();

            double AllTotalPrice = 0;
            double AllTotalProfit = 0d;
            // Price totals run only when a unit is chosen and no index filter is set. The first
            // query sums ecfct_Price over type 9 rows, and the second swaps the type condition to
            // 10. Otherwise both totals stay 0.
            if (ECUnitComboBox.SelectedIndex != 0 && ICategoryComboBox.SelectedIndex == 0)
            {
                GetECFactorsCommand = "SELECT Sum(ecfct_Price) AS sumPrice FROM tbl_EC_Factors" + SumFilterCommand;
                GetECFactorsInstruction = new OleDbCommand(GetECFactorsCommand, AccessDatabase.Connection);
                GetECFactorsDataReader = GetECFactorsInstruction.ExecuteReader();
                if (GetECFactorsDataReader.HasRows)
                {
                    GetECFactorsDataReader.Read();
                    if (GetECFactorsDataReader["sumPrice"].ToString() != "")
                    {
                        AllTotalPrice = double.Parse(GetECFactorsDataReader["sumPrice"].ToString());
                    }
                }
                GetECFactorsDataReader.Close();

                GetECFactorsCommand = "SELECT Sum(ecfct_Price) AS sumPrice FROM tbl_EC_Factors" + SumFilterCommand.Replace("ecfct_FactorTypeID=9", "ecfct_FactorTypeID=10");
                GetECFactorsInstruction = new OleDbCommand(GetECFactorsCommand, AccessDatabase.Connection);
                GetECFactorsDataReader = GetECFactorsInstruction.ExecuteReader();
                if (GetECFactorsDataReader.HasRows)
                {
                    GetECFactorsDataReader.Read();
                    if (GetECFactorsDataReader["sumPrice"].ToString() != "")
                    {
                        AllTotalProfit = double.Parse(GetECFactorsDataReader["sumPrice"].ToString());
                    }
                }
                GetECFactorsDataReader.Close();
            }

            AccessDatabase.Connection.Close();
            // Status figures are shown only when every row shares one ecfct_IndexID text; mixed
            // rows hide them. With no rows but a unit chosen, the unit combo's text serves as the
            // label.
            if (ECUnitState)
            {
                if (ByLastUnit == "" && ECUnitComboBox.SelectedIndex > 0)
                {
                    ByLastUnit = ECUnitComboBox.Text;
                }
                AverageStatus.Text = Utils.ToNumberStringList(BySumAll, true);
                ProfitStatus.Text = Utils.ToNumberStringList(AllTotalPrice, true);
                TProfitStatus.Text = Utils.ToNumberStringList(BySumB, true) + " " + ByLastUnit;
                // The net total is coloured by sign: green above zero, red below and black at
                // zero.
                if (BySumB > 0)
                {
                    TProfitStatus.ForeColor = Color.Green;
                }
                else if (BySumB < 0)
                {
                    TProfitStatus.ForeColor = Color.Red;
                }
                else
                {
                    TProfitStatus.ForeColor = Color.Black;
                }
            }
            else
            {
                ControlStatusCategory(InfoStatusStrip, false);
            }
            // With no unit known the labels are hidden even when ECUnitState is true, as happens
            // when no row was added and no unit is selected.
            if (ByLastUnit == "")
            {
                ControlStatusCategory(InfoStatusStrip, false);
            }
            // ControlStatusCategory never hides CountValueStatus, so the row count always shows.
            CountValueStatus.Text = "تعداد کل ردیف های یافت شده: " + MaxListView.Items.Count.ToString();
            MaxListView.Visible = true;
            // The rebuilt grid has no selection, so the selection-based buttons stay disabled
            // until ChangeButtonState_F turns them back on.
            EditECToolButton.Enabled = ECProductNameButton.Enabled = PreviewECToolButton.Enabled = ReceivableTaskToolButton.Enabled = InfoTaskToolButton.Enabled = false;
            // An AutoSizeList value of 2 keeps the current column widths.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(MaxListView);
            }
        }
        /// <summary>
        /// Builds the grouped grid query around the filter fragment a, which must begin with " AND
        /// ". Normal mode keeps only rows whose ecfct_ID is the highest within their
        /// ecfct_FactorID, so each FactorID contributes its latest row. Summary mode drops that
        /// condition and sums every row. The GROUP BY list repeats FactorColumnsFunction's columns,
        /// as Access requires every selected non-aggregated column to be grouped, so the two must
        /// change together.
        /// </summary>
        private String FactorSQLMakerFunction(String a)
        {
            String Result = "SELECT " + FactorColumnsFunction() + ", Sum(tbl_EC_Factors.ecfct_Value) AS sumSum, Sum(tbl_EC_Factors.ecfct_Price) AS sumPriceSum FROM tbl_EC_Factors,tbl_EC_Categories,tbl_DistributionCenter,tbl_EC_Indices WHERE ecfct_ID IN (SELECT Max(tbl_EC_Factors.ecfct_ID) FROM tbl_EC_Factors GROUP BY tbl_EC_Factors.ecfct_FactorID) AND ecfct_CategoryID=ecat_ID AND ecfct_DC_ID=dc_ID AND ecfct_IndexID=ind_ID" + a + " GROUP BY tbl_EC_Factors.ecfct_FactorID, tbl_EC_Factors.ecfct_IndexID, tbl_EC_Factors.ecfct_CategoryID, tbl_EC_Factors.ecfct_Value, tbl_EC_Factors.ecfct_Price, tbl_EC_Categories.ecat_IndexID, tbl_DistributionCenter.dc_Name, tbl_EC_Indices.ind_ID, tbl_EC_Indices.ind_Title";
            if (SummaryModeCheck.Checked == true)
            {
                Result = "SELECT " + FactorColumnsFunction() + ", Sum(tbl_EC_Factors.ecfct_Value) AS sumSum, Sum(tbl_EC_Factors.ecfct_Price) AS sumPriceSum FROM tbl_EC_Factors, tbl_EC_Categories, tbl_DistributionCenter, tbl_EC_Indices WHERE ecfct_CategoryID=ecat_ID AND ecfct_DC_ID=dc_ID AND ecfct_IndexID=ind_ID" + a + " GROUP BY tbl_EC_Factors.ecfct_FactorID, tbl_EC_Factors.ecfct_IndexID, tbl_EC_Factors.ecfct_CategoryID, tbl_EC_Factors.ecfct_Value, tbl_EC_Factors.ecfct_Price, tbl_EC_Categories.ecat_IndexID, tbl_DistributionCenter.dc_Name, tbl_EC_Indices.ind_ID, tbl_EC_Indices.ind_Title";
            }

            return Result;
        }
        /// <summary>
        /// Selected columns shared by both query forms; the loop in ApplyFilters reads them back by
        /// these names.
        /// </summary>
        private String FactorColumnsFunction()
        {
            String Result = "tbl_EC_Factors.ecfct_FactorID, tbl_EC_Factors.ecfct_IndexID, tbl_EC_Factors.ecfct_CategoryID, tbl_EC_Factors.ecfct_Value, tbl_EC_Factors.ecfct_Price, tbl_EC_Categories.ecat_IndexID, tbl_DistributionCenter.dc_Name, tbl_EC_Indices.ind_ID, tbl_EC_Indices.ind_Title";
            return Result;
        }
        /// <summary>
        /// Costs Quantity units from the ECFactorList lots whose ProductId, SourceId and AccountId
        /// equal FactorID, IndexID and CategoryID, in the mode set by DisplayModeFactorIndex.
        /// Example with matching lots (10 units, 100) then (10 units, 150) and Quantity 15: mode 0
        /// gives 100 + 150/10*5 = 175, mode 1 gives 250/20*15 = 187.5, and mode 2 gives 150 +
        /// 100/10*5 = 200.
        /// </summary>
        private double TotalECPaymentF(int FactorID, int IndexID, int CategoryID, double Quantity)
        {
            double RationF = 0;
            double TotalCountF = 0;
            double RationTF;
            switch (DisplayModeFactorIndex)
            {
                // Walks oldest first, since ECFactorList is ordered by date. Whole lots are taken
                // while they fit, then the lot that would overflow adds its unit cost times the
                // remainder. If the matching lots hold less than Quantity, the result is their
                // full cost.
                case 0:

                    foreach (StockLot Lot in ECFactorList)
                    {
                        if (Lot.ProductId == FactorID && Lot.SourceId == IndexID && Lot.AccountId == CategoryID)
                        {
                            if (TotalCountF + Lot.Quantity <= Quantity)
                            {
                                TotalCountF += Lot.Quantity;
                                RationF += Lot.TotalCost;
                            }
                            else
                            {
                                RationF += Lot.TotalCost / Lot.Quantity * (Quantity - TotalCountF);
                                break;
                            }
                            // Stops as soon as Quantity is met exactly, so no later lot is
                            // considered.
                            if (TotalCountF >= Quantity) { break; }
                        }
                    }
                    break;
                // Average cost over all matching lots, scaled to Quantity. With no matching lot
                // the division is 0/0 and the result is NaN.
                case 1:

                    foreach (StockLot Lot in ECFactorList)
                    {
                        if (Lot.ProductId == FactorID && Lot.SourceId == IndexID && Lot.AccountId == CategoryID)
                        {
                            TotalCountF += Lot.Quantity;
                            RationF += Lot.TotalCost;
                        }
                    }
                    RationTF = RationF / TotalCountF;
                    RationF = RationTF * Quantity;
                    break;
                // Same walk as mode 0 but from the end of the list, so the newest lots are taken
                // first.
                case 2:

                    for (int i = ECFactorList.Count - 1; i >= 0; i--)
                    {
                        if (ECFactorList[i].ProductId == FactorID && ECFactorList[i].SourceId == IndexID && ECFactorList[i].AccountId == CategoryID)
                        {
                            if (TotalCountF + ECFactorList[i].Quantity <= Quantity)
                            {
                                TotalCountF += ECFactorList[i].Quantity;
                                RationF += ECFactorList[i].TotalCost;
                            }
                            else
                            {
                                RationF += ECFactorList[i].TotalCost / ECFactorList[i].Quantity * (Quantity - TotalCountF);
                                break;
                            }
                            if (TotalCountF >= Quantity) { break; }
                        }
                    }
                    break;
            }
            // An unlisted mode falls through every case and returns 0.
            return RationF;
        }
        /// <summary>
        /// Uses the same three modes as TotalECPaymentF, but lots match only on ProductId and
        /// AccountId, so lots with any SourceId count. In summary mode ApplyFilters calls it with
        /// ecfct_FactorID and ind_ID.
        /// </summary>
        private double FactorTotalF(int FactorID, int IndexID, double Quantity)
        {
            double TotalF = 0;
            double TotalCountF = 0;
            double RationTF;
            switch (DisplayModeFactorIndex)
            {
                case 0:

                    // Oldest-first walk that prorates the overflowing lot, as in mode 0 of
                    // TotalECPaymentF.
                    foreach (StockLot Lot in ECFactorList)
                    {
                        if (Lot.ProductId == FactorID && Lot.AccountId == IndexID)
                        {
                            if (TotalCountF + Lot.Quantity <= Quantity)
                            {
                                TotalCountF += Lot.Quantity;
                                TotalF += Lot.TotalCost;
                            }
                            else
                            {
                                TotalF += Lot.TotalCost / Lot.Quantity * (Quantity - TotalCountF);
                                break;
                            }
                            if (TotalCountF >= Quantity) { break; }
                        }
                    }
                    break;
                // Average cost times Quantity; with no matching lot the result is NaN.
                case 1:

                    foreach (StockLot Lot in ECFactorList)
                    {
                        if (Lot.ProductId == FactorID && Lot.AccountId == IndexID)
                        {
                            TotalCountF += Lot.Quantity;
                            TotalF += Lot.TotalCost;
                        }
                    }
                    RationTF = TotalF / TotalCountF;
                    TotalF = RationTF * Quantity;
                    break;
                case 2:

                    // Newest-first walk over the list.
                    for (int i = ECFactorList.Count - 1; i >= 0; i--)
                    {
                        if (ECFactorList[i].ProductId == FactorID && ECFactorList[i].AccountId == IndexID)
                        {
                            if (TotalCountF + ECFactorList[i].Quantity <= Quantity)
                            {
                                TotalCountF += ECFactorList[i].Quantity;
                                TotalF += ECFactorList[i].TotalCost;
                            }
                            else
                            {
                                TotalF += ECFactorList[i].TotalCost / ECFactorList[i].Quantity * (Quantity - TotalCountF);
                                break;
                            }
                            if (TotalCountF >= Quantity) { break; }
                        }
                    }
                    break;
            }
            return TotalF;
        }
        /// <summary>
        /// The comparer is created on the first header click and reused afterwards, with the
        /// clicked column passed to UpdateComparer. Sort then reorders the visible items.
        /// </summary>
        private void MaxListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (MaxListView.ListViewItemSorter == null)
            {
                MaxListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)MaxListView.ListViewItemSorter).UpdateComparer(e.Column);
            }
            MaxListView.Sort();
        }
        /// <summary>
        /// Reloads the grid, then clears the search text. If the text was not already empty this
        /// raises TextChanged, and FilterFunction refills the grid from the fresh ECListData.
        /// </summary>
        private void RefreshListToolStripButton_Click(object sender, EventArgs e)
        {
            ApplyFilters();
            FilterTextBox.Text = "";
        }
        /// <summary>
        /// Opens the entry dialog and reloads only when it returns OK.
        /// </summary>
        private void NewECToolButton_Click(object sender, EventArgs e)
        {
            BuyECAddForm NewBuyECAddForm = new BuyECAddForm(0, "همه تحویل گیرنده ها");
            if (NewBuyECAddForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFilters();
            }
        }
        private void DeleteECToolButton_Click(object sender, EventArgs e)
        {
            MBFDialogResult Answer = MessageBoxFa.Show("آیا تمایل به حذف رکورد انتخاب شده دارید؟", "حذف رکورد", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information);
            if (Answer == MBFDialogResult.Yes)
            {
                // MaxListView allows a single selection, so SelectedItems[0] is the only selected
                // row.
                int FactorId = (int)MaxListView.SelectedItems[0].Tag;
                Utils.OpenConnection();

                String GetECFactorInfosCommand = "SELECT * FROM tbl_EC_Factors,tbl_DistributionCenter,tbl_EC_Categories WHERE ecfct_DC_ID=dc_ID AND ecfct_CategoryID=ecat_ID AND ecfct_FactorID=" + FactorId.ToString();
                OleDbCommand GetECFactorInfosInstruction = new OleDbCommand(GetECFactorInfosCommand, AccessDatabase.Connection);
                OleDbDataReader GetECFactorInfosDataReader = GetECFactorInfosInstruction.ExecuteReader();
                GetECFactorInfosDataReader.Read();
                int DistributionCenterID = int.Parse(GetECFactorInfosDataReader["dc_ID"].ToString());
                DateTime ECDate = DateTime.Parse(GetECFactorInfosDataReader["ecfct_Date"].ToString());
                double Value = double.Parse(GetECFactorInfosDataReader["ecfct_Value"].ToString());
                int IndexID = int.Parse(GetECFactorInfosDataReader["ecfct_IndexID"].ToString());
                int CategoryID = int.Parse(GetECFactorInfosDataReader["ecat_ID"].ToString());
                GetECFactorInfosDataReader.Close();

                // Removes every row that shares this ecfct_FactorID, not only the one shown in the
                // grid, before the reload.
                String DeleteCommand = "DELETE FROM tbl_EC_Factors WHERE ecfct_FactorID=" + FactorId.ToString();
                OleDbCommand DeleteInstruction = new OleDbCommand(DeleteCommand, AccessDatabase.Connection);
                DeleteInstruction.ExecuteNonQuery();
                AccessDatabase.Connection.Close();
                ApplyFilters();
            }
        }
        /// <summary>
        /// Form-level KeyDown handler, which receives keys first because the designer sets
        /// KeyPreview. F5 clears the search and reloads, and each Ctrl shortcut calls the matching
        /// button handler.
        /// </summary>
        private void FilterECListting(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // The search text is cleared before the reload, so FilterFunction first runs on
                // the old rows and ApplyFilters then replaces them.
                FilterTextBox.Text = "";
                ApplyFilters();
            }
            else if (e.Control && e.KeyCode == Keys.B && NewECToolButton.Enabled)
            {
                // Ctrl+B and Ctrl+S fire only while their buttons are enabled, so buttons blocked
                // in the constructor stay blocked here. Ctrl+L, Ctrl+M and Ctrl+T have no such
                // check.
                NewECToolButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S && SellECToolButton.Enabled)
            {
                SellECToolButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.L)
            {
                RepairECToolButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.M)
            {
                OptionECToolButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                ECTomanButton_Click(sender, e);
            }

            // These shortcuts act on the selected row, so they are checked only when one exists.
            // This if is separate from the chain above.
            if (MaxListView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.P)
                {
                    EditECToolButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.A)
                {
                    // Ctrl+A opens the same view as ECProductNameButton.
                    FactorExploreToolButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.U)
                {
                    PreviewECToolButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.W)
                {
                    ReceivableTaskToolButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    InfoTaskToolButton_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Works with or without a selection. Without one, the sell form gets FactorID 0, empty
        /// names and quantity 0. With one, it gets columns 1, 2 and 4; column 4 is parsed back with
        /// double.Parse, so its display text must parse.
        /// </summary>
        private void SellECToolButton_Click(object sender, EventArgs e)
        {
            int FactorId = 0;
            string DCName = "";
            string ProName = "";
            double Quantity = 0d;
            if (MaxListView.SelectedItems.Count > 0)
            {
                FactorId = (int)MaxListView.SelectedItems[0].Tag;
                DCName = MaxListView.SelectedItems[0].SubItems[1].Text;
                ProName = MaxListView.SelectedItems[0].SubItems[2].Text;
                Quantity = double.Parse(MaxListView.SelectedItems[0].SubItems[4].Text);
            }
            // Reloads only when the sell form returns OK.
            SellECAddForm NewSellECAddForm = new SellECAddForm(0, ProName, DCName, FactorId, Quantity, "همه تحویل گیرنده ها");
            if (NewSellECAddForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFilters();
            }
        }
        /// <summary>
        /// Bound to SelectedIndexChanged; enables or disables the five selection-based buttons
        /// together.
        /// </summary>
        private void ChangeButtonState_F(object sender, EventArgs e)
        {
            if (MaxListView.SelectedItems.Count > 0)
            {
                EditECToolButton.Enabled = ECProductNameButton.Enabled = PreviewECToolButton.Enabled = ReceivableTaskToolButton.Enabled = InfoTaskToolButton.Enabled = true;
            }
            else
            {
                EditECToolButton.Enabled = ECProductNameButton.Enabled = PreviewECToolButton.Enabled = ReceivableTaskToolButton.Enabled = InfoTaskToolButton.Enabled = false;
            }
        }
        /// <summary>
        /// Also bound to the grid's DoubleClick. Passes the row's FactorID, column 3 (ind_Title)
        /// and column 5 (the scaled quantity sum, parsed with double.Parse) to the edit form.
        /// </summary>
        private void EditECToolButton_Click(object sender, EventArgs e)
        {
            int FactorId = (int)MaxListView.SelectedItems[0].Tag;
            string EditProductName = MaxListView.SelectedItems[0].SubItems[3].Text;
            double EditQuantity = double.Parse(MaxListView.SelectedItems[0].SubItems[5].Text);
            ProductECEditForm NewProductECEditForm = new ProductECEditForm(FactorId, EditProductName, EditQuantity);
            if (NewProductECEditForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFilters();
            }
        }
        private void CalcHelpButton_Click(object sender, EventArgs e)
        {
            CalcCCoinHelpForm NewCalcCCoinHelpForm = new CalcCCoinHelpForm();
            NewCalcCCoinHelpForm.ShowDialog();
        }
        /// <summary>
        /// Reloads after the updating form closes, whatever its result, following a one-second
        /// pause on the UI thread.
        /// </summary>
        private void RepairECToolButton_Click(object sender, EventArgs e)
        {
            ProductECUpdatingForm NewProductECUpdatingForm = new ProductECUpdatingForm(1);
            NewProductECUpdatingForm.ShowDialog();
            Thread.Sleep(1000);
            ApplyFilters();
        }
        /// <summary>
        /// Also wired to ECTypeComboButton. It reloads when the settings form returns OK, because
        /// ApplyFilters rereads the options row each time.
        /// </summary>
        private void OptionECToolButton_Click(object sender, EventArgs e)
        {
            CalcSettingForm NewCalcSettingForm = new CalcSettingForm();
            if (NewCalcSettingForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFilters();
            }
        }
        /// <summary>
        /// Bound to ECProductNameButton and Ctrl+A. Passes columns 3, 4, 5, 9 and 11 as display
        /// text; the constructor order Pro, Quantity, Tr, Price, IndexID puts column 9 before
        /// column 5.
        /// </summary>
        private void FactorExploreToolButton_Click(object sender, EventArgs e)
        {
            string Pro = MaxListView.SelectedItems[0].SubItems[3].Text;
            string Quantity = MaxListView.SelectedItems[0].SubItems[4].Text;
            string Price = MaxListView.SelectedItems[0].SubItems[5].Text;
            string Tr = MaxListView.SelectedItems[0].SubItems[9].Text;
            string IndexID = MaxListView.SelectedItems[0].SubItems[11].Text;
            AverageForm NewAverageForm = new AverageForm(Pro, Quantity, Tr, Price, IndexID);
            NewAverageForm.ShowDialog();
        }
        /// <summary>
        /// Each keystroke reruns the in-memory filter.
        /// </summary>
        private void FilterTextBox_TextChanged(object sender, EventArgs e)
        {
            FilterFunction();
        }
        /// <summary>
        /// Refills the grid from ECListData. The search text and each cell both pass through
        /// NormalizePersianLetters before a Contains test, so a row shows when any of its cells
        /// contains the text. An empty search shows every row.
        /// </summary>
        private void FilterFunction()
        {
            // Cleared first because a ListViewItem can belong to only one ListView at a time, and
            // the same instances are added back.
            MaxListView.Items.Clear();
            String Filter = DateFormatter.NormalizePersianLetters((FilterTextBox.Text));
            if (String.IsNullOrEmpty(Filter))
            {
                MaxListView.Items.AddRange(ECListData.ToArray());
            }
            else
            {
                foreach (ListViewItem i in ECListData)
                {
                    for (int j = 0; j < i.SubItems.Count; j++)
                    {
                        if (DateFormatter.NormalizePersianLetters(i.SubItems[j].Text).Contains(Filter))
                        {
                            MaxListView.Items.Add(i);
                            break;
                        }
                    }
                }
            }
            CountValueStatus.Text = "تعداد کل ردیف های یافت شده: " + MaxListView.Items.Count.ToString();
            // Filtering drops the selection, so the selection-based buttons are disabled again.
            EditECToolButton.Enabled = ECProductNameButton.Enabled = PreviewECToolButton.Enabled = ReceivableTaskToolButton.Enabled = InfoTaskToolButton.Enabled = false;
        }
        /// <summary>
        /// Only toggles the category controls; the grid keeps its rows until the next reload.
        /// </summary>
        private void SummaryModeCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (SummaryModeCheck.Checked == true)
            {
                CategoryXLabel.Enabled = ECCategoryComboBox.Enabled = false;
            }
            else
            {
                CategoryXLabel.Enabled = ECCategoryComboBox.Enabled = true;
            }
        }
        /// <summary>
        /// Looks up ecfct_Link on the first row the reader returns for the selected FactorID and
        /// opens it with Process.Start. An empty value or no selection shows a not-available
        /// message instead.
        /// </summary>
        private void PreviewECToolButton_Click(object sender, EventArgs e)
        {
            string PageLink = "";

            if (MaxListView.SelectedItems.Count > 0)
            {
                int FactorId = (int)MaxListView.SelectedItems[0].Tag;
                Utils.OpenConnection();
                string GetFactorLinkCommand = "SELECT * FROM tbl_EC_Factors WHERE ecfct_FactorID=" + FactorId.ToString();
                OleDbCommand GetFactorLinkInstruction = new OleDbCommand(GetFactorLinkCommand, AccessDatabase.Connection);
                OleDbDataReader GetFactorLinkDataReader = GetFactorLinkInstruction.ExecuteReader();
                if (GetFactorLinkDataReader.HasRows)
                {
                    GetFactorLinkDataReader.Read();
                    PageLink = GetFactorLinkDataReader["ecfct_Link"].ToString();
                }
                GetFactorLinkDataReader.Close();
                AccessDatabase.Connection.Close();
            }

            if (PageLink != "")
            {
                System.Diagnostics.Process.Start(PageLink);
            }
            else
            {
                MessageBoxFa.Show("پیشنمایش صفحه این فاکتور در دسترس نمی باشد.", "قابل دسترس نیست", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }
        /// <summary>
        /// Same lookup as PreviewECToolButton_Click, but opens ecfct_AttachFile.
        /// </summary>
        private void ReceivableTaskToolButton_Click(object sender, EventArgs e)
        {
            string PageLink = "";
            if (MaxListView.SelectedItems.Count > 0)
            {
                int FactorId = (int)MaxListView.SelectedItems[0].Tag;
                Utils.OpenConnection();
                string GetFactorLinkCommand = "SELECT * FROM tbl_EC_Factors WHERE ecfct_FactorID=" + FactorId.ToString();
                OleDbCommand GetFactorLinkInstruction = new OleDbCommand(GetFactorLinkCommand, AccessDatabase.Connection);
                OleDbDataReader GetFactorLinkDataReader = GetFactorLinkInstruction.ExecuteReader();
                if (GetFactorLinkDataReader.HasRows)
                {
                    GetFactorLinkDataReader.Read();
                    PageLink = GetFactorLinkDataReader["ecfct_AttachFile"].ToString();
                }
                GetFactorLinkDataReader.Close();
                AccessDatabase.Connection.Close();
            }

            if (PageLink != "")
            {
                System.Diagnostics.Process.Start(PageLink);
            }
            else
            {
                MessageBoxFa.Show("پیشنمایش صفحه این فاکتور در دسترس نمی باشد.", "قابل دسترس نیست", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }
        /// <summary>
        /// Same lookup again, this time opening ecfct_Description.
        /// </summary>
        private void InfoTaskToolButton_Click(object sender, EventArgs e)
        {
            string PageLink = "";
            if (MaxListView.SelectedItems.Count > 0)
            {
                int FactorId = (int)MaxListView.SelectedItems[0].Tag;
                Utils.OpenConnection();
                string GetFactorLinkCommand = "SELECT * FROM tbl_EC_Factors WHERE ecfct_FactorID=" + FactorId.ToString();
                OleDbCommand GetFactorLinkInstruction = new OleDbCommand(GetFactorLinkCommand, AccessDatabase.Connection);
                OleDbDataReader GetFactorLinkDataReader = GetFactorLinkInstruction.ExecuteReader();
                if (GetFactorLinkDataReader.HasRows)
                {
                    GetFactorLinkDataReader.Read();
                    PageLink = GetFactorLinkDataReader["ecfct_Description"].ToString();
                }
                GetFactorLinkDataReader.Close();
                AccessDatabase.Connection.Close();
            }

            if (PageLink != "")
            {
                System.Diagnostics.Process.Start(PageLink);
            }
            else
            {
                MessageBoxFa.Show("پیشنمایش صفحه این فاکتور در دسترس نمی باشد.", "قابل دسترس نیست", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }
        /// <summary>
        /// Sets the visibility of every ToolStripStatusLabel except CountValueStatus, and of every
        /// ToolStripSeparator, in strip a. The GetType comparison matches exact types only, so
        /// derived item types are left alone.
        /// </summary>
        private void ControlStatusCategory(StatusStrip a, bool b)
        {
            foreach (var i in a.Items)
            {
                if (i.GetType() == typeof(ToolStripStatusLabel))
                {
                    if (((ToolStripStatusLabel)i).Name != "CountValueStatus") { ((ToolStripStatusLabel)i).Visible = b; }
                }
                else if (i.GetType() == typeof(ToolStripSeparator)) { ((ToolStripSeparator)i).Visible = b; }
            }
        }
        /// <summary>
        /// Choosing all categories resets the unit combo to its placeholder and enables it.
        /// Choosing a category sets the unit combo text to that category's index title and locks
        /// the combo; Find returns the first category with a matching Title.
        /// </summary>
        private void ECCategoryComboBox_SelectedIndexChanged(object sender,
            EventArgs e)
        {
            if (ECCategoryComboBox.SelectedIndex == 0)
            {
                ECUnitComboBox.SelectedIndex = 0;
                ECUnitComboBox.Enabled = true;
            }
            else if (ECCategoryComboBox.SelectedIndex > 0)
            {
                ECUnitComboBox.Text = OriginECCategoryList.Find(item => item.Title == ECCategoryComboBox.Text).DisplayName;
                ECUnitComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads when the form returns OK.
        /// </summary>
        private void ECTomanButton_Click(object sender, EventArgs e)
        {
            ProductTomanForm NewProductTomanForm = new ProductTomanForm();
            if (NewProductTomanForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFilters();
            }
        }
        /// <summary>
        /// Toggles MainToolBar and swaps the button image to match.
        /// </summary>
        private void ShowToolBarButton_Click(object sender, EventArgs e)
        {
            if (MainToolBar.Visible)
            {
                MainToolBar.Visible = false;
                ShowToolBarButton.Image = Properties.Resources.ButtonCollapse0;
            }
            else
            {
                MainToolBar.Visible = true;
                ShowToolBarButton.Image = Properties.Resources.ButtonCollapse1;
            }
        }
        /// <summary>
        /// Bound to BottomSShowToolBarButton; sizes the columns on demand, even when AutoSizeList
        /// is 2.
        /// </summary>
        private void AutoSizeColumnsButton_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(MaxListView);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region generated component code

        /// <summary>
        /// Designer layout. It wires the grid, buttons and combo boxes to the handlers above and
        /// sets KeyPreview so FilterECListting sees keys first. It also defines the 12 columns
        /// whose order ApplyFilters and the action handlers index by.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CurrentECListForm));

            InfoStatusStrip = new StatusStrip();
            TitleStatus = new ToolStripStatusLabel();
            AverageStatus = new ToolStripStatusLabel();
            Sep1 = new ToolStripSeparator();
            ProfitTitleStatus = new ToolStripStatusLabel();
            ProfitStatus = new ToolStripStatusLabel();
            Sep2 = new ToolStripSeparator();
            TProfitTitleStatus = new ToolStripStatusLabel();
            TProfitStatus = new ToolStripStatusLabel();
            CountValueStatus = new ToolStripStatusLabel();
            FilterToolBar = new ToolStrip();
            FilterLabel = new ToolStripLabel();
            FilterTextBox = new ToolStripTextBox();
            TypeXLabel = new ToolStripLabel();
            ECUnitComboBox = new EasyCompletionToolStripComboBox();
            CategoryXLabel = new ToolStripLabel();
            ECCategoryComboBox = new EasyCompletionToolStripComboBox();
            ICategoryXLabel = new ToolStripLabel();
            IKOComboBox = new EasyCompletionToolStripComboBox();
            UnitXLabel = new ToolStripLabel();
            ICategoryComboBox = new EasyCompletionToolStripComboBox();
            RefreshListToolStripButton = new ToolStripButton();
            CalcHelpButton = new ToolStripButton();
            SummaryModeCheck = new ToolStripCheckBox();
            ShowToolBarButton = new ToolStripButton();
            BottomSShowToolBarButton = new ToolStripButton();
            MainToolBar = new ToolStrip();
            NewECToolButton = new ToolStripButton();
            SellECToolButton = new ToolStripButton();
            EditECToolButton = new ToolStripButton();
            ECTomanButton = new ToolStripButton();
            ECTypeComboButton = new ToolStripButton();
            ECProductNameButton = new ToolStripButton();
            Sep3 = new ToolStripSeparator();
            PreviewECToolButton = new ToolStripButton();
            ReceivableTaskToolButton = new ToolStripButton();
            InfoTaskToolButton = new ToolStripButton();
            Sep4 = new ToolStripSeparator();
            DeleteECToolButton = new ToolStripButton();
            MaxListView = new ListView();
            ColumnHeader1 = new ColumnHeader();
            ColumnHeader2 = new ColumnHeader();
            ColumnHeader3 = new ColumnHeader();
            ColumnHeader4 = new ColumnHeader();
            ColumnHeader5 = new ColumnHeader();
            ColumnHeader6 = new ColumnHeader();
            ColumnHeader7 = new ColumnHeader();
            ColumnHeader8 = new ColumnHeader();
            ColumnHeader9 = new ColumnHeader();
            ColumnHeader10 = new ColumnHeader();
            ColumnHeader11 = new ColumnHeader();
            ColumnHeader12 = new ColumnHeader();
            InfoStatusStrip.SuspendLayout();
            FilterToolBar.SuspendLayout();
            MainToolBar.SuspendLayout();
            SuspendLayout();
            // 
            // InfoStatusStrip
            // 
            InfoStatusStrip.BackColor = SystemColors.Control;
            InfoStatusStrip.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            InfoStatusStrip.Items.AddRange(new ToolStripItem[] { TitleStatus, AverageStatus, Sep1, ProfitTitleStatus, ProfitStatus, Sep2, TProfitTitleStatus, TProfitStatus, CountValueStatus });
            InfoStatusStrip.Location = new Point(0, 360);
            InfoStatusStrip.Name = "InfoStatusStrip";
            InfoStatusStrip.Size = new Size(1370, 23);
            InfoStatusStrip.TabIndex = 5;
            InfoStatusStrip.Text = "statusStrip1";
            // 
            // TitleStatus
            // 
            TitleStatus.Name = "TitleStatus";
            TitleStatus.Size = new Size(90, 18);
            TitleStatus.Text = "میانگین سودآوری:";
            // 
            // AverageStatus
            // 
            AverageStatus.Name = "AverageStatus";
            AverageStatus.Size = new Size(29, 18);
            AverageStatus.Text = "20.0";
            // 
            // Sep1
            // 
            Sep1.Name = "Sep1";
            Sep1.Size = new Size(6, 23);
            // 
            // ProfitTitleStatus
            // 
            ProfitTitleStatus.Name = "ProfitTitleStatus";
            ProfitTitleStatus.Size = new Size(85, 18);
            ProfitTitleStatus.Text = "کل سودآوری:";
            // 
            // ProfitStatus
            // 
            ProfitStatus.Name = "ProfitStatus";
            ProfitStatus.Size = new Size(27, 18);
            ProfitStatus.Text = "نمونه";
            // 
            // Sep2
            // 
            Sep2.Name = "Sep2";
            Sep2.Size = new Size(6, 23);
            // 
            // TProfitTitleStatus
            // 
            TProfitTitleStatus.Name = "TProfitTitleStatus";
            TProfitTitleStatus.Size = new Size(92, 18);
            TProfitTitleStatus.Text = "کل سودآوری خالص:";
            // 
            // TProfitStatus
            // 
            TProfitStatus.Name = "TProfitStatus";
            TProfitStatus.Size = new Size(36, 18);
            TProfitStatus.Text = "نمونه نام";
            // 
            // CountValueStatus
            // 
            CountValueStatus.Name = "CountValueStatus";
            CountValueStatus.Size = new Size(984, 18);
            CountValueStatus.Spring = true;
            CountValueStatus.Text = "تعداد کل ردیف های یافت شده: 182";
            CountValueStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FilterToolBar
            // 
            FilterToolBar.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FilterToolBar.Items.AddRange(new ToolStripItem[] { FilterLabel, FilterTextBox, TypeXLabel, ECUnitComboBox, CategoryXLabel, ECCategoryComboBox, ICategoryXLabel, IKOComboBox, UnitXLabel, ICategoryComboBox, RefreshListToolStripButton, CalcHelpButton, SummaryModeCheck, ShowToolBarButton, BottomSShowToolBarButton });
            FilterToolBar.Location = new Point(0, 69);
            FilterToolBar.Name = "FilterToolBar";
            FilterToolBar.Size = new Size(1370, 25);
            FilterToolBar.TabIndex = 8;
            FilterToolBar.Text = "FilterToolBar";
            // 
            // FilterLabel
            // 
            FilterLabel.Name = "FilterLabel";
            FilterLabel.Size = new Size(49, 22);
            FilterLabel.Text = "جستجو:";
            // 
            // FilterTextBox
            // 
            FilterTextBox.BorderStyle = BorderStyle.FixedSingle;
            FilterTextBox.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FilterTextBox.Name = "FilterTextBox";
            FilterTextBox.Size = new Size(100, 25);
            FilterTextBox.TextChanged += new EventHandler(FilterTextBox_TextChanged);
            // 
            // TypeXLabel
            // 
            TypeXLabel.Name = "TypeXLabel";
            TypeXLabel.Size = new Size(44, 22);
            TypeXLabel.Text = "نوعیت:";
            // 
            // ECUnitComboBox
            // 
            ECUnitComboBox.FlatStyle = FlatStyle.Standard;
            ECUnitComboBox.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ECUnitComboBox.HighlightMatches = false;
            ECUnitComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            ECUnitComboBox.Name = "ECUnitComboBox";
            ECUnitComboBox.Size = new Size(100, 25);
            // 
            // CategoryXLabel
            // 
            CategoryXLabel.Name = "CategoryXLabel";
            CategoryXLabel.Size = new Size(45, 22);
            CategoryXLabel.Text = "فعالیت:";
            // 
            // ECCategoryComboBox
            // 
            ECCategoryComboBox.FlatStyle = FlatStyle.Standard;
            ECCategoryComboBox.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ECCategoryComboBox.HighlightMatches = false;
            ECCategoryComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            ECCategoryComboBox.Name = "ECCategoryComboBox";
            ECCategoryComboBox.Size = new Size(120, 25);
            ECCategoryComboBox.SelectedIndexChanged += new EventHandler(ECCategoryComboBox_SelectedIndexChanged);
            // 
            // ICategoryXLabel
            // 
            ICategoryXLabel.Name = "ICategoryXLabel";
            ICategoryXLabel.Size = new Size(45, 22);
            ICategoryXLabel.Text = "گروه تبصره:";
            // 
            // IKOComboBox
            // 
            IKOComboBox.DropDownHeight = 300;
            IKOComboBox.DropDownWidth = 250;
            IKOComboBox.FlatStyle = FlatStyle.Standard;
            IKOComboBox.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            IKOComboBox.HighlightMatches = false;
            IKOComboBox.IntegralHeight = false;
            IKOComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            IKOComboBox.Name = "IKOComboBox";
            IKOComboBox.Size = new Size(140, 25);
            // 
            // UnitXLabel
            // 
            UnitXLabel.Name = "UnitXLabel";
            UnitXLabel.Size = new Size(31, 22);
            UnitXLabel.Text = "واحد:";
            // 
            // ICategoryComboBox
            // 
            ICategoryComboBox.DropDownHeight = 300;
            ICategoryComboBox.FlatStyle = FlatStyle.Standard;
            ICategoryComboBox.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ICategoryComboBox.HighlightMatches = false;
            ICategoryComboBox.IntegralHeight = false;
            ICategoryComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            ICategoryComboBox.Name = "ICategoryComboBox";
            ICategoryComboBox.Size = new Size(100, 25);
            // 
            // RefreshListToolStripButton
            // 
            RefreshListToolStripButton.Image = Properties.Resources.RefreshRecord;
            RefreshListToolStripButton.ImageTransparentColor = Color.Magenta;
            RefreshListToolStripButton.Name = "RefreshListToolStripButton";
            RefreshListToolStripButton.Size = new Size(91, 22);
            RefreshListToolStripButton.Text = "بازخوانی";
            RefreshListToolStripButton.ToolTipText = "بازخوانی لیست";
            RefreshListToolStripButton.Click += new EventHandler(RefreshListToolStripButton_Click);
            // 
            // CalcHelpButton
            // 
            CalcHelpButton.Image = Properties.Resources.Guide1;
            CalcHelpButton.ImageTransparentColor = Color.Magenta;
            CalcHelpButton.Name = "CalcHelpButton";
            CalcHelpButton.Size = new Size(57, 22);
            CalcHelpButton.Text = "راهنما";
            CalcHelpButton.Click += new EventHandler(CalcHelpButton_Click);
            // 
            // SummaryModeCheck
            // 
            SummaryModeCheck.BackColor = Color.Transparent;
            SummaryModeCheck.Checked = false;
            SummaryModeCheck.CheckState = CheckState.Unchecked;
            SummaryModeCheck.Font = new Font("B Nazanin", 9F);
            SummaryModeCheck.Name = "SummaryModeCheck";
            SummaryModeCheck.Size = new Size(114, 22);
            SummaryModeCheck.Text = "نمایش خلاصه عملیات";
            SummaryModeCheck.CheckedChanged += new EventHandler(SummaryModeCheck_CheckedChanged);
            // 
            // ShowToolBarButton
            // 
            ShowToolBarButton.Alignment = ToolStripItemAlignment.Right;
            ShowToolBarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ShowToolBarButton.Image = Properties.Resources.ButtonCollapse1;
            ShowToolBarButton.ImageScaling = ToolStripItemImageScaling.None;
            ShowToolBarButton.ImageTransparentColor = Color.Magenta;
            ShowToolBarButton.Name = "ShowToolBarButton";
            ShowToolBarButton.Size = new Size(23, 22);
            ShowToolBarButton.Click += new EventHandler(ShowToolBarButton_Click);
            // 
            // BottomSShowToolBarButton
            // 
            BottomSShowToolBarButton.Alignment = ToolStripItemAlignment.Right;
            BottomSShowToolBarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BottomSShowToolBarButton.Image = Properties.Resources.AutoSizeColumns;
            BottomSShowToolBarButton.ImageScaling = ToolStripItemImageScaling.None;
            BottomSShowToolBarButton.ImageTransparentColor = Color.Magenta;
            BottomSShowToolBarButton.Name = "BottomSShowToolBarButton";
            BottomSShowToolBarButton.Size = new Size(23, 22);
            BottomSShowToolBarButton.Text = "نمونه دیگر";
            BottomSShowToolBarButton.Click += new EventHandler(AutoSizeColumnsButton_Click);
            // 
            // MainToolBar
            // 
            MainToolBar.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MainToolBar.ImageScalingSize = new Size(48, 48);
            MainToolBar.Items.AddRange(new ToolStripItem[] { NewECToolButton, SellECToolButton, EditECToolButton, ECTomanButton, ECTypeComboButton, ECProductNameButton, Sep3, PreviewECToolButton, ReceivableTaskToolButton, InfoTaskToolButton, Sep4, DeleteECToolButton });
            MainToolBar.Location = new Point(0, 0);
            MainToolBar.Name = "MainToolBar";
            MainToolBar.Size = new Size(1370, 69);
            MainToolBar.TabIndex = 6;
            MainToolBar.Text = "MainToolBar";
            // 
            // NewECToolButton
            // 
            NewECToolButton.Image = Properties.Resources.AddRecord;
            NewECToolButton.ImageScaling = ToolStripItemImageScaling.None;
            NewECToolButton.ImageTransparentColor = Color.Magenta;
            NewECToolButton.Name = "NewECToolButton";
            NewECToolButton.Size = new Size(52, 66);
            NewECToolButton.Text = "ثبت جدید";
            NewECToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            NewECToolButton.ToolTipText = "ثبت خدمات و کالای جدید (ثبت خرید)";
            NewECToolButton.Click += new EventHandler(NewECToolButton_Click);
            // 
            // SellECToolButton
            // 
            SellECToolButton.Image = Properties.Resources.SellRecord;
            SellECToolButton.ImageScaling = ToolStripItemImageScaling.None;
            SellECToolButton.ImageTransparentColor = Color.Magenta;
            SellECToolButton.Name = "SellECToolButton";
            SellECToolButton.Size = new Size(56, 66);
            SellECToolButton.Text = "واگذاری";
            SellECToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            SellECToolButton.ToolTipText = "واگذاری خدمات و کالا به تحویل گیرنده و ثبت فروش";
            SellECToolButton.Click += new EventHandler(SellECToolButton_Click);
            // 
            // EditECToolButton
            // 
            EditECToolButton.Enabled = false;
            EditECToolButton.Image = Properties.Resources.EditRecord;
            EditECToolButton.ImageScaling = ToolStripItemImageScaling.None;
            EditECToolButton.ImageTransparentColor = Color.Magenta;
            EditECToolButton.Name = "EditECToolButton";
            EditECToolButton.Size = new Size(60, 66);
            EditECToolButton.Text = "اصلاح رکورد";
            EditECToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            EditECToolButton.ToolTipText = "اصلاح رکورد انتخاب شده";
            EditECToolButton.Click += new EventHandler(EditECToolButton_Click);
            // 
            // ECTomanButton
            // 
            ECTomanButton.Image = Properties.Resources.AddRecord;
            ECTomanButton.ImageScaling = ToolStripItemImageScaling.None;
            ECTomanButton.ImageTransparentColor = Color.Magenta;
            ECTomanButton.Name = "ECTomanButton";
            ECTomanButton.Size = new Size(99, 66);
            ECTomanButton.Text = "تغییر به تومان";
            ECTomanButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ECTomanButton.ToolTipText = "تغییر نام نهادهای خدمات و کالا به تومان";
            ECTomanButton.Click += new EventHandler(ECTomanButton_Click);
            // 
            // ECTypeComboButton
            // 
            ECTypeComboButton.Image = Properties.Resources.SettingRecord;
            ECTypeComboButton.ImageScaling = ToolStripItemImageScaling.None;
            ECTypeComboButton.ImageTransparentColor = Color.Magenta;
            ECTypeComboButton.Name = "ECTypeComboButton";
            ECTypeComboButton.Size = new Size(96, 66);
            ECTypeComboButton.Text = "تعریف گروه تبصره";
            ECTypeComboButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ECTypeComboButton.ToolTipText = "تعریف و تنظیم گروه تبصره مورد نظر در ثبت خدمات و کالای جدید";
            ECTypeComboButton.Click += new EventHandler(OptionECToolButton_Click);
            // 
            // ECProductNameButton
            // 
            ECProductNameButton.Enabled = false;
            ECProductNameButton.Image = Properties.Resources.SettingRecord;
            ECProductNameButton.ImageScaling = ToolStripItemImageScaling.None;
            ECProductNameButton.ImageTransparentColor = Color.Magenta;
            ECProductNameButton.Name = "ECProductNameButton";
            ECProductNameButton.Size = new Size(76, 66);
            ECProductNameButton.Text = "اصلاح نوعیت";
            ECProductNameButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ECProductNameButton.ToolTipText = "اصلاح سریع نام برای خدمات و کالا";
            ECProductNameButton.Click += new EventHandler(FactorExploreToolButton_Click);
            // 
            // Sep3
            // 
            Sep3.Name = "Sep3";
            Sep3.Size = new Size(6, 69);
            // 
            // PreviewECToolButton
            // 
            PreviewECToolButton.Image = Properties.Resources.PreviewRecord;
            PreviewECToolButton.ImageScaling = ToolStripItemImageScaling.None;
            PreviewECToolButton.ImageTransparentColor = Color.Magenta;
            PreviewECToolButton.Name = "PreviewECToolButton";
            PreviewECToolButton.Size = new Size(65, 66);
            PreviewECToolButton.Text = "پیشنمایش";
            PreviewECToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            PreviewECToolButton.ToolTipText = "پیش نمایش فاکتور رکورد انتخاب شده";
            PreviewECToolButton.Click += new EventHandler(PreviewECToolButton_Click);
            // 
            // ReceivableTaskToolButton
            // 
            ReceivableTaskToolButton.Image = Properties.Resources.AttachFile;
            ReceivableTaskToolButton.ImageScaling = ToolStripItemImageScaling.None;
            ReceivableTaskToolButton.ImageTransparentColor = Color.Magenta;
            ReceivableTaskToolButton.Name = "ReceivableTaskToolButton";
            ReceivableTaskToolButton.Size = new Size(68, 66);
            ReceivableTaskToolButton.Text = "فایل پیوست";
            ReceivableTaskToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ReceivableTaskToolButton.ToolTipText = "مشاهده فایل پیوست پرونده انتخاب شده";
            ReceivableTaskToolButton.Click += new EventHandler(ReceivableTaskToolButton_Click);
            // 
            // InfoTaskToolButton
            // 
            InfoTaskToolButton.Image = Properties.Resources.InfoRecord;
            InfoTaskToolButton.ImageScaling = ToolStripItemImageScaling.None;
            InfoTaskToolButton.ImageTransparentColor = Color.Magenta;
            InfoTaskToolButton.Name = "InfoTaskToolButton";
            InfoTaskToolButton.Size = new Size(65, 66);
            InfoTaskToolButton.Text = "پیشنمایش";
            InfoTaskToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            InfoTaskToolButton.ToolTipText = "پیش نمایش فاکتور رکورد انتخاب شده";
            InfoTaskToolButton.Click += new EventHandler(InfoTaskToolButton_Click);
            // 
            // Sep4
            // 
            Sep4.Name = "Sep4";
            Sep4.Size = new Size(6, 69);
            // 
            // DeleteECToolButton
            // 
            DeleteECToolButton.Image = Properties.Resources.EditRecord;
            DeleteECToolButton.ImageScaling = ToolStripItemImageScaling.None;
            DeleteECToolButton.ImageTransparentColor = Color.Magenta;
            DeleteECToolButton.Name = "DeleteECToolButton";
            DeleteECToolButton.Size = new Size(86, 66);
            DeleteECToolButton.Text = "حذف رکورد";
            DeleteECToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
            DeleteECToolButton.ToolTipText = "حذف رکورد انتخاب شده";
            DeleteECToolButton.Click += new EventHandler(DeleteECToolButton_Click);
            // 
            // MaxListView
            // 
            MaxListView.Columns.AddRange(new ColumnHeader[] { ColumnHeader1, ColumnHeader2, ColumnHeader3, ColumnHeader4, ColumnHeader5, ColumnHeader6, ColumnHeader7, ColumnHeader8, ColumnHeader9, ColumnHeader10, ColumnHeader11, ColumnHeader12 });
            MaxListView.Dock = DockStyle.Fill;
            MaxListView.FullRowSelect = true;
            MaxListView.GridLines = true;
            MaxListView.HideSelection = false;
            MaxListView.Location = new Point(0, 94);
            MaxListView.MultiSelect = false;
            MaxListView.Name = "MaxListView";
            MaxListView.RightToLeftLayout = true;
            MaxListView.Size = new Size(1370, 266);
            MaxListView.TabIndex = 9;
            MaxListView.UseCompatibleStateImageBehavior = false;
            MaxListView.View = View.Details;
            MaxListView.ColumnClick += new ColumnClickEventHandler(MaxListView_ColumnClick);
            MaxListView.SelectedIndexChanged += new EventHandler(ChangeButtonState_F);
            MaxListView.DoubleClick += new EventHandler(EditECToolButton_Click);
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Text = "";
            // 
            // ColumnHeader2
            // 
            ColumnHeader2.Text = "فروشگاه ";
            ColumnHeader2.Width = 100;
            // 
            // ColumnHeader3
            // 
            ColumnHeader3.Text = "نهاد";
            ColumnHeader3.Width = 100;
            // 
            // ColumnHeader4
            // 
            ColumnHeader4.Text = "گروه تبصره";
            // 
            // ColumnHeader5
            // 
            ColumnHeader5.Text = "تعداد فاکتور";
            ColumnHeader5.Width = 100;
            // 
            // ColumnHeader6
            // 
            ColumnHeader6.Text = "میزان فاکتور";
            ColumnHeader6.Width = 105;
            // 
            // ColumnHeader7
            // 
            ColumnHeader7.Text = "عملکرد";
            ColumnHeader7.Width = 50;
            // 
            // ColumnHeader8
            // 
            ColumnHeader8.Text = "تراز قیمت میانگین";
            ColumnHeader8.Width = 125;
            // 
            // ColumnHeader9
            // 
            ColumnHeader9.Text = "میانگین خرید";
            ColumnHeader9.Width = 100;
            // 
            // ColumnHeader10
            // 
            ColumnHeader10.Text = "میانگین فروش";
            ColumnHeader10.Width = 120;
            // 
            // ColumnHeader11
            // 
            ColumnHeader11.Text = "سود";
            ColumnHeader11.Width = 100;
            // 
            // ColumnHeader12
            // 
            ColumnHeader12.Text = "عملکرد";
            // 
            // CurrentECListForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1370, 383);
            Controls.Add(MaxListView);
            Controls.Add(InfoStatusStrip);
            Controls.Add(FilterToolBar);
            Controls.Add(MainToolBar);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "CurrentECListForm";
            Text = "در حال اطلاعات خدمات و کالا";
            Load += new EventHandler(CurrentECListForm_Load);
            KeyDown += new KeyEventHandler(FilterECListting);
            InfoStatusStrip.ResumeLayout(false);
            InfoStatusStrip.PerformLayout();
            FilterToolBar.ResumeLayout(false);
            FilterToolBar.PerformLayout();
            MainToolBar.ResumeLayout(false);
            MainToolBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private StatusStrip InfoStatusStrip;
        private ToolStrip FilterToolBar;
        private ToolStrip MainToolBar;
        private ToolStripButton NewECToolButton;
        private ToolStripButton RefreshListToolStripButton;
        private ToolStripButton SellECToolButton;
        private ToolStripLabel CategoryXLabel;
        /// <summary>
        /// Categories; its choice filters on ecfct_CategoryID outside summary mode and locks the
        /// unit combo.
        /// </summary>
        private EasyCompletionToolStripComboBox ECCategoryComboBox;
        private ToolStripLabel ICategoryXLabel;
        /// <summary>
        /// Distribution centers; its choice filters on ecfct_DC_ID.
        /// </summary>
        private EasyCompletionToolStripComboBox IKOComboBox;
        /// <summary>
        /// Shows BySumAll, the sum of the displayed rows' price sums.
        /// </summary>
        private ToolStripStatusLabel AverageStatus;
        /// <summary>
        /// Shows AllTotalPrice, which stays 0 unless a unit is chosen with no index filter.
        /// </summary>
        private ToolStripStatusLabel ProfitStatus;
        /// <summary>
        /// Shows BySumB with the unit text, coloured by sign.
        /// </summary>
        private ToolStripStatusLabel TProfitStatus;
        private ToolStripSeparator Sep1;
        private ToolStripSeparator Sep2;
        private ToolStripLabel UnitXLabel;
        /// <summary>
        /// Indices; its choice filters on ecfct_IndexID and stops the price totals from running.
        /// </summary>
        private EasyCompletionToolStripComboBox ICategoryComboBox;
        private ToolStripStatusLabel TitleStatus;
        private ToolStripStatusLabel ProfitTitleStatus;
        private ToolStripStatusLabel TProfitTitleStatus;
        private ToolStripButton EditECToolButton;
        /// <summary>
        /// Spring label that ControlStatusCategory always leaves visible; it shows the row count.
        /// </summary>
        private ToolStripStatusLabel CountValueStatus;
        private ToolStripButton CalcHelpButton;
        private ToolStripButton ECTomanButton;
        /// <summary>
        /// Wired to OptionECToolButton_Click.
        /// </summary>
        private ToolStripButton ECTypeComboButton;
        /// <summary>
        /// Wired to FactorExploreToolButton_Click and enabled only while a row is selected.
        /// </summary>
        private ToolStripButton ECProductNameButton;
        private ToolStripLabel FilterLabel;
        private ToolStripTextBox FilterTextBox;
        /// <summary>
        /// When checked, ApplyFilters drops the latest-row condition and the category filter, and
        /// costs rows with FactorTotalF.
        /// </summary>
        private ToolStripCheckBox SummaryModeCheck;
        private ToolStripSeparator Sep3;
        private ToolStripButton PreviewECToolButton;
        private ToolStripButton ReceivableTaskToolButton;
        private ToolStripButton InfoTaskToolButton;
        private ToolStripLabel TypeXLabel;
        /// <summary>
        /// Holds a placeholder plus two fixed unit strings; locked while a category is chosen.
        /// </summary>
        private EasyCompletionToolStripComboBox ECUnitComboBox;
        /// <summary>
        /// Single-selection grid; the order of its 12 columns is the order of the Operation array.
        /// </summary>
        private ListView MaxListView;
        private ColumnHeader ColumnHeader1;
        private ColumnHeader ColumnHeader2;
        private ColumnHeader ColumnHeader3;
        private ColumnHeader ColumnHeader4;
        private ColumnHeader ColumnHeader5;
        private ColumnHeader ColumnHeader6;
        private ColumnHeader ColumnHeader7;
        private ColumnHeader ColumnHeader8;
        private ColumnHeader ColumnHeader9;
        private ColumnHeader ColumnHeader10;
        private ColumnHeader ColumnHeader11;
        private ColumnHeader ColumnHeader12;
        private ToolStripSeparator Sep4;
        private ToolStripButton DeleteECToolButton;
        private ToolStripButton ShowToolBarButton;
        /// <summary>
        /// Wired to AutoSizeColumnsButton_Click.
        /// </summary>
        private ToolStripButton BottomSShowToolBarButton;
    }
}
