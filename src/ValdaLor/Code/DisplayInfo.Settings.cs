using System.Drawing;
using System.Globalization;
using Common;

namespace ValdaLor.Code
{
    /// <summary>
    /// Writing the print fonts back to the Setting rows Read takes them from.
    /// </summary>
    public partial class DisplayInfo
    {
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
            AccessDatabase.SaveSetting("Font", FontText);

            string[] extra = new string[ExtraFonts.Length];
            for (int i = 0; i < extra.Length; i++)
            {
                extra[i] = converter.ConvertToString(null, CultureInfo.InvariantCulture, ExtraFonts[i]);
            }

            ExtraFontText = string.Join("#", extra);
            AccessDatabase.SaveSetting("ExtraFont", ExtraFontText);
        }
    }
}
