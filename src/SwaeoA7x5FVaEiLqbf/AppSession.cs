using ValdaLor.Classes;

namespace SwaeoA7x5FVaEiLqbf {
    /// <summary>
    /// The members of the session that callers read and AppConfig.cs does not hold.
    /// </summary>
    static partial class AppSession {
        /// <summary>
        /// The software this copy runs as; the same value as SelectedSoftware.
        /// </summary>
        public static Constants.Softwares CurrentSoftware {
            get { return SelectedSoftware; }
        }

        /// <summary>
        /// The product name the update check puts into its URLs; the application's name.
        /// </summary>
        public static string ProductName {
            get { return ApplicationName; }
        }

        /// <summary>
        /// The name a backup file is given before its date and extension: the database's name.
        /// </summary>
        public static string backupFNameWithoutExt {
            get { return ServerAddress; }
        }

        /// <summary>
        /// The folder settings as ReceiptBuilder reads them.
        /// </summary>
        public static class SessionSettings {
            public static string BackupFolder {
                get { return AppSession.BackupFolder; }
            }
        }

        /// <summary>
        /// The key the activation code is decrypted with. The code does not hold it, so it stays
        /// empty and no code decrypts with it.
        /// </summary>
        public static class ActivationSettings {
            public static readonly string Key = "";
        }
    }
}
