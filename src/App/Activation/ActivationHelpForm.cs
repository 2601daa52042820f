using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace App.Activation
{
	/// <summary>
	/// Shows one of the activation wizard's HTML help texts.
	/// </summary>
	internal class ActivationHelpForm : LocalForm
	{
		private WebBrowser browser;
		private Button closeButton;

		public ActivationHelpForm(string html)
		{
			InitializeComponent();
			// DocumentText is set only after InitializeComponent has created browser.
			browser.DocumentText = html;
		}

		private void InitializeComponent()
		{
			browser = new WebBrowser();
			closeButton = new Button();
			SuspendLayout();

			browser.Dock = DockStyle.Fill;
			closeButton.DialogResult = DialogResult.OK;
			closeButton.Dock = DockStyle.Bottom;
			closeButton.Size = new Size(500, 30);
			closeButton.Text = "بستن";

			AcceptButton = closeButton;
			CancelButton = closeButton;
			ClientSize = new Size(500, 400);
			Controls.Add(browser);
			Controls.Add(closeButton);
			Font = new Font("Tahoma", 9F);
			MinimizeBox = false;
			Name = "ActivationHelpForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "راهنما";
			ResumeLayout(false);
		}
	}
}
