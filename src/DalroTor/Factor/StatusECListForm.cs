/*
 * Shows a filterable list of trade records from an OleDb Access database, with profit figures per
 * row and totals in two footer strips. On Load, the customer, product and buyer combos are filled
 * from the database, each behind a leading "no filter" entry. Then RefreshList turns the combo
 * selections into SQL condition text, reads the list query into ListView rows and computes per-row
 * and summed figures. When a type is picked and neither a buyer nor a status is, it also runs nine
 * aggregate queries for the store footer. Every row is kept in allItems, so the search box filters
 * in memory without running a query. Toolbar dialogs call RefreshList again when they close with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Classes;
using DalroTor.Products;
using DalroTor.Help;
using Common;
using PersianDateUtilities;

namespace DalroTor.Factor
{
    using StringTable = global::StringTable.StringTable;
    /// <summary>
    /// Every database step opens the shared AccessDatabase.Connection through Utils.OpenConnection
    /// and closes it before returning, so no handler relies on a connection left open by another.
    /// </summary>
    public class StatusECListForm : ValdaLor.Forms.LocalSoftForm
    {
        // Fields
        private List<ListEntry> customers;
        /// <summary>
        /// Filled on Load in query order. IsSelectedProduct searches it by display name to find the
        /// category of the chosen product.
        /// </summary>
        private List<ListEntry> products;
        /// <summary>
        /// Filled on Load alongside cmbBuyers. RefreshList reads the buyer id from the combo's
        /// selected item, not from this list.
        /// </summary>
        private List<ListEntry> buyers;
        /// <summary>
        /// Holds every row from the last RefreshList, including rows hidden by the search box.
        /// FilterList rebuilds the visible list from these same ListViewItem instances, so their
        /// Tag and colours are kept.
        /// </summary>
        private List<ListViewItem> allItems;
        private System.ComponentModel.IContainer components;
        private StatusStrip stsFootBuyerCoin;
        private ColumnHeader colValue;
        private ColumnHeader colSale;
        private ToolStrip tsrSearch;
        private ToolStrip tsrFactors;
        private ListView lsvFactorsList;
        private ColumnHeader colTitle;
        private ColumnHeader colValueRate;
        private ColumnHeader colName;
        private ColumnHeader colReference;
        private ToolStripButton tsbRefresh;
        private ToolStripButton fbSell;
        private ColumnHeader colCost;
        private ColumnHeader colFee;
        private ColumnHeader colProfit;
        private ColumnHeader colProfitRate;
        private ToolStripLabel lblProducts;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbProducts;
        private ToolStripLabel lblCustomer;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbCustomer;
        private ToolStripLabel lblAll;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbAll;
        private ToolStripStatusLabel stsFootSaleAll;
        private ToolStripStatusLabel stsFootCostAll;
        private ToolStripStatusLabel stsFootExpenseAll;
        private ToolStripStatusLabel stsFootProfitAll;
        private ToolStripSeparator sepFoot1;
        private ToolStripSeparator sepFoot2;
        private ToolStripSeparator sepFoot4;
        private ToolStripLabel lblBuyers;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbBuyers;
        private ToolStripStatusLabel stsFootSaleTitle;
        private ToolStripStatusLabel stsFootCostTitle;
        private ToolStripStatusLabel stsFootFeeTitle;
        private ToolStripStatusLabel stsFootProfitTitle;
        private ToolStripButton fbEditProduct;
        private StatusStrip stsFootStore;
        private ToolStripStatusLabel stsFootStoreCurrencyTitle;
        private ToolStripStatusLabel stsFootStoreCurrencyAll;
        private ToolStripSeparator sepStore1;
        private ToolStripStatusLabel stsFootStoreMoneyTitle;
        private ToolStripStatusLabel stsFootStoreMoneyAll;
        private ToolStripSeparator sepStore2;
        private ToolStripSeparator sepStore4;
        private ToolStripStatusLabel stsFootCustomerAccountTitle;
        private ToolStripStatusLabel stsFootCustomerAccountAll;
        private ToolStripStatusLabel stsFootStoreAccountTitle;
        private ToolStripStatusLabel stsFootStoreAccountAll;
        private ToolStripStatusLabel lblFooterCount;
        private ToolStripButton tsbHelp;
        private ToolStripButton fbUpdateProducts;
        private ColumnHeader colPercent;
        private ToolStripStatusLabel stsFootStoreProfitTitle;
        private ToolStripStatusLabel stsFootStoreProfitAll;
        private ToolStripSeparator sepStore3;
        private ToolStripLabel lblSearch;
        private ToolStripTextBox tsEdtSearch;
        private ValdaLor.Controls.ToolStripCheckBox chkAllProducts;
        private ColumnHeader colUnitCost;
        private ColumnHeader colType;
        private ToolStripLabel lblType;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbType;
        private ToolStripButton fbBuy;
        private ToolStripButton fbAttachment;
        private ToolStripButton fbMonitoring;
        private ToolStripButton fbSecondAttachment;
        private ToolStripSeparator sepFactors1;
        private ToolStripStatusLabel stsFootExpenseTitle;
        private ToolStripSeparator sepFoot3;
        private ToolStripStatusLabel stsFootFeeAll;
        private ToolStripSeparator sepFactors2;
        private ToolStripButton fbTomanRate;
        private ToolStripButton tsbAutoSizeColumns;
        private ToolStripButton tsbToggleToolbar;

        // Methods
        public StatusECListForm()
        {
            customers = new List<ListEntry>();
            products = new List<ListEntry>();
            buyers = new List<ListEntry>();
            allItems = new List<ListViewItem>();
            InitializeComponent();
            // This runs after InitializeComponent because it can only reach controls that already
            // exist.
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            // A setting of 1 swaps the images on the main toolbar. Any other value keeps the
            // 48-pixel images set in InitializeComponent.
            if (ValdaLor.Code.Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(tsrFactors);
            }
            ValdaLor.Code.Utils.EditListViewCurrency(ref lsvFactorsList);
            // The key passed to BlockMenu is the same one that sets fbBuy.Text in
            // InitializeComponent, so the check is made against the button's caption. A blocked
            // button is both hidden and disabled, and because StatusECListForm_KeyDown tests
            // Enabled, its Ctrl shortcut does nothing as well.
            if (ValdaLor.Classes.ControlTools.BlockMenu(StringTable.GetText(413984)))
            {
                fbBuy.Enabled = fbBuy.Visible = false;
            }
            // Same check for the sell button, again using the key of its caption text.
            if (ValdaLor.Classes.ControlTools.BlockMenu(StringTable.GetText(414070)))
            {
                fbSell.Enabled = fbSell.Visible = false;
            }
        }

        /// <summary>
        /// Each filter combo first gets one leading entry at index 0. RefreshList treats
        /// SelectedIndex 0 as "no filter" and any index above 0 as a real database entry, so these
        /// Adds must come before the data rows. cmbAll and cmbType get three fixed entries each,
        /// and RefreshList maps them by index.
        /// </summary>
        private void StatusECListForm_Load(object sender, EventArgs e)
        {
            cmbProducts.Items.Add(StringTable.GetText(433640));
            cmbCustomer.Items.Add(StringTable.GetText(433706));
            cmbBuyers.Items.Add(StringTable.GetText(443498));
            cmbAll.Items.Add(StringTable.GetText(547908));
            cmbAll.Items.Add(StringTable.GetText(547938));
            cmbAll.Items.Add(StringTable.GetText(547964));
            cmbType.Items.Add(StringTable.GetText(433734));
            cmbType.Items.Add(StringTable.GetText(69108));
            cmbType.Items.Add(StringTable.GetText(69120));
            // The three readers run one after another on one connection. Each one is closed before
            // the next command executes on that connection.
            ValdaLor.Code.Utils.OpenConnection();
            string query = StringTable.GetText(153108);
            OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListEntry customer;
                customer = new ListEntry();
                // The (int) unbox requires an integer column. Any other column type throws
                // InvalidCastException here and stops the form from loading.
                customer.Id = (int)reader[StringTable.GetText(78590)];
                customer.Name = reader[StringTable.GetText(153076)].ToString();
                // With ShowMobile set to 2 and a non-empty extra column, that column is appended
                // to Name after a separator. ListEntry.ToString returns Name, so the combo shows
                // the combined text.
                if ((ValdaLor.Code.Utils.DisplayData.ShowMobile == 2) && (reader[StringTable.GetText(120442)].ToString() != ""))
                {
                    customer.Name += StringTable.GetText(95334) + reader[StringTable.GetText(120442)].ToString();
                }
                customers.Add(customer);
                cmbCustomer.Items.Add(customer);
            }
            reader.Close();
            query = StringTable.GetText(434146);
            command = new OleDbCommand(query, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListEntry product = new ListEntry();
                product.Id = (int)reader[StringTable.GetText(72614)];
                product.Name = reader[StringTable.GetText(153556)].ToString();
                // Category is kept only for products. cmbProducts_SelectedIndexChanged copies it
                // into cmbType when a product is chosen.
                product.Category = reader[StringTable.GetText(441538)].ToString();
                products.Add(product);
                cmbProducts.Items.Add(product);
            }
            reader.Close();
            query = StringTable.GetText(443528);
            command = new OleDbCommand(query, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListEntry buyer = new ListEntry();
                buyer.Id = (int)reader[StringTable.GetText(80670)];
                buyer.Name = reader[StringTable.GetText(443880)].ToString();
                buyers.Add(buyer);
                cmbBuyers.Items.Add(buyer);
            }
            reader.Close();
            AccessDatabase.Connection.Close();
            // cmbType is set before cmbProducts. Setting cmbProducts to 0 fires its handler, which
            // resets cmbType to 0 and enables it again. Every combo is at index 0 before the first
            // RefreshList, so the first list has no filters.
            cmbType.SelectedIndex = 0;
            cmbProducts.SelectedIndex = 0;
            cmbCustomer.SelectedIndex = 0;
            cmbBuyers.SelectedIndex = 0;
            cmbAll.SelectedIndex = 0;
            RefreshList();
        }

        /// <summary>
        /// Rebuilds the list and both footers from scratch. It builds filter fragments, joins them
        /// into two conditions, reads an exchange rate, fills rows while summing sale and profit,
        /// then optionally runs the store aggregate queries. The connection stays open from the
        /// start of the method to the close after the aggregate block.
        /// </summary>
        private void RefreshList()
        {
            // The list stays hidden while rows are added and is shown again near the end.
            lsvFactorsList.Visible = false;
            lsvFactorsList.Items.Clear();
            allItems.Clear();
            // Both footers start visible. Later steps hide them depending on the filters chosen
            // and on the rows read.
            stsFootStore.Visible = true;
            SetStatusItemsVisible(stsFootBuyerCoin, true);
            ValdaLor.Code.Utils.OpenConnection();
            string typeFilter = "";
            // Each filter fragment is a table prefix, then a value, then a table suffix. The empty
            // catch leaves a fragment as "" if building it throws, so that filter is silently
            // dropped.
            if (cmbType.SelectedIndex > 0)
            {
                try
                {
                    // The type fragment embeds the selected item's text, while the product,
                    // customer and buyer fragments embed the entry Id.
                    typeFilter = StringTable.GetText(472092) + cmbType.SelectedItem?.ToString()
                        + StringTable.GetText(434456);
                }
                catch
                {
                }
            }
            string productFilter = "";
            // A checked chkAllProducts skips the product filter even when a product is still
            // selected in the combo.
            if (cmbProducts.SelectedIndex > 0 && (!chkAllProducts.Checked))
            {
                try
                {
                    ListEntry product = (ListEntry)cmbProducts.SelectedItem;
                    productFilter = StringTable.GetText(472134) + product.Id.ToString() + StringTable.GetText(72864);
                }
                catch
                {
                }
            }
            string customerFilter = "";
            if (cmbCustomer.SelectedIndex > 0)
            {
                try
                {
                    ListEntry customer = (ListEntry)cmbCustomer.SelectedItem;
                    customerFilter = StringTable.GetText(472170) + customer.Id.ToString() + StringTable.GetText(72864);
                }
                catch
                {
                }
            }
            string buyerFilter = "";
            if (cmbBuyers.SelectedIndex > 0)
            {
                try
                {
                    ListEntry buyer = (ListEntry)cmbBuyers.SelectedItem;
                    buyerFilter = StringTable.GetText(444136) + buyer.Id.ToString() + StringTable.GetText(72864);
                    // Picking a buyer hides the store footer. The buyer fragment also goes only
                    // into listCondition and never into totalsCondition.
                    stsFootStore.Visible = false;
                }
                catch
                {
                }
            }
            string statusFilter = "";
            // cmbAll index 1 and index 2 each give a complete status fragment. Index 0 adds
            // nothing.
            if (cmbAll.SelectedIndex == 1)
            {
                statusFilter = StringTable.GetText(472210);
            }
            else if (cmbAll.SelectedIndex == 2)
            {
                statusFilter = StringTable.GetText(548388);
            }
            string listCondition = "";
            string totalsCondition = "";
            // listCondition starts with a table prefix and gets every non-empty fragment.
            // totalsCondition gets only the type, product and customer fragments, each with one
            // fixed substring replaced. Remove(Length - 4) then drops the last four characters, so
            // every fragment's ending must be exactly that long for the trimmed text to stay well
            // formed.
            if (typeFilter != "" || productFilter != "" || customerFilter != "" || buyerFilter != "" || statusFilter != "")
            {
                listCondition += StringTable.GetText(472300);
                totalsCondition = StringTable.GetText(472318);
                if (typeFilter != "")
                {
                    listCondition = listCondition + typeFilter;
                    // Type and customer fragments have the substring deleted, and the product
                    // fragment has it swapped for a different table string. This lets the same
                    // filter apply to the aggregate queries.
                    totalsCondition = totalsCondition + typeFilter.Replace(StringTable.GetText(472334), "");
                }
                if (productFilter != "")
                {
                    listCondition = listCondition + productFilter;
                    totalsCondition = totalsCondition + productFilter.Replace(StringTable.GetText(472334), StringTable.GetText(472350));
                }
                if (customerFilter != "")
                {
                    listCondition = listCondition + customerFilter;
                    totalsCondition = totalsCondition + customerFilter.Replace(StringTable.GetText(472334), "");
                }
                if (buyerFilter != "")
                {
                    listCondition = listCondition + buyerFilter;
                }
                if (statusFilter != "")
                {
                    listCondition = listCondition + statusFilter;
                }
                listCondition = listCondition.Remove(listCondition.Length - 4);
                totalsCondition = totalsCondition.Remove(totalsCondition.Length - 4);
            }
            // The rate stays 0 when the query returns no rows. Rows of the converted type then
            // show zero instead of being divided.
            double exchangeRate = 0;
            string query = StringTable.GetText(462846);
            OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                // double.Parse uses the current culture and throws on a value that is empty or not
                // a number.
                exchangeRate = double.Parse(reader[StringTable.GetText(462818)].ToString());
            }
            reader.Close();
            // BuildListQuery chooses between two query shapes depending on chkAllProducts. An
            // empty condition yields the unfiltered query.
            query = BuildListQuery(listCondition);
            command = new OleDbCommand(query, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            double totalSale = 0;
            double totalProfit = 0;
            bool sameType = true;
            bool firstRow = true;
            string rowType = "";
            while (reader.Read())
            {
                // A row whose two compared columns hold the same text is skipped entirely. It is
                // not shown, not added to the totals and does not affect sameType.
                if (reader[StringTable.GetText(472372)].ToString() == reader[StringTable.GetText(443880)].ToString())
                {
                    continue;
                }
                // sameType stays true only while every shown row has the first row's column-0
                // value. A mixed set hides the buyer footer further down, because summing across
                // types would mix units.
                if (firstRow)
                {
                    rowType = reader[StringTable.GetText(472372)].ToString();
                    firstRow = false;
                }
                if (rowType != reader[StringTable.GetText(472372)].ToString())
                {
                    sameType = false;
                }
                double value = double.Parse(reader[StringTable.GetText(462818)].ToString());
                double saleValue = double.Parse(reader[StringTable.GetText(472394)].ToString());
                double profit = double.Parse(reader[StringTable.GetText(548478)].ToString());
                // A profit-rate value that fails to parse, for example an empty one, sets
                // hasProfitRate to false. The row then shows a fixed table string in column 12 and
                // gets the top colour band.
                bool hasProfitRate = true;
                double profitRate = 0;
                try
                {
                    profitRate = double.Parse(reader[StringTable.GetText(548500)].ToString());
                }
                catch
                {
                    hasProfitRate = false;
                }
                // Rows whose type matches the third cmbType entry are converted by dividing by the
                // exchange rate, and profit is then recomputed. Example: rate 50, sale 1000
                // becomes 20. With column 548530 at 15 and column 548556 at 1, profit is 20 - 15 +
                // 1 = 6 and the rate is 6 / 15 * 100 = 40. Dividing a double by zero yields
                // Infinity or NaN rather than throwing.
                if (reader[StringTable.GetText(472372)].ToString() == StringTable.GetText(69120))
                {
                    if (exchangeRate != 0)
                    {
                        value /= exchangeRate;
                        saleValue /= exchangeRate;
                        profit = (saleValue - double.Parse(reader[StringTable.GetText(548530)].ToString())) + double.Parse(reader[StringTable.GetText(548556)].ToString());
                        if (hasProfitRate)
                        {
                            profitRate = (profit / double.Parse(reader[StringTable.GetText(548530)].ToString())) * 100;
                        }
                    }
                    else
                    {
                        value = 0;
                        saleValue = 0;
                        profit = 0;
                    }
                }
                // The array length equals the 13 columns. Indexes 0 to 12 follow the column order
                // given to lsvFactorsList.Columns.AddRange in InitializeComponent.
                string[] row = new string[lsvFactorsList.Columns.Count];
                row[0] = reader[StringTable.GetText(472372)].ToString();
                // With chkAllProducts checked, column 1 shows one fixed table string instead of
                // the per-row field.
                if (!chkAllProducts.Checked)
                {
                    row[1] = reader[StringTable.GetText(472422)].ToString();
                }
                else
                {
                    row[1] = StringTable.GetText(20208);
                }
                row[2] = reader[StringTable.GetText(472444)].ToString();
                row[3] = reader[StringTable.GetText(443880)].ToString();
                // Column 4 is the count, formatted with the second argument false, while the other
                // numeric columns pass true.
                row[4] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(reader[StringTable.GetText(462670)].ToString()), false);
                row[5] = ValdaLor.Code.Utils.ToNumberStringList(value, true);
                try
                {
                    // The format string comes from the table. A missing or unparsable value leaves
                    // the cell empty instead of throwing.
                    row[6] = double.Parse(reader[StringTable.GetText(466710)].ToString()).ToString(StringTable.GetText(469098));
                }
                catch
                {
                    row[6] = "";
                }
                row[7] = "";
                // The unit cost is (column 548530 - column 548556) / count. It is computed only
                // when the formatted count differs from table string 2362. Example: 1200 and 200
                // with a count of 4 give 250.
                if (row[4] != StringTable.GetText(2362))
                {
                    row[7] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(reader[StringTable.GetText(548530)].ToString()) - double.Parse(reader[StringTable.GetText(548556)].ToString())) / double.Parse(reader[StringTable.GetText(462670)].ToString()), true);
                }
                row[8] = ValdaLor.Code.Utils.ToNumberStringList(saleValue, true);
                row[9] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(reader[StringTable.GetText(548530)].ToString()), true);
                row[10] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(reader[StringTable.GetText(548556)].ToString()), true);
                row[11] = ValdaLor.Code.Utils.ToNumberStringList(profit, true);
                if (hasProfitRate)
                {
                    row[12] = profitRate.ToString(StringTable.GetText(469098));
                }
                else
                {
                    row[12] = StringTable.GetText(445696);
                }
                ListViewItem item = new ListViewItem(row);
                // The Tag holds the row id as a boxed int. The sell, edit, attachment and
                // monitoring handlers read it back with an (int) cast.
                item.Tag = (int)reader[StringTable.GetText(80670)];
                allItems.Add(item);
                lsvFactorsList.Items.Add(item);
                // Colour bands apply only when the count column equals the same table string. No
                // rate, or a rate of 50 or more, gives dark green. A rate from 0 up to 50 gives
                // light green, below -50 gives red, and from -50 up to 0 gives pink. Examples: 30
                // is light green, -20 is pink and -60 is red. A NaN rate fails every comparison
                // and leaves the row uncoloured.
                if (reader[StringTable.GetText(462670)].ToString() == StringTable.GetText(2362))
                {
                    if (row[12] == StringTable.GetText(445696) || profitRate >= 50)
                    {
                        item.BackColor = System.Drawing.Color.FromArgb(255, 100, 230, 100);
                    }
                    else if (profitRate >= 0)
                    {
                        item.BackColor = System.Drawing.Color.FromArgb(255, 144, 255, 144);
                    }
                    else if (profitRate < -50)
                    {
                        item.BackColor = System.Drawing.Color.FromArgb(255, 255, 140, 160);
                    }
                    else if (profitRate < 0)
                    {
                        item.BackColor = System.Drawing.Color.FromArgb(255, 255, 180, 190);
                    }
                }
                // Font settings 2 and 3 give columns 0 and 3 a font two points smaller. Turning
                // off UseItemStyleForSubItems stops the row BackColor from applying to the cells,
                // so the loop copies it onto each subitem.
                if ((ValdaLor.Code.Utils.DisplayData.SoftwareFontIndex == 2) || (ValdaLor.Code.Utils.DisplayData.SoftwareFontIndex == 3))
                {
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[0].Font = new System.Drawing.Font(ValdaLor.Code.Utils.DisplayData.SoftwareFont.FontFamily, ValdaLor.Code.Utils.DisplayData.SoftwareFont.Size - 2F, ValdaLor.Code.Utils.DisplayData.SoftwareFont.Style);
                    item.SubItems[3].Font = new System.Drawing.Font(ValdaLor.Code.Utils.DisplayData.SoftwareFont.FontFamily, ValdaLor.Code.Utils.DisplayData.SoftwareFont.Size - 2F, ValdaLor.Code.Utils.DisplayData.SoftwareFont.Style);
                    for(int i=0;i< item.SubItems.Count;i++)
                    {
                        item.SubItems[i].BackColor = item.BackColor;
                    }
                }
                // The sums use the values after conversion, so they match what the rows display.
                totalSale+= saleValue;
                totalProfit+= profit;
            }
            reader.Close();
            double currencyTotal = 0;
            double moneyTotal = 0;
            double costSum = 0;
            double expenseSum = 0;
            double moneyTotal2 = 0;
            double currencyTotal2 = 0;
            double feePart1 = 0;
            double feePart2 = 0;
            double feePart3 = 0;
            double feeSum = 0;
            // The store aggregates run only when a type is chosen, no buyer is chosen and cmbAll
            // is at index 0. Each of the nine queries reads column 119684 of its first row. An
            // empty result or an empty value leaves that figure at 0.
            if (((cmbType.SelectedIndex != 0) && (cmbBuyers.SelectedIndex == 0)) && (cmbAll.SelectedIndex == 0))
            {
                query = StringTable.GetText(548584) + totalsCondition;
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        currencyTotal = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(548816) + totalsCondition;
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        moneyTotal = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(472510) + totalsCondition;
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        costSum = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(549024) + totalsCondition;
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        expenseSum = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                // From this query on, the totals condition also has one more fixed substring
                // replaced before it is appended.
                query = StringTable.GetText(549238) + totalsCondition.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        moneyTotal2 = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(472718) + totalsCondition.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        currencyTotal2 = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(549770) + totalsCondition.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        feePart1 = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(550282) + totalsCondition.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        feePart2 = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
                query = StringTable.GetText(550800) + totalsCondition.Replace(StringTable.GetText(473250), StringTable.GetText(473264));
                command = new OleDbCommand(query, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    if (reader[StringTable.GetText(119684)].ToString() != "")
                    {
                        feePart3 = double.Parse(reader[StringTable.GetText(119684)].ToString());
                    }
                }
                reader.Close();
            }
            AccessDatabase.Connection.Close();
            // When the aggregate block was skipped, all three fee parts are still 0. feeSum is
            // then 0 and totalProfit stays the plain row sum.
            feeSum = (feePart1 + feePart2) + feePart3;
            totalProfit -= feeSum;
            if (sameType)
            {
                // With no rows counted but a type chosen, the unit appended to the profit text
                // falls back to the type combo's text.
                if (((rowType == "") && (cmbType.SelectedIndex > 0)))
                {
                    rowType = cmbType.Text;
                }
                stsFootSaleAll.Text = ValdaLor.Code.Utils.ToNumberStringList(totalSale, true);
                stsFootCostAll.Text = ValdaLor.Code.Utils.ToNumberStringList(costSum, true);
                stsFootExpenseAll.Text = ValdaLor.Code.Utils.ToNumberStringList(expenseSum, true);
                stsFootFeeAll.Text = ValdaLor.Code.Utils.ToNumberStringList(feeSum, true);
                stsFootProfitAll.Text = ValdaLor.Code.Utils.ToNumberStringList(totalProfit, true) + StringTable.GetText(3554) + rowType;
                // The profit text turns green above zero, red below zero and black at exactly
                // zero.
                if (totalProfit > 0)
                {
                    stsFootProfitAll.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    if (totalProfit < 0)
                    {
                        stsFootProfitAll.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        stsFootProfitAll.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                SetStatusItemsVisible(stsFootBuyerCoin, false);
            }
            // An empty rowType here means no row was counted and no type was chosen, so the buyer
            // footer is hidden even though sameType is still true.
            if (rowType == "")
            {
                SetStatusItemsVisible(stsFootBuyerCoin, false);
            }
            // Example: currency totals of 500 and 100 and money totals of 300 and 50 give a store
            // profit of 250. Adding expenses of 40, then subtracting a cost of 120 and fees of 30,
            // gives an account of 140. Adding a sale total of 60 gives a customer account of 200.
            if (((cmbType.SelectedIndex != 0) && (cmbBuyers.SelectedIndex == 0)) && (cmbAll.SelectedIndex == 0))
            {
                stsFootStoreCurrencyAll.Text = ValdaLor.Code.Utils.ToNumberStringList(currencyTotal + currencyTotal2, true);
                stsFootStoreMoneyAll.Text = ValdaLor.Code.Utils.ToNumberStringList(moneyTotal + moneyTotal2, true);
                double storeProfit = (currencyTotal - moneyTotal) + currencyTotal2 - moneyTotal2;
                stsFootStoreProfitAll.Text = ValdaLor.Code.Utils.ToNumberStringList(storeProfit, true);
                double storeAccount = (storeProfit + expenseSum) - costSum - feeSum;
                stsFootStoreAccountAll.Text = ValdaLor.Code.Utils.ToNumberStringList(storeAccount, true);
                double customerAccount = storeAccount + totalSale;
                stsFootCustomerAccountAll.Text = ValdaLor.Code.Utils.ToNumberStringList(customerAccount, true) + StringTable.GetText(3554) + cmbType.Text;
            }
            else
            {
                stsFootStore.Visible = false;
            }
            // Items.Clear at the start removed any selection, so the row buttons are disabled
            // again here.
            lblFooterCount.Text = StringTable.GetText(641940) + lsvFactorsList.Items.Count.ToString();
            lsvFactorsList.Visible = true;
            fbEditProduct.Enabled = fbAttachment.Enabled = fbMonitoring.Enabled = fbSecondAttachment.Enabled = (false);
            // Columns are auto-sized unless the AutoSizeList setting is 2. The toolbar button can
            // still size them by hand.
            if (ValdaLor.Code.Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(lsvFactorsList);
            }
        }

        /// <summary>
        /// Joins prefix, field list, middle, condition and tail. A checked chkAllProducts swaps in
        /// another prefix and middle but keeps the same fields, condition and tail.
        /// </summary>
        private string BuildListQuery(string condition)
        {
            string query = StringTable.GetText(551344) + GetQueryFields() + StringTable.GetText(474340) + condition + StringTable.GetText(642704);
            if (chkAllProducts.Checked)
            {
                query = StringTable.GetText(553272) + GetQueryFields() + StringTable.GetText(475990) + condition + StringTable.GetText(642704);
            }
            return query;
        }

        /// <summary>
        /// Both query shapes in BuildListQuery share this one field list, taken from the string
        /// table.
        /// </summary>
        private string GetQueryFields()
        {
            string fields = StringTable.GetText(476502);
            return fields;
        }

        /// <summary>
        /// One comparer is created on the first click and reused afterwards. Later clicks pass it
        /// the new column through UpdateComparer before Sort runs.
        /// </summary>
        private void lsvFactorsList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (lsvFactorsList.ListViewItemSorter == null)
            {
                lsvFactorsList.ListViewItemSorter = new ValdaLor.Code.ListViewItemComparer(e.Column);
            }
            else
            {
                (lsvFactorsList.ListViewItemSorter as ValdaLor.Code.ListViewItemComparer).UpdateComparer(e.Column);
            }
            lsvFactorsList.Sort();
        }

        /// <summary>
        /// The list is refreshed first and the search text cleared second. Clearing fires
        /// TextChanged, so FilterList runs over the newly loaded allItems.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
            tsEdtSearch.Text = "";
        }

        private void fbBuy_Click(object sender, EventArgs e)
        {
            // Id 0 is passed to open the dialog without an existing record.
            BuyECAddForm buyForm = new BuyECAddForm(0, StringTable.GetText(633558));
            if (buyForm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
                return;
            }
        }

        /// <summary>
        /// Asks for confirmation, reads one record by the selected row's id, parses its fields,
        /// then runs a second command built from the same id and refreshes. A row must be selected,
        /// or SelectedItems[0] throws. A parse failure throws before the second command executes.
        /// </summary>
        private void DeleteSelectedFactor(object sender, EventArgs e)
        {
            if (ValdaLor.Controls.MessageBoxFa.Show(StringTable.GetText(425926), StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Information) == ValdaLor.Controls.MBFDialogResult.Yes)
            {
                int factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
                ValdaLor.Code.Utils.OpenConnection();
                string query = StringTable.GetText(624488) + factorId.ToString();
                OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                int customerId = int.Parse(reader[StringTable.GetText(78590)].ToString());
                DateTime tradeDate = DateTime.Parse(reader[StringTable.GetText(624564)].ToString());
                double amount = double.Parse(reader[StringTable.GetText(443454)].ToString());
                int count = int.Parse(reader[StringTable.GetText(642862)].ToString());
                int productId = int.Parse(reader[StringTable.GetText(72614)].ToString());
                reader.Close();
                query = StringTable.GetText(642880) + factorId.ToString();
                command = new OleDbCommand(query, AccessDatabase.Connection);
                command.ExecuteNonQuery();
                AccessDatabase.Connection.Close();
                RefreshList();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while the
        /// list has focus. The selection-dependent shortcuts form a separate if, so they are
        /// checked after the first chain. Ctrl+B and Ctrl+S test Enabled, so buttons blocked in the
        /// constructor ignore their shortcut.
        /// </summary>
        private void StatusECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Unlike tsbRefresh_Click, the search text is cleared before the refresh here.
                // FilterList therefore first runs over the old rows.
                tsEdtSearch.Text = "";
                RefreshList();
            }
            else if (e.Control && (e.KeyCode == Keys.B) && fbBuy.Enabled)
            {
                fbBuy_Click(sender, e);
            }
            else if (e.Control && (e.KeyCode == Keys.S) && fbSell.Enabled)
            {
                fbSell_Click(sender, e);
            }
            else if (e.Control && (e.KeyCode == Keys.L))
            {
                fbUpdateProducts_Click(sender, e);
            }
            else if (e.Control && (e.KeyCode == Keys.T))
            {
                fbTomanRate_Click(sender, e);
            }
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                if (e.Control && (e.KeyCode == Keys.P))
                {
                    fbEditProduct_Click(sender, e);
                }
                else if (e.Control && (e.KeyCode == Keys.U))
                {
                    fbAttachment_Click(sender, e);
                }
                else if (e.Control && (e.KeyCode == Keys.W))
                {
                    fbMonitoring_Click(sender, e);
                }
                else if (e.Control && (e.KeyCode == Keys.X))
                {
                    fbSecondAttachment_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Without a selection the dialog gets id 0 and empty text. With one, it gets the Tag id,
        /// columns 1 and 2 and the count parsed back from the column-4 text.
        /// </summary>
        private void fbSell_Click(object sender, EventArgs e)
        {
            int factorId = 0;
            string reference = "";
            string title = "";
            double count = 0;
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
                reference = lsvFactorsList.SelectedItems[0].SubItems[1].Text;
                title = lsvFactorsList.SelectedItems[0].SubItems[2].Text;
                count = double.Parse(lsvFactorsList.SelectedItems[0].SubItems[4].Text);
            }
            SellECAddForm sellForm = new SellECAddForm(0, title, reference, factorId, count, StringTable.GetText(633558));
            if (sellForm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
            }
        }

        private void lsvFactorsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                // Every selection change enables or disables all four row buttons together.
                fbEditProduct.Enabled = fbAttachment.Enabled = fbMonitoring.Enabled = fbSecondAttachment.Enabled = true;
                return;
            }
            fbEditProduct.Enabled = fbAttachment.Enabled = fbMonitoring.Enabled = fbSecondAttachment.Enabled = false;
        }

        /// <summary>
        /// Also wired to the list's DoubleClick. Reads the row id, the column-3 name and the
        /// column-5 value parsed back from its displayed text.
        /// </summary>
        private void fbEditProduct_Click(object sender, EventArgs e)
        {
            int factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
            string name = lsvFactorsList.SelectedItems[0].SubItems[3].Text;
            double value = double.Parse(lsvFactorsList.SelectedItems[0].SubItems[5].Text);
            ProductECEditForm editForm = new ProductECEditForm(factorId, name, value);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
                return;
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            CalcCoinHelpForm helpForm = new CalcCoinHelpForm();
            helpForm.ShowDialog();
        }

        private void fbUpdateProducts_Click(object sender, EventArgs e)
        {
            ProductECUpdatingForm updatingForm = new ProductECUpdatingForm(1);
            updatingForm.ShowDialog();
            // After the modal dialog closes, the UI thread sleeps one second before refreshing,
            // and the form is unresponsive for that time.
            System.Threading.Thread.Sleep(1000);
            RefreshList();
        }

        private void tsEdtSearch_TextChanged(object sender, EventArgs e)
        {
            FilterList();
        }

        /// <summary>
        /// Both the keyword and each cell's text go through NormalizePersianLetters before the
        /// test, so different letter forms can match. string.Contains is an ordinal, case-sensitive
        /// test. A row is added once, on its first matching cell, because of the break.
        /// </summary>
        private void FilterList()
        {
            lsvFactorsList.Items.Clear();
            string keyword = DateFormatter.NormalizePersianLetters(tsEdtSearch.Text);
            if (String.IsNullOrEmpty(keyword))
            {
                lsvFactorsList.Items.AddRange(allItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in allItems)
                {
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(keyword))
                        {
                            lsvFactorsList.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            lblFooterCount.Text = StringTable.GetText(641940) + lsvFactorsList.Items.Count.ToString();
            // Clearing the items drops the selection, so the row buttons are disabled to match.
            fbEditProduct.Enabled = fbAttachment.Enabled = fbMonitoring.Enabled = fbSecondAttachment.Enabled = (false);
        }

        /// <summary>
        /// Only toggles the product combo. The list does not change until the next refresh.
        /// </summary>
        private void chkAllProducts_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllProducts.Checked)
            {
                cmbProducts.Enabled = lblProducts.Enabled = false;
            }
            else
            {
                cmbProducts.Enabled = lblProducts.Enabled = true;
            }
        }

        /// <summary>
        /// Looks up the selected row's record and takes one path column. An empty path, or a
        /// Win32Exception from starting it, falls through to the message. The monitoring and
        /// second-attachment handlers repeat this with a different column and message.
        /// </summary>
        private void fbAttachment_Click(object sender, EventArgs e)
        {
            string path = "";
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                int factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
                ValdaLor.Code.Utils.OpenConnection();
                string query = StringTable.GetText(462726) + factorId.ToString();
                OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    path = reader[StringTable.GetText(565440)].ToString();
                }
                reader.Close();
                AccessDatabase.Connection.Close();
            }
            if (path != "")
            {
                // Process.Start opens the path with its associated program. A path that does not
                // exist throws here, and the message below is shown instead.
                try
                {
                    System.Diagnostics.Process.Start(path);
                    return;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            ValdaLor.Controls.MessageBoxFa.Show(StringTable.GetText(641966), StringTable.GetText(2208), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Same lookup query as fbAttachment_Click, reading a different path column.
        /// </summary>
        private void fbMonitoring_Click(object sender, EventArgs e)
        {
            string path = "";
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                int factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
                ValdaLor.Code.Utils.OpenConnection();
                string query = StringTable.GetText(462726) + factorId.ToString();
                OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    path = reader[StringTable.GetText(565472)].ToString();
                }
                reader.Close();
                AccessDatabase.Connection.Close();
            }
            if (path != "")
            {
                try
                {
                    System.Diagnostics.Process.Start(path);
                    return;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            ValdaLor.Controls.MessageBoxFa.Show(StringTable.GetText(642030), StringTable.GetText(2208), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Same lookup query again, reading a third path column.
        /// </summary>
        private void fbSecondAttachment_Click(object sender, EventArgs e)
        {
            string path = "";
            if (lsvFactorsList.SelectedItems.Count > 0)
            {
                int factorId = (int)lsvFactorsList.SelectedItems[0].Tag;
                ValdaLor.Code.Utils.OpenConnection();
                string query = StringTable.GetText(462726) + factorId.ToString();
                OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    path = reader[StringTable.GetText(565510)].ToString();
                }
                reader.Close();
                AccessDatabase.Connection.Close();
            }
            if (path != "")
            {
                try
                {
                    System.Diagnostics.Process.Start(path);
                    return;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            ValdaLor.Controls.MessageBoxFa.Show(StringTable.GetText(642100), StringTable.GetText(2208), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Shows or hides the status labels and separators of a strip. The label whose Name matches
        /// table string 642184 is skipped, which is lblFooterCount's name in InitializeComponent,
        /// so the row count stays visible. The GetType() checks are exact, so items of a derived
        /// type are left alone.
        /// </summary>
        private void SetStatusItemsVisible(StatusStrip strip, bool visible)
        {
            foreach (object item in strip.Items)
            {
                if (item.GetType() == typeof(ToolStripStatusLabel))
                {
                    if ((item as ToolStripStatusLabel).Name != StringTable.GetText(642184))
                    {
                        (item as ToolStripStatusLabel).Visible = visible;
                    }
                }
                else if (item.GetType() == typeof(ToolStripSeparator))
                {
                    (item as ToolStripSeparator).Visible = visible;
                }
            }
        }

        /// <summary>
        /// Choosing a real product copies its category into the type combo and locks it, so the
        /// type filter agrees with the product. If no name matches, List.Find returns a default
        /// ListEntry with a null Category. If names repeat, the first match wins.
        /// </summary>
        private void cmbProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbProducts.SelectedIndex == 0)
            {
                cmbType.SelectedIndex = 0;
                cmbType.Enabled = true;
            }
            else if (cmbProducts.SelectedIndex > 0)
            {
                cmbType.Text = products.Find(IsSelectedProduct).Category;
                cmbType.Enabled = false;
            }
        }

        private void fbTomanRate_Click(object sender, EventArgs e)
        {
            ProductTomanForm tomanForm = new ProductTomanForm();
            if (tomanForm.ShowDialog()==DialogResult.OK)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// Hides or shows the main toolbar and swaps the toggle button's image to match.
        /// </summary>
        private void tsbToggleToolbar_Click(object sender, EventArgs e)
        {
            if (tsrFactors.Visible)
            {
                tsrFactors.Visible = false;
                tsbToggleToolbar.Image = DalroTor.Properties.Resources.toolStripHideToolBarImage;
            }
            else
            {
                tsrFactors.Visible = true;
                tsbToggleToolbar.Image = DalroTor.Properties.Resources.toolStripShowToolBarImage;
            }
        }

        private void tsbAutoSizeColumns_Click(object sender, EventArgs e)
        {
            ValdaLor.Classes.ControlTools.ListAutoSizeColumns(lsvFactorsList);
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the
        /// controls.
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
        /// The column order set here fixes the row indexes used by RefreshList and the handlers.
        /// The list (DockStyle.Fill) is added to Controls first, so it is laid out last and fills
        /// the space the docked strips leave. KeyPreview enables the shortcuts, and fbEditProduct
        /// starts disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusECListForm));
            lsvFactorsList = new ListView();
            colType = new ColumnHeader();
            colReference = new ColumnHeader();
            colTitle = new ColumnHeader();
            colName = new ColumnHeader();
            colValue = new ColumnHeader();
            colValueRate = new ColumnHeader();
            colPercent = new ColumnHeader();
            colUnitCost = new ColumnHeader();
            colSale = new ColumnHeader();
            colCost = new ColumnHeader();
            colFee = new ColumnHeader();
            colProfit = new ColumnHeader();
            colProfitRate = new ColumnHeader();
            stsFootBuyerCoin = new StatusStrip();
            stsFootSaleTitle = new ToolStripStatusLabel();
            stsFootSaleAll = new ToolStripStatusLabel();
            sepFoot1 = new ToolStripSeparator();
            stsFootCostTitle = new ToolStripStatusLabel();
            stsFootCostAll = new ToolStripStatusLabel();
            sepFoot2 = new ToolStripSeparator();
            stsFootExpenseTitle = new ToolStripStatusLabel();
            stsFootExpenseAll = new ToolStripStatusLabel();
            sepFoot3 = new ToolStripSeparator();
            stsFootFeeTitle = new ToolStripStatusLabel();
            stsFootFeeAll = new ToolStripStatusLabel();
            sepFoot4 = new ToolStripSeparator();
            stsFootProfitTitle = new ToolStripStatusLabel();
            stsFootProfitAll = new ToolStripStatusLabel();
            lblFooterCount = new ToolStripStatusLabel();
            tsrSearch = new ToolStrip();
            lblSearch = new ToolStripLabel();
            tsEdtSearch = new ToolStripTextBox();
            lblType = new ToolStripLabel();
            cmbType = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            lblProducts = new ToolStripLabel();
            cmbProducts = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            lblCustomer = new ToolStripLabel();
            cmbCustomer = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            lblBuyers = new ToolStripLabel();
            cmbBuyers = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            lblAll = new ToolStripLabel();
            cmbAll = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            tsbRefresh = new ToolStripButton();
            tsbHelp = new ToolStripButton();
            chkAllProducts = new ValdaLor.Controls.ToolStripCheckBox();
            tsbToggleToolbar = new ToolStripButton();
            tsbAutoSizeColumns = new ToolStripButton();
            tsrFactors = new ToolStrip();
            fbBuy = new ToolStripButton();
            fbSell = new ToolStripButton();
            fbEditProduct = new ToolStripButton();
            fbUpdateProducts = new ToolStripButton();
            sepFactors1 = new ToolStripSeparator();
            fbAttachment = new ToolStripButton();
            fbMonitoring = new ToolStripButton();
            fbSecondAttachment = new ToolStripButton();
            sepFactors2 = new ToolStripSeparator();
            fbTomanRate = new ToolStripButton();
            stsFootStore = new StatusStrip();
            stsFootStoreCurrencyTitle = new ToolStripStatusLabel();
            stsFootStoreCurrencyAll = new ToolStripStatusLabel();
            sepStore1 = new ToolStripSeparator();
            stsFootStoreMoneyTitle = new ToolStripStatusLabel();
            stsFootStoreMoneyAll = new ToolStripStatusLabel();
            sepStore2 = new ToolStripSeparator();
            stsFootStoreProfitTitle = new ToolStripStatusLabel();
            stsFootStoreProfitAll = new ToolStripStatusLabel();
            sepStore3 = new ToolStripSeparator();
            stsFootStoreAccountTitle = new ToolStripStatusLabel();
            stsFootStoreAccountAll = new ToolStripStatusLabel();
            sepStore4 = new ToolStripSeparator();
            stsFootCustomerAccountTitle = new ToolStripStatusLabel();
            stsFootCustomerAccountAll = new ToolStripStatusLabel();
            stsFootBuyerCoin.SuspendLayout();
            tsrSearch.SuspendLayout();
            tsrFactors.SuspendLayout();
            stsFootStore.SuspendLayout();
            SuspendLayout();
            //
            // lsvFactorsList
            //
            lsvFactorsList.Columns.AddRange(new ColumnHeader[] { colType, colReference, colTitle, colName, colValue, colValueRate, colPercent, colUnitCost, colSale, colCost, colFee, colProfit, colProfitRate });
            lsvFactorsList.Dock = DockStyle.Fill;
            lsvFactorsList.FullRowSelect = true;
            lsvFactorsList.GridLines = true;
            lsvFactorsList.HideSelection = false;
            lsvFactorsList.Location = new System.Drawing.Point(0, 94);
            lsvFactorsList.MultiSelect = false;
            lsvFactorsList.Name = StringTable.GetText(425502);
            lsvFactorsList.RightToLeftLayout = true;
            lsvFactorsList.Size = new System.Drawing.Size(1370, 243);
            lsvFactorsList.TabIndex = 7;
            lsvFactorsList.UseCompatibleStateImageBehavior = false;
            lsvFactorsList.View = View.Details;
            lsvFactorsList.ColumnClick += new ColumnClickEventHandler(lsvFactorsList_ColumnClick);
            lsvFactorsList.SelectedIndexChanged += new EventHandler(lsvFactorsList_SelectedIndexChanged);
            lsvFactorsList.DoubleClick += new EventHandler(fbEditProduct_Click);
            //
            // columns
            //
            colType.Text = StringTable.GetText(206840);
            colReference.Text = StringTable.GetText(151348);
            colReference.Width = 100;
            colTitle.Text = StringTable.GetText(427910);
            colTitle.Width = 100;
            colName.Text = StringTable.GetText(11572);
            colValue.Text = StringTable.GetText(489398);
            colValue.Width = 100;
            colValueRate.Text = StringTable.GetText(151522);
            colValueRate.Width = 105;
            colPercent.Text = StringTable.GetText(629836);
            colPercent.Width = 50;
            colUnitCost.Text = StringTable.GetText(152460);
            colUnitCost.Width = 125;
            colSale.Text = StringTable.GetText(151406);
            colSale.Width = 100;
            colCost.Text = StringTable.GetText(643882);
            colCost.Width = 120;
            colFee.Text = StringTable.GetText(643950);
            colFee.Width = 125;
            colProfit.Text = StringTable.GetText(489526);
            colProfit.Width = 100;
            colProfitRate.Text = StringTable.GetText(629836);
            //
            // stsFootBuyerCoin
            //
            stsFootBuyerCoin.BackColor = System.Drawing.SystemColors.Control;
            stsFootBuyerCoin.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            stsFootBuyerCoin.Items.AddRange(new ToolStripItem[] { stsFootSaleTitle, stsFootSaleAll, sepFoot1, stsFootCostTitle, stsFootCostAll, sepFoot2, stsFootExpenseTitle, stsFootExpenseAll, sepFoot3, stsFootFeeTitle, stsFootFeeAll, sepFoot4, stsFootProfitTitle, stsFootProfitAll, lblFooterCount });
            stsFootBuyerCoin.Location = new System.Drawing.Point(0, 337);
            stsFootBuyerCoin.Name = StringTable.GetText(642952);
            stsFootBuyerCoin.Size = new System.Drawing.Size(1370, 23);
            stsFootBuyerCoin.TabIndex = 5;
            stsFootBuyerCoin.Text = StringTable.GetText(12156);
            stsFootSaleTitle.Name = StringTable.GetText(26350);
            stsFootSaleTitle.Size = new System.Drawing.Size(90, 18);
            stsFootSaleTitle.Text = StringTable.GetText(642986);
            stsFootSaleAll.Name = StringTable.GetText(643020);
            stsFootSaleAll.Size = new System.Drawing.Size(29, 18);
            stsFootSaleAll.Text = StringTable.GetText(643054);
            sepFoot1.Name = StringTable.GetText(643066);
            sepFoot1.Size = new System.Drawing.Size(6, 23);
            stsFootCostTitle.Name = StringTable.GetText(26474);
            stsFootCostTitle.Size = new System.Drawing.Size(85, 18);
            stsFootCostTitle.Text = StringTable.GetText(643108);
            stsFootCostAll.Name = StringTable.GetText(643140);
            stsFootCostAll.Size = new System.Drawing.Size(27, 18);
            stsFootCostAll.Text = StringTable.GetText(78170);
            sepFoot2.Name = StringTable.GetText(643172);
            sepFoot2.Size = new System.Drawing.Size(6, 23);
            stsFootExpenseTitle.Name = StringTable.GetText(643980);
            stsFootExpenseTitle.Size = new System.Drawing.Size(92, 18);
            stsFootExpenseTitle.Text = StringTable.GetText(644026);
            stsFootExpenseAll.Name = StringTable.GetText(644058);
            stsFootExpenseAll.Size = new System.Drawing.Size(25, 18);
            stsFootExpenseAll.Text = StringTable.GetText(78192);
            sepFoot3.Name = StringTable.GetText(644092);
            sepFoot3.Size = new System.Drawing.Size(6, 23);
            stsFootFeeTitle.Name = StringTable.GetText(411476);
            stsFootFeeTitle.Size = new System.Drawing.Size(93, 18);
            stsFootFeeTitle.Text = StringTable.GetText(644134);
            stsFootFeeAll.Name = StringTable.GetText(644170);
            stsFootFeeAll.Size = new System.Drawing.Size(27, 18);
            stsFootFeeAll.Text = StringTable.GetText(644202);
            sepFoot4.Name = StringTable.GetText(644212);
            sepFoot4.Size = new System.Drawing.Size(6, 23);
            stsFootProfitTitle.Name = StringTable.GetText(26610);
            stsFootProfitTitle.Size = new System.Drawing.Size(92, 18);
            stsFootProfitTitle.Text = StringTable.GetText(643214);
            stsFootProfitAll.Name = StringTable.GetText(643248);
            stsFootProfitAll.Size = new System.Drawing.Size(36, 18);
            stsFootProfitAll.Text = StringTable.GetText(643276);
            lblFooterCount.Name = StringTable.GetText(642184);
            lblFooterCount.Size = new System.Drawing.Size(735, 18);
            lblFooterCount.Spring = true;
            lblFooterCount.Text = StringTable.GetText(642200);
            lblFooterCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tsrSearch
            //
            tsrSearch.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            tsrSearch.Items.AddRange(new ToolStripItem[] { lblSearch, tsEdtSearch, lblType, cmbType, lblProducts, cmbProducts, lblCustomer, cmbCustomer, lblBuyers, cmbBuyers, lblAll, cmbAll, tsbRefresh, tsbHelp, chkAllProducts, tsbToggleToolbar, tsbAutoSizeColumns });
            tsrSearch.Location = new System.Drawing.Point(0, 69);
            tsrSearch.Name = StringTable.GetText(426582);
            tsrSearch.Size = new System.Drawing.Size(1370, 25);
            tsrSearch.TabIndex = 8;
            tsrSearch.Text = StringTable.GetText(426582);
            lblSearch.Name = StringTable.GetText(443032);
            lblSearch.Size = new System.Drawing.Size(49, 22);
            lblSearch.Text = StringTable.GetText(70430);
            tsEdtSearch.BorderStyle = BorderStyle.FixedSingle;
            tsEdtSearch.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            tsEdtSearch.Name = StringTable.GetText(426654);
            tsEdtSearch.Size = new System.Drawing.Size(100, 25);
            tsEdtSearch.TextChanged += new EventHandler(tsEdtSearch_TextChanged);
            lblType.Name = StringTable.GetText(426730);
            lblType.Size = new System.Drawing.Size(44, 22);
            lblType.Text = StringTable.GetText(443066);
            cmbType.FlatStyle = FlatStyle.Standard;
            cmbType.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbType.HighlightMatches = false;
            cmbType.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            cmbType.Name = StringTable.GetText(443088);
            cmbType.Size = new System.Drawing.Size(100, 25);
            lblProducts.Name = StringTable.GetText(559588);
            lblProducts.Size = new System.Drawing.Size(45, 22);
            lblProducts.Text = StringTable.GetText(442922);
            cmbProducts.FlatStyle = FlatStyle.Standard;
            cmbProducts.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbProducts.HighlightMatches = false;
            cmbProducts.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            cmbProducts.Name = StringTable.GetText(442938);
            cmbProducts.Size = new System.Drawing.Size(120, 25);
            cmbProducts.SelectedIndexChanged += new EventHandler(cmbProducts_SelectedIndexChanged);
            lblCustomer.Name = StringTable.GetText(426830);
            lblCustomer.Size = new System.Drawing.Size(45, 22);
            lblCustomer.Text = StringTable.GetText(442990);
            cmbCustomer.DropDownHeight = 300;
            cmbCustomer.DropDownWidth = 250;
            cmbCustomer.FlatStyle = FlatStyle.Standard;
            cmbCustomer.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbCustomer.HighlightMatches = false;
            cmbCustomer.IntegralHeight = false;
            cmbCustomer.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            cmbCustomer.Name = StringTable.GetText(443002);
            cmbCustomer.Size = new System.Drawing.Size(140, 25);
            lblBuyers.Name = StringTable.GetText(426606);
            lblBuyers.Size = new System.Drawing.Size(31, 22);
            lblBuyers.Text = StringTable.GetText(445836);
            cmbBuyers.DropDownHeight = 300;
            cmbBuyers.FlatStyle = FlatStyle.Standard;
            cmbBuyers.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbBuyers.HighlightMatches = false;
            cmbBuyers.IntegralHeight = false;
            cmbBuyers.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            cmbBuyers.Name = StringTable.GetText(445850);
            cmbBuyers.Size = new System.Drawing.Size(100, 25);
            lblAll.Name = StringTable.GetText(426926);
            lblAll.Size = new System.Drawing.Size(65, 22);
            lblAll.Text = StringTable.GetText(556004);
            cmbAll.FlatStyle = FlatStyle.Standard;
            cmbAll.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cmbAll.HighlightMatches = false;
            cmbAll.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            cmbAll.Name = StringTable.GetText(556028);
            cmbAll.Size = new System.Drawing.Size(100, 25);
            tsbRefresh.Image = DalroTor.Properties.Resources.refreshImage;
            tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbRefresh.Name = StringTable.GetText(411706);
            tsbRefresh.Size = new System.Drawing.Size(91, 22);
            tsbRefresh.Text = StringTable.GetText(427168);
            tsbRefresh.ToolTipText = StringTable.GetText(427196);
            tsbRefresh.Click += new EventHandler(tsbRefresh_Click);
            tsbHelp.Image = DalroTor.Properties.Resources.helpImage;
            tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbHelp.Name = StringTable.GetText(411772);
            tsbHelp.Size = new System.Drawing.Size(57, 22);
            tsbHelp.Text = StringTable.GetText(11630);
            tsbHelp.Click += new EventHandler(tsbHelp_Click);
            chkAllProducts.BackColor = System.Drawing.Color.Transparent;
            chkAllProducts.Checked = false;
            chkAllProducts.CheckState = CheckState.Unchecked;
            chkAllProducts.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f);
            chkAllProducts.Name = StringTable.GetText(489420);
            chkAllProducts.Size = new System.Drawing.Size(114, 22);
            chkAllProducts.Text = StringTable.GetText(489452);
            chkAllProducts.CheckedChanged += new EventHandler(chkAllProducts_CheckedChanged);
            tsbToggleToolbar.Alignment = ToolStripItemAlignment.Right;
            tsbToggleToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbToggleToolbar.Image = DalroTor.Properties.Resources.toolStripShowToolBarImage;
            tsbToggleToolbar.ImageScaling = ToolStripItemImageScaling.None;
            tsbToggleToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbToggleToolbar.Name = StringTable.GetText(418492);
            tsbToggleToolbar.Size = new System.Drawing.Size(23, 22);
            tsbToggleToolbar.Click += new EventHandler(tsbToggleToolbar_Click);
            tsbAutoSizeColumns.Alignment = ToolStripItemAlignment.Right;
            tsbAutoSizeColumns.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbAutoSizeColumns.Image = DalroTor.Properties.Resources.autoSizeColumnsImage;
            tsbAutoSizeColumns.ImageScaling = ToolStripItemImageScaling.None;
            tsbAutoSizeColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbAutoSizeColumns.Name = StringTable.GetText(427234);
            tsbAutoSizeColumns.Size = new System.Drawing.Size(23, 22);
            tsbAutoSizeColumns.Text = StringTable.GetText(578204);
            tsbAutoSizeColumns.Click += new EventHandler(tsbAutoSizeColumns_Click);
            //
            // tsrFactors
            //
            tsrFactors.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            tsrFactors.ImageScalingSize = new System.Drawing.Size(48, 48);
            tsrFactors.Items.AddRange(new ToolStripItem[] { fbBuy, fbSell, fbEditProduct, fbUpdateProducts, sepFactors1, fbAttachment, fbMonitoring, fbSecondAttachment, sepFactors2, fbTomanRate });
            tsrFactors.Location = new System.Drawing.Point(0, 0);
            tsrFactors.Name = StringTable.GetText(411636);
            tsrFactors.Size = new System.Drawing.Size(1370, 69);
            tsrFactors.TabIndex = 6;
            tsrFactors.Text = StringTable.GetText(411636);
            fbBuy.Image = DalroTor.Properties.Resources.addImage;
            fbBuy.ImageScaling = ToolStripItemImageScaling.None;
            fbBuy.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbBuy.Name = StringTable.GetText(643292);
            fbBuy.Size = new System.Drawing.Size(52, 66);
            fbBuy.Text = StringTable.GetText(413984);
            fbBuy.TextImageRelation = TextImageRelation.ImageAboveText;
            fbBuy.ToolTipText = StringTable.GetText(643332);
            fbBuy.Click += new EventHandler(fbBuy_Click);
            fbSell.Image = DalroTor.Properties.Resources.sellImage;
            fbSell.ImageScaling = ToolStripItemImageScaling.None;
            fbSell.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbSell.Name = StringTable.GetText(643372);
            fbSell.Size = new System.Drawing.Size(56, 66);
            fbSell.Text = StringTable.GetText(414070);
            fbSell.TextImageRelation = TextImageRelation.ImageAboveText;
            fbSell.ToolTipText = StringTable.GetText(643414);
            fbSell.Click += new EventHandler(fbSell_Click);
            fbEditProduct.Enabled = false;
            fbEditProduct.Image = DalroTor.Properties.Resources.editImage;
            fbEditProduct.ImageScaling = ToolStripItemImageScaling.None;
            fbEditProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbEditProduct.Name = StringTable.GetText(426190);
            fbEditProduct.Size = new System.Drawing.Size(60, 66);
            fbEditProduct.Text = StringTable.GetText(643454);
            fbEditProduct.TextImageRelation = TextImageRelation.ImageAboveText;
            fbEditProduct.ToolTipText = StringTable.GetText(643474);
            fbEditProduct.Click += new EventHandler(fbEditProduct_Click);
            fbUpdateProducts.Image = DalroTor.Properties.Resources.addImage;
            fbUpdateProducts.ImageScaling = ToolStripItemImageScaling.None;
            fbUpdateProducts.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbUpdateProducts.Name = StringTable.GetText(578312);
            fbUpdateProducts.Size = new System.Drawing.Size(99, 66);
            fbUpdateProducts.Text = StringTable.GetText(642314);
            fbUpdateProducts.TextImageRelation = TextImageRelation.ImageAboveText;
            fbUpdateProducts.ToolTipText = StringTable.GetText(642350);
            fbUpdateProducts.Click += new EventHandler(fbUpdateProducts_Click);
            sepFactors1.Name = StringTable.GetText(431332);
            sepFactors1.Size = new System.Drawing.Size(6, 69);
            fbAttachment.Image = DalroTor.Properties.Resources.attachmentImage;
            fbAttachment.ImageScaling = ToolStripItemImageScaling.None;
            fbAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbAttachment.Name = StringTable.GetText(642404);
            fbAttachment.Size = new System.Drawing.Size(65, 66);
            fbAttachment.Text = StringTable.GetText(566436);
            fbAttachment.TextImageRelation = TextImageRelation.ImageAboveText;
            fbAttachment.ToolTipText = StringTable.GetText(642454);
            fbAttachment.Click += new EventHandler(fbAttachment_Click);
            fbMonitoring.Image = DalroTor.Properties.Resources.monitoringImage;
            fbMonitoring.ImageScaling = ToolStripItemImageScaling.None;
            fbMonitoring.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbMonitoring.Name = StringTable.GetText(642496);
            fbMonitoring.Size = new System.Drawing.Size(68, 66);
            fbMonitoring.Text = StringTable.GetText(566360);
            fbMonitoring.TextImageRelation = TextImageRelation.ImageAboveText;
            fbMonitoring.ToolTipText = StringTable.GetText(642550);
            fbMonitoring.Click += new EventHandler(fbMonitoring_Click);
            fbSecondAttachment.Image = DalroTor.Properties.Resources.secondAttachmentImage;
            fbSecondAttachment.ImageScaling = ToolStripItemImageScaling.None;
            fbSecondAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbSecondAttachment.Name = StringTable.GetText(642590);
            fbSecondAttachment.Size = new System.Drawing.Size(65, 66);
            fbSecondAttachment.Text = StringTable.GetText(642642);
            fbSecondAttachment.TextImageRelation = TextImageRelation.ImageAboveText;
            fbSecondAttachment.ToolTipText = StringTable.GetText(642668);
            fbSecondAttachment.Click += new EventHandler(fbSecondAttachment_Click);
            sepFactors2.Name = StringTable.GetText(644254);
            sepFactors2.Size = new System.Drawing.Size(6, 69);
            fbTomanRate.Image = DalroTor.Properties.Resources.editImage;
            fbTomanRate.ImageScaling = ToolStripItemImageScaling.None;
            fbTomanRate.ImageTransparentColor = System.Drawing.Color.Magenta;
            fbTomanRate.Name = StringTable.GetText(643740);
            fbTomanRate.Size = new System.Drawing.Size(86, 66);
            fbTomanRate.Text = StringTable.GetText(643792);
            fbTomanRate.TextImageRelation = TextImageRelation.ImageAboveText;
            fbTomanRate.ToolTipText = StringTable.GetText(643828);
            fbTomanRate.Click += new EventHandler(fbTomanRate_Click);
            //
            // stsFootStore
            //
            stsFootStore.BackColor = System.Drawing.SystemColors.ControlLightLight;
            stsFootStore.Font = new System.Drawing.Font(StringTable.GetText(3106), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            stsFootStore.Items.AddRange(new ToolStripItem[] { stsFootStoreCurrencyTitle, stsFootStoreCurrencyAll, sepStore1, stsFootStoreMoneyTitle, stsFootStoreMoneyAll, sepStore2, stsFootStoreProfitTitle, stsFootStoreProfitAll, sepStore3, stsFootStoreAccountTitle, stsFootStoreAccountAll, sepStore4, stsFootCustomerAccountTitle, stsFootCustomerAccountAll });
            stsFootStore.Location = new System.Drawing.Point(0, 360);
            stsFootStore.Name = StringTable.GetText(644298);
            stsFootStore.Size = new System.Drawing.Size(1370, 23);
            stsFootStore.TabIndex = 9;
            stsFootStore.Text = StringTable.GetText(644332);
            stsFootStoreCurrencyTitle.Name = StringTable.GetText(644360);
            stsFootStoreCurrencyTitle.Size = new System.Drawing.Size(69, 18);
            stsFootStoreCurrencyTitle.Text = StringTable.GetText(644406);
            stsFootStoreCurrencyAll.Name = StringTable.GetText(644434);
            stsFootStoreCurrencyAll.Size = new System.Drawing.Size(42, 18);
            stsFootStoreCurrencyAll.Text = StringTable.GetText(644456);
            sepStore1.Name = StringTable.GetText(644472);
            sepStore1.Size = new System.Drawing.Size(6, 23);
            stsFootStoreMoneyTitle.Name = StringTable.GetText(644514);
            stsFootStoreMoneyTitle.Size = new System.Drawing.Size(93, 18);
            stsFootStoreMoneyTitle.Text = StringTable.GetText(644560);
            stsFootStoreMoneyAll.Name = StringTable.GetText(644592);
            stsFootStoreMoneyAll.Size = new System.Drawing.Size(26, 18);
            stsFootStoreMoneyAll.Text = StringTable.GetText(78204);
            sepStore2.Name = StringTable.GetText(644608);
            sepStore2.Size = new System.Drawing.Size(6, 23);
            stsFootStoreProfitTitle.Name = StringTable.GetText(644650);
            stsFootStoreProfitTitle.Size = new System.Drawing.Size(108, 18);
            stsFootStoreProfitTitle.Text = StringTable.GetText(644696);
            stsFootStoreProfitAll.Name = StringTable.GetText(644734);
            stsFootStoreProfitAll.Size = new System.Drawing.Size(70, 18);
            stsFootStoreProfitAll.Text = StringTable.GetText(644764);
            sepStore3.Name = StringTable.GetText(643698);
            sepStore3.Size = new System.Drawing.Size(6, 23);
            stsFootStoreAccountTitle.Name = StringTable.GetText(644788);
            stsFootStoreAccountTitle.Size = new System.Drawing.Size(101, 18);
            stsFootStoreAccountTitle.Text = StringTable.GetText(644834);
            stsFootStoreAccountTitle.ToolTipText = StringTable.GetText(644870);
            stsFootStoreAccountAll.Name = StringTable.GetText(644946);
            stsFootStoreAccountAll.Size = new System.Drawing.Size(77, 18);
            stsFootStoreAccountAll.Text = StringTable.GetText(644976);
            sepStore4.Name = StringTable.GetText(645000);
            sepStore4.Size = new System.Drawing.Size(6, 23);
            stsFootCustomerAccountTitle.Name = StringTable.GetText(645042);
            stsFootCustomerAccountTitle.Size = new System.Drawing.Size(61, 18);
            stsFootCustomerAccountTitle.Text = StringTable.GetText(645090);
            stsFootCustomerAccountTitle.ToolTipText = StringTable.GetText(645114);
            stsFootCustomerAccountAll.Name = StringTable.GetText(645180);
            stsFootCustomerAccountAll.Size = new System.Drawing.Size(54, 18);
            stsFootCustomerAccountAll.Text = StringTable.GetText(645206);
            //
            // StatusECListForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1370, 383);
            Controls.Add(lsvFactorsList);
            Controls.Add(stsFootBuyerCoin);
            Controls.Add(tsrSearch);
            Controls.Add(tsrFactors);
            Controls.Add(stsFootStore);
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.GetText(27296));
            KeyPreview = true;
            Name = StringTable.GetText(645226);
            Text = StringTable.GetText(411818);
            Load += new EventHandler(StatusECListForm_Load);
            KeyDown += new KeyEventHandler(StatusECListForm_KeyDown);
            stsFootBuyerCoin.ResumeLayout(false);
            stsFootBuyerCoin.PerformLayout();
            tsrSearch.ResumeLayout(false);
            tsrSearch.PerformLayout();
            tsrFactors.ResumeLayout(false);
            tsrFactors.PerformLayout();
            stsFootStore.ResumeLayout(false);
            stsFootStore.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Predicate for products.Find. It matches on display name against the combo's text, not on
        /// Id.
        /// </summary>
        private bool IsSelectedProduct(ListEntry entry)
        {
            return entry.Name == cmbProducts.Text;
        }

        /// <summary>
        /// A value type, so Find and the casts in RefreshList work on copies. ToString returns
        /// Name, which is what the combos display.
        /// </summary>
        private struct ListEntry
        {
            public int Id;
            public string Name;
            /// <summary>
            /// Set only for products. Customer and buyer entries keep null here.
            /// </summary>
            public string Category;

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
