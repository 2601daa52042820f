// Namespaces that first-commit files import (`using`) but take no type from. A namespace only
// exists with a type in it, so each holds one small internal marker type.

namespace ValdaLor.EasyExcel
{
    /// <summary>Marks the namespace imported by Coin.cs and TimeFrame.cs.</summary>
    internal static class EasyExcelNamespace
    {
    }
}

namespace ValdaLor.Interfaces
{
    /// <summary>Marks the namespace imported by PayECAddForm.cs.</summary>
    internal static class InterfacesNamespace
    {
    }
}

namespace ValdaLor.ControlEx
{
    /// <summary>Marks the namespace imported by AppConfig.cs.</summary>
    internal static class ControlExNamespace
    {
    }
}

namespace ValdaLor.MessageBox
{
    /// <summary>Marks the namespace imported by the person forms. Code inside ValdaLor.* must
    /// write System.Windows.Forms.MessageBox, since MessageBox alone names this namespace.</summary>
    internal static class MessageBoxNamespace
    {
    }
}
