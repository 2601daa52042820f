/*
 * Windows Forms report window that runs filtered queries against an Access database through OleDb
 * and shows the result as an HTML table in a WebBrowser. On load it fills the filter combos from
 * four lookup queries, checks every column, and restores a saved sort and column choice keyed by
 * the form's Text. Report turns the filter combos, date range, the nine level check boxes and the
 * two sort levels into one query, reads each row into a string array, keeps a running total, and
 * renders the page with optional footer rows. Report fills the shared columns and lines fields,
 * which Excel export then reads, so a report must be built before exporting.
 */
using DalroTor.Properties;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using ReceiptPrinting;

namespace DalroTor.Report
{
    /// <summary>
    /// Report form whose state lives mostly in its controls; the fields below only cache lookup
    /// rows, sort directions and the last report's table.
    /// </summary>
    public class FinancialECReportForm : LocalForm
    {
        #region Fields

        /// <summary>
        /// One row from a lookup query, stored directly as a combo box item; Report unboxes
        /// SelectedItem back to this struct to read Id for query fragments and Name for the title.
        /// </summary>
        private struct ReportEntry
        {
            #region Properties

            public int Id { get; set; }
            public string Name { get; set; }
            public string DisplayText { get; set; }

            #endregion Properties

            #region Methods

            /// <summary>
            /// Combo boxes show an item through ToString, so Name is what the user sees and what
            /// the combos' Text is compared against later.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            #endregion Methods
        }

        /// <summary>
        /// Filled by the first lookup query in Load, alongside the items of
        /// toolStripComboBoxMoshtary.
        /// </summary>
        private List<ReportEntry> _customers = new List<ReportEntry>();
        /// <summary>
        /// Filled by the second lookup query, alongside toolStripComboBoxBankName; names may carry
        /// an appended value when ShowMobile is 2.
        /// </summary>
        private List<ReportEntry> _personals = new List<ReportEntry>();
        /// <summary>
        /// Filled by the third lookup query alongside toolStripComboUser; the only list whose
        /// entries get DisplayText, which the user combo's change handler looks up by Name.
        /// </summary>
        private List<ReportEntry> _legals = new List<ReportEntry>();
        /// <summary>
        /// Filled by the fourth lookup query, alongside toolStripComboBoxTahvilgirandeh.
        /// </summary>
        private List<ReportEntry> _individuals = new List<ReportEntry>();
        /// <summary>
        /// Backing field for Level1Ascending; write through the property so the button image and
        /// tooltip stay in step.
        /// </summary>
        private bool level1Ascending = true;
        /// <summary>
        /// Backing field for Level2Ascending; same rule as level1Ascending.
        /// </summary>
        private bool level2Ascending = true;
        /// <summary>
        /// Headers of the checked columns from the last Report run; null until Report first gets
        /// past its checks.
        /// </summary>
        private List<string> columns;
        /// <summary>
        /// Rows of the last report; each array has exactly columns.Count entries, in the same order
        /// as columns.
        /// </summary>
        private List<string[]> lines;
        /// <summary>
        /// Designer container that owns the tooltip; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Direction of the first sort level, read by GetOrderBy and saved by
        /// toolStripButton12_Click; setting it always redraws btnAsc1's arrow and tooltip, even
        /// when the value does not change.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return level1Ascending; }
            set
            {
                level1Ascending = value;
                btnAsc1.Image = value ? Resources.UpArrowImage : Resources.DownArrowImage;
                toolTip.SetToolTip(btnAsc1, value ? StringTable.StringTable.GetText(33378) : StringTable.StringTable.GetText(33392));
            }
        }

        /// <summary>
        /// Direction of the second sort level; mirrors Level1Ascending but drives btnAsc2.
        /// </summary>
        protected bool Level2Ascending
        {
            get { return level2Ascending; }
            set
            {
                level2Ascending = value;
                btnAsc2.Image = value ? Resources.UpArrowImage : Resources.DownArrowImage;
                toolTip.SetToolTip(btnAsc2, value ? StringTable.StringTable.GetText(33378) : StringTable.StringTable.GetText(33392));
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the following lines change
        /// checkedListBoxColumns and tableLayoutPanel, which it creates.
        /// </summary>
        public FinancialECReportForm()
        {
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            // The column list is passed by ref so the helper can change it in place before Load
            // copies its items into the sort combos.
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref checkedListBoxColumns);
            tableLayoutPanel.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Order matters here: the combos get their placeholder entries before the lookup rows, the
        /// saved sort is read while the connection is still open, and ApplyCustomSort runs only
        /// after the sort combos hold their items.
        /// </summary>
        private void FinancialECReportForm_Load(object sender, EventArgs e)
        {
            #region Set Date

            // Index 0 makes toolStripTarikh_SelectedIndexChanged do nothing, so the default dates
            // set below are kept.
            toolStripTarikh.SelectedIndex = 0;
            // PaperSize 1 selects index 1 and 2 selects index 0; any other value leaves the combo
            // unselected, which Report treats like index 0 because it only turns displayJam off
            // for index 1.
            if (Utils.DisplayData.PaperSize == 1)
            {
                toolStripComboPaperSize.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                toolStripComboPaperSize.SelectedIndex = 0;
            }

            // Index 0 of this combo is one of the conditions Report needs before it runs the
            // opening-balance query.
            cboToolStripComboInvoice.SelectedIndex = 0;
            // Default range is one month back to today, e.g. the 20th of one month through the
            // 20th of the next.
            toolStripDateTimePickerDate1.Value = DateTime.Today.AddMonths(-1);
            toolStripDateTimePickerDate2.Value = DateTime.Today;

            // DateLanguage 1 turns off the Persian format that the designer sets on both pickers.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                toolStripDateTimePickerDate1.UsePersianFormat = false;
                toolStripDateTimePickerDate2.UsePersianFormat = false;
            }
            #endregion

            #region CheckedListBox

            // Every column starts checked. Item 0 is left out of the two sort combos, so
            // sort-combo index k names column-list item k+1; Report puts the row number into
            // column 0, which is therefore never a sort key.
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, true);
                if (i != 0)
                {
                    toolComboChideman.Items.Add(checkedListBoxColumns.Items[i]);
                    toolComboParti.Items.Add(checkedListBoxColumns.Items[i]);
                }
            }

            // Index 0 of each filter combo is a placeholder; Report applies a filter only when
            // SelectedIndex is above 0.
            toolStripComboUser.Items.Add("گزینه مورد نظر را انتخاب کنید");
            toolStripComboBoxMoshtary.Items.Add("گزینه مورد نظر را انتخاب کنید");
            toolStripComboBoxBankName.Items.Add("گزینه مورد نظر را انتخاب کنید");
            toolStripComboBoxTahvilgirandeh.Items.Add(StringTable.StringTable.GetText(443498));
            toolStripComboMarjoe.Items.Add("گزینه مورد نظر را انتخاب کنید");
            // The two fixed entries after the placeholder are used by their display text: Report
            // embeds the selected text into the query.
            toolStripComboMarjoe.Items.Add("برگشت از خرید");
            toolStripComboMarjoe.Items.Add("برگشت از فروش");

            #endregion

            #region Open Connection

            // Opens the shared connection used by the four readers below; it is closed again after
            // the saved sort and column list are read.
            Utils.OpenConnection();

            string commandText = StringTable.StringTable.GetText(433762);
            OleDbCommand myCommand = new OleDbCommand(commandText, AccessDatabase.Connection);
            // Each lookup follows the same pattern: query and column names come from StringTable,
            // Id is unboxed with (int) and so must come back as a 32-bit integer, and each entry
            // is added to both the cache list and its combo.
            OleDbDataReader dataReader = myCommand.ExecuteReader();
            while (dataReader.Read())
            {
                var item = new ReportEntry();
                item.Id = (int)dataReader[StringTable.StringTable.GetText(159144)];
                item.Name = dataReader[StringTable.StringTable.GetText(196292)].ToString();
                _customers.Add(item);
                toolStripComboBoxMoshtary.Items.Add(item);
            }
            dataReader.Close();

