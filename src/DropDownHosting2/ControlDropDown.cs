/*
 * Shows a caller-supplied control inside a borderless tool strip drop-down. The drop-down is
 * placed under an anchor control or under a tool strip item, and is flipped above it when only
 * that position fits the screen's working area. The constructor wraps the control in a
 * ToolStripControlHost with all margins and paddings zeroed, and OnSizeChanged keeps the control
 * pinned to the drop-down's size at its origin. AutoClose is off, so the drop-down closes itself
 * through an application message filter: while it is visible, a listed message landing outside
 * both the drop-down and the current anchor closes it. The filter is removed in Dispose, which
 * also disposes the hosted control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace DropDownHosting2
{
    [ToolboxItem(false)]
    internal class ControlDropDown : ToolStripDropDown, IMessageFilter
    {
        public Control GetHostedControl() => hostedControl;
        private void SetHostedControl(Control control) => hostedControl = control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Control hostedControl;
        /// <summary>
        /// Set by ShowBelow or ShowBelowItem and read by PreFilterMessage; it is null until one of
        /// them runs, and PreFilterMessage only reads it while the drop-down is visible.
        /// </summary>
        private Control anchorControl;
        /// <summary>
        /// Throws ArgumentNullException for a null control. The control is moved to the origin and
        /// wrapped in a host, and AutoClose is turned off so that outside clicks are handled by
        /// PreFilterMessage instead.
        /// </summary>
        public ControlDropDown(Control c)
        {
            RightToLeft = RightToLeft.Yes;
            BackColor = SystemColors.Window;
            SetHostedControl(c ?? throw new ArgumentNullException("control"));

            GetHostedControl().Location = Point.Empty;

            Control control = GetHostedControl();
            ToolStripControlHost toolStripControlHost = new ToolStripControlHost(control);

            AutoSize = false;
            DoubleBuffered = true;
            ResizeRedraw = false;
            AutoClose = false;

            ToolStripControlHost host = toolStripControlHost;
            ToolStripControlHost host2 = toolStripControlHost;
            // The chained assignments leave the host's Margin and Padding and this drop-down's
            // Margin and Padding all Padding.Empty, so the hosted control fills the client area
            // with no gap.
            Padding padding2 = toolStripControlHost.Margin = Padding.Empty;
            Padding padding3 = Margin = padding2;
            host.Padding = (host2.Margin = padding3);
            Padding = padding3;

            // The drop-down takes over the control's size limits, then the control's own minimum
            // and maximum are set to its current size, fixing it at that size.
            MinimumSize = GetHostedControl().MinimumSize;
            c.MinimumSize = GetHostedControl().Size;


            MaximumSize = GetHostedControl().MaximumSize;
            c.MaximumSize = GetHostedControl().Size;

            // Assigning Size runs OnSizeChanged, which pins the already-set hosted control to this
            // same size.
            Size = GetHostedControl().Size;

            control.TabStop = true;

            base.TabStop = true;

            Items.Add(toolStripControlHost);

            // Stays registered until Dispose removes it; until then Application calls
            // PreFilterMessage for messages going through its message loop.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// A zero width or height in size means the current client width or the hosted control's
        /// height. Example: with a default size, a hosted height of 150, an empty Padding and a
        /// hosted Margin of 3 top and 3 bottom, the height becomes 156. Below the anchor is
        /// preferred. The position above is used only when the rectangle below leaves the working
        /// area and the one above fits; otherwise the drop-down stays below.
        /// </summary>
        public void ShowBelow(Control anchor,Size size=new Size())
        {
            if (anchor == null)
            {
                throw new ArgumentNullException("control");
            }


            anchorControl = anchor;

            int width = size.Width == 0 ? ClientRectangle.Width : size.Width;
            int height = size.Height == 0 ? GetHostedControl().Height : size.Height;

            height += Padding.Size.Height + GetHostedControl().Margin.Size.Height;

            var workingArea = Screen.FromControl(anchorControl). WorkingArea;

            var targetBounds = anchorControl.RectangleToScreen(new
                 Rectangle(anchorControl.ClientRectangle.Left,
                           anchorControl.ClientRectangle.Bottom,
                          anchorControl.ClientRectangle.Left + width,
                          anchorControl.ClientRectangle.Bottom + height));

            // The location is in the anchor's client coordinates, the form Show(Control, Point,
            // direction) takes.
            var location = new Point(anchorControl.ClientRectangle.Left, anchorControl.ClientRectangle.Bottom);

            if (!workingArea.Contains(targetBounds))
            {

                targetBounds = anchorControl.RectangleToScreen(new
                        Rectangle(anchorControl.ClientRectangle.Left,
                                  anchorControl.ClientRectangle.Top  - height,
                                  anchorControl.ClientRectangle.Left + width,
                                  anchorControl.ClientRectangle.Top));

                if (workingArea.Contains(targetBounds))
                {
                    location = new Point(anchorControl.ClientRectangle.Left, anchorControl.ClientRectangle.Top - height);
                }
            }
            // Width and Height are set before Show so that OnSizeChanged resizes the hosted
            // control to the final size first.
            Width = width;
            Height = height;
            Show(anchorControl, location, ToolStripDropDownDirection.BelowRight);
        }


        /// <summary>
        /// Uses the same placement as ShowBelow, but the anchor is the tool strip currently holding
        /// the item, and x is shifted by the item's left offset in that strip so the drop-down
        /// lines up under the item. Because the strip is the anchor, presses anywhere in its client
        /// area do not close the drop-down.
        /// </summary>
        public void ShowBelowItem(EasyMultiColumnToolStripComboBox item, Size size = new Size())
        {
            if (item == null)
            {
                throw new ArgumentNullException("control");
            }

            anchorControl = item.GetCurrentParent();

            int width = size.Width == 0 ? ClientRectangle.Width : size.Width;
            int height = size.Height == 0 ? GetHostedControl().Height : size.Height;

            height += Padding.Size.Height + GetHostedControl().Margin.Size.Height;

            var workingArea = Screen.FromControl(anchorControl).WorkingArea;

            var targetBounds = anchorControl.RectangleToScreen(new
                 Rectangle(anchorControl.ClientRectangle.Left,
                           anchorControl.ClientRectangle.Bottom,
                          anchorControl.ClientRectangle.Left+ width,
                          anchorControl.ClientRectangle.Bottom+ height));

            var location = new Point(anchorControl.ClientRectangle.Left+ item.Bounds.Location.X, anchorControl.ClientRectangle.Bottom);

            if (!workingArea.Contains(targetBounds))
            {

                targetBounds = anchorControl.RectangleToScreen(new
                        Rectangle(anchorControl.ClientRectangle.Left,
                                  anchorControl.ClientRectangle.Top - height,
                                  anchorControl.ClientRectangle.Left + width,
                                  anchorControl.ClientRectangle.Top));

                if (workingArea.Contains(targetBounds))
                {
                    location = new Point(anchorControl.ClientRectangle.Left + item.Bounds.Location.X, anchorControl.ClientRectangle.Top-height);
                }
            }
            Width = width;
            Height = height;
            Show(anchorControl, location, ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Only on explicit disposal: disposes and forgets the hosted control, then unregisters the
        /// filter added in the constructor so Application stops calling PreFilterMessage on this
        /// object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (GetHostedControl() != null)
                {
                    GetHostedControl().Dispose();
                    SetHostedControl(null);
                }
                Application.RemoveMessageFilter(this);
            }

            base.Dispose(disposing);

        }

        /// <summary>
        /// Setting both limits to the new size before Size leaves the control no other size to
        /// take, and resetting Location keeps it at the top-left. The null check covers calls after
        /// Dispose has cleared the hosted control.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (GetHostedControl() != null)
            {
                GetHostedControl().MinimumSize = Size;
                GetHostedControl().MaximumSize = Size;
                GetHostedControl().Size = Size;
                GetHostedControl().Location = Point.Empty;
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Every path returns false, so no message is ever consumed; closing the drop-down is only
        /// a side effect. Nothing is checked while the drop-down is hidden.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (!base.Visible)
            {
                return false;
            }

            switch (m.Msg)
            {
                case 0xA1:
                case 0xA4:
                case 0xa7:
                case 0x201:
                case 0x204:
                case 0x207:

                    // The low 16 bits become x and the high 16 bits y, each cast to short so
                    // negatives survive. For example, 0x00320014 gives (20, 50), and a low half of
                    // 0xFFFF gives x = -1.
                    int num = (int)(long)m.LParam;
                    short xPos = (short)(((num) & 0xFFFF));
                    short yPos = (short)(((num >> 16) & 0xFFFF));
                    Point point = new Point(xPos, yPos);
                    // For the last three codes the message's own window handle is passed as the
                    // mapping source; for the first three, IntPtr.Zero is passed.
                    IntPtr hwndFrom = ((m.Msg == 0x201) || ((m.Msg == 0x204) || (m.Msg == 0x207)))
                                                      ? m.HWnd
                                                      : IntPtr.Zero;

                    ValdaLor.Classes.WinHelper.MapWindowPoints(hwndFrom, base.Handle, ref point, 1);
                    // Outside the drop-down, the point is rebuilt from the raw values because the
                    // first mapping changed it by reference, then tested against the anchor. A
                    // press outside both closes the drop-down.
                    if (!base.ClientRectangle.Contains(point))
                    {
                        point = new Point(xPos, yPos);
                        ValdaLor.Classes.WinHelper.MapWindowPoints(hwndFrom, anchorControl.Handle, ref point, 1);
                        if (!anchorControl.ClientRectangle.Contains(point))
                        {
                            Close();
                        }
                    }
                    break;
            }
            return false;
        }
    }
}
