namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// How a dial part is painted: filled with a brush, or outlined with a pen of PenWidth.
    /// </summary>
    public class PaintAttributes
    {
        public PaintAttributes(PaintObject paintObject, float penWidth)
        {
            PaintObject = paintObject;
            PenWidth = penWidth;
        }

        public PaintObject PaintObject { get; set; }

        public float PenWidth { get; set; }
    }
}