            commandText = StringTable.StringTable.GetText(433870);
            myCommand = new OleDbCommand(commandText, AccessDatabase.Connection);
            dataReader = myCommand.ExecuteReader();
            while (dataReader.Read())
            {
                var item = new ReportEntry();
                item.Id = (int)dataReader[StringTable.StringTable.GetText(78590)];
                item.Name = dataReader[StringTable.StringTable.GetText(153076)].ToString();
                // With ShowMobile 2 and a non-empty extra column, that value is appended to Name
                // after a separator, so both the combo text and Report's title show it.
                if (Utils.DisplayData.ShowMobile == 2 && dataReader[StringTable.StringTable.GetText(120442)].ToString() != "")
                {
                    item.Name += StringTable.StringTable.GetText(95334) + dataReader[StringTable.StringTable.GetText(120442)].ToString();
                }
                _personals.Add(item);
                toolStripComboBoxBankName.Items.Add(item);
            }
            dataReader.Close();

            commandText = StringTable.StringTable.GetText(434146);
            myCommand = new OleDbCommand(commandText, AccessDatabase.Connection);
            dataReader = myCommand.ExecuteReader();
            while (dataReader.Read())
            {
                var item = new ReportEntry();
                item.Id = (int)dataReader[StringTable.StringTable.GetText(72614)];
                item.Name = dataReader[StringTable.StringTable.GetText(153556)].ToString();
                // DisplayText is filled only for this list; it later becomes the text of
                // toolStripComboMarjoe when a user is picked.
                item.DisplayText = dataReader[StringTable.StringTable.GetText(441538)].ToString();
                _legals.Add(item);
                toolStripComboUser.Items.Add(item);
            }
            dataReader.Close();

            commandText = StringTable.StringTable.GetText(443528);
            myCommand = new OleDbCommand(commandText, AccessDatabase.Connection);
            dataReader = myCommand.ExecuteReader();
            while (dataReader.Read())
            {
                var item = new ReportEntry();
                item.Id = (int)dataReader[StringTable.StringTable.GetText(80670)];
                item.Name = dataReader[StringTable.StringTable.GetText(443880)].ToString();
                _individuals.Add(item);
                toolStripComboBoxTahvilgirandeh.Items.Add(item);
            }
            dataReader.Close();

            // Both reads are keyed by the form's Text; sort may come back null when nothing has
            // been saved, which ApplyCustomSort handles.
            var sort = CustomSort.Get(Text);
            var customs = CustomShow.GetList(Text);
            AccessDatabase.Connection.Close();
            #endregion

            #region Add How Combobox Compare

            // Marjoe gets its index before the user combo, because selecting in toolStripComboUser
            // fires cboToolStripComboInvoice_SelectedIndexChanged, which sets Marjoe's index as
            // well.
            toolStripComboMarjoe.SelectedIndex = 0;
            toolStripComboUser.SelectedIndex = 0;
            toolStripComboBoxMoshtary.SelectedIndex = 0;
            toolStripComboBoxBankName.SelectedIndex = 0;
            toolStripComboBoxTahvilgirandeh.SelectedIndex = 0;
            ApplyCustomSort(sort, customs);

