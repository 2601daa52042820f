/*
 * Builds and shows a filtered, sorted transfer report in an embedded browser, from records read
 * through the shared OleDb connection. Load fills the account, currency, customer and operator
 * filter lists from four queries and then restores the saved sort and hidden-column settings.
 * ShowReport turns the filter choices into appended condition fragments and asks for the rows
 * through GetDateCmd, using the date pickers as bounds and GetOrderBy for ordering. It then builds
 * one twenty-slot cell array per record, keeps only the checked columns, and adds a totals footer
 * when unit or currency values are the same across rows. The columnHeaders and reportRows it
 * leaves behind are what the Excel export writes, so a report must be shown first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTor.Report
{
	public class TransferECReportForm : ValdaLor.Forms.LocalForm
	{
		/// <summary>
		/// Headers of the checked columns, in list order; replaced on each ShowReport and read by
		/// the Excel export. It stays null until the first report is built.
		/// </summary>
		private List<string> columnHeaders;

		/// <summary>
		/// One array per result record, each holding only the checked cells, so every row's length
		/// equals columnHeaders.Count.
		/// </summary>
		private List<string[]> reportRows;

		private List<ReportItem> currencies;

		private List<ReportItem> customers;

		private List<ReportItem> accounts;

		private List<ReportItem> operators;

		/// <summary>
		/// Backing fields for the sort direction properties; the constructor sets these directly
		/// because the sort buttons do not exist until InitializeComponent has run.
		/// </summary>
		private bool level1Ascending;

		private bool level2Ascending;

		/// <summary>
		/// Sixteen table texts, all but one of which GetFiled can also return.
		/// </summary>
		private string[] fieldNames;

		private IContainer components;

		private ToolStripButton pageSetupButton;

		private ToolStripButton printPreviewButton;

		private ToolStripButton printButton;

		private ToolStrip mainToolStrip;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton showReportButton;

		private ToolStripComboBox paperSizeComboBox;

		private ToolStripButton excelButton;

		private SaveFileDialog saveFileDialog;

		private ToolStrip filterToolStrip;

		private SplitContainer splitContainer;

		private CheckedListBox columnsCheckedListBox;

		private WebBrowser reportBrowser;

		private ToolStripButton pdfButton;

		private ToolStripLabel fromLabel;

		private ValdaLor.Controls.EasyCompletionToolStripComboBox fromComboBox;

		private ToolStripLabel toLabel;

		private ValdaLor.Controls.EasyCompletionToolStripComboBox toComboBox;

		private ToolStrip dateToolStrip;

		private ToolStripButton togglePanelButton;

		private ToolStripLabel fromDateLabel;

		private ValdaLor.ToolStripEasyDateTime fromDatePicker;

		private ToolStripLabel toDateLabel;

		private ValdaLor.ToolStripEasyDateTime toDatePicker;

		private ToolStripLabel periodLabel;

		private ToolStripComboBox periodComboBox;

		private ToolStripLabel currencyLabel;

		private ValdaLor.Controls.EasyCompletionToolStripComboBox currencyComboBox;

		private ToolStripLabel customerLabel;

		private ValdaLor.Controls.EasyCompletionToolStripComboBox customerComboBox;

		private ToolStripLabel operatorLabel;

		private ValdaLor.Controls.EasyCompletionToolStripComboBox operatorComboBox;

		private GroupBox sortGroupBox;

		private TableLayoutPanel sortTableLayoutPanel;

		private Button level2SortButton;

		private ComboBox level1ComboBox;

		private ComboBox level2ComboBox;

		private Button level1SortButton;

		private Label sortFieldLabel;

		private Label sortOrderLabel;

		private Button reportButton;

		private StatusStrip columnsStatusStrip;

		private ToolStripButton checkAllButton;

		private ToolStripButton uncheckAllButton;

		private ToolStripButton defaultColumnsButton;

		private ToolStripButton saveSettingsButton;

		private ToolTip toolTip;

		private ToolStripButton toggleToolbarsButton;

		/// <summary>
		/// Setting the direction also swaps the arrow image and tooltip on the level-one button, so
		/// the button always shows the current direction.
		/// </summary>
		protected bool Level1Ascending
		{
			get
			{
				return level1Ascending;
			}
			set
			{
				level1Ascending = value;
                level1SortButton.Image = ((!value) ? Properties.Resources.ArrowDown() : Properties.Resources.ArrowUp());
                toolTip.SetToolTip(level1SortButton, value ? StringTable.StringTable.GetText(33378) : StringTable.StringTable.GetText(33392));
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
                level2SortButton.Image = ((!value) ? Properties.Resources.ArrowDown() : Properties.Resources.ArrowUp());
                toolTip.SetToolTip(level2SortButton, value ? StringTable.StringTable.GetText(33378) : StringTable.StringTable.GetText(33392));
			}
		}

		/// <summary>
		/// The collections and directions are set before InitializeComponent, and the fonts after
		/// it, because the font calls need the controls to exist.
		/// </summary>
		public TransferECReportForm()
		{
			currencies = new List<ReportItem>();
			customers = new List<ReportItem>();
			accounts = new List<ReportItem>();
			operators = new List<ReportItem>();
			level1Ascending = true;
			level2Ascending = true;
			fieldNames = new string[]
			{
				StringTable.StringTable.GetText(463446),
				StringTable.StringTable.GetText(463480),
				StringTable.StringTable.GetText(196292),
				StringTable.StringTable.GetText(441766),
				StringTable.StringTable.GetText(463504),
				StringTable.StringTable.GetText(463590),
				StringTable.StringTable.GetText(463618),
				StringTable.StringTable.GetText(443370),
				StringTable.StringTable.GetText(443404),
				StringTable.StringTable.GetText(194566),
				StringTable.StringTable.GetText(463676),
				StringTable.StringTable.GetText(463718),
				StringTable.StringTable.GetText(463760),
				StringTable.StringTable.GetText(463792),
				StringTable.StringTable.GetText(463834),
				StringTable.StringTable.GetText(463876)
			};
			components = null;
			InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref columnsCheckedListBox);
			reportButton.Font = ValdaLor.Classes.ControlTools.GetSoftwareFont();
			sortTableLayoutPanel.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
		}

		/// <summary>
		/// Runs once when the form loads. It fills every filter list, closes the connection, and
		/// only then applies the saved settings, because the sort combo boxes are filled here and
		/// ApplySettings looks up its saved names in them.
		/// </summary>
		private void TransferECReportForm_Load(object sender, EventArgs e)
		{
			// The period handler acts only on indexes above zero, so choosing index 0 leaves the
			// dates set just below unchanged.
			periodComboBox.SelectedIndex = 0;
			// A saved PaperSize of 1 selects the second entry, which ShowReport treats as
			// landscape. Any value other than 1 or 2 leaves nothing selected, and that gives
			// portrait.
			if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
			{
				paperSizeComboBox.SelectedIndex = 1;
			}
			else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
			{
				paperSizeComboBox.SelectedIndex = 0;
			}
			fromDatePicker.Value = DateTime.Today.AddMonths(-1);
			toDatePicker.Value = DateTime.Today;
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
			{
				fromDatePicker.UsePersianFormat = false;
				toDatePicker.UsePersianFormat = false;
			}
			// Every column starts checked. Slots 0, 14 and 18 are left out of the sort lists
			// because ShowReport computes them on the client and GetFiled has no field for them,
			// so the sort lists hold 17 of the 20 columns.
			for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
			{
				columnsCheckedListBox.SetItemChecked(i, true);
				switch (i)
				{
				case 0:
				case 14:
				case 18:
					continue;
				}
				level1ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
				level2ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
			}
            // The first item of each filter list is a plain string rather than a ReportItem;
            // ShowReport treats index 0 as "no filter" for that reason.
            fromComboBox.Items.Add(StringTable.StringTable.GetText(433640));
            toComboBox.Items.Add(StringTable.StringTable.GetText(433640));
            currencyComboBox.Items.Add(StringTable.StringTable.GetText(433674));
            customerComboBox.Items.Add(StringTable.StringTable.GetText(433706));
            operatorComboBox.Items.Add(StringTable.StringTable.GetText(443498));
            ValdaLor.Code.Utils.OpenConnection();
            string cmdText = StringTable.StringTable.GetText(433762);
            OleDbCommand oleDbCommand = new OleDbCommand(cmdText, Common.AccessDatabase.connection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				ReportItem item = default(ReportItem);
				// The direct (int) cast unboxes, so it throws if the column does not hold a 32-bit
				// integer.
				item.Id = (int)oleDbDataReader[StringTable.StringTable.GetText(159144)];
				item.Name = oleDbDataReader[StringTable.StringTable.GetText(196292)].ToString();
				currencies.Add(item);
				currencyComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
            cmdText = StringTable.StringTable.GetText(433870);
            oleDbCommand = new OleDbCommand(cmdText, Common.AccessDatabase.connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				ReportItem item = default(ReportItem);
				item.Id = (int)oleDbDataReader[StringTable.StringTable.GetText(78590)];
				item.Name = oleDbDataReader[StringTable.StringTable.GetText(153076)].ToString();
				// When ShowMobile is 2 and the extra column is not empty, that value is appended
				// to the customer's display name after a separator text.
				if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && oleDbDataReader[StringTable.StringTable.GetText(120442)].ToString() != "")
				{
					item.Name = item.Name + StringTable.StringTable.GetText(95334) + oleDbDataReader[StringTable.StringTable.GetText(120442)].ToString();
				}
				customers.Add(item);
				customerComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
            cmdText = StringTable.StringTable.GetText(434146);
            oleDbCommand = new OleDbCommand(cmdText, Common.AccessDatabase.connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				ReportItem item = default(ReportItem);
				item.Id = (int)oleDbDataReader[StringTable.StringTable.GetText(72614)];
				item.Name = oleDbDataReader[StringTable.StringTable.GetText(153556)].ToString();
				accounts.Add(item);
				fromComboBox.Items.Add(item);
				toComboBox.Items.Add(item);
			}
            oleDbDataReader.Close();
            cmdText = StringTable.StringTable.GetText(463908);
            oleDbCommand = new OleDbCommand(cmdText, Common.AccessDatabase.connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				ReportItem item = default(ReportItem);
				item.Id = (int)oleDbDataReader[StringTable.StringTable.GetText(80670)];
				item.Name = oleDbDataReader[StringTable.StringTable.GetText(443880)].ToString();
				operators.Add(item);
				operatorComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
			// The saved sort and hidden-column lists are keyed by the form's Text.
			ValdaLor.Classes.CustomSort customSort = ValdaLor.Classes.CustomSort.Get(this.Text);
			List<ValdaLor.Classes.CustomShow> hiddenColumns = ValdaLor.Classes.CustomShow.GetList(this.Text);
			Common.AccessDatabase.connection.Close();
			// These selections are made only after all items are loaded, so that index 0 exists in
			// every list.
			fromComboBox.SelectedIndex = 0;
			toComboBox.SelectedIndex = 0;
			currencyComboBox.SelectedIndex = 0;
			customerComboBox.SelectedIndex = 0;
			operatorComboBox.SelectedIndex = 0;
			ApplySettings(customSort, hiddenColumns);
		}

		/// <summary>
		/// Starts with defaults, level one at item 1 and level two at item 2, both ascending, and
		/// overrides them from customSort when one exists. A saved name that is not in the list
		/// keeps the default index, but the saved direction is still used. Hidden columns are
		/// unchecked only when UseCustomShow is set. The directions go through the properties so
		/// that the button images follow them.
		/// </summary>
		private void ApplySettings(ValdaLor.Classes.CustomSort customSort, List<ValdaLor.Classes.CustomShow> hiddenColumns)
		{
			int level1Index = 1;
			int level2Index = 2;
			bool ascending1 = true;
			bool ascending2 = true;
			if (customSort != null)
			{
				int index = level1ComboBox.Items.IndexOf(customSort.Level1Name);
				if (index >= 0)
				{
					level1Index = index;
				}
				ascending1 = customSort.Level1Asc;
				index = level2ComboBox.Items.IndexOf(customSort.Level2Name);
				if (index >= 0)
				{
					level2Index = index;
				}
				ascending2 = customSort.Level2Asc;
				if (customSort.UseCustomShow)
				{
					foreach (ValdaLor.Classes.CustomShow item in hiddenColumns)
					{
						index = columnsCheckedListBox.Items.IndexOf(item.ColumnNameFa);
						if (index >= 0)
						{
							columnsCheckedListBox.SetItemChecked(index, false);
						}
					}
				}
			}
			level1ComboBox.SelectedIndex = level1Index;
			Level1Ascending = ascending1;
			level2ComboBox.SelectedIndex = level2Index;
			Level2Ascending = ascending2;
		}

		/// <summary>
		/// Joins a prefix, the level-one field, an optional descending suffix, a separator, and the
		/// level-two field with its own optional suffix. For example, level one ascending and level
		/// two descending gives prefix + field1 + separator + field2 + suffix. A combo text that
		/// GetFiled does not know adds an empty field name.
		/// </summary>
		private string GetOrderBy()
		{
			string result = StringTable.StringTable.GetText(403180);
			result += GetFiled(level1ComboBox.Text);
			if (!Level1Ascending)
			{
				result += StringTable.StringTable.GetText(403204);
			}
			result += StringTable.StringTable.GetText(207712);
			result += GetFiled(level2ComboBox.Text);
			if (!Level2Ascending)
			{
				result += StringTable.StringTable.GetText(403204);
			}
			return result;
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintDialog();
		}

		private void printPreviewButton_Click(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintPreviewDialog();
		}

		private void pageSetupButton_Click(object sender, EventArgs e)
		{
			reportBrowser.ShowPageSetupDialog();
		}

		private void showReportButton_Click(object sender, EventArgs e)
		{
			ShowReport();
		}

		/// <summary>
		/// checkedCount is read once here and later limits the totals to reports with more than one
		/// visible column.
		/// </summary>
		private void ShowReport()
		{
			int checkedCount = columnsCheckedListBox.CheckedItems.Count;
			if (checkedCount == 0)
			{
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(434326), StringTable.StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
			}
			else
			{
				DateTime? fromDate = fromDatePicker.Value;
				DateTime? toDate = toDatePicker.Value;
				columnHeaders = new List<string>();
				reportRows = new List<string[]>();
				string currencyCondition = "";
				string currencyTitle = "";
				// Index 0 is the "all" entry. If the selected item is not a ReportItem, the cast
				// throws, the empty catch swallows it, and the filter and its title part stay
				// empty.
				if (currencyComboBox.SelectedIndex > 0)
				{
					try
					{
						ReportItem selected = (ReportItem)currencyComboBox.SelectedItem;
                        // Each condition is an opening table text, the item Id, and a shared
                        // closing text; the title part pairs a label text with the item name.
                        currencyCondition = StringTable.StringTable.GetText(443906) + selected.Id.ToString() + StringTable.StringTable.GetText(72864);
                        currencyTitle = StringTable.StringTable.GetText(443976) + selected.Name;
					}
					catch
					{
					}
				}
				string fromCondition = "";
				string fromTitle = "";
				if (fromComboBox.SelectedIndex > 0)
				{
					try
					{
						ReportItem selected = (ReportItem)fromComboBox.SelectedItem;
                        fromCondition = StringTable.StringTable.GetText(464280) + selected.Id.ToString() + StringTable.StringTable.GetText(72864);
                        fromTitle = StringTable.StringTable.GetText(464332) + selected.Name;
					}
					catch
					{
					}
				}
				string toCondition = "";
				string toTitle = "";
				if (toComboBox.SelectedIndex > 0)
				{
					try
					{
						ReportItem selected = (ReportItem)toComboBox.SelectedItem;
                        toCondition = StringTable.StringTable.GetText(464364) + selected.Id.ToString() + StringTable.StringTable.GetText(72864);
                        toTitle = StringTable.StringTable.GetText(464416) + selected.Name;
					}
					catch
					{
					}
				}
				string customerCondition = "";
				string customerTitle = "";
				if (customerComboBox.SelectedIndex > 0)
				{
					try
					{
						ReportItem selected = (ReportItem)customerComboBox.SelectedItem;
                        customerCondition = StringTable.StringTable.GetText(464448) + selected.Id.ToString() + StringTable.StringTable.GetText(72864);
                        customerTitle = StringTable.StringTable.GetText(444118) + selected.Name;
					}
					catch
					{
					}
				}
				string operatorCondition = "";
				string operatorTitle = "";
				if (operatorComboBox.SelectedIndex > 0)
				{
					try
					{
						ReportItem selected = (ReportItem)operatorComboBox.SelectedItem;
                        operatorCondition = StringTable.StringTable.GetText(464502) + selected.Id.ToString() + StringTable.StringTable.GetText(72864);
                        operatorTitle = StringTable.StringTable.GetText(444190) + selected.Name;
					}
					catch
					{
					}
				}
				string whereClause = "";
				// Conditions are appended with nothing placed between them, always in the order
				// from, to, customer, operator, currency.
				if (fromCondition != "" || toCondition != "" || customerCondition != "" || operatorCondition != "" || currencyCondition != "")
				{
					if (fromCondition != "")
					{
						whereClause += fromCondition;
					}
					if (toCondition != "")
					{
						whereClause += toCondition;
					}
					if (customerCondition != "")
					{
						whereClause += customerCondition;
					}
					if (operatorCondition != "")
					{
						whereClause += operatorCondition;
					}
					if (currencyCondition != "")
					{
						whereClause += currencyCondition;
					}
				}
				// Title parts follow a different order from the conditions: currency, customer,
				// from, to, operator, then any date bounds that have a value.
				string title = StringTable.StringTable.GetText(464558) + currencyTitle + customerTitle + fromTitle + toTitle + operatorTitle;
				if (fromDate.HasValue)
				{
                    title = title + StringTable.StringTable.GetText(444210) + PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(fromDate.Value));
				}
				if (toDate.HasValue)
				{
                    title = title + StringTable.StringTable.GetText(444236) + PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatDateByLanguage(toDate.Value));
				}
				bool portrait = true;
				// Only the second paper entry switches to landscape; an unselected list (-1) still
				// gives portrait.
				if (paperSizeComboBox.SelectedIndex == 1)
				{
					portrait = false;
				}
				foreach (object checkedItem in columnsCheckedListBox.CheckedItems)
				{
					columnHeaders.Add(checkedItem.ToString());
				}
				ValdaLor.Code.Utils.OpenConnection();
                // The fixed query head, the collected conditions, a fixed tail and the ORDER text
                // are concatenated. GetDateCmd also receives a date field name and the two
                // nullable bounds.
                string cmdText = StringTable.StringTable.GetText(464586) + whereClause + StringTable.StringTable.GetText(445586)
                    + GetOrderBy();
                OleDbCommand dateCmd = ValdaLor.Code.Utils.GetDateCmd(cmdText, StringTable.StringTable.GetText(466186), fromDate, toDate);
				OleDbDataReader oleDbDataReader = dateCmd.ExecuteReader();
				// Running totals and first-row trackers. Each same* flag starts true and turns
				// false as soon as a row differs from the first row's value; with no rows at all
				// they stay true and the totals stay 0.
				double totalFirstAmount = 0.0;
				double totalSecondAmount = 0.0;
				double totalQuantity = 0.0;
				bool sameUnit = true;
				bool firstUnitRow = true;
				string unitValue = "";
				bool sameFirstCurrency = true;
				bool firstFirstCurrencyRow = true;
				string firstCurrencyValue = "";
				bool sameSecondCurrency = true;
				bool firstSecondCurrencyRow = true;
				string secondCurrencyValue = "";
				string firstOperatorId = "";
				int rowNumber = 0;
				while (oleDbDataReader.Read())
				{
					rowNumber++;
					int col = 0;
					// The cell array always has one slot per list item (20). The col++ order below
					// must match the item order in columnsCheckedListBox, or headers and values
					// will no longer line up.
					string[] cells = new string[columnsCheckedListBox.Items.Count];
					cells[col++] = rowNumber.ToString();
					// DateTime.Parse runs on the value's string form; a DBNull value becomes an
					// empty string, and that makes Parse throw.
					cells[col++] = PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Parse(oleDbDataReader[StringTable.StringTable.GetText(463446)].ToString()));
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463480)].ToString();
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(196292)].ToString();
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(153076)].ToString();
					cells[col++] = PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Parse(oleDbDataReader[StringTable.StringTable.GetText(466186)].ToString()));
					cells[col++] = PersianDateUtilities.DateFormatter.FormatDateInvariant(DateTime.Parse(oleDbDataReader[StringTable.StringTable.GetText(466214)].ToString()));
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463590)].ToString();
					// Slots 8 and 9 are filled only when the 463618 column has text. Otherwise
					// both stay blank, which also skips the double.Parse that would fail on an
					// empty value.
					if (oleDbDataReader[StringTable.StringTable.GetText(463618)].ToString() != "")
					{
						cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463618)].ToString();
						cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(443370)].ToString()), false);
					}
					else
					{
						cells[col++] = "";
						cells[col++] = "";
					}
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(443404)].ToString();
					cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(194566)].ToString()), false);
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463676)].ToString();
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463718)].ToString();
					// Slot 14 is a per-quantity value: amount 1500 with quantity 3 gives 500. A
					// zero quantity does not throw for double division; it gives infinity or NaN.
					cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463760)].ToString()) / double.Parse(oleDbDataReader[StringTable.StringTable.GetText(194566)].ToString()), true);
					// If the formatted slot-14 text contains either of two table texts, it is
					// replaced with a fixed text. Slot 18 below gets the same treatment.
					if (cells[14].Contains(StringTable.StringTable.GetText(445666)))
					{
						cells[14] = StringTable.StringTable.GetText(2362);
					}
					else if (cells[14].Contains(StringTable.StringTable.GetText(445676)))
					{
						cells[14] = StringTable.StringTable.GetText(445696);
					}
					cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463760)].ToString()), true);
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463792)].ToString();
					cells[col++] = oleDbDataReader[StringTable.StringTable.GetText(463834)].ToString();
					cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463876)].ToString()) / double.Parse(oleDbDataReader[StringTable.StringTable.GetText(194566)].ToString()), true);
					if (cells[18].Contains(StringTable.StringTable.GetText(445666)))
					{
						cells[18] = StringTable.StringTable.GetText(2362);
					}
					else if (cells[18].Contains(StringTable.StringTable.GetText(445676)))
					{
						cells[18] = StringTable.StringTable.GetText(445696);
					}
					cells[col++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463876)].ToString()), true);
					// Keeps only the checked slots, in list order. For example, with only slots 1,
					// 4 and 15 checked, row becomes [cells[1], cells[4], cells[15]].
					int index = 0;
					string[] row = new string[columnHeaders.Count];
					for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
					{
						if (columnsCheckedListBox.GetItemChecked(i))
						{
							row[index] = cells[i];
							index++;
						}
					}
					reportRows.Add(row);
					// The first row's values become the reference that every later row is compared
					// against.
					if (firstFirstCurrencyRow)
					{
						firstCurrencyValue = oleDbDataReader[StringTable.StringTable.GetText(463718)].ToString();
						firstFirstCurrencyRow = false;
					}
					if (firstCurrencyValue != oleDbDataReader[StringTable.StringTable.GetText(463718)].ToString())
					{
						sameFirstCurrency = false;
					}
					if (firstSecondCurrencyRow)
					{
						secondCurrencyValue = oleDbDataReader[StringTable.StringTable.GetText(463834)].ToString();
						firstSecondCurrencyRow = false;
					}
					if (secondCurrencyValue != oleDbDataReader[StringTable.StringTable.GetText(463834)].ToString())
					{
						sameSecondCurrency = false;
					}
					if (firstUnitRow)
					{
						firstOperatorId = oleDbDataReader[StringTable.StringTable.GetText(80670)].ToString();
						unitValue = oleDbDataReader[StringTable.StringTable.GetText(443404)].ToString();
						firstUnitRow = false;
					}
					if (unitValue != oleDbDataReader[StringTable.StringTable.GetText(443404)].ToString())
					{
						sameUnit = false;
					}
					// The sums include every row, even when currencies or units differ; the footer
					// logic below decides whether they are shown.
					totalFirstAmount += double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463760)].ToString());
					totalSecondAmount += double.Parse(oleDbDataReader[StringTable.StringTable.GetText(463876)].ToString());
					totalQuantity += double.Parse(oleDbDataReader[StringTable.StringTable.GetText(194566)].ToString());
				}
				oleDbDataReader.Close();
				Common.AccessDatabase.connection.Close();
				// Footer choice: a single unit gives an 11-cell footer with quantity and both
				// amounts. Otherwise a single first currency gives 7 cells, and otherwise a single
				// second currency gives 2 cells. If none of these holds, there is no footer.
				// Count-n counts back from the last of the 20 items, so Count-9 is slot 11 and
				// Count-5 is slot 15.
				if (sameUnit)
				{
					string[] footer = new string[11]
					{
					    StringTable.StringTable.GetText(445706), "", "", "", "", "", 
						"", "", "", "", ""
					};
                    // A total appears only when its column is checked and more than one column is
                    // visible. Other checked columns in the span get a fixed placeholder text.
                    if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 9) && checkedCount > 1)
					{
						footer[1] = ValdaLor.Code.Utils.ToNumberString(totalQuantity, true);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 8) && checkedCount > 1)
					{
                        footer[2] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 7) && checkedCount > 1)
					{
                        footer[3] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 6) && checkedCount > 1)
					{
                        footer[4] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 5) && checkedCount > 1)
					{
						if (sameFirstCurrency)
						{
							footer[5] = ValdaLor.Code.Utils.ToNumberString(totalFirstAmount, true);
						}
						else
						{
                            footer[5] = StringTable.StringTable.GetText(3554);
						}
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 4) && checkedCount > 1)
					{
                        footer[6] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 3) && checkedCount > 1)
					{
                        footer[7] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 2) && checkedCount > 1)
					{
                        footer[8] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && checkedCount > 1)
					{
						if (sameSecondCurrency)
						{
							footer[9] = ValdaLor.Code.Utils.ToNumberString(totalSecondAmount, true);
						}
						else
						{
                            footer[9] = StringTable.StringTable.GetText(3554);
						}
					}
					// If none of the quantity, first-amount and second-amount columns is checked,
					// the footer is dropped completely.
					if (!columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && !columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 5) && !columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 9))
					{
						footer = null;
					}
					// The browser shows the rendered HTML; the portrait flag and the optional
					// footer array are passed through to the renderer.
					reportBrowser.Refresh();
					reportBrowser.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(title, columnHeaders, reportRows, footer, portrait, null);
				}
				else if (sameFirstCurrency)
				{
					string[] footer = new string[7]
					{
					   StringTable.StringTable.GetText(445706), "", "", "", "", "", 
						""
					};
                    if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 5) && checkedCount > 1)
					{
						footer[1] = ValdaLor.Code.Utils.ToNumberString(totalFirstAmount, true);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 4) && checkedCount > 1)
					{
                        footer[2] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 3) && checkedCount > 1)
					{
                        footer[3] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 2) && checkedCount > 1)
					{
                        footer[4] = StringTable.StringTable.GetText(3554);
					}
					if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && checkedCount > 1)
					{
						if (sameSecondCurrency)
						{
							footer[5] = ValdaLor.Code.Utils.ToNumberString(totalSecondAmount, true);
						}
						else
						{
                            footer[5] = StringTable.StringTable.GetText(3554);
						}
					}
					// This branch drops the footer only when neither the first-amount column
					// (Count-5) nor the quantity column (Count-9) is checked.
					if (!columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 5) && !columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 9))
					{
						footer = null;
					}
					reportBrowser.Refresh();
					reportBrowser.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(title, columnHeaders, reportRows, footer, portrait, null);
				}
				else if (sameSecondCurrency)
				{
					string[] footer = new string[2]
					{
					   StringTable.StringTable.GetText(445706),
						""
					};
                    if (columnsCheckedListBox.GetItemChecked(columnsCheckedListBox.Items.Count - 1) && checkedCount > 1)
					{
						footer[1] = ValdaLor.Code.Utils.ToNumberString(totalSecondAmount, true);
					}
					else
					{
						footer = null;
					}
					reportBrowser.Refresh();
					reportBrowser.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(title, columnHeaders, reportRows, footer, portrait, null);
				}
				else
				{
					reportBrowser.Refresh();
					reportBrowser.DocumentText = ReceiptPrinting.PrintTemplates.RenderReportWithFooter(title, columnHeaders, reportRows, null, portrait, null);
				}
			}
		}

		/// <summary>
		/// Exports the rows kept by the last ShowReport. The || short-circuits, so
		/// columnHeaders.Count is read only when the browser already holds text.
		/// </summary>
		private void excelButton_Click(object sender, EventArgs e)
		{
			if (reportBrowser.DocumentText == "" || columnHeaders.Count == 0)
			{
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(441558), StringTable.StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
			}
			else if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				ValdaLor.Code.Utils.ExportExcel(saveFileDialog.FileName, columnHeaders, reportRows);
			}
		}

		private void pdfButton_Click(object sender, EventArgs e)
		{
			if (reportBrowser.DocumentText == "")
			{
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(441616), StringTable.StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
			}
			else
			{
				ValdaLor.Code.Utils.ExportPdf(reportBrowser);
			}
		}

		/// <summary>
		/// Index 0 keeps the dates as they are. Any other index lets SetDates overwrite both
		/// bounds, starting from today.
		/// </summary>
		private void periodComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (periodComboBox.SelectedIndex > 0)
			{
				DateTime? from = DateTime.Today;
				DateTime? to = DateTime.Today;
				ValdaLor.Code.Utils.SetDates(periodComboBox.SelectedIndex, ref from, ref to);
				fromDatePicker.Value = from;
				toDatePicker.Value = to;
			}
		}

		/// <summary>
		/// The collapsed flag, the panel's visibility and the button icon are changed together, so
		/// the icon always shows the action the next click will take.
		/// </summary>
		private void togglePanelButton_Click(object sender, EventArgs e)
		{
			if (splitContainer.Panel1Collapsed)
			{
				splitContainer.Panel1Collapsed = false;
				splitContainer.Panel1.Show();
				togglePanelButton.Image = Properties.Resources.CollapsePanel();
			}
			else
			{
				splitContainer.Panel1Collapsed = true;
				splitContainer.Panel1.Hide();
				togglePanelButton.Image = Properties.Resources.ExpandPanel();
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these Ctrl shortcuts reach the form even
		/// while a child control has focus. Ctrl+X and Ctrl+T reuse the export handlers along with
		/// their empty-report checks.
		/// </summary>
		private void TransferECReportForm_KeyDown(object sender, KeyEventArgs e)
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
				excelButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.T)
			{
				pdfButton_Click(sender, e);
			}
		}

		private void checkAllButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
			{
				columnsCheckedListBox.SetItemChecked(i, true);
			}
		}

		private void uncheckAllButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
			{
				columnsCheckedListBox.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Checks every column, then unchecks the ones saved for this form. Unlike ApplySettings,
		/// it does not look at UseCustomShow.
		/// </summary>
		private void defaultColumnsButton_Click(object sender, EventArgs e)
		{
			List<ValdaLor.Classes.CustomShow> list = ValdaLor.Classes.CustomShow.GetList(this.Text);
			for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
			{
				columnsCheckedListBox.SetItemChecked(i, true);
			}
			foreach (ValdaLor.Classes.CustomShow item in list)
			{
				int index = columnsCheckedListBox.Items.IndexOf(item.ColumnNameFa);
				if (index >= 0)
				{
					columnsCheckedListBox.SetItemChecked(index, false);
				}
			}
		}

		/// <summary>
		/// Saves one sort record per form Text: it updates the existing record under that record's
		/// ID, or inserts a new one and keeps the returned ID. UseCustomShow is always set to true,
		/// and every unchecked column name is saved as hidden through InsertGroup.
		/// </summary>
		private void saveSettingsButton_Click(object sender, EventArgs e)
		{
			ValdaLor.Classes.CustomSort customSort = ValdaLor.Classes.CustomSort.Get(this.Text);
			ValdaLor.Classes.CustomSort newSort = new ValdaLor.Classes.CustomSort(0, this.Text);
			newSort.Level1Name = level1ComboBox.Text;
			newSort.Level1Asc = Level1Ascending;
			newSort.Level2Name = level2ComboBox.Text;
			newSort.Level2Asc = Level2Ascending;
			newSort.UseCustomShow = true;
			if (customSort == null)
			{
				newSort.ID = ValdaLor.Classes.CustomSort.Insert(newSort);
			}
			else
			{
				newSort.ID = customSort.ID;
				ValdaLor.Classes.CustomSort.Update(newSort);
			}
			List<ValdaLor.Classes.CustomShow> list = new List<ValdaLor.Classes.CustomShow>();
			for (int i = 0; i < columnsCheckedListBox.Items.Count; i++)
			{
				if (!columnsCheckedListBox.GetItemChecked(i))
				{
					ValdaLor.Classes.CustomShow customShow = new ValdaLor.Classes.CustomShow();
					customShow.FormName = this.Text;
					customShow.ColumnNameFa = (string)columnsCheckedListBox.Items[i];
					list.Add(customShow);
				}
			}
			ValdaLor.Classes.CustomShow.InsertGroup(this.Text, list);
            ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(441672), StringTable.StringTable.GetText(21844), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
		}

		private void level1SortButton_Click(object sender, EventArgs e)
		{
			Level1Ascending = !Level1Ascending;
		}

		private void level2SortButton_Click(object sender, EventArgs e)
		{
			Level2Ascending = !Level2Ascending;
		}

		/// <summary>
		/// Maps a sort-list display name to the field name used in the ORDER text; a name it does
		/// not know returns an empty string. Most names map to the same text ShowReport reads the
		/// column by, but two map to other field texts (466186 and 466422).
		/// </summary>
		public string GetFiled(string name)
		{
			string result = "";
			if (name == StringTable.StringTable.GetText(152402))
			{
				result = StringTable.StringTable.GetText(463446);
			}
			else if (name == StringTable.StringTable.GetText(152596))
			{
				result = StringTable.StringTable.GetText(463480);
			}
			else if (name == StringTable.StringTable.GetText(431498))
			{
				result = StringTable.StringTable.GetText(196292);
			}
			else if (name == StringTable.StringTable.GetText(427910))
			{
				result = StringTable.StringTable.GetText(441766);
			}
			else if (name == StringTable.StringTable.GetText(8590))
			{
				result = StringTable.StringTable.GetText(466186);
			}
			else if (name == StringTable.StringTable.GetText(151082))
			{
				result = StringTable.StringTable.GetText(466422);
			}
			else if (name == StringTable.StringTable.GetText(152384))
			{
				result = StringTable.StringTable.GetText(463590);
			}
			else if (name == StringTable.StringTable.GetText(206888))
			{
				result = StringTable.StringTable.GetText(463618);
			}
			else if (name == StringTable.StringTable.GetText(206914))
			{
				result = StringTable.StringTable.GetText(443370);
			}
			else if (name == StringTable.StringTable.GetText(11572))
			{
				result = StringTable.StringTable.GetText(443404);
			}
			else if (name == StringTable.StringTable.GetText(206860))
			{
				result = StringTable.StringTable.GetText(194566);
			}
			else if (name == StringTable.StringTable.GetText(466250))
			{
				result = StringTable.StringTable.GetText(463676);
			}
			else if (name == StringTable.StringTable.GetText(466274))
			{
				result = StringTable.StringTable.GetText(463718);
			}
			else if (name == StringTable.StringTable.GetText(466306))
			{
				result = StringTable.StringTable.GetText(463760);
			}
			else if (name == StringTable.StringTable.GetText(466336))
			{
				result = StringTable.StringTable.GetText(463792);
			}
			else if (name == StringTable.StringTable.GetText(466360))
			{
				result = StringTable.StringTable.GetText(463834);
			}
			else if (name == StringTable.StringTable.GetText(466392))
			{
				result = StringTable.StringTable.GetText(463876);
			}
			return result;
		}

		/// <summary>
		/// The chained assignment shows or hides both filter strips together, and the arrow points
		/// toward the next action.
		/// </summary>
		private void toggleToolbarsButton_Click(object sender, EventArgs e)
		{
			if (filterToolStrip.Visible)
			{
				filterToolStrip.Visible = (dateToolStrip.Visible = false);
				toggleToolbarsButton.Image = Properties.Resources.ArrowDown();
			}
			else
			{
				filterToolStrip.Visible = (dateToolStrip.Visible = true);
				toggleToolbarsButton.Image = Properties.Resources.ArrowUp();
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip, before the base form is
		/// disposed.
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
		/// Creates and lays out all controls and connects their events. The order of the twenty
		/// columnsCheckedListBox items here is the layout that ShowReport's cell slots, Load's
		/// skipped indexes 0, 14 and 18, and the footer's Count-n offsets all rely on. The report
		/// button and the toolbar button share showReportButton_Click.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TransferECReportForm));
			pageSetupButton = new ToolStripButton();
			printPreviewButton = new ToolStripButton();
			printButton = new ToolStripButton();
			mainToolStrip = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			paperSizeComboBox = new ToolStripComboBox();
			showReportButton = new ToolStripButton();
			excelButton = new ToolStripButton();
			pdfButton = new ToolStripButton();
			saveFileDialog = new SaveFileDialog();
			filterToolStrip = new ToolStrip();
			fromLabel = new ToolStripLabel();
			fromComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			toLabel = new ToolStripLabel();
			toComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			currencyLabel = new ToolStripLabel();
			currencyComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			customerLabel = new ToolStripLabel();
			customerComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			splitContainer = new SplitContainer();
			columnsCheckedListBox = new CheckedListBox();
			columnsStatusStrip = new StatusStrip();
			checkAllButton = new ToolStripButton();
			uncheckAllButton = new ToolStripButton();
			defaultColumnsButton = new ToolStripButton();
			saveSettingsButton = new ToolStripButton();
			sortGroupBox = new GroupBox();
			sortTableLayoutPanel = new TableLayoutPanel();
			level2SortButton = new Button();
			level1ComboBox = new ComboBox();
			level2ComboBox = new ComboBox();
			level1SortButton = new Button();
			sortFieldLabel = new Label();
			sortOrderLabel = new Label();
			reportButton = new Button();
			reportBrowser = new WebBrowser();
			dateToolStrip = new ToolStrip();
			togglePanelButton = new ToolStripButton();
			operatorLabel = new ToolStripLabel();
			operatorComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			fromDateLabel = new ToolStripLabel();
			fromDatePicker = new ValdaLor.ToolStripEasyDateTime();
			toDateLabel = new ToolStripLabel();
			toDatePicker = new ValdaLor.ToolStripEasyDateTime();
			periodLabel = new ToolStripLabel();
			periodComboBox = new ToolStripComboBox();
			toolTip = new ToolTip(components);
			toggleToolbarsButton = new ToolStripButton();
			mainToolStrip.SuspendLayout();
			filterToolStrip.SuspendLayout();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			columnsStatusStrip.SuspendLayout();
			sortGroupBox.SuspendLayout();
			sortTableLayoutPanel.SuspendLayout();
			dateToolStrip.SuspendLayout();
			base.SuspendLayout();
			pageSetupButton.Image = Properties.Resources.PageSetupIcon();
			pageSetupButton.ImageTransparentColor = Color.Magenta;
            pageSetupButton.Name = StringTable.StringTable.GetText(411772);
			pageSetupButton.Size = new Size(101, 22);
			pageSetupButton.Text = StringTable.StringTable.GetText(441978);
			pageSetupButton.Click += pageSetupButton_Click;
			printPreviewButton.Image = Properties.Resources.PrintPreviewIcon();
			printPreviewButton.ImageTransparentColor = Color.Magenta;
            printPreviewButton.Name = StringTable.StringTable.GetText(411706);
			printPreviewButton.Size = new Size(87, 22);
			printPreviewButton.Text = StringTable.StringTable.GetText(442006);
			printPreviewButton.ToolTipText = StringTable.StringTable.GetText(442028);
			printPreviewButton.Click += printPreviewButton_Click;
			printButton.Image = Properties.Resources.PrintIcon();
			printButton.ImageTransparentColor = Color.Magenta;
            printButton.Name = StringTable.StringTable.GetText(442068);
			printButton.Size = new Size(49, 22);
			printButton.Text = StringTable.StringTable.GetText(442112);
			printButton.ToolTipText = StringTable.StringTable.GetText(442122);
			printButton.Click += printButton_Click;
			mainToolStrip.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			mainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				printButton,
				printPreviewButton,
				pageSetupButton,
				toolStripSeparator1,
				paperSizeComboBox,
				showReportButton,
				excelButton,
				pdfButton,
				toggleToolbarsButton
			});
			mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = StringTable.StringTable.GetText(411636);
			mainToolStrip.Size = new Size(1262, 25);
			mainToolStrip.TabIndex = 7;
			mainToolStrip.Text = StringTable.StringTable.GetText(411636);
            toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
			toolStripSeparator1.Size = new Size(6, 25);
            paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            paperSizeComboBox.FlatStyle = FlatStyle.Standard;
            paperSizeComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            paperSizeComboBox.Items.AddRange(new object[]
			{
				StringTable.StringTable.GetText(2302),
				StringTable.StringTable.GetText(3168)
			});
			paperSizeComboBox.Name = StringTable.StringTable.GetText(442150);
			paperSizeComboBox.Size = new Size(75, 25);
			showReportButton.Image = Properties.Resources.ShowReportIcon();
			showReportButton.ImageTransparentColor = Color.Magenta;
            showReportButton.Name = StringTable.StringTable.GetText(411660);
			showReportButton.Size = new Size(60, 22);
			showReportButton.Text = StringTable.StringTable.GetText(426504);
			showReportButton.ToolTipText = StringTable.StringTable.GetText(442190);
			showReportButton.Click += showReportButton_Click;
			excelButton.Image = Properties.Resources.ExcelIcon();
			excelButton.ImageTransparentColor = Color.Magenta;
            excelButton.Name = StringTable.StringTable.GetText(411920);
			excelButton.Size = new Size(102, 22);
			excelButton.Text = StringTable.StringTable.GetText(442222);
			excelButton.ToolTipText = StringTable.StringTable.GetText(442252);
			excelButton.Click += excelButton_Click;
			pdfButton.Image = Properties.Resources.PdfIcon();
			pdfButton.ImageTransparentColor = Color.Magenta;
            pdfButton.Name = StringTable.StringTable.GetText(412326);
			pdfButton.Size = new Size(92, 22);
			pdfButton.Text = StringTable.StringTable.GetText(442300);
			pdfButton.ToolTipText = StringTable.StringTable.GetText(442328);
			pdfButton.Click += pdfButton_Click;
			saveFileDialog.FileName = StringTable.StringTable.GetText(442374);
			saveFileDialog.Filter = StringTable.StringTable.GetText(25368);
			filterToolStrip.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			filterToolStrip.Items.AddRange(new ToolStripItem[]
			{
				fromLabel,
				fromComboBox,
				toLabel,
				toComboBox,
				currencyLabel,
				currencyComboBox,
				customerLabel,
				customerComboBox
			});
			filterToolStrip.Location = new Point(0, 25);
            filterToolStrip.Name = StringTable.StringTable.GetText(426582);
			filterToolStrip.Size = new Size(1262, 25);
			filterToolStrip.TabIndex = 12;
			filterToolStrip.Text = StringTable.StringTable.GetText(426582);
            fromLabel.Name = StringTable.StringTable.GetText(426830);
			fromLabel.Size = new Size(69, 22);
			fromLabel.Text = StringTable.StringTable.GetText(466480);
			fromComboBox.FlatStyle = FlatStyle.Standard;
			fromComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fromComboBox.HighlightMatches = false;
			fromComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            fromComboBox.Name = StringTable.StringTable.GetText(466506);
			fromComboBox.Size = new Size(150, 25);
            toLabel.Name = StringTable.StringTable.GetText(445768);
			toLabel.Size = new Size(77, 22);
			toLabel.Text = StringTable.StringTable.GetText(466534);
			toComboBox.FlatStyle = FlatStyle.Standard;
			toComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			toComboBox.HighlightMatches = false;
			toComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            toComboBox.Name = StringTable.StringTable.GetText(466560);
			toComboBox.Size = new Size(150, 25);
            currencyLabel.Name = StringTable.StringTable.GetText(466588);
			currencyLabel.Size = new Size(78, 22);
			currencyLabel.Text = StringTable.StringTable.GetText(442964);
			currencyComboBox.FlatStyle = FlatStyle.Standard;
			currencyComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			currencyComboBox.HighlightMatches = false;
			currencyComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            currencyComboBox.Name = StringTable.StringTable.GetText(431518);
			currencyComboBox.Size = new Size(150, 25);
            customerLabel.Name = StringTable.StringTable.GetText(443032);
			customerLabel.Size = new Size(45, 22);
			customerLabel.Text = StringTable.StringTable.GetText(442990);
			customerComboBox.DropDownHeight = 300;
			customerComboBox.DropDownWidth = 250;
			customerComboBox.FlatStyle = FlatStyle.Standard;
			customerComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			customerComboBox.HighlightMatches = false;
			customerComboBox.IntegralHeight = false;
			customerComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            customerComboBox.Name = StringTable.StringTable.GetText(443002);
			customerComboBox.Size = new Size(150, 25);
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new Point(0, 75);
            splitContainer.Name = StringTable.StringTable.GetText(2244);
			splitContainer.Panel1.Controls.Add(columnsCheckedListBox);
			splitContainer.Panel1.Controls.Add(columnsStatusStrip);
			splitContainer.Panel1.Controls.Add(sortGroupBox);
			splitContainer.Panel1.Controls.Add(reportButton);
			splitContainer.Panel1.RightToLeft = RightToLeft.Yes;
			splitContainer.Panel2.Controls.Add(reportBrowser);
			splitContainer.Panel2.RightToLeft = RightToLeft.Yes;
			splitContainer.Size = new Size(1262, 372);
			splitContainer.SplitterDistance = 193;
			splitContainer.TabIndex = 13;
			columnsCheckedListBox.Dock = DockStyle.Fill;
			columnsCheckedListBox.FormattingEnabled = true;
			columnsCheckedListBox.Items.AddRange(new object[]
			{
				StringTable.StringTable.GetText(7698),
				StringTable.StringTable.GetText(152402),
				StringTable.StringTable.GetText(152596),
				StringTable.StringTable.GetText(431498),
				StringTable.StringTable.GetText(427910),
				StringTable.StringTable.GetText(8590),
				StringTable.StringTable.GetText(151082),
				StringTable.StringTable.GetText(152384),
				StringTable.StringTable.GetText(206888),
				StringTable.StringTable.GetText(206914),
				StringTable.StringTable.GetText(11572),
				StringTable.StringTable.GetText(206860),
				StringTable.StringTable.GetText(466250),
				StringTable.StringTable.GetText(466274),
				StringTable.StringTable.GetText(466622),
				StringTable.StringTable.GetText(466306),
				StringTable.StringTable.GetText(466336),
				StringTable.StringTable.GetText(466360),
				StringTable.StringTable.GetText(466644),
				StringTable.StringTable.GetText(466392)
			});
			columnsCheckedListBox.Location = new Point(0, 171);
            columnsCheckedListBox.Name = StringTable.StringTable.GetText(33558);
			columnsCheckedListBox.Size = new Size(193, 179);
			columnsCheckedListBox.TabIndex = 10;
			columnsStatusStrip.Items.AddRange(new ToolStripItem[]
			{
				checkAllButton,
				uncheckAllButton,
				defaultColumnsButton,
				saveSettingsButton
			});
			columnsStatusStrip.Location = new Point(0, 350);
            columnsStatusStrip.Name = StringTable.StringTable.GetText(12156);
			columnsStatusStrip.ShowItemToolTips = true;
			columnsStatusStrip.Size = new Size(193, 22);
			columnsStatusStrip.TabIndex = 41;
			columnsStatusStrip.Text = StringTable.StringTable.GetText(12156);
			checkAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			checkAllButton.Image = Properties.Resources.CheckAllIcon();
			checkAllButton.ImageTransparentColor = Color.Magenta;
            checkAllButton.Name = StringTable.StringTable.GetText(12184);
			checkAllButton.Size = new Size(23, 20);
			checkAllButton.ToolTipText = StringTable.StringTable.GetText(12236);
			checkAllButton.Click += checkAllButton_Click;
			uncheckAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			uncheckAllButton.Image = Properties.Resources.UncheckAllIcon();
			uncheckAllButton.ImageTransparentColor = Color.Magenta;
            uncheckAllButton.Name = StringTable.StringTable.GetText(12260);
			uncheckAllButton.Size = new Size(23, 20);
			uncheckAllButton.ToolTipText = StringTable.StringTable.GetText(12316);
			uncheckAllButton.Click += uncheckAllButton_Click;
			defaultColumnsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			defaultColumnsButton.Image = Properties.Resources.DefaultColumnsIcon();
			defaultColumnsButton.ImageTransparentColor = Color.Magenta;
            defaultColumnsButton.Name = StringTable.StringTable.GetText(442670);
			defaultColumnsButton.Size = new Size(23, 20);
			defaultColumnsButton.ToolTipText = StringTable.StringTable.GetText(33738);
			defaultColumnsButton.Click += defaultColumnsButton_Click;
			saveSettingsButton.Alignment = ToolStripItemAlignment.Right;
			saveSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			saveSettingsButton.Image = Properties.Resources.SaveSettingsIcon();
			saveSettingsButton.ImageTransparentColor = Color.Magenta;
            saveSettingsButton.Name = StringTable.StringTable.GetText(442730);
			saveSettingsButton.Size = new Size(23, 20);
			saveSettingsButton.ToolTipText = StringTable.StringTable.GetText(442772);
			saveSettingsButton.Click += saveSettingsButton_Click;
			sortGroupBox.AutoSize = true;
			sortGroupBox.Controls.Add(sortTableLayoutPanel);
			sortGroupBox.Dock = DockStyle.Top;
			sortGroupBox.Location = new Point(0, 60);
            sortGroupBox.Name = StringTable.StringTable.GetText(442400);
			sortGroupBox.Size = new Size(193, 111);
			sortGroupBox.TabIndex = 40;
			sortGroupBox.TabStop = false;
			sortGroupBox.Text = StringTable.StringTable.GetText(442424);
			sortTableLayoutPanel.AutoSize = true;
			sortTableLayoutPanel.ColumnCount = 2;
			sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
			sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			sortTableLayoutPanel.Controls.Add(level2SortButton, 1, 2);
			sortTableLayoutPanel.Controls.Add(level1ComboBox, 0, 1);
			sortTableLayoutPanel.Controls.Add(level2ComboBox, 0, 2);
			sortTableLayoutPanel.Controls.Add(level1SortButton, 1, 1);
			sortTableLayoutPanel.Controls.Add(sortFieldLabel, 0, 0);
			sortTableLayoutPanel.Controls.Add(sortOrderLabel, 1, 0);
			sortTableLayoutPanel.Dock = DockStyle.Fill;
			sortTableLayoutPanel.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 178);
			sortTableLayoutPanel.Location = new Point(3, 17);
			sortTableLayoutPanel.Margin = new Padding(1);
            sortTableLayoutPanel.Name = StringTable.StringTable.GetText(442446);
			sortTableLayoutPanel.Padding = new Padding(0, 3, 0, 3);
			sortTableLayoutPanel.RowCount = 3;
			sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			sortTableLayoutPanel.Size = new Size(187, 91);
			sortTableLayoutPanel.TabIndex = 23;
			level2SortButton.Dock = DockStyle.Fill;
			level2SortButton.Image = Properties.Resources.ArrowUp();
			level2SortButton.Location = new Point(1, 59);
			level2SortButton.Margin = new Padding(1);
            level2SortButton.Name = StringTable.StringTable.GetText(442470);
			level2SortButton.Size = new Size(48, 28);
			level2SortButton.TabIndex = 32;
			level2SortButton.UseVisualStyleBackColor = true;
			level2SortButton.Click += level2SortButton_Click;
			level1ComboBox.Dock = DockStyle.Fill;
			level1ComboBox.DropDownHeight = 300;
			level1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			level1ComboBox.DropDownWidth = 142;
			level1ComboBox.FormattingEnabled = true;
			level1ComboBox.IntegralHeight = false;
			level1ComboBox.Location = new Point(51, 29);
			level1ComboBox.Margin = new Padding(1);
            level1ComboBox.Name = StringTable.StringTable.GetText(442492);
			level1ComboBox.Size = new Size(135, 22);
			level1ComboBox.TabIndex = 30;
			level2ComboBox.Dock = DockStyle.Fill;
			level2ComboBox.DropDownHeight = 300;
			level2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			level2ComboBox.FormattingEnabled = true;
			level2ComboBox.IntegralHeight = false;
			level2ComboBox.Location = new Point(51, 59);
			level2ComboBox.Margin = new Padding(1);
            level2ComboBox.Name = StringTable.StringTable.GetText(442512);
			level2ComboBox.Size = new Size(135, 22);
			level2ComboBox.TabIndex = 29;
			level1SortButton.Dock = DockStyle.Fill;
			level1SortButton.Image = Properties.Resources.ArrowUp();
			level1SortButton.Location = new Point(1, 29);
			level1SortButton.Margin = new Padding(1);
            level1SortButton.Name = StringTable.StringTable.GetText(442532);
			level1SortButton.Size = new Size(48, 28);
			level1SortButton.TabIndex = 31;
			level1SortButton.UseVisualStyleBackColor = true;
			level1SortButton.Click += level1SortButton_Click;
			sortFieldLabel.Dock = DockStyle.Fill;
            sortFieldLabel.Location = new Point(53, 3);
            sortFieldLabel.Name = StringTable.StringTable.GetText(442554);
			sortFieldLabel.Size = new Size(131, 25);
			sortFieldLabel.TabIndex = 34;
			sortFieldLabel.Text = StringTable.StringTable.GetText(442572);
			sortFieldLabel.TextAlign = ContentAlignment.MiddleCenter;
			sortOrderLabel.AutoSize = true;
			sortOrderLabel.Dock = DockStyle.Fill;
			sortOrderLabel.Location = new Point(1, 4);
			sortOrderLabel.Margin = new Padding(1);
            sortOrderLabel.Name = StringTable.StringTable.GetText(442590);
			sortOrderLabel.Size = new Size(48, 23);
			sortOrderLabel.TabIndex = 35;
			sortOrderLabel.Text = StringTable.StringTable.GetText(442610);
			sortOrderLabel.TextAlign = ContentAlignment.MiddleCenter;
			reportButton.Dock = DockStyle.Top;
			reportButton.Image = Properties.Resources.ReportButtonIcon();
			reportButton.ImageAlign = ContentAlignment.MiddleLeft;
			reportButton.Location = new Point(0, 0);
            reportButton.Name = StringTable.StringTable.GetText(442624);
			reportButton.Size = new Size(193, 60);
			reportButton.TabIndex = 39;
			reportButton.Text = StringTable.StringTable.GetText(442646);
			reportButton.UseVisualStyleBackColor = true;
			reportButton.Click += showReportButton_Click;
			reportBrowser.Dock = DockStyle.Fill;
			reportBrowser.Location = new Point(0, 0);
			reportBrowser.MinimumSize = new Size(20, 20);
            reportBrowser.Name = StringTable.StringTable.GetText(3080);
			reportBrowser.Size = new Size(1065, 372);
			reportBrowser.TabIndex = 9;
			dateToolStrip.Items.AddRange(new ToolStripItem[]
			{
				togglePanelButton,
				operatorLabel,
				operatorComboBox,
				fromDateLabel,
				fromDatePicker,
				toDateLabel,
				toDatePicker,
				periodLabel,
				periodComboBox
			});
			dateToolStrip.Location = new Point(0, 50);
            dateToolStrip.Name = StringTable.StringTable.GetText(442848);
			dateToolStrip.Size = new Size(1262, 25);
			dateToolStrip.TabIndex = 14;
			dateToolStrip.Text = StringTable.StringTable.GetText(442848);
			togglePanelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			togglePanelButton.Image = Properties.Resources.CollapsePanel();
			togglePanelButton.ImageTransparentColor = Color.Magenta;
            togglePanelButton.Name = StringTable.StringTable.GetText(442872);
			togglePanelButton.Size = new Size(23, 22);
			togglePanelButton.Click += togglePanelButton_Click;
            operatorLabel.Name = StringTable.StringTable.GetText(445802);
			operatorLabel.Size = new Size(30, 22);
			operatorLabel.Text = StringTable.StringTable.GetText(445836);
			operatorComboBox.DropDownHeight = 300;
			operatorComboBox.FlatStyle = FlatStyle.Standard;
			operatorComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			operatorComboBox.HighlightMatches = false;
			operatorComboBox.IntegralHeight = false;
			operatorComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            operatorComboBox.Name = StringTable.StringTable.GetText(445850);
			operatorComboBox.Size = new Size(120, 25);
            fromDateLabel.Name = StringTable.StringTable.GetText(426606);
			fromDateLabel.Size = new Size(45, 22);
			fromDateLabel.Text = StringTable.StringTable.GetText(426764);
			fromDatePicker.BackColor = SystemColors.Window;
			fromDatePicker.CalendarRightToLeft = RightToLeft.Yes;
			fromDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			fromDatePicker.Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fromDatePicker.ForeColor = SystemColors.WindowText;
            fromDatePicker.Name = StringTable.StringTable.GetText(426806);
			fromDatePicker.RightToLeft = RightToLeft.No;
			fromDatePicker.Size = new Size(100, 22);
			fromDatePicker.UsePersianFormat = true;
            toDateLabel.Name = StringTable.StringTable.GetText(426730);
			toDateLabel.Size = new Size(44, 22);
			toDateLabel.Text = StringTable.StringTable.GetText(426864);
			toDatePicker.BackColor = SystemColors.Window;
			toDatePicker.CalendarRightToLeft = RightToLeft.Yes;
			toDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			toDatePicker.Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			toDatePicker.ForeColor = SystemColors.WindowText;
            toDatePicker.Name = StringTable.StringTable.GetText(426906);
			toDatePicker.RightToLeft = RightToLeft.No;
			toDatePicker.Size = new Size(100, 22);
			toDatePicker.UsePersianFormat = true;
            periodLabel.Name = StringTable.StringTable.GetText(426926);
			periodLabel.Size = new Size(58, 22);
			periodLabel.Text = StringTable.StringTable.GetText(426960);
			periodComboBox.AutoSize = false;
			periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			periodComboBox.FlatStyle = FlatStyle.Standard;
			periodComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f);
			periodComboBox.Items.AddRange(new object[]
			{
				StringTable.StringTable.GetText(427010),
				StringTable.StringTable.GetText(427026),
				StringTable.StringTable.GetText(427046),
				StringTable.StringTable.GetText(427068),
				StringTable.StringTable.GetText(427088),
				StringTable.StringTable.GetText(426786),
				StringTable.StringTable.GetText(426886),
				StringTable.StringTable.GetText(427108)
			});
            periodComboBox.Name = StringTable.StringTable.GetText(427132);
			periodComboBox.Size = new Size(80, 22);
			periodComboBox.SelectedIndexChanged += periodComboBox_SelectedIndexChanged;
			toggleToolbarsButton.Alignment = ToolStripItemAlignment.Right;
			toggleToolbarsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toggleToolbarsButton.Image = Properties.Resources.ArrowUp();
			toggleToolbarsButton.ImageScaling = ToolStripItemImageScaling.None;
			toggleToolbarsButton.ImageTransparentColor = Color.Magenta;
            toggleToolbarsButton.Name = StringTable.StringTable.GetText(418492);
			toggleToolbarsButton.Size = new Size(23, 22);
			toggleToolbarsButton.Click += toggleToolbarsButton_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1262, 447);
			base.Controls.Add(splitContainer);
			base.Controls.Add(dateToolStrip);
			base.Controls.Add(filterToolStrip);
			base.Controls.Add(mainToolStrip);
            base.Icon = (Icon)componentResourceManager.GetObject(StringTable.StringTable.GetText(27296));
			base.KeyPreview = true;
            base.Name = StringTable.StringTable.GetText(466666);
            Text = StringTable.StringTable.GetText(151658);
			Load += TransferECReportForm_Load;
			KeyDown += TransferECReportForm_KeyDown;
			mainToolStrip.ResumeLayout(false);
			mainToolStrip.PerformLayout();
			filterToolStrip.ResumeLayout(false);
			filterToolStrip.PerformLayout();
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel1.PerformLayout();
			splitContainer.Panel2.ResumeLayout(false);
			splitContainer.ResumeLayout(false);
			columnsStatusStrip.ResumeLayout(false);
			columnsStatusStrip.PerformLayout();
			sortGroupBox.ResumeLayout(false);
			sortGroupBox.PerformLayout();
			sortTableLayoutPanel.ResumeLayout(false);
			sortTableLayoutPanel.PerformLayout();
			dateToolStrip.ResumeLayout(false);
			dateToolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Value pair stored directly in the filter combo boxes; ToString returns Name, so the
		/// lists display the name while ShowReport reads Id for the condition.
		/// </summary>
		private struct ReportItem
		{
			public int Id;

			public string Name;

			public override string ToString()
			{
				return Name;
			}
		}
	}
}
