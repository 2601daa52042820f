using System.Windows.Forms;

namespace ValdaLor.EasyMaskedTextBox
{
    /// <summary>
    /// A masked box for a time of day (hh:mm). ValidatorExtender offers its Required property on
    /// it.
    /// </summary>
    public class EasyTimePicker : MaskedTextBox
    {
        public EasyTimePicker()
        {
            Mask = "00:00";
        }
    }
}
