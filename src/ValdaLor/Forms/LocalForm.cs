using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the program's forms. The program is in Persian, so its forms read right to left;
    /// the derived forms turn on RightToLeftLayout themselves where they want the mirroring.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
        }
    }
}