            #endregion Add How Combobox Compare
        }

        /// <summary>
        /// Defaults are level 1 = sort-combo index 1 and level 2 = index 2, both ascending. A saved
        /// name not found in its combo keeps the default index, but its direction is still applied.
        /// Saved hidden columns are unchecked only when UseCustomShow is set; both sort combos need
        /// at least three items for the defaults.
        /// </summary>
        private void ApplyCustomSort(CustomSort sort, List<CustomShow> customs)
        {
            int level1 = 1;
            int level2 = 2;
            bool asc1 = true;
            bool asc2 = true;

            if (sort != null)
            {
                int index = toolComboChideman.Items.IndexOf(sort.Level1Name);
                if (index >= 0)
                {
                    level1 = index;
                }
                asc1 = sort.Level1Asc;

                index = toolComboParti.Items.IndexOf(sort.Level2Name);
                if (index >= 0)
                {
                    level2 = index;
                }
                asc2 = sort.Level2Asc;

                if (sort.UseCustomShow)
                {
                    foreach (CustomShow customItem in customs)
                    {
                        index = checkedListBoxColumns.Items.IndexOf(customItem.ColumnNameFa);
                        if (index >= 0)
                        {
                            checkedListBoxColumns.SetItemChecked(index, false);
                        }
                    }
                }
            }
            // Going through the properties here also sets the arrow images and tooltips for the
            // restored directions.
            toolComboChideman.SelectedIndex = level1;
            Level1Ascending = asc1;
            toolComboParti.SelectedIndex = level2;
            Level2Ascending = asc2;
        }

        /// <summary>
        /// Builds the ORDER BY text: a prefix, level 1's field from GetFiled plus a descending
        /// suffix when needed, a separator, then level 2 the same way. With level 1 ascending and
        /// level 2 descending the result is prefix + field1 + separator + field2 + suffix. A name
        /// that GetFiled does not know contributes an empty string.
        /// </summary>
        private string GetOrderBy()
        {
            string result = StringTable.StringTable.GetText(403180);
            result += GetFiled(toolComboChideman.Text);
            if (!Level1Ascending)
            {
                result += StringTable.StringTable.GetText(403204);
            }
            result += StringTable.StringTable.GetText(207712);
            result += GetFiled(toolComboParti.Text);
            if (!Level2Ascending)
            {
                result += StringTable.StringTable.GetText(403204);
            }
            return result;
        }

        /// <summary>
        /// Printing, preview and page setup all act on whatever page the browser shows at the time,
        /// so they reflect the last Report run.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        private void btnPrintPre_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPageSetupDialog();
        }

        /// <summary>
        /// Same entry point as the Ctrl+R shortcut in FinancialECReportForm_KeyDown.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            Report();
        }

        /// <summary>
        /// Builds and shows the report. It stops with a message when no column or no level is
        /// checked, builds SQL fragments from the filter combos, optionally runs an opening-balance
        /// query, runs the main query, and fills columns and lines. Because columns and lines are
        /// replaced only after both checks pass, a rejected run leaves the previous report's data
        /// in place for export.
        /// </summary>
        private void Report()
        {
            // Kept for later: footer totals appear only when more than one column is checked and
            // the last column is one of them.
            int selectedCount = checkedListBoxColumns.CheckedItems.Count;
            if (selectedCount == 0)
            {
                MessageBoxFa.Show("هیچ ردیفی از گزارش برای نمایش انتخاب نشده است", StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            // Slot i stands for checkLv(i+1) and selects levelQueries[i] below; count is used only
            // to reject an empty choice.
            var selectedBools = new bool[9];
            int count = 0;
            if (checkLv1.Checked)
            {
                selectedBools[0] = true;
                count++;
            }
            if (checkLv2.Checked)
            {
                selectedBools[1] = true;
                count++;
            }
            if (checkLv3.Checked)
            {
                selectedBools[2] = true;
                count++;
            }
            if (checkLv4.Checked)
            {
                selectedBools[3] = true;
                count++;
            }
            if (checkLv5.Checked)
            {
                selectedBools[4] = true;
                count++;
            }
            if (checkLv6.Checked)
            {
                selectedBools[5] = true;
                count++;
            }
            if (checkLv7.Checked)
            {
                selectedBools[6] = true;
                count++;
            }
            if (checkLv8.Checked)
            {
                selectedBools[7] = true;
                count++;
            }
            if (checkLv9.Checked)
            {
                selectedBools[8] = true;
                count++;
            }
            if (count == 0)
            {
                MessageBoxFa.Show("هیچ ردیفی از سطوح بندی برای نمایش انتخاب نشده است", StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            columns = new List<string>();
            lines = new List<string[]>();

            DateTime? date1 = toolStripDateTimePickerDate1.Value;
            DateTime? date2 = toolStripDateTimePickerDate2.Value;
            string extensionSelect = "";
            // Each filter below builds its fragments only when its combo is past the placeholder;
            // otherwise they stay empty and add nothing to the query or title.
            if (toolStripComboMarjoe.SelectedIndex > 0)
            {
                try
                {
                    // The text of the selected return-type entry is placed directly between two
                    // StringTable pieces of SQL.
                    extensionSelect = StringTable.StringTable.GetText(434426) + toolStripComboMarjoe.SelectedItem?.ToString() + StringTable.StringTable.GetText(434456);
                }
                catch
                {
                }
            }
            string customerEnqueryDate = "";
            string customerFilter = "";
            if (toolStripComboBoxMoshtary.SelectedIndex > 0)
            {
                try
                {
                    // Unboxing cast; if the selected item is not a ReportEntry the cast throws,
                    // the empty catch swallows it, and the fragments stay empty.
                    var item = (ReportEntry)toolStripComboBoxMoshtary.SelectedItem;
                    // The Date fragment goes into both the opening-balance query and the main
                    // query; customerFilter is used only in the title.
                    customerEnqueryDate = StringTable.StringTable.GetText(434500) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    customerFilter = StringTable.StringTable.GetText(443976) + item.Name;
                }
                catch
                {
                }
            }
            string userEnqueryDate = "";
            string userEnqueryNo = "";
            string userEnqueryCurrent = "";
            if (toolStripComboUser.SelectedIndex > 0)
            {
                try
                {
                    var item = (ReportEntry)toolStripComboUser.SelectedItem;
                    // The user filter has three forms: the Date fragment for the opening-balance
                    // query, the No fragment for the main query, and Current for the title.
                    userEnqueryDate = StringTable.StringTable.GetText(444004) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    userEnqueryNo = StringTable.StringTable.GetText(446164) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    userEnqueryCurrent = StringTable.StringTable.GetText(444046) + item.Name;
                }
                catch
                {
                }
            }
            string namebankEnqueryDate = "";
            string namebankEnqueryNo = "";
            string namebankEnqueryCurrent = "";
            if (toolStripComboBoxBankName.SelectedIndex > 0)
            {
                try
                {
                    var item = (ReportEntry)toolStripComboBoxBankName.SelectedItem;
                    // Same three-way split as the user filter, built from the bank combo's Id and
                    // Name.
                    namebankEnqueryDate = StringTable.StringTable.GetText(446182) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    namebankEnqueryNo = StringTable.StringTable.GetText(446210) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    namebankEnqueryCurrent = StringTable.StringTable.GetText(444118) + item.Name;
                }
                catch
                {
                }
            }
            string tahvilgirandehEnqueryNo = "";
            string tahvilgirandehEnqueryCurrent = "";
            if (toolStripComboBoxTahvilgirandeh.SelectedIndex > 0)
            {
                try
                {
                    var item = (ReportEntry)toolStripComboBoxTahvilgirandeh.SelectedItem;
                    // No Date fragment here; the opening-balance query runs only while this combo
                    // is at its placeholder.
                    tahvilgirandehEnqueryNo = StringTable.StringTable.GetText(446228) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    tahvilgirandehEnqueryCurrent = StringTable.StringTable.GetText(444190) + item.Name;
                }
                catch
                {
                }
            }

            // Filter names join the title in a fixed order: customer, bank, user, Tahvilgirandeh;
            // the date bounds follow.
            string reportTitle = StringTable.StringTable.GetText(489696) + customerFilter + namebankEnqueryCurrent + userEnqueryCurrent + tahvilgirandehEnqueryCurrent;
            if (date1 != null) reportTitle = reportTitle + StringTable.StringTable.GetText(444210) + DateFormatter.FormatDateByLanguage(date1.Value);
            if (date2 != null) reportTitle = reportTitle + StringTable.StringTable.GetText(444236) + DateFormatter.FormatDateByLanguage(date2.Value);
            // dateTitle keeps its StringTable default unless date1 has a value, in which case it
            // names the start date and labels the opening-balance footer row.
            string dateTitle = StringTable.StringTable.GetText(489732);
            if (date1 != null) dateTitle = StringTable.StringTable.GetText(489760) + DateFormatter.FormatDateByLanguage(date1.Value);

            // Each footer row is a two-slot array, label then value; the value slot is later
            // replaced by the formatted total, or the whole row is set to null so the renderer
            // leaves it out.
            var displayDateInTitleColumn = new[] { StringTable.StringTable.GetText(434398), StringTable.StringTable.GetText(2362) };
            var displayJamEnListColumn = new[] { dateTitle, StringTable.StringTable.GetText(2362) };
            var displayJam = true;
            // Only paper-size index 1 turns displayJam off.
            if (toolStripComboPaperSize.SelectedIndex == 1) displayJam = false;
            // Header order follows the checked order in the list, which is also the order the row
            // loop copies values in.
            foreach (string columnName in checkedListBoxColumns.CheckedItems)
            {
                columns.Add(columnName);
            }

            // Reopened for the two queries below and closed once the main reader is done.
            Utils.OpenConnection();

            double jamBank = 0;
            string commandTextBank = "";
            // The opening balance is queried only when a return type is chosen, the invoice combo
            // is at index 0, no Tahvilgirandeh filter is set, and date1 has a value. Its text
            // joins ten StringTable pieces with the same filter block between each pair; the sixth
            // gap also repeats customerEnqueryDate.
            if (toolStripComboMarjoe.SelectedIndex > 0 && cboToolStripComboInvoice.SelectedIndex == 0 && toolStripComboBoxTahvilgirandeh.SelectedIndex == 0 && date1 != null)
            {
                double jamYear = 0;
                string filters = userEnqueryDate + namebankEnqueryDate + extensionSelect + customerEnqueryDate;
                commandTextBank =
                    StringTable.StringTable.GetText(489796) + filters +
                    StringTable.StringTable.GetText(490286) + filters +
                    StringTable.StringTable.GetText(490824) + filters +
                    StringTable.StringTable.GetText(491344) + filters +
                    StringTable.StringTable.GetText(491838) + filters +
                    StringTable.StringTable.GetText(492662) + filters + customerEnqueryDate +
                    StringTable.StringTable.GetText(493508) + filters +
                    StringTable.StringTable.GetText(494320) + filters +
                    StringTable.StringTable.GetText(495112) + filters +
                    StringTable.StringTable.GetText(495944);
                OleDbCommand myCommand1 = new OleDbCommand(commandTextBank, AccessDatabase.Connection);
                if (date1 != null)
                {
                    // The single named parameter carries the start date.
                    myCommand1.Parameters.AddWithValue(StringTable.StringTable.GetText(76338), date1.Value);
                }
                OleDbDataReader dataReader1 = myCommand1.ExecuteReader();
                // Only the first row is read; an empty value leaves jamYear at 0. double.Parse
                // uses the current culture, so the text must match that culture's number format.
                if (dataReader1.HasRows)
                {
                    dataReader1.Read();
                    if (dataReader1[StringTable.StringTable.GetText(76354)].ToString() != "")
                    {
                        jamYear = double.Parse(dataReader1[StringTable.StringTable.GetText(76354)].ToString());
                    }
                }
                dataReader1.Close();

                // The last list item is the amount column (content's last slot). The
                // opening-balance footer needs that column checked plus at least one other;
                // otherwise it is dropped.
                if (checkedListBoxColumns.GetItemChecked(checkedListBoxColumns.Items.Count - 1) && selectedCount > 1)
                {
                    displayJamEnListColumn[1] = Utils.ToNumberString(jamYear, true);
                }
                else
                {
                    displayJamEnListColumn = null;
                }
                // The running total starts from the opening balance: opening 1000 plus rows of 200
                // and -50 gives 1150 for the final footer.
                jamBank += jamYear;
            }
            else
            {
                displayJamEnListColumn = null;
            }

            //جدول
            var levelQueries = new[]
            {
                StringTable.StringTable.GetText(496052), StringTable.StringTable.GetText(498168), StringTable.StringTable.GetText(500222),
                StringTable.StringTable.GetText(502500), StringTable.StringTable.GetText(504790), StringTable.StringTable.GetText(507444),
                StringTable.StringTable.GetText(510124), StringTable.StringTable.GetText(512908), StringTable.StringTable.GetText(515678)
            };
            // The command starts from a fixed prefix, and each checked level's query is appended
            // followed by a joiner, in checkLv1..9 order.
            string commandText = StringTable.StringTable.GetText(153576);
            for (int i = 0; i < levelQueries.Length; i++)
            {
                if (selectedBools[i]) commandText = commandText + levelQueries[i] + StringTable.StringTable.GetText(153620);
            }
            // The last 10 characters of the joined text are dropped before the filter fragments
            // and ORDER BY text are appended.
            commandText = commandText.Substring(0, commandText.Length - 10);
            // The main query uses the No forms of the user and bank filters, the Tahvilgirandeh
            // and return-type fragments, and the customer's Date fragment, then a fixed piece and
            // the ORDER BY text.
            commandText = commandText + StringTable.StringTable.GetText(462614) + userEnqueryNo + namebankEnqueryNo + tahvilgirandehEnqueryNo + extensionSelect + customerEnqueryDate + StringTable.StringTable.GetText(445586) + GetOrderBy();
            // Utils.GetDateCmd builds the command from the text, the name of the date column and
            // both date bounds.
            OleDbCommand myCommand = Utils.GetDateCmd(commandText, StringTable.StringTable.GetText(462634), date1, date2);

            OleDbDataReader dataReader = myCommand.ExecuteReader();
            // displayable stays true only while every row has the same value as the first row in
            // the compared column; is1 marks the first row and before1 holds its value.
            var displayable = true;
            var is1 = true;
            var before1 = "";
            var rowIndex = 0;
            while (dataReader.Read())
            {
                rowIndex++;
                string dateLine = "";
                // A suffix for the type column is built only when the checked column differs from
                // its StringTable default value.
                if (dataReader[StringTable.StringTable.GetText(462712)].ToString() != StringTable.StringTable.GetText(2362))
                {
                    // The quotient of the amount and the divisor column has its sign flipped,
                    // except for the type matching checkLv4's text: amount 300 with divisor 3
                    // gives -100, or 100 for that type. The formatted text is then replaced when
                    // it contains either of two StringTable markers.
                    string jamPassed = Utils.ToNumberString(double.Parse(dataReader[StringTable.StringTable.GetText(446124)].ToString()) / double.Parse(dataReader[StringTable.StringTable.GetText(462692)].ToString()) * -1, true);
                    if (dataReader[StringTable.StringTable.GetText(446036)].ToString() == StringTable.StringTable.GetText(153672))
                    {
                        jamPassed = Utils.ToNumberString(double.Parse(dataReader[StringTable.StringTable.GetText(446124)].ToString()) / double.Parse(dataReader[StringTable.StringTable.GetText(462692)].ToString()), true);
                    }
                    if (jamPassed.Contains(StringTable.StringTable.GetText(445666)))
                    {
                        jamPassed = StringTable.StringTable.GetText(2362);
                    }
                    else if (jamPassed.Contains(StringTable.StringTable.GetText(445676)))
                    {
                        jamPassed = StringTable.StringTable.GetText(445696);
                    }
                    // The two types matching checkLv3 and checkLv4's texts get the longer suffix,
                    // with the quotient and the compared column; other types get only the divisor
                    // and the second field.
                    if (dataReader[StringTable.StringTable.GetText(446036)].ToString() == StringTable.StringTable.GetText(153672) || dataReader[StringTable.StringTable.GetText(446036)].ToString() == StringTable.StringTable.GetText(153660))
                    {
                        dateLine = StringTable.StringTable.GetText(3554) + dataReader[StringTable.StringTable.GetText(462692)].ToString() + StringTable.StringTable.GetText(518470) + dataReader[StringTable.StringTable.GetText(446066)].ToString() + StringTable.StringTable.GetText(518484) + jamPassed + StringTable.StringTable.GetText(3554) + dataReader[StringTable.StringTable.GetText(441538)].ToString();
                    }
                    else
                    {
                        dateLine = StringTable.StringTable.GetText(3554) + dataReader[StringTable.StringTable.GetText(462692)].ToString() + StringTable.StringTable.GetText(518470) + dataReader[StringTable.StringTable.GetText(446066)].ToString();
                    }
                }
                // content follows the full column-list order: slot 0 is the row number, slots 1 to
                // 11 are reader fields, and the last slot holds the formatted amount. Any change
                // to the list items must keep this order.
                int j = 0;
                var content = new string[checkedListBoxColumns.Items.Count];

                content[j++] = rowIndex.ToString();
                // Date columns are read through their string form and DateTime.Parse, so the text
                // must parse in the current culture.
                content[j++] = DateFormatter.FormatDateWithTime(DateTime.Parse(dataReader[StringTable.StringTable.GetText(445608)].ToString()));
                content[j++] = dataReader[StringTable.StringTable.GetText(489612)].ToString();
                content[j++] = dataReader[StringTable.StringTable.GetText(446036)].ToString() + dateLine;
                content[j++] = DateFormatter.FormatDateByLanguage(DateTime.Parse(dataReader[StringTable.StringTable.GetText(462634)].ToString()));
                content[j++] = DateFormatter.FormatDateInvariant(DateTime.Parse(dataReader[StringTable.StringTable.GetText(462648)].ToString()));
                content[j++] = dataReader[StringTable.StringTable.GetText(445922)].ToString();
                content[j++] = dataReader[StringTable.StringTable.GetText(445936)].ToString();
                content[j++] = dataReader[StringTable.StringTable.GetText(445950)].ToString();
                content[j++] = dataReader[StringTable.StringTable.GetText(446022)].ToString();
                content[j++] = dataReader[StringTable.StringTable.GetText(441538)].ToString();
                content[j++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.StringTable.GetText(446124)].ToString()), true);
                // Keeps only the checked columns, in list order, so each row lines up with
                // columns.
                var contentEnVersion = new string[columns.Count];
                int contentCounter = 0;
                for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
                {
                    if (checkedListBoxColumns.GetItemChecked(i))
                    {
                        contentEnVersion[contentCounter] = content[i];
                        contentCounter++;
                    }
                }

                lines.Add(contentEnVersion);
                // The amount is added on every row, whether or not the amount column is shown.
                jamBank += double.Parse(dataReader[StringTable.StringTable.GetText(446124)].ToString());
                if (is1)
                {
                    before1 = dataReader[StringTable.StringTable.GetText(441538)].ToString();
                    is1 = false;
                }
                if (before1 != dataReader[StringTable.StringTable.GetText(441538)].ToString())
                {
                    displayable = false;
                }
            }
            // The grand-total footer appears only when every row shared the same compared value,
            // the amount column is checked, and more than one column is checked.
            if (displayable && checkedListBoxColumns.GetItemChecked(checkedListBoxColumns.Items.Count - 1) && selectedCount > 1)
            {
                displayDateInTitleColumn[1] = Utils.ToNumberString(jamBank, true);
            }
            else
            {
                displayDateInTitleColumn = null;
            }
            dataReader.Close();
            AccessDatabase.Connection.Close();

            // Assigning DocumentText loads the newly rendered page; a null footer array tells the
            // renderer to omit that footer row.
            webBrowser.Refresh();
            webBrowser.DocumentText = PrintTemplates.RenderReportWithFooter(reportTitle, columns, lines, displayDateInTitleColumn, displayJam, displayJamEnListColumn);
        }

        /// <summary>
        /// Exports the columns and lines from the last Report run rather than the HTML, so column
        /// choices changed since then have no effect until Report runs again.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "" || columns.Count == 0)
            {
                MessageBoxFa.Show("عدم وجود اطلاعات، گزارش قبل از خروجی اکسل، تهیه شود", StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(saveFileDialog.FileName, columns, lines);
            }
        }

        /// <summary>
        /// Exports whatever page the browser currently holds.
        /// </summary>
        private void btnExportToPDF_Click(object sender, EventArgs e)
        {
            if (webBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("عدم وجود اطلاعات، گزارش قبل از خروجی pdf، تهیه شود", StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(webBrowser);
        }

        #region Condition
        /// <summary>
        /// Wired in the designer to toolStripComboUser.SelectedIndexChanged, despite its name. At
        /// the placeholder it resets and unlocks the return-type combo. Once a user is picked, it
        /// shows the DisplayText of the first _legals entry whose Name equals the combo text and
        /// locks the combo; with no match, Find returns a default entry whose DisplayText is null.
        /// </summary>
        private void cboToolStripComboInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolStripComboUser.SelectedIndex == 0)
            {
                toolStripComboMarjoe.SelectedIndex = 0;
                toolStripComboMarjoe.Enabled = true;
            }
            else if (toolStripComboUser.SelectedIndex > 0)
            {
                toolStripComboMarjoe.Text = _legals.Find(a => a.Name == toolStripComboUser.Text).DisplayText;
                toolStripComboMarjoe.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Collapsed state, panel visibility and the button image are switched together so the
        /// three never disagree.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                toolStripButtonShowAndHideLeftBox.Image = Resources.STNSXPlMje;
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                toolStripButtonShowAndHideLeftBox.Image = Resources.NgKHTsCNGB;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these Ctrl shortcuts reach the form even when a child
        /// control has focus; X and T reuse the export handlers with their checks.
        /// </summary>
        private void FinancialECReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                Report();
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
                btnExportToExcel_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                btnExportToPDF_Click(sender, e);
            }
        }

        #region UtilityMethod
        /// <summary>
        /// Index 0 leaves the pickers as they are; any other preset has Utils.SetDates fill both
        /// dates, starting from today.
        /// </summary>
        private void toolStripTarikh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolStripTarikh.SelectedIndex > 0)
            {
                DateTime? date1 = DateTime.Today, date2 = DateTime.Today;
                Utils.SetDates(toolStripTarikh.SelectedIndex, ref date1, ref date2);
                toolStripDateTimePickerDate1.Value = date1;
                toolStripDateTimePickerDate2.Value = date2;
            }
        }
        #endregion

        /// <summary>
        /// Checks every column.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every column; Report then refuses to run until a column is checked again.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Reloads the saved hidden columns on each click: it checks everything, then unchecks the
        /// saved names. Unlike ApplyCustomSort, it does not look at UseCustomShow.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            var customItems = CustomShow.GetList(Text);
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, true);
            }

            foreach (CustomShow customItem in customItems)
            {
                int index = checkedListBoxColumns.Items.IndexOf(customItem.ColumnNameFa);
                if (index >= 0)
                {
                    checkedListBoxColumns.SetItemChecked(index, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort and hidden columns under the form's Text: it updates the existing
        /// sort row, keeping its ID, or inserts a new one. The saved row always has UseCustomShow
        /// set, and each unchecked column is stored by its display text, so restoring matches only
        /// while that text stays the same.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            var oldSort = CustomSort.Get(Text);

            var newSort = new CustomSort(0, Text)
            {
                Level1Name = toolComboChideman.Text,
                Level1Asc = Level1Ascending,
                Level2Name = toolComboParti.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };

            if (oldSort == null)
            {
                newSort.ID = CustomSort.Insert(newSort);
            }
            else
            {
                newSort.ID = oldSort.ID;
                CustomSort.Update(newSort);
            }
            var customItems = new List<CustomShow>();
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                if (!checkedListBoxColumns.GetItemChecked(i))
                {
                    CustomShow newCustom = new CustomShow
                    {
                        FormName = Text,
                        ColumnNameFa = (string)checkedListBoxColumns.Items[i],
                    };
                    customItems.Add(newCustom);
                }
            }
            CustomShow.InsertGroup(Text, customItems);

            MessageBoxFa.Show("ترتیب جدید ستون های کنونی و انتخاب های فیلترها، تا قبل از تغییر دوباره، ذخیره شد", StringTable.StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region ToolStrip

        /// <summary>
        /// Bound to btnAsc1's Click in the designer; each click flips the first level's direction.
        /// </summary>
        private void toolStripButtonAsc_CheckedChanged(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        /// <summary>
        /// Bound to btnAsc2's Click; each click flips the second level's direction.
        /// </summary>
        private void btnAsc2_CheckedChanged(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }
        #endregion

        /// <summary>
        /// Maps a sort combo's text to the query column used in ORDER BY by comparing it against
        /// the column-list texts. Most targets are the same reader columns that Report copies into
        /// content. Unmatched text returns an empty string.
        /// </summary>
        public string GetFiled(string name)
        {
            string result = "";
            if (name == StringTable.StringTable.GetText(152402))
                result = StringTable.StringTable.GetText(445608);
            else if (name == StringTable.StringTable.GetText(152618))
                result = StringTable.StringTable.GetText(489612);
            else if (name == StringTable.StringTable.GetText(463028))
                result = StringTable.StringTable.GetText(446036);
            else if (name == StringTable.StringTable.GetText(8590))
                result = StringTable.StringTable.GetText(462634);
            else if (name == StringTable.StringTable.GetText(151082))
                result = StringTable.StringTable.GetText(463046);
            else if (name == StringTable.StringTable.GetText(151348))
                result = StringTable.StringTable.GetText(445922);
            else if (name == StringTable.StringTable.GetText(431498))
                result = StringTable.StringTable.GetText(445936);
            else if (name == StringTable.StringTable.GetText(427910))
                result = StringTable.StringTable.GetText(445950);
            else if (name == StringTable.StringTable.GetText(152384))
                result = StringTable.StringTable.GetText(446022);
            else if (name == StringTable.StringTable.GetText(206840))
                result = StringTable.StringTable.GetText(441538);
            else if (name == StringTable.StringTable.GetText(27620))
                result = StringTable.StringTable.GetText(446124);
            return result;
        }

        /// <summary>
        /// Both filter strips are shown or hidden together, and the arrow image points the way the
        /// next click will go.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (toolStripPartl1.Visible)
            {
                var visible = toolStripPartl1.Visible = toolStripPartl2.Visible = false;
                toolStripButtonShowAndHideFilters.Image = Resources.DownArrowImage;
            }
            else
            {
                var visible = toolStripPartl1.Visible = toolStripPartl2.Visible = true;
                toolStripButtonShowAndHideFilters.Image = Resources.UpArrowImage;
            }
        }

        /// <summary>
        /// Disposes the designer container (and the tooltip it owns) before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Several handlers are wired here to controls whose names differ from the
        /// handler names, e.g. the user combo, both arrow buttons and the show/hide buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinancialECReportForm));
            this.btnSetting = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPre = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnShow = new System.Windows.Forms.ToolStripButton();
            this.btnExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.btnExportToPDF = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowAndHideFilters = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkedListBoxColumns = new System.Windows.Forms.CheckedListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.button5 = new System.Windows.Forms.ToolStripButton();
            this.button7 = new System.Windows.Forms.ToolStripButton();
            this.button6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnAsc2 = new System.Windows.Forms.Button();
            this.toolComboChideman = new System.Windows.Forms.ComboBox();
            this.toolComboParti = new System.Windows.Forms.ComboBox();
            this.btnAsc1 = new System.Windows.Forms.Button();
            this.labelLevel = new System.Windows.Forms.Label();
            this.labelOrder = new System.Windows.Forms.Label();
            this.groupBoxLevels = new System.Windows.Forms.GroupBox();
            this.checkLv2 = new System.Windows.Forms.CheckBox();
            this.checkLv5 = new System.Windows.Forms.CheckBox();
            this.checkLv8 = new System.Windows.Forms.CheckBox();
            this.checkLv3 = new System.Windows.Forms.CheckBox();
            this.checkLv9 = new System.Windows.Forms.CheckBox();
            this.checkLv6 = new System.Windows.Forms.CheckBox();
            this.checkLv7 = new System.Windows.Forms.CheckBox();
            this.checkLv4 = new System.Windows.Forms.CheckBox();
            this.checkLv1 = new System.Windows.Forms.CheckBox();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStripPartl1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelMarjoe = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboMarjoe = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabelUser = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboUser = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabelMoshtary = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxMoshtary = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabelBankName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxBankName = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripPartl2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonShowAndHideLeftBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelTahvilgirandeh = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxTahvilgirandeh = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabelDate1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDateTimePickerDate1 = new ValdaLor.ToolStripEasyDateTime();
            this.toolStripLabelDate2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDateTimePickerDate2 = new ValdaLor.ToolStripEasyDateTime();
            this.toolStripLabelTarikh = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTarikh = new System.Windows.Forms.ToolStripComboBox();
            this.cboToolStripComboInvoice = new System.Windows.Forms.ToolStripComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBoxSort.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxLevels.SuspendLayout();
            this.toolStripPartl1.SuspendLayout();
            this.toolStripPartl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetting
            // 
            this.btnSetting.Image = Resources.PrintSetupImage;
            this.btnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(101, 22);
            this.btnSetting.Text = StringTable.StringTable.GetText(441978);
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnPrintPre
            // 
            this.btnPrintPre.Image = Resources.PrintPreviewImage;
            this.btnPrintPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintPre.Name = "btnPrintPre";
            this.btnPrintPre.Size = new System.Drawing.Size(87, 22);
            this.btnPrintPre.Text = StringTable.StringTable.GetText(442006);
            this.btnPrintPre.ToolTipText = StringTable.StringTable.GetText(442028);
            this.btnPrintPre.Click += new System.EventHandler(this.btnPrintPre_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = Resources.PrintImage;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(49, 22);
            this.btnPrint.Text = StringTable.StringTable.GetText(442112);
            this.btnPrint.ToolTipText = StringTable.StringTable.GetText(442122);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPrintPre,
            this.btnSetting,
            this.toolStripSeparator1,
            this.toolStripComboPaperSize,
            this.btnShow,
            this.btnExportToExcel,
            this.btnExportToPDF,
            this.toolStripButtonShowAndHideFilters});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(865, 25);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboPaperSize
            // 
            this.toolStripComboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboPaperSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboPaperSize.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboPaperSize.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(2302),
            StringTable.StringTable.GetText(3168)});
            this.toolStripComboPaperSize.Name = "toolStripComboPaperSize";
            this.toolStripComboPaperSize.Size = new System.Drawing.Size(75, 25);
            // 
            // btnShow
            // 
            this.btnShow.Image = Resources.ShowReportImage;
            this.btnShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(60, 22);
            this.btnShow.Text = StringTable.StringTable.GetText(426504);
            this.btnShow.ToolTipText = StringTable.StringTable.GetText(442190);
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Image = Resources.ExportExcelImage;
            this.btnExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(102, 22);
            this.btnExportToExcel.Text = StringTable.StringTable.GetText(442222);
            this.btnExportToExcel.ToolTipText = StringTable.StringTable.GetText(442252);
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnExportToPDF
            // 
            this.btnExportToPDF.Image = Resources.PdfImage;
            this.btnExportToPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportToPDF.Name = "btnExportToPDF";
            this.btnExportToPDF.Size = new System.Drawing.Size(92, 22);
            this.btnExportToPDF.Text = StringTable.StringTable.GetText(442300);
            this.btnExportToPDF.ToolTipText = StringTable.StringTable.GetText(442328);
            this.btnExportToPDF.Click += new System.EventHandler(this.btnExportToPDF_Click);
            // 
            // toolStripButtonShowAndHideFilters
            // 
            this.toolStripButtonShowAndHideFilters.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonShowAndHideFilters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowAndHideFilters.Image = Resources.UpArrowImage;
            this.toolStripButtonShowAndHideFilters.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonShowAndHideFilters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowAndHideFilters.Name = "toolStripButtonShowAndHideFilters";
            this.toolStripButtonShowAndHideFilters.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonShowAndHideFilters.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 75);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBoxColumns);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxSort);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxLevels);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(865, 397);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 11;
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxColumns.FormattingEnabled = true;
            this.checkedListBoxColumns.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(7698),
            StringTable.StringTable.GetText(152402),
            StringTable.StringTable.GetText(152618),
            StringTable.StringTable.GetText(463028),
            StringTable.StringTable.GetText(8590),
            StringTable.StringTable.GetText(151082),
            StringTable.StringTable.GetText(151348),
            StringTable.StringTable.GetText(431498),
            StringTable.StringTable.GetText(427910),
            StringTable.StringTable.GetText(152384),
            StringTable.StringTable.GetText(206840),
            StringTable.StringTable.GetText(27620)});
            this.checkedListBoxColumns.Location = new System.Drawing.Point(0, 294);
            this.checkedListBoxColumns.Name = "checkedListBoxColumns";
            this.checkedListBoxColumns.Size = new System.Drawing.Size(300, 81);
            this.checkedListBoxColumns.TabIndex = 10;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.button5,
            this.button7,
            this.button6,
            this.toolStripButton12});
            this.statusStrip.Location = new System.Drawing.Point(0, 375);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(300, 22);
            this.statusStrip.TabIndex = 40;
            this.statusStrip.Text = "statusStrip";
            // 
            // button5
            // 
            this.button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.button5.Image = Resources.SelectAllImage;
            this.button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(23, 20);
            this.button5.ToolTipText = StringTable.StringTable.GetText(12236);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button7
            // 
            this.button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.button7.Image = Resources.ClearAllImage;
            this.button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(23, 20);
            this.button7.ToolTipText = StringTable.StringTable.GetText(12316);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.button6.Image = Resources.diNSwT0dFw;
            this.button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(23, 20);
            this.button6.ToolTipText = StringTable.StringTable.GetText(33738);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = Resources.InvertSelectionImage;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton12.ToolTipText = StringTable.StringTable.GetText(442772);
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // groupBoxSort
            // 
            this.groupBoxSort.AutoSize = true;
            this.groupBoxSort.Controls.Add(this.tableLayoutPanel);
            this.groupBoxSort.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSort.Location = new System.Drawing.Point(0, 183);
            this.groupBoxSort.Name = "groupBoxSort";
            this.groupBoxSort.Size = new System.Drawing.Size(300, 111);
            this.groupBoxSort.TabIndex = 39;
            this.groupBoxSort.TabStop = false;
            this.groupBoxSort.Text = StringTable.StringTable.GetText(442424);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.btnAsc2, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.toolComboChideman, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.toolComboParti, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.btnAsc1, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelLevel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelOrder, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(294, 91);
            this.tableLayoutPanel.TabIndex = 23;
            // 
            // btnAsc2
            // 
            this.btnAsc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAsc2.Image = Resources.UpArrowImage;
            this.btnAsc2.Location = new System.Drawing.Point(1, 59);
            this.btnAsc2.Margin = new System.Windows.Forms.Padding(1);
            this.btnAsc2.Name = "btnAsc2";
            this.btnAsc2.Size = new System.Drawing.Size(48, 28);
            this.btnAsc2.TabIndex = 32;
            this.btnAsc2.UseVisualStyleBackColor = true;
            this.btnAsc2.Click += new System.EventHandler(this.btnAsc2_CheckedChanged);
            // 
            // toolComboChideman
            // 
            this.toolComboChideman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolComboChideman.DropDownHeight = 300;
            this.toolComboChideman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboChideman.DropDownWidth = 142;
            this.toolComboChideman.FormattingEnabled = true;
            this.toolComboChideman.IntegralHeight = false;
            this.toolComboChideman.Location = new System.Drawing.Point(51, 29);
            this.toolComboChideman.Margin = new System.Windows.Forms.Padding(1);
            this.toolComboChideman.Name = "toolComboChideman";
            this.toolComboChideman.Size = new System.Drawing.Size(242, 22);
            this.toolComboChideman.TabIndex = 30;
            // 
            // toolComboParti
            // 
            this.toolComboParti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolComboParti.DropDownHeight = 300;
            this.toolComboParti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboParti.FormattingEnabled = true;
            this.toolComboParti.IntegralHeight = false;
            this.toolComboParti.Location = new System.Drawing.Point(51, 59);
            this.toolComboParti.Margin = new System.Windows.Forms.Padding(1);
            this.toolComboParti.Name = "toolComboParti";
            this.toolComboParti.Size = new System.Drawing.Size(242, 22);
            this.toolComboParti.TabIndex = 29;
            // 
            // btnAsc1
            // 
            this.btnAsc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAsc1.Image = Resources.UpArrowImage;
            this.btnAsc1.Location = new System.Drawing.Point(1, 29);
            this.btnAsc1.Margin = new System.Windows.Forms.Padding(1);
            this.btnAsc1.Name = "btnAsc1";
            this.btnAsc1.Size = new System.Drawing.Size(48, 28);
            this.btnAsc1.TabIndex = 31;
            this.btnAsc1.UseVisualStyleBackColor = true;
            this.btnAsc1.Click += new System.EventHandler(this.toolStripButtonAsc_CheckedChanged);
            // 
            // labelLevel
            // 
            this.labelLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLevel.Location = new System.Drawing.Point(53, 3);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(238, 25);
            this.labelLevel.TabIndex = 34;
            this.labelLevel.Text = StringTable.StringTable.GetText(442572);
            this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOrder
            // 
            this.labelOrder.AutoSize = true;
            this.labelOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOrder.Location = new System.Drawing.Point(1, 4);
            this.labelOrder.Margin = new System.Windows.Forms.Padding(1);
            this.labelOrder.Name = "labelOrder";
            this.labelOrder.Size = new System.Drawing.Size(48, 23);
            this.labelOrder.TabIndex = 35;
            this.labelOrder.Text = StringTable.StringTable.GetText(442610);
            this.labelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxLevels
            // 
            this.groupBoxLevels.Controls.Add(this.checkLv2);
            this.groupBoxLevels.Controls.Add(this.checkLv5);
            this.groupBoxLevels.Controls.Add(this.checkLv8);
            this.groupBoxLevels.Controls.Add(this.checkLv3);
            this.groupBoxLevels.Controls.Add(this.checkLv9);
            this.groupBoxLevels.Controls.Add(this.checkLv6);
            this.groupBoxLevels.Controls.Add(this.checkLv7);
            this.groupBoxLevels.Controls.Add(this.checkLv4);
            this.groupBoxLevels.Controls.Add(this.checkLv1);
            this.groupBoxLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxLevels.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLevels.Name = "groupBoxLevels";
            this.groupBoxLevels.Size = new System.Drawing.Size(300, 183);
            this.groupBoxLevels.TabIndex = 15;
            this.groupBoxLevels.TabStop = false;
            this.groupBoxLevels.Text = StringTable.StringTable.GetText(518506);
            // 
            // checkLv2
            // 
            this.checkLv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv2.AutoSize = true;
            this.checkLv2.Checked = true;
            this.checkLv2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv2.Location = new System.Drawing.Point(88, 26);
            this.checkLv2.Name = "checkLv2";
            this.checkLv2.Size = new System.Drawing.Size(63, 17);
            this.checkLv2.TabIndex = 0;
            this.checkLv2.Text = StringTable.StringTable.GetText(153700);
            this.checkLv2.UseVisualStyleBackColor = true;
            // 
            // checkLv5
            // 
            this.checkLv5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv5.AutoSize = true;
            this.checkLv5.Checked = true;
            this.checkLv5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv5.Location = new System.Drawing.Point(73, 88);
            this.checkLv5.Name = "checkLv5";
            this.checkLv5.Size = new System.Drawing.Size(78, 17);
            this.checkLv5.TabIndex = 7;
            this.checkLv5.Text = StringTable.StringTable.GetText(518578);
            this.checkLv5.UseVisualStyleBackColor = true;
            // 
            // checkLv8
            // 
            this.checkLv8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv8.AutoSize = true;
            this.checkLv8.Checked = true;
            this.checkLv8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv8.Location = new System.Drawing.Point(87, 119);
            this.checkLv8.Name = "checkLv8";
            this.checkLv8.Size = new System.Drawing.Size(64, 17);
            this.checkLv8.TabIndex = 7;
            this.checkLv8.Text = StringTable.StringTable.GetText(518634);
            this.checkLv8.UseVisualStyleBackColor = true;
            // 
            // checkLv3
            // 
            this.checkLv3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv3.AutoSize = true;
            this.checkLv3.Checked = true;
            this.checkLv3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv3.Location = new System.Drawing.Point(104, 57);
            this.checkLv3.Name = "checkLv3";
            this.checkLv3.Size = new System.Drawing.Size(47, 17);
            this.checkLv3.TabIndex = 7;
            this.checkLv3.Text = StringTable.StringTable.GetText(153660);
            this.checkLv3.UseVisualStyleBackColor = true;
            // 
            // checkLv9
            // 
            this.checkLv9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv9.AutoSize = true;
            this.checkLv9.Checked = true;
            this.checkLv9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv9.Location = new System.Drawing.Point(198, 150);
            this.checkLv9.Name = "checkLv9";
            this.checkLv9.Size = new System.Drawing.Size(83, 17);
            this.checkLv9.TabIndex = 6;
            this.checkLv9.Text = StringTable.StringTable.GetText(518704);
            this.checkLv9.UseVisualStyleBackColor = true;
            // 
            // checkLv6
            // 
            this.checkLv6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv6.AutoSize = true;
            this.checkLv6.Checked = true;
            this.checkLv6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv6.Location = new System.Drawing.Point(196, 88);
            this.checkLv6.Name = "checkLv6";
            this.checkLv6.Size = new System.Drawing.Size(85, 17);
            this.checkLv6.TabIndex = 6;
            this.checkLv6.Text = StringTable.StringTable.GetText(518758);
            this.checkLv6.UseVisualStyleBackColor = true;
            // 
            // checkLv7
            // 
            this.checkLv7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv7.AutoSize = true;
            this.checkLv7.Checked = true;
            this.checkLv7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv7.Location = new System.Drawing.Point(219, 119);
            this.checkLv7.Name = "checkLv7";
            this.checkLv7.Size = new System.Drawing.Size(62, 17);
            this.checkLv7.TabIndex = 6;
            this.checkLv7.Text = StringTable.StringTable.GetText(518818);
            this.checkLv7.UseVisualStyleBackColor = true;
            // 
            // checkLv4
            // 
            this.checkLv4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv4.AutoSize = true;
            this.checkLv4.Checked = true;
            this.checkLv4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv4.Location = new System.Drawing.Point(227, 57);
            this.checkLv4.Name = "checkLv4";
            this.checkLv4.Size = new System.Drawing.Size(54, 17);
            this.checkLv4.TabIndex = 6;
            this.checkLv4.Text = StringTable.StringTable.GetText(153672);
            this.checkLv4.UseVisualStyleBackColor = true;
            // 
            // checkLv1
            // 
            this.checkLv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkLv1.AutoSize = true;
            this.checkLv1.Checked = true;
            this.checkLv1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLv1.Location = new System.Drawing.Point(235, 26);
            this.checkLv1.Name = "checkLv1";
            this.checkLv1.Size = new System.Drawing.Size(46, 17);
            this.checkLv1.TabIndex = 1;
            this.checkLv1.Text = StringTable.StringTable.GetText(153716);
            this.checkLv1.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(561, 397);
            this.webBrowser.TabIndex = 9;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = StringTable.StringTable.GetText(442374);
            this.saveFileDialog.Filter = StringTable.StringTable.GetText(25368);
            // 
            // toolStripPartl1
            // 
            this.toolStripPartl1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripPartl1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelMarjoe,
            this.toolStripComboMarjoe,
            this.toolStripLabelUser,
            this.toolStripComboUser,
            this.toolStripLabelMoshtary,
            this.toolStripComboBoxMoshtary,
            this.toolStripLabelBankName,
            this.toolStripComboBoxBankName});
            this.toolStripPartl1.Location = new System.Drawing.Point(0, 25);
            this.toolStripPartl1.Name = "toolStripPartl1";
            this.toolStripPartl1.Size = new System.Drawing.Size(865, 25);
            this.toolStripPartl1.TabIndex = 12;
            this.toolStripPartl1.Text = "toolStripPartl1";
            // 
            // toolStripLabelMarjoe
            // 
            this.toolStripLabelMarjoe.Name = "toolStripLabelMarjoe";
            this.toolStripLabelMarjoe.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabelMarjoe.Text = StringTable.StringTable.GetText(443066);
            // 
            // toolStripComboMarjoe
            // 
            this.toolStripComboMarjoe.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboMarjoe.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboMarjoe.HighlightMatches = false;
            this.toolStripComboMarjoe.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.toolStripComboMarjoe.Name = "toolStripComboMarjoe";
            this.toolStripComboMarjoe.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabelUser
            // 
            this.toolStripLabelUser.Name = "toolStripLabelUser";
            this.toolStripLabelUser.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabelUser.Text = StringTable.StringTable.GetText(442922);
            // 
            // toolStripComboUser
            // 
            this.toolStripComboUser.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboUser.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboUser.HighlightMatches = false;
            this.toolStripComboUser.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.toolStripComboUser.Name = "toolStripComboUser";
            this.toolStripComboUser.Size = new System.Drawing.Size(120, 25);
            this.toolStripComboUser.SelectedIndexChanged += new System.EventHandler(this.cboToolStripComboInvoice_SelectedIndexChanged);
            // 
            // toolStripLabelMoshtary
            // 
            this.toolStripLabelMoshtary.Name = "toolStripLabelMoshtary";
            this.toolStripLabelMoshtary.Size = new System.Drawing.Size(78, 22);
            this.toolStripLabelMoshtary.Text = StringTable.StringTable.GetText(442964);
            // 
            // toolStripComboBoxMoshtary
            // 
            this.toolStripComboBoxMoshtary.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxMoshtary.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxMoshtary.HighlightMatches = false;
            this.toolStripComboBoxMoshtary.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.toolStripComboBoxMoshtary.Name = "toolStripComboBoxMoshtary";
            this.toolStripComboBoxMoshtary.Size = new System.Drawing.Size(120, 25);
            // 
            // toolStripLabelBankName
            // 
            this.toolStripLabelBankName.Name = "toolStripLabelBankName";
            this.toolStripLabelBankName.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabelBankName.Text = StringTable.StringTable.GetText(442990);
            // 
            // toolStripComboBoxBankName
            // 
            this.toolStripComboBoxBankName.DropDownHeight = 300;
            this.toolStripComboBoxBankName.DropDownWidth = 250;
            this.toolStripComboBoxBankName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxBankName.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxBankName.HighlightMatches = false;
            this.toolStripComboBoxBankName.IntegralHeight = false;
            this.toolStripComboBoxBankName.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.toolStripComboBoxBankName.Name = "toolStripComboBoxBankName";
            this.toolStripComboBoxBankName.Size = new System.Drawing.Size(120, 25);
            // 
            // toolStripPartl2
            // 
            this.toolStripPartl2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowAndHideLeftBox,
            this.toolStripLabelTahvilgirandeh,
            this.toolStripComboBoxTahvilgirandeh,
            this.toolStripLabelDate1,
            this.toolStripDateTimePickerDate1,
            this.toolStripLabelDate2,
            this.toolStripDateTimePickerDate2,
            this.toolStripLabelTarikh,
            this.toolStripTarikh,
            this.cboToolStripComboInvoice});
            this.toolStripPartl2.Location = new System.Drawing.Point(0, 50);
            this.toolStripPartl2.Name = "toolStripPartl2";
            this.toolStripPartl2.Size = new System.Drawing.Size(865, 25);
            this.toolStripPartl2.TabIndex = 13;
            this.toolStripPartl2.Text = "toolStripPartl2";
            // 
            // toolStripButtonShowAndHideLeftBox
            // 
            this.toolStripButtonShowAndHideLeftBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowAndHideLeftBox.Image = Resources.STNSXPlMje;
            this.toolStripButtonShowAndHideLeftBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowAndHideLeftBox.Name = "toolStripButtonShowAndHideLeftBox";
            this.toolStripButtonShowAndHideLeftBox.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonShowAndHideLeftBox.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripLabelTahvilgirandeh
            // 
            this.toolStripLabelTahvilgirandeh.Name = "toolStripLabelTahvilgirandeh";
            this.toolStripLabelTahvilgirandeh.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabelTahvilgirandeh.Text = StringTable.StringTable.GetText(445836);
            // 
            // toolStripComboBoxTahvilgirandeh
            // 
            this.toolStripComboBoxTahvilgirandeh.DropDownHeight = 300;
            this.toolStripComboBoxTahvilgirandeh.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxTahvilgirandeh.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxTahvilgirandeh.HighlightMatches = false;
            this.toolStripComboBoxTahvilgirandeh.IntegralHeight = false;
            this.toolStripComboBoxTahvilgirandeh.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.toolStripComboBoxTahvilgirandeh.Name = "toolStripComboBoxTahvilgirandeh";
            this.toolStripComboBoxTahvilgirandeh.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabelDate1
            // 
            this.toolStripLabelDate1.Name = "toolStripLabelDate1";
            this.toolStripLabelDate1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabelDate1.Text = StringTable.StringTable.GetText(426764);
            // 
            // toolStripDateTimePickerDate1
            // 
            this.toolStripDateTimePickerDate1.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripDateTimePickerDate1.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripDateTimePickerDate1.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripDateTimePickerDate1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDateTimePickerDate1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.toolStripDateTimePickerDate1.Name = "toolStripDateTimePickerDate1";
            this.toolStripDateTimePickerDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripDateTimePickerDate1.Size = new System.Drawing.Size(100, 22);
            this.toolStripDateTimePickerDate1.UsePersianFormat = true;
            // 
            // toolStripLabelDate2
            // 
            this.toolStripLabelDate2.Name = "toolStripLabelDate2";
            this.toolStripLabelDate2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabelDate2.Text = StringTable.StringTable.GetText(426864);
            // 
            // toolStripDateTimePickerDate2
            // 
            this.toolStripDateTimePickerDate2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripDateTimePickerDate2.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripDateTimePickerDate2.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripDateTimePickerDate2.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDateTimePickerDate2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.toolStripDateTimePickerDate2.Name = "toolStripDateTimePickerDate2";
            this.toolStripDateTimePickerDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripDateTimePickerDate2.Size = new System.Drawing.Size(100, 22);
            this.toolStripDateTimePickerDate2.UsePersianFormat = true;
            // 
            // toolStripLabelTarikh
            // 
            this.toolStripLabelTarikh.Name = "toolStripLabelTarikh";
            this.toolStripLabelTarikh.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabelTarikh.Text = StringTable.StringTable.GetText(426960);
            // 
            // toolStripTarikh
            // 
            this.toolStripTarikh.AutoSize = false;
            this.toolStripTarikh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripTarikh.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripTarikh.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F);
            this.toolStripTarikh.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(427010),
            StringTable.StringTable.GetText(427026),
            StringTable.StringTable.GetText(427046),
            StringTable.StringTable.GetText(427068),
            StringTable.StringTable.GetText(427088),
            StringTable.StringTable.GetText(426786),
            StringTable.StringTable.GetText(426886),
            StringTable.StringTable.GetText(427108)});
            this.toolStripTarikh.Name = "toolStripTarikh";
            this.toolStripTarikh.Size = new System.Drawing.Size(80, 22);
            this.toolStripTarikh.SelectedIndexChanged += new System.EventHandler(this.toolStripTarikh_SelectedIndexChanged);
            // 
            // cboToolStripComboInvoice
            // 
            this.cboToolStripComboInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToolStripComboInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboToolStripComboInvoice.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboToolStripComboInvoice.Items.AddRange(new object[] {
            StringTable.StringTable.GetText(518882),
            StringTable.StringTable.GetText(518932)});
            this.cboToolStripComboInvoice.Name = "cboToolStripComboInvoice";
            this.cboToolStripComboInvoice.Size = new System.Drawing.Size(170, 25);
            // 
            // FinancialECReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 472);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripPartl2);
            this.Controls.Add(this.toolStripPartl1);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = "FinancialECReportForm";
            this.Text = StringTable.StringTable.GetText(151730);
            this.Load += new System.EventHandler(this.FinancialECReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinancialECReportForm_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.groupBoxLevels.ResumeLayout(false);
            this.groupBoxLevels.PerformLayout();
            this.toolStripPartl1.ResumeLayout(false);
            this.toolStripPartl1.PerformLayout();
            this.toolStripPartl2.ResumeLayout(false);
            this.toolStripPartl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripButton btnSetting;
        private System.Windows.Forms.ToolStripButton btnPrintPre;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnShow;
        /// <summary>
        /// Index 1 turns off displayJam in Report; Load picks the index from the PaperSize setting.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboPaperSize;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Item order must match the content layout in Report, and item 0 is excluded from the sort
        /// combos.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxColumns;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton btnExportToExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStrip toolStripPartl1;
        private System.Windows.Forms.ToolStripButton btnExportToPDF;
        private System.Windows.Forms.GroupBox groupBoxLevels;
        private System.Windows.Forms.CheckBox checkLv2;
        private System.Windows.Forms.CheckBox checkLv1;
        private System.Windows.Forms.CheckBox checkLv3;
        private System.Windows.Forms.CheckBox checkLv4;
        private System.Windows.Forms.ToolStripLabel toolStripLabelUser;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox toolStripComboUser;
        private System.Windows.Forms.ToolStripLabel toolStripLabelBankName;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox toolStripComboBoxBankName;
        private System.Windows.Forms.ToolStripLabel toolStripLabelMarjoe;
        /// <summary>
        /// Return-type filter; its text is embedded in the query, and it is locked while a user is
        /// selected.
        /// </summary>
        private ValdaLor.Controls.EasyCompletionToolStripComboBox toolStripComboMarjoe;
        private System.Windows.Forms.CheckBox checkLv5;
        private System.Windows.Forms.CheckBox checkLv6;
        private System.Windows.Forms.CheckBox checkLv9;
        private System.Windows.Forms.CheckBox checkLv8;
        private System.Windows.Forms.CheckBox checkLv7;
        private System.Windows.Forms.ToolStrip toolStripPartl2;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowAndHideLeftBox;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTahvilgirandeh;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox toolStripComboBoxTahvilgirandeh;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDate1;
        private ValdaLor.ToolStripEasyDateTime toolStripDateTimePickerDate1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDate2;
        private ValdaLor.ToolStripEasyDateTime toolStripDateTimePickerDate2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTarikh;
        private System.Windows.Forms.ToolStripComboBox toolStripTarikh;
        /// <summary>
        /// Index 0 is required before Report runs the opening-balance query.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboToolStripComboInvoice;
        private System.Windows.Forms.ToolStripLabel toolStripLabelMoshtary;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox toolStripComboBoxMoshtary;
        private System.Windows.Forms.GroupBox groupBoxSort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button btnAsc2;
        /// <summary>
        /// First sort level; indices are one less than the matching column-list item.
        /// </summary>
        private System.Windows.Forms.ComboBox toolComboChideman;
        /// <summary>
        /// Second sort level, with the same index offset as toolComboChideman.
        /// </summary>
        private System.Windows.Forms.ComboBox toolComboParti;
        private System.Windows.Forms.Button btnAsc1;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.Label labelOrder;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton button5;
        private System.Windows.Forms.ToolStripButton button7;
        private System.Windows.Forms.ToolStripButton button6;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        /// <summary>
        /// Shows each sort button's direction text; its text is updated by the Level1Ascending and
        /// Level2Ascending setters.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowAndHideFilters;
    }
}
