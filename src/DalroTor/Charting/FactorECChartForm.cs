using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using App.Receipts;
using Common;
using DalroTor.Properties;
using PersianDateUtilities;
using ReceiptPrinting;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Charting
{
    /// <summary>
    /// Chart of the buy or sell invoices over time (sibling of FinanceECChartForm): the invoice
    /// totals, or their count, summed by day, month, season or year in a date range, drawn by
    /// ReceiptBuilder.BuildChartReport or listed as a table.
    /// </summary>
    public class FactorECChartForm : LocalForm
    {
        /// <summary>
        /// Per invoice kind, the date and amount of each invoice as the buy and sell lists show
        /// them.
        /// </summary>
        private static readonly string[] kindQueries =
        {
            "SELECT DocDate AS D, ECPrice AS A FROM ViewFactorBuyEC",
            "SELECT CreatedDate AS D, TotalAmount AS A FROM Factor_Sell_EC_Main"
        };

        /// <summary>
        /// This is the column each kind is filtered on, at the same index as kindQueries. The
        /// filter uses the source column, not the alias D.
        /// </summary>
        private static readonly string[] kindDateFields = { "DocDate", "CreatedDate" };

        /// <summary>
        /// The order matches the items of modelComboBox, whose index picks the model.
        /// </summary>
        private static readonly Chart.ChartModel[] models =
        {
            Chart.ChartModel.Column, Chart.ChartModel.Line, Chart.ChartModel.Bar, Chart.ChartModel.Area,
            Chart.ChartModel.Scatter, Chart.ChartModel.Pie, Chart.ChartModel.Pie3D
        };

        private List<string> columnHeaders;
        private List<string[]> rows;

        private ToolStrip mainToolStrip;
        private ToolStrip filterToolStrip;
        private ToolStripComboBox kindComboBox;
        private ToolStripComboBox valueComboBox;
        private ToolStripComboBox periodKindComboBox;
        private ToolStripComboBox modelComboBox;
        private ToolStripComboBox outputComboBox;
        private ToolStripComboBox paperComboBox;
        private ToolStripComboBox periodComboBox;
        private ToolStripEasyDateTime fromDate;
        private ToolStripEasyDateTime toDate;
        private WebBrowser browser;

        public FactorECChartForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void FactorECChartForm_Load(object sender, EventArgs e)
        {
            kindComboBox.SelectedIndex = valueComboBox.SelectedIndex = modelComboBox.SelectedIndex = outputComboBox.SelectedIndex = 0;
            // The report is monthly by default.
            periodKindComboBox.SelectedIndex = 1;
            // PaperSize 1 selects A5; any other value selects A4.
            paperComboBox.SelectedIndex = Utils.DisplayData.PaperSize == 1 ? 1 : 0;
            periodComboBox.SelectedIndex = 0;
            // The default range is the last six months up to today.
            fromDate.Value = DateTime.Today.AddMonths(-6);
            toDate.Value = DateTime.Today;
            if (Utils.DisplayData.DateLanguage == 1)
            {
                // DateLanguage 1 is the case PeriodText treats as gregorian, so the pickers drop
                // the Persian format.
                fromDate.UsePersianFormat = toDate.UsePersianFormat = false;
            }
        }

        /// <summary>
        /// This labels one period in the table. The case order matches periodKindComboBox: day,
        /// month, season, year.
        /// </summary>
        private string PeriodText(ChartData data)
        {
            bool gregorian = Utils.DisplayData.DateLanguage == 1;
            switch (periodKindComboBox.SelectedIndex)
            {
                case 0:
                    return DateFormatter.FormatDateByLanguage(data.date);
                case 1:
                    return gregorian ? DateFormatter.SpellHundredsGroup(data.month) : DateFormatter.FormatMonthGroup(data.month);
                case 2:
                    return gregorian ? DateFormatter.SpellTensGroup(data.season) : DateFormatter.FormatOrdinalTensGroup(data.season);
                default:
                    return data.year.ToString();
            }
        }

        private void ShowReport()
        {
            int kind = kindComboBox.SelectedIndex;
            bool count = valueComboBox.SelectedIndex == 1;
            List<ChartData> raw = new List<ChartData>();
            Utils.OpenConnection();
            OleDbDataReader reader = Utils.GetDateCmd(kindQueries[kind], kindDateFields[kind], fromDate.Value, toDate.Value).ExecuteReader();
            while (reader.Read())
            {
                // In count mode each invoice adds 1, so the sum for a period is its number of
                // invoices.
                raw.Add(new ChartData((DateTime)reader["D"], count ? 1 : Convert.ToDouble(reader["A"])));
            }
            reader.Close();
            AccessDatabase.connection.Close();

            // GetChartData takes the period kind 1-based (1 is day, 4 is year), hence the +1. The
            // same value goes to BuildChartReport.
            List<ChartData> chartData = Chart.GetChartData(periodKindComboBox.SelectedIndex + 1, raw, fromDate.Value, toDate.Value);
            string title = kindComboBox.Text + " (" + valueComboBox.Text + "، " + periodKindComboBox.Text + ")";
            if (fromDate.Value.HasValue)
                title += " از تاریخ " + DateFormatter.FormatDateByLanguage(fromDate.Value.Value);
            if (toDate.Value.HasValue)
                title += " تا تاریخ " + DateFormatter.FormatDateByLanguage(toDate.Value.Value);
            columnHeaders = new List<string> { "ردیف", periodKindComboBox.Text, valueComboBox.Text };
            rows = new List<string[]>();
            foreach (ChartData data in chartData)
            {
                // Row numbers start at 1, because rows.Count is read before the add.
                rows.Add(new[] { (rows.Count + 1).ToString(), PeriodText(data), Utils.ToNumberString(data.amount, !count) });
            }
            // Any index but 1, which is A5, is printed as A4.
            bool isA4 = paperComboBox.SelectedIndex != 1;
            if (outputComboBox.SelectedIndex == 1)
            {
                browser.DocumentText = PrintTemplates.RenderReport(title, columnHeaders, rows, null, isA4);
            }
            else if (chartData.Count < 3)
            {
                MessageBoxFa.Show("برای رسم نمودار دست کم سه دوره لازم است؛ بازه تاریخ را بزرگ تر کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                browser.DocumentText = ReceiptBuilder.BuildChartReport(title, columnHeaders, chartData, isA4, models[modelComboBox.SelectedIndex], periodKindComboBox.SelectedIndex + 1);
            }
        }

        private void ExportExcel()
        {
            // columnHeaders is first set by ShowReport, so null means no report has been built
            // yet.
            if (browser.DocumentText == "" || columnHeaders == null)
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "فایل اکسل (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Utils.ExportExcel(dialog.FileName, columnHeaders, rows);
                }
            }
        }

        private void ExportPdf()
        {
            if (browser.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.ExportPdf(browser);
        }

        private void periodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is manual: the dates stay as the user set them.
            if (periodComboBox.SelectedIndex > 0)
            {
                // Both dates start at today, and SetDates moves them according to the chosen
                // index.
                DateTime? from = DateTime.Today;
                DateTime? to = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref from, ref to);
                fromDate.Value = from;
                toDate.Value = to;
            }
        }

        private void FactorECChartForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts work only with Ctrl. KeyPreview lets the form see keys before the focused
            // control does.
            if (!e.Control)
                return;
            if (e.KeyCode == Keys.R)
                ShowReport();
            else if (e.KeyCode == Keys.P)
                browser.ShowPrintDialog();
            else if (e.KeyCode == Keys.Q)
                browser.ShowPrintPreviewDialog();
            else if (e.KeyCode == Keys.X)
                ExportExcel();
            else if (e.KeyCode == Keys.T)
                ExportPdf();
        }

        private static ToolStripComboBox NewCombo(params object[] items)
        {
            var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(items);
            return combo;
        }

        private void InitializeComponent()
        {
            browser = new WebBrowser { Dock = DockStyle.Fill };
            paperComboBox = NewCombo("A4", "A5");
            mainToolStrip = new ToolStrip();
            mainToolStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripButton("نمایش", Resources.ShowReport, (s, e) => ShowReport()),
                new ToolStripButton("چاپ", Resources.Print, (s, e) => browser.ShowPrintDialog()),
                new ToolStripButton("پیش نمایش", Resources.PrintPreview, (s, e) => browser.ShowPrintPreviewDialog()),
                new ToolStripButton("تنظیم صفحه", Resources.PageSetup, (s, e) => browser.ShowPageSetupDialog()),
                new ToolStripButton("اکسل", Resources.Excel, (s, e) => ExportExcel()),
                new ToolStripButton("PDF", Resources.Pdf, (s, e) => ExportPdf()),
                paperComboBox
            });

            kindComboBox = NewCombo("فاکتورهای خرید", "فاکتورهای فروش");
            valueComboBox = NewCombo("مبلغ", "تعداد");
            periodKindComboBox = NewCombo("روزانه", "ماهانه", "فصلی", "سالانه");
            modelComboBox = NewCombo("ستونی", "خطی", "میله ای", "سطحی", "نقطه ای", "دایره ای", "دایره ای سه بعدی");
            outputComboBox = NewCombo("نمودار", "جدول");
            outputComboBox.SelectedIndexChanged += (s, e) => modelComboBox.Enabled = outputComboBox.SelectedIndex == 0;
            periodComboBox = NewCombo("دستی", "امروز", "دیروز", "این هفته", "هفته قبل", "این ماه", "ماه قبل", "امسال");
            periodComboBox.SelectedIndexChanged += periodComboBox_SelectedIndexChanged;
            fromDate = new ToolStripEasyDateTime { Size = new Size(125, 22) };
            toDate = new ToolStripEasyDateTime { Size = new Size(125, 22) };
            filterToolStrip = new ToolStrip();
            filterToolStrip.Items.AddRange(new ToolStripItem[]
            {
                kindComboBox, valueComboBox, new ToolStripLabel("دوره:"), periodKindComboBox, new ToolStripLabel("نمایش:"), outputComboBox, modelComboBox,
                new ToolStripLabel("از تاریخ:"), fromDate, new ToolStripLabel("تا تاریخ:"), toDate, periodComboBox
            });

            ClientSize = new Size(1100, 600);
            Controls.Add(browser);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            KeyPreview = true;
            Name = "FactorECChartForm";
            Text = "نمودار فاکتورهای خرید و فروش";
            Load += FactorECChartForm_Load;
            KeyDown += FactorECChartForm_KeyDown;
        }
    }
}
