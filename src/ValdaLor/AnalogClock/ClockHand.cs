using System.Drawing;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// A hand of the clock, or its centre point: RelativeRadius is its length (for the centre
    /// point, its radius) as a part of the dial radius, Width its width in pixels.
    /// </summary>
    public class ClockHand
    {
        public ClockHand(Color color, float relativeRadius, float width)
        {
            Color = color;
            RelativeRadius = relativeRadius;
            Width = width;
        }

        public Color Color { get; set; }
        public PaintAttributes PaintAttributes { get; set; } = new PaintAttributes(PaintObject.Brush, 1f);
        public float RelativeRadius { get; set; }
        public float Width { get; set; }
        public object Tag { get; set; }
    }
}
