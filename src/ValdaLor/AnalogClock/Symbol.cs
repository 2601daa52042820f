using System.Drawing;
using System.Drawing.Text;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// A text on the dial (an hour number). It is drawn at Angle (degrees counter-clockwise from
    /// three o'clock) and Distance (relative to the radius), moved by Offset pixels. Its font is
    /// scaled by the ratio of the current radius to DesignRadius.
    /// </summary>
    public class Symbol
    {
        public Symbol(string name, float angle, string text, Font font, Color color, Point offset, int index, bool enabled,
            bool centered, SymbolStyle style, float designRadius, float distance, TextRenderingHint textRenderingHint, object tag)
        {
            Name = name;
            Angle = angle;
            Text = text;
            Font = font;
            Color = color;
            Offset = offset;
            Index = index;
            Enabled = enabled;
            Centered = centered;
            Style = style;
            DesignRadius = designRadius;
            Distance = distance;
            TextRenderingHint = textRenderingHint;
            Tag = tag;
        }

        public string Name { get; set; }
        public float Angle { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Point Offset { get; set; }
        public int Index { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// True: the text is centred on its point; false: its top-left corner is there.
        /// </summary>
        public bool Centered { get; set; }

        public SymbolStyle Style { get; set; }
        public float DesignRadius { get; set; }
        public float Distance { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public object Tag { get; set; }
    }
}
