using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DalroTor.Properties;
using ReceiptPrinting;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Report
{
    /// <summary>
    /// The pattern of the report forms, shared by PersonReportForm and UserLogReportForm: a
    /// checklist of columns, two sort levels, the rows rendered through
    /// PrintTemplates.RenderReportWithFooter into the browser, print, preview, page setup, Excel
    /// and PDF. A report names its columns, its query and its title.
    /// </summary>
    public abstract class ColumnReportForm : LocalForm
    {
        /// <summary>
        /// Per column: its title, the reader field ("" for the row number) and the SQL expression
        /// it sorts by.
        /// </summary>
        protected abstract string[][] ReportColumns { get; }

        /// <summary>
        /// The title is asked for at each render, so it reflects the filters as they stand at that
        /// moment.
        /// </summary>
        protected abstract string ReportTitle();

        /// <summary>
        /// The report's query, ending in the given ORDER BY clause.
        /// </summary>
        protected abstract OleDbCommand CreateCommand(string orderBy);

        /// <summary>
        /// The default is the field's plain text. DBNull gives "".
        /// </summary>
        protected virtual string FormatCell(OleDbDataReader reader, string field)
        {
            return reader[field].ToString();
        }

        protected ToolStrip filterToolStrip;
        private List<string> columnHeaders;
        private List<string[]> reportRows;
        private ToolStrip mainToolStrip;
        private ToolStripComboBox paperComboBox;
        private CheckedListBox columnsCheckedListBox;
        private ComboBox sort1ComboBox;
        private ComboBox sort2ComboBox;
        private CheckBox sort1DescCheckBox;
        private CheckBox sort2DescCheckBox;
        private WebBrowser reportBrowser;

        /// <summary>
        /// Derived constructors run after this one, so filterToolStrip already exists when they add
        /// their filters. This Load handler is subscribed first, so it runs before theirs.
        /// </summary>
        protected ColumnReportForm()
        {
            InitializeComponent();
            Load += ColumnReportForm_Load;
        }

        private void ColumnReportForm_Load(object sender, EventArgs e)
        {
            ControlTools.SetFormFont(this);
            paperComboBox.SelectedIndex = Utils.DisplayData.PaperSize == 1 ? 1 : 0;
            foreach (string[] column in ReportColumns)
            {
                columnsCheckedListBox.Items.Add(column[0], true);
                // The row-number column (empty field) cannot be sorted, so the sort lists leave it
                // out.
                if (column[1] != "")
                {
                    sort1ComboBox.Items.Add(column[0]);
                    sort2ComboBox.Items.Add(column[0]);
                }
            }
            // This requires at least one sortable column; with none, setting index 0 throws.
            sort1ComboBox.SelectedIndex = 0;
            // The second sort level takes the second sortable column, or the first when there is
            // only one. Seven sortable columns give index 1; one gives 0.
            sort2ComboBox.SelectedIndex = Math.Min(1, sort2ComboBox.Items.Count - 1);
        }

        private string SortExpression(ComboBox combo, CheckBox desc)
        {
            // Columns are found by title, so titles must be unique. An unmatched title gives null,
            // and reading from it throws.
            string[] column = Array.Find(ReportColumns, c => c[0] == combo.Text);
            return column[2] + (desc.Checked ? " DESC" : "");
        }

        protected void ShowReport()
        {
            if (columnsCheckedListBox.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show("حداقل یک ستون را برای گزارش انتخاب کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            List<string[]> columns = new List<string[]>();
            columnHeaders = new List<string>();
            reportRows = new List<string[]>();
            foreach (object title in columnsCheckedListBox.CheckedItems)
            {
                columns.Add(Array.Find(ReportColumns, c => c[0] == (string)title));
                columnHeaders.Add((string)title);
            }
            Utils.OpenConnection();
            // Both sort levels are always applied, even when they name the same column.
            OleDbDataReader reader = CreateCommand(" ORDER BY " + SortExpression(sort1ComboBox, sort1DescCheckBox) + ", " + SortExpression(sort2ComboBox, sort2DescCheckBox)).ExecuteReader();
            while (reader.Read())
            {
                // The row number is the count before this row is added: the first row gets 1.
                // Cells follow the order of the checked columns.
                reportRows.Add(columns.ConvertAll(c => c[1] == "" ? (reportRows.Count + 1).ToString() : FormatCell(reader, c[1])).ToArray());
            }
            reader.Close();
            AccessDatabase.connection.Close();
            // The flag is true for every paper choice except A5 (index 1).
            reportBrowser.DocumentText = PrintTemplates.RenderReportWithFooter(ReportTitle(), columnHeaders, reportRows, null, paperComboBox.SelectedIndex != 1, null);
        }

        private void ExportExcel()
        {
            // columnHeaders stays null until the first report is shown. A refused ShowReport
            // leaves the previous report in place.
            if (columnHeaders == null)
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "فایل اکسل (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Utils.ExportExcel(dialog.FileName, columnHeaders, reportRows);
                }
            }
        }

        private void ExportPdf()
        {
            if (reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.ExportPdf(reportBrowser);
        }

        private void ColumnReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl shortcuts are handled. KeyPreview lets the form see them before the
            // focused control does.
            if (!e.Control)
                return;
            if (e.KeyCode == Keys.R)
                ShowReport();
            else if (e.KeyCode == Keys.P)
                reportBrowser.ShowPrintDialog();
            else if (e.KeyCode == Keys.Q)
                reportBrowser.ShowPrintPreviewDialog();
            else if (e.KeyCode == Keys.X)
                ExportExcel();
            else if (e.KeyCode == Keys.T)
                ExportPdf();
        }

        private void AddButton(string text, Image image, Action click)
        {
            mainToolStrip.Items.Add(new ToolStripButton(text, image, (s, e) => click()));
        }

        private void InitializeComponent()
        {
            reportBrowser = new WebBrowser { Dock = DockStyle.Fill };
            mainToolStrip = new ToolStrip();
            AddButton("نمایش گزارش", Resources.ShowReport, ShowReport);
            AddButton("چاپ", Resources.Print, () => reportBrowser.ShowPrintDialog());
            AddButton("پیش نمایش", Resources.PrintPreview, () => reportBrowser.ShowPrintPreviewDialog());
            AddButton("تنظیم صفحه", Resources.PageSetup, () => reportBrowser.ShowPageSetupDialog());
            AddButton("اکسل", Resources.Excel, ExportExcel);
            AddButton("PDF", Resources.Pdf, ExportPdf);
            paperComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            paperComboBox.Items.AddRange(new object[] { "A4", "A5" });
            mainToolStrip.Items.Add(paperComboBox);
            filterToolStrip = new ToolStrip();

            columnsCheckedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            sort1ComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(6, 20), Width = 120 };
            sort2ComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(6, 48), Width = 120 };
            sort1DescCheckBox = new CheckBox { Text = "نزولی", Location = new Point(132, 20), AutoSize = true };
            sort2DescCheckBox = new CheckBox { Text = "نزولی", Location = new Point(132, 48), AutoSize = true };
            GroupBox sortGroupBox = new GroupBox { Text = "مرتب سازی بر حسب", Dock = DockStyle.Top, Height = 80 };
            sortGroupBox.Controls.AddRange(new Control[] { sort1ComboBox, sort1DescCheckBox, sort2ComboBox, sort2DescCheckBox });

            SplitContainer splitContainer = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, SplitterDistance = 200 };
            splitContainer.Panel1.Controls.Add(columnsCheckedListBox);
            splitContainer.Panel1.Controls.Add(sortGroupBox);
            splitContainer.Panel2.Controls.Add(reportBrowser);

            ClientSize = new Size(1000, 550);
            Controls.Add(splitContainer);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            KeyPreview = true;
            KeyDown += ColumnReportForm_KeyDown;
        }
    }
}
