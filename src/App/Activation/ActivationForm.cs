/*
 * Runs a multi-page wizard that activates a desktop license. The user either registers, logs in as
 * an existing customer, or types a key. Online steps call a desk web service on a new thread. Each
 * tries endpoint 1 first and endpoint 2 only if the first throws, then switches on the numeric
 * code from ParseResponse. Offline keys are checked locally by the injected license manager. Every
 * successful path ends in SaveActivation, which writes the customer code and key through the
 * injected OleDb connection and restarts the app. Navigation is tracked in pageHistory, and
 * UpdatePageState sets the buttons and status text for the page being shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CDqYqJsitqgDsr58TYD = StringTable;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using ValdaLor.Forms;
using PersianDateUtilities;
using SnW0GCcCAWlmKpCFWR;
using SwaeoA7x5FVaEiLqbf;
using AppSettings = SwaeoA7x5FVaEiLqbf.AppSession;
using Identity;
using XXeDvm30cSyS2HoDFQ;

namespace App.Activation
{
    using StringTable = global::StringTable.StringTable;
	internal class ActivationForm : LocalForm
	{
		/// <summary>
		/// Supplied by the caller. SaveActivation opens and closes it itself, so it must be closed
		/// whenever SaveActivation runs, because OleDbConnection.Open throws on an already open
		/// connection.
		/// </summary>
		private OleDbConnection connection;

		/// <summary>
		/// A web-service reply after ParseResponse splits it. Code picks the branch in every
		/// caller, Data carries the payload (a customer code or a key), and Message is the text
		/// shown to the user.
		/// </summary>
		public struct ServerResponse
		{
			public int Code;

			public string Data;

			public string Message;
		}

		/// <summary>
		/// Set by the caller. ActivationForm_Load uses it to choose between a fresh activation,
		/// which reads the hardware id, and an extension, which loads the stored customer code and
		/// jumps to page 3.
		/// </summary>
		private ActivationType activationType;

		/// <summary>
		/// Used only by ActivateKeyButton_Click, to validate a typed key offline against the
		/// entered customer code.
		/// </summary>
		private Licensing.LicenseManager licenseManager;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ServerResponse ParseResponse(string response)
		{
			char[] separators = new char[1]
			{
				'#'
			};
			// A well-formed reply has exactly three '#'-separated fields. For example,
			// "101#1234567_x#done" gives Code 101, Data "1234567_x" and Message "done". An empty
			// reply gives one field, and a message that itself contains '#' gives four; both end
			// as Code -1.
			string[] array = response.Split(separators);
			ServerResponse result = default(ServerResponse);
			if (array.Length != 3)
			{
				result.Code = -1;
			}
		    else
		    {
		        // A non-numeric first field makes int.Parse throw. That case becomes Code -1 with
		        // empty Data and Message, so callers never get a half-filled result.
		        try
		        {
		            result.Code = int.Parse(array[0]);
		            result.Data = array[1];
		            result.Message = array[2];
		        }
		        catch
		        {
		            result.Code = -1;
		            result.Data = "";
		            result.Message = "";
		        }
		    }

		    // Codes -1 (malformed reply) and 0 are reported to the user here. This is why every
		    // caller returns false for them without showing a message of its own. All other codes
		    // are left to the caller.
		    switch (result.Code)
			{
			case -1:
				MessageBoxFa.Show(StringTable.GetText(34188), StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				break;
			case 0:
				MessageBoxFa.Show(StringTable.GetText(34350), StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				break;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsFontInstalled(string fontName)
		{
			// GDI+ quietly substitutes another family when the requested one is not installed.
			// Comparing the created font's Name with the requested name is what detects that
			// substitution.
			using (Font font = new Font(fontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				if (font.Name == fontName)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyFonts()
		{
			Font font;
			Font font2;
			Font font3;
			// The family loaded into Utils.PfcYekan is preferred. If building from it throws (for
			// example, no families loaded, so Families[0] is out of range), the code falls back to
			// an installed font found by name. If that is missing too, a second name is used with
			// slightly smaller sizes. 178 is the GDI Arabic character set.
			try
			{
				font = new Font(Utils.PfcYekan.Families[0], 21.75f);
				font2 = new Font(Utils.PfcYekan.Families[0], 11.25f);
				font3 = new Font(Utils.PfcYekan.Families[0], 20.25f);
			}
			catch
			{
				if (IsFontInstalled(StringTable.GetText(34510)))
				{
					font = new Font(StringTable.GetText(34510), 21.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
					font2 = new Font(StringTable.GetText(34510), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
					font3 = new Font(StringTable.GetText(34510), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
				}
				else
				{
					font = new Font(StringTable.GetText(3106), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
					font2 = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 178);
					font3 = new Font(StringTable.GetText(3106), 18.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
				}
			}
			// font is used for the wizard header title, font2 for the header site link, and font3
			// for every large action button on all pages.
			wizard.HeaderTitleFont = font;
			siteLink.Font = font2;
			newRegistrationButton.Font = font3;
			existingCustomerButton.Font = font3;
			registerButton.Font = font3;
			onlineActivateButton.Font = font3;
			webActivateButton.Font = font3;
			activateKeyButton.Font = font3;
			customerCheckButton.Font = font3;
			customerLoginButton.Font = font3;
			haveKeyButton.Font = font3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdatePageState(int page)
		{
		    // Next and the footer are hidden first, so each case only turns on what its page
		    // needs. Indexes follow the order of wizard.Pages: 0 welcome, 1 choice, 2 register, 3
		    // activation, 4 key info, 5 key entry, 6 customer login, 7 existing customer.
		    wizard.NextEnabled = false;
		    wizard.NextVisible = false;
		    footerSiteLink.Visible = (footerContactLink.Visible = (footerLabel.Visible = false));
		    switch (page)
		    {
		        case 0:
		            wizard.NextEnabled = true;
		            wizard.NextVisible = true;
		            statusLabel.SetControlText("");
		            footerSiteLink.Visible = (footerContactLink.Visible = (footerLabel.Visible = true));
		            return;
		        case 1:
		            statusLabel.SetControlText(StringTable.GetText(34528));
		            return;
		        case 2:
		            statusLabel.SetControlText(StringTable.GetText(34550));
		            return;
		        case 3:
		            // Reaching the activation page empties the history and hides Back, so the user
		            // cannot walk back into registration or login from here.
		            pageHistory.Clear();
		            wizard.BackEnabled = false;
		            wizard.BackVisible = false;
		            statusLabel.SetControlText(StringTable.GetText(34588));
		            return;
		        case 4:
		            // The key-info page is the only page besides welcome that shows Next.
		            wizard.NextEnabled = true;
		            wizard.NextVisible = true;
		            statusLabel.SetControlText(StringTable.GetText(34620));
		            return;
		        case 5:
		            statusLabel.SetControlText(StringTable.GetText(34654));
		            return;
		        case 6:
		            statusLabel.SetControlText(StringTable.GetText(34698));
		            return;
		        case 7:
		            statusLabel.SetControlText(StringTable.GetText(34732));
		            return;
		    }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveActivation(string savedCustomerCode, string savedKey, string message)
		{
			// Two parameterized non-queries run in order: the first with the customer code, the
			// second with the key, both bound to the same parameter name. The connection is closed
			// and the success message shown only after both have executed.
			try
			{
				connection.Open();
				string cmdText = StringTable.GetText(34772);
				OleDbCommand oleDbCommand = new OleDbCommand(cmdText, connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.GetText(34882), savedCustomerCode);
				oleDbCommand.ExecuteNonQuery();
				cmdText = StringTable.GetText(34894);
				oleDbCommand = new OleDbCommand(cmdText, connection);
				oleDbCommand.Parameters.AddWithValue(StringTable.GetText(34882), savedKey);
				oleDbCommand.ExecuteNonQuery();
				connection.Close();
				MessageBoxFa.Show(message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			catch
			{
				// A failure in Open or in either command shows an error, closes the connection and
				// exits the app. The exception is then rethrown to the caller.
				MessageBoxFa.Show(StringTable.GetText(35004), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				connection.Close();
				Utils.ExitApp();
				throw;
			}
			// The app restarts only after a successful save, so the next start runs with the
			// stored activation.
			Utils.RestartApp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ActivationForm(ActivationType act, Licensing.LicenseManager mark, OleDbConnection conn)
		{
			// The computer code is computed once, before the controls exist, and shown in the
			// read-only info panel. Every text field starts as an empty string, so comparisons
			// such as lastEmail == email never meet null.
			computerCode = Licensing.LicenseManager.ComputeComputerCode();
			pageHistory = new Stack<int>();
			lastEmail = "";
			lastMobile = "";
			lastRegisterMessage = "";
			lastCustomerCode = "";
			lastCustomerPassword = "";
			lastCustomerMessage = "";
			email = "";
			mobile = "";
			customerCode = "";
			activationKey = "";
			agentCode = "";
			hardwareId = "";
			htmlHeader = StringTable.GetText(35232);
			components = null;
			InitializeComponent();
			activationType = act;
			licenseManager = mark;
			connection = conn;
			computerCodeTextBox.Text = computerCode;
			ApplyFonts();
			// The welcome and key-info pages get HTML built as htmlHeader, a shared opening, the
			// body, and a shared closing. The help links and RegisterCustomer build HTML the same
			// way.
			string str = StringTable.GetText(35830) + AppSettings.WalletFilePath + StringTable.GetText(37104);
			string s2 = htmlHeader + StringTable.GetText(43728) + str + StringTable.GetText(43838);
			welcomeBrowser.DocumentText = s2;
			str = StringTable.GetText(43906);
			s2 = htmlHeader + StringTable.GetText(43728) + str + StringTable.GetText(43838);
			keyInfoBrowser.DocumentText = s2;
			Text = StringTable.GetText(46532) + AppSettings.LogFilePath;
			// Every page title is rebuilt with the wallet path appended, replacing the plain title
			// set in InitializeComponent.
			welcomePage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			choicePage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			registerPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			activationPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			keyInfoPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			keyPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			customerLoginPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			existingCustomerPage.Title = StringTable.GetText(46586) + AppSettings.WalletFilePath;
			activationType = act;
		}
		/// <summary>
		/// The machine identifier. It is sent with every web-service call, included in the
		/// encrypted web-activation URL, and used in the support-request link.
		/// </summary>
		private string computerCode;

		/// <summary>
		/// Indexes of previously shown pages. AfterSwitchPages pushes the page being left, and
		/// Wizard_BackClick pops it.
		/// </summary>
		private Stack<int> pageHistory;

		/// <summary>
		/// lastEmail, lastMobile and lastRegisterMessage record a registration the server refused
		/// with code 2, 3 or 4. RegisterButton_Click can then repeat that message for identical
		/// input without calling the server again.
		/// </summary>
		private string lastEmail;

		private string lastMobile;

		private string lastRegisterMessage;

		/// <summary>
		/// lastCustomerCode, lastCustomerPassword and lastCustomerMessage play the same role for a
		/// login refused with code 6 in CheckCustomer.
		/// </summary>
		private string lastCustomerCode;

		private string lastCustomerPassword;

		private string lastCustomerMessage;

		private string email;

		private string mobile;

		/// <summary>
		/// Becomes set by registration (code 101), by a login reply (code 106), by a valid key, or
		/// by the extension path in Load. It is sent for online activation and for permanent-key
		/// requests.
		/// </summary>
		private string customerCode;

		private string activationKey;

		/// <summary>
		/// An optional code edited through ActivationAgentForm. An empty string means none, and the
		/// value is passed unchanged to every web-service call.
		/// </summary>
		private string agentCode;

		/// <summary>
		/// Filled only on the Activation path in Load, and sent only with registration.
		/// </summary>
		private string hardwareId;

		/// <summary>
		/// The first part of every HTML document this form builds.
		/// </summary>
		private string htmlHeader;

		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivationForm_Load(object sender, EventArgs e)
		{
		    AppBootstrap.CloseSplash();
		    // Activation needs only the hardware id. Extension skips the early pages entirely.
		    switch (activationType)
		    {
		        case ActivationType.Activation:
		        {
		            try
		            {
		                hardwareId = Licensing.LicenseManager.GetHardwareId();
		            }
		            catch
		            {
		                // If the hardware id cannot be read, a fixed table value is used so that
		                // registration can still go ahead.
		                hardwareId = StringTable.GetText(46610);
		            }

		            break;
		        }
		        case ActivationType.Extension:
		        {
		            try
		            {
		                // The customer code is read from the first row of a local query. Any
		                // failure restarts the app and cancels this form.
		                Utils.OpenConnectionLocal();
		                string cmdText = StringTable.GetText(46618);
		                OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.localConnection);
		                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
		                oleDbDataReader.Read();
		                customerCode = oleDbDataReader[StringTable.GetText(46700)].ToString().Trim();
		                oleDbDataReader.Close();
		                AccessDatabase.localConnection.Close();
		            }
		            catch
		            {
		                Utils.RestartApp();
		                base.DialogResult = DialogResult.Cancel;
		                Close();
		            }

		            // A stored code must be exactly 7 characters, the same length the key and
		            // login pages demand. Otherwise the form is cancelled. When the code is
		            // accepted, it is displayed, online activation is hidden in favour of the
		            // note, and the wizard jumps straight to the activation page.
		            if (customerCode.Length != 7)
		            {
		                Utils.RestartApp();
		                base.DialogResult = DialogResult.Cancel;
		                Close();
		            }
		            else
		            {
		                customerCodeTextBox.SetControlText(customerCode);
		                customerCodeCaptionLabel.SetControlVisible(true);
		                onlineActivateButton.SetControlVisible(false);
		                activationNoteLabel.SetControlVisible(true);
		                wizard.SwitchPage(3, true);
		            }

		            break;
		        }
		    }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Wizard_BeforeSwitchPages(object sender, EasyWizard.BeforeSwitchPagesEventArgs e)
		{
			// No page change is blocked here; every branch returns without touching e.
			switch (e.OldIndex)
			{
			default:
				return;
			case 0:
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Wizard_AfterSwitchPages(object sender, EasyWizard.AfterSwitchPagesEventArgs e)
		{
			// The page state is set for the new page before the old index is pushed. This lets
			// Back retrace the path the user took rather than the page order.
			UpdatePageState(e.NewIndex);
			pageHistory.Push(e.OldIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The address opens in the default browser. Any failure to start it is ignored;
				// the same holds for the other link handlers below.
				Process.Start(StringTable.GetText(46722));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputerCodeTextBox_Click(object sender, EventArgs e)
		{
			// Clicking a read-only code box selects all of its text so it can be copied. The
			// customer and agent boxes below work the same way.
			computerCodeTextBox.SelectAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CustomerCodeTextBox_Click(object sender, EventArgs e)
		{
			customerCodeTextBox.SelectAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AgentCodeTextBox_Click(object sender, EventArgs e)
		{
			agentCodeTextBox.SelectAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Wizard_BackClick(object sender, EventArgs e)
		{
			try
			{
				int num = pageHistory.Pop();
				// The switch back is made with raiseEvents false, and the page state is updated
				// directly here. An empty history makes Pop throw, which is swallowed, so Back
				// then does nothing.
				wizard.SwitchPage(num, false);
				UpdatePageState(num);
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AgentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The dialog works on its own AgentCode, and only OK copies it back. An empty result
			// restores the link text and hides the agent caption and box.
			ActivationAgentForm activationAgentForm = new ActivationAgentForm
			{
				AgentCode = agentCode
			};
		    if (activationAgentForm.ShowDialog() != DialogResult.OK)
		        return;
		    agentCode = activationAgentForm.AgentCode;
		    if (agentCode == "")
		    {
		        agentLink.Text = StringTable.GetText(46780);
		        agentCaptionLabel.Visible = false;
		        agentCodeTextBox.Text = "";
		        return;
		    }

		    agentLink.Text = StringTable.GetText(46814);
		    agentCaptionLabel.Visible = true;
		    agentCodeTextBox.Text = agentCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HaveKeyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The customer-code box is unlocked and cleared for manual entry, and the wizard goes
			// to the key-info page (4). EnterKeyLink, by contrast, fills the box and locks it.
			keyCustomerCodeTextBox.ReadOnly = false;
			keyCustomerCodeTextBox.BackColor = SystemColors.Window;
			keyCustomerCodeTextBox.Text = "";
			wizard.SwitchPage(4, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NewRegistrationButton_Click(object sender, EventArgs e)
		{
			wizard.SwitchPage(2, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExistingCustomerButton_Click(object sender, EventArgs e)
		{
			wizard.SwitchPage(7, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsKnownComputerCode(string code)
		{
		    // Returns true when the code equals any one of fourteen string-table entries. It is
		    // used only in RegisterWorker, to choose the error text when both endpoints fail.
		    if (!(code == StringTable.GetText(46854)) && !(code == StringTable.GetText(46908)) && !(code == StringTable.GetText(46962)) && !(code == StringTable.GetText(47016)) && !(code == StringTable.GetText(47070)) && !(code == StringTable.GetText(47124)) && !(code == StringTable.GetText(47178)) && !(code == StringTable.GetText(47232)) && !(code == StringTable.GetText(47286)) && !(code == StringTable.GetText(47340)) && !(code == StringTable.GetText(47394)) && !(code == StringTable.GetText(47448)) && !(code == StringTable.GetText(47502)))
		        return code == StringTable.GetText(47556);
		    return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ValidateEmail(string address)
		{
			string text = StringTable.GetText(47610);
			string text2 = StringTable.GetText(47790);
			// A failed format match rejects the address outright. The two checks after it only
			// warn, and the user can still continue by answering Yes.
			if (!Regex.IsMatch(address, StringTable.GetText(48110)))
			{
				MessageBoxFa.Show(StringTable.GetText(48202), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			// An address starting with a given table prefix asks for confirmation first; answering
			// No rejects it.
			if (address.StartsWith(StringTable.GetText(48264)))
			{
				if (MessageBoxFa.Show(text, StringTable.GetText(48274), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Warning) != MBFDialogResult.Yes)
				{
					return false;
				}
			}
			string[] array = new string[]
			{
				StringTable.GetText(48288),
				StringTable.GetText(48310),
				StringTable.GetText(48332),
				StringTable.GetText(48354),
				StringTable.GetText(48380),
				StringTable.GetText(48406),
				StringTable.GetText(48426),
				StringTable.GetText(48450),
				StringTable.GetText(48474),
				StringTable.GetText(48494),
				StringTable.GetText(48512),
				StringTable.GetText(48536),
				StringTable.GetText(48568)
			};
			// The domain is the text after the last table separator. If the separator is missing,
			// LastIndexOf gives -1, so +1 takes the whole address. A domain outside the thirteen
			// listed ones asks for a second confirmation.
			string value = address.Substring(address.LastIndexOf(StringTable.GetText(48586)) + 1);
			bool flag = false;
			string[] array2 = array;
			foreach (string domain in array2)
			{
				if (value == domain)
				{
					flag = true;
					break;
				}
			}
			if (!flag && MessageBoxFa.Show(text2, StringTable.GetText(48274), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Warning) != MBFDialogResult.Yes)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowConnectionError()
		{
			// Chooses between two error texts depending on what Utils.IsConnectedtoInternet
			// reports.
			MessageBoxFa.Show(Utils.IsConnectedtoInternet() ? StringTable.GetText(19138) : StringTable.GetText(19072), StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool RegisterCustomer(int server)
		{
			// Servers 1 and 2 make the same call on two generated proxies. Any other number leaves
			// s empty, which ParseResponse turns into Code -1. Network errors are not caught here;
			// they reach RegisterWorker, which then tries server 2.
			string s = "";
			switch (server)
			{
			case 1:
			{
				EasyWS.ir.valdalor.product_desk.DeskWebService service = new EasyWS.ir.valdalor.product_desk.DeskWebService();
				s = service.DeskRegisterPassOS(StringTable.GetText(33880), computerCode, nameTextBox.Text, email, mobile, agentCode, hardwareId);
				break;
			}
			case 2:
			{
				EasyWS.ir.obvetec_desk.DeskWebService backupService = new EasyWS.ir.obvetec_desk.DeskWebService();
				s = backupService.DeskRegisterPassOS(StringTable.GetText(33880), computerCode, nameTextBox.Text, email, mobile, agentCode, hardwareId);
				break;
			}
			}
			ServerResponse response = ParseResponse(s);
			switch (response.Code)
			{
			case 0:
			case -1:
				return false;
			// Codes 2 to 4 are refusals. Saving the email and mobile used lets a retry with the
			// same input show this message without another call.
			case 2:
			case 3:
			case 4:
				lastEmail = email;
				lastMobile = mobile;
				lastRegisterMessage = response.Message;
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			// Code 101 is success. Data holds '_'-separated parts: the first is the new customer
			// code, and the second is inserted into the HTML shown next.
			case 101:
			{
				char[] separators = new char[1]
				{
					'_'
				};
				string[] array = response.Data.Split(separators);
				customerCode = array[0];
				customerCodeTextBox.SetControlText(customerCode);
				customerCodeCaptionLabel.SetControlVisible(true);
				// The entered name is stored locally. Failures are ignored so that a local write
				// problem does not undo a registration the server has already made.
				try
				{
					Utils.OpenConnectionLocal();
					string cmdText = StringTable.GetText(48592);
					OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.localConnection);
					oleDbCommand.Parameters.AddWithValue(StringTable.GetText(48758), nameTextBox.Text.Trim());
					oleDbCommand.Parameters.AddWithValue(StringTable.GetText(48782), "");
					oleDbCommand.ExecuteNonQuery();
				}
				catch
				{
				}
				// The close sits outside the try, so the local connection is closed even when the
				// insert fails.
				AccessDatabase.localConnection.Close();
				string str4 = StringTable.GetText(48804) + array[0] + StringTable.GetText(49272) + array[1] + StringTable.GetText(49348);
				string s2 = htmlHeader + StringTable.GetText(43728) + str4 + StringTable.GetText(43838);
				// This runs on RegisterWorker's thread, so the dialog and the page change go
				// through the marshalling helpers rather than touching controls directly.
				ShowHtml(s2);
				SwitchPage(wizard, 3, true);
				break;
			}
			default:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterButton_Click(object sender, EventArgs e)
		{
			// Trimmed values are written back into the boxes, so the user sees exactly what is
			// sent. The email is also lower-cased for sending and for the repeat check.
			nameTextBox.Text = nameTextBox.Text.Trim();
			emailTextBox.Text = emailTextBox.Text.Trim();
			mobileTextBox.Text = mobileTextBox.Text.Trim();
			email = emailTextBox.Text.Trim().ToLower();
			string text = StringTable.GetText(50550);
			string text2 = StringTable.GetText(50602);
			// The mobile is reset here, so an emptied mobile box sends an empty value rather than
			// the previous number.
			mobile = "";
			if (nameTextBox.Text == "")
			{
				MessageBoxFa.Show(text, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			if (mobileTextBox.Text == "" && emailTextBox.Text == "")
			{
				MessageBoxFa.Show(StringTable.GetText(50666), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			if (mobileTextBox.Text != "")
			{
				// Non-Latin digits are converted first. The number must then match one of three
				// patterns. If it starts with a table prefix, its first character is replaced by
				// another table prefix before it is kept.
				string text3 = DateFormatter.ToLatinDigits(mobileTextBox.Text);
				if (!Regex.IsMatch(text3, StringTable.GetText(50770)) && !Regex.IsMatch(text3, StringTable.GetText(50802)) && !Regex.IsMatch(text3, StringTable.GetText(50836)))
				{
					MessageBoxFa.Show(text2, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return;
				}
				if (text3.StartsWith(StringTable.GetText(50870)))
				{
					text3 = StringTable.GetText(50878) + text3.Substring(1);
				}
				mobile = text3;
			}
			if (emailTextBox.Text != "" && !ValidateEmail(email))
			{
				return;
			}
			// The button stays disabled until the cached branch below re-enables it, or until
			// RegisterWorker's finally does.
			registerButton.SetControlEnabled(false);
			// The first attempt can never match the initial empty values, because the check above
			// requires at least one of mobile or email.
			if (lastMobile == mobile && lastEmail == email)
			{
				MessageBoxFa.Show(lastRegisterMessage, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				registerButton.SetControlEnabled(true);
			}
			else
			{
				new Thread(RegisterWorker).Start();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ActivateOnline(int server)
		{
			// Same endpoint selection as RegisterCustomer, sending customerCode and agentCode.
			// Exceptions are left for ActivateWorker to handle.
			string s = "";
			switch (server)
			{
			case 1:
			{
				EasyWS.ir.valdalor.product_desk.DeskWebService service = new EasyWS.ir.valdalor.product_desk.DeskWebService();
				s = service.DeskActive(StringTable.GetText(33880), computerCode, customerCode, AppSettings.ApiKeyPrefix, agentCode);
				break;
			}
			case 2:
			{
				EasyWS.ir.obvetec_desk.DeskWebService backupService = new EasyWS.ir.obvetec_desk.DeskWebService();
				s = backupService.DeskActive(StringTable.GetText(33880), computerCode, customerCode, AppSettings.ApiKeyPrefix, agentCode);
				break;
			}
			}
			ServerResponse response = ParseResponse(s);
			switch (response.Code)
			{
			case -1:
			case 0:
				return false;
			// Code 5 shows the message and switches the activation page to its manual form: the
			// online button is hidden and the note is shown.
			case 5:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				onlineActivateButton.SetControlVisible(false);
				activationNoteLabel.SetControlVisible(true);
				return false;
			// Codes 102 to 104 all carry the key in Data. It is saved with the current
			// customerCode, and a successful save restarts the app.
			case 102:
			case 103:
			case 104:
				SaveActivation(customerCode, response.Data, response.Message);
				break;
			default:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnlineActivateButton_Click(object sender, EventArgs e)
		{
			// The button stays disabled unless ActivateWorker gets a false result or both
			// endpoints throw.
			onlineActivateButton.SetControlEnabled(false);
			new Thread(ActivateWorker).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WebActivateButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The computer code, customer code and user agent are joined with a separator,
				// encrypted with a table key, and appended to a table URL that opens in the
				// browser. Whether or not the browser opens, the key page (5) follows with
				// customerCode filled in and read-only.
				string plainData = computerCode + StringTable.GetText(50888) + customerCode + StringTable.GetText(50888) + AppSettings.UserAgent;
				string encrypted = Licensing.LicenseManager.Encrypt(plainData, StringTable.GetText(2672));
				string url = StringTable.GetText(50894) + encrypted;
				Process.Start(url);
			}
			catch
			{
			}
			keyCustomerCodeTextBox.ReadOnly = true;
			keyCustomerCodeTextBox.BackColor = SystemColors.Info;
			keyCustomerCodeTextBox.Text = customerCode;
			wizard.SwitchPage(5, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivateKeyButton_Click(object sender, EventArgs e)
		{
			// A table-defined substring is removed from the key before trimming. Then a
			// 7-character customer code and a non-empty key are required.
			keyTextBox.Text = keyTextBox.Text.Replace(StringTable.GetText(17620), "").Trim();
			keyCustomerCodeTextBox.Text = keyCustomerCodeTextBox.Text.Trim();
			if (keyCustomerCodeTextBox.Text == "")
			{
				MessageBoxFa.Show(StringTable.GetText(50986), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			if (keyCustomerCodeTextBox.Text.Length != 7)
			{
				MessageBoxFa.Show(StringTable.GetText(51048), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			if (keyTextBox.Text == "")
			{
				MessageBoxFa.Show(StringTable.GetText(51116), StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}
			string text = StringTable.GetText(51184);
			string text2 = StringTable.GetText(51266);
			string text3 = StringTable.GetText(51454);
			string text4 = StringTable.GetText(51632);
			// The three format-type failures share one message, and computer and customer
			// mismatches each get their own. Any other non-Valid result shows a generic message.
			switch (licenseManager.ValidateLicense(keyTextBox.Text, keyCustomerCodeTextBox.Text))
			{
			case ActivationResult.InvalidKey:
			case ActivationResult.InvalidFormat:
			case ActivationResult.DecryptionFailed:
				MessageBoxFa.Show(text, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			case ActivationResult.ComputerMismatch:
				MessageBoxFa.Show(text2, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			case ActivationResult.CustomerMismatch:
				MessageBoxFa.Show(text4, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			case ActivationResult.Valid:
				// The entered code and key are kept in fields before saving, and a successful save
				// restarts the app.
				customerCode = keyCustomerCodeTextBox.Text;
				activationKey = keyTextBox.Text;
				SaveActivation(customerCode, activationKey, StringTable.GetText(51840));
				break;
			default:
				MessageBoxFa.Show(text3, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HaveKeyButton_Click(object sender, EventArgs e)
		{
			// Goes directly to the key page (5) with the customer-code box unlocked and empty,
			// skipping the key-info page that HaveKeyLink shows.
			keyCustomerCodeTextBox.ReadOnly = false;
			keyCustomerCodeTextBox.BackColor = SystemColors.Window;
			keyCustomerCodeTextBox.Text = "";
			wizard.SwitchPage(5, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CustomerLoginButton_Click(object sender, EventArgs e)
		{
			wizard.SwitchPage(6, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CheckCustomer(int server)
		{
			// Sends the values from the login boxes, not customerCode.
			string s = "";
			switch (server)
			{
			case 1:
			{
				EasyWS.ir.valdalor.product_desk.DeskWebService service = new EasyWS.ir.valdalor.product_desk.DeskWebService();
				s = service.DeskCustomerCheck(StringTable.GetText(33880), computerCode, loginCustomerCodeTextBox.Text, passwordTextBox.Text, AppSettings.ApiKeyPrefix, agentCode);
				break;
			}
			case 2:
			{
				EasyWS.ir.obvetec_desk.DeskWebService backupService = new EasyWS.ir.obvetec_desk.DeskWebService();
				s = backupService.DeskCustomerCheck(StringTable.GetText(33880), computerCode, loginCustomerCodeTextBox.Text, passwordTextBox.Text, AppSettings.ApiKeyPrefix, agentCode);
				break;
			}
			}
			ServerResponse response = ParseResponse(s);
			switch (response.Code)
			{
			case -1:
			case 0:
				return false;
			// Code 6 is a refusal. It is recorded together with the credentials so that
			// CustomerCheckButton_Click can repeat it without a call.
			case 6:
				lastCustomerCode = loginCustomerCodeTextBox.Text;
				lastCustomerPassword = passwordTextBox.Text;
				lastCustomerMessage = response.Message;
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			// Code 105 returns a key in Data, which is saved under the login customer code.
			case 105:
				SaveActivation(loginCustomerCodeTextBox.Text, response.Data, response.Message);
				break;
			// Code 106 adopts the login code as customerCode and moves to the activation page. It
			// returns false so that CheckCustomerWorker re-enables the check button.
			case 106:
				customerCode = loginCustomerCodeTextBox.Text;
				customerCodeTextBox.SetControlText(customerCode);
				customerCodeCaptionLabel.SetControlVisible(true);
				SwitchPage(wizard, 3, true);
				return false;
			default:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CustomerCheckButton_Click(object sender, EventArgs e)
		{
			// The checks mirror the key page: a non-empty, 7-character customer code, plus a
			// non-empty password.
			loginCustomerCodeTextBox.Text = loginCustomerCodeTextBox.Text.Trim();
			passwordTextBox.Text = passwordTextBox.Text.Trim();
			string text = StringTable.GetText(50986);
			string text2 = StringTable.GetText(51048);
			string text3 = StringTable.GetText(51906);
			if (loginCustomerCodeTextBox.Text == "")
			{
				MessageBoxFa.Show(text, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			if (loginCustomerCodeTextBox.Text.Length != 7)
			{
				MessageBoxFa.Show(text2, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			if (passwordTextBox.Text == "")
			{
				MessageBoxFa.Show(text3, StringTable.GetText(35222), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			customerCheckButton.SetControlEnabled(false);
			// The same code and password as the last refused login repeat the stored message
			// without calling the server.
			if (lastCustomerCode == loginCustomerCodeTextBox.Text && lastCustomerPassword == passwordTextBox.Text)
			{
				MessageBoxFa.Show(lastCustomerMessage, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				customerCheckButton.SetControlEnabled(true);
			}
			else
			{
				new Thread(CheckCustomerWorker).Start();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each help link wraps its own table body in htmlHeader and the shared opening and
			// closing, then shows it modally in ActivationHelpForm.
			string arg = StringTable.GetText(51970);
			string itemHeaderHtml = htmlHeader + StringTable.GetText(43728) + arg + StringTable.GetText(43838);
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(itemHeaderHtml);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivationHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string arg = StringTable.GetText(54334);
			string itemHeaderHtml = htmlHeader + StringTable.GetText(43728) + arg + StringTable.GetText(43838);
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(itemHeaderHtml);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void KeyHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string arg = StringTable.GetText(56078);
			string itemHeaderHtml = htmlHeader + StringTable.GetText(43728) + arg + StringTable.GetText(43838);
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(itemHeaderHtml);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CustomerLoginHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string arg = StringTable.GetText(59324);
			string itemHeaderHtml = htmlHeader + StringTable.GetText(43728) + arg + StringTable.GetText(43838);
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(itemHeaderHtml);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ForgotPasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string s = StringTable.GetText(61152);
				Process.Start(s);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExistingCustomerHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string arg = StringTable.GetText(61228);
			string itemHeaderHtml = htmlHeader + StringTable.GetText(43728) + arg + StringTable.GetText(43838);
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(itemHeaderHtml);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowHtml(string html)
		{
			// Called from worker threads. Invoke runs this method again on the UI thread and
			// blocks the worker until the modal dialog closes.
			if (InvokeRequired)
			{
			    SetHtmlHandler method = ShowHtml;
				Invoke(method, html);
				return;
			}
			ActivationHelpForm activationHelpForm = new ActivationHelpForm(html);
			activationHelpForm.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SwitchPage(EasyWizard targetWizard, int page, bool raiseEvents)
		{
			// Marshals the page change to the UI thread the same way. The callers pass true, so
			// AfterSwitchPages still updates the history and the page state.
			if (InvokeRequired)
			{
			    SwitchPageHandler method = SwitchPage;
				Invoke(method, targetWizard, page, raiseEvents);
				return;
			}
			targetWizard.SwitchPage(page, raiseEvents);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnterKeyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the key page with the current customerCode locked, the same state the
			// web-activation button leaves.
			keyCustomerCodeTextBox.ReadOnly = true;
			keyCustomerCodeTextBox.BackColor = SystemColors.Info;
			keyCustomerCodeTextBox.Text = customerCode;
			wizard.SwitchPage(5, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MakePermanent(int server)
		{
			// Requests a permanent key for customerCode using the same endpoint pattern. Only code
			// 105 saves Data as the key. Codes 6 and 106, and any other code, just show the
			// message and return false.
			string s = "";
			switch (server)
			{
			case 1:
			{
				EasyWS.ir.valdalor.product_desk.DeskWebService service = new EasyWS.ir.valdalor.product_desk.DeskWebService();
				s = service.DeskCustomerPermanent(StringTable.GetText(33880), computerCode, customerCode, AppSettings.ApiKeyPrefix);
				break;
			}
			case 2:
			{
				EasyWS.ir.obvetec_desk.DeskWebService backupService = new EasyWS.ir.obvetec_desk.DeskWebService();
				s = backupService.DeskCustomerPermanent(StringTable.GetText(33880), computerCode, customerCode, AppSettings.ApiKeyPrefix);
				break;
			}
			}
			ServerResponse response = ParseResponse(s);
			switch (response.Code)
			{
			case -1:
			case 0:
				return false;
			case 6:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			case 105:
				SaveActivation(customerCode, response.Data, response.Message);
				break;
			default:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			case 106:
				MessageBoxFa.Show(response.Message, StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PermanentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Both permanent links, on the activation and key pages, share this handler. Both stay
			// disabled until PermanentWorker finishes.
			permanentLink.SetControlEnabled(false);
			keyPermanentLink.SetControlEnabled(false);
			new Thread(PermanentWorker).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SupportRequestLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Fills four placeholders: the displayed computer code, then the name, email and
			// mobile from the register page. Those three are escaped so spaces and symbols survive
			// in the URL.
			string filename = string.Format(StringTable.GetText(62028), computerCodeTextBox.Text, Uri.EscapeDataString(nameTextBox.Text), Uri.EscapeDataString(emailTextBox.Text), Uri.EscapeDataString(mobileTextBox.Text));
			try
			{
				Process.Start(filename);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CustomerSiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(StringTable.GetText(62160));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FooterSiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(StringTable.GetText(46722));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FooterContactLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(StringTable.GetText(62238));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose, then lets the base form
			// dispose its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private OpenFileDialog openFileDialog;

		private SaveFileDialog saveFileDialog;

		private EasyWizardPage keyPage;

		private EasyWizardPage activationPage;

		private EasyWizardPage choicePage;

		private Button existingCustomerButton;

		private Button newRegistrationButton;

		private EasyWizardPage registerPage;

		private Label mobileLabel;

		private TextBox mobileTextBox;

		private Label emailLabel;

		private TextBox emailTextBox;

		private Label nameLabel;

		private TextBox nameTextBox;

		private Button registerButton;

		private Button webActivateButton;

		private Button onlineActivateButton;

		private Label keyLabel;

		private TextBox keyTextBox;

		private Button activateKeyButton;

		private EasyWizardPage existingCustomerPage;

		private EasyWizardPage customerLoginPage;

		private Label passwordLabel;

		private TextBox passwordTextBox;

		private Label loginCustomerCodeLabel;

		private Button customerCheckButton;

		private Button haveKeyButton;

		private Button customerLoginButton;

		private EasyWizard wizard;

		private Panel infoPanel;

		private Label computerCodeCaptionLabel;

		private TextBox computerCodeTextBox;

		private Label customerCodeCaptionLabel;

		private TextBox customerCodeTextBox;

		private EasyWizardPage welcomePage;

		private WebBrowser welcomeBrowser;

		private Label keyCustomerCodeLabel;

		private LinkLabel agentLink;

		private LinkLabel haveKeyLink;

		private LinkLabel keyHelpLink;

		private LinkLabel activationHelpLink;

		private LinkLabel registerHelpLink;

		private LinkLabel existingCustomerHelpLink;

		private LinkLabel customerLoginHelpLink;

		/// <summary>
		/// A numeric box limited to 7 characters, which is the length CustomerCheckButton_Click
		/// insists on.
		/// </summary>
		private NumericTextBox loginCustomerCodeTextBox;

		private Label agentCaptionLabel;

		private TextBox agentCodeTextBox;

		/// <summary>
		/// Its text is set for each page by UpdatePageState, and it is cleared on the welcome page.
		/// </summary>
		private Label statusLabel;

		/// <summary>
		/// Two entry paths share this box. The web-activation button and the enter-key link fill it
		/// with customerCode and lock it; the have-key link and button unlock it and clear it.
		/// </summary>
		private NumericTextBox keyCustomerCodeTextBox;

		private Label registerHintLabel;

		private Label keyHintLabel;

		private Label customerLoginHintLabel;

		private LinkLabel forgotPasswordLink;

		private EasyWizardPage keyInfoPage;

		private WebBrowser keyInfoBrowser;

		private Panel headerPanel;

		private LinkLabel siteTitleLink;

		private LinkLabel siteLink;

		private LinkLabel enterKeyLink;

		private Label activationNoteLabel;

		private LinkLabel permanentLink;

		private LinkLabel keyPermanentLink;

		private LinkLabel supportRequestLink;

		private LinkLabel customerSiteLink;

		private Label choiceSeparator;

		private Label registerSeparator;

		private Label activationSeparator;

		private Label existingCustomerSeparator;

		private Label customerLoginSeparator;

		private Label keySeparator;

		private Label optionalLabel;

		private Label footerLabel;

		private LinkLabel footerSiteLink;

		private LinkLabel footerContactLink;

		/// <summary>
		/// Builds and lays out the controls and wires their handlers. It adds the pages to
		/// wizard.Pages in the index order that UpdatePageState and every SwitchPage call rely on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ActivationForm));
			openFileDialog = new OpenFileDialog();
			saveFileDialog = new SaveFileDialog();
			headerPanel = new Panel();
			siteTitleLink = new LinkLabel();
			siteLink = new LinkLabel();
			statusLabel = new Label();
			infoPanel = new Panel();
			agentCaptionLabel = new Label();
			agentCodeTextBox = new TextBox();
			customerCodeCaptionLabel = new Label();
			customerCodeTextBox = new TextBox();
			computerCodeCaptionLabel = new Label();
			computerCodeTextBox = new TextBox();
			wizard = new EasyWizard();
			customerLoginPage = new EasyWizardPage();
			customerLoginSeparator = new Label();
			customerSiteLink = new LinkLabel();
			customerCheckButton = new Button();
			forgotPasswordLink = new LinkLabel();
			customerLoginHintLabel = new Label();
			loginCustomerCodeTextBox = new NumericTextBox();
			customerLoginHelpLink = new LinkLabel();
			passwordLabel = new Label();
			passwordTextBox = new TextBox();
			loginCustomerCodeLabel = new Label();
			keyPage = new EasyWizardPage();
			keySeparator = new Label();
			keyPermanentLink = new LinkLabel();
			activateKeyButton = new Button();
			keyHintLabel = new Label();
			keyCustomerCodeTextBox = new NumericTextBox();
			keyHelpLink = new LinkLabel();
			keyLabel = new Label();
			keyTextBox = new TextBox();
			keyCustomerCodeLabel = new Label();
			keyInfoPage = new EasyWizardPage();
			keyInfoBrowser = new WebBrowser();
			activationPage = new EasyWizardPage();
			activationSeparator = new Label();
			permanentLink = new LinkLabel();
			enterKeyLink = new LinkLabel();
			activationHelpLink = new LinkLabel();
			webActivateButton = new Button();
			onlineActivateButton = new Button();
			activationNoteLabel = new Label();
			registerPage = new EasyWizardPage();
			optionalLabel = new Label();
			registerSeparator = new Label();
			supportRequestLink = new LinkLabel();
			registerButton = new Button();
			registerHintLabel = new Label();
			registerHelpLink = new LinkLabel();
			mobileLabel = new Label();
			mobileTextBox = new TextBox();
			emailLabel = new Label();
			emailTextBox = new TextBox();
			nameLabel = new Label();
			nameTextBox = new TextBox();
			choicePage = new EasyWizardPage();
			choiceSeparator = new Label();
			haveKeyLink = new LinkLabel();
			agentLink = new LinkLabel();
			existingCustomerButton = new Button();
			newRegistrationButton = new Button();
			welcomePage = new EasyWizardPage();
			welcomeBrowser = new WebBrowser();
			existingCustomerPage = new EasyWizardPage();
			existingCustomerSeparator = new Label();
			existingCustomerHelpLink = new LinkLabel();
			haveKeyButton = new Button();
			customerLoginButton = new Button();
			footerLabel = new Label();
			footerSiteLink = new LinkLabel();
			footerContactLink = new LinkLabel();
			headerPanel.SuspendLayout();
			infoPanel.SuspendLayout();
			wizard.SuspendLayout();
			customerLoginPage.SuspendLayout();
			keyPage.SuspendLayout();
			keyInfoPage.SuspendLayout();
			activationPage.SuspendLayout();
			registerPage.SuspendLayout();
			choicePage.SuspendLayout();
			welcomePage.SuspendLayout();
			existingCustomerPage.SuspendLayout();
			base.SuspendLayout();
			openFileDialog.FileName = StringTable.GetText(25334);
			openFileDialog.Filter = StringTable.GetText(25368);
			saveFileDialog.FileName = StringTable.GetText(25434);
			saveFileDialog.Filter = StringTable.GetText(25368);
			headerPanel.BackColor = Color.White;
			headerPanel.Controls.Add(siteTitleLink);
			headerPanel.Controls.Add(siteLink);
			headerPanel.Location = new Point(540, 4);
			headerPanel.Name = StringTable.GetText(62284);
			headerPanel.Size = new Size(200, 54);
			headerPanel.TabIndex = 5;
			siteTitleLink.Font = new Font(StringTable.GetText(62300), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			siteTitleLink.LinkBehavior = LinkBehavior.NeverUnderline;
			siteTitleLink.LinkColor = Color.FromArgb(0, 50, 100);
			siteTitleLink.Location = new Point(0, 1);
			siteTitleLink.Name = StringTable.GetText(62318);
			siteTitleLink.Size = new Size(200, 29);
			siteTitleLink.TabIndex = 1;
			siteTitleLink.TabStop = true;
			siteTitleLink.Text = StringTable.GetText(62338);
			siteTitleLink.TextAlign = ContentAlignment.MiddleCenter;
			siteTitleLink.LinkClicked += new LinkLabelLinkClickedEventHandler(SiteLink_LinkClicked);
			siteLink.Font = new Font(StringTable.GetText(34510), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			siteLink.LinkBehavior = LinkBehavior.NeverUnderline;
			siteLink.LinkColor = Color.FromArgb(0, 50, 100);
			siteLink.Location = new Point(0, 24);
			siteLink.Name = StringTable.GetText(62380);
			siteLink.Size = new Size(200, 30);
			siteLink.TabIndex = 0;
			siteLink.TabStop = true;
			siteLink.Text = StringTable.GetText(62400);
			siteLink.TextAlign = ContentAlignment.MiddleCenter;
			siteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(SiteLink_LinkClicked);
			statusLabel.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			statusLabel.Location = new Point(10, 388);
			statusLabel.Name = StringTable.GetText(62460);
			statusLabel.Size = new Size(225, 23);
			statusLabel.TabIndex = 3;
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			infoPanel.BackColor = Color.Orange;
			infoPanel.BorderStyle = BorderStyle.FixedSingle;
			infoPanel.Controls.Add(agentCaptionLabel);
			infoPanel.Controls.Add(agentCodeTextBox);
			infoPanel.Controls.Add(customerCodeCaptionLabel);
			infoPanel.Controls.Add(customerCodeTextBox);
			infoPanel.Controls.Add(computerCodeCaptionLabel);
			infoPanel.Controls.Add(computerCodeTextBox);
			infoPanel.Location = new Point(-1, 63);
			infoPanel.Name = StringTable.GetText(62478);
			infoPanel.Size = new Size(802, 26);
			infoPanel.TabIndex = 2;
			agentCaptionLabel.AutoSize = true;
			agentCaptionLabel.Location = new Point(86, 5);
			agentCaptionLabel.Name = StringTable.GetText(62494);
			agentCaptionLabel.Size = new Size(56, 13);
			agentCaptionLabel.TabIndex = 50;
			agentCaptionLabel.Text = StringTable.GetText(62522);
			agentCaptionLabel.Visible = false;
			agentCodeTextBox.BackColor = Color.Orange;
			agentCodeTextBox.BorderStyle = BorderStyle.None;
			agentCodeTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			agentCodeTextBox.Location = new Point(3, 2);
			agentCodeTextBox.Name = StringTable.GetText(33900);
			agentCodeTextBox.ReadOnly = true;
			agentCodeTextBox.RightToLeft = RightToLeft.No;
			agentCodeTextBox.Size = new Size(77, 19);
			agentCodeTextBox.TabIndex = 49;
			agentCodeTextBox.TabStop = false;
			agentCodeTextBox.TextAlign = HorizontalAlignment.Right;
			agentCodeTextBox.Click += new EventHandler(AgentCodeTextBox_Click);
			customerCodeCaptionLabel.AutoSize = true;
			customerCodeCaptionLabel.Location = new Point(327, 5);
			customerCodeCaptionLabel.Name = StringTable.GetText(62548);
			customerCodeCaptionLabel.Size = new Size(62, 13);
			customerCodeCaptionLabel.TabIndex = 48;
			customerCodeCaptionLabel.Text = StringTable.GetText(62582);
			customerCodeCaptionLabel.Visible = false;
			customerCodeTextBox.BackColor = Color.Orange;
			customerCodeTextBox.BorderStyle = BorderStyle.None;
			customerCodeTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			customerCodeTextBox.Location = new Point(244, 2);
			customerCodeTextBox.Name = StringTable.GetText(62604);
			customerCodeTextBox.ReadOnly = true;
			customerCodeTextBox.RightToLeft = RightToLeft.No;
			customerCodeTextBox.Size = new Size(77, 19);
			customerCodeTextBox.TabIndex = 47;
			customerCodeTextBox.TabStop = false;
			customerCodeTextBox.TextAlign = HorizontalAlignment.Right;
			customerCodeTextBox.Click += new EventHandler(CustomerCodeTextBox_Click);
			computerCodeCaptionLabel.AutoSize = true;
			computerCodeCaptionLabel.Location = new Point(733, 5);
			computerCodeCaptionLabel.Name = StringTable.GetText(14048);
			computerCodeCaptionLabel.Size = new Size(64, 13);
			computerCodeCaptionLabel.TabIndex = 46;
			computerCodeCaptionLabel.Text = StringTable.GetText(62638);
			computerCodeTextBox.BackColor = Color.Orange;
			computerCodeTextBox.BorderStyle = BorderStyle.None;
			computerCodeTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			computerCodeTextBox.Location = new Point(405, 2);
			computerCodeTextBox.Name = StringTable.GetText(62660);
			computerCodeTextBox.ReadOnly = true;
			computerCodeTextBox.RightToLeft = RightToLeft.No;
			computerCodeTextBox.Size = new Size(322, 19);
			computerCodeTextBox.TabIndex = 45;
			computerCodeTextBox.TabStop = false;
			computerCodeTextBox.TextAlign = HorizontalAlignment.Right;
			computerCodeTextBox.Click += new EventHandler(ComputerCodeTextBox_Click);
			wizard.AutoScroll = true;
			wizard.BackVisible = true;
			wizard.CancelVisible = true;
			wizard.Controls.Add(keyPage);
			wizard.Controls.Add(keyInfoPage);
			wizard.Controls.Add(activationPage);
			wizard.Controls.Add(registerPage);
			wizard.Controls.Add(choicePage);
			wizard.Controls.Add(welcomePage);
			wizard.Controls.Add(existingCustomerPage);
			wizard.Controls.Add(customerLoginPage);
			wizard.Font = new Font(StringTable.GetText(3106), 9f);
			wizard.HeaderFont = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 178);
			wizard.HeaderImage = DalroTor.Properties.Resources.BDh1snTDhr();
			wizard.HeaderTitleFont = new Font(StringTable.GetText(34510), 21.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			wizard.Location = new Point(0, 0);
			wizard.Name = StringTable.GetText(62690);
			wizard.NextVisible = true;
			wizard.Pages.AddRange(new EasyWizardPage[]
			{
				welcomePage,
				choicePage,
				registerPage,
				activationPage,
				keyInfoPage,
				keyPage,
				customerLoginPage,
				existingCustomerPage
			});
			wizard.RightToLeft = RightToLeft.Yes;
			wizard.Size = new Size(800, 421);
			wizard.TabIndex = 0;
			wizard.WelcomeTitleFont = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			wizard.BeforeSwitchPages += new EasyWizard.BeforeSwitchPagesEventHandler(Wizard_BeforeSwitchPages);
			wizard.AfterSwitchPages += new EasyWizard.AfterSwitchPagesEventHandler(Wizard_AfterSwitchPages);
			wizard.BackClick += new EventHandler(Wizard_BackClick);
			customerLoginPage.BackColor = SystemColors.Control;
			customerLoginPage.Controls.Add(customerLoginSeparator);
			customerLoginPage.Controls.Add(customerSiteLink);
			customerLoginPage.Controls.Add(customerCheckButton);
			customerLoginPage.Controls.Add(forgotPasswordLink);
			customerLoginPage.Controls.Add(customerLoginHintLabel);
			customerLoginPage.Controls.Add(loginCustomerCodeTextBox);
			customerLoginPage.Controls.Add(customerLoginHelpLink);
			customerLoginPage.Controls.Add(passwordLabel);
			customerLoginPage.Controls.Add(passwordTextBox);
			customerLoginPage.Controls.Add(loginCustomerCodeLabel);
			customerLoginPage.DescriptionForeColor = Color.Black;
			customerLoginPage.Location = new Point(0, 0);
			customerLoginPage.Name = StringTable.GetText(62726);
			customerLoginPage.RightToLeft = RightToLeft.Yes;
			customerLoginPage.Size = new Size(430, 208);
			customerLoginPage.TabIndex = 15;
			customerLoginPage.Title = StringTable.GetText(46586);
			customerLoginPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			customerLoginSeparator.BackColor = Color.FromArgb(160, 160, 160);
			customerLoginSeparator.Location = new Point(-1, 325);
			customerLoginSeparator.Name = StringTable.GetText(2582);
			customerLoginSeparator.Size = new Size(802, 1);
			customerLoginSeparator.TabIndex = 47;
			customerSiteLink.AutoSize = true;
			customerSiteLink.LinkBehavior = LinkBehavior.NeverUnderline;
			customerSiteLink.Location = new Point(277, 341);
			customerSiteLink.Name = StringTable.GetText(62740);
			customerSiteLink.Size = new Size(112, 14);
			customerSiteLink.TabIndex = 46;
			customerSiteLink.TabStop = true;
			customerSiteLink.Text = StringTable.GetText(62770);
			customerSiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(CustomerSiteLink_LinkClicked);
			customerCheckButton.Cursor = Cursors.Hand;
			customerCheckButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			customerCheckButton.Location = new Point(50, 130);
			customerCheckButton.Name = StringTable.GetText(62812);
			customerCheckButton.Size = new Size(300, 150);
			customerCheckButton.TabIndex = 8;
			customerCheckButton.Text = StringTable.GetText(62840);
			customerCheckButton.UseVisualStyleBackColor = true;
			customerCheckButton.Click += new EventHandler(CustomerCheckButton_Click);
			forgotPasswordLink.AutoSize = true;
			forgotPasswordLink.LinkBehavior = LinkBehavior.NeverUnderline;
			forgotPasswordLink.Location = new Point(15, 341);
			forgotPasswordLink.Name = StringTable.GetText(62888);
			forgotPasswordLink.Size = new Size(107, 14);
			forgotPasswordLink.TabIndex = 45;
			forgotPasswordLink.TabStop = true;
			forgotPasswordLink.Text = StringTable.GetText(62928);
			forgotPasswordLink.LinkClicked += new LinkLabelLinkClickedEventHandler(ForgotPasswordLink_LinkClicked);
			customerLoginHintLabel.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			customerLoginHintLabel.Location = new Point(400, 191);
			customerLoginHintLabel.Name = StringTable.GetText(62966);
			customerLoginHintLabel.Padding = new Padding(5);
			customerLoginHintLabel.Size = new Size(390, 135);
			customerLoginHintLabel.TabIndex = 44;
			customerLoginHintLabel.Text = componentResourceManager.GetString(StringTable.GetText(62978));
			loginCustomerCodeTextBox.AcceptNegative = false;
			loginCustomerCodeTextBox.Font = new Font(StringTable.GetText(3106), 11.25f);
			loginCustomerCodeTextBox.Format = StringTable.GetText(1984);
			loginCustomerCodeTextBox.HasDecimal = false;
			loginCustomerCodeTextBox.Location = new Point(460, 105);
			loginCustomerCodeTextBox.MaxLength = 7;
			loginCustomerCodeTextBox.Name = StringTable.GetText(63000);
			loginCustomerCodeTextBox.RightToLeft = RightToLeft.No;
			loginCustomerCodeTextBox.Size = new Size(250, 26);
			loginCustomerCodeTextBox.TabIndex = 4;
			customerLoginHelpLink.AutoSize = true;
			customerLoginHelpLink.LinkBehavior = LinkBehavior.NeverUnderline;
			customerLoginHelpLink.Location = new Point(751, 341);
			customerLoginHelpLink.Name = StringTable.GetText(63028);
			customerLoginHelpLink.Size = new Size(37, 14);
			customerLoginHelpLink.TabIndex = 10;
			customerLoginHelpLink.TabStop = true;
			customerLoginHelpLink.Text = StringTable.GetText(11630);
			customerLoginHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(CustomerLoginHelpLink_LinkClicked);
			passwordLabel.AutoSize = true;
			passwordLabel.Location = new Point(716, 143);
			passwordLabel.Name = StringTable.GetText(14536);
			passwordLabel.Size = new Size(59, 14);
			passwordLabel.TabIndex = 43;
			passwordLabel.Text = StringTable.GetText(18784);
			passwordTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			passwordTextBox.Location = new Point(460, 137);
			passwordTextBox.MaxLength = 30;
			passwordTextBox.Name = StringTable.GetText(63050);
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.RightToLeft = RightToLeft.No;
			passwordTextBox.Size = new Size(250, 26);
			passwordTextBox.TabIndex = 6;
			loginCustomerCodeLabel.AutoSize = true;
			loginCustomerCodeLabel.Location = new Point(716, 111);
			loginCustomerCodeLabel.Name = StringTable.GetText(14604);
			loginCustomerCodeLabel.Size = new Size(66, 14);
			loginCustomerCodeLabel.TabIndex = 42;
			loginCustomerCodeLabel.Text = StringTable.GetText(62582);
			keyPage.BackColor = SystemColors.Control;
			keyPage.Controls.Add(keySeparator);
			keyPage.Controls.Add(keyPermanentLink);
			keyPage.Controls.Add(activateKeyButton);
			keyPage.Controls.Add(keyHintLabel);
			keyPage.Controls.Add(keyCustomerCodeTextBox);
			keyPage.Controls.Add(keyHelpLink);
			keyPage.Controls.Add(keyLabel);
			keyPage.Controls.Add(keyTextBox);
			keyPage.Controls.Add(keyCustomerCodeLabel);
			keyPage.DescriptionForeColor = Color.Black;
			keyPage.Font = new Font(StringTable.GetText(3106), 9f);
			keyPage.Location = new Point(0, 0);
			keyPage.Name = StringTable.GetText(63078);
			keyPage.RightToLeft = RightToLeft.Yes;
			keyPage.Size = new Size(800, 373);
			keyPage.TabIndex = 14;
			keyPage.Title = StringTable.GetText(46586);
			keyPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			keySeparator.BackColor = Color.FromArgb(160, 160, 160);
			keySeparator.Location = new Point(-1, 325);
			keySeparator.Name = StringTable.GetText(13652);
			keySeparator.Size = new Size(802, 1);
			keySeparator.TabIndex = 39;
			keyPermanentLink.AutoSize = true;
			keyPermanentLink.LinkBehavior = LinkBehavior.NeverUnderline;
			keyPermanentLink.Location = new Point(12, 341);
			keyPermanentLink.Name = StringTable.GetText(63092);
			keyPermanentLink.Size = new Size(148, 14);
			keyPermanentLink.TabIndex = 38;
			keyPermanentLink.TabStop = true;
			keyPermanentLink.Text = StringTable.GetText(63140);
			keyPermanentLink.LinkClicked += new LinkLabelLinkClickedEventHandler(PermanentLink_LinkClicked);
			activateKeyButton.Cursor = Cursors.Hand;
			activateKeyButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			activateKeyButton.Location = new Point(50, 130);
			activateKeyButton.Name = StringTable.GetText(63190);
			activateKeyButton.Size = new Size(300, 150);
			activateKeyButton.TabIndex = 8;
			activateKeyButton.Text = StringTable.GetText(63220);
			activateKeyButton.UseVisualStyleBackColor = true;
			activateKeyButton.Click += new EventHandler(ActivateKeyButton_Click);
			keyHintLabel.Font = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			keyHintLabel.Location = new Point(400, 226);
			keyHintLabel.Name = StringTable.GetText(63302);
			keyHintLabel.Padding = new Padding(5);
			keyHintLabel.Size = new Size(390, 100);
			keyHintLabel.TabIndex = 37;
			keyHintLabel.Text = componentResourceManager.GetString(StringTable.GetText(63314));
			keyCustomerCodeTextBox.AcceptNegative = false;
			keyCustomerCodeTextBox.Font = new Font(StringTable.GetText(3106), 11.25f);
			keyCustomerCodeTextBox.Format = StringTable.GetText(1984);
			keyCustomerCodeTextBox.HasDecimal = false;
			keyCustomerCodeTextBox.Location = new Point(460, 105);
			keyCustomerCodeTextBox.MaxLength = 7;
			keyCustomerCodeTextBox.Name = StringTable.GetText(63336);
			keyCustomerCodeTextBox.RightToLeft = RightToLeft.No;
			keyCustomerCodeTextBox.Size = new Size(250, 26);
			keyCustomerCodeTextBox.TabIndex = 4;
			keyHelpLink.AutoSize = true;
			keyHelpLink.LinkBehavior = LinkBehavior.NeverUnderline;
			keyHelpLink.Location = new Point(751, 341);
			keyHelpLink.Name = StringTable.GetText(63364);
			keyHelpLink.Size = new Size(37, 14);
			keyHelpLink.TabIndex = 10;
			keyHelpLink.TabStop = true;
			keyHelpLink.Text = StringTable.GetText(11630);
			keyHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(KeyHelpLink_LinkClicked);
			keyLabel.AutoSize = true;
			keyLabel.Location = new Point(716, 143);
			keyLabel.Name = StringTable.GetText(14112);
			keyLabel.Size = new Size(77, 14);
			keyLabel.TabIndex = 36;
			keyLabel.Text = StringTable.GetText(63386);
			keyTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			keyTextBox.Location = new Point(400, 137);
			keyTextBox.MaxLength = 100;
			keyTextBox.Multiline = true;
			keyTextBox.Name = StringTable.GetText(63414);
			keyTextBox.RightToLeft = RightToLeft.No;
			keyTextBox.Size = new Size(310, 86);
			keyTextBox.TabIndex = 6;
			keyCustomerCodeLabel.AutoSize = true;
			keyCustomerCodeLabel.Location = new Point(716, 111);
			keyCustomerCodeLabel.Name = StringTable.GetText(14130);
			keyCustomerCodeLabel.Size = new Size(66, 14);
			keyCustomerCodeLabel.TabIndex = 34;
			keyCustomerCodeLabel.Text = StringTable.GetText(62582);
			keyInfoPage.Controls.Add(keyInfoBrowser);
			keyInfoPage.DescriptionForeColor = Color.Black;
			keyInfoPage.Location = new Point(0, 0);
			keyInfoPage.Name = StringTable.GetText(63444);
			keyInfoPage.RightToLeft = RightToLeft.Yes;
			keyInfoPage.Size = new Size(800, 373);
			keyInfoPage.TabIndex = 13;
			keyInfoPage.Title = StringTable.GetText(46586);
			keyInfoPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			keyInfoBrowser.Dock = DockStyle.Bottom;
			keyInfoBrowser.Location = new Point(0, 89);
			keyInfoBrowser.MinimumSize = new Size(20, 20);
			keyInfoBrowser.Name = StringTable.GetText(63458);
			keyInfoBrowser.Size = new Size(800, 284);
			keyInfoBrowser.TabIndex = 5;
			activationPage.BackColor = SystemColors.Control;
			activationPage.Controls.Add(activationSeparator);
			activationPage.Controls.Add(permanentLink);
			activationPage.Controls.Add(enterKeyLink);
			activationPage.Controls.Add(activationHelpLink);
			activationPage.Controls.Add(webActivateButton);
			activationPage.Controls.Add(onlineActivateButton);
			activationPage.Controls.Add(activationNoteLabel);
			activationPage.DescriptionForeColor = Color.Black;
			activationPage.Font = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			activationPage.Location = new Point(0, 0);
			activationPage.Name = StringTable.GetText(63470);
			activationPage.RightToLeft = RightToLeft.Yes;
			activationPage.Size = new Size(800, 373);
			activationPage.TabIndex = 12;
			activationPage.Title = StringTable.GetText(46586);
			activationPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			activationSeparator.BackColor = Color.FromArgb(160, 160, 160);
			activationSeparator.Location = new Point(-1, 325);
			activationSeparator.Name = StringTable.GetText(10742);
			activationSeparator.Size = new Size(802, 1);
			activationSeparator.TabIndex = 16;
			permanentLink.AutoSize = true;
			permanentLink.LinkBehavior = LinkBehavior.NeverUnderline;
			permanentLink.Location = new Point(241, 341);
			permanentLink.Name = StringTable.GetText(63484);
			permanentLink.Size = new Size(148, 14);
			permanentLink.TabIndex = 15;
			permanentLink.TabStop = true;
			permanentLink.Text = StringTable.GetText(63140);
			permanentLink.LinkClicked += new LinkLabelLinkClickedEventHandler(PermanentLink_LinkClicked);
			enterKeyLink.AutoSize = true;
			enterKeyLink.LinkBehavior = LinkBehavior.NeverUnderline;
			enterKeyLink.Location = new Point(12, 341);
			enterKeyLink.Name = StringTable.GetText(63532);
			enterKeyLink.Size = new Size(124, 14);
			enterKeyLink.TabIndex = 11;
			enterKeyLink.TabStop = true;
			enterKeyLink.Text = StringTable.GetText(63562);
			enterKeyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(EnterKeyLink_LinkClicked);
			activationHelpLink.AutoSize = true;
			activationHelpLink.LinkBehavior = LinkBehavior.NeverUnderline;
			activationHelpLink.Location = new Point(751, 341);
			activationHelpLink.Name = StringTable.GetText(63608);
			activationHelpLink.Size = new Size(37, 14);
			activationHelpLink.TabIndex = 8;
			activationHelpLink.TabStop = true;
			activationHelpLink.Text = StringTable.GetText(11630);
			activationHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(ActivationHelpLink_LinkClicked);
			webActivateButton.Cursor = Cursors.Hand;
			webActivateButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			webActivateButton.Location = new Point(50, 130);
			webActivateButton.Name = StringTable.GetText(63630);
			webActivateButton.Size = new Size(300, 150);
			webActivateButton.TabIndex = 6;
			webActivateButton.Text = StringTable.GetText(63670);
			webActivateButton.UseVisualStyleBackColor = true;
			webActivateButton.Click += new EventHandler(WebActivateButton_Click);
			onlineActivateButton.Cursor = Cursors.Hand;
			onlineActivateButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			onlineActivateButton.Location = new Point(450, 130);
			onlineActivateButton.Name = StringTable.GetText(63736);
			onlineActivateButton.Size = new Size(300, 150);
			onlineActivateButton.TabIndex = 4;
			onlineActivateButton.Text = StringTable.GetText(63768);
			onlineActivateButton.UseVisualStyleBackColor = true;
			onlineActivateButton.Click += new EventHandler(OnlineActivateButton_Click);
			activationNoteLabel.Font = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			activationNoteLabel.Location = new Point(400, 88);
			activationNoteLabel.Name = StringTable.GetText(63824);
			activationNoteLabel.Padding = new Padding(5);
			activationNoteLabel.Size = new Size(390, 238);
			activationNoteLabel.TabIndex = 14;
			activationNoteLabel.Text = componentResourceManager.GetString(StringTable.GetText(63836));
			activationNoteLabel.Visible = false;
			registerPage.BackColor = SystemColors.Control;
			registerPage.Controls.Add(optionalLabel);
			registerPage.Controls.Add(registerSeparator);
			registerPage.Controls.Add(supportRequestLink);
			registerPage.Controls.Add(registerButton);
			registerPage.Controls.Add(registerHintLabel);
			registerPage.Controls.Add(registerHelpLink);
			registerPage.Controls.Add(mobileLabel);
			registerPage.Controls.Add(mobileTextBox);
			registerPage.Controls.Add(emailLabel);
			registerPage.Controls.Add(emailTextBox);
			registerPage.Controls.Add(nameLabel);
			registerPage.Controls.Add(nameTextBox);
			registerPage.DescriptionForeColor = Color.Black;
			registerPage.Font = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			registerPage.Location = new Point(0, 0);
			registerPage.Name = StringTable.GetText(63858);
			registerPage.RightToLeft = RightToLeft.Yes;
			registerPage.Size = new Size(800, 373);
			registerPage.TabIndex = 11;
			registerPage.Title = StringTable.GetText(46586);
			registerPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			optionalLabel.AutoSize = true;
			optionalLabel.Font = new Font(StringTable.GetText(3106), 9.75f);
			optionalLabel.Location = new Point(410, 110);
			optionalLabel.Name = StringTable.GetText(2770);
			optionalLabel.Size = new Size(44, 16);
			optionalLabel.TabIndex = 16;
			optionalLabel.Text = StringTable.GetText(63872);
			registerSeparator.BackColor = Color.FromArgb(160, 160, 160);
			registerSeparator.Location = new Point(-1, 325);
			registerSeparator.Name = StringTable.GetText(13636);
			registerSeparator.Size = new Size(802, 1);
			registerSeparator.TabIndex = 15;
			supportRequestLink.AutoSize = true;
			supportRequestLink.LinkBehavior = LinkBehavior.NeverUnderline;
			supportRequestLink.Location = new Point(15, 341);
			supportRequestLink.Name = StringTable.GetText(63886);
			supportRequestLink.Size = new Size(128, 14);
			supportRequestLink.TabIndex = 14;
			supportRequestLink.TabStop = true;
			supportRequestLink.Text = StringTable.GetText(63922);
			supportRequestLink.LinkClicked += new LinkLabelLinkClickedEventHandler(SupportRequestLink_LinkClicked);
			registerButton.Cursor = Cursors.Hand;
			registerButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			registerButton.Location = new Point(50, 130);
			registerButton.Name = StringTable.GetText(63970);
			registerButton.Size = new Size(300, 150);
			registerButton.TabIndex = 10;
			registerButton.Text = StringTable.GetText(63996);
			registerButton.UseVisualStyleBackColor = true;
			registerButton.Click += new EventHandler(RegisterButton_Click);
			registerHintLabel.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			registerHintLabel.Location = new Point(400, 207);
			registerHintLabel.Name = StringTable.GetText(64048);
			registerHintLabel.Padding = new Padding(5);
			registerHintLabel.Size = new Size(390, 117);
			registerHintLabel.TabIndex = 13;
			registerHintLabel.Text = componentResourceManager.GetString(StringTable.GetText(64060));
			registerHelpLink.AutoSize = true;
			registerHelpLink.LinkBehavior = LinkBehavior.NeverUnderline;
			registerHelpLink.Location = new Point(751, 341);
			registerHelpLink.Name = StringTable.GetText(64082);
			registerHelpLink.Size = new Size(37, 14);
			registerHelpLink.TabIndex = 12;
			registerHelpLink.TabStop = true;
			registerHelpLink.Text = StringTable.GetText(11630);
			registerHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(RegisterHelpLink_LinkClicked);
			mobileLabel.AutoSize = true;
			mobileLabel.Location = new Point(716, 143);
			mobileLabel.Name = StringTable.GetText(2862);
			mobileLabel.Size = new Size(41, 14);
			mobileLabel.TabIndex = 7;
			mobileLabel.Text = StringTable.GetText(64104);
			mobileTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			mobileTextBox.Location = new Point(460, 137);
			mobileTextBox.MaxLength = 13;
			mobileTextBox.Name = StringTable.GetText(64122);
			mobileTextBox.RightToLeft = RightToLeft.No;
			mobileTextBox.Size = new Size(250, 26);
			mobileTextBox.TabIndex = 5;
			emailLabel.AutoSize = true;
			emailLabel.Location = new Point(716, 175);
			emailLabel.Name = StringTable.GetText(2904);
			emailLabel.Size = new Size(37, 14);
			emailLabel.TabIndex = 5;
			emailLabel.Text = StringTable.GetText(64144);
			emailTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			emailTextBox.Location = new Point(460, 169);
			emailTextBox.MaxLength = 50;
			emailTextBox.Name = StringTable.GetText(64160);
			emailTextBox.RightToLeft = RightToLeft.No;
			emailTextBox.Size = new Size(250, 26);
			emailTextBox.TabIndex = 6;
			nameLabel.AutoSize = true;
			nameLabel.Location = new Point(716, 111);
			nameLabel.Name = StringTable.GetText(2820);
			nameLabel.Size = new Size(25, 14);
			nameLabel.TabIndex = 3;
			nameLabel.Text = StringTable.GetText(17090);
			nameTextBox.Font = new Font(StringTable.GetText(3106), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			nameTextBox.Location = new Point(460, 105);
			nameTextBox.MaxLength = 30;
			nameTextBox.Name = StringTable.GetText(17044);
			nameTextBox.RightToLeft = RightToLeft.Yes;
			nameTextBox.Size = new Size(250, 26);
			nameTextBox.TabIndex = 4;
			choicePage.BackColor = SystemColors.Control;
			choicePage.Controls.Add(choiceSeparator);
			choicePage.Controls.Add(haveKeyLink);
			choicePage.Controls.Add(agentLink);
			choicePage.Controls.Add(existingCustomerButton);
			choicePage.Controls.Add(newRegistrationButton);
			choicePage.DescriptionForeColor = Color.Black;
			choicePage.Font = new Font(StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, 178);
			choicePage.Location = new Point(0, 0);
			choicePage.Name = StringTable.GetText(64178);
			choicePage.RightToLeft = RightToLeft.Yes;
			choicePage.Size = new Size(800, 373);
			choicePage.TabIndex = 10;
			choicePage.Title = StringTable.GetText(46586);
			choicePage.TitleForeColor = Color.FromArgb(0, 50, 100);
			choiceSeparator.BackColor = Color.FromArgb(160, 160, 160);
			choiceSeparator.Location = new Point(-1, 325);
			choiceSeparator.Name = StringTable.GetText(13620);
			choiceSeparator.Size = new Size(802, 1);
			choiceSeparator.TabIndex = 11;
			haveKeyLink.AutoSize = true;
			haveKeyLink.LinkBehavior = LinkBehavior.NeverUnderline;
			haveKeyLink.Location = new Point(15, 341);
			haveKeyLink.Name = StringTable.GetText(64192);
			haveKeyLink.Size = new Size(200, 14);
			haveKeyLink.TabIndex = 10;
			haveKeyLink.TabStop = true;
			haveKeyLink.Text = StringTable.GetText(64230);
			haveKeyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HaveKeyLink_LinkClicked);
			agentLink.LinkBehavior = LinkBehavior.NeverUnderline;
			agentLink.Location = new Point(668, 341);
			agentLink.Name = StringTable.GetText(64300);
			agentLink.Size = new Size(120, 14);
			agentLink.TabIndex = 8;
			agentLink.TabStop = true;
			agentLink.Text = StringTable.GetText(46780);
			agentLink.LinkClicked += new LinkLabelLinkClickedEventHandler(AgentLink_LinkClicked);
			existingCustomerButton.Cursor = Cursors.Hand;
			existingCustomerButton.Font = new Font(StringTable.GetText(34510), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			existingCustomerButton.ForeColor = Color.Black;
			existingCustomerButton.Location = new Point(50, 130);
			existingCustomerButton.Name = StringTable.GetText(64320);
			existingCustomerButton.Size = new Size(300, 150);
			existingCustomerButton.TabIndex = 6;
			existingCustomerButton.Text = StringTable.GetText(64354);
			existingCustomerButton.UseVisualStyleBackColor = true;
			existingCustomerButton.Click += new EventHandler(ExistingCustomerButton_Click);
			newRegistrationButton.Cursor = Cursors.Hand;
			newRegistrationButton.Font = new Font(StringTable.GetText(34510), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			newRegistrationButton.Location = new Point(450, 130);
			newRegistrationButton.Name = StringTable.GetText(64424);
			newRegistrationButton.Size = new Size(300, 150);
			newRegistrationButton.TabIndex = 4;
			newRegistrationButton.Text = StringTable.GetText(64456);
			newRegistrationButton.UseVisualStyleBackColor = true;
			newRegistrationButton.Click += new EventHandler(NewRegistrationButton_Click);
			welcomePage.Controls.Add(welcomeBrowser);
			welcomePage.DescriptionForeColor = Color.Black;
			welcomePage.Location = new Point(0, 0);
			welcomePage.Name = StringTable.GetText(64484);
			welcomePage.RightToLeft = RightToLeft.Yes;
			welcomePage.Size = new Size(800, 373);
			welcomePage.TabIndex = 9;
			welcomePage.Title = StringTable.GetText(46586);
			welcomePage.TitleForeColor = Color.FromArgb(0, 50, 100);
			welcomeBrowser.Dock = DockStyle.Bottom;
			welcomeBrowser.Location = new Point(0, 89);
			welcomeBrowser.MinimumSize = new Size(20, 20);
			welcomeBrowser.Name = StringTable.GetText(64498);
			welcomeBrowser.Size = new Size(800, 284);
			welcomeBrowser.TabIndex = 4;
			existingCustomerPage.BackColor = SystemColors.Control;
			existingCustomerPage.Controls.Add(existingCustomerSeparator);
			existingCustomerPage.Controls.Add(existingCustomerHelpLink);
			existingCustomerPage.Controls.Add(haveKeyButton);
			existingCustomerPage.Controls.Add(customerLoginButton);
			existingCustomerPage.DescriptionForeColor = Color.Black;
			existingCustomerPage.Location = new Point(0, 0);
			existingCustomerPage.Name = StringTable.GetText(64510);
			existingCustomerPage.RightToLeft = RightToLeft.Yes;
			existingCustomerPage.Size = new Size(800, 373);
			existingCustomerPage.TabIndex = 16;
			existingCustomerPage.Title = StringTable.GetText(46586);
			existingCustomerPage.TitleForeColor = Color.FromArgb(0, 50, 100);
			existingCustomerSeparator.BackColor = Color.FromArgb(160, 160, 160);
			existingCustomerSeparator.Location = new Point(-1, 325);
			existingCustomerSeparator.Name = StringTable.GetText(2474);
			existingCustomerSeparator.Size = new Size(802, 1);
			existingCustomerSeparator.TabIndex = 12;
			existingCustomerHelpLink.AutoSize = true;
			existingCustomerHelpLink.LinkBehavior = LinkBehavior.NeverUnderline;
			existingCustomerHelpLink.Location = new Point(751, 341);
			existingCustomerHelpLink.Name = StringTable.GetText(64524);
			existingCustomerHelpLink.Size = new Size(37, 14);
			existingCustomerHelpLink.TabIndex = 8;
			existingCustomerHelpLink.TabStop = true;
			existingCustomerHelpLink.Text = StringTable.GetText(11630);
			existingCustomerHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(ExistingCustomerHelpLink_LinkClicked);
			haveKeyButton.Cursor = Cursors.Hand;
			haveKeyButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			haveKeyButton.Location = new Point(50, 130);
			haveKeyButton.Name = StringTable.GetText(64546);
			haveKeyButton.Size = new Size(300, 150);
			haveKeyButton.TabIndex = 6;
			haveKeyButton.Text = StringTable.GetText(64576);
			haveKeyButton.UseVisualStyleBackColor = true;
			haveKeyButton.Click += new EventHandler(HaveKeyButton_Click);
			customerLoginButton.Cursor = Cursors.Hand;
			customerLoginButton.Font = new Font(StringTable.GetText(34510), 20.25f);
			customerLoginButton.Location = new Point(450, 130);
			customerLoginButton.Name = StringTable.GetText(64658);
			customerLoginButton.Size = new Size(300, 150);
			customerLoginButton.TabIndex = 4;
			customerLoginButton.Text = StringTable.GetText(64694);
			customerLoginButton.UseVisualStyleBackColor = true;
			customerLoginButton.Click += new EventHandler(CustomerLoginButton_Click);
			footerLabel.AutoSize = true;
			footerLabel.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			footerLabel.Location = new Point(14, 388);
			footerLabel.Name = StringTable.GetText(64772);
			footerLabel.Size = new Size(101, 16);
			footerLabel.TabIndex = 6;
			footerLabel.Text = StringTable.GetText(64790);
			footerLabel.TextAlign = ContentAlignment.MiddleLeft;
			footerSiteLink.AutoSize = true;
			footerSiteLink.Font = new Font(StringTable.GetText(3106), 9.75f);
			footerSiteLink.LinkBehavior = LinkBehavior.NeverUnderline;
			footerSiteLink.Location = new Point(121, 388);
			footerSiteLink.Name = StringTable.GetText(64820);
			footerSiteLink.Size = new Size(57, 16);
			footerSiteLink.TabIndex = 7;
			footerSiteLink.TabStop = true;
			footerSiteLink.Text = StringTable.GetText(64846);
			footerSiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(FooterSiteLink_LinkClicked);
			footerContactLink.AutoSize = true;
			footerContactLink.Font = new Font(StringTable.GetText(3106), 9.75f);
			footerContactLink.LinkBehavior = LinkBehavior.NeverUnderline;
			footerContactLink.Location = new Point(189, 388);
			footerContactLink.Name = StringTable.GetText(64864);
			footerContactLink.Size = new Size(51, 16);
			footerContactLink.TabIndex = 8;
			footerContactLink.TabStop = true;
			footerContactLink.Text = StringTable.GetText(64890);
			footerContactLink.LinkClicked += new LinkLabelLinkClickedEventHandler(FooterContactLink_LinkClicked);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(800, 421);
			Controls.Add(headerPanel);
			Controls.Add(footerSiteLink);
			Controls.Add(footerContactLink);
			Controls.Add(footerLabel);
			Controls.Add(statusLabel);
			Controls.Add(infoPanel);
			Controls.Add(wizard);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.GetText(64908);
			ShowInTaskbar = true;
			Text = StringTable.GetText(46532);
			Load += new EventHandler(ActivationForm_Load);
			headerPanel.ResumeLayout(false);
			infoPanel.ResumeLayout(false);
			infoPanel.PerformLayout();
			wizard.ResumeLayout(false);
			customerLoginPage.ResumeLayout(false);
			customerLoginPage.PerformLayout();
			keyPage.ResumeLayout(false);
			keyPage.PerformLayout();
			keyInfoPage.ResumeLayout(false);
			activationPage.ResumeLayout(false);
			activationPage.PerformLayout();
			registerPage.ResumeLayout(false);
			registerPage.PerformLayout();
			choicePage.ResumeLayout(false);
			choicePage.PerformLayout();
			welcomePage.ResumeLayout(false);
			existingCustomerPage.ResumeLayout(false);
			existingCustomerPage.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterWorker()
		{
			// Runs on its own thread. Any exception from server 1, whether from the network or
			// from handling the reply, triggers server 2. If server 2 throws as well, one message
			// is shown, chosen by internet state and IsKnownComputerCode. The finally block
			// re-enables the register button whatever happened.
			try
			{
				try
				{
					RegisterCustomer(1);
				}
				catch
				{
					try
					{
						RegisterCustomer(2);
					}
					catch
					{
						MessageBoxFa.Show(Utils.IsConnectedtoInternet() ? IsKnownComputerCode(computerCodeTextBox.Text) ? StringTable.GetText(65138) : StringTable.GetText(64940) : StringTable.GetText(19072), StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
					}
				}
			}
			finally
			{
				registerButton.SetControlEnabled(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivateWorker()
		{
			// There is no finally here. The button is re-enabled only after a false result or when
			// both endpoints throw; after a true result the app is already restarting.
			try
			{
				if (!ActivateOnline(1))
				{
					onlineActivateButton.SetControlEnabled(true);
				}
			}
			catch
			{
				try
				{
					if (!ActivateOnline(2))
					{
						onlineActivateButton.SetControlEnabled(true);
					}
				}
				catch
				{
					ShowConnectionError();
					onlineActivateButton.SetControlEnabled(true);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckCustomerWorker()
		{
			// flag becomes true only when CheckCustomer takes code 105 and the save completes. In
			// every other case, including both endpoints throwing, the button is re-enabled.
			bool flag = false;
			try
			{
				try
				{
					flag = CheckCustomer(1);
				}
				catch
				{
					try
					{
						flag = CheckCustomer(2);
					}
					catch
					{
						ShowConnectionError();
					}
				}
			}
			finally
			{
				if (!flag)
				{
					customerCheckButton.SetControlEnabled(true);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PermanentWorker()
		{
			// The result of MakePermanent is not used. Both permanent links are re-enabled in
			// finally whatever the outcome.
			try
			{
				try
				{
					MakePermanent(1);
				}
				catch
				{
					try
					{
						MakePermanent(2);
					}
					catch
					{
						ShowConnectionError();
					}
				}
			}
			finally
			{
				permanentLink.SetControlEnabled(true);
				keyPermanentLink.SetControlEnabled(true);
			}
		}

		/// <summary>
		/// These signatures match ShowHtml and SwitchPage, so Invoke can re-run those methods on
		/// the UI thread.
		/// </summary>
		private delegate void SetHtmlHandler(string html);

		private delegate void SwitchPageHandler(EasyWizard wizard, int page, bool raiseEvents);
	}
}
