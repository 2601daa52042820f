using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A check box on a tool strip.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox())
        {
            // Transparent lets the tool strip's own background show around the box.
            CheckBox.BackColor = System.Drawing.Color.Transparent;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CheckBox CheckBox
        {
            // Control is always the CheckBox given to the base constructor, so this cast holds.
            get { return (CheckBox)Control; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        [DefaultValue(CheckState.Unchecked)]
        public CheckState CheckState
        {
            get { return CheckBox.CheckState; }
            set { CheckBox.CheckState = value; }
        }

        /// <summary>
        /// Raised with this item as the sender.
        /// </summary>
        public event EventHandler CheckedChanged;

        protected override void OnSubscribeControlEvents(Control control)
        {
            // The host calls this pair for the hosted control, so the relay is attached and
            // detached along with it.
            base.OnSubscribeControlEvents(control);
            ((CheckBox)control).CheckedChanged += OnCheckBoxCheckedChanged;
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            ((CheckBox)control).CheckedChanged -= OnCheckBoxCheckedChanged;
        }

        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Handlers get this item as sender and the inner box's EventArgs unchanged.
            CheckedChanged?.Invoke(this, e);
        }
    }
}
