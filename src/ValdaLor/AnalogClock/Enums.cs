namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// Shape of a dial marker.
    /// </summary>
    public enum MarkerStyle
    {
        Ellipse,
        Rectangle
    }

    /// <summary>
    /// Whether a shape is filled (Brush) or outlined (Pen).
    /// </summary>
    public enum PaintObject
    {
        Brush,
        Pen
    }

    /// <summary>
    /// Edge smoothing used to paint a marker.
    /// </summary>
    public enum SmoothMode
    {
        None,
        AntiAlias
    }

    public enum SymbolStyle
    {
        Normal,
        Text
    }

    /// <summary>
    /// The rim of the dial: a thin line (Solid) or a thicker grey frame (Fixed).
    /// </summary>
    public enum BorderStyles
    {
        Solid,
        Fixed
    }
}
