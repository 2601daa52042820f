using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// One page of an EasyWizard. The page draws its own header at the top: the title, the
    /// description under it, and the wizard's HeaderImage at the far end, with a line below. The
    /// first page of the wizard is the welcome page and takes WelcomeTitleFont for its title.
    /// </summary>
    [ToolboxItem(false)]
    public class EasyWizardPage : Panel
    {
        private string title = "";
        private string description = "";
        private Color titleForeColor = SystemColors.ControlText;
        private Color descriptionForeColor = SystemColors.ControlText;

        public EasyWizardPage()
        {
            // ResizeRedraw is needed because the header spans the full width and the image sits at
            // the far end.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value ?? ""; Invalidate(); }
        }

        public Color TitleForeColor
        {
            get { return titleForeColor; }
            set { titleForeColor = value; Invalidate(); }
        }

        public Color DescriptionForeColor
        {
            get { return descriptionForeColor; }
            set { descriptionForeColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            EasyWizard wizard = Parent as EasyWizard;
            Font titleFont = Font;
            Font textFont = Font;
            Image image = null;
            if (wizard != null)
            {
                // Page 0 takes WelcomeTitleFont; any font the wizard leaves null falls back to the
                // page's own Font.
                titleFont = (wizard.Pages.IndexOf(this) == 0 ? wizard.WelcomeTitleFont : wizard.HeaderTitleFont) ?? Font;
                textFont = wizard.HeaderFont ?? Font;
                image = wizard.HeaderImage;
            }
            bool rtl = RightToLeft == RightToLeft.Yes;
            int imageWidth = 0;
            if (image != null)
            {
                // The image's width plus 10 pixels is kept free of text.
                imageWidth = image.Width + 10;
                e.Graphics.DrawImage(image, rtl ? 5 : Width - image.Width - 5, 5, image.Width, image.Height);
            }
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | (rtl ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left);
            // The height of "Ag" covers ascenders and descenders, so it gives one text line's
            // height.
            int titleHeight = TextRenderer.MeasureText(e.Graphics, "Ag", titleFont).Height;
            // Example: width 400 and a 48-pixel image give imageWidth 58 and a title box 332 wide,
            // starting at x 10 (left to right) or 58 (right to left).
            Rectangle titleBox = new Rectangle(rtl ? imageWidth : 10, 6, Width - imageWidth - 10, titleHeight);
            TextRenderer.DrawText(e.Graphics, title, titleFont, titleBox, titleForeColor, flags);
            Rectangle textBox = new Rectangle(rtl ? imageWidth : 20, titleBox.Bottom + 2, Width - imageWidth - 20, TextRenderer.MeasureText(e.Graphics, "Ag", textFont).Height);
            TextRenderer.DrawText(e.Graphics, description, textFont, textBox, descriptionForeColor, flags);
            // The line goes 4 pixels below whichever ends lower, the description or the image.
            int line = System.Math.Max(textBox.Bottom, image == null ? 0 : image.Height + 5) + 4;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, line, Width, line);
        }
    }
}
