using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValdaLor
{
    /// <summary>
    /// An EasyDateTime on a tool strip.
    /// </summary>
    [DefaultProperty("Value")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        /// <summary>
        /// The item keeps the size it is given (the field's own size at first).
        /// </summary>
        public ToolStripEasyDateTime() : base(new EasyDateTime())
        {
            AutoSize = false;
            Size = Control.Size;
        }

        /// <summary>
        /// The given size: the field's own preferred size would only be its button's width.
        /// </summary>
        public override Size GetPreferredSize(Size constrainingSize)
        {
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EasyDateTime EasyDateTime
        {
            get { return (EasyDateTime)Control; }
        }

        /// <summary>
        /// The date, or null when the field is empty.
        /// </summary>
        public DateTime? Value
        {
            get { return EasyDateTime.Value; }
            set { EasyDateTime.Value = value; }
        }

        [DefaultValue(true)]
        public bool UsePersianFormat
        {
            get { return EasyDateTime.UsePersianFormat; }
            set { EasyDateTime.UsePersianFormat = value; }
        }

        public RightToLeft CalendarRightToLeft
        {
            get { return EasyDateTime.CalendarRightToLeft; }
            set { EasyDateTime.CalendarRightToLeft = value; }
        }

        public Color CalendarTitleBackColor
        {
            get { return EasyDateTime.CalendarTitleBackColor; }
            set { EasyDateTime.CalendarTitleBackColor = value; }
        }
    }
}
