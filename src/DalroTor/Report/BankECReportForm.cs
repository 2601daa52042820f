/*
 * Builds a report of document item rows joined with their document dates from the Access database
 * and shows it as HTML in an embedded browser, with print, page setup, Excel and PDF export. On
 * load it fills the bank, economy-code, description-code and project filter combos from the
 * tafsili table, restores the saved sort levels and hidden columns keyed by the form's Text, and
 * then runs LoadReport. LoadReport turns the filter selections and the two sort levels into WHERE
 * and ORDER BY clauses, reads the matching rows and keeps only the checked columns in TableName
 * and TableValue. It then renders them with or without a pie chart. The Excel export reuses those
 * two lists, so it reflects the last LoadReport that got past its column check.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using App.Receipts;
using Common;
using DalroTor.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;
using static ValdaLor.Code.Utils;

namespace DalroTor.Report
{
    public class BankECReportForm : LocalForm
    {
        /// <summary>
        /// Headers of the columns that were checked when the report was last built, in chkList
        /// order; LoadReport replaces the list on every run, and the Excel export reads it.
        /// </summary>
        private List<string> TableName;
        /// <summary>
        /// One array per result row, each holding only the checked columns in the same order as
        /// TableName, so value1[k] sits under TableName[k].
        /// </summary>
        private List<string[]> TableValue;
        /// <summary>
        /// Filled during Load alongside comboBoxBank, one entry per tafsili row of Type 5.
        /// </summary>
        private List<ReportItem> Banks;
        private List<ReportItem> EconomyCodes;
        private List<ReportItem> DescriptionCodes;
        /// <summary>
        /// Backing field for SortLevel1Ascending; the constructor sets it directly because the
        /// property setter touches buttonAsc1 and toolTipMy, which do not exist until
        /// InitializeComponent has run.
        /// </summary>
        private bool ascending1;
        private bool ascending2;

        private System.ComponentModel.IContainer components;
        private ToolStripButton buttonPageSetup;
        private ToolStripButton buttonPrintPreview;
        private ToolStripButton buttonPrint;
        private ToolStrip toolStripMain;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox comboBoxPaperMode;
        private ToolStripButton buttonRefresh;
        private ToolStripButton buttonExcel;
        private SaveFileDialog sfdSaveExcel;
        private SplitContainer splitContainer1;
        private CheckedListBox chkList;
        private WebBrowser webBrowser;
        private ToolStripButton buttonPdf;
        private ToolStrip InformPanel;
        private ToolStrip toolStripFilter;
        private ToolStripLabel labelEconomyCode;
        private EasyCompletionToolStripComboBox comboBoxEconomyCode;
        private ToolStripLabel labelDescriptionCode;
        private EasyCompletionToolStripComboBox comboBoxDescriptionCode;
        private ToolStripButton buttonSwitchWindowState;
        private ToolStripLabel labelBank;
        private EasyCompletionToolStripComboBox comboBoxBank;
        private ToolStripLabel labelProject;
        private EasyCompletionToolStripComboBox comboBoxProject;
        private ToolStripCheckBox checkBoxChart;
        private StatusStrip statusStripColumns;
        private ToolStripButton buttonCheckAll;
        private ToolStripButton buttonUncheckAll;
        private ToolStripButton buttonDefaultColumns;
        private ToolStripButton buttonSaveSort;
        private GroupBox groupBoxCond;
        private TableLayoutPanel tableLayoutPanelCond;
        private Button buttonAsc2;
        private ComboBox comboBoxSum1;
        private ComboBox comboBoxSum2;
        private Button buttonAsc1;
        private Label labelSortField;
        private Label labelSortOrder;
        private Button buttonShowReport;
        private ToolTip toolTipMy;
        private ToolStripButton buttonDissplayInform;

        /// <summary>
        /// Besides storing the flag, the setter swaps the button icon between up and down and
        /// updates its tooltip, so the button always shows the direction formatOrderBy will use.
        /// </summary>
        protected bool SortLevel1Ascending { get => ascending1; set { ascending1 = value; buttonAsc1.Image = value?Resources.up:Resources.down; toolTipMy.SetToolTip(buttonAsc1,value?"صعودی":"نزولی"); } }
        protected bool SortLevel2Ascending { get => ascending2; set { ascending2 = value; buttonAsc2.Image = value?Resources.up:Resources.down; toolTipMy.SetToolTip(buttonAsc2,value?"صعودی":"نزولی"); } }

        /// <summary>
        /// Fills the item lists and sort flags before InitializeComponent, then applies the
        /// application font to the form, the sort panel and the report button.
        /// </summary>
        public BankECReportForm()
        {
            Banks = new List<ReportItem>();
            EconomyCodes = new List<ReportItem>();
            DescriptionCodes = new List<ReportItem>();
            ascending1 = true;
            ascending2 = true;
            components = null;
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref chkList);
            buttonShowReport.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
            tableLayoutPanelCond.Font = DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Runs once when the form loads: it sets the paper mode, checks every column, fills the
        /// sort and filter combos, reads the saved settings and finally builds the first report.
        /// </summary>
        private void FormDalroTorReport_Load(object sender, EventArgs e)
        {
            #region بارگذاری اطلاعات اولیه

            // PaperSize 1 selects the second paper-mode entry and 2 selects the first; any other
            // value leaves nothing selected, which LoadReport then treats like the first entry.
            if (DisplayData.PaperSize == 1)
                comboBoxPaperMode.SelectedIndex = 1;
            else if (DisplayData.PaperSize == 2) comboBoxPaperMode.SelectedIndex = 0;

            // Every column starts checked, and GetSortObject later unchecks the ones saved as
            // hidden.
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
                // The item at index 0 is never offered as a sort field, so each sort combo index
                // is one less than the matching chkList index.
                if (i == 0) continue;
                comboBoxSum1.Items.Add(chkList.Items[i]);
                comboBoxSum2.Items.Add(chkList.Items[i]);
            }

            // Index 0 of each filter combo is a plain string meaning no filter; LoadReport adds a
            // clause only when SelectedIndex is greater than 0.
            comboBoxBank.Items.Add("همه بانک‌ها");
            comboBoxEconomyCode.Items.Add("همه سرفصل‌های اقتصادی");
            comboBoxDescriptionCode.Items.Add("همه سرفصل‌های شرح");
            comboBoxProject.Items.Add("همه پروژه‌ها");
            // The project combo gets three fixed string entries and no database items.
            comboBoxProject.Items.Add("خارج از پروژه‌ها");
            comboBoxProject.Items.Add(StringTable.StringTable.GetText(69120));

            ValdaLor.Code.Utils.OpenConnection();
            string sqlQuery = "select TafsiliName,TafsiliID from tafsili where Type=5";
            OleDbCommand command = new OleDbCommand(sqlQuery, AccessDatabase.Connection);
            // Each reader is closed before the next command runs on the same connection.
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ReportItem bank = new ReportItem();
                bank.Id = (int)reader["TafsiliID"];
                bank.Name = reader["TafsiliName"].ToString();
                Banks.Add(bank);
                comboBoxBank.Items.Add(bank);
            }

            reader.Close();

            sqlQuery = "select TafsiliCode,TafsiliName,TafsiliID,LinkedIranBankID from tafsili where Type=10";
            command = new OleDbCommand(sqlQuery, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ReportItem economy = new ReportItem();
                economy.Id = (int)reader["TafsiliID"];
                economy.Name = reader["TafsiliCode"].ToString();
                // With ShowMobile equal to 2 and a non-empty LinkedIranBankID, the shown name
                // becomes code, dash, linked ID; for example, code 1203 with linked 45 shows as
                // 1203-45.
                if (DisplayData.ShowMobile == 2)
                    if (reader["LinkedIranBankID"].ToString() != "")
                        economy.Name += "-" + reader["LinkedIranBankID"].ToString();
                EconomyCodes.Add(economy);
                comboBoxEconomyCode.Items.Add(economy);
            }

            reader.Close();

            sqlQuery = "select TafsiliName,TafsiliID from tafsili where Type=9";
            command = new OleDbCommand(sqlQuery, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ReportItem description = new ReportItem();
                description.Id = (int)reader["TafsiliID"];
                description.Name = reader["TafsiliName"].ToString();
                DescriptionCodes.Add(description);
                comboBoxDescriptionCode.Items.Add(description);
            }

            reader.Close();

            // سورتینگ موروثی
            CustomSort obj = CustomSort.Get(Text);
            // Both saved settings are looked up by the form's Text, so changing the window title
            // changes which stored sort and column choices apply.
            List<CustomShow> showObjs = CustomShow.GetList(Text);

            AccessDatabase.Connection.Close();

            // Selecting index 0 in every filter combo means the first report runs unfiltered.
            comboBoxDescriptionCode.SelectedIndex = 0;
            comboBoxBank.SelectedIndex = 0;
            comboBoxEconomyCode.SelectedIndex = 0;
            comboBoxProject.SelectedIndex = 0;
            // This has to run after the sort combos are filled, because it looks the saved field
            // names up by their position in those combos.
            GetSortObject(obj, showObjs);

            #endregion

            LoadReport();
        }

        /// <summary>
        /// Applies saved sort settings, or the defaults when none exist: sort combo indices 1 and
        /// 2, both ascending. A saved field name that is no longer in a combo keeps that level's
        /// default index, while its saved direction is still used.
        /// </summary>
        private void GetSortObject(CustomSort a, List<CustomShow> showCols)
        {
            int index1 = 1, index2 = 2;
            bool asc1 = true, asc2 = true;
            if (a != null)
            {
                int i = comboBoxSum1.Items.IndexOf(a.Level1Name);
                if (i >= 0) index1 = i;
                asc1 = a.Level1Asc;
                i = comboBoxSum2.Items.IndexOf(a.Level2Name);
                if (i >= 0) index2 = i;
                asc2 = a.Level2Asc;
                // Saved hidden columns are applied only when the saved record says to use them,
                // and names not found in chkList are skipped.
                if (a.UseCustomShow)
                    foreach (CustomShow c in showCols)
                    {
                        i = chkList.Items.IndexOf(c.ColumnNameFa);
                        if (i >= 0) chkList.SetItemChecked(i, false);
                    }
            }

            // Going through the properties here also refreshes the arrow icons and tooltips.
            comboBoxSum1.SelectedIndex = index1;
            SortLevel1Ascending = asc1;
            comboBoxSum2.SelectedIndex = index2;
            SortLevel2Ascending = asc2;
        }

        /// <summary>
        /// Builds the ORDER BY clause from the two sort levels; for example, "شماره" ascending and
        /// then "کد اقتصادی" descending gives " order by DocCode , CoinTafsiliID2 desc".
        /// </summary>
        private string formatOrderBy()
        {
            string s = " order by ";
            s += GetFiled(comboBoxSum1.Text);
            if (!SortLevel1Ascending) s += " desc";
            s += " , ";
            s += GetFiled(comboBoxSum2.Text);
            if (!SortLevel2Ascending) s += " desc";
            return s;
        }

        /// <summary>
        /// Rebuilds the whole report from the current column, filter, sort and paper choices. It
        /// does nothing beyond a message when no column is checked, and it opens and closes the
        /// connection itself.
        /// </summary>
        private void LoadReport()
        {
            #region وارد کردن داده‌ها در لیست

            int CountChecked = chkList.CheckedItems.Count;
            if (CountChecked == 0)
            {
                _ = MessageBoxFa.Show("هیچ ستونی انتخاب نشده است",
                    "", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Information);
                return;
            }

            // The lists are replaced only after the column check, so an empty selection keeps the
            // previous lists intact.
            TableName = new List<string>();
            TableValue = new List<string[]>();

            string title = "گزارش از مانده حسابهای بین بانکی";
            // Footer row: a label plus the total, which is filled or dropped once all rows have
            // been read.
            string[] summery = new string[] { "جمع", "" };
            bool bol = true;
            if (comboBoxPaperMode.SelectedIndex == 1)
                bol = false;

            string Projectsfilter = "";
            // A selected project adds a ProjectID condition built from the selected item's text.
            if (comboBoxProject.SelectedIndex > 0)
                try
                {
                    Projectsfilter = " and DocData.ProjectID=" + comboBoxProject.SelectedItem?.ToString() + " ";
                }
                catch
                {
                }

            string bankFilter = "";
            if (comboBoxBank.SelectedIndex > 0)
            {
                try
                {
                    // The cast throws if the selected item is not a ReportItem; the empty catch
                    // then leaves this filter empty, so the report runs without it.
                    ReportItem bank = (ReportItem)comboBoxBank.SelectedItem;
                    bankFilter = " and [DocItems].CoinTafsiliType1=5" + " and [DocItems].CoinTafsiliID1=" +
                                 bank.Id.ToString() + " ";
                }
                catch
                {
                }
            }

            string EconomyCodeFilter = "";
            if (comboBoxEconomyCode.SelectedIndex > 0)
            {
                try
                {
                    ReportItem economy = (ReportItem)comboBoxEconomyCode.SelectedItem;
                    EconomyCodeFilter = " and [DocItems].CoinTafsiliType1=5" + " and [DocItems].CoinTafsiliID2=" +
                                        economy.Id.ToString() + " ";
                }
                catch
                {
                }
            }

            string DescriptionCodeFilter = "";
            if (comboBoxDescriptionCode.SelectedIndex > 0)
            {
                try
                {
                    ReportItem description = (ReportItem)comboBoxDescriptionCode.SelectedItem;
                    DescriptionCodeFilter = " and [DocItems].CoinTafsiliType3=5" + " and [DocItems].CoinTafsiliID3=" +
                                            description.Id.ToString() + " ";
                }
                catch
                {
                }
            }

            string Filter = "";
            // The WHERE clause exists only when at least one filter was chosen, and it starts with
            // the Type 2 or Type 4 condition before the chosen clauses are added in a fixed order.
            if (bankFilter != "" || EconomyCodeFilter != "" || DescriptionCodeFilter != "" ||
                Projectsfilter != "")
            {
                Filter += "where (CoinTafsiliType2=5 or CoinTafsiliType4=5) ";
                if (DescriptionCodeFilter != "") Filter += DescriptionCodeFilter;
                if (EconomyCodeFilter != "") Filter += EconomyCodeFilter;
                if (bankFilter != "") Filter += bankFilter;
                if (Projectsfilter != "") Filter += Projectsfilter;
                // Trimming and adding one space keeps exactly one space between the WHERE clause
                // and the ORDER BY that follows.
                Filter = Filter.TrimEnd() + " ";
            }

            ValdaLor.Code.Utils.OpenConnection();
            string qery = "Select DocItems.*, DocData.DocDate from DocItems inner join DocData on " +
                          "DocItems.DocCode = DocData.DocDayCode " + Filter + formatOrderBy();

            OleDbCommand command = new OleDbCommand(qery, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            foreach (var str in chkList.CheckedItems) TableName.Add(str.ToString());

            List<ChartData> result = new List<ChartData>();
            double TotalValue = 0;
            bool AllOnlyOneType = true;
            bool IsFirstTime = true;
            string FirstType = "";
            int index = 0;

            while (reader.Read())
            {
                index++;
                double value = double.Parse(reader["Value"].ToString());
                int i = 0;
                // Positions in s match the item positions in chkList, so the value at s[i] belongs
                // to the column labelled chkList.Items[i]; adding or reordering a column means
                // changing both together.
                string[] s = new string[chkList.Items.Count];
                s[i++] = index.ToString();
                s[i++] = DateFormatter.FormatDateWithTime(DateTime.Parse(reader["DocDate"].ToString()));
                s[i++] = reader["TafsiliDescription"].ToString();
                s[i++] = reader["DocDescription"].ToString();
                s[i++] = reader["DocCode"].ToString();
                s[i++] = reader["DocNo"].ToString();
                s[i++] = reader["DocRowNo"].ToString();
                s[i++] = reader["CoinTafsiliID1"].ToString();
                s[i++] = reader["CoinTafsiliID2"].ToString();
                s[i++] = reader["CoinTafsiliID3"].ToString();
                // The last slot holds the formatted amount, which is why the total footer checks
                // whether the last chkList item is checked.
                s[i++] = ToNumberString(value, true);
                int j = 0;
                string[] value1 = new string[TableName.Count];
                // Copies only the checked slots in order; for example, with items 1, 4 and 10
                // checked, value1 is {s[1], s[4], s[10]}.
                for (i = 0; i < chkList.Items.Count; i++)
                    if (chkList.GetItemChecked(i))
                    {
                        value1[j] = s[i];
                        j++;
                    }

                TableValue.Add(value1);
                // برای کنترل حسابی که دارای بالانس باشد
                if (IsFirstTime)
                {
                    // اولین ردیف سند بررسی شود فقط
                    FirstType = reader["CoinTafsiliID3"].ToString();
                    IsFirstTime = false;
                }

                // برای بار دوم به بعد چک شود
                if (FirstType != reader["CoinTafsiliID3"].ToString()) AllOnlyOneType = false;

                // حساب مورد بررسی از داده مثبت مبلغ ردیف‌ها دریافت شود
                if (value > 0)
                {
                    ChartData chart = new ChartData();
                    chart.text = reader["DocCode"].ToString();
                    chart.amount = value;
                    result.Add(chart);
                }

                TotalValue += value;
            }

            // The total appears only when every row shares one CoinTafsiliID3, the amount column
            // is checked and at least one other column is checked; with no rows at all,
            // AllOnlyOneType stays true and the total shown is zero.
            if (AllOnlyOneType && chkList.GetItemChecked(chkList.Items.Count - 1) && CountChecked > 1)
                summery[1] = ToNumberString(TotalValue, true);
            else
                summery = null;

            reader.Close();
            AccessDatabase.Connection.Close();

            #endregion

            // نمایش نمودار تنها در صورت بالانس بودن حساب موردنظر
            if (AllOnlyOneType && checkBoxChart.Checked)
            {
                webBrowser.Refresh();
                webBrowser.DocumentText =
                    ReceiptBuilder.BuildTableReport(title, TableName, TableValue, summery, bol, result,
                        ValdaLor.Classes.Chart.ChartModel.Pie, 5);
            }
            else
            {
                webBrowser.Refresh();
                webBrowser.DocumentText =
                    PrintTemplates.RenderReportWithFooter(title, TableName, TableValue, summery, bol, null);
            }
        }

        private void jozieatTafsiliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        private void previewPrintTafToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        private void DalroTorReportPageSetup_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPageSetupDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            LoadReport();
        }

        /// <summary>
        /// Exports the stored TableName and TableValue rather than the browser HTML, after checking
        /// that a report was rendered and has columns.
        /// </summary>
        private void ExcelMali_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "" || TableName.Count == 0)
            {
                _ = MessageBoxFa.Show("هیچ گزارشی برای دریافت برگ اکسل یافت نشد",
                    "", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Error);
                return;
            }

            if (sfdSaveExcel.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(sfdSaveExcel.FileName, TableName, TableValue);
            }
        }

        /// <summary>
        /// Only requires that the browser holds a document; the export itself works from the
        /// browser control.
        /// </summary>
        private void PdfMali_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "")
            {
                _ = MessageBoxFa.Show("هیچ گزارشی برای انتقال به فایل پی دی اف یافت نشد",
                    "", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Error);
                return;
            }

            Utils.ExportPdf(webBrowser);
        }

        /// <summary>
        /// Collapses or expands the left panel with the column list and sort controls, and sets the
        /// arrow icon to match the new state.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;

            if (!splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1.Show();
                buttonSwitchWindowState.Image = Resources.arrowBackMali;
            }
            else
            {
                splitContainer1.Panel1.Hide();
                buttonSwitchWindowState.Image = Resources.arrowForrwardMali;
            }
        }

        private void checkedListSchool_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
                chkList.SetItemChecked(i, true);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts reach the form even while a
        /// child control has focus: Ctrl+R reloads, Ctrl+P prints, Ctrl+Q previews, Ctrl+X exports
        /// Excel and Ctrl+T exports PDF.
        /// </summary>
        private void FormDalroTorReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
                LoadReport();
            else if (e.Control && e.KeyCode == Keys.P)
                webBrowser.ShowPrintDialog();
            else if (e.Control && e.KeyCode == Keys.Q)
                webBrowser.ShowPrintPreviewDialog();
            else if (e.Control && e.KeyCode == Keys.X)
                ExcelMali_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.T)
                PdfMali_Click(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
                chkList.SetItemChecked(i, false);
        }

        /// <summary>
        /// Restores the saved column choice: every column is checked, then those stored as hidden
        /// for this form are unchecked, whatever the stored UseCustomShow flag says.
        /// </summary>
        private void CheckList_Click(object sender, EventArgs e)
        {
            List<CustomShow> showCols = CustomShow.GetList(Text);
            for (int i = 0; i < chkList.Items.Count; i++)
                chkList.SetItemChecked(i, true);
            foreach (CustomShow c in showCols)
            {
                int i = chkList.Items.IndexOf(c.ColumnNameFa);
                if (i >= 0) chkList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Saves the current sort levels and hidden columns as this form's defaults, updating the
        /// existing sort record under its ID or inserting a new one. Either way UseCustomShow is
        /// set to true so Load applies the column list.
        /// </summary>
        private void SaveSort_Click(object sender, EventArgs e)
        {
            CustomSort A = CustomSort.Get(Text);
            var B = new CustomSort(0, Text)
            {
                Level1Name = comboBoxSum1.Text,
                Level1Asc = SortLevel1Ascending,
                Level2Name = comboBoxSum2.Text,
                Level2Asc = SortLevel2Ascending,
                UseCustomShow = true
            };
            if (A == null)
            {
                B.ID = CustomSort.Insert(B);
            }
            else
            {
                B.ID = A.ID;
                CustomSort.Update(B);
            }

            // Only unchecked columns are stored, so the saved list describes what to hide.
            List<CustomShow> A2 = new List<CustomShow>();

            for (int i = 0; i < chkList.Items.Count; i++)
            {
                if (chkList.GetItemChecked(i)) continue;
                CustomShow B2 = new CustomShow {FormName = Text, ColumnNameFa = (string)chkList.Items[i]};
                A2.Add(B2);
            }

            CustomShow.InsertGroup(Text, A2);

            _ = MessageBoxFa.Show("مرتب سازی و نحوه نمایش ستون‌ها بعنوان پیش‌فرض ذخیره گردید",
                "", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void buttonAsc1_Click(object sender, EventArgs e)
        {
            SortLevel1Ascending = !SortLevel1Ascending;
        }

        private void buttonAsc2_Click(object sender, EventArgs e)
        {
            SortLevel2Ascending = !SortLevel2Ascending;
        }

        /// <summary>
        /// Maps a column label from the sort combos to the field name used in formatOrderBy; for
        /// example, "شماره" gives DocCode. A label with no case returns an empty string.
        /// </summary>
        public string GetFiled(string name)
        {
            string result = "";
            switch (name)
            {
                case "ردیف":
                    result = "DocDate";
                    break;
                case "تاریخ":
                    result = "ProjectID";
                    break;
                case "ش سند":
                    result = "DocDescription";
                    break;
                case "شماره":
                    result = "DocCode";
                    break;
                case "شماره2":
                    result = "DocNo";
                    break;
                case "شماره3":
                    result = "DocRowNo";
                    break;
                case "طرف حساب":
                    result = "CoinTafsiliID1";
                    break;
                case "کد اقتصادی":
                    result = "CoinTafsiliID2";
                    break;
                case "سرفصل شرح":
                    result = "CoinTafsiliID3";
                    break;
                case "جزئیات":
                    result = "CoinTafsiliType2";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Shows or hides InformPanel and sets the toggle icon to match.
        /// </summary>
        private void buttonSwitchReportInform_Click(object sender, EventArgs e)
        {
            if (!InformPanel.Visible)
            {
                InformPanel.Visible = true;
                buttonDissplayInform.Image = Resources.up;
            }
            else
            {
                InformPanel.Visible = false;
                buttonDissplayInform.Image = Resources.down;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, wires the click, Load and KeyDown handlers, sets the window title
        /// that keys the saved settings, and fills chkList with the column labels whose order
        /// LoadReport's row array depends on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(BankECReportForm));
            buttonPageSetup = new ToolStripButton();
            buttonPrintPreview = new ToolStripButton();
            buttonPrint = new ToolStripButton();
            toolStripMain = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            comboBoxPaperMode = new ToolStripComboBox();
            buttonRefresh = new ToolStripButton();
            buttonExcel = new ToolStripButton();
            buttonPdf = new ToolStripButton();
            buttonDissplayInform = new ToolStripButton();
            sfdSaveExcel = new SaveFileDialog();
            splitContainer1 = new SplitContainer();
            chkList = new CheckedListBox();
            groupBoxCond = new GroupBox();
            tableLayoutPanelCond = new TableLayoutPanel();
            buttonAsc2 = new Button();
            comboBoxSum1 = new ComboBox();
            comboBoxSum2 = new ComboBox();
            buttonAsc1 = new Button();
            labelSortField = new Label();
            labelSortOrder = new Label();
            buttonShowReport = new Button();
            statusStripColumns = new StatusStrip();
            buttonCheckAll = new ToolStripButton();
            buttonUncheckAll = new ToolStripButton();
            buttonDefaultColumns = new ToolStripButton();
            buttonSaveSort = new ToolStripButton();
            webBrowser = new WebBrowser();
            InformPanel = new ToolStrip();
            toolStripFilter = new ToolStrip();
            buttonSwitchWindowState = new ToolStripButton();
            labelDescriptionCode = new ToolStripLabel();
            comboBoxDescriptionCode = new EasyCompletionToolStripComboBox();
            labelBank = new ToolStripLabel();
            comboBoxBank = new EasyCompletionToolStripComboBox();
            labelEconomyCode = new ToolStripLabel();
            comboBoxEconomyCode = new EasyCompletionToolStripComboBox();
            labelProject = new ToolStripLabel();
            comboBoxProject = new EasyCompletionToolStripComboBox();
            checkBoxChart = new ToolStripCheckBox();
            toolTipMy = new ToolTip(components);
            toolStripMain.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBoxCond.SuspendLayout();
            tableLayoutPanelCond.SuspendLayout();
            statusStripColumns.SuspendLayout();
            toolStripFilter.SuspendLayout();
            SuspendLayout();
            // 
            // buttonPageSetup
            // 
            buttonPageSetup.Image = Resources.pageSetup;
            buttonPageSetup.ImageTransparentColor = Color.Magenta;
            buttonPageSetup.Name = StringTable.StringTable.GetText(411772);
            buttonPageSetup.Size = new Size(101, 22);
            buttonPageSetup.Text = StringTable.StringTable.GetText(441978);
            buttonPageSetup.Click += DalroTorReportPageSetup_Click;
            // 
            // buttonPrintPreview
            // 
            buttonPrintPreview.Image = Resources.printPreview;
            buttonPrintPreview.ImageTransparentColor = Color.Magenta;
            buttonPrintPreview.Name = StringTable.StringTable.GetText(411706);
            buttonPrintPreview.Size = new Size(87, 22);
            buttonPrintPreview.Text = StringTable.StringTable.GetText(442006);
            buttonPrintPreview.ToolTipText = StringTable.StringTable.GetText(442028);
            buttonPrintPreview.Click += previewPrintTafToolStripMenuItem_Click;
            // 
            // buttonPrint
            // 
            buttonPrint.Image = Resources.print;
            buttonPrint.ImageTransparentColor = Color.Magenta;
            buttonPrint.Name = StringTable.StringTable.GetText(442068);
            buttonPrint.Size = new Size(49, 22);
            buttonPrint.Text = StringTable.StringTable.GetText(442112);
            buttonPrint.ToolTipText = StringTable.StringTable.GetText(442122);
            buttonPrint.Click += jozieatTafsiliToolStripMenuItem_Click;
            // 
            // toolStripMain
            // 
            toolStripMain.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripMain.Items.AddRange(new ToolStripItem[]
            {
                buttonPrint, buttonPrintPreview, buttonPageSetup, toolStripSeparator1, comboBoxPaperMode,
                buttonRefresh, buttonExcel, buttonPdf, buttonDissplayInform
            });
            toolStripMain.Location = new Point(0, 0);
            toolStripMain.Name = StringTable.StringTable.GetText(411636);
            toolStripMain.Size = new Size(1034, 25);
            toolStripMain.TabIndex = 7;
            toolStripMain.Text = StringTable.StringTable.GetText(411636);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // comboBoxPaperMode
            // 
            comboBoxPaperMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPaperMode.FlatStyle = FlatStyle.Standard;
            comboBoxPaperMode.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxPaperMode.Items.AddRange(new object[]
            {
                StringTable.StringTable.GetText(2302),
                StringTable.StringTable.GetText(3168)
            });
            comboBoxPaperMode.Name = StringTable.StringTable.GetText(442150);
            comboBoxPaperMode.Size = new Size(75, 25);
            // 
            // buttonRefresh
            // 
            buttonRefresh.Image = Resources.refresh;
            buttonRefresh.ImageTransparentColor = Color.Magenta;
            buttonRefresh.Name = StringTable.StringTable.GetText(411660);
            buttonRefresh.Size = new Size(60, 22);
            buttonRefresh.Text = StringTable.StringTable.GetText(426504);
            buttonRefresh.ToolTipText = StringTable.StringTable.GetText(442190);
            buttonRefresh.Click += button2_Click;
            // 
            // buttonExcel
            // 
            buttonExcel.Image = Resources.excel;
            buttonExcel.ImageTransparentColor = Color.Magenta;
            buttonExcel.Name = StringTable.StringTable.GetText(411920);
            buttonExcel.Size = new Size(102, 22);
            buttonExcel.Text = StringTable.StringTable.GetText(442222);
            buttonExcel.ToolTipText = StringTable.StringTable.GetText(442252);
            buttonExcel.Click += ExcelMali_Click;
            // 
            // buttonPdf
            // 
            buttonPdf.Image = Resources.pdf;
            buttonPdf.ImageTransparentColor = Color.Magenta;
            buttonPdf.Name = StringTable.StringTable.GetText(412326);
            buttonPdf.Size = new Size(92, 22);
            buttonPdf.Text = StringTable.StringTable.GetText(442300);
            buttonPdf.ToolTipText = StringTable.StringTable.GetText(442328);
            buttonPdf.Click += PdfMali_Click;
            // 
            // buttonDissplayInform
            // 
            buttonDissplayInform.Alignment = ToolStripItemAlignment.Right;
            buttonDissplayInform.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonDissplayInform.Image = Resources.up;
            buttonDissplayInform.ImageScaling = ToolStripItemImageScaling.None;
            buttonDissplayInform.ImageTransparentColor = Color.Magenta;
            buttonDissplayInform.Name = StringTable.StringTable.GetText(418492);
            buttonDissplayInform.Size = new Size(23, 22);
            buttonDissplayInform.Click += buttonSwitchReportInform_Click;
            // 
            // sfdSaveExcel
            // 
            sfdSaveExcel.FileName = StringTable.StringTable.GetText(442374);
            sfdSaveExcel.Filter = StringTable.StringTable.GetText(25368);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 50);
            splitContainer1.Name = StringTable.StringTable.GetText(2244);
            splitContainer1.Panel1.Controls.Add(chkList);
            splitContainer1.Panel1.Controls.Add(groupBoxCond);
            splitContainer1.Panel1.Controls.Add(buttonShowReport);
            splitContainer1.Panel1.Controls.Add(statusStripColumns);
            splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            splitContainer1.Panel2.Controls.Add(webBrowser);
            splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer1.Size = new Size(1034, 383);
            splitContainer1.SplitterDistance = 200;
            splitContainer1.TabIndex = 11;
            // 
            // chkList
            // 
            chkList.Dock = DockStyle.Fill;
            chkList.FormattingEnabled = true;
            chkList.Items.AddRange(new object[]
            {
                StringTable.StringTable.GetText(7698),
                "ردیف",
                "تاریخ",
                "ش سند",
                "شماره",
                "شماره2",
                "شماره3",
                "طرف حساب",
                "کد اقتصادی",
                "سرفصل شرح",
                "جزئیات"
            });
            chkList.Location = new Point(0, 171);
            chkList.Name = StringTable.StringTable.GetText(33558);
            chkList.Size = new Size(200, 190);
            chkList.TabIndex = 10;
            // 
            // groupBoxCond
            // 
            groupBoxCond.AutoSize = true;
            groupBoxCond.Controls.Add(tableLayoutPanelCond);
            groupBoxCond.Dock = DockStyle.Top;
            groupBoxCond.Location = new Point(0, 60);
            groupBoxCond.Name = StringTable.StringTable.GetText(442400);
            groupBoxCond.Size = new Size(200, 111);
            groupBoxCond.TabIndex = 32;
            groupBoxCond.TabStop = false;
            groupBoxCond.Text = StringTable.StringTable.GetText(442424);
            // 
            // tableLayoutPanelCond
            // 
            tableLayoutPanelCond.AutoSize = true;
            tableLayoutPanelCond.ColumnCount = 2;
            tableLayoutPanelCond.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelCond.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanelCond.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelCond.Controls.Add(buttonAsc2, 1, 2);
            tableLayoutPanelCond.Controls.Add(comboBoxSum1, 0, 1);
            tableLayoutPanelCond.Controls.Add(comboBoxSum2, 0, 2);
            tableLayoutPanelCond.Controls.Add(buttonAsc1, 1, 1);
            tableLayoutPanelCond.Controls.Add(labelSortField, 0, 0);
            tableLayoutPanelCond.Controls.Add(labelSortOrder, 1, 0);
            tableLayoutPanelCond.Dock = DockStyle.Fill;
            tableLayoutPanelCond.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            tableLayoutPanelCond.Location = new Point(3, 17);
            tableLayoutPanelCond.Margin = new Padding(1);
            tableLayoutPanelCond.Name = StringTable.StringTable.GetText(442446);
            tableLayoutPanelCond.Padding = new Padding(0, 3, 0, 3);
            tableLayoutPanelCond.RowCount = 3;
            tableLayoutPanelCond.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanelCond.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCond.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCond.Size = new Size(194, 91);
            tableLayoutPanelCond.TabIndex = 23;
            // 
            // buttonAsc2
            // 
            buttonAsc2.Dock = DockStyle.Fill;
            buttonAsc2.Image = Resources.up;
            buttonAsc2.Location = new Point(1, 59);
            buttonAsc2.Margin = new Padding(1);
            buttonAsc2.Name = StringTable.StringTable.GetText(442470);
            buttonAsc2.Size = new Size(48, 28);
            buttonAsc2.TabIndex = 32;
            buttonAsc2.UseVisualStyleBackColor = true;
            buttonAsc2.Click += buttonAsc2_Click;
            // 
            // comboBoxSum1
            // 
            comboBoxSum1.Dock = DockStyle.Fill;
            comboBoxSum1.DropDownHeight = 300;
            comboBoxSum1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSum1.DropDownWidth = 142;
            comboBoxSum1.FormattingEnabled = true;
            comboBoxSum1.IntegralHeight = false;
            comboBoxSum1.Location = new Point(51, 29);
            comboBoxSum1.Margin = new Padding(1);
            comboBoxSum1.Name = StringTable.StringTable.GetText(442492);
            comboBoxSum1.Size = new Size(142, 22);
            comboBoxSum1.TabIndex = 30;
            // 
            // comboBoxSum2
            // 
            comboBoxSum2.Dock = DockStyle.Fill;
            comboBoxSum2.DropDownHeight = 300;
            comboBoxSum2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSum2.FormattingEnabled = true;
            comboBoxSum2.IntegralHeight = false;
            comboBoxSum2.Location = new Point(51, 59);
            comboBoxSum2.Margin = new Padding(1);
            comboBoxSum2.Name = StringTable.StringTable.GetText(442512);
            comboBoxSum2.Size = new Size(142, 22);
            comboBoxSum2.TabIndex = 29;
            // 
            // buttonAsc1
            // 
            buttonAsc1.Dock = DockStyle.Fill;
            buttonAsc1.Image = Resources.up;
            buttonAsc1.Location = new Point(1, 29);
            buttonAsc1.Margin = new Padding(1);
            buttonAsc1.Name = StringTable.StringTable.GetText(442532);
            buttonAsc1.Size = new Size(48, 28);
            buttonAsc1.TabIndex = 31;
            buttonAsc1.UseVisualStyleBackColor = true;
            buttonAsc1.Click += buttonAsc1_Click;
            // 
            // labelSortField
            // 
            labelSortField.Dock = DockStyle.Fill;
            labelSortField.Location = new Point(53, 3);
            labelSortField.Name = StringTable.StringTable.GetText(442554);
            labelSortField.Size = new Size(138, 25);
            labelSortField.TabIndex = 34;
            labelSortField.Text = StringTable.StringTable.GetText(442572);
            labelSortField.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelSortOrder
            // 
            labelSortOrder.AutoSize = true;
            labelSortOrder.Dock = DockStyle.Fill;
            labelSortOrder.Location = new Point(1, 4);
            labelSortOrder.Margin = new Padding(1);
            labelSortOrder.Name = StringTable.StringTable.GetText(442590);
            labelSortOrder.Size = new Size(48, 23);
            labelSortOrder.TabIndex = 35;
            labelSortOrder.Text = StringTable.StringTable.GetText(442610);
            labelSortOrder.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonShowReport
            // 
            buttonShowReport.Dock = DockStyle.Top;
            buttonShowReport.Image = Resources.report;
            buttonShowReport.ImageAlign = ContentAlignment.MiddleLeft;
            buttonShowReport.Location = new Point(0, 0);
            buttonShowReport.Name = StringTable.StringTable.GetText(442624);
            buttonShowReport.Size = new Size(200, 60);
            buttonShowReport.TabIndex = 31;
            buttonShowReport.Text = StringTable.StringTable.GetText(442646);
            buttonShowReport.UseVisualStyleBackColor = true;
            buttonShowReport.Click += button2_Click;
            // 
            // statusStripColumns
            // 
            statusStripColumns.Items.AddRange(new ToolStripItem[]
            {
                buttonCheckAll, buttonUncheckAll, buttonDefaultColumns, buttonSaveSort
            });
            statusStripColumns.Location = new Point(0, 361);
            statusStripColumns.Name = StringTable.StringTable.GetText(12156);
            statusStripColumns.ShowItemToolTips = true;
            statusStripColumns.Size = new Size(200, 22);
            statusStripColumns.TabIndex = 20;
            statusStripColumns.Text = StringTable.StringTable.GetText(12156);
            // 
            // buttonCheckAll
            // 
            buttonCheckAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonCheckAll.Image = Resources.checkAll;
            buttonCheckAll.ImageTransparentColor = Color.Magenta;
            buttonCheckAll.Name = StringTable.StringTable.GetText(12184);
            buttonCheckAll.Size = new Size(23, 20);
            buttonCheckAll.ToolTipText = StringTable.StringTable.GetText(12236);
            buttonCheckAll.Click += checkedListSchool_Click;
            // 
            // buttonUncheckAll
            // 
            buttonUncheckAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonUncheckAll.Image = Resources.uncheckAll;
            buttonUncheckAll.ImageTransparentColor = Color.Magenta;
            buttonUncheckAll.Name = StringTable.StringTable.GetText(12260);
            buttonUncheckAll.Size = new Size(23, 20);
            buttonUncheckAll.ToolTipText = StringTable.StringTable.GetText(12316);
            buttonUncheckAll.Click += button1_Click;
            // 
            // buttonDefaultColumns
            // 
            buttonDefaultColumns.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonDefaultColumns.Image = Resources.defaultColumns;
            buttonDefaultColumns.ImageTransparentColor = Color.Magenta;
            buttonDefaultColumns.Name = StringTable.StringTable.GetText(442670);
            buttonDefaultColumns.Size = new Size(23, 20);
            buttonDefaultColumns.ToolTipText = StringTable.StringTable.GetText(33738);
            buttonDefaultColumns.Click += CheckList_Click;
            // 
            // buttonSaveSort
            // 
            buttonSaveSort.Alignment = ToolStripItemAlignment.Right;
            buttonSaveSort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonSaveSort.Image = Resources.saveSort;
            buttonSaveSort.ImageTransparentColor = Color.Magenta;
            buttonSaveSort.Name = StringTable.StringTable.GetText(442730);
            buttonSaveSort.Size = new Size(23, 20);
            buttonSaveSort.ToolTipText = StringTable.StringTable.GetText(442772);
            buttonSaveSort.Click += SaveSort_Click;
            // 
            // webBrowser
            // 
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 0);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = StringTable.StringTable.GetText(3080);
            webBrowser.Size = new Size(830, 383);
            webBrowser.TabIndex = 9;
            // 
            // InformPanel
            // 
            InformPanel.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            InformPanel.Location = new Point(0, 0);
            InformPanel.Name = StringTable.StringTable.GetText(426582);
            InformPanel.Size = new Size(100, 25);
            InformPanel.TabIndex = 0;
            // 
            // toolStripFilter
            // 
            toolStripFilter.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripFilter.Items.AddRange(new ToolStripItem[]
            {
                buttonSwitchWindowState, labelDescriptionCode, comboBoxDescriptionCode, labelBank, comboBoxBank,
                labelEconomyCode, comboBoxEconomyCode, labelProject, comboBoxProject, checkBoxChart
            });
            toolStripFilter.Location = new Point(0, 25);
            toolStripFilter.Name = StringTable.StringTable.GetText(442848);
            toolStripFilter.Size = new Size(1034, 25);
            toolStripFilter.TabIndex = 13;
            toolStripFilter.Text = StringTable.StringTable.GetText(442848);
            // 
            // buttonSwitchWindowState
            // 
            buttonSwitchWindowState.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonSwitchWindowState.Image = Resources.arrowBackMali;
            buttonSwitchWindowState.ImageTransparentColor = Color.Magenta;
            buttonSwitchWindowState.Name = StringTable.StringTable.GetText(442872);
            buttonSwitchWindowState.Size = new Size(23, 22);
            buttonSwitchWindowState.Click += button10_Click;
            // 
            // labelDescriptionCode
            // 
            labelDescriptionCode.Name = StringTable.StringTable.GetText(426926);
            labelDescriptionCode.Size = new Size(45, 22);
            labelDescriptionCode.Text = StringTable.StringTable.GetText(442922);
            // 
            // comboBoxDescriptionCode
            // 
            comboBoxDescriptionCode.DropDownWidth = 200;
            comboBoxDescriptionCode.FlatStyle = FlatStyle.Standard;
            comboBoxDescriptionCode.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxDescriptionCode.HighlightMatches = false;
            comboBoxDescriptionCode.MatchingMethod = StringMatchingMethod.UseRegexs;
            comboBoxDescriptionCode.Name = StringTable.StringTable.GetText(442938);
            comboBoxDescriptionCode.Size = new Size(150, 25);
            // 
            // labelBank
            // 
            labelBank.Name = StringTable.StringTable.GetText(426730);
            labelBank.Size = new Size(78, 22);
            labelBank.Text = StringTable.StringTable.GetText(442964);
            // 
            // comboBoxBank
            // 
            comboBoxBank.FlatStyle = FlatStyle.Standard;
            comboBoxBank.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxBank.HighlightMatches = false;
            comboBoxBank.MatchingMethod = StringMatchingMethod.UseRegexs;
            comboBoxBank.Name = StringTable.StringTable.GetText(431518);
            comboBoxBank.Size = new Size(150, 25);
            // 
            // labelEconomyCode
            // 
            labelEconomyCode.Name = StringTable.StringTable.GetText(426830);
            labelEconomyCode.Size = new Size(45, 22);
            labelEconomyCode.Text = StringTable.StringTable.GetText(442990);
            // 
            // comboBoxEconomyCode
            // 
            comboBoxEconomyCode.DropDownHeight = 300;
            comboBoxEconomyCode.DropDownWidth = 250;
            comboBoxEconomyCode.FlatStyle = FlatStyle.Standard;
            comboBoxEconomyCode.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxEconomyCode.HighlightMatches = false;
            comboBoxEconomyCode.IntegralHeight = false;
            comboBoxEconomyCode.MatchingMethod = StringMatchingMethod.UseRegexs;
            comboBoxEconomyCode.Name = StringTable.StringTable.GetText(443002);
            comboBoxEconomyCode.Size = new Size(150, 25);
            // 
            // labelProject
            // 
            labelProject.Name = StringTable.StringTable.GetText(443032);
            labelProject.Size = new Size(44, 22);
            labelProject.Text = StringTable.StringTable.GetText(443066);
            // 
            // comboBoxProject
            // 
            comboBoxProject.FlatStyle = FlatStyle.Standard;
            comboBoxProject.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxProject.HighlightMatches = false;
            comboBoxProject.MatchingMethod = StringMatchingMethod.UseRegexs;
            comboBoxProject.Name = StringTable.StringTable.GetText(443088);
            comboBoxProject.Size = new Size(100, 25);
            // 
            // checkBoxChart
            // 
            checkBoxChart.BackColor = Color.Transparent;
            checkBoxChart.Checked = false;
            checkBoxChart.CheckState = CheckState.Unchecked;
            checkBoxChart.Font = new Font(StringTable.StringTable.GetText(3106), 9F);
            checkBoxChart.Margin = new Padding(0, 1, 10, 2);
            checkBoxChart.Name = StringTable.StringTable.GetText(443114);
            checkBoxChart.Size = new Size(82, 22);
            checkBoxChart.Text = StringTable.StringTable.GetText(443134);
            // 
            // BankECReportForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1034, 433);
            Controls.Add(splitContainer1);
            Controls.Add(toolStripFilter);
            Controls.Add(toolStripMain);
            Icon = (Icon)resources.GetObject(StringTable.StringTable.GetText(27296));
            KeyPreview = true;
            Name = StringTable.StringTable.GetText(443158);
            Text = "گزارش از مانده حسابهای بین بانکی";
            Load += FormDalroTorReport_Load;
            KeyDown += FormDalroTorReport_KeyDown;
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            groupBoxCond.ResumeLayout(false);
            groupBoxCond.PerformLayout();
            tableLayoutPanelCond.ResumeLayout(false);
            tableLayoutPanelCond.PerformLayout();
            statusStripColumns.ResumeLayout(false);
            statusStripColumns.PerformLayout();
            toolStripFilter.ResumeLayout(false);
            toolStripFilter.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds one database entry for a filter combo: LoadReport reads the Id, and the combo
        /// displays the Name.
        /// </summary>
        private struct ReportItem
        {
            public int Id;
            public string Name;

            /// <summary>
            /// The combos show each item through ToString, so this is the text the user sees and
            /// the autocomplete matches against.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}
