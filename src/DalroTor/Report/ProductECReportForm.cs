/*
 * Shows a product report from ProductECView as an HTML table inside an embedded browser. The user
 * chooses filters for a zone range, a person or receptor site, and the sign of Amount, plus two
 * sort levels and the set of visible columns. On load, the filter combos are filled from
 * ProductECLocationZones and ProductECLocationSites, and the saved sort and hidden-column settings
 * are restored through CustomSort and CustomShow, both keyed by the form's Text.
 * ReportButton_Click builds the WHERE and ORDER BY clauses, drops rows by Amount in memory,
 * projects each kept row onto the checked columns into columns/records, and renders them. Excel
 * export reuses those two lists, while printing and PDF work from the browser's current document.
 */
using Common;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DalroTor.Report
{
    public class ProductECReportForm : LocalForm
    {
        /// <summary>
        /// Pairs a database ID with display text; ToString returns Text so the combo boxes show the
        /// name while the code reads Id from SelectedItem. An Id of 0 marks the "no limit" entries
        /// that are inserted first in both zone combos.
        /// </summary>
        private class ComboItem
        {
            public int Id;

            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Header texts of the columns checked at the last report run, in list order; rebuilt on
        /// each run and read again by the Excel export.
        /// </summary>
        private List<string> columns;

        /// <summary>
        /// One string array per kept row of the last run, each the same length and order as
        /// columns.
        /// </summary>
        private List<string[]> records;

        /// <summary>
        /// Backing value for Level1Ascending; the constructor sets it to true before the controls
        /// exist, so the property setter is not used there.
        /// </summary>
        private bool asceding1;

        private bool asceding2;

        private IContainer components;

        private ToolStripButton printSetupButton;

        private ToolStripButton printPreviewButton;

        private ToolStripButton printButton;

        private ToolStrip toolStrip;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripButton reportButton;

        private ToolStripComboBox paperComboBox;

        private SplitContainer splitContainer1;

        private CheckedListBox showColumnsEasyCheckList;

        private WebBrowser webBrowser;

        private ToolStripButton excelButton;

        private SaveFileDialog saveFileDialog;

        private ToolStrip toolStrip2;

        private ToolStripLabel toolStripLabel3;

        private ToolStripComboBox dateFilterComboBox;

        private ToolStripLabel toolStripLabel2;

        private ToolStripComboBox toDateFilterComboBox;

        private ToolStripLabel toolStripLabel1;

        private ToolStripComboBox balanceFilterComboBox;

        private EasyCompletionToolStripComboBox personFilterComboBox;

        private ToolStripButton pdfButton;

        private ToolStripComboBox receptorSiteFilterComboBox;

        private EasyCompletionToolStripComboBox productFilterComboBox;

        private ToolStripButton toolStripShowButton;

        private GroupBox groupBox1;

        private TableLayoutPanel tableLayoutPanel1;

        private Button order2AscButton;

        private ComboBox order1ComboBox;

        private ComboBox order2ComboBox;

        private Button order1AscButton;

        private Label label12;

        private Label label13;

        private Button hideButton;

        private StatusStrip statusStrip1;

        private ToolStripButton reportAllButton;

        private ToolStripButton reportCancelAllButton;

        private ToolStripButton reportSelectAllButton;

        private ToolStripButton reportInvertSelectButton;

        private ToolTip toolTip;

        private ToolStripButton toolStripHideButton;

        /// <summary>
        /// The setter keeps order1AscButton's arrow image and tooltip in step with the direction;
        /// OrderField appends " desc " to the first sort term when this is false.
        /// </summary>
        protected bool Level1Ascending
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return asceding1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                asceding1 = value;
                order1AscButton.Image = (value ? Properties.Resources.UpArrowImage() : Properties.Resources.DownArrowImage());
                toolTip.SetToolTip(order1AscButton, value ? "کاهشی و شرط صعودی" : "صعودی و شرط کاهشی");
            }
        }

        /// <summary>
        /// Same as Level1Ascending but for the second sort term and order2AscButton.
        /// </summary>
        protected bool Level2Ascending
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return asceding2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                asceding2 = value;
                order2AscButton.Image = (value ? Properties.Resources.UpArrowImage() : Properties.Resources.DownArrowImage());
                toolTip.SetToolTip(order2AscButton, value ? "کاهشی و شرط صعودی" : "صعودی و شرط کاهشی");
            }
        }

        /// <summary>
        /// InitializeComponent must run before the font and column-list calls, because they touch
        /// controls it creates; the column list is passed by ref to EditCheckedListCurrency.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProductECReportForm()
        {
            asceding1 = true;
            asceding2 = true;
            components = null;
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref showColumnsEasyCheckList);
            hideButton.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            tableLayoutPanel1.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Fills every filter, checks all columns, and only then restores saved settings, so saved
        /// hidden columns are unchecked after the check-all loop rather than being overwritten by
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductECReportForm_Load(object sender, EventArgs e)
        {
            // Index 0 runs ReceptorSiteFilterComboBox_SelectedIndexChanged, which shows the person
            // combo and hides the product combo.
            receptorSiteFilterComboBox.SelectedIndex = 0;
            // PaperSize 1 selects the second paper entry and 2 selects the first; any other value
            // leaves no selection, which ReportButton_Click treats like the first entry because it
            // only tests for index 1.
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                paperComboBox.SelectedIndex = 1;
            }
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
            {
                paperComboBox.SelectedIndex = 0;
            }
            // The order combos get every column except index 0, so order-combo index k names
            // column k+1; e.g. the default order index 1 names the third column in the list.
            for (int a = 0; a < showColumnsEasyCheckList.Items.Count; a++)
            {
                showColumnsEasyCheckList.SetItemChecked(a, true);
                if (a != 0)
                {
                    order1ComboBox.Items.Add(showColumnsEasyCheckList.Items[a]);
                    order2ComboBox.Items.Add(showColumnsEasyCheckList.Items[a]);
                }
            }
            // Index 5 keeps only rows whose Amount is greater than zero, so that is the default.
            balanceFilterComboBox.SelectedIndex = 5;
            // The Id 0 entry goes first, so index 0 of the lower zone combo means no zone clause
            // in the query.
            ComboItem myComboItem = new ComboItem();
            myComboItem.Text = "بدون محدودیت تاریخ";
            myComboItem.Id = 0;
            dateFilterComboBox.Items.Add(myComboItem);
            ValdaLor.Code.Utils.OpenConnection();
            string text = "select * from ProductECLocationZones order by [Name]";
            OleDbCommand oleDbCommand = new OleDbCommand(text, AccessDatabase.connection);
            OleDbDataReader dataReader = oleDbCommand.ExecuteReader();
            while (dataReader.Read())
            {
                myComboItem = new ComboItem();
                myComboItem.Text = dataReader["Name"].ToString();
                // The cast requires the ID column to come back as a 32-bit integer.
                myComboItem.Id = (int)dataReader["ID"];
                dateFilterComboBox.Items.Add(myComboItem);
            }
            dataReader.Close();
            // Each site becomes a person-combo entry; a site with a non-empty ReceptorSite also
            // becomes a product-combo entry carrying the same ID, so both combos resolve to a site
            // ID used as Person.
            text = "select * from ProductECLocationSites order by [Name]";
            oleDbCommand = new OleDbCommand(text, AccessDatabase.connection);
            dataReader = oleDbCommand.ExecuteReader();
            while (dataReader.Read())
            {
                myComboItem = new ComboItem();
                myComboItem.Text = dataReader["Name"].ToString();
                myComboItem.Id = (int)dataReader["ID"];
                personFilterComboBox.Items.Add(myComboItem);
                if (dataReader["ReceptorSite"].ToString() != "")
                {
                    myComboItem = new ComboItem();
                    myComboItem.Text = dataReader["ReceptorSite"].ToString();
                    myComboItem.Id = (int)dataReader["ID"];
                    productFilterComboBox.Items.Add(myComboItem);
                }
            }
            dataReader.Close();
            // Saved settings are read before the shared connection is closed.
            CustomSort customSort = CustomSort.Get(Text);
            List<CustomShow> list = CustomShow.GetList(Text);
            AccessDatabase.connection.Close();
            // Running the date handler fills toDateFilterComboBox and selects its first entry;
            // ReportButton_Click casts that combo's SelectedItem, so it must have a selection.
            dateFilterComboBox.SelectedIndex = 0;
            DateFilterComboBox_SelectedIndexChanged(sender, e);
            SetOrders(customSort, list);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetOrders(CustomSort order, List<CustomShow> custom)
        {
            int num = 1;
            int num2 = 2;
            bool a = true;
            bool a2 = true;
            if (order != null)
            {
                int num3 = order1ComboBox.Items.IndexOf(order.Level1Name);
                if (num3 >= 0)
                {
                    num = num3;
                }
                a = order.Level1Asc;
                num3 = order2ComboBox.Items.IndexOf(order.Level2Name);
                if (num3 >= 0)
                {
                    num2 = num3;
                }
                a2 = order.Level2Asc;
                if (order.UseCustomShow)
                {
                    // Unchecks each saved hidden column that still exists in the list; names no
                    // longer present are skipped.
                    foreach (CustomShow item in custom)
                    {
                        num3 = showColumnsEasyCheckList.Items.IndexOf(item.ColumnNameFa);
                        if (num3 >= 0)
                        {
                            showColumnsEasyCheckList.SetItemChecked(num3, false);
                        }
                    }
                }
            }
            // Directions are assigned through the properties so the arrow buttons and tooltips
            // update too.
            order1ComboBox.SelectedIndex = num;
            Level1Ascending = a;
            order2ComboBox.SelectedIndex = num2;
            Level2Ascending = a2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string OrderField()
        {
            string text = " ORDER BY ";
            text += GetFiled(order1ComboBox.Text);
            if (!Level1Ascending)
            {
                text += " desc ";
            }
            text += " , ";
            text += GetFiled(order2ComboBox.Text);
            if (!Level2Ascending)
            {
                text += " desc ";
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintSetupToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPageSetupDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportButton_Click(object sender, EventArgs e)
        {
            int count = showColumnsEasyCheckList.CheckedItems.Count;
            if (count == 0)
            {
                MessageBoxFa.Show("لطفا حداقل یک ستون انتخاب کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                // New lists on each run, so exports always reflect only the latest report.
                columns = new List<string>();
                records = new List<string[]>();
                ComboItem myComboItem = (ComboItem)dateFilterComboBox.SelectedItem;
                ComboItem myComboItem2 = (ComboItem)toDateFilterComboBox.SelectedItem;
                // The default title names the zone range; a chosen person or product replaces it,
                // depending on which combo receptorSiteFilterComboBox makes active.
                string text = "گزارش محصول اسکن کارت از تاریخ " + myComboItem.Text + " تا تاریخ " + myComboItem2.Text;
                if (receptorSiteFilterComboBox.SelectedIndex == 0)
                {
                    if (personFilterComboBox.Text != "")
                    {
                        text = "گزارش محصول اسکن کارت " + personFilterComboBox.Text;
                    }
                }
                else
                {
                    if (productFilterComboBox.Text != "")
                    {
                        text = "گزارش محصول اسکن کارت " + productFilterComboBox.Text;
                    }
                }
                // Footer row: a label cell and a cell filled later with the Value total, or
                // dropped to null.
                string[] array = new string[2]
                {
                  "جمع",
                  ""
                };
                // The flag passed to RenderReportWithFooter is false only when the second paper
                // entry is selected.
                bool a = true;
                if (paperComboBox.SelectedIndex == 1)
                {
                    a = false;
                }
                // The zone clause is added only when a lower zone is chosen. With no upper zone it
                // filters SiteFrom by the lower Id; otherwise a StringTable fragment is followed
                // by the upper zone's Id.
                string str = "";
                if (myComboItem.Id != 0)
                {
                    if (myComboItem2.Id == 0)
                    {
                        str = " And  SiteFrom= " + myComboItem.Id;
                    }
                    else
                    {
                        str = StringTable.StringTable.GetText(521098) + myComboItem2.Id;
                    }
                }
                // Id of the chosen person or site; 0 means no person filter. Typed text that
                // matches no item leaves SelectedItem null, so reading Id throws, and the catch
                // sets -1, which keeps a Person clause in the query.
                int num = 0;
                if (receptorSiteFilterComboBox.SelectedIndex == 0)
                {
                    if (personFilterComboBox.Text != "")
                    {
                        try
                        {
                            ComboItem myComboItem3 = (ComboItem)personFilterComboBox.SelectedItem;
                            num = myComboItem3.Id;
                        }
                        catch
                        {
                            num = -1;
                        }
                    }
                }
                else
                {
                    if (productFilterComboBox.Text != "")
                    {
                        try
                        {
                            ComboItem myComboItem4 = (ComboItem)productFilterComboBox.SelectedItem;
                            num = myComboItem4.Id;
                        }
                        catch
                        {
                            num = -1;
                        }
                    }
                }
                // Assigns rather than appends, so a person or site filter replaces any zone clause
                // built above.
                if (num != 0)
                {
                    str = " AND Person=" + num;
                }
                // Checked items come back in list order, which is the same order the projection
                // loop below uses.
                foreach (object checkedItem in showColumnsEasyCheckList.CheckedItems)
                {
                    columns.Add(checkedItem.ToString());
                }
                ValdaLor.Code.Utils.OpenConnection();
                // "WHERE 1=1" lets the optional clause start with AND whether or not one was
                // built.
                string text2 = "SELECT * FROM ProductECView WHERE 1=1 " + str + OrderField();
                OleDbCommand oleDbCommand = new OleDbCommand(text2, AccessDatabase.connection);
                OleDbDataReader dataReader = oleDbCommand.ExecuteReader();
                // num3 sums Value over kept rows for the footer; num4 counts kept rows and doubles
                // as the row number.
                double num3 = 0.0;
                int num4 = 0;
                while (dataReader.Read())
                {
                    // Amount filter, applied per row in memory: index 1 keeps < 0, 2 keeps ≤ 0, 3
                    // keeps = 0, 4 keeps ≥ 0, 5 keeps > 0, and 0 keeps every row. For example,
                    // Amount 0 survives indexes 0, 2, 3 and 4 but is skipped by 1 and 5.
                    double balance = double.Parse(dataReader["Amount"].ToString());
                    if (balanceFilterComboBox.SelectedIndex == 1)
                    {
                        if (!(balance < 0.0))
                        {
                            continue;
                        }
                    }
                    else if (balanceFilterComboBox.SelectedIndex == 2)
                    {
                        if (!(balance <= 0.0))
                        {
                            continue;
                        }
                    }
                    else if (balanceFilterComboBox.SelectedIndex == 3)
                    {
                        if (!(balance == 0.0))
                        {
                            continue;
                        }
                    }
                    else if (balanceFilterComboBox.SelectedIndex == 4)
                    {
                        if (!(balance >= 0.0))
                        {
                            continue;
                        }
                    }
                    else if (balanceFilterComboBox.SelectedIndex == 5 && !(balance > 0.0))
                    {
                        continue;
                    }
                    double weight = double.Parse(dataReader["Weight"].ToString());
                    double value = double.Parse(dataReader["Value"].ToString());
                    num3 += value;
                    num4++;
                    int num5 = 0;
                    // Holds every possible column in the same position as its entry in
                    // showColumnsEasyCheckList (ten entries). Adding or reordering a column
                    // therefore means changing both this block and the list items together.
                    string[] array2 = new string[showColumnsEasyCheckList.Items.Count];
                    array2[num5++] = num4.ToString();
                    array2[num5++] = DateFormatter.FormatDateWithTime(DateTime.Parse(dataReader["Date"].ToString()));
                    array2[num5++] = dataReader["Time"].ToString();
                    array2[num5++] = dataReader["ProductName"].ToString();
                    array2[num5++] = dataReader[StringTable.StringTable.GetText(194458)].ToString();
                    array2[num5++] = dataReader[StringTable.StringTable.GetText(443880)].ToString();
                    array2[num5++] = dataReader[StringTable.StringTable.GetText(194346)].ToString();
                    array2[num5++] = ValdaLor.Code.Utils.ToNumberString(weight, true);
                    array2[num5++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(dataReader["Amount"].ToString()), false);
                    array2[num5++] = ValdaLor.Code.Utils.ToNumberString(value, true);
                    // Copies only checked positions, so array3 lines up with columns. For example,
                    // if columns 0, 3 and 9 are checked, the row becomes {row number, product
                    // name, Value}.
                    int num6 = 0;
                    string[] array3 = new string[columns.Count];
                    for (int i = 0; i < showColumnsEasyCheckList.Items.Count; i++)
                    {
                        if (showColumnsEasyCheckList.GetItemChecked(i))
                        {
                            array3[num6] = array2[i];
                            num6++;
                        }
                    }
                    records.Add(array3);
                }
                // The total is shown only when the last column (Value) is checked alongside at
                // least one other column; a report of the Value column alone gets no footer.
                if (showColumnsEasyCheckList.GetItemChecked(showColumnsEasyCheckList.Items.Count - 1) && count > 1)
                {
                    array[1] = ValdaLor.Code.Utils.ToNumberString(num3, true);
                }
                else
                {
                    array = null;
                }
                dataReader.Close();
                AccessDatabase.connection.Close();
                webBrowser.Refresh();
                // Setting DocumentText replaces the browser content, which printing and PDF export
                // then use.
                webBrowser.DocumentText = PrintTemplates.RenderReportWithFooter(text, columns, records, array, a, null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DateFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem myComboItem = (ComboItem)dateFilterComboBox.SelectedItem;
            toDateFilterComboBox.Items.Clear();
            ComboItem myComboItem2 = new ComboItem();
            myComboItem2.Text = "تا زمان حاضر";
            myComboItem2.Id = 0;
            toDateFilterComboBox.Items.Add(myComboItem2);
            ValdaLor.Code.Utils.OpenConnection();
            string text = "select * from ProductECLocationZones where id>" + myComboItem.Id;
            OleDbCommand oleDbCommand = new OleDbCommand(text, AccessDatabase.connection);
            OleDbDataReader dataReader = oleDbCommand.ExecuteReader();
            while (dataReader.Read())
            {
                myComboItem2 = new ComboItem();
                myComboItem2.Text = dataReader["Name"].ToString();
                myComboItem2.Id = (int)dataReader["ID"];
                toDateFilterComboBox.Items.Add(myComboItem2);
            }
            dataReader.Close();
            AccessDatabase.connection.Close();
            toDateFilterComboBox.SelectedIndex = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "" || columns.Count == 0)
            {
                MessageBoxFa.Show("متن گزارشی وجود ندارد", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.ExportExcel(saveFileDialog.FileName, columns, records);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PdfButton_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("متن گزارشی وجود ندارد", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else
            {
                ValdaLor.Code.Utils.ExportPdf(webBrowser);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReceptorSiteFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (receptorSiteFilterComboBox.SelectedIndex == 0)
            {
                personFilterComboBox.Visible = true;
                productFilterComboBox.Visible = false;
            }
            else
            {
                personFilterComboBox.Visible = false;
                productFilterComboBox.Visible = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToolStripShowButton_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                toolStripShowButton.Image = Properties.Resources.STNSXPlMje();
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                toolStripShowButton.Image = Properties.Resources.NgKHTsCNGB();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductECReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                ReportButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                webBrowser.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                webBrowser.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ExcelButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                PdfButton_Click(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < showColumnsEasyCheckList.Items.Count; i++)
            {
                showColumnsEasyCheckList.SetItemChecked(i, value: true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportCancelAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < showColumnsEasyCheckList.Items.Count; i++)
            {
                showColumnsEasyCheckList.SetItemChecked(i, value: false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportSelectAllButton_Click(object sender, EventArgs e)
        {
            List<CustomShow> list = CustomShow.GetList(Text);
            for (int i = 0; i < showColumnsEasyCheckList.Items.Count; i++)
            {
                showColumnsEasyCheckList.SetItemChecked(i, value: true);
            }
            foreach (CustomShow item in list)
            {
                int num = showColumnsEasyCheckList.Items.IndexOf(item.ColumnNameFa);
                if (num >= 0)
                {
                    showColumnsEasyCheckList.SetItemChecked(num, value: false);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportInvertSelectButton_Click(object sender, EventArgs e)
        {
            CustomSort order = CustomSort.Get(Text);
            CustomSort customSort = new CustomSort(0, Text)
            {
                Level1Name = order1ComboBox.Text,
                Level1Asc = Level1Ascending,
                Level2Name = order2ComboBox.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };
            if (order == null)
            {
                customSort.ID = CustomSort.Insert(customSort);
            }
            else
            {
                customSort.ID = order.ID;
                CustomSort.Update(customSort);
            }
            List<CustomShow> list = new List<CustomShow>();
            for (int i = 0; i < showColumnsEasyCheckList.Items.Count; i++)
            {
                if (!showColumnsEasyCheckList.GetItemChecked(i))
                {
                    CustomShow customShow = new CustomShow
                    {
                        FormName = Text,
                        ColumnNameFa = (string)showColumnsEasyCheckList.Items[i]
                    };
                    list.Add(customShow);
                }
            }
            CustomShow.InsertGroup(Text, list);
            MessageBoxFa.Show("تنظیمات نمایش گزارش ذخیره گردید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Toolbutton1_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Toolbutton2_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetFiled(string name)
        {
            string result = "";
            switch (name)
            {
                case "تاریخ":
                    result = "ProductECView.Date";
                    break;
                case "ساعت":
                    result = "ProductECView.Time";
                    break;
                case "نام محصول":
                    result = "ProductECView.ProductName";
                    break;
                case "وزن":
                    result = "ProductECView.Weight";
                    break;
                case "تعداد":
                    result = "ProductECView.Amount";
                    break;
                case "ارزش /تومان":
                    result = "ProductECView.[Value]";
                    break;
                case "":
                    result = StringTable.StringTable.GetText(462818);
                    break;
                default:
                    if (name == StringTable.StringTable.GetText(547508))
                    {
                        result = StringTable.StringTable.GetText(542678);
                    }
                    else if (name == StringTable.StringTable.GetText(547532))
                    {
                        result = StringTable.StringTable.GetText(542806);
                    }
                    break;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideShowButton_Click(object sender, EventArgs e)
        {
            if (toolStrip2.Visible)
            {
                toolStrip2.Visible = false;
                toolStripHideButton.Image = Properties.Resources.DownArrowImage();
            }
            else
            {
                toolStrip2.Visible = true;
                toolStripHideButton.Image = Properties.Resources.UpArrowImage();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((System.ComponentModel.IContainer)components).Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalroTor.Report.ProductECReportForm));
            printSetupButton = new System.Windows.Forms.ToolStripButton();
            printPreviewButton = new System.Windows.Forms.ToolStripButton();
            printButton = new System.Windows.Forms.ToolStripButton();
            toolStrip = new System.Windows.Forms.ToolStrip();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            paperComboBox = new System.Windows.Forms.ToolStripComboBox();
            reportButton = new System.Windows.Forms.ToolStripButton();
            excelButton = new System.Windows.Forms.ToolStripButton();
            pdfButton = new System.Windows.Forms.ToolStripButton();
            toolStripHideButton = new System.Windows.Forms.ToolStripButton();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            showColumnsEasyCheckList = new System.Windows.Forms.CheckedListBox();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            reportAllButton = new System.Windows.Forms.ToolStripButton();
            reportCancelAllButton = new System.Windows.Forms.ToolStripButton();
            reportSelectAllButton = new System.Windows.Forms.ToolStripButton();
            reportInvertSelectButton = new System.Windows.Forms.ToolStripButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            order2AscButton = new System.Windows.Forms.Button();
            order1ComboBox = new System.Windows.Forms.ComboBox();
            order2ComboBox = new System.Windows.Forms.ComboBox();
            order1AscButton = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            hideButton = new System.Windows.Forms.Button();
            webBrowser = new System.Windows.Forms.WebBrowser();
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripShowButton = new System.Windows.Forms.ToolStripButton();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            dateFilterComboBox = new System.Windows.Forms.ToolStripComboBox();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toDateFilterComboBox = new System.Windows.Forms.ToolStripComboBox();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            balanceFilterComboBox = new System.Windows.Forms.ToolStripComboBox();
            receptorSiteFilterComboBox = new System.Windows.Forms.ToolStripComboBox();
            personFilterComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            productFilterComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            toolTip = new System.Windows.Forms.ToolTip(components);
            toolStrip.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            statusStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            toolStrip2.SuspendLayout();
            SuspendLayout();
            printSetupButton.Image = Properties.Resources.PrintSetupImage();
            printSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            printSetupButton.Name = "printSetupButton";
            printSetupButton.Size = new System.Drawing.Size(101, 22);
            printSetupButton.Text = "تنظیمات چاپ";
            printSetupButton.Click += new System.EventHandler(PrintSetupToolStripButton_Click);
            printPreviewButton.Image = Properties.Resources.PrintPreviewImage();
            printPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            printPreviewButton.Name = "printPreviewButton";
            printPreviewButton.Size = new System.Drawing.Size(87, 22);
            printPreviewButton.Text = "پیش نمایش";
            printPreviewButton.ToolTipText = "پیش نمایش چاپ";
            printPreviewButton.Click += new System.EventHandler(PrintPreviewToolStripButton_Click);
            printButton.Image = Properties.Resources.PrintImage();
            printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            printButton.Name = "printButton";
            printButton.Size = new System.Drawing.Size(49, 22);
            printButton.Text = "چاپ";
            printButton.ToolTipText = "چاپ گزارش";
            printButton.Click += new System.EventHandler(PrintToolStripButton_Click);
            toolStrip.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[9]
            {
        printButton,
        printPreviewButton,
        printSetupButton,
        toolStripSeparator6,
        paperComboBox,
        reportButton,
        excelButton,
        pdfButton,
        toolStripHideButton
            });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(1130, 25);
            toolStrip.TabIndex = 7;
            toolStrip.Text = "toolStrip";
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            paperComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            paperComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            paperComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            paperComboBox.Items.AddRange(new object[2]
            {
        "سایز برگه کاغذ A4",
        "سایز برگه کاغذ A5"
            });
            paperComboBox.Name = "paperComboBox";
            paperComboBox.Size = new System.Drawing.Size(75, 25);
            reportButton.Image = Properties.Resources.ShowReportImage();
            reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportButton.Name = "reportButton";
            reportButton.Size = new System.Drawing.Size(60, 22);
            reportButton.Text = "صدور گزارش";
            reportButton.ToolTipText = "صدور گزارش بر اساس تنظیمات";
            reportButton.Click += new System.EventHandler(ReportButton_Click);
            excelButton.Image = Properties.Resources.ExportExcelImage();
            excelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            excelButton.Name = "excelButton";
            excelButton.Size = new System.Drawing.Size(102, 22);
            excelButton.Text = "اکسل";
            excelButton.ToolTipText = "ارسال گزارش به اکسل";
            excelButton.Click += new System.EventHandler(ExcelButton_Click);
            pdfButton.Image = Properties.Resources.PdfImage();
            pdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            pdfButton.Name = "pdfButton";
            pdfButton.Size = new System.Drawing.Size(92, 22);
            pdfButton.Text = "پی دی اف";
            pdfButton.ToolTipText = "ارسال گزارش به قالب پی دی اف";
            pdfButton.Click += new System.EventHandler(PdfButton_Click);
            toolStripHideButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripHideButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripHideButton.Image = Properties.Resources.UpArrowImage();
            toolStripHideButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripHideButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripHideButton.Name = "toolStripHideButton";
            toolStripHideButton.Size = new System.Drawing.Size(23, 22);
            toolStripHideButton.Click += new System.EventHandler(HideShowButton_Click);
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 50);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(showColumnsEasyCheckList);
            splitContainer1.Panel1.Controls.Add(statusStrip1);
            splitContainer1.Panel1.Controls.Add(groupBox1);
            splitContainer1.Panel1.Controls.Add(hideButton);
            splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            splitContainer1.Panel2.Controls.Add(webBrowser);
            splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            splitContainer1.Size = new System.Drawing.Size(1130, 369);
            splitContainer1.SplitterDistance = 200;
            splitContainer1.TabIndex = 9;
            showColumnsEasyCheckList.Dock = System.Windows.Forms.DockStyle.Fill;
            showColumnsEasyCheckList.FormattingEnabled = true;
            showColumnsEasyCheckList.Items.AddRange(new object[10]
            {
        "ردیف",
        "تاریخ",
        "ساعت",
        "نام محصول",
        "",
        StringTable.StringTable.GetText(547508),
        StringTable.StringTable.GetText(547532),
        "وزن",
        "تعداد",
        "ارزش /تومان"
            });
            showColumnsEasyCheckList.Location = new System.Drawing.Point(0, 171);
            showColumnsEasyCheckList.Name = "showColumnsEasyCheckList";
            showColumnsEasyCheckList.Size = new System.Drawing.Size(200, 176);
            showColumnsEasyCheckList.TabIndex = 10;
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[4]
            {
        reportAllButton,
        reportCancelAllButton,
        reportSelectAllButton,
        reportInvertSelectButton
            });
            statusStrip1.Location = new System.Drawing.Point(0, 347);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.ShowItemToolTips = true;
            statusStrip1.Size = new System.Drawing.Size(200, 22);
            statusStrip1.TabIndex = 35;
            statusStrip1.Text = "statusStrip1";
            reportAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            reportAllButton.Image = Properties.Resources.SelectAllImage();
            reportAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportAllButton.Name = "reportAllButton";
            reportAllButton.Size = new System.Drawing.Size(23, 20);
            reportAllButton.ToolTipText = "انتخاب همه موارد";
            reportAllButton.Click += new System.EventHandler(ReportAllButton_Click);
            reportCancelAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            reportCancelAllButton.Image = Properties.Resources.ClearAllImage();
            reportCancelAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportCancelAllButton.Name = "reportCancelAllButton";
            reportCancelAllButton.Size = new System.Drawing.Size(23, 20);
            reportCancelAllButton.ToolTipText = "پاک کردن همه موارد";
            reportCancelAllButton.Click += new System.EventHandler(ReportCancelAllButton_Click);
            reportSelectAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            reportSelectAllButton.Image = Properties.Resources.diNSwT0dFw();
            reportSelectAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportSelectAllButton.Name = "reportSelectAllButton";
            reportSelectAllButton.Size = new System.Drawing.Size(23, 20);
            reportSelectAllButton.ToolTipText = StringTable.StringTable.GetText(33738);
            reportSelectAllButton.Click += new System.EventHandler(ReportSelectAllButton_Click);
            reportInvertSelectButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            reportInvertSelectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            reportInvertSelectButton.Image = Properties.Resources.InvertSelectionImage();
            reportInvertSelectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportInvertSelectButton.Name = "reportInvertSelectButton";
            reportInvertSelectButton.Size = new System.Drawing.Size(23, 20);
            reportInvertSelectButton.ToolTipText = StringTable.StringTable.GetText(442772);
            reportInvertSelectButton.Click += new System.EventHandler(ReportInvertSelectButton_Click);
            groupBox1.AutoSize = true;
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(0, 60);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(200, 111);
            groupBox1.TabIndex = 34;
            groupBox1.TabStop = false;
            groupBox1.Text = "مرتب سازی داده ها";
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            tableLayoutPanel1.Controls.Add(order2AscButton, 1, 2);
            tableLayoutPanel1.Controls.Add(order1ComboBox, 0, 1);
            tableLayoutPanel1.Controls.Add(order2ComboBox, 0, 2);
            tableLayoutPanel1.Controls.Add(order1AscButton, 1, 1);
            tableLayoutPanel1.Controls.Add(label12, 0, 0);
            tableLayoutPanel1.Controls.Add(label13, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25f));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            tableLayoutPanel1.Size = new System.Drawing.Size(194, 91);
            tableLayoutPanel1.TabIndex = 23;
            order2AscButton.Dock = System.Windows.Forms.DockStyle.Fill;
            order2AscButton.Image = Properties.Resources.UpArrowImage();
            order2AscButton.Location = new System.Drawing.Point(1, 59);
            order2AscButton.Margin = new System.Windows.Forms.Padding(1);
            order2AscButton.Name = "order2AscButton";
            order2AscButton.Size = new System.Drawing.Size(48, 28);
            order2AscButton.TabIndex = 32;
            order2AscButton.UseVisualStyleBackColor = true;
            order2AscButton.Click += new System.EventHandler(Toolbutton2_Click);
            order1ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            order1ComboBox.DropDownHeight = 300;
            order1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            order1ComboBox.DropDownWidth = 142;
            order1ComboBox.FormattingEnabled = true;
            order1ComboBox.IntegralHeight = false;
            order1ComboBox.Location = new System.Drawing.Point(51, 29);
            order1ComboBox.Margin = new System.Windows.Forms.Padding(1);
            order1ComboBox.Name = "order1ComboBox";
            order1ComboBox.Size = new System.Drawing.Size(142, 22);
            order1ComboBox.TabIndex = 30;
            order2ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            order2ComboBox.DropDownHeight = 300;
            order2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            order2ComboBox.FormattingEnabled = true;
            order2ComboBox.IntegralHeight = false;
            order2ComboBox.Location = new System.Drawing.Point(51, 59);
            order2ComboBox.Margin = new System.Windows.Forms.Padding(1);
            order2ComboBox.Name = "order2ComboBox";
            order2ComboBox.Size = new System.Drawing.Size(142, 22);
            order2ComboBox.TabIndex = 29;
            order1AscButton.Dock = System.Windows.Forms.DockStyle.Fill;
            order1AscButton.Image = Properties.Resources.UpArrowImage();
            order1AscButton.Location = new System.Drawing.Point(1, 29);
            order1AscButton.Margin = new System.Windows.Forms.Padding(1);
            order1AscButton.Name = "order1AscButton";
            order1AscButton.Size = new System.Drawing.Size(48, 28);
            order1AscButton.TabIndex = 31;
            order1AscButton.UseVisualStyleBackColor = true;
            order1AscButton.Click += new System.EventHandler(Toolbutton1_Click);
            label12.Dock = System.Windows.Forms.DockStyle.Fill;
            label12.Location = new System.Drawing.Point(53, 3);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(138, 25);
            label12.TabIndex = 34;
            label12.Text = "مرتب کردن براساس";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label13.AutoSize = true;
            label13.Dock = System.Windows.Forms.DockStyle.Fill;
            label13.Location = new System.Drawing.Point(1, 4);
            label13.Margin = new System.Windows.Forms.Padding(1);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(48, 23);
            label13.TabIndex = 35;
            label13.Text = "نوع جلسه";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            hideButton.Dock = System.Windows.Forms.DockStyle.Top;
            hideButton.Image = Properties.Resources.ApplyChangesImage();
            hideButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            hideButton.Location = new System.Drawing.Point(0, 0);
            hideButton.Name = "hideButton";
            hideButton.Size = new System.Drawing.Size(200, 60);
            hideButton.TabIndex = 33;
            hideButton.Text = "ایجاد تغییرات در گزارش";
            hideButton.UseVisualStyleBackColor = true;
            hideButton.Click += new System.EventHandler(ReportButton_Click);
            webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser.Location = new System.Drawing.Point(0, 0);
            webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new System.Drawing.Size(926, 369);
            webBrowser.TabIndex = 9;
            saveFileDialog.FileName = "Product";
            saveFileDialog.Filter = "فایل اکسل(*.xlsx)|*.xlsx";
            toolStrip2.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[10]
            {
        toolStripShowButton,
        toolStripLabel3,
        dateFilterComboBox,
        toolStripLabel2,
        toDateFilterComboBox,
        toolStripLabel1,
        balanceFilterComboBox,
        receptorSiteFilterComboBox,
        personFilterComboBox,
        productFilterComboBox
            });
            toolStrip2.Location = new System.Drawing.Point(0, 25);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new System.Drawing.Size(1130, 25);
            toolStrip2.TabIndex = 10;
            toolStrip2.Text = "toolStrip2";
            toolStripShowButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripShowButton.Image = Properties.Resources.STNSXPlMje();
            toolStripShowButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripShowButton.Name = "toolStripShowButton";
            toolStripShowButton.Size = new System.Drawing.Size(23, 22);
            toolStripShowButton.Click += new System.EventHandler(ToolStripShowButton_Click);
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(33, 22);
            toolStripLabel3.Text = "تاریخ";
            dateFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dateFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            dateFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dateFilterComboBox.Name = "BalanceFilterEasyComboBox";
            dateFilterComboBox.Size = new System.Drawing.Size(120, 25);
            dateFilterComboBox.SelectedIndexChanged += new System.EventHandler(DateFilterComboBox_SelectedIndexChanged);
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(45, 22);
            toolStripLabel2.Text = "محل وزن";
            toDateFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toDateFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            toDateFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toDateFilterComboBox.Name = "toDateFilterComboBox";
            toDateFilterComboBox.Size = new System.Drawing.Size(120, 25);
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(51, 22);
            toolStripLabel1.Text = "محل دریافت";
            balanceFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            balanceFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            balanceFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            balanceFilterComboBox.Items.AddRange(new object[6]
            {
        "بدون موجودی",
        "کمتر از صفر",
        "کمتر و مساوی با صفر",
        "برابر با صفر",
        "بیشتر و مساوی با صفر",
        "بیشتر از صفر"
            });
            balanceFilterComboBox.Name = "balanceFilterComboBox";
            balanceFilterComboBox.Size = new System.Drawing.Size(120, 25);
            receptorSiteFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            receptorSiteFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            receptorSiteFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            receptorSiteFilterComboBox.Items.AddRange(new object[2]
            {
        "شخص",
        "کیف سلامت"
            });
            receptorSiteFilterComboBox.Name = "receptorSiteFilterComboBox";
            receptorSiteFilterComboBox.Size = new System.Drawing.Size(85, 25);
            receptorSiteFilterComboBox.SelectedIndexChanged += new System.EventHandler(ReceptorSiteFilterComboBox_SelectedIndexChanged);
            personFilterComboBox.DropDownHeight = 300;
            personFilterComboBox.DropDownWidth = 200;
            personFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            personFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            personFilterComboBox.HighlightMatches = false;
            personFilterComboBox.IntegralHeight = false;
            personFilterComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            personFilterComboBox.Name = "personFilterComboBox";
            personFilterComboBox.Size = new System.Drawing.Size(200, 25);
            productFilterComboBox.DropDownHeight = 300;
            productFilterComboBox.DropDownWidth = 200;
            productFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            productFilterComboBox.Font = new System.Drawing.Font("B Koodak", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            productFilterComboBox.HighlightMatches = false;
            productFilterComboBox.IntegralHeight = false;
            productFilterComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            productFilterComboBox.Name = "productFilterComboBox";
            productFilterComboBox.Size = new System.Drawing.Size(200, 25);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1130, 419);
            Controls.Add(splitContainer1);
            Controls.Add(toolStrip2);
            Controls.Add(toolStrip);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "ProductECReportForm";
            Text = "گزارش محصولات";
            Load += new System.EventHandler(ProductECReportForm_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(ProductECReportForm_KeyDown);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
