/*
 * Hosts the application's main MDI window, which hosts child forms and shows date, user and
 * licence status in the status bar. On load it applies the saved font, toolbar icon size and
 * background, then fills the status labels. It opens the shared Access connection, hides menu
 * entries the current user's group may not use, and queries reminders before closing that
 * connection. It then opens reminder, history or backup windows as the results require. Menu
 * handlers reuse an already open child window when one matches, and otherwise create a new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using PersianDateUtilities;

// ReSharper disable VirtualMemberCallInContructor

namespace DalroTor
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Holds the form's MdiClient, which SetBackground finds among Controls and stores here;
        /// OnFormLoad reads it only after SetBackground has run.
        /// </summary>
        private System.Windows.Forms.MdiClient mdiClient;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStrip mainToolbar;
        private System.Windows.Forms.ToolStripButton newToolButton;
        private System.Windows.Forms.ToolStripButton openToolButton;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripButton saveToolButton;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel dateLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeLabel;
        private System.Windows.Forms.ToolStripStatusLabel userLabel;
        private System.Windows.Forms.ToolStripMenuItem personsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remindersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledgerMenuItem;
        private System.Windows.Forms.ToolStripButton personsToolButton;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valdaLorMenuItem;
        private System.Windows.Forms.ToolStripButton usersToolButton;
        private System.Windows.Forms.ToolStripButton remindersToolButton;
        private System.Windows.Forms.ToolStripButton aboutToolButton;
        private ValdaLor.MdiTabStrip.MdiTabStrip mdiTabStrip;
        private System.Windows.Forms.ToolStripMenuItem windowMenu;
        private System.Windows.Forms.ToolStripMenuItem cascadeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrangeIconsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem themeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarSizeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeIconsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logoutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trialMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel expiryLabel;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hashMenuItem;
        /// <summary>
        /// Public, unlike the other controls; ApplyMenuPermissions walks its top-level items by
        /// position, so reordering them changes the permission tags.
        /// </summary>
        public System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem calendarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripButton expiryToolButton;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pageSetupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculatorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem converterMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chartMenuItem;
        private System.Windows.Forms.ToolStripButton calculatorToolButton;
        private System.Windows.Forms.ToolStripButton chartToolButton;
        private System.Windows.Forms.ToolStripMenuItem contactsMenuItem;
        private System.Windows.Forms.ToolStripButton contactsToolButton;
        private System.Windows.Forms.ToolStripMenuItem walletMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel reminderLabel;
        private System.Windows.Forms.ToolStripMenuItem accountMenuItem;
        private System.Windows.Forms.ToolStripMenuItem profileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchUserMenuItem;
        private System.Windows.Forms.ContextMenuStrip mdiContextMenu;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyContextItem;
        private System.Windows.Forms.ToolStripMenuItem pasteContextItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextItem;
        private System.Windows.Forms.ToolStripMenuItem renameContextItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesContextItem;
        private System.Windows.Forms.ToolStripMenuItem refreshContextItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllContextItem;
        private System.Windows.Forms.ToolStripMenuItem findContextItem;
        private System.Windows.Forms.ToolStripMenuItem replaceContextItem;
        private System.Windows.Forms.ToolStripMenuItem sortContextItem;
        private System.Windows.Forms.ToolStripMenuItem groupContextItem;
        private System.Windows.Forms.ToolStripMenuItem filterContextItem;
        private System.Windows.Forms.ToolStripMenuItem exportContextItem;
        private System.Windows.Forms.ToolStripMenuItem sendContextItem;
        private System.Windows.Forms.ToolStripMenuItem factorChartItem;
        private System.Windows.Forms.ToolStripMenuItem financeChartItem;
        private System.Windows.Forms.ToolStripMenuItem databaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalMenuItem;
        private System.Windows.Forms.ContextMenuStrip trayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem trayShowItem;
        private System.Windows.Forms.ToolStripMenuItem trayHideItem;
        private System.Windows.Forms.ToolStripMenuItem trayExitItem;
        private System.Windows.Forms.ToolStripMenuItem trayAboutItem;
        private System.Windows.Forms.ToolStripMenuItem trayUpdateItem;
        private System.Windows.Forms.ToolStripMenuItem traySettingsItem;
        private System.Windows.Forms.ToolStripMenuItem trayBalanceItem;
        private System.Windows.Forms.ToolStripMenuItem trayStatusItem;
        private System.Windows.Forms.ToolStripStatusLabel clockToggleLabel;
        private ValdaLor.AnalogClock.Clock analogClock;
        private System.Windows.Forms.ToolStripMenuItem quitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;

        public MainForm()
        {
            // Display settings are read after the controls exist, so the values SetSoftwareFont,
            // SetToolbarImageSize and SetBackground use later are already loaded.
            InitializeComponent();
            ValdaLor.Code.Utils.DisplayData.ReadDisplaySetting();
        }

        /// <summary>
        /// Matches an open MDI child by either its Name or its caption Text. The result is inverted
        /// from what the name suggests: it returns false after activating a match and true when
        /// nothing matches. Callers therefore proceed to create a new form only on true. With two
        /// matching children, only the first found is activated.
        /// </summary>
        internal bool ActivateChildIfOpen(string frmName)
        {
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            foreach (Form mdiChild in MdiChildren)
                if (frmName == mdiChild.Name ||
                    frmName == mdiChild.Text)
                {
                    mdiChild.Activate();
                    return false;
                }
            return true;
        }

        public void RefreshUserLabel()
        {
            // Joins first and last name with two spaces and trims the result, so a missing first
            // or last name leaves no stray spaces; an empty first name with last name "X" gives
            // "X".
            userLabel.Text = "" + (ValdaLor.Classes.User.CurrentUser.FirstName + "  " + ValdaLor.Classes.User.CurrentUser.LastName).Trim();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The clock takes the local UTC offset as it is at load time; a later daylight-saving
            // change is not picked up here.
            analogClock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            SetSoftwareFont();
            SetToolbarImageSize();
            // SetBackground must run before the next line, because it is what assigns the
            // mdiClient field that the context menu is attached to.
            SetBackground();

            mdiClient.ContextMenuStrip = listContextMenu;
            // Appends to whatever text the label already carries, whereas ChangeDate replaces the
            // whole text.
            dateLabel.Text += DateFormatter.PersianDayOfWeekName(DateTime.Today) +
                              "  " + DateFormatter.FormatPersianDateLong(DateTime.Today);

            RefreshUserLabel();
            var expiry = new TimeSpan(Identity.AppBootstrap.License.ExpiryDate.Ticks);
            // Both values are turned into spans from tick zero, so the difference is time until
            // expiry; Days truncates toward zero, so 10.9 days left gives 10, and a passed date
            // gives zero or a negative count.
            var daysLeft = expiry.Subtract(new TimeSpan(DateTime.Now.Ticks)).Days;
            // A permanent licence hides every trial and expiry element regardless of daysLeft.
            if (Identity.AppBootstrap.License.IsPermanent)
            {
                trialMenuItem.Visible = false;
                expiryToolButton.Visible = false;
                expiryLabel.Visible = false;
            }

            else
            {
                // Any value below 32, including zero or negative ones, writes the expiry warning
                // with the day count embedded; 32 or more leaves the label's existing text.
                if (daysLeft < 32)
                {
                    expiryLabel.Text = "تاریخ نرم افزار منقضی خواهد شد در " + daysLeft + " روز دیگر";
                }
            }
            // The connection opened here is shared by ApplyMenuPermissions, the reminder queries
            // and the licence-status query below, and is closed again further down, so new
            // database work in this method must sit between the two points.
            ValdaLor.Code.Utils.OpenConnection();
            ApplyMenuPermissions();

            // When the version check returns true, the history window opens as an MDI child.
            if (AccessDatabase.CheckAppVersionAndLog())
            {
                var historyForm = new About.HistoryForm { MdiParent = this };
                historyForm.Show();
            }

            // Reminder Form
            var reminderLoad = false;
            // Only existence matters here: any reminder flagged for showing sets reminderLoad, but
            // the form itself opens after the connection is closed.
            const string cmd1 = "SELECT * FROM [Reminders] WHERE [Show]=TRUE;";
            var olecmd = new System.Data.OleDb.OleDbCommand(cmd1, AccessDatabase.connection);
            var reader = olecmd.ExecuteReader();
            if (reader.HasRows)
                reminderLoad = true;
            reader.Close();

            // The date parameter is today at midnight, so only reminders stored with exactly that
            // date value match.
            const string cmd2 = "SELECT * FROM [Reminders] WHERE [TheDate]=@tDate;";
            olecmd = new System.Data.OleDb.OleDbCommand(cmd2, AccessDatabase.connection);
            olecmd.Parameters.AddWithValue("@tDate", DateTime.Today);
            reader = olecmd.ExecuteReader();
            if (reader.HasRows)
            {
                // Only the first matching row is read, so with several reminders for today the
                // label shows one description.
                reader.Read();
                springLabel.Text = reader["Description"].ToString();
            }

            reader.Close();

            // Read while the connection is still open; the value decides the backup action after
            // the connection closes.
            var backupStatus = AccessDatabase.GetLicenseStatus();

            // When this flag is true an update check runs and any exception it throws is
            // discarded; when false the update menu is hidden instead.
            if (SwaeoA7x5FVaEiLqbf.AppSession.AutoSaveEnabled)
            {
                try
                {
                    ValdaLor.Code.Utils.CheckUpdates();
                }
                catch
                {
                    // ignored
                }
            }

            else
                updateMenuItem.Visible = false;

            AccessDatabase.connection.Close();
            if (reminderLoad)
            {
                var frm = new Tools.ReminderForm { MdiParent = this };
                frm.Show();
            }
            // Backup handling is skipped entirely in local mode. A positive status opens the
            // backup check modally, which blocks until it closes. A status of -1 starts an
            // automatic backup with a waiting message. Any other value does nothing.
            if (!AccessDatabase.isLocalMode)
            {
                if (backupStatus > 0)
                {
                    var frm = new Backup.CheckBackupForm();
                    frm.ShowDialog();
                }
                else if (backupStatus == -1)
                    AccessDatabase.CreateBackupInDefault(AccessDatabase.LogKind.Automatic, "پشتیبان گیری خودکار در پس زمینه در حال اجرا است. لطفا صبر نمایید.");
            }
            // Any exception from the hash check is discarded, so it cannot stop the load from
            // finishing.
            try
            {
                ValdaLor.Code.SystemHash.CheckHash();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Refresh Date
        /// </summary>
        public void ChangeDate()
        {
            // Replaces the label text outright, unlike the append in OnFormLoad, so it can be
            // called repeatedly without the date piling up.
            dateLabel.Text = DateFormatter.PersianDayOfWeekName(DateTime.Today) + "  " + DateFormatter.FormatPersianDateLong(DateTime.Today);
        }

        /// <summary>
        /// Set Font To Menu and StatusBar
        /// </summary>
        public void SetSoftwareFont()
        {
            // Statusbar
            var newFont = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
            // All three strips share the same Font instance taken from the display settings.
            mainToolbar.Font = menuStrip1.Font = newFont;
            statusBar.Font = newFont;
        }

        public void SetToolbarImageSize()
        {
            // Both arrays hold 11 images and are matched to toolbar items by position, so the
            // toolbar must have at most 11 items, in this order; adding a button needs an entry in
            // both arrays.
            Image[] iIconSmall = { Properties.Resources.Person_16, Properties.Resources.User_16, Properties.Resources.Help_16, Properties.Resources.Contracts_16, Properties.Resources.Images_16, Properties.Resources.Finance_16, Properties.Resources.Report_16, Properties.Resources.Information_16, Properties.Resources.Fonts_16, Properties.Resources.Settings_16, Properties.Resources.Exit_16, };
            Image[] iIconBig = { Properties.Resources.Person_32, Properties.Resources.User_32, Properties.Resources.GoldBit_32, Properties.Resources.Help_32, Properties.Resources.Contracts_32, Properties.Resources.Images_32, Properties.Resources.Report_32, Properties.Resources.Report_32, Properties.Resources.Report_32, Properties.Resources.Settings_32, Properties.Resources.Exit_32 };

            for (var i = 0; i < (mainToolbar.Items.Count); i++)
            {
                // A setting of 1 selects the 32-pixel images with text beside them; any other
                // value selects the 16-pixel images with text below.
                if (ValdaLor.Code.Utils.DisplayData.MainToolbarImageSize == 1)
                {
                    mainToolbar.Items[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    mainToolbar.Items[i].Image = iIconBig[i];
                }

                else
                {
                    mainToolbar.Items[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                    mainToolbar.Items[i].Image = iIconSmall[i];
                }
            }
        }

        public void SetBackground()
        {
            foreach (var t in Controls)
            {
                // Only the MdiClient among the form's controls is styled; every other control is
                // skipped.
                if (t.GetType() != typeof(MdiClient)) continue;
                mdiClient = (MdiClient)t;
                ((MdiClient)t).RightToLeft = RightToLeft.No;
                ((MdiClient)t).BackColor = ValdaLor.Code.Utils.DisplayData.BackgroundColor;
            }

            try
            {
                // The stored index is cast straight to ImageLayout, so 0 means None, 1 Tile, 2
                // Center, 3 Stretch and 4 Zoom.
                BackgroundImageLayout = (ImageLayout)ValdaLor.Code.Utils.DisplayData.BackgroundLayoutIndex;
                // The image is cleared first, so an index of zero or less, or a failed file load,
                // leaves no background image rather than the previous one.
                BackgroundImage = null;
                if (ValdaLor.Code.Utils.DisplayData.BackgroundIndex <= 0) return;
                var background = SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19280);
                BackgroundImage = Image.FromFile(background);
            }

            catch
            {
                // ignored
            }
        }

        private void ApplyMenuPermissions()
        {
            // The last six top-level menus are left out of tagging and permission checks; only the
            // menus before them take part.
            var toolCount = menuStrip1.Items.Count - 6;
            for (var i = 0; i < toolCount; i++)
            {
                var item = (ToolStripMenuItem)menuStrip1.Items[i];
                for (var k = 0; k < item.DropDownItems.Count; k++)
                {
                    var item2 = (ToolStripMenuItem)item.DropDownItems[k];
                    if (item2.Text == @"-")
                        continue;
                    // Tags encode one-based menu and item positions; the third item of the second
                    // menu becomes "2-3", and this is the form matched against MenuItemId in the
                    // AccessLevel table.
                    item2.Tag = (i + 1) + @"-" + (k + 1);
                }
            }

            // The user with ID 1 skips every restriction below; every other user loses the history
            // item, and outside local mode also the profile and data entries.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                if (!AccessDatabase.isLocalMode)
                {
                    profileToolItem.Enabled = profileToolItem.Visible = dataMenuItem.Enabled = dataMenuItem.Visible = false;
                }

                historyMenuItem.Enabled = historyMenuItem.Visible = false;
                const string cmd = "SELECT * FROM [AccessLevel] WHERE [GroupId]=@groupId;";
                var olecmd = new System.Data.OleDb.OleDbCommand(cmd, AccessDatabase.connection);
                // The group filter is given the current user's ID, so access rows are looked up by
                // that ID.
                olecmd.Parameters.AddWithValue("@groupId", ValdaLor.Classes.User.CurrentUser.ID);
                var reader = olecmd.ExecuteReader();
                // Each access row hides at most one matching item per top-level menu, one toolbar
                // button and one context-menu entry, because each inner loop stops at its first
                // match. Toolbar and context items are read through Tag.ToString(), so each of
                // them needs a non-null Tag. Every toolbar item is also cast to ToolStripButton.
                while (reader.Read())
                {
                    for (var i = 0; i < toolCount; i++)
                    {
                        var item = (ToolStripMenuItem)menuStrip1.Items[i];
                        for (var k = 0; k < item.DropDownItems.Count; k++)
                        {
                            var item2 = (ToolStripMenuItem)item.DropDownItems[k];
                            if (item2.Text == @"-")
                                continue;
                            if (item2.Tag.ToString() != reader["MenuItemId"].ToString()) continue;
                            item2.Visible = item2.Enabled = false;
                            break;
                        }
                    }

                    foreach (ToolStripButton item in mainToolbar.Items)
                    {
                        if (item.Tag.ToString() != reader["MenuItemId"].ToString()) continue;
                        item.Visible = item.Enabled = false;
                        break;
                    }

                    foreach (ToolStripItem item in listContextMenu.Items)
                    {
                        var item2 = (ToolStripMenuItem)item;
                        if (item2.Tag.ToString() != reader["MenuItemId"].ToString()) continue;
                        item2.Visible = item2.Enabled = false;
                        break;
                    }
                }

                reader.Close();

                // After hiding, a top-level menu whose non-separator items are all disabled is
                // hidden as a whole.
                for (var i = 0; i < toolCount; i++)
                {
                    var item = (ToolStripMenuItem)menuStrip1.Items[i];
                    var f = false;
                    for (var k = 0; k < item.DropDownItems.Count; k++)
                    {
                        var item2 = (ToolStripMenuItem)item.DropDownItems[k];
                        if (item2.Text == @"-")
                            continue;
                        if (item2.Enabled)
                            f = true;
                    }

                    if (!f)
                        item.Visible = false;
                }

                // The log entry follows the send item's enabled state, so restricting send also
                // hides the log.
                logMenuItem.Visible = logMenuItem.Enabled = sendMenuItem.Enabled;
            }
        }

        #region -/- Custom Set Access Menus -/-

        #region -/- Public Information -/-

        private void OpenPersonList(object sender, EventArgs e)
        {
            // Only creates the list when no open child has this caption; otherwise the existing
            // window has already been activated.
            if (!ActivateChildIfOpen("اطلاعات پایه نرم افزار")) return;
            var frm = new Framework.PersonListForm { MdiParent = this };
            frm.Show();
        }

        #endregion

        #region -/- Exit Software Tools -/-

        private void ExitApplication(object sender, EventArgs e)
        {
            // Closing the main form is how the application exits here; any FormClosing handling
            // runs as usual.
            Close();
        }

        #endregion

        private void OpenUserList(object sender, EventArgs e)
        {
            // Same reuse rule as the person list: an open user-management child is activated
            // instead of opening a second one.
            if (!ActivateChildIfOpen("مدیریت کاربران")) return;
            var frm = new Framework.UserListForm { MdiParent = this };
            frm.Show();
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen("درباره نرم افزار")) return;
            // The about window is shown modally and not as an MDI child, so the open-child check
            // above only matters if another child carries the same caption.
            var frm = new DalroTor.About.AboutForm();

            frm.ShowDialog();
        }

        private void ShowValdaLorDialog(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen("درباره ایزی سافت تجارت فردا")) return;
            // Shown modally like the about window, blocking the main form until it is closed.
            var frm = new DalroTor.About.ValdaLorForm();

            frm.ShowDialog();
        }
        #endregion
    }
}
