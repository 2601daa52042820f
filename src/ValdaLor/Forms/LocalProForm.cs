using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// A borderless form that draws its own title bar: the title label (lblFormName, 50 px, docked
    /// at the top), the close button over its right end and a one-pixel line (lblSep) under it.
    /// The three controls are made here and already sit in Controls, so a derived form's
    /// InitializeComponent can set them and reorder them with SetChildIndex; the derived form then
    /// calls Init.
    /// </summary>
    public class LocalProForm : LocalForm
    {
        protected Button btnClose;
        protected Label lblFormName;
        protected Label lblSep;

        private Point dragStart;

        public LocalProForm()
        {
            btnClose = new Button();
            lblFormName = new Label();
            lblSep = new Label();
            SuspendLayout();
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.FlatAppearance.MouseOverBackColor = Color.IndianRed;
            btnClose.Font = new Font("Tahoma", 12f);
            btnClose.Location = new Point(ClientSize.Width - 50, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(50, 50);
            btnClose.TabStop = false;
            btnClose.Text = "✕";
            lblFormName.Dock = DockStyle.Top;
            lblFormName.Font = new Font("Tahoma", 12f);
            lblFormName.Name = "lblFormName";
            lblFormName.Size = new Size(ClientSize.Width, 50);
            lblFormName.TextAlign = ContentAlignment.MiddleCenter;
            lblSep.BackColor = Color.DarkGray;
            lblSep.Dock = DockStyle.Top;
            lblSep.Name = "lblSep";
            lblSep.Size = new Size(ClientSize.Width, 1);
            Controls.Add(lblSep);
            Controls.Add(btnClose);
            Controls.Add(lblFormName);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the form's Text as the title, closes the form from the close button and lets
        /// the title label drag the form.
        /// </summary>
        protected void Init()
        {
            lblFormName.Text = Text;
            btnClose.Click += (sender, e) => Close();
            lblFormName.MouseDown += (sender, e) => dragStart = e.Location;
            lblFormName.MouseMove += OnTitleMouseMove;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (lblFormName != null)
            {
                lblFormName.Text = Text;
            }
        }

        private void OnTitleMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
        }
    }
}
