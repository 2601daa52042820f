using System.Drawing;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// A dot or bar on the dial. Angle is in degrees counter-clockwise from three o'clock (90 is
    /// twelve). Size is relative to the dial radius; the marker sits inside the rim at Distance
    /// (1 = at the rim) and is WidthRatio times as wide as it is high.
    /// </summary>
    public class Marker
    {
        public Marker(string name, float angle, Color color, MarkerStyle style, bool enabled, float designRadius,
            float distance, float size, float widthRatio, PaintAttributes paintAttributes, SmoothMode smoothMode, object tag)
        {
            Name = name;
            Angle = angle;
            Color = color;
            Style = style;
            Enabled = enabled;
            DesignRadius = designRadius;
            Distance = distance;
            Size = size;
            WidthRatio = widthRatio;
            PaintAttributes = paintAttributes;
            SmoothMode = smoothMode;
            Tag = tag;
        }

        public string Name { get; set; }
        public float Angle { get; set; }
        public Color Color { get; set; }
        public MarkerStyle Style { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// The dial radius in pixels the marker was laid out for.
        /// </summary>
        public float DesignRadius { get; set; }

        public float Distance { get; set; }
        public float Size { get; set; }
        public float WidthRatio { get; set; }
        public PaintAttributes PaintAttributes { get; set; }
        public SmoothMode SmoothMode { get; set; }
        public object Tag { get; set; }
    }
}
