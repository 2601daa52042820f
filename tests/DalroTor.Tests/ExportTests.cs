using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    public class ExportTests
    {
        const string Page = "<html dir=\"rtl\"><body><h3>گزارش خرید و فروش</h3><table border=\"1\">"
            + "<tr><th>شماره</th><th>شخص</th><th>مبلغ</th></tr><tr><td>12</td><td>رضا احمدی</td><td>1,250,000</td></tr>"
            + "</table><img src=\"/nonexistent/logo.png\"></body></html>";

        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        // The program's assembly declares its own System.Windows.Forms.WebBrowser (the stand-in),
        // which the test assembly cannot name beside the framework's, so it is reached by reflection.
        static Control NewBrowser(out Type type)
        {
            type = typeof(Utils).Assembly.GetType("System.Windows.Forms.WebBrowser");
            return (Control)Activator.CreateInstance(type);
        }

        [Fact]
        public void BrowserKeepsDocumentAndRaisesDocumentCompleted()
        {
            Type type;
            Control wb = NewBrowser(out type);
            int completed = 0;
            type.GetEvent("DocumentCompleted").AddEventHandler(wb, new WebBrowserDocumentCompletedEventHandler((s, e) => completed++));
            type.GetProperty("DocumentText").SetValue(wb, Page);
            Assert.Equal(Page, type.GetProperty("DocumentText").GetValue(wb));
            Assert.Equal(1, completed);
        }

        [Fact]
        public void PdfWriterConvertsTheBrowserDocument()
        {
            Type type;
            Control wb = NewBrowser(out type);
            type.GetProperty("DocumentText").SetValue(wb, Page);
            string path = TempFile(".pdf");
            try
            {
                Utils.WritePdf((string)type.GetProperty("DocumentText").GetValue(wb), path);
                byte[] head = new byte[4];
                using (FileStream s = File.OpenRead(path))
                {
                    s.Read(head, 0, 4);
                }
                Assert.Equal("%PDF", Encoding.ASCII.GetString(head));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ExcelExportWritesHeadersAndRows()
        {
            string path = TempFile(".xlsx");
            try
            {
                var headers = new List<string> { "شماره", "شخص", "مبلغ" };
                Utils.ExportExcel(path, headers, new List<string[]> { new[] { "1", "قدیمی", "5" } });
                // A second export to the same file replaces it rather than opening the old workbook.
                Utils.ExportExcel(path, headers, new List<string[]> { new[] { "12", "رضا احمدی", "1,250,000" }, new[] { "13", "مریم" } });
                using (var package = new ExcelPackage(new FileInfo(path)))
                {
                    Assert.Equal(1, package.Workbook.Worksheets.Count);
                    var sheet = package.Workbook.Worksheets[1];
                    Assert.Equal("مبلغ", sheet.Cells[1, 3].Text);
                    Assert.Equal("رضا احمدی", sheet.Cells[2, 2].Text);
                    Assert.Equal("1,250,000", sheet.Cells[2, 3].Text);
                    Assert.Equal("مریم", sheet.Cells[3, 2].Text);
                    Assert.Equal(3, sheet.Dimension.End.Row);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
