extern alias dalrotor;
using System;
using System.Collections.Generic;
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
            // Each test starts logged in with user "1" and password "1".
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

        private static T Get<T>(object form, string field)
        {
            // GetField never returns a base class's private fields, so each base type is searched
            // in turn.
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(form);
            }
            throw new MissingFieldException(field);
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
                // This click fills webBrowser1 and the column lists that the Excel export is given
                // below.
                AppHarness.Invoke(report, "EasyClick_Click");
                string document = Get<WebBrowser>(report, "webBrowser1").DocumentText;
                Assert.Contains("دفتر-الف", document);
                Assert.Contains("دفتر-ب", document);
                Assert.Contains("پارگی", document);

                string pdf = Path.Combine(Path.GetTempPath(), "tell-report-" + Guid.NewGuid().ToString("N") + ".pdf");
                Utils.WritePdf(document, pdf);
                // The first four bytes must be the PDF signature "%PDF".
                byte[] head = new byte[4];
                using (FileStream s = File.OpenRead(pdf))
                    s.Read(head, 0, 4);
                Assert.Equal("%PDF", Encoding.ASCII.GetString(head));
                File.Delete(pdf);

                // The form's Excel button asks for a file in a modal dialog: its export call is
                // made here with what the button passes.
                var headers = Get<List<string>>(report, "ColumnNamesForReport");
                var rows = Get<List<string[]>>(report, "ColumnValuesforReport");
                string xlsx = Path.Combine(Path.GetTempPath(), "tell-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
                Utils.ExportExcel(xlsx, headers, rows);
                using (var package = new ExcelPackage(new FileInfo(xlsx)))
                {
                    // EPPlus numbers the worksheet collection from 1 here.
                    var sheet = package.Workbook.Worksheets[1];
                    // One header row plus the two inserted rows gives a last row of 3.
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
