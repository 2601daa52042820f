using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using Common;
using UiHelpers;

namespace ValdaLor.Code
{
    /// <summary>
    /// Writing the Setting rows that Read takes by position, for the settings pages. The rows are
    /// found by their Name.
    /// </summary>
    public partial class DisplayInfo
    {
        /// <summary>
        /// Stores the value of the Setting row with the given name. A connection that was open
        /// stays open.
        /// </summary>
        public static void SaveSetting(string name, string value)
        {
            bool opened = ComboAndLookupHelpers.EnsureConnectionOpen();
            OleDbCommand command = new OleDbCommand("UPDATE Setting SET [Value] = ? WHERE Name = ?", AccessDatabase.connection);
            command.Parameters.AddWithValue("Value", value);
            command.Parameters.AddWithValue("Name", name);
            command.ExecuteNonQuery();
            ComboAndLookupHelpers.CloseConnectionIfOpened(opened);
        }

        /// <summary>
        /// Stores the fifteen print fonts with the logo sizes and the receipt width (the Font row)
        /// and the extra fonts (the ExtraFont row), in the '#' layout Read parses.
        /// </summary>
        public void SaveFonts()
        {
            FontConverter converter = new FontConverter();
            string text = "";
            foreach (Font font in Fonts)
            {
                text += converter.ConvertToString(null, CultureInfo.InvariantCulture, font) + "#";
            }

            FontText = text + LogoSizeA4 + "#" + LogoSizeA5 + "#" + LogoSizeFish + "#" + FishWidth;
            SaveSetting("Font", FontText);

            string[] extra = new string[ExtraFonts.Length];
            for (int i = 0; i < extra.Length; i++)
            {
                extra[i] = converter.ConvertToString(null, CultureInfo.InvariantCulture, ExtraFonts[i]);
            }

            ExtraFontText = string.Join("#", extra);
            SaveSetting("ExtraFont", ExtraFontText);
        }
    }
}
