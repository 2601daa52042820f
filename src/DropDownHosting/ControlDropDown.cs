/*
 * Hosts one control in a tool-strip drop-down shown below or above an owner control or a
 * tool-strip combo box. The constructor wraps and size-locks the control and registers an
 * application-wide message filter; with automatic closing off, PreFilterMessage closes the
 * drop-down when a listed mouse message lands outside both it and the owner. Show or
 * ShowAtComboBox must set the owner first. Dispose removes the filter and disposes the hosted
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace DropDownHosting;

[ToolboxItem(false)]
internal class ControlDropDown : ToolStripDropDown, IMessageFilter
{
	private Control hostedControl;

	private Control _owner;

	public Control GetHostedControl()
	{
		return hostedControl;
	}

	private void SetHostedControl(Control value)
	{
		hostedControl = value;
	}

	public ControlDropDown(Control control)
	{
		if (control == null)
		{
			throw new ArgumentNullException(StringTable.StringTable.GetText(70706));
		}
		SetHostedControl(control);
		GetHostedControl().Location = Point.Empty;
		ToolStripControlHost toolStripControlHost = new ToolStripControlHost(GetHostedControl());
		base.AutoClose = false;
		AutoSize = false;
		DoubleBuffered = true;
		base.ResizeRedraw = false;
		toolStripControlHost.Margin = Padding.Empty;
		toolStripControlHost.Padding = Padding.Empty;
		base.Margin = Padding.Empty;
		base.Padding = Padding.Empty;
		// The drop-down takes the control's original size limits, then the control's own limits
		// are pinned to its current size, so it cannot resize apart from the drop-down.
		MinimumSize = GetHostedControl().MinimumSize;
		control.MinimumSize = GetHostedControl().Size;
		MaximumSize = GetHostedControl().MaximumSize;
		control.MaximumSize = GetHostedControl().Size;
		base.Size = GetHostedControl().Size;
		base.TabStop = GetHostedControl().TabStop = true;
		Items.Add(toolStripControlHost);
		Application.AddMessageFilter(this);
	}

	public void Show(Control owner, Size size = default(Size))
	{
		if (owner == null)
		{
			throw new ArgumentNullException(StringTable.StringTable.GetText(70724));
		}
		_owner = owner;
		// A zero width or height means the current client width or the hosted control's height;
		// padding and margin heights are then added.
		int width = ((size.Width == 0) ? base.ClientRectangle.Width : size.Width);
		int height = ((size.Height == 0) ? GetHostedControl().Height : size.Height);
		height += base.Padding.Size.Height + GetHostedControl().Margin.Size.Height;
		Rectangle workingArea = Screen.FromControl(_owner).WorkingArea;
		Rectangle rectangle = _owner.RectangleToScreen(Rectangle.FromLTRB(_owner.ClientRectangle.Left, _owner.ClientRectangle.Bottom, _owner.ClientRectangle.Left + width, _owner.ClientRectangle.Bottom + height));
		Point point = new Point(_owner.ClientRectangle.Left, _owner.ClientRectangle.Bottom);
		// Below the owner is tried first; if that leaves the working area, above is tried, and the
		// point moves only if above fits, otherwise it stays below.
		if (!workingArea.Contains(rectangle))
		{
			rectangle = _owner.RectangleToScreen(Rectangle.FromLTRB(_owner.ClientRectangle.Left, _owner.ClientRectangle.Top - height, _owner.ClientRectangle.Left + width, _owner.ClientRectangle.Top));
			if (workingArea.Contains(rectangle))
			{
				point = new Point(_owner.ClientRectangle.Left, _owner.ClientRectangle.Top - height);
			}
		}
		base.Width = width;
		base.Height = height;
		Show(_owner, point, ToolStripDropDownDirection.BelowRight);
	}

	public void ShowAtComboBox(EasyCompletionToolStripComboBox ecc, Size size = default(Size))
	{
		if (ecc == null)
		{
			throw new ArgumentNullException(StringTable.StringTable.GetText(70724));
		}
		// Placement is relative to the tool strip holding the combo box, shifted right by the
		// combo's X offset within it.
		_owner = ecc.GetCurrentParent();
		int width = ((size.Width == 0) ? base.ClientRectangle.Width : size.Width);
		int height = ((size.Height == 0) ? GetHostedControl().Height : size.Height);
		height += base.Padding.Size.Height + GetHostedControl().Margin.Size.Height;
		Rectangle workingArea = Screen.FromControl(_owner).WorkingArea;
		Rectangle rectangle = _owner.RectangleToScreen(Rectangle.FromLTRB(_owner.ClientRectangle.Left, _owner.ClientRectangle.Bottom, _owner.ClientRectangle.Left + width, _owner.ClientRectangle.Bottom + height));
		Point point = new Point(_owner.ClientRectangle.Left + ecc.Bounds.Location.X, _owner.ClientRectangle.Bottom);
		if (!workingArea.Contains(rectangle))
		{
			rectangle = _owner.RectangleToScreen(Rectangle.FromLTRB(_owner.ClientRectangle.Left, _owner.ClientRectangle.Top - height, _owner.ClientRectangle.Left + width, _owner.ClientRectangle.Top));
			if (workingArea.Contains(rectangle))
			{
				point = new Point(_owner.ClientRectangle.Left + ecc.Bounds.Location.X, _owner.ClientRectangle.Top - height);
			}
		}
		base.Width = width;
		base.Height = height;
		Show(_owner, point, ToolStripDropDownDirection.BelowRight);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (GetHostedControl() != null)
			{
				// The drop-down owns the hosted control, so it is disposed here too.
				GetHostedControl().Dispose();
				SetHostedControl(null);
			}
			Application.RemoveMessageFilter(this);
		}
		base.Dispose(disposing);
	}

	protected override void OnSizeChanged(EventArgs e)
	{
		if (GetHostedControl() != null)
		{
			// Limits are set before Size so the new size is not clamped by the old ones.
			GetHostedControl().MinimumSize = base.Size;
			GetHostedControl().MaximumSize = base.Size;
			GetHostedControl().Size = base.Size;
			GetHostedControl().Location = Point.Empty;
		}
		base.OnSizeChanged(e);
	}

	public bool PreFilterMessage(ref Message m)
	{
		if (base.Visible)
		{
			switch (m.Msg)
			{
			case 161:
			case 164:
			case 167:
			case 513:
			case 516:
			case 519:
			{
				// lParam holds x in its low 16 bits and y in its high 16; the short casts keep
				// negative coordinates negative, e.g. 0xFFFF becomes -1.
				int lParam = unchecked((int)(long)m.LParam);
				short x = unchecked((short)(lParam & 0xFFFF));
				short y = unchecked((short)((lParam >> 16) & 0xFFFF));
				Point point = new Point(x, y);
				// For the last three listed messages the point is mapped from the message's own
				// window; for the others IntPtr.Zero is the source.
				IntPtr handle = ((m.Msg == 513 || m.Msg == 516 || m.Msg == 519) ? m.HWnd : IntPtr.Zero);
				global::ValdaLor.Classes.WinHelper.MapWindowPoints(handle, base.Handle, ref point, 1);
				if (!base.ClientRectangle.Contains(point))
				{
					point = new Point(x, y);
					global::ValdaLor.Classes.WinHelper.MapWindowPoints(handle, _owner.Handle, ref point, 1);
					if (!_owner.ClientRectangle.Contains(point))
					{
						Close();
					}
				}
				break;
			}
			}
		}
		// Returning false lets every message continue to its target.
		return false;
	}
}
