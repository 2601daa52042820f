using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalroTor.About;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    /// <summary>
    /// The About area's forms that can work without the maker's servers.
    /// </summary>
    public class FormsDTests
    {
        [Fact]
        public void HistoryFormShowsTheRunningVersionAndItsHistory()
        {
            // Entries newer than the running assembly are not required to appear in the text.
            Version current = typeof(HistoryForm).Assembly.GetName().Version;
            using (var form = new HistoryForm())
            {
                form.Show();
                string text = form.Controls.OfType<TextBox>().Single().Text;
                Assert.Contains("نسخه فعلی: " + current, text);
                // Each entry's first item is parsed by Version, so it must be a dotted version
                // string or the constructor throws.
                foreach (string[] version in HistoryForm.Versions.Where(v => new Version(v[0]) <= current))
                {
                    Assert.Contains("نسخه " + version[0], text);
                    Assert.Contains(version[1], text);
                }
            }
        }

        [Fact]
        public void PdfFormShowsEachPageAsAnImage()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            // The page break puts the two paragraphs on two pages.
            Utils.WritePdf("<html><body><p style='page-break-after:always'>یک</p><p>دو</p></body></html>", file);
            try
            {
                using (var form = new PdfForm(file, "راهنما"))
                {
                    form.Show();
                    // DoEvents runs the messages queued by Show before the pages are counted.
                    Application.DoEvents();
                    var pages = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<PictureBox>().ToList();
                    Assert.Equal("راهنما", form.Text);
                    Assert.Equal(2, pages.Count);
                    // A4 at 96 dpi: taller than wide.
                    Assert.True(pages[0].Image.Height > pages[0].Image.Width && pages[0].Image.Width > 700);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PdfFormSaysSoWhenTheFileIsMissing()
        {
            // A missing file must give a message naming the path, and no pages.
            using (var form = new PdfForm("/nonexistent/guide.pdf", "راهنما"))
            {
                form.Show();
                Label message = form.Controls.OfType<Label>().Single();
                Assert.True(message.Visible);
                Assert.Contains("/nonexistent/guide.pdf", message.Text);
                Assert.Empty(form.Controls.OfType<FlowLayoutPanel>().Single().Controls);
            }
        }
    }
}
