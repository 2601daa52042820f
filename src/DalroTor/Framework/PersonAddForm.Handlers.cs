/*
 * Event handlers for the person entry form: one fills FullNameBox from a database call made while
 * the shared connection is open, one shows a matched contact's Id, and one switches labels and
 * field availability by SalutationCombo selection.
 */
using System;

namespace DalroTor.Framework
{
	public partial class PersonAddForm : ValdaLor.Forms.LocalForm
	{
		private void OnLookupClick(object a, EventArgs c)
		{
			// The button stays off from before the connection opens until after it closes, so the
			// lookup cannot be restarted meanwhile.
			lookupButton.Enabled = false;
			ValdaLor.Code.Utils.OpenConnection();
			FullNameBox.Text = Common.AccessDatabase.GetNextFactorNumber(StringTable.StringTable.GetText(593860), StringTable.StringTable.GetText(78590), StringTable.StringTable.GetText(197658), StringTable.StringTable.GetText(196244), ValdaLor.Classes.Constants.FactorPatterns.Member);
			Common.AccessDatabase.connection.Close();
			lookupButton.Enabled = true;
		}
		
		private void OnContactChanged(object a, EventArgs c)
		{
			NoteExtraBox.Text = Contacts.Find(IsNameMatch).Id.ToString(StringTable.StringTable.GetText(217160));
		}
		
		private void OnModeChanged(object a, EventArgs c)
		{
			bool e;
			// Any index other than 1 restores the default labels and enables the code, surname and
			// title fields.
			if (SalutationCombo.SelectedIndex != 1)
			{
				lastNameLabel.Text = StringTable.StringTable.GetText(17090);
				currencyLabel.Text = StringTable.StringTable.GetText(595404);
				CodeBox.Enabled = (SurnameBox.Enabled = (e = true));
				TitleCombo.Enabled = true;
				return;
			}
			if (SalutationCombo.SelectedIndex == 1)
			{
				lastNameLabel.Text = StringTable.StringTable.GetText(595424);
				currencyLabel.Text = StringTable.StringTable.GetText(595446);
				// Index 1 disables code and surname entry and sets the title to its first entry
				// before locking it.
				CodeBox.Enabled = (SurnameBox.Enabled = (e = false));
				TitleCombo.SelectedIndex = 0;
				TitleCombo.Enabled = false;
			}
		}
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
