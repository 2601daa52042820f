namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// The window state an MDI child is given when the strip first sees it.
    /// </summary>
    public enum MdiChildWindowState
    {
        Normal,
        Maximized
    }
}
