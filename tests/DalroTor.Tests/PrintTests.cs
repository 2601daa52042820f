extern alias dalrotor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using OfficeOpenXml;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;
using WebBrowser = dalrotor::System.Windows.Forms.WebBrowser;

namespace DalroTor.Tests
{
    [Collection("Database")]
    public class PrintTests
    {
        public PrintTests()
        {
            AppHarness.BehindLicenceCheck();
            Assert.True(AppHarness.LogIn("1", "1"));
        }

        private static void Execute(string sql, params object[] values)
        {
            Utils.OpenConnection();
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
        }

        private static object Scalar(string sql)
        {
            Utils.OpenConnection();
            object value = new OleDbCommand(sql, AccessDatabase.connection).ExecuteScalar();
            AccessDatabase.connection.Close();
            return value;
        }

        private static T Get<T>(object form, string field)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(form);
            }
            throw new MissingFieldException(field);
        }

        [Fact]
        public void BuyInvoiceSavedThroughItsFormStopsAtThePrintFormsHiddenQuery()
        {
            Execute("INSERT INTO Customer (CustomerGuid, Name, Family, LegalType) VALUES (7, 'صرافی', 'نور', 1)");
            Execute("INSERT INTO Erson (Erson, LegalType, Name) VALUES (5, 1, 'رضا احمدی')");
            Execute("INSERT INTO [Transaction] (Store, CustomerGuid, Name, Name2) VALUES (3, 3, 'دلار', 'واحد')");
            using (var watcher = new DialogWatcher())
            using (var form = new Factor.BuyECAddForm(0, ""))
            {
                form.Show();
                Application.DoEvents();
                Get<ComboBox>(form, "cmbPerson").SelectedIndex = 0;
                Get<ComboBox>(form, "cmbCustomer").SelectedIndex = 0;
                Get<ComboBox>(form, "cmbStore").SelectedIndex = 0;
                Get<TextBox>(form, "txtAmount").Text = "100";
                Get<TextBox>(form, "txtPrice").Text = "4";
                // After the save the handler sends the automatic SMS, whose query is the SMS's own
                // Persian text: that throws after the record is saved, as its comment says.
                Exception sms = Record.Exception(() => AppHarness.Invoke(form, "btnOK_Click"));
                Assert.Contains("شماره", sms?.Message ?? "");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("1|5|3|7|100.0|4.0", Scalar("SELECT AccessID || '|' || Erson || '|' || Store || '|' || CustomerGuid || '|' || Weight || '|' || Cash FROM BuyEC"));
            int id = Convert.ToInt32(Scalar("SELECT ID FROM BuyEC"));
            // Both layouts (1: the report text, 2: the print document) read the invoice through
            // CreateSql, which is made only of hidden texts: the query fails before any document.
            foreach (int layout in new[] { 1, 2 })
            {
                using (var print = new Factor.FactorECPrintForm(id, layout, DocTypes.BuyFactor))
                {
                    Exception error = Record.Exception(() => Get<ToolStripComboBox>(print, "paperToolStripComboBox").SelectedIndex = 0);
                    Assert.NotNull(error);
                    Assert.Contains("194688", error.Message);
                    Assert.Equal("", Get<WebBrowser>(print, "webBrowser").DocumentText);
                }
            }
        }

        [Fact]
        public void TransferPrintStopsAtItsFirstColumnAsItReadsATableTheTransferSaveDoesNotWrite()
        {
            // The row TransferECAddForm's INSERT writes is put in here.
            Execute("INSERT INTO Transfer (ID, tType, CoinName, tDate, tDesc, FromBankCPI, ToBankCPI, CoinMagh, ECMagh, FromBankCPIValue, FromBankCPIMagh, ToBankCPIValue, ToBankCPIMagh, Tuser) VALUES (?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                1, 1, DateTime.Today, "انتقال", 1, 2, 10.0, 2.5, 1, 4.0, 0, 0.0, 1);
            // Both layouts read dalrotor_trans joined to dalrotor_info, which no save writes, and
            // do not check Read(): the first column read throws before any document.
            foreach (int layout in new[] { 1, 2 })
            {
                using (var print = new Factor.TransferECPrintForm(1, layout))
                {
                    Exception error = Record.Exception(() => Get<ToolStripComboBox>(print, "cbPaper").SelectedIndex = 0);
                    Assert.IsType<InvalidOperationException>(error);
                    Assert.Contains("No data exists", error.Message);
                    Assert.Equal("", Get<WebBrowser>(print, "wbBrowser").DocumentText);
                }
            }
        }

        [Fact]
        public void ReceiptSavedThroughItsFormIsNotFoundByTheFinancialPrint()
        {
            Execute("INSERT INTO peoples (id, full_name, telephone) VALUES (4, 'مریم کاظمی', '0912')");
            Execute("INSERT INTO category (id, title) VALUES (2, 'سکه')");
            Execute("INSERT INTO coloses (id, name, coloKind) VALUES (6, 'بهار آزادی', 2)");
            using (var watcher = new DialogWatcher())
            using (var form = new Financial.ReceiveECAddForm(0))
            {
                form.Show();
                Application.DoEvents();
                Get<ComboBox>(form, "cmb_peoples").SelectedIndex = 0;
                Get<TextBox>(form, "txt_count").Text = "3";
                Get<TextBox>(form, "txt_description").Text = "دریافت سکه";
                // The SMS sent after the save is queried by a hidden text: it throws once the row is in.
                Exception sms = Record.Exception(() => AppHarness.Invoke(form, "btn_ok_Click"));
                Assert.Contains("6101881", sms?.Message ?? "");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Bound by position: suporsher gets the person's shown name, suporsher_name the item's;
            // the count passes through the box's hidden Format text.
            Assert.Equal("1|4|مریم کاظمی - 0912|دریافت سکه|6|بهار آزادی|1", Scalar("SELECT code || '|' || idp || '|' || suporsher || '|' || description || '|' || idc || '|' || suporsher_name || '|' || khososiat FROM moshtari WHERE id = 1"));
            // ReceiveECListForm prints the row by its id, but FinancialPrintForm reads Transactions5,
            // which no save writes: the first column read throws before any document.
            foreach (PrintTypes mode in new[] { PrintTypes.A5, PrintTypes.Thermal })
            {
                using (var print = new Financial.FinancialPrintForm(1, mode, FinanceTypes.Received))
                {
                    Exception error = Record.Exception(() => AppHarness.Invoke(print, "WaraniForm_Load"));
                    Assert.IsType<InvalidOperationException>(error);
                    Assert.Contains("No data exists", error.Message);
                    Assert.Equal("", Get<WebBrowser>(print, "wbMain").DocumentText);
                }
            }
        }

        [Fact]
        public void TellReportDocumentExportsToPdfAndExcel()
        {
            Execute("INSERT INTO Tell (DistDate, iSack, iNumber, iBookID, iError, iCount) VALUES (?, 41, 7, 'دفتر-الف', 'پارگی', 3)", DateTime.Today);
            Execute("INSERT INTO Tell (DistDate, iSack, iNumber, iBookID, iError, iCount) VALUES (?, 42, 8, 'دفتر-ب', 'خط', 5)", DateTime.Today);
            using (var report = new Report.TellReportForm())
            {
                report.Show();
                Application.DoEvents();
                AppHarness.Invoke(report, "EasyClick_Click");
                string document = Get<WebBrowser>(report, "webBrowser1").DocumentText;
                Assert.Contains("دفتر-الف", document);
                Assert.Contains("دفتر-ب", document);
                Assert.Contains("پارگی", document);

                string pdf = Path.Combine(Path.GetTempPath(), "tell-report-" + Guid.NewGuid().ToString("N") + ".pdf");
                Utils.WritePdf(document, pdf);
                byte[] head = new byte[4];
                using (FileStream s = File.OpenRead(pdf))
                    s.Read(head, 0, 4);
                Assert.Equal("%PDF", Encoding.ASCII.GetString(head));
                string png = Environment.GetEnvironmentVariable("PRINT_TESTS_PNG");
                if (png != null)
                    Process.Start("pdftoppm", "-png -r 60 -f 1 -l 1 \"" + pdf + "\" \"" + png + "\"").WaitForExit();
                File.Delete(pdf);

                // The form's Excel button asks for a file in a modal dialog: its export call is
                // made here with what the button passes.
                var headers = Get<List<string>>(report, "ColumnNamesForReport");
                var rows = Get<List<string[]>>(report, "ColumnValuesforReport");
                string xlsx = Path.Combine(Path.GetTempPath(), "tell-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
                Utils.ExportExcel(xlsx, headers, rows);
                using (var package = new ExcelPackage(new FileInfo(xlsx)))
                {
                    var sheet = package.Workbook.Worksheets[1];
                    Assert.Equal(3, sheet.Dimension.End.Row);
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < headers.Count; c++)
                            Assert.Equal(rows[r][c] ?? "", sheet.Cells[r + 2, c + 1].Text);
                    Assert.Contains("دفتر-الف", sheet.Cells[2, 1, 3, headers.Count].Text + string.Join("|", rows[0]));
                }
                File.Delete(xlsx);
            }
        }
    }
}
