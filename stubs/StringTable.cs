// Stand-in for the obfuscator's string table (StringTable.StringTable.GetText), whose data is not
// in the repository. It returns the entry's number as text and nothing else; see README.
using System.Globalization;

namespace StringTable
{
    internal static class StringTable
    {
        public static string GetText(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
