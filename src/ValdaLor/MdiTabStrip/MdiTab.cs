using System;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// One tab of an MdiTabStrip: it stands for one MDI child, shows its caption and activates it
    /// when clicked.
    /// </summary>
    public class MdiTab : ToolStripButton
    {
        public MdiTab(Form form)
        {
            Form = form;
            Text = form.Text;
            ToolTipText = form.Text;
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            CheckOnClick = false;
        }

        /// <summary>
        /// The MDI child this tab stands for.
        /// </summary>
        public Form Form { get; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!Form.IsDisposed)
            {
                Form.Activate();
            }
        }
    }
}
