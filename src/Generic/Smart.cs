using System.IO;

namespace Generic
{
    /// <summary>
    /// Shared paths.
    /// </summary>
    internal static class Smart
    {
        /// <summary>
        /// The user's temporary folder, ending with a separator so a file name can follow.
        /// </summary>
        public static string TempFolder
        {
            get { return Path.GetTempPath(); }
        }
    }
}
