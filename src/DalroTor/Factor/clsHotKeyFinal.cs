using System.Windows.Forms;

namespace DalroTor.Factor
{
    /// <summary>
    /// Makes a list form's shortcut keys work: the form sees the keys before its controls do, so
    /// its KeyDown handler gets them while the list or the search box has the focus.
    /// </summary>
    internal static class clsHotKeyFinal
    {
        public static void DefineHotKeys(Form form)
        {
            form.KeyPreview = true;
        }
    }
}
