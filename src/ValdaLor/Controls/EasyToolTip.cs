/*
 * Builds an owner-drawn tooltip whose window is sized to 1.3 times the measured text and whose
 * text is drawn centered with a right-to-left string format. The font is
 * Utils.DisplayData.SoftwareFont when that is available, checked at construction and again before
 * every popup; otherwise a fixed 9-point font is used. DrawRoundedStyle and CreateRoundedPath
 * together paint a rounded box with a soft shadow, a white face, a gray outline and shadowed text.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValdaLor.Code;
namespace ValdaLor.Controls
{
    public class EasyToolTip :ToolTip
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Font font;
        public Font Font
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
            }
        }

        public EasyToolTip() {
            // OwnerDraw must be on for the Draw handler to run; the Popup handler sets the size
            // that the Draw handler then fills.
            this.OwnerDraw = true;
            base.Popup += OnPopup;
            base.Draw += OnDraw;
            base.BackColor = SystemColors.ControlLightLight;
            Font = new Font("宋体", 9f, FontStyle.Regular);
            if (Utils.DisplayData!=null && Utils.DisplayData.SoftwareFont != null)
                Font = Utils.DisplayData.SoftwareFont;
        }
        private void OnPopup(object sender, PopupEventArgs e)
        {
           
            // Rechecked on each popup so that a font set in DisplayData after construction still
            // applies.
            if (Utils.DisplayData != null && Utils.DisplayData.SoftwareFont != null)
                Font = Utils.DisplayData.SoftwareFont;
            var toolTipSize = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl), Font);
            // The scaling leaves room around the text of the associated control: a 100 x 20
            // measurement gives a 130 x 26 tooltip.
            e.ToolTipSize = new Size((int)(toolTipSize.Width*1.3), (int)(toolTipSize.Height*1.3));
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            var toolTipBounds = e.Bounds;
            var toolTipTextSize = TextRenderer.MeasureText(e.ToolTipText, Font);
            // x is the right end of a horizontally centered text span, and y centers the text
            // vertically. For 130 x 26 bounds and 100 x 20 text, x = 130 - 15 = 115 and y = 3.
            var x = toolTipBounds.Width - (toolTipBounds.Width - toolTipTextSize.Width) / 2.0f;
            var y = (toolTipBounds.Height - toolTipTextSize.Height) / 2.0f;
            var sf = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            e.Graphics.DrawString(e.ToolTipText, Font, Brushes.Black, new PointF(x, y), sf);
        }

        //绘图ToolTip样式
        private void DrawRoundedStyle(DrawToolTipEventArgs e)
        {
            // 获取ToolTip大小
            Graphics g = e.Graphics;
            // The corner radius below is a tenth of the height cut to a whole number, with a
            // minimum of 1: a 40-pixel height gives 4, and a 5-pixel height gives 1.
            Rectangle bounds = e.Bounds;
            // 按比例产生棱角弧度
            float r = (int)(bounds.Height * 0.1) < 1 ? 1 : (int)(bounds.Height * 0.1);
            // 绘制ToolTip边框
            try
            {
                // 产生阴影宽度
                int shadowWidth = 3;

                // 绘制阴影
                GraphicsPath shadowPath = this.CreateRoundedPath(bounds, r);
                // In a PathGradientBrush, position 0 is the path's outline and 1 its center. The
                // shadow therefore fades from transparent at the edge to translucent gray a tenth
                // of the way in and stays gray to the center.
                using (PathGradientBrush shadowBrush = new PathGradientBrush(shadowPath))
                {
                    shadowBrush.WrapMode = WrapMode.Clamp;
                    ColorBlend blend = new ColorBlend(3);
                    blend.Colors = new Color[] { Color.Transparent, Color.FromArgb(180, Color.DimGray), Color.FromArgb(180, Color.DimGray) };
                    blend.Positions = new float[] { 0.0F, 0.1F, 1.0F };
                    shadowBrush.InterpolationColors = blend;
                    e.Graphics.FillPath(shadowBrush, shadowPath);
                }

                //  绘制前景
                Rectangle foreBorder = new Rectangle(bounds.Left + shadowWidth, bounds.Top + shadowWidth, bounds.Width - shadowWidth * 2, bounds.Height - shadowWidth * 2);
                // The face is the bounds shrunk by the 3-pixel shadow width on every side, so the
                // gray rim shows around it; the same path is filled white and then outlined.
                GraphicsPath foreGroundPath = this.CreateRoundedPath(foreBorder, r);
                using (PathGradientBrush foreBrush = new PathGradientBrush(foreGroundPath))
                {
                    foreBrush.InterpolationColors = new ColorBlend() { Colors = new Color[] { Color.White, Color.White }, Positions = new float[] { 0f, 1.0f } };
                    e.Graphics.FillPath(foreBrush, foreGroundPath);
                }
                // 绘制外框
                using (Pen p = new Pen(Color.DimGray, 1f))
                {
                    e.Graphics.DrawPath(p, foreGroundPath);
                }

            }
            catch { }
            // 绘制内容
            g.DrawString(e.ToolTipText, this.Font, Brushes.Silver, new PointF(e.Bounds.X + 6, e.Bounds.Y + 6));
            // A silver copy of the text, drawn one pixel lower and further right underneath, gives
            // the black text a shadow. Any exception from the shape drawing is swallowed by the
            // empty catch, so the text is drawn either way.
            g.DrawString(e.ToolTipText, this.Font, Brushes.Black, new PointF(e.Bounds.X + 5, e.Bounds.Y + 5));
        }

        /// <summary>
        /// 圆角
        /// </summary>
        private GraphicsPath CreateRoundedPath(Rectangle r, float n)
        {
            // Builds the outline clockwise from the top edge, with a quarter arc of diameter 2n at
            // each corner; GraphicsPath joins each segment to the next. Example: for a 100 x 40
            // rectangle at the origin with n = 4, the top-right arc sits in the 8 x 8 box at (92,
            // 0) and sweeps from 270 to 360 degrees.
            float x = r.Left;
            float y = r.Top;
            float width = r.Width;
            float height = r.Height;

            GraphicsPath path = new GraphicsPath();
            path.AddLine(x + n, y, x + width - n * 2, y); // 上    
            path.AddArc(x + width - n * 2, y, n * 2, n * 2, 270, 90);
            path.AddLine(x + width, y + n, x + width, y
                                                             + height - n * 2);//右    
            path.AddArc(x + width - n * 2, y + height - n * 2, n * 2, n * 2, 0, 90);
            path.AddLine(x + width - n * 2, y + height, x + n, y
                                                               + height);//下            
            path.AddArc(x, y + height - n * 2, n * 2, n * 2, 90, 90);
            path.AddLine(x, y + height - n * 2, x, y + n);  //左    
            path.AddArc(x, y, n * 2, n * 2, 180, 90);

            return path;
        }
    }
    
}
