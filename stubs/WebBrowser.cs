// Stand-in for System.Windows.Forms.WebBrowser (the HTML renderer). Mono's has no engine here, so
// DocumentText reads back "". This one keeps the document, shows its text in a read-only text view,
// raises DocumentCompleted when DocumentText is set, and its print, preview and page-setup calls do
// nothing. PDF export (Utils.ExportPdf) converts the kept document with wkhtmltopdf.
using System.Drawing;
using System.Net;
using System.IO;
using System.Text;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private readonly TextBox view;
        private string documentText = "";

        public WebBrowser()
        {
            view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Both;
            view.BackColor = Color.White;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public string DocumentText
        {
            get
            {
                return documentText;
            }
            set
            {
                documentText = value ?? "";
                view.Text = documentText;
                DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
            }
        }

        public void Navigate(string urlString)
        {
            Uri uri = File.Exists(urlString) ? new Uri(Path.GetFullPath(urlString)) : new Uri(urlString);
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                DocumentText = client.DownloadString(uri);
            }
        }

        public void ShowPrintDialog()
        {
        }

        public void ShowPrintPreviewDialog()
        {
        }

        public void ShowPageSetupDialog()
        {
        }
    }
}
