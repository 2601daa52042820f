using System;
using System.Drawing;
using System.Windows.Forms;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The SMS account (on/off, panel, sender number, user, password, API key) and each section's
    /// message text and automatic sending, kept by ValdaLor.Code.SMS in the SMS table.
    /// </summary>
    public class SMSSettings : UserControl
    {
        /// <summary>
        /// The sections' texts and flags as edited, saved into AppSession.SmsSections on Save.
        /// </summary>
        private string[] texts;
        /// <summary>
        /// Same length and order as AppSession.SmsSections and lstSections: index i is section i.
        /// </summary>
        private bool[] autoSends;
        /// <summary>
        /// The section that txtText and chkAutoSend edit. It is -1 when none is selected and while
        /// the fields are being filled.
        /// </summary>
        private int section = -1;

        private CheckBox chkEnable, chkAutoSend;
        private ComboBox cmbPanel;
        private TextBox txtTelNumber, txtUserName, txtPassword, txtApiKey, txtText;
        private Label lblCount;
        private ListBox lstSections, lstKeywords;

        public SMSSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            SMS.ReadDB();
            chkEnable.Checked = SMS.Enable;
            cmbPanel.Items.Clear();
            foreach (SMSPanel panel in SMS.Panels)
            {
                // Items follow SMS.Panels in order, so at Save a list index is a panel index.
                cmbPanel.Items.Add(panel.Provider);
            }
            // FindIndex gives -1 when the stored panel is not in the list, which leaves no panel
            // selected.
            cmbPanel.SelectedIndex = SMS.Panels.FindIndex(panel => panel.ID == SMS.PanelID);
            txtTelNumber.Text = SMS.TelNumber;
            txtUserName.Text = SMS.UserName;
            txtPassword.Text = SMS.Password;
            txtApiKey.Text = SMS.ApiKey;
            lblCount.Text = SMS.SMSCount.ToString();

            texts = new string[AppSession.SmsSections.Length];
            autoSends = new bool[texts.Length];
            lstSections.Items.Clear();
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = AppSession.SmsSections[i].Text;
                autoSends[i] = AppSession.SmsSections[i].AutoSend;
                lstSections.Items.Add(AppSession.SmsSections[i].Name);
            }
            // Nothing is written into the new arrays until a section is selected. Selecting the
            // first one fills the fields through the selection handler.
            section = -1;
            if (texts.Length > 0)
            {
                lstSections.SelectedIndex = 0;
            }
        }

        private void lstSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 while the fields are filled, so their change events write into neither the old
            // section nor the new one.
            section = -1;
            int index = lstSections.SelectedIndex;
            txtText.Text = index < 0 ? "" : texts[index];
            chkAutoSend.Checked = index >= 0 && autoSends[index];
            // A section offers the keywords its message may hold, written between '#' signs.
            lstKeywords.Items.Clear();
            if (index >= 0)
            {
                foreach (int keyword in AppSession.SmsSections[index].Keywords)
                {
                    // Keyword numbers outside SMS.SMSKeywords are skipped.
                    if (keyword >= 0 && keyword < SMS.SMSKeywords.Length)
                    {
                        lstKeywords.Items.Add(SMS.SMSKeywords[keyword]);
                    }
                }
            }
            section = index;
        }

        private void Section_Changed(object sender, EventArgs e)
        {
            if (section >= 0)
            {
                texts[section] = txtText.Text;
                autoSends[section] = chkAutoSend.Checked;
            }
        }

        private void lstKeywords_DoubleClick(object sender, EventArgs e)
        {
            if (lstKeywords.SelectedItem != null)
            {
                // The keyword, wrapped in '#', replaces the selected text or goes in at the caret.
                txtText.SelectedText = "#" + lstKeywords.SelectedItem + "#";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SMS.Enable = chkEnable.Checked;
            // -1 is stored when no panel is chosen.
            SMS.PanelID = cmbPanel.SelectedIndex < 0 ? -1 : SMS.Panels[cmbPanel.SelectedIndex].ID;
            SMS.TelNumber = txtTelNumber.Text.Trim();
            SMS.UserName = txtUserName.Text.Trim();
            // The password is kept as typed, spaces included. The other account fields are
            // trimmed.
            SMS.Password = txtPassword.Text;
            SMS.ApiKey = txtApiKey.Text.Trim();
            // Written back by index, so texts must match AppSession.SmsSections in length, as Init
            // sizes it.
            for (int i = 0; i < texts.Length; i++)
            {
                AppSession.SmsSections[i].Text = texts[i];
                AppSession.SmsSections[i].AutoSend = autoSends[i];
            }
            SMS.SaveDB();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region Designer

        private void InitializeComponent()
        {
            chkEnable = new CheckBox();
            chkAutoSend = new CheckBox();
            cmbPanel = PageLayout.List();
            txtTelNumber = new TextBox();
            txtUserName = new TextBox();
            txtPassword = new TextBox();
            txtApiKey = new TextBox();
            txtText = new TextBox();
            lblCount = new Label();
            lstSections = new ListBox();
            lstKeywords = new ListBox();
            SuspendLayout();
            chkEnable.Text = "ارسال پیامک فعال باشد";
            chkAutoSend.Text = "ارسال خودکار";
            txtPassword.UseSystemPasswordChar = true;
            txtText.Multiline = true;
            txtText.Height = 120;
            txtText.ScrollBars = ScrollBars.Vertical;
            lstSections.Height = 100;
            lstKeywords.Height = 100;
            lblCount.AutoSize = true;

            TableLayoutPanel messages = PageLayout.Group(this, "متن پیامک بخش‌ها", DockStyle.Fill, 0);
            PageLayout.AddRow(messages, "بخش", lstSections);
            PageLayout.AddRow(messages, "", chkAutoSend);
            PageLayout.AddRow(messages, "متن پیامک", txtText);
            PageLayout.AddRow(messages, "کلمات کلیدی", lstKeywords);
            TableLayoutPanel account = PageLayout.Group(this, "حساب پیامک", DockStyle.Left, 380);
            PageLayout.AddRow(account, "", chkEnable);
            PageLayout.AddRow(account, "سامانه پیامک", cmbPanel);
            PageLayout.AddRow(account, "شماره فرستنده", txtTelNumber);
            PageLayout.AddRow(account, "نام کاربری", txtUserName);
            PageLayout.AddRow(account, "رمز عبور", txtPassword);
            PageLayout.AddRow(account, "کلید API", txtApiKey);
            PageLayout.AddRow(account, "پیامک‌های ارسال‌شده", lblCount);

            lstSections.SelectedIndexChanged += lstSections_SelectedIndexChanged;
            lstKeywords.DoubleClick += lstKeywords_DoubleClick;
            txtText.TextChanged += Section_Changed;
            chkAutoSend.CheckedChanged += Section_Changed;

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "SMSSettings";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(936, 495);
            ResumeLayout(false);
        }

        #endregion
    }
}
