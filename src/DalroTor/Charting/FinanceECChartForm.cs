/*
 * Fills the filter combos from the database when the form loads. On request, it builds a
 * date-bounded query from the chosen filters, reads dated amounts and groups them through
 * Chart.GetChartData by the chosen draw type. The result is shown in the embedded browser as HTML,
 * either as a chart or as a numbered table. Each report rebuilds lst and lst2, and the Excel
 * export reuses them, so an export always reflects the last report shown. Every database step
 * opens the shared connection through Utils.OpenConnection and closes it after its reader.
 * Choosing a main code reloads the detail combo, and Ctrl shortcuts in the browser repeat the
 * toolbar actions.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using App.Receipts;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DalroTor.Properties;
using PersianDateUtilities;
using ReceiptPrinting;

#endregion

namespace DalroTor.Charting
{
    public partial class FinanceECChartForm : LocalForm
    {
        /// <summary>
        /// Header lines of the last report: a fixed first entry, one entry for the chosen draw
        /// type, then a line built around the comment combo's text.
        /// </summary>
        List<string> lst;
        /// <summary>
        /// One three-cell row per chart point: the 1-based row number, the period label and the
        /// formatted amount.
        /// </summary>
        List<string[]> lst2;

        public FinanceECChartForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Runs after InitializeComponent, because the controls must exist before their fonts
            // can be set.
            ControlTools.SetFormFont(this);
        }

        void FinanceECChartForm_Load(object sender, EventArgs e)
        {
            // Setting these indexes fires any handlers wired in the designer. For example,
            // tsmiNBelow at 0 enables the chart model combo, and tscMT at 0 maps to Column in
            // GetChartModel.
            tsmiNBelow.SelectedIndex = 0;
            tscMT.SelectedIndex = 0;
            tsmiDrawType.SelectedIndex = 1;
            tsmiLMonth.SelectedIndex = 0;

            // PaperSize 1 picks Letter (index 1) and 2 picks A4. Any other value leaves tscPS
            // unselected, which ShowReport still treats as A4, because only index 1 clears isA4.
            if (Utils.DisplayData.PaperSize == 1)
            {
                tscPS.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                tscPS.SelectedIndex = 0;
            }

            // Defaults to the month ending today. A DateLanguage of 1 turns off the Persian format
            // on both pickers.
            tscSTBefore1.Value = DateTime.Today.AddMonths(-1);
            tscEDBefore1.Value = DateTime.Today;
            if (Utils.DisplayData.DateLanguage == 1)
            {
                tscSTBefore1.UsePersianFormat = false;
                tscEDBefore1.UsePersianFormat = false;
            }
            // Index 4 is above 0, so tscPeriod_SelectedIndexChanged runs and Utils.SetDates
            // overwrites the two dates just set.
            tscPeriod.SelectedIndex = 4;

            string pwithoutsep = "";

            // With PersonSeparation 2, only rows whose withoutSep is 0 are offered.
            if (Utils.DisplayData.PersonSeparation == 2)
            {
                pwithoutsep = " and d.withoutSep=0";
            }

            // Placeholders sit at index 0, and ShowReport applies a filter only when SelectedIndex
            // is above 0. tscComment gets a second fixed entry at index 1, which does count as a
            // filter value.
            TschgMainCmbCode.Items.Add("{کلیه حسابها}");
            tscAccount.Items.Add("{همه حسابداران}");
            tscComment.Items.Add("{همه شرحها}");
            tscComment.Items.Add("{تشریحی ها}");

            Utils.OpenConnection();

            // Each active row becomes a comboitem. The combo displays Name through ToString, while
            // Id is kept for the report filter.
            string sql = "select id,Code,Comment from dlDetailFull as d where Act=1 " + pwithoutsep + " order by Code,Comment";
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            OleDbDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                comboitem w = new comboitem();

                w.Id = (int)rdr["id"];
                w.Name = rdr["Code"].ToString();
                TschgMainCmbCode.Items.Add(w);
            }

            rdr.Close();

            sql = "select id,Code+' '+Description as com from hsbAccess as d where Act=1 order by Code+' '+Description";
            cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                comboitem w = new comboitem();

                w.Id = (int)rdr["id"];
                w.Name = rdr["com"].ToString();
                tscAccount.Items.Add(w);
            }

            rdr.Close();
            // The shared connection is closed here, so any later query must reopen it first.
            AccessDatabase.Connection.Close();

            // Selecting index 0 on TschgMainCmbCode fires TsChgMainCmbSelectedIndexChanged. That
            // handler reopens the connection and fills tscDetail for the first time.
            tscComment.SelectedIndex = 0;
            TschgMainCmbCode.SelectedIndex = 0;
            tscAccount.SelectedIndex = 0;
        }

        void tsbPrint_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        void tsbPrintPrw_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        void tsbPageSet_Click(object sender, EventArgs e)
        {
            browser.ShowPageSetupDialog();
        }

        void tsbShow_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Builds the filters, title and header lines, queries and groups the data, then renders
        /// either a chart or a table into the browser.
        /// </summary>
        void ShowReport()
        {
            // tsmiLMonth picks which of two date fields is used. The choice drives both the text
            // swap in the query and the column passed to Utils.GetDateCmd.
            string dateField = StringTable.StringTable.GetText(78204);
            switch (tsmiLMonth.SelectedIndex)
            {
                case 0:
                    dateField = StringTable.StringTable.GetText(78204);
                    break;
                case 1:
                    dateField = StringTable.StringTable.GetText(78214);
                    break;
            }

            DateTime? startDate = tscSTBefore1.Value;
            DateTime? endDate = tscEDBefore1.Value;

            // Fresh lists on every run keep the export in step with the report now shown.
            lst = new List<string>();
            lst2 = new List<string[]>();

            string commentFilter = "";
            string commentTitle = "";
            // If anything inside a try block throws, that filter and its title stay empty, and the
            // report runs without that filter.
            if (tscComment.SelectedIndex > 0)
            {
                try
                {
                    // The comment filter embeds the selected entry's display text between two
                    // fixed fragments. The title gets the same text.
                    commentFilter = StringTable.StringTable.GetText(434426) + tscComment.SelectedItem?.ToString() + StringTable.StringTable.GetText(434456);
                    commentTitle = StringTable.StringTable.GetText(654222) + tscComment.SelectedItem?.ToString();
                }
                catch
                {
                }
            }

            string accountFilter = "";
            string accountTitle = "";
            if (TschgMainCmbCode.SelectedIndex > 0)
            {
                try
                {
                    // Entries past index 0 are comboitems added in the Load handler. Id goes into
                    // the filter and Name goes into the title.
                    comboitem item = (comboitem)TschgMainCmbCode.SelectedItem;
                    accountFilter = StringTable.StringTable.GetText(654250) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    accountTitle = StringTable.StringTable.GetText(443976) + item.Name;
                }
                catch
                {
                }
            }

            string detailFilter = "";
            string detailTitle = "";
            if (tscDetail.SelectedIndex > 0)
            {
                try
                {
                    // Detail entries past index 0 are the comboitems added by
                    // TsChgMainCmbSelectedIndexChanged.
                    comboitem item = (comboitem)tscDetail.SelectedItem;
                    detailFilter = StringTable.StringTable.GetText(444068) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    detailTitle = StringTable.StringTable.GetText(444118) + item.Name;
                }
                catch
                {
                }
            }

            string accountantFilter = "";
            string accountantTitle = "";
            if (tscAccount.SelectedIndex > 0)
            {
                try
                {
                    comboitem item = (comboitem)tscAccount.SelectedItem;
                    accountantFilter = StringTable.StringTable.GetText(444004) + item.Id.ToString() + StringTable.StringTable.GetText(72864);
                    accountantTitle = StringTable.StringTable.GetText(444046) + item.Name;
                }
                catch
                {
                }
            }

            Chart.ChartModel chartModel = GetChartModel();

            // The title joins the base title, each active filter title, and the from and to dates
            // converted to Persian digits.
            string title = GetReportTitle() + commentTitle + accountTitle + detailTitle + accountantTitle;
            if (startDate.HasValue)
            {
                title = title + StringTable.StringTable.GetText(654318) + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(startDate.Value));
            }
            if (endDate.HasValue)
            {
                title = title + StringTable.StringTable.GetText(444236) + DateFormatter.ToPersianDigits(DateFormatter.FormatDateByLanguage(endDate.Value));
            }

            bool isA4 = true;
            if (tscPS.SelectedIndex == 1)
            {
                isA4 = false;
            }

            // Builds the header lines: a fixed first line, the text for the chosen draw type, then
            // the comment line.
            lst.Add(StringTable.StringTable.GetText(7698));
            if (tsmiDrawType.SelectedIndex == 0)
            {
                lst.Add(StringTable.StringTable.GetText(10546));
            }
            else if (tsmiDrawType.SelectedIndex == 1)
            {
                lst.Add(StringTable.StringTable.GetText(10526));
            }
            else if (tsmiDrawType.SelectedIndex == 2)
            {
                lst.Add(StringTable.StringTable.GetText(654346));
            }
            else if (tsmiDrawType.SelectedIndex == 3)
            {
                lst.Add(StringTable.StringTable.GetText(654356));
            }
            lst.Add(StringTable.StringTable.GetText(27996) + tscComment.Text + StringTable.StringTable.GetText(7514));

            Utils.OpenConnection();

            // The filters are concatenated between the two fixed query parts. When the second date
            // field is chosen, every occurrence of the first field's text in the query is
            // replaced.
            string sql = StringTable.StringTable.GetText(657140) + commentFilter + detailFilter + accountFilter + accountantFilter + StringTable.StringTable.GetText(657610);
            if (dateField == StringTable.StringTable.GetText(78214))
            {
                sql = sql.Replace(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(78214));
            }

            // Utils.GetDateCmd receives the date column with a suffix and both bounds, so the date
            // range is applied there.
            OleDbCommand cmd = Utils.GetDateCmd(sql, dateField + StringTable.StringTable.GetText(445596), startDate, endDate);
            OleDbDataReader rdr = cmd.ExecuteReader();

            List<ChartData> rawData = new List<ChartData>();
            while (rdr.Read())
            {
                // Each field is read as text and then parsed. A value that doesn't parse as a date
                // or a double throws out of ShowReport.
                ChartData data = new ChartData(DateTime.Parse(rdr[StringTable.StringTable.GetText(654912)].ToString()), double.Parse(rdr[StringTable.StringTable.GetText(654936)].ToString()));
                rawData.Add(data);
            }

            rdr.Close();
            AccessDatabase.Connection.Close();

            // Chart.GetChartData takes a 1-based type, so draw type indexes 0 to 3 are passed as 1
            // to 4. The picker values are the same dates held in startDate and endDate.
            List<ChartData> chartData = Chart.GetChartData(tsmiDrawType.SelectedIndex + 1, rawData, tscSTBefore1.Value, tscEDBefore1.Value);

            // For example, the first monthly point becomes {"1", month label, formatted amount}.
            // The label source follows the draw type: date, month, season or year.
            for (int i = 0; i < chartData.Count; i++)
            {
                string[] row = new string[3];
                row[0] = (i + 1).ToString();

                if (tsmiDrawType.SelectedIndex == 0)
                {
                    row[1] = DateFormatter.FormatDateByLanguage(chartData[i].date);
                }
                else if (tsmiDrawType.SelectedIndex == 1)
                {
                    // With DateLanguage 1 the group is spelled out; otherwise it is formatted.
                    if (Utils.DisplayData.DateLanguage == 1)
                    {
                        row[1] = DateFormatter.SpellHundredsGroup(chartData[i].month);
                    }
                    else
                    {
                        row[1] = DateFormatter.FormatMonthGroup(chartData[i].month);
                    }
                }
                else if (tsmiDrawType.SelectedIndex == 2)
                {
                    if (Utils.DisplayData.DateLanguage == 1)
                    {
                        row[1] = DateFormatter.SpellTensGroup(chartData[i].season);
                    }
                    else
                    {
                        row[1] = DateFormatter.FormatOrdinalTensGroup(chartData[i].season);
                    }
                }
                else if (tsmiDrawType.SelectedIndex == 3)
                {
                    row[1] = chartData[i].year.ToString();
                }

                row[2] = Utils.ToNumberString(chartData[i].amount, true);
                lst2.Add(row);
            }

            // tsmiNBelow index 0 selects the chart, which needs at least three points. For
            // example, a range covering only two months with monthly grouping shows a message and
            // leaves the browser unchanged.
            if (tsmiNBelow.SelectedIndex == 0)
            {
                if (chartData.Count < 3)
                {
                    string message = GetTooFewPointsMessage();
                    MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
                else
                {
                    browser.Refresh();
                    // One fixed text is removed from the title for the chart, and the draw type is
                    // again passed 1-based.
                    browser.DocumentText = ReceiptBuilder.BuildChartReport(title.Replace(StringTable.StringTable.GetText(426504), ""), lst, chartData, isA4, chartModel, tsmiDrawType.SelectedIndex + 1);
                }
            }
            else
            {
                browser.Refresh();
                // The table view passes null for the extra argument and uses the rows in lst2.
                browser.DocumentText = PrintTemplates.RenderReport(title, lst, lst2, null, isA4);
            }
        }

        /// <summary>
        /// Returns the notice for the chosen draw type, or an empty string when no draw type is
        /// selected.
        /// </summary>
        string GetTooFewPointsMessage()
        {
            string message = "";
            if (tsmiDrawType.SelectedIndex == 0)
            {
                message = StringTable.StringTable.GetText(654962);
            }
            else if (tsmiDrawType.SelectedIndex == 1)
            {
                message = StringTable.StringTable.GetText(655180);
            }
            else if (tsmiDrawType.SelectedIndex == 2)
            {
                message = StringTable.StringTable.GetText(655398);
            }
            else if (tsmiDrawType.SelectedIndex == 3)
            {
                message = StringTable.StringTable.GetText(655612);
            }
            return message;
        }

        /// <summary>
        /// Maps tscMT indexes 1 to 6 to the listed models. Index 0, or any other value including
        /// -1, gives Column.
        /// </summary>
        Chart.ChartModel GetChartModel()
        {
            Chart.ChartModel model = Chart.ChartModel.Column;
            if (tscMT.SelectedIndex == 1)
            {
                model = Chart.ChartModel.Line;
            }
            else if (tscMT.SelectedIndex == 2)
            {
                model = Chart.ChartModel.Bar;
            }
            else if (tscMT.SelectedIndex == 3)
            {
                model = Chart.ChartModel.Area;
            }
            else if (tscMT.SelectedIndex == 4)
            {
                model = Chart.ChartModel.Scatter;
            }
            else if (tscMT.SelectedIndex == 5)
            {
                model = Chart.ChartModel.Pie;
            }
            else if (tscMT.SelectedIndex == 6)
            {
                model = Chart.ChartModel.Pie3D;
            }
            return model;
        }

        void ToolStripButton1Click(object sender, EventArgs e)
        {
            // Export needs a shown report and header lines. Once ShowReport has built the header,
            // lst always holds at least its fixed first entry.
            if (browser.DocumentText == "" || lst.Count == 0)
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The header lines and the table rows of the last report are written to the
                    // chosen file.
                    Utils.ExportExcel(sfd.FileName, lst, lst2);
                }
            }
        }

        void TsbSavePdfClick(object sender, EventArgs e)
        {
            if (browser.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارشی را نمایش دهید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Exports whatever document the browser currently holds, whether chart or table.
            Utils.ExportPdf(browser);
        }

        void tscPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 leaves the dates for manual entry. Any other index lets Utils.SetDates fill
            // both bounds through the ref arguments.
            if (tscPeriod.SelectedIndex > 0)
            {
                DateTime? f1 = DateTime.Today;
                DateTime? f2 = DateTime.Today;

                Utils.SetDates(tscPeriod.SelectedIndex, ref f1, ref f2);

                tscSTBefore1.Value = f1;
                tscEDBefore1.Value = f2;
            }
        }

        string GetReportTitle()
        {
            // Combines fixed text with the visible text of the draw type and the date field
            // combos.
            return StringTable.StringTable.GetText(655830) + tsmiDrawType.Text + StringTable.StringTable.GetText(3554) + tsmiLMonth.Text;
        }

        /// <summary>
        /// Rebuilds the detail list for the chosen main code. The placeholder at index 0 adds no
        /// code filter, so all details are listed.
        /// </summary>
        void TsChgMainCmbSelectedIndexChanged(object sender, EventArgs e)
        {
            string pwithoutsep = "";
            if (Utils.DisplayData.PersonSeparation == 2)
            {
                pwithoutsep = StringTable.StringTable.GetText(655860);
            }

            string codeFilter = "";
            if (TschgMainCmbCode.SelectedIndex > 0)
            {
                try
                {
                    comboitem item = (comboitem)TschgMainCmbCode.SelectedItem;
                    codeFilter = StringTable.StringTable.GetText(655914) + item.Id.ToString();
                }
                catch
                {
                }
            }

            tscDetail.Items.Clear();
            // A text placeholder at index 0 keeps ShowReport's SelectedIndex > 0 check from
            // casting it to comboitem.
            tscDetail.Items.Add(StringTable.StringTable.GetText(433706));

            Utils.OpenConnection();

            string sql = StringTable.StringTable.GetText(655982) + codeFilter + pwithoutsep + StringTable.StringTable.GetText(656466);
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            OleDbDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                comboitem w = new comboitem();

                w.Id = (int)rdr[StringTable.StringTable.GetText(78590)];
                w.Name = rdr[StringTable.StringTable.GetText(153076)].ToString();
                // With ShowMobile 2, a non-empty value from that column is appended to the shown
                // name.
                if (Utils.DisplayData.ShowMobile == 2 && rdr[StringTable.StringTable.GetText(120442)].ToString() != "")
                {
                    w.Name = w.Name + StringTable.StringTable.GetText(95334) + rdr[StringTable.StringTable.GetText(120442)].ToString();
                }
                tscDetail.Items.Add(w);
            }

            rdr.Close();
            AccessDatabase.Connection.Close();

            // Resetting to the placeholder clears any earlier detail choice, so a stale Id can't
            // reach the report filter.
            tscDetail.SelectedIndex = 0;
        }

        void TsmiNBelowSelectedIndexChanged(object sender, EventArgs e)
        {
            // The chart model matters only for chart output (index 0), so the model combo is
            // disabled for the table view.
            if (tsmiNBelow.SelectedIndex == 0)
            {
                tslblMT.Enabled = true;
                tscMT.Enabled = true;
            }
            else
            {
                tslblMT.Enabled = false;
                tscMT.Enabled = false;
            }
        }

        void tsbHide_Click(object sender, EventArgs e)
        {
            // ts1's visibility is the toggle state. Both filter strips hide or show together,
            // while the print strip stays visible.
            if (ts1.Visible)
            {
                tsbHide.Image = Resources.ShowToolbars;
                ts2.Visible = false;
                ts1.Visible = false;
            }
            else
            {
                tsbHide.Image = Resources.HideToolbars;
                ts2.Visible = true;
                ts1.Visible = true;
            }
        }

        void BrowserPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The shortcuts call the same handlers as the toolbar: R shows the report, P prints, Q
            // opens the preview, X exports to Excel and T saves a PDF.
            if (e.Control && e.KeyCode == Keys.R)
            {
                ShowReport();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                browser.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                browser.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ToolStripButton1Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                TsbSavePdfClick(sender, e);
            }
        }
    }
}
