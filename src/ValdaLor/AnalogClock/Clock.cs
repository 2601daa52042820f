using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// A round analog clock that ticks by itself: once a second it repaints its dial (markers,
    /// symbols) and its hands for UTC plus UtcOffset.
    /// </summary>
    public class Clock : Control
    {
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and Invalidate needs no
        /// marshalling.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 1000 };

        public Clock()
        {
            // Double buffering keeps the once-a-second repaint from flickering, and ResizeRedraw
            // repaints the whole dial after a resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => Invalidate();
            // The local offset is taken once, here; it stays fixed until UtcOffset is set again.
            UtcOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
        }

        public Marker[] BigMarkers { get; set; } = new Marker[0];

        public Marker[] SmallMarkers { get; set; } = new Marker[0];

        public Symbol[] Symbols { get; set; } = new Symbol[0];

        public BorderStyles BorderStyle { get; set; } = BorderStyles.Solid;

        public ClockHand CenterPoint { get; } = new ClockHand(Color.Black, 0.03f, 1f);

        public ClockHand HourHand { get; } = new ClockHand(Color.Black, 0.6f, 4f);

        public ClockHand MinuteHand { get; } = new ClockHand(Color.Black, 0.8f, 3f);

        public ClockHand SecondHand { get; } = new ClockHand(Color.Red, 0.9f, 1f);

        /// <summary>
        /// Added to UTC to give the time shown.
        /// </summary>
        public TimeSpan UtcOffset { get; set; }

        /// <summary>
        /// The time the hands show.
        /// </summary>
        public DateTime Time
        {
            get { return DateTime.UtcNow + UtcOffset; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The timer runs only while a window handle exists, so a control without a handle
            // never invalidates.
            timer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            timer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Two pixels are kept for the rim. For example, a 100 x 80 client area gives a radius
            // of 39.
            float radius = (Math.Min(ClientSize.Width, ClientSize.Height) - 2) / 2f;
            // Tiny or negative sizes (a collapsed control) draw nothing.
            if (radius <= 1)
            {
                return;
            }
            var center = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The pen is inset by half its width so the whole stroke stays inside the client area.
            float rim = BorderStyle == BorderStyles.Fixed ? 3f : 1f;
            using (var pen = new Pen(BorderStyle == BorderStyles.Fixed ? Color.Gray : ForeColor, rim))
            {
                g.DrawEllipse(pen, center.X - radius + rim / 2, center.Y - radius + rim / 2, 2 * radius - rim, 2 * radius - rim);
            }
            // Paint order is small markers, big markers, symbols, hands, then the centre point, so
            // later parts cover earlier ones. Null arrays count as empty.
            foreach (Marker marker in SmallMarkers ?? new Marker[0])
            {
                PaintMarker(g, marker, center, radius);
            }
            foreach (Marker marker in BigMarkers ?? new Marker[0])
            {
                PaintMarker(g, marker, center, radius);
            }
            foreach (Symbol symbol in Symbols ?? new Symbol[0])
            {
                PaintSymbol(g, symbol, center, radius);
            }
            // The time is read once so all three hands show the same instant.
            DateTime time = Time;
            float seconds = time.Second;
            // The minute and hour hands move between marks, while the second hand jumps by whole
            // seconds. At 3:30:00 hours is 3.5, which is 105 degrees.
            float minutes = time.Minute + seconds / 60f;
            // % 12 folds the 24-hour clock. An hour is 30 degrees; a minute or a second is 6.
            float hours = time.Hour % 12 + minutes / 60f;
            PaintHand(g, HourHand, center, radius, hours * 30f);
            PaintHand(g, MinuteHand, center, radius, minutes * 6f);
            PaintHand(g, SecondHand, center, radius, seconds * 6f);
            float r = CenterPoint.RelativeRadius * radius;
            PaintShape(g, CenterPoint.PaintAttributes, CenterPoint.Color, p => p.AddEllipse(center.X - r, center.Y - r, 2 * r, 2 * r));
        }

        /// <summary>
        /// The point at a dial angle (degrees counter-clockwise from three o'clock) and distance
        /// from the centre.
        /// </summary>
        private static PointF At(PointF center, float angle, float distance)
        {
            double a = angle * Math.PI / 180.0;
            // Y is subtracted because screen Y grows downward while At's angles turn
            // counter-clockwise.
            return new PointF(center.X + (float)(distance * Math.Cos(a)), center.Y - (float)(distance * Math.Sin(a)));
        }

        private static void PaintMarker(Graphics g, Marker marker, PointF center, float radius)
        {
            if (marker == null || !marker.Enabled)
            {
                return;
            }
            float height = marker.Size * radius;
            float width = height * marker.WidthRatio;
            // The marker's centre is (Distance - Size) radii out. For example, Distance 1 and Size
            // 0.1 on radius 100 give 90 pixels.
            PointF p = At(center, marker.Angle, radius * (marker.Distance - marker.Size));
            // The caller's smoothing mode is restored afterwards, so later parts are painted
            // anti-aliased again.
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = marker.SmoothMode == SmoothMode.AntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
            var box = new RectangleF(p.X - width / 2, p.Y - height / 2, width, height);
            PaintShape(g, marker.PaintAttributes, marker.Color, path =>
            {
                if (marker.Style == MarkerStyle.Ellipse)
                {
                    path.AddEllipse(box);
                }
                else
                {
                    path.AddRectangle(box);
                }
            });
            g.SmoothingMode = old;
        }

        private static void PaintSymbol(Graphics g, Symbol symbol, PointF center, float radius)
        {
            if (symbol == null || !symbol.Enabled || string.IsNullOrEmpty(symbol.Text) || symbol.Font == null)
            {
                return;
            }
            // A DesignRadius of zero or less leaves the font unscaled, and the scaled size never
            // drops below 1. Radius 100 with DesignRadius 50 turns size 10 into 20.
            float scale = symbol.DesignRadius > 0 ? radius / symbol.DesignRadius : 1f;
            using (var font = new Font(symbol.Font.FontFamily, Math.Max(1f, symbol.Font.Size * scale), symbol.Font.Style))
            using (var brush = new SolidBrush(symbol.Color))
            {
                g.TextRenderingHint = symbol.TextRenderingHint;
                PointF p = At(center, symbol.Angle, radius * symbol.Distance);
                if (symbol.Centered)
                {
                    // Text is measured with the scaled font; Offset is added after centring.
                    SizeF size = g.MeasureString(symbol.Text, font);
                    p = new PointF(p.X - size.Width / 2, p.Y - size.Height / 2);
                }
                g.DrawString(symbol.Text, font, brush, p.X + symbol.Offset.X, p.Y + symbol.Offset.Y);
            }
        }

        /// <summary>
        /// Paints a hand as a narrow diamond from a short tail behind the centre to its tip.
        /// </summary>
        private static void PaintHand(Graphics g, ClockHand hand, PointF center, float radius, float clockwiseDegrees)
        {
            // This turns clockwise-from-twelve into At's counter-clockwise-from-three, so 0
            // becomes 90 and 90 (three o'clock) becomes 0.
            float angle = 90f - clockwiseDegrees;
            // Widths below 1 pixel are drawn 1 pixel wide.
            float half = Math.Max(hand.Width, 1f) / 2f;
            PointF tip = At(center, angle, hand.RelativeRadius * radius);
            // The tail always reaches a tenth of the radius behind the centre, whatever the hand's
            // length.
            PointF tail = At(center, angle + 180f, radius * 0.1f);
            PointF left = At(center, angle + 90f, half);
            PointF right = At(center, angle - 90f, half);
            PaintShape(g, hand.PaintAttributes, hand.Color, p => p.AddPolygon(new[] { tip, left, tail, right }));
        }

        private static void PaintShape(Graphics g, PaintAttributes attributes, Color color, Action<GraphicsPath> build)
        {
            using (var path = new GraphicsPath())
            {
                build(path);
                // Null attributes or Brush fill the shape; only Pen outlines it.
                if (attributes != null && attributes.PaintObject == PaintObject.Pen)
                {
                    using (var pen = new Pen(color, attributes.PenWidth))
                    {
                        g.DrawPath(pen, path);
                    }
                }
                else
                {
                    using (var brush = new SolidBrush(color))
                    {
                        g.FillPath(brush, path);
                    }
                }
            }
        }
    }
}
