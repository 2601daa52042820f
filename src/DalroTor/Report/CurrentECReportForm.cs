/*
 * Builds a report table from an OleDb database and shows it as HTML in an embedded browser,
 * filtered by four toolbar combo boxes and sorted by two chosen fields. On load, the lookup combos
 * are filled, every column is checked, and any saved sort order and hidden columns are applied.
 * FilterData then reloads a price list into list_Price and reads a pricing mode into baseMan. It
 * assembles the WHERE text, runs the main query and prices each row through GetPrice or
 * GetPriceWithDate, which consume list_Price in the order baseMan selects. Each row is cut down to
 * the checked columns and kept in listColumn and listRows, which the Excel export reuses without
 * querying again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Newtonsoft.Json;
using ValdaLor;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using static ValdaLor.Classes.Chart;
using Common;
using App.Receipts;

namespace DalroTor.Report
{
    /// <summary>
    /// Report form whose whole state lives in the fields below; FilterData rebuilds the price list,
    /// rows and columns on every run.
    /// </summary>
    public class CurrentECReportForm : LocalForm
    {
        /// <summary>
        /// Captions of the checked columns from the last FilterData run, in checkedListRows order;
        /// it stays null until FilterData gets past its empty-selection check.
        /// </summary>
        private List<string> listColumn;
        /// <summary>
        /// One array per report row, each holding exactly listColumn.Count values in the same order
        /// as listColumn.
        /// </summary>
        private List<string[]> listRows;
        /// <summary>
        /// Account lookup rows loaded on form load, in the same order as the items added to
        /// cbbSNName after its leading entry.
        /// </summary>
        private List<LookupItem> listSN = new List<LookupItem>();
        /// <summary>
        /// Group lookup rows; cbbEC_SelectedIndexChanged searches this list by Name to copy the
        /// matching Label into cbbNameOfPage.
        /// </summary>
        private List<LookupItem> listEC = new List<LookupItem>();
        private List<LookupItem> listCenter = new List<LookupItem>();
        /// <summary>
        /// Backing flag for Level1Ascending; true means the first sort key gets no DESC.
        /// </summary>
        private bool IsASC1 = true;
        private bool IsASC2 = true;
        /// <summary>
        /// Price batches reloaded by every FilterData run in the query's id-descending order;
        /// GetPrice and GetPriceWithDate walk it from either end depending on baseMan.
        /// </summary>
        private List<SalesRecord> list_Price = new List<SalesRecord>();
        /// <summary>
        /// Pricing mode taken from the fourth '$'-separated part of the settings value; 0, 1 and 2
        /// pick a pricing rule in GetPrice, and any other value makes both price methods return 0.
        /// </summary>
        private int baseMan = 0;
        /// <summary>
        /// Holds components created with this container, such as the tooltip, so that Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnPrintPriview;
        private System.Windows.Forms.ToolStripButton btnPageSetup;
        private System.Windows.Forms.ToolStrip tbxMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripComboBox cbbPaperSize;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStrip tblTop;
        private System.Windows.Forms.ToolStripButton btnPrintPdf;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbbEC;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbbSNName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbbCenter;
        private System.Windows.Forms.SplitContainer SplitMain;
        private System.Windows.Forms.CheckedListBox checkedListRows;
        private System.Windows.Forms.WebBrowser wblEcReport;
        private ValdaLor.Controls.ToolStripCheckBox chbColumnDuration;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbbNameOfPage;
        private System.Windows.Forms.ToolStripButton btnHideParameter;
        private ValdaLor.Controls.ToolStripCheckBox chbColorChart;
        private System.Windows.Forms.ToolStripButton btnHideTOP;
        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tblSort;
        private System.Windows.Forms.Button btnAsc2;
        private System.Windows.Forms.ComboBox cbbField1;
        private System.Windows.Forms.ComboBox cbbField2;
        private System.Windows.Forms.Button btn_Asc;
        private System.Windows.Forms.Label lblField1;
        private System.Windows.Forms.Label lblField2;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton btnCheckAll;
        private System.Windows.Forms.ToolStripButton btnUnCheckAll;
        private System.Windows.Forms.ToolStripButton btnDefualt;
        private System.Windows.Forms.ToolStripButton btnSieveStyle;

        /// <summary>
        /// Always set this through the property rather than IsASC1, because the setter keeps the
        /// button icon and tooltip matching the sort direction.
        /// </summary>
        protected bool Level1Ascending
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.IsASC1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.IsASC1 = value;
                // A down arrow shows ascending order and an up arrow shows descending order.
                this.btn_Asc.Image = (value ? DalroTor.Properties.Resources.arrow_down : DalroTor.Properties.Resources.arrow_up);
                this.tt.SetToolTip(this.btn_Asc, (value ? "صعودی" : "نزولی"));
            }
        }

        protected bool Level2Ascending
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.IsASC2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.IsASC2 = value;
                this.btnAsc2.Image = (value ? DalroTor.Properties.Resources.arrow_down : DalroTor.Properties.Resources.arrow_up);
                this.tt.SetToolTip(this.btnAsc2, (value ? "صعودی" : "نزولی"));
            }
        }

        /// <summary>
        /// Builds the controls first, then applies the shared software font to the form, the filter
        /// button and the sort panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurrentECReportForm()
        {
            this.InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref this.checkedListRows);
            this.btnFilter.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            this.tblSort.Font = Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// The order matters here: the sort combos must be filled before RefreshCustomSort, which
        /// looks up saved field names with IndexOf. The filter combos must also be filled before
        /// their SelectedIndex is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // A stored paper size of 1 selects the second entry (A3), and 2 selects the first
            // (A4). Any other value leaves no selection, so FilterData keeps enDigit true.
            if (Utils.DisplayData.PaperSize == 1)
            {
                this.cbbPaperSize.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                this.cbbPaperSize.SelectedIndex = 0;
            }
            // Starts with every column checked. Indices 0, 7, 9, 10 and 11 stay out of the sort
            // combos, so each of the eight remaining captions has a case in GetFiled.
            for (int i = 0; i < this.checkedListRows.Items.Count; i++)
            {
                this.checkedListRows.SetItemChecked(i, true);
                if (i != 0 && i != 7 && i != 9 && i != 10 && i != 11)
                {
                    this.cbbField1.Items.Add(this.checkedListRows.Items[i]);
                    this.cbbField2.Items.Add(this.checkedListRows.Items[i]);
                }
            }
            // Index 0 of each filter combo is an "all" entry that FilterData reads as no filter,
            // since it only filters when SelectedIndex > 0. cbbNameOfPage gets three fixed
            // entries, and the third one's text is compared literally in FilterData.
            this.cbbEC.Items.Add("همه دفاتر");
            this.cbbSNName.Items.Add("همه گروهها");
            this.cbbCenter.Items.Add("همه حسابها");
            this.cbbNameOfPage.Items.Add("همه مراکز");
            this.cbbNameOfPage.Items.Add("مرکز اصلی");
            this.cbbNameOfPage.Items.Add("فقط مراکز");
            Utils.OpenConnection();
            // The command text comes from the string table; the loop expects it to return an
            // integer name column plus title and title_Fa.
            string cmdtxt = StringTable.StringTable.GetText(153108);
            OleDbCommand cmd = new OleDbCommand(cmdtxt,
            AccessDatabase.Connection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                LookupItem EC = new LookupItem();
                EC.Id = (int)reader["name"];
                EC.Name = (reader["title"]).ToString();
                // When ShowMobile is 2 and title_Fa is not empty, the display name becomes
                // "title:title_Fa", for example "A" and "B" give "A:B".
                if (Utils.DisplayData.ShowMobile == 2 && (reader["title_Fa"]).ToString() != "")
                {
                    EC.Name += ":" + (reader["title_Fa"]).ToString();
                }
                listSN.Add(EC);
                this.cbbSNName.Items.Add(EC);
            }
            reader.Close();
            //نمایش گروه حسابهای حسابداری
            cmdtxt = "SELECT ;ID;,;Name_Sanad_Group;,;BookName; FROM SanadGroupTable ORDER BY Name_Sanad_Group";
            cmd = new OleDbCommand(cmdtxt,
            AccessDatabase.Connection);
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                LookupItem EC = new LookupItem();
                EC.Id = (int)reader["ID"];
                EC.Name = (reader["Name_Sanad_Group"]).ToString();
                EC.Label = (reader["BookName"]).ToString();
                listEC.Add(EC);
                this.cbbEC.Items.Add(EC);
            }
            reader.Close();
            cmdtxt = "SELECT ID,Name_SanadType FROM sanadType ORDER BY Name_SanadType";
            cmd = new OleDbCommand(cmdtxt,
            AccessDatabase.Connection);
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                LookupItem EC = new LookupItem();
                EC.Id = (int)reader["ID"];
                EC.Name = (reader["Name_SanadType"]).ToString();
                listCenter.Add(EC);
                this.cbbCenter.Items.Add(EC);
            }
            reader.Close();
            // Saved settings are looked up by the form's caption, the same key btnSetStyle_Click
            // writes under.
            CustomSort cs = CustomSort.Get(this.Text);
            List<CustomShow> cslist = CustomShow.GetList(this.Text);
            AccessDatabase.Connection.Close();
            // Setting cbbEC to 0 raises cbbEC_SelectedIndexChanged, which again resets
            // cbbNameOfPage to its first entry and enables it.
            this.cbbNameOfPage.SelectedIndex = 0;
            this.cbbEC.SelectedIndex = 0;
            this.cbbSNName.SelectedIndex = 0;
            this.cbbCenter.SelectedIndex = 0;
            RefreshCustomSort(cs, cslist);
        }

        /// <summary>
        /// Default sort positions 1 and 2 in the eight-item sort combos are the print date and
        /// print color captions. A saved field name that is no longer in a combo keeps that
        /// default, and saved hidden columns are unchecked only when UseCustomShow is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshCustomSort(CustomSort cs, List<CustomShow> cslist)
        {
            int fn1 = 1;
            int fn2 = 2;
            bool asc1 = true;
            bool asc2 = true;
            if (cs != null)
            {
                int i = this.cbbField1.Items.IndexOf(cs.Level1Name);
                if (i >= 0)
                {
                    fn1 = i;
                }
                asc1 = cs.Level1Asc;
                i = this.cbbField2.Items.IndexOf(cs.Level2Name);
                if (i >= 0)
                {
                    fn2 = i;
                }
                asc2 = cs.Level2Asc;
                if (cs.UseCustomShow)
                {
                    foreach (CustomShow s in cslist)
                    {
                        i = this.checkedListRows.Items.IndexOf(s.ColumnNameFa);
                        if (i >= 0)
                        {
                            this.checkedListRows.SetItemChecked(i, false);
                        }
                    }
                }
            }
            this.cbbField1.SelectedIndex = fn1;
            this.Level1Ascending = asc1;
            this.cbbField2.SelectedIndex = fn2;
            this.Level2Ascending = asc2;
        }

        /// <summary>
        /// Builds the trailing ORDER BY from the two sort combos through GetFiled. The default
        /// selection with both levels ascending gives " order by Print_Date , IsFreeCoin", and a
        /// descending level adds " DESC " after its column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string OrderBy()
        {
            //تنظیم مرتب سازی سطر
            string strOrderBy = " order by ";
            strOrderBy += GetFiled(this.cbbField1.Text);
            if (!this.Level1Ascending)
            {
                strOrderBy += " DESC ";
            }
            strOrderBy += " , ";
            strOrderBy += GetFiled(this.cbbField2.Text);
            if (!this.Level2Ascending)
            {
                strOrderBy += " DESC ";
            }
            return strOrderBy;
        }

        /// <summary>
        /// Opens the browser's print dialog for the shown report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void wblEcReport_PageSetUp(object sender, System.EventArgs e)
        {
            this.wblEcReport.ShowPrintDialog();
        }

        /// <summary>
        /// Opens the browser's print preview for the shown report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrintPriview_Click(object sender, System.EventArgs e)
        {
            this.wblEcReport.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Opens the browser's page setup dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPageSetup_Click(object sender, System.EventArgs e)
        {
            this.wblEcReport.ShowPageSetupDialog();
        }

        /// <summary>
        /// Runs the report with the current filters, sort and columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            FilterData();
        }

        /// <summary>
        /// Runs the whole report. It collects columns, reloads prices and the pricing mode, builds
        /// filter clauses and runs the main query. Then it prices and projects each row, runs
        /// optional summary sums and picks a footer, and finally writes HTML into the browser. The
        /// connection is opened at the start and closed before the HTML is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterData()
        {
            // In period mode column 1 is always unchecked, and its value is also written as "-"
            // further down.
            if (this.chbColumnDuration.Checked)
            {
                this.checkedListRows.SetItemChecked(1, false);
            }
            // At least one column must be checked, otherwise the rows would be empty arrays.
            int rowscount = this.checkedListRows.CheckedItems.Count;
            if (rowscount == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("حداقل یکی ازفیلدهای جهت نمایش گزارش را باید انتخاب نمایید", "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            this.listColumn = new List<string>();
            this.listRows = new List<string[]>();
            string tableName = "نمایش گزارش عملکرد جاری و بدهکاری واحدها";
            string[] footer = new string[4] { "جمع کل", "", "", "" };
            // Digits switch off enDigit only when the second paper size (A3) is selected.
            bool enDigit = true;
            if (this.cbbPaperSize.SelectedIndex == 1)
            {
                enDigit = false;
            }
            // Captions are taken in list order, which matches the order values2 is filled in
            // below.
            foreach (object o in this.checkedListRows.CheckedItems)
            {
                listColumn.Add(o.ToString());
            }
            Utils.OpenConnection();
            // Cleared first so that batches from an earlier run do not add up.
            this.list_Price.Clear();
            //دریافت لیست قیمت ورق
            string query = "SELECT ;Account_Code;,;Credit_Unit_Number;,;Unit_Code;," +
            "Date_Time,mablagh_tak,mablagh_Print FROM [Price] order by id desc";
            OleDbCommand command = new OleDbCommand(query,
            AccessDatabase.Connection);
            OleDbDataReader read = command.ExecuteReader();
            while (read.Read())
            {
                SalesRecord price = new SalesRecord();
                price.Year = (int)read["Account_Code"];
                price.Month = (int)read["Unit_Code"];
                price.TypeId = (int)read["Credit_Unit_Number"];
                price.SaleDate = DateTime.Parse(read["Date_Time"].ToString());
                price.Quantity = Double.Parse(read["mablagh_print"].ToString());
                price.Amount = Double.Parse(read["mablagh_tak"].ToString());
                this.list_Price.Add(price);
            }
            read.Close();
            // Only the first settings row is read. Its Value needs at least four '$'-separated
            // parts with an integer fourth part, for example "a$b$c$2" gives baseMan 2.
            query = "SELECT * from _DisplayType";
            command = new OleDbCommand(query,
            AccessDatabase.Connection);
            read = command.ExecuteReader();
            read.Read();
            string[] dt = read["Value"].ToString().Split('$');
            this.baseMan = int.Parse(dt[3]);
            //فیلتر حسابداری
            string ec = "";
            // Any cbbNameOfPage choice other than the first adds a date condition that wraps the
            // selected item's text in CTOD. If building it throws, the empty catch leaves the
            // clause empty.
            if (this.cbbNameOfPage.SelectedIndex > 0)
            {
                try
                {
                    ec = " And sn_tafsili.dkdate > CTOD('" +
                    (this.cbbNameOfPage.SelectedItem) + "')";
                }
                catch { }
            }
            string group = "";
            // The group filter applies only when period mode is off.
            if (this.cbbEC.SelectedIndex > 0 && !this.chbColumnDuration.Checked)
            {
                try
                {
                    LookupItem group1 = (LookupItem)this.cbbEC.SelectedItem;
                    group = " And sanadgrouptable.ID = " +
                    group1.Id.ToString() + " ";
                }
                catch { }
            }
            string snType = "";
            if (this.cbbSNName.SelectedIndex > 0)
            {
                try
                {
                    LookupItem st = (LookupItem)this.cbbSNName.SelectedItem;
                    snType = " AND sanadType.ID = " + st.Id.ToString() + " ";
                }
                catch { }
            }
            string center = "";
            if (this.cbbCenter.SelectedIndex > 0)
            {
                try
                {
                    LookupItem c = (LookupItem)this.cbbCenter.SelectedItem;
                    center = " AND _Centers.ID = " + c.Id.ToString() + " ";
                }
                catch { }
            }
            //روال اصلی نمایش گزارش
            string extraText = StringTable.StringTable.GetText(472210);
            string cmdText = "";
            string sumText = "";
            cmdText += StringTable.StringTable.GetText(472300);
            sumText = StringTable.StringTable.GetText(472318);
            if (ec != "")
            {
                cmdText += ec;
                sumText += ec.Replace(StringTable.StringTable.GetText(472334), "");
            }
            if (group != "")
            {
                cmdText += group;
                sumText += group.Replace(StringTable.StringTable.GetText(472334), StringTable.StringTable.GetText(472350));
            }
            if (snType != "")
            {
                cmdText += snType;
                sumText += snType.Replace(StringTable.StringTable.GetText(472334), "");
            }
            if (center != "")
            {
                cmdText += center;
            }
            if (extraText != "")
            {
                cmdText += extraText;
            }
            // Drops the last four characters of both assembled texts, so each must be at least
            // four characters long or Remove throws.
            cmdText = cmdText.Remove(cmdText.Length - 4);
            sumText = sumText.Remove(sumText.Length - 4);
            double allSanad = 0;
            // The total count stays 0 when the query returns no rows, and is only used as a
            // divisor below.
            query = StringTable.StringTable.GetText(462846);
            command = new OleDbCommand(query,
            AccessDatabase.Connection);
            read = command.ExecuteReader();
            if (read.HasRows)
            {
                read.Read();
                allSanad = double.Parse(read["AllCount"].ToString());
            }
            read.Close();
            // Main query built by CreateSelect, ending with the ORDER BY from the sort combos.
            query = CreateSelect(cmdText);
            command = new OleDbCommand(query,
            AccessDatabase.Connection);
            read = command.ExecuteReader();
            double takallcount = 0, printallcount = 0;
            List<ChartData> list_cd = new List<ChartData>();
            // colorPage records the first kept row's IsFreeCoin value, and hasColor stays true
            // only while every kept row has that same value; both drive the footer and chart
            // choice.
            bool hasColor = true, isColorPage = true;
            string colorPage = "";
            int row = 0;
            while (read.Read())
            {
                // Rows whose IsFreeCoin equals Name_SanadType are skipped completely: they are not
                // numbered, totalled or charted.
                if (read["IsFreeCoin"].ToString() == read["Name_SanadType"].ToString())
                {
                    continue;
                }
                if (isColorPage)
                {
                    colorPage = read["IsFreeCoin"].ToString();
                    isColorPage = false;
                }
                if (colorPage != read["IsFreeCoin"].ToString())
                {
                    hasColor = false;
                }
                double takcount = double.Parse(read["AllCount"].ToString());
                double takmablagh = double.Parse(read["Tak_Count"].ToString());
                //محاسبه قیمت فی هر تک
                if (read["IsFreeCoin"].ToString() == "فقط مراکز")
                {
                    if (allSanad != 0)
                    {
                        takcount = takcount / allSanad;
                        takmablagh = takmablagh / allSanad;
                    }
                    else
                    {
                        takcount = 0;
                        takmablagh = 0;
                    }
                }
                row++;
                // values follows the full checkedListRows order, 13 captions, so index i always
                // means the same column whichever columns are checked.
                string[] values = new string[this.checkedListRows.Items.Count];
                values[0] = row.ToString();
                if (!this.chbColumnDuration.Checked)
                {
                    values[1] = read["DkDates"].ToString();
                }
                else
                {
                    values[1] = "-";
                }
                values[2] = read["Print_Date"].ToString();
                values[3] = read["Name_SanadType"].ToString();
                values[4] = Utils.ToNumberString(double.Parse(read["numberOfPrints"].ToString()), false);
                values[5] = Utils.ToNumberString(takcount, true);
                // Tak_Tarefe is shown with thousands separators and two decimals; an empty or
                // non-numeric value shows as an empty cell.
                try
                {
                    values[6] = double.Parse(read["Tak_Tarefe"].ToString()).ToString(",0.00");
                }
                catch
                {
                    values[6] = "";
                }
                double takmab2 = 0;
                // Period mode prices across all units, so UnitID is not passed. The (double)
                // unboxing casts require numberOfPrints to come back as a double, otherwise they
                // throw InvalidCastException.
                if (this.chbColumnDuration.Checked)
                {
                    takmab2 = GetPriceWithDate((int)read["SanadID"], (int)read["ID"], (double)read["numberOfPrints"]);
                }
                else
                {
                    takmab2 = GetPrice((int)read["SanadID"], (int)read["UnitID"],
                    (int)read["ID"], (double)read["numberOfPrints"]);
                }
                values[7] = Utils.ToNumberString(takmab2 / double.Parse(read["numberOfPrints"].ToString()), true);
                values[8] = read["IsFreeCoin"].ToString();
                // For example, takmablagh 1200 and takmab2 1000 give an amount of 200 and a
                // percentage of 20.00; a takmab2 of 0 shows "0" rather than dividing.
                double mablaghmasraf = takmablagh - takmab2;
                if (takmab2 != 0)
                {
                    double persen = (mablaghmasraf / takmab2) * 100;
                    values[9] = persen.ToString(",0.00");
                }
                else
                {
                    values[9] = "0";
                }
                values[10] = Utils.ToNumberString(mablaghmasraf, true);
                values[11] = Utils.ToNumberString(takmab2, true);
                values[12] = Utils.ToNumberString(takmablagh, true);
                // Copies only the checked columns into values2, keeping their order, so values2
                // lines up with listColumn.
                int j = 0;
                string[] values2 = new string[listColumn.Count];
                for (int i = 0; i < this.checkedListRows.Items.Count; i++)
                {
                    if (this.checkedListRows.GetItemChecked(i))
                    {
                        values2[j] = values[i];
                        j++;
                    }
                }
                this.listRows.Add(values2);
                // The totals feed the footer: takallcount sums takmablagh and printallcount sums
                // mablaghmasraf over all kept rows.
                takallcount += takmablagh;
                printallcount += mablaghmasraf;
                // Only rows with a positive amount become pie slices, labelled by Name_SanadType.
                if (takmablagh > 0)
                {
                    ChartData cd = new ChartData();
                    cd.text = read["Name_SanadType"].ToString();
                    cd.amount = takmablagh;
                    list_cd.Add(cd);
                }
            }
            read.Close();
            double tarefetak = 0, tarefePrint = 0;
            //مانده حسابداری
            if (this.cbbNameOfPage.SelectedIndex != 0 && this.cbbCenter.SelectedIndex == 0)
            {
                //تک محاسبه قیمت فی
                query = "SELECT  sum(Mablagh_Price) as MablaghTotalCode from sn_tafsiligroupMozoon" +
                        " INNER JOIN  sn_tafsili ON sn_tafsiligroupMozoon.TafsiliId = sn_tafsili.ID " +
                        "inner join sanadType on sanadType.id = sn_tafsiligroupMozoon.TypeId "
                        + " WHERE  sn_tafsiligroupMozoon.IsFreeCoin = 0 And sn_tafsili.codetafsili = 142" + sumText;
                command = new OleDbCommand(query,
                AccessDatabase.Connection);
                read = command.ExecuteReader();
                if (read.HasRows)
                {
                    read.Read();
                    if (read["MablaghTotalCode"].ToString() != "")
                    {
                        tarefetak = double.Parse(read["MablaghTotalCode"].ToString());
                    }
                }
                read.Close();
                //پرینت قیمت فی
                query = "SELECT sum(Mablagh) as MablaghTotalCode from sn_tafsiligroupMozoon" +
                        " INNER JOIN  sn_tafsili ON sn_tafsiligroupMozoon.TafsiliId = sn_tafsili.ID " +
                        " inner join sanadType on sanadType.id = sn_tafsiligroupMozoon.TypeId "
                        + " WHERE  sn_tafsiligroupMozoon.IsFreeCoin = 0 And sn_tafsili.codetafsili = 142"
                        + sumText.Replace(StringTable.StringTable.GetText(473250), StringTable.StringTable.GetText(473264));
                command = new OleDbCommand(query,
                AccessDatabase.Connection);
                read = command.ExecuteReader();
                if (read.HasRows)
                {
                    read.Read();
                    if (read["MablaghTotalCode"].ToString() != "")
                    {
                        tarefePrint = double.Parse(read["MablaghTotalCode"].ToString());
                    }
                }
                read.Close();
            }
            AccessDatabase.Connection.Close();
            // The footer's slots 1 to 3 map to the last three columns: index 10 gets
            // printallcount, 11 gets tarefePrint and 12 gets takallcount, each only if checked.
            // With none of them checked, or with mixed IsFreeCoin values, no footer is shown.
            if (hasColor)
            {
                // With no kept rows, colorPage is still empty and hasColor still true, so a chosen
                // cbbNameOfPage text stands in and the footer can show zero totals.
                if (colorPage == "" && this.cbbNameOfPage.SelectedIndex > 0)
                {
                    colorPage = this.cbbNameOfPage.Text;
                }
                bool isColor = true;
                if (this.checkedListRows.GetItemChecked(this.checkedListRows.Items.Count - 3))
                {
                    footer[1] = Utils.ToNumberString(printallcount, true);
                    isColor = false;
                }
                if (this.checkedListRows.GetItemChecked(this.checkedListRows.Items.Count - 2))
                {
                    footer[2] = Utils.ToNumberString(tarefePrint, true);
                    isColor = false;
                }
                if (this.checkedListRows.GetItemChecked(this.checkedListRows.Items.Count - 1))
                {
                    footer[3] = Utils.ToNumberString(takallcount, true);
                    isColor = false;
                }
                if (isColor)
                {
                    footer = null;
                }
            }
            else
            {
                footer = null;
            }
            // An empty colorPage at this point means no footer, even when hasColor is true.
            if (colorPage == "")
            {
                footer = null;
            }
            // The pie chart is used only when all rows share one IsFreeCoin value and the chart
            // box is checked; otherwise the plain printable layout is used with no chart data.
            if (hasColor && this.chbColorChart.Checked)
            {
                this.wblEcReport.Refresh();
                this.wblEcReport.DocumentText = ReceiptBuilder.BuildTableReport(
                tableName, listColumn, listRows, footer, enDigit, list_cd, ChartModel.Pie, 5);
            }
            else
            {
                this.wblEcReport.Refresh();
                this.wblEcReport.DocumentText = ReceiptBuilder.BuildPrintableReport(
                tableName, listColumn, listRows, footer, enDigit, null, null);
            }
        }

        /// <summary>
        /// Joins head text, field list, middle text, the WHERE text and the ORDER BY; period mode
        /// swaps in a different head and middle pair from the string table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string CreateSelect(string cmdText)
        {
            string query = StringTable.StringTable.GetText(473274) + SelectFields() +
            StringTable.StringTable.GetText(474340) + cmdText + OrderBy();
            if (this.chbColumnDuration.Checked)
            {
                query = StringTable.StringTable.GetText(474904) + SelectFields() +
                StringTable.StringTable.GetText(475990) + cmdText + OrderBy();
            }
            return query;
        }

        /// <summary>
        /// The select list is a single string-table entry, shared by both query shapes in
        /// CreateSelect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string SelectFields()
        {
            string fields = StringTable.StringTable.GetText(476502);
            return fields;
        }

        /// <summary>
        /// Exports the rows and captions kept from the last FilterData run, not fresh data, so the
        /// file matches what was last generated even if the filters have changed since.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SavetoXLS_Click(object sender, System.EventArgs e)
        {
            if (this.wblEcReport.DocumentText == ""
            || this.listColumn.Count == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("سندی برای خروجی گرفتن وجود ندارد", "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(this.saveFileDialog1.FileName, listColumn, listRows);
            }
        }

        /// <summary>
        /// Passes the browser itself to the PDF export, so it needs a generated document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrintPdf_Click(object sender, System.EventArgs e)
        {
            if (this.wblEcReport.DocumentText == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("سندی برای خروجی گرفتن وجود ندارد", "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(this.wblEcReport);
        }

        /// <summary>
        /// Prices countTak units from the matching batches, where docId, unit and snTypeID must
        /// equal Year, Month and TypeId. Mode 0 walks newest-id first and mode 2 oldest-id first,
        /// taking whole batches while they fit and the rest at the last batch's unit rate. For 150
        /// units with batches (100, 500) then (100, 800): 500 + (800/100)·50 = 900.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double GetPrice(int docId, int unit, int snTypeID, double countTak)
        {
            double mablagh = 0;
            double counter = 0;
            switch (this.baseMan)
            {
                case 0:
                    foreach (SalesRecord p in list_Price)
                    {
                        if (p.Year == docId
                        && p.Month == unit
                        && p.TypeId == snTypeID)
                        {
                            if ((counter + p.Quantity) <= countTak)
                            {
                                counter += p.Quantity;
                                mablagh += p.Amount;
                            }
                            else
                            {
                                mablagh += (p.Amount / p.Quantity) * (countTak - counter);
                                break;
                            }
                            if (counter >= countTak)
                            {
                                break;
                            }
                        }
                    }
                    break;
                // Mode 1 is a weighted average: the total Amount over the total Quantity of all
                // matches, times countTak. With no match this is 0/0, which in double arithmetic
                // gives NaN.
                case 1:
                    foreach (SalesRecord p in list_Price)
                    {
                        if (p.Year == docId
                        && p.Month == unit
                        && p.TypeId == snTypeID)
                        {
                            counter += p.Quantity;
                            mablagh += p.Amount;
                        }
                    }
                    double agbari = mablagh / counter;
                    mablagh = agbari * countTak;
                    break;
                case 2:
                    // Mode 2 walks backward from the list's end, which the query order makes the
                    // oldest-id batches first.
                    for (int i = list_Price.Count - 1; i >= 0; i--)
                    {
                        if (list_Price[i].Year == docId
                        && list_Price[i].Month == unit
                        && list_Price[i].TypeId == snTypeID)
                        {
                            if ((counter + list_Price[i].Quantity) <= countTak)
                            {
                                counter += list_Price[i].Quantity;
                                mablagh += list_Price[i].Amount;
                            }
                            else
                            {
                                mablagh += (list_Price[i].Amount / list_Price[i].Quantity) * (countTak - counter);
                                break;
                            }
                            if (counter >= countTak)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
            // If the matching batches hold fewer than countTak units in modes 0 or 2, the result
            // is just the sum of their amounts.
            return mablagh;
        }

        /// <summary>
        /// Works the same way as GetPrice, but matches only on docId and snTypeID, so batches from
        /// every unit share one pool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double GetPriceWithDate(int docId, int snTypeID, double countTak)
        {
            double mablagh = 0;
            double counter = 0;
            switch (this.baseMan)
            {
                case 0:
                    foreach (SalesRecord p in list_Price)
                    {
                        if (p.Year == docId
                        && p.TypeId == snTypeID)
                        {
                            if ((counter + p.Quantity) <= countTak)
                            {
                                counter += p.Quantity;
                                mablagh += p.Amount;
                            }
                            else
                            {
                                mablagh += (p.Amount / p.Quantity) * (countTak - counter);
                                break;
                            }
                            if (counter >= countTak)
                            {
                                break;
                            }
                        }
                    }
                    break;
                case 1:
                    foreach (SalesRecord p in list_Price)
                    {
                        if (p.Year == docId
                        && p.TypeId == snTypeID)
                        {
                            counter += p.Quantity;
                            mablagh += p.Amount;
                        }
                    }
                    double agbari = mablagh / counter;
                    mablagh = agbari * countTak;
                    break;
                case 2:
                    for (int i = list_Price.Count - 1; i >= 0; i--)
                    {
                        if (list_Price[i].Year == docId
                        && list_Price[i].TypeId == snTypeID)
                        {
                            if ((counter + list_Price[i].Quantity) <= countTak)
                            {
                                counter += list_Price[i].Quantity;
                                mablagh += list_Price[i].Amount;
                            }
                            else
                            {
                                mablagh += (list_Price[i].Amount / list_Price[i].Quantity) * (countTak - counter);
                                break;
                            }
                            if (counter >= countTak)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
            return mablagh;
        }

        /// <summary>
        /// Choosing a specific group copies that group's Label into cbbNameOfPage and locks it.
        /// Choosing the first "all" entry resets cbbNameOfPage to its first entry and unlocks it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbbEC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbEC.SelectedIndex == 0)
            {
                this.cbbNameOfPage.SelectedIndex = 0;
                this.cbbNameOfPage.Enabled = true;
            }
            else if (this.cbbEC.SelectedIndex > 0)
            {
                this.cbbNameOfPage.Text = this.listEC.Find(ECSelectorPredicate).Label;
                this.cbbNameOfPage.Enabled = false;
            }
        }

        /// <summary>
        /// Collapses or restores the left parameter panel and swaps the button icon to match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHideParameter_Click(object sender, System.EventArgs e)
        {
            if (this.SplitMain.Panel1Collapsed)
            {
                this.SplitMain.Panel1Collapsed = false;
                this.SplitMain.Panel1.Show();
                this.btnHideParameter.Image = DalroTor.Properties.Resources.TriangleX;
            }
            else
            {
                this.SplitMain.Panel1Collapsed = true;
                this.SplitMain.Panel1.Hide();
                this.btnHideParameter.Image = DalroTor.Properties.Resources.TriangleY;
            }
        }

        /// <summary>
        /// Works across the whole form because KeyPreview is set: Ctrl+R reruns the report, Ctrl+P
        /// prints, Ctrl+Q previews, Ctrl+X exports to Excel and Ctrl+T exports to PDF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CurrentReport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString() == "R")
            {
                FilterData();
            }
            else if (e.Control && e.KeyCode.ToString() == "P")
            {
                this.wblEcReport.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode.ToString() == "Q")
            {
                this.wblEcReport.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode.ToString() == "X")
            {
                SavetoXLS_Click(sender, e);
            }
            else if (e.Control && e.KeyCode.ToString() == "T")
            {
                btnPrintPdf_Click(sender, e);
            }
        }

        /// <summary>
        /// Hides or shows the filter toolbar and flips the arrow icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHideTOP_Click(object sender, System.EventArgs e)
        {
            if (this.tblTop.Visible)
            {
                this.tblTop.Visible = false;
                this.btnHideTOP.Image = DalroTor.Properties.Resources.arrow_up;
            }
            else
            {
                this.tblTop.Visible = true;
                this.btnHideTOP.Image = DalroTor.Properties.Resources.arrow_down;
            }
        }

        /// <summary>
        /// Checks every column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.checkedListRows.Items.Count; i++)
            {
                this.checkedListRows.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every column; FilterData will then refuse to run until one is checked again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnUnCheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.checkedListRows.Items.Count; i++)
            {
                this.checkedListRows.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Rechecks every column and then unchecks the saved hidden ones, without checking
        /// UseCustomShow as RefreshCustomSort does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnDefualt_Click(object sender, System.EventArgs e)
        {
            List<CustomShow> cslist = CustomShow.GetList(this.Text);
            for (int i = 0; i < this.checkedListRows.Items.Count; i++)
            {
                this.checkedListRows.SetItemChecked(i, true);
            }
            foreach (CustomShow s in cslist)
            {
                int i = this.checkedListRows.Items.IndexOf(s.ColumnNameFa);
                if (i >= 0)
                {
                    this.checkedListRows.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort fields, directions and unchecked columns under the form caption.
        /// It updates the existing sort record or inserts a new one, and always sets UseCustomShow.
        /// The report itself is not refreshed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSetStyle_Click(object sender, System.EventArgs e)
        {
            CustomSort cs = CustomSort.Get(this.Text);
            CustomSort ncs = new CustomSort(0, this.Text);
            ncs.Level1Name = this.cbbField1.Text;
            ncs.Level1Asc = this.Level1Ascending;
            ncs.Level2Name = this.cbbField2.Text;
            ncs.Level2Asc = this.Level2Ascending;
            ncs.UseCustomShow = true;
            if (cs == null)
            {
                ncs.ID = CustomSort.Insert(ncs);
            }
            else
            {
                ncs.ID = cs.ID;
                CustomSort.Update(ncs);
            }
            List<CustomShow> list_CS = new List<CustomShow>();
            for (int i = 0; i < this.checkedListRows.Items.Count; i++)
            {
                if (this.checkedListRows.GetItemChecked(i))
                {
                    continue;
                }
                CustomShow s = new CustomShow();
                s.FormName = this.Text;
                s.ColumnNameFa = (string)this.checkedListRows.Items[i];
                list_CS.Add(s);
            }
            CustomShow.InsertGroup(this.Text, list_CS);
            ValdaLor.Controls.MessageBoxFa.Show("تنظیمات اعمال شد\n برای دیدن تغیرات لطفا روی دکمه اعمال فیلتر کلیک نمایید",
            "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btn_Asc_Click(object sender, System.EventArgs e)
        {
            this.Level1Ascending = !this.Level1Ascending;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAsc2_Click(object sender, System.EventArgs e)
        {
            this.Level2Ascending = !this.Level2Ascending;
        }

        /// <summary>
        /// Maps a sort combo caption to the column name used in ORDER BY; any caption without a
        /// case returns an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetFiled(string name)
        {
            string a = "";
            switch (name)
            {
                case "دوره":
                    a = "DkDates";
                    break;
                case "تاریخ چاپ":
                    a = "Print_Date";
                    break;
                case "رنگ چاپ":
                    a = "IsFreeCoin";
                    break;
                case "تعداد تک":
                    a = "numberOfPrints";
                    break;
                case "تعداد تک محاسبه ای":
                    a = "Tak_Count";
                    break;
                case "قیمت فی تک":
                    a = "Tak_Tarefe";
                    break;
                case "امتیاز":
                    a = "Team";
                    break;
                case "مبلغ تک محاسبه ای":
                    a = "Print_Name";
                    break;
            }
            return a;
        }

        /// <summary>
        /// Releases the component container before the base form cleanup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires the controls. The order of the checkedListRows items fixes
        /// the indices FilterData writes into values and the last-three-column footer checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentECReportForm));
            this.btnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.tbxMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cbbPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPdf = new System.Windows.Forms.ToolStripButton();
            this.btnHideTOP = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tblTop = new System.Windows.Forms.ToolStrip();
            this.btnHideParameter = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbbNameOfPage = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbbEC = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.cbbSNName = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cbbCenter = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.chbColumnDuration = new ValdaLor.Controls.ToolStripCheckBox();
            this.chbColorChart = new ValdaLor.Controls.ToolStripCheckBox();
            this.SplitMain = new System.Windows.Forms.SplitContainer();
            this.checkedListRows = new System.Windows.Forms.CheckedListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.btnUnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.btnDefualt = new System.Windows.Forms.ToolStripButton();
            this.btnSieveStyle = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tblSort = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Asc = new System.Windows.Forms.Button();
            this.cbbField1 = new System.Windows.Forms.ComboBox();
            this.cbbField2 = new System.Windows.Forms.ComboBox();
            this.btnAsc2 = new System.Windows.Forms.Button();
            this.lblField1 = new System.Windows.Forms.Label();
            this.lblField2 = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.wblEcReport = new System.Windows.Forms.WebBrowser();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.tbxMain.SuspendLayout();
            this.tblTop.SuspendLayout();
            this.SplitMain.Panel1.SuspendLayout();
            this.SplitMain.Panel2.SuspendLayout();
            this.SplitMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tblSort.SuspendLayout();
            this.SuspendLayout();
            this.btnPrint.Image = DalroTor.Properties.Resources.print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(101, 22);
            this.btnPrint.Text = "صفحه پیش نمایش";
            this.btnPrint.Click += new System.EventHandler(this.btnPageSetup_Click);
            this.btnPrintPriview.Image = DalroTor.Properties.Resources.print_preview;
            this.btnPrintPriview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintPriview.Name = "btnPrintPriview";
            this.btnPrintPriview.Size = new System.Drawing.Size(87, 22);
            this.btnPrintPriview.Text = "پرینت چاپگر";
            this.btnPrintPriview.ToolTipText = "نمایش فرم پیش نمایش چاپ";
            this.btnPrintPriview.Click += new System.EventHandler(this.btnPrintPriview_Click);
            this.btnPageSetup.Image = DalroTor.Properties.Resources.page_setup;
            this.btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Size = new System.Drawing.Size(49, 22);
            this.btnPageSetup.Text = "سربرگ";
            this.btnPageSetup.ToolTipText = "تنظیمات صفحه";
            this.btnPageSetup.Click += new System.EventHandler(this.wblEcReport_PageSetUp);
            this.tbxMain.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbxMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPageSetup,
            this.btnPrintPriview,
            this.btnPrint,
            this.toolStripSeparator1,
            this.cbbPaperSize,
            this.btnRefresh,
            this.btnSave,
            this.btnPrintPdf,
            this.btnHideTOP});
            this.tbxMain.Location = new System.Drawing.Point(0, 0);
            this.tbxMain.Name = "tbxMain";
            this.tbxMain.Size = new System.Drawing.Size(1370, 25);
            this.tbxMain.TabIndex = 7;
            this.tbxMain.Text = "tbxMain";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.cbbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPaperSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbbPaperSize.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbbPaperSize.Items.AddRange(new object[] {
            "A4",
            "A3"});
            this.cbbPaperSize.Name = "cbbPaperSize";
            this.cbbPaperSize.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.Image = DalroTor.Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(60, 22);
            this.btnRefresh.Text = StringTable.StringTable.GetText(426504);
            this.btnRefresh.ToolTipText = StringTable.StringTable.GetText(442190);
            this.btnRefresh.Click += new System.EventHandler(this.btnFilter_Click);
            this.btnSave.Image = DalroTor.Properties.Resources.PageDown;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 22);
            this.btnSave.Text = "خروجی XLS";
            this.btnSave.ToolTipText = "ذخیره اطلاعات به صورت فایل ؛صفحه گسترده (اکسل)";
            this.btnSave.Click += new System.EventHandler(this.SavetoXLS_Click);
            this.btnPrintPdf.Image = DalroTor.Properties.Resources.file_pdf;
            this.btnPrintPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Size = new System.Drawing.Size(92, 22);
            this.btnPrintPdf.Text = "خروجی فایل PDF";
            this.btnPrintPdf.ToolTipText = "ذخیره اطلاعات به صورت فایل پی دی اف";
            this.btnPrintPdf.Click += new System.EventHandler(this.btnPrintPdf_Click);
            this.btnHideTOP.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHideTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHideTOP.Image = DalroTor.Properties.Resources.arrow_down;
            this.btnHideTOP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHideTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHideTOP.Name = "btnHideTOP";
            this.btnHideTOP.Size = new System.Drawing.Size(23, 22);
            this.btnHideTOP.Click += new System.EventHandler(this.btnHideTOP_Click);
            this.saveFileDialog1.FileName = "ECReport";
            this.saveFileDialog1.Filter = "فایل|*.html";
            this.tblTop.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tblTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHideParameter,
            this.toolStripLabel1,
            this.cbbNameOfPage,
            this.toolStripLabel2,
            this.cbbEC,
            this.toolStripLabel4,
            this.cbbSNName,
            this.toolStripLabel5,
            this.cbbCenter,
            this.chbColumnDuration,
            this.chbColorChart});
            this.tblTop.Location = new System.Drawing.Point(0, 25);
            this.tblTop.Name = "tblTop";
            this.tblTop.Size = new System.Drawing.Size(1370, 25);
            this.tblTop.TabIndex = 9;
            this.tblTop.Text = "tblTop";
            this.btnHideParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHideParameter.Image = DalroTor.Properties.Resources.TriangleX;
            this.btnHideParameter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHideParameter.Name = "btnHideParameter";
            this.btnHideParameter.Size = new System.Drawing.Size(23, 22);
            this.btnHideParameter.Click += new System.EventHandler(this.btnHideParameter_Click);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "دفترچه:";
            this.cbbNameOfPage.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbbNameOfPage.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbbNameOfPage.HighlightMatches = false;
            this.cbbNameOfPage.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbbNameOfPage.Name = "cbbNameOfPage";
            this.cbbNameOfPage.Size = new System.Drawing.Size(100, 25);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel2.Text = "گروه حساب:";
            this.cbbEC.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbbEC.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbbEC.HighlightMatches = false;
            this.cbbEC.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbbEC.Name = "cbbEC";
            this.cbbEC.Size = new System.Drawing.Size(140, 25);
            this.cbbEC.SelectedIndexChanged += new System.EventHandler(this.cbbEC_SelectedIndexChanged);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel4.Text = "حساب:";
            this.cbbSNName.DropDownHeight = 300;
            this.cbbSNName.DropDownWidth = 250;
            this.cbbSNName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbbSNName.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbbSNName.HighlightMatches = false;
            this.cbbSNName.IntegralHeight = false;
            this.cbbSNName.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbbSNName.Name = "cbbSNName";
            this.cbbSNName.Size = new System.Drawing.Size(140, 25);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(31, 22);
            this.toolStripLabel5.Text = "مراکز:";
            this.cbbCenter.DropDownHeight = 300;
            this.cbbCenter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbbCenter.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbbCenter.HighlightMatches = false;
            this.cbbCenter.IntegralHeight = false;
            this.cbbCenter.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbbCenter.Name = "cbbCenter";
            this.cbbCenter.Size = new System.Drawing.Size(100, 25);
            this.chbColumnDuration.BackColor = System.Drawing.Color.Transparent;
            this.chbColumnDuration.Checked = false;
            this.chbColumnDuration.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chbColumnDuration.Font = new System.Drawing.Font("B Yekan", 9F);
            this.chbColumnDuration.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.chbColumnDuration.Name = "chbColumnDuration";
            this.chbColumnDuration.Size = new System.Drawing.Size(114, 22);
            this.chbColumnDuration.Text = "نمایش ستون دوره";
            this.chbColorChart.BackColor = System.Drawing.Color.Transparent;
            this.chbColorChart.Checked = false;
            this.chbColorChart.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chbColorChart.Font = new System.Drawing.Font("B Yekan", 9F);
            this.chbColorChart.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.chbColorChart.Name = "chbColorChart";
            this.chbColorChart.Size = new System.Drawing.Size(82, 22);
            this.chbColorChart.Text = "نمودار رنگها";
            this.SplitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitMain.Location = new System.Drawing.Point(0, 50);
            this.SplitMain.Name = "SplitMain";
            this.SplitMain.Panel1.Controls.Add(this.checkedListRows);
            this.SplitMain.Panel1.Controls.Add(this.statusStrip1);
            this.SplitMain.Panel1.Controls.Add(this.groupBox1);
            this.SplitMain.Panel1.Controls.Add(this.btnFilter);
            this.SplitMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SplitMain.Panel2.Controls.Add(this.wblEcReport);
            this.SplitMain.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SplitMain.Size = new System.Drawing.Size(1370, 350);
            this.SplitMain.SplitterDistance = 200;
            this.SplitMain.TabIndex = 14;
            this.checkedListRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListRows.FormattingEnabled = true;
            this.checkedListRows.Items.AddRange(new object[] {
            "شماره ردیف",
            "دوره",
            "تاریخ چاپ",
            "رنگ چاپ",
            "تعداد تک",
            "تعداد تک محاسبه ای",
            "قیمت فی تک",
            "قیمت فی چاپ",
            "امتیاز",
            "درصد مصرف",
            "مبلغ مصرفی",
            "مبلغ چاپ",
            "مبلغ تک محاسبه ای"});
            this.checkedListRows.Location = new System.Drawing.Point(0, 171);
            this.checkedListRows.Name = "checkedListRows";
            this.checkedListRows.Size = new System.Drawing.Size(200, 157);
            this.checkedListRows.TabIndex = 10;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCheckAll,
            this.btnUnCheckAll,
            this.btnDefualt,
            this.btnSieveStyle});
            this.statusStrip1.Location = new System.Drawing.Point(0, 328);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(200, 22);
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            this.btnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCheckAll.Image = DalroTor.Properties.Resources.allchecked;
            this.btnCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(23, 20);
            this.btnCheckAll.ToolTipText = "همه رو انتخاب کن";
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            this.btnUnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnCheckAll.Image = DalroTor.Properties.Resources.allunchecked;
            this.btnUnCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(23, 20);
            this.btnUnCheckAll.ToolTipText = "همه را حذف کن";
            this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            this.btnDefualt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDefualt.Image = DalroTor.Properties.Resources.defaultpiority;
            this.btnDefualt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDefualt.Name = "btnDefualt";
            this.btnDefualt.Size = new System.Drawing.Size(23, 20);
            this.btnDefualt.ToolTipText = "وضعیت پیش فرض";
            this.btnDefualt.Click += new System.EventHandler(this.btnDefualt_Click);
            this.btnSieveStyle.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSieveStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSieveStyle.Image = DalroTor.Properties.Resources._checked;
            this.btnSieveStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSieveStyle.Name = "btnSieveStyle";
            this.btnSieveStyle.Size = new System.Drawing.Size(23, 20);
            this.btnSieveStyle.ToolTipText = "ذخیره تنظیمات";
            this.btnSieveStyle.Click += new System.EventHandler(this.btnSetStyle_Click);
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tblSort);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 111);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مرتب سازی";
            this.tblSort.AutoSize = true;
            this.tblSort.ColumnCount = 2;
            this.tblSort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblSort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSort.Controls.Add(this.btnAsc2, 1, 2);
            this.tblSort.Controls.Add(this.cbbField1, 0, 1);
            this.tblSort.Controls.Add(this.cbbField2, 0, 2);
            this.tblSort.Controls.Add(this.btn_Asc, 1, 1);
            this.tblSort.Controls.Add(this.lblField1, 0, 0);
            this.tblSort.Controls.Add(this.lblField2, 1, 0);
            this.tblSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSort.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tblSort.Location = new System.Drawing.Point(3, 17);
            this.tblSort.Margin = new System.Windows.Forms.Padding(1);
            this.tblSort.Name = "tblSort";
            this.tblSort.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tblSort.RowCount = 3;
            this.tblSort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblSort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblSort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblSort.Size = new System.Drawing.Size(194, 91);
            this.tblSort.TabIndex = 23;
            this.btnAsc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAsc2.Image = DalroTor.Properties.Resources.arrow_down;
            this.btnAsc2.Location = new System.Drawing.Point(1, 59);
            this.btnAsc2.Margin = new System.Windows.Forms.Padding(1);
            this.btnAsc2.Name = "btnAsc2";
            this.btnAsc2.Size = new System.Drawing.Size(48, 28);
            this.btnAsc2.TabIndex = 32;
            this.btnAsc2.UseVisualStyleBackColor = true;
            this.btnAsc2.Click += new System.EventHandler(this.btnAsc2_Click);
            this.cbbField1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbField1.DropDownHeight = 300;
            this.cbbField1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbField1.DropDownWidth = 142;
            this.cbbField1.FormattingEnabled = true;
            this.cbbField1.IntegralHeight = false;
            this.cbbField1.Location = new System.Drawing.Point(51, 29);
            this.cbbField1.Margin = new System.Windows.Forms.Padding(1);
            this.cbbField1.Name = "cbbField1";
            this.cbbField1.Size = new System.Drawing.Size(142, 22);
            this.cbbField1.TabIndex = 30;
            this.cbbField2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbField2.DropDownHeight = 300;
            this.cbbField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbField2.FormattingEnabled = true;
            this.cbbField2.IntegralHeight = false;
            this.cbbField2.Location = new System.Drawing.Point(51, 59);
            this.cbbField2.Margin = new System.Windows.Forms.Padding(1);
            this.cbbField2.Name = "cbbField2";
            this.cbbField2.Size = new System.Drawing.Size(142, 22);
            this.cbbField2.TabIndex = 29;
            this.btn_Asc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Asc.Image = DalroTor.Properties.Resources.arrow_down;
            this.btn_Asc.Location = new System.Drawing.Point(1, 29);
            this.btn_Asc.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Asc.Name = "btn_Asc";
            this.btn_Asc.Size = new System.Drawing.Size(48, 28);
            this.btn_Asc.TabIndex = 31;
            this.btn_Asc.UseVisualStyleBackColor = true;
            this.btn_Asc.Click += new System.EventHandler(this.btn_Asc_Click);
            this.lblField1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblField1.Location = new System.Drawing.Point(53, 3);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new System.Drawing.Size(138, 25);
            this.lblField1.TabIndex = 34;
            this.lblField1.Text = "ابتدا بر اساس";
            this.lblField1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblField2.AutoSize = true;
            this.lblField2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblField2.Location = new System.Drawing.Point(1, 4);
            this.lblField2.Margin = new System.Windows.Forms.Padding(1);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new System.Drawing.Size(48, 23);
            this.lblField2.TabIndex = 35;
            this.lblField2.Text = "سپس بر اساس";
            this.lblField2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFilter.Image = DalroTor.Properties.Resources.data_ok;
            this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilter.Location = new System.Drawing.Point(0, 0);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(200, 60);
            this.btnFilter.TabIndex = 35;
            this.btnFilter.Text = "عملیات نمایش";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            this.wblEcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wblEcReport.Location = new System.Drawing.Point(0, 0);
            this.wblEcReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wblEcReport.Name = "wblEcReport";
            this.wblEcReport.Size = new System.Drawing.Size(1166, 350);
            this.wblEcReport.TabIndex = 9;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 400);
            this.Controls.Add(this.SplitMain);
            this.Controls.Add(this.tblTop);
            this.Controls.Add(this.tbxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "گزارش عملکرد جاری";
            this.Text = "نمایش گزارش عملکرد جاری و بدهکاری واحدها";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentReport_KeyDown);
            this.tbxMain.ResumeLayout(false);
            this.tbxMain.PerformLayout();
            this.tblTop.ResumeLayout(false);
            this.tblTop.PerformLayout();
            this.SplitMain.Panel1.ResumeLayout(false);
            this.SplitMain.Panel1.PerformLayout();
            this.SplitMain.Panel2.ResumeLayout(false);
            this.SplitMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tblSort.ResumeLayout(false);
            this.tblSort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Matches by display name against cbbEC's text; when names repeat, List.Find returns the
        /// first match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ECSelectorPredicate(LookupItem item)
        {
            return item.Name == this.cbbEC.Text;
        }

        /// <summary>
        /// Lookup row for the filter combos; ToString returns Name so the combos display it, and Id
        /// goes into the SQL filters.
        /// </summary>
        private struct LookupItem
        {
            public int Id;
            public string Name;
            public string Label;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// One price batch row; FilterData fills the fields from differently named columns, and the
        /// price methods use Year, Month and TypeId as match keys and Quantity and Amount for the
        /// totals.
        /// </summary>
        private struct SalesRecord
        {
            public int Year;
            public int Month;
            public int TypeId;
            public DateTime SaleDate;
            public double Quantity;
            public double Amount;
        }
    }
}
