using System;

namespace DalroTor.Framework
{
	public partial class PersonAddForm : ValdaLor.Forms.LocalForm
	{
		private void OnGenerateNumberClick(object a, EventArgs c)
		{
			// The button stays disabled while the number is fetched, so a second click cannot
			// start another lookup on the same connection.
			OeFiys4X7bY.Enabled = false;
			ValdaLor.Code.Utils.OpenConnection();
			xUwiybOojHk.Text = Common.AccessDatabase.GetNextFactorNumber(StringTable.StringTable.GetText(593860), StringTable.StringTable.GetText(78590), StringTable.StringTable.GetText(197658), StringTable.StringTable.GetText(196244), ValdaLor.Classes.Constants.FactorPatterns.Member);
			// The connection is closed right after the lookup; if the lookup throws, this line and
			// the re-enable below are skipped.
			Common.AccessDatabase.connection.Close();
			OeFiys4X7bY.Enabled = true;
		}
		
		private void OnPersonSelectionChanged(object a, EventArgs c)
		{
			// Find returns null when no entry matches IsNameMatch, and reading Id then throws.
			qm2iyJmBLMY.Text = IHqit6xFnpv.Find(IsNameMatch).Id.ToString(StringTable.StringTable.GetText(217160));
		}
		
		private void OnPersonTypeChanged(object a, EventArgs c)
		{
			bool e;
			// Every index except 1 restores the default labels and enables all inputs.
			if (gQmiyFRqlKV.SelectedIndex != 1)
			{
				PuBiW0AKvQ2.Text = StringTable.StringTable.GetText(17090);
				K9oiWJCLcDg.Text = StringTable.StringTable.GetText(595404);
				inbiWhQf3ry.Enabled = (GPHiWu3dhWP.Enabled = (e = true));
				G1NiWgOvKev.Enabled = true;
				return;
			}
			if (gQmiyFRqlKV.SelectedIndex == 1)
			{
				PuBiW0AKvQ2.Text = StringTable.StringTable.GetText(595424);
				K9oiWJCLcDg.Text = StringTable.StringTable.GetText(595446);
				inbiWhQf3ry.Enabled = (GPHiWu3dhWP.Enabled = (e = false));
				// The selection is reset to the first entry before the list is locked, so a
				// disabled list never keeps an earlier choice.
				G1NiWgOvKev.SelectedIndex = 0;
				G1NiWgOvKev.Enabled = false;
			}
		}
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (Bekit78Xp7K != null) {
					Bekit78Xp7K.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
