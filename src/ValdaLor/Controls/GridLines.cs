namespace ValdaLor.Controls
{
    /// <summary>
    /// Which cell borders the drop-down grid of EasyMultiColumnComboBox draws.
    /// </summary>
    public enum GridLines
    {
        None,
        Vertical,
        Horizontal,
        Both
    }
}
