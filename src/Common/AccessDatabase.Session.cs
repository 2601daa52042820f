using System.IO;
using SwaeoA7x5FVaEiLqbf;

namespace Common
{
    /// <summary>
    /// Where the database and its default backups live, from the session settings.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// AppSession.ExecutableDirectory + AppSession.ServerAddress + ".mdb" (empty until the
        /// settings are read).
        /// </summary>
        static partial void SessionDatabaseFile(ref string file)
        {
            if (AppSession.ExecutableDirectory != null)
                file = Path.Combine(AppSession.ExecutableDirectory, AppSession.ServerAddress + ".mdb");
        }

        /// <summary>
        /// AppSession.BackupFolder, beside the database file.
        /// </summary>
        static partial void SessionBackupFolder(ref string folder)
        {
            folder = AppSession.BackupFolder;
        }
    }
}
