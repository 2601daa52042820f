using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace DalroTor.About
{
    /// <summary>
    /// Shows a PDF file (the licence text, the user guide) in a tab. Mono has no PDF viewer
    /// control, so the pages are turned into images with pdftoppm (poppler-utils) and shown one
    /// under another.
    /// </summary>
    public class PdfForm : LocalForm
    {
        private readonly string file;
        private FlowLayoutPanel pnlPages;
        private Label lblMessage;

        public PdfForm(string file, string title)
        {
            InitializeComponent();
            // A name without a folder is looked for beside the program.
            this.file = Path.Combine(Application.StartupPath, file);
            Text = title;
        }

        private void PdfForm_Load(object sender, EventArgs e)
        {
            if (!File.Exists(file))
            {
                ShowMessage("فایل یافت نشد: " + file);
                return;
            }
            // A new folder for each load keeps pages of different files apart. The finally block
            // removes it, including after the early return on a failed exit code.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var info = new ProcessStartInfo("pdftoppm", "-png -r 96 \"" + file + "\" \"" + Path.Combine(folder, "page") + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardError = true;
                // Process.Start throws when pdftoppm is not installed, and the catch below shows
                // that as a message.
                using (Process process = Process.Start(info))
                {
                    // Standard error is read to its end before WaitForExit. Otherwise a full pipe
                    // could block pdftoppm and this wait would never return.
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        ShowMessage("نمایش فایل ممکن نشد: " + error.Trim());
                        return;
                    }
                }
                // pdftoppm pads the page numbers to one width, so the names sort in page order.
                foreach (string page in Directory.GetFiles(folder, "*.png").OrderBy(p => p, StringComparer.Ordinal))
                {
                    using (Image image = Image.FromFile(page))
                    {
                        var box = new PictureBox();
                        // The page is copied because Image.FromFile keeps its file locked until
                        // disposed. That lock would stop the folder from being deleted.
                        box.Image = new Bitmap(image);
                        box.Size = image.Size;
                        box.Margin = new Padding(10);
                        pnlPages.Controls.Add(box);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage("نمایش فایل ممکن نشد: " + ex.Message);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private void ShowMessage(string text)
        {
            lblMessage.Text = text;
            lblMessage.Visible = true;
        }

        private void InitializeComponent()
        {
            pnlPages = new FlowLayoutPanel();
            lblMessage = new Label();
            SuspendLayout();

            pnlPages.AutoScroll = true;
            pnlPages.BackColor = Color.Gray;
            pnlPages.Dock = DockStyle.Fill;
            pnlPages.FlowDirection = FlowDirection.TopDown;
            pnlPages.RightToLeft = RightToLeft.No;
            pnlPages.WrapContents = false;
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Size = new Size(800, 30);
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Visible = false;

            ClientSize = new Size(820, 600);
            Controls.Add(pnlPages);
            Controls.Add(lblMessage);
            Font = new Font("Tahoma", 9F);
            Name = "PdfForm";
            Load += PdfForm_Load;
            ResumeLayout(false);
        }
    }
}
