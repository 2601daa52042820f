/*
 * Zips a database file into the temp folder and sends it either by FTP upload or as an email
 * attachment, showing progress and closing the form with a dialog result. The constructor used
 * picks the mode and stores connection settings in fields; on Load the bar is reset and the timer
 * started, and its first tick stops it and runs the chosen transfer on the UI thread. FTP finishes
 * inside the tick, which logs and closes; mail is sent asynchronously and SendCompletedCallback
 * logs and closes. The path field carries the zip name from ZipFile into the log entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Ionic.Zip;
using System.Net.Mail;
using ValdaLor.Controls;
using SwaeoA7x5FVaEiLqbf;


namespace DalroTor.Backup
{
    public partial class WebBackupLoadingForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Set only by the constructors to "ftp" or "mail"; selects the branch taken in
        /// timer1_Tick.
        /// </summary>
        private string mode;
        /// <summary>
        /// In FTP mode the normalized base URI; in mail mode the SMTP host name.
        /// </summary>
        private string site;
        private int port;
        private bool ssl;
        private string user;
        private string pass;
        private string mailSender;
        private string mailReceiver;
        private bool manual;
        /// <summary>
        /// Name of the last zip created, with no folder, set by UploadFile or SendMail and read
        /// when building log descriptions.
        /// </summary>
        private string path;
        public WebBackupLoadingForm(string site, string user, string pass, bool manual)
        {
            InitializeComponent();
            mode = "ftp";
            this.user = user;
            this.pass = pass;
            if (site.ToLower().StartsWith("ftp://")) this.site = site; else this.site = "ftp://" + site;
            if (!this.site.EndsWith("/")) this.site += "/";
            this.manual = manual;
        }
        public WebBackupLoadingForm(string smtpServer, int port, bool ssl,
            string user, string pass, string mailSender, string mailReceiver, bool manual)
        {
            InitializeComponent();
            mode = "mail";
            this.site = smtpServer;
            this.port = port;
            this.ssl = ssl;
            this.user = user;
            this.pass = pass;
            this.mailSender = mailSender;
            this.mailReceiver = mailReceiver;
            this.manual = manual;
        }

        private void WebBackupLoadingForm_Load(object sender, EventArgs e)
        {
            // A maximum of 1 lets the mail callback show completion by setting Value to 1;
            // UploadFile replaces it with the file length.
            progressBar1.Value = 0;
            progressBar1.Maximum = 1;
            // The transfer waits for the first tick, 1000 ms after Load, so the form is already
            // visible.
            timer1.Start();
        }

        private string ZipFile()
        {
            // The returned name has no folder; every caller joins it to Generic.Smart.TempFolder
            // by plain concatenation, as Save does below.
            string filename = AppSession.backupFNameWithoutExt + "_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".zip";
            using (ZipFile zip = new ZipFile())
            {
                string file = System.IO.Path.Combine(AppSession.ExecutableDirectory, AppSession.ServerAddress + ".mdb");
                // An empty directory inside the archive puts the .mdb file at the zip root.
                zip.AddFile(file, "");
                zip.Save(Generic.Smart.TempFolder + filename);
            }
            return filename;
        }

        private void UploadFile(string uri, string user, string pass)
        {
            path = ZipFile();
            // The remote file gets the same name as the local zip, appended to the site URI that
            // ends with "/".
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri + path);
            request.Credentials = new NetworkCredential(user, pass);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.KeepAlive = true;
            request.UseBinary = true;
            using (FileStream fileStream = File.OpenRead(Generic.Smart.TempFolder + path))
            {
                using (Stream requestStream = request.GetRequestStream())
                {
                    progressBar1.Invoke(new MethodInvoker(delegate
                        { progressBar1.Maximum = (int)fileStream.Length; }));
                    byte[] buffer = new byte[10240];
                    int read;
                    while ((read = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        requestStream.Write(buffer, 0, read);
                        progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Value = (int)fileStream.Position; }));
                    }
                }
            }
        }

        private void SendMail(string smtpServer, int port, bool ssl,
            string user, string pass, string mailSender, string mailReceiver)
        {
            path = ZipFile();
            MailMessage message = new MailMessage();
            message.To.Add(mailReceiver);
            message.From = new MailAddress(mailSender);
            // Persian long date with Persian digits, used in both the subject and the HTML title.
            string date = PersianDateUtilities.DateFormatter.ToPersianDigits(PersianDateUtilities.DateFormatter.FormatPersianDateLong(DateTime.Now));
            message.Subject = "DalroTor Backup @ " + AppSession.WalletFilePath + " @ " + date;
            string body = @"
<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"">
<html lang=""rtl"">
    <head>
        <title>DalroTor Backup @ " + date + " @ " + AppSession.WalletFilePath + @"</title>
    </head>
    <body dir=""rtl"">
</body>
</html>";
            message.Body = body;
            message.IsBodyHtml = true;
            message.Attachments.Add(new Attachment(Generic.Smart.TempFolder + path));
            SmtpClient client = new SmtpClient(smtpServer, port);
            client.Credentials = new NetworkCredential(user, pass);
            client.EnableSsl = ssl;
            client.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);
            // Returns at once; the outcome arrives in SendCompletedCallback, which does not read
            // the "New Backup" token.
            client.SendAsync(message, "New Backup");
        }

        /// <summary>
        /// Switches the bar from marquee back to a full block, then closes with Cancel on error,
        /// showing the error text only for manual runs, or with OK after writing a log entry.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Value = 1;
            if (e.Error != null)
            {
                if (manual) MessageBoxFa.Show(Translate.tMessageFailureRetry + "\r\n" + e.Error.Message,
                    Translate.tMessageTitleFailure, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                // The log name separates manual runs from those started on program close.
                ValdaLor.Classes.Log log = new ValdaLor.Classes.Log()
                {
                    Name = manual ? Translate.tSettings : Translate.tCloseProgram,
                    Type = 1,
                    Desc = mailReceiver + " @ " + path + Translate.tMessageSuccess2
                };
                ValdaLor.Classes.Log.Insert(log);
                if (manual)
                {
                    MessageBoxFa.Show(Translate.tMessageSuccess1, Translate.tMessageTitleSuccess,
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the transfer runs on a single tick only.
            timer1.Stop();
            try
            {
                switch (mode)
                {
                    case "ftp":
                        UploadFile(site, user, pass);
                        // Only manual FTP runs write a log entry and show success; inside this
                        // block the manual test always yields tSettings.
                        if (manual)
                        {
                            ValdaLor.Classes.Log log = new ValdaLor.Classes.Log()
                            {
                                Name = manual ? Translate.tSettings : Translate.tCloseProgram,
                                Type = 1,
                                Desc = site + path
                            };
                            ValdaLor.Classes.Log.Insert(log);
                            MessageBoxFa.Show(Translate.tMessageSuccess1, Translate.tMessageTitleSuccess,
                                MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        }
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                    case "mail":
                        // Mail gives no byte progress, so a marquee runs until the callback
                        // restores the block style.
                        progressBar1.Style = ProgressBarStyle.Marquee;
                        // Returns before the mail is sent; the form stays open until
                        // SendCompletedCallback closes it.
                        SendMail(site, port, ssl, user, pass, mailSender, mailReceiver);
                        break;
                    default: break;
                }
            }
            catch (Exception)
            {
                // Failures while zipping, uploading or starting the send close with Cancel; manual
                // runs see a message without the exception detail.
                if (manual) MessageBoxFa.Show(Translate.tMessageFailure + "\r\n",
                    Translate.tMessageTitleFailure, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
