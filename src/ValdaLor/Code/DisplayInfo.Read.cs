using System.Drawing.Text;

namespace ValdaLor.Code
{
    /// <summary>
    /// The program's private font collections (Yekan, Yekan-En, Koodak), shared by every
    /// DisplayInfo. No font file ships with the program, so they stay empty and the font users
    /// fall back to Tahoma.
    /// </summary>
    public partial class DisplayInfo
    {
        private static readonly PrivateFontCollection pfcYekan = new PrivateFontCollection();
        private static readonly PrivateFontCollection pfcYekanEn = new PrivateFontCollection();
        private static readonly PrivateFontCollection pfcKoodak = new PrivateFontCollection();

        public PrivateFontCollection PfcYekan
        {
            get { return pfcYekan; }
        }

        public PrivateFontCollection PfcYekanEn
        {
            get { return pfcYekanEn; }
        }

        public PrivateFontCollection PfcKoodak
        {
            get { return pfcKoodak; }
        }

        /// <summary>
        /// Reads the display settings from the database; the same as Read.
        /// </summary>
        public void ReadDisplaySetting()
        {
            Read();
        }
    }
}
