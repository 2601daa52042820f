using System;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using DalroTor.Backup;
using ValdaLor.Code;

namespace Common
{
    /// <summary>
    /// The automatic web backup run when the program closes.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// When the web backup settings ask for it and it is due, sends the backup by FTP (type
        /// 0) or e-mail and records the day. False when it failed.
        /// </summary>
        public static bool RunWebAutoBackup()
        {
            DisplayInfo settings = Utils.DisplayData;
            if (!settings.BackupWebAuto || (DateTime.Today - settings.LastBackupWeb.Date).Days < settings.BackupWebDays)
                return true;
            WebBackupLoadingForm form = settings.BackupWebType == 0
                ? new WebBackupLoadingForm(settings.BackupWebFtpServer, settings.BackupWebFtpUser, settings.BackupWebFtpPass, false)
                : new WebBackupLoadingForm(settings.BackupWebMailServer, settings.BackupWebPort, settings.BackupWebSsl, settings.BackupWebMailUser, settings.BackupWebMailPass, settings.BackupWebMailSender, settings.BackupWebMailReceiver, false);
            if (form.ShowDialog() != DialogResult.OK)
                return false;
            settings.LastBackupWeb = DateTime.Today;
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand("UPDATE Setting SET LastBackup = ? WHERE Name = 'WebBackup'", connection);
                command.Parameters.AddWithValue("@LastBackup", DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                command.ExecuteNonQuery();
            }
            finally
            {
                CloseIfOpened(opened);
            }
            return true;
        }
    }
}
