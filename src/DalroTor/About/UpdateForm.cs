/*
 * Shows a small window that lets the user check for a newer release, download its installer and
 * launch it. CheckForUpdates puts the bar in marquee mode, disables btnCheck and starts the
 * UpdateChecker, which is built with this form. The public On methods update the form for each
 * stage: the version result, each downloaded block and the finished download. The error,
 * up-to-date and declined paths turn btnCheck back on so a new check can start. The auto-update
 * checkbox mirrors Utils.DisplayData.AutoUpdate, which is read on load and written back on
 * closing.
 */
using ValdaLor.Code;
using ValdaLor.Forms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Controls;
using App.Updates;
using Common;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.About
{
    public class UpdateForm : LocalProForm
    {
        /// <summary>
        /// Created in the constructor, started by CheckForUpdates and stopped in the closing
        /// handler.
        /// </summary>
        private readonly UpdateChecker updateChecker;

        /// <summary>
        /// When true, Load starts a check at once without the user pressing the button.
        /// </summary>
        private bool autoCheck;

        private System.ComponentModel.IContainer components;

        private ProgressBar progressBar;

        public Label lblInfo;

        public Button btnCheck;

        private CheckBox chkAutoUpdate;

        public UpdateForm(bool auto)
        {
            components = null;
            InitializeComponent();
            Init();
            autoCheck = auto;
            updateChecker = new UpdateChecker(this);
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            // An AutoUpdate value of 2 ticks the box and any other value leaves it clear. Without
            // DisplayData the box is disabled, and the closing handler skips saving.
            if (Utils.DisplayData != null)
                chkAutoUpdate.Checked = Utils.DisplayData.AutoUpdate == 2;
            else chkAutoUpdate.Enabled = false;

            if (autoCheck) CheckForUpdates();
        }

        private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            updateChecker.Stop();
            if (Utils.DisplayData != null)
            {
                // Stores 2 for checked and 1 for unchecked, then saves.
                Utils.DisplayData.AutoUpdate = chkAutoUpdate.Checked ? 2 : 1;
                Utils.DisplayData.Save();
            }
        }

        /// <summary>
        /// Returns true only when the info is valid, newer than the running assembly and accepted
        /// with Yes. Every false path resets the bar to an empty continuous state.
        /// </summary>
        public bool OnCheckForUpdateFinished(DownloadedVersionInfo versionInfo)
        {
            if (versionInfo.Error || versionInfo.InstallerUrl.Length == 0 ||
                versionInfo.LatestVersion == null)
            {
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Value = 0;
                MessageBoxFa.Show(Resource.cannot_check_for_updates, Resource.dalrotor_updater,
                                 MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                lblInfo.Text = Resource.cannot_connect_server;
                btnCheck.Enabled = true;
                return false;
            }
            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (currentVersion.CompareTo(versionInfo.LatestVersion) >= 0)
            {
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Value = 0;
                MessageBoxFa.Show(Resource.noupdate_latest_version, Resource.dalrotor_updater,
                                 MessageBoxFaButtons.OK, MessageBoxFaIcon.Asterisk);
                lblInfo.Text = Resource.noupdate_latest_version;
                btnCheck.Enabled = true;
                return false;
            }
            string message = string.Format(Resource.find_new_version, currentVersion, versionInfo.LatestVersion);
            if (MessageBoxFa.Show(message, Resource.dalrotor_updater, MessageBoxFaButtons.YesNo,
                                 MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                lblInfo.Text = Resource.downloading_installation;
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Value = 0;
                // Size becomes the bar's upper bound, so OnDownloadingInstallerFile can step the
                // bar up to it.
                progressBar.Maximum = versionInfo.Size;
                return true;
            }
            lblInfo.Text = "";
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = 0;
            btnCheck.Enabled = true;
            return false;
        }

        public void OnDownloadInstallerFinished(DownloadInstallerInfo info)
        {
            if (info.Error)
            {
                MessageBoxFa.Show(Resource.cannot_download_package, Resource.dalrotor_updater,
                                 MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                lblInfo.Text = Resource.near_unable_update;
                btnCheck.Enabled = true;
            }
            else
            {
                // Builds a three-line prompt: the completion text, the install directory, then the
                // restart note.
                string msg = Resource.package_download_completely;
                msg += Environment.NewLine + AppSession.InstallDirectory + Environment.NewLine;
                msg += Resource.restart_after_setup;

                if (MBFDialogResult.Yes != MessageBoxFa.Show(msg, Resource.dalrotor_updater, MessageBoxFaButtons.YesNo,
                                 MessageBoxFaIcon.Question))
                {
                    // On No, the downloaded installer is deleted, ignoring any delete error. A
                    // backup tagged UpdateCancelled is then created.
                    lblInfo.Text = Resource.setup_will_not_run;
                    btnCheck.Enabled = true;
                    try
                    {
                        File.Delete(info.Path);
                    } catch { }
                    AccessDatabase.CreateBackup(AccessDatabase.LogKind.UpdateCancelled);
                    return;
                }

                try
                {
                    // Launches the installer, then closes the form and exits the app. If launching
                    // throws, the user is told and the file is deleted, again ignoring delete
                    // errors.
                    Process.Start(info.Path);
                    Close();
                    Utils.ExitApp();
                }
                catch (Exception)
                {
                    MessageBoxFa.Show(Resource.unable_to_run_update_package, Resource.dalrotor_updater,
                                     MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    try
                    {
                        File.Delete(info.Path);
                    }
                    catch { }
                }
            }
        }

        public void OnDownloadingInstallerFile()
        {
            // Each call adds 8192, capped at Maximum, since ProgressBar rejects a Value above it.
            // With Maximum 20000 the bar goes 8192, 16384, then 20000, because 24576 would
            // overshoot.
            if (progressBar.Value + 8192 > progressBar.Maximum)
            {
                progressBar.Value = progressBar.Maximum;
                return;
            }
            progressBar.Value += 8192;
        }

        public void CheckForUpdates()
        {
            lblInfo.Text = Resource.connecting_to_update_server;
            // Marquee shows activity of unknown length until a result handler switches the bar
            // back to Continuous.
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 30;
            // Stays disabled until a handler re-enables it, so no second check can be started
            // meanwhile.
            btnCheck.Enabled = false;
            updateChecker.Start();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private void UpdateForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form see Escape before the focused
            // control does.
            if (e.KeyCode != Keys.Escape) return;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClose, lblFormName and lblSep belong to the base form. Each SetChildIndex call moves
        /// a control to index 0, so later calls end on top and lblSep finishes frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            progressBar = new ProgressBar();
            lblInfo = new Label();
            btnCheck = new Button();
            chkAutoUpdate = new CheckBox();
            SuspendLayout();

            btnClose.FlatAppearance.BorderColor = Color.White;
            btnClose.Location = new Point(300, 0);
            lblFormName.Size = new Size(350, 50);
            lblSep.Size = new Size(350, 1);

            progressBar.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            progressBar.Location = new Point(15, 141);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(320, 19);
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.TabIndex = 2;
            lblInfo.Location = new Point(15, 99);
            lblInfo.Name = "Label2";
            lblInfo.Size = new Size(320, 30);
            lblInfo.TabIndex = 3;
            lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            btnCheck.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btnCheck.Location = new Point(92, 174);
            btnCheck.Name = "btnCheck";
            btnCheck.Size = new Size(167, 29);
            btnCheck.TabIndex = 4;
            btnCheck.Text = Resource.check_for_updates;
            btnCheck.UseVisualStyleBackColor = true;
            btnCheck.Click += btnCheck_Click;
            chkAutoUpdate.AutoSize = true;
            chkAutoUpdate.Location = new Point(79, 71);
            chkAutoUpdate.Name = "CheckBox1";
            chkAutoUpdate.Size = new Size(193, 17);
            chkAutoUpdate.TabIndex = 5;
            chkAutoUpdate.Text = Resource.auto_check_for_updates;
            chkAutoUpdate.UseVisualStyleBackColor = true;

            AcceptButton = btnCheck;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, 220);
            Controls.Add(chkAutoUpdate);
            Controls.Add(btnCheck);
            Controls.Add(lblInfo);
            Controls.Add(progressBar);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdateForm";
            Text = Resource.dalrotor_updater;
            FormClosing += UpdateForm_FormClosing;
            Load += UpdateForm_Load;
            KeyDown += UpdateForm_KeyDown;

            Controls.SetChildIndex(progressBar, 0);
            Controls.SetChildIndex(lblInfo, 0);
            Controls.SetChildIndex(btnCheck, 0);
            Controls.SetChildIndex(chkAutoUpdate, 0);
            Controls.SetChildIndex(lblFormName, 0);
            Controls.SetChildIndex(btnClose, 0);
            Controls.SetChildIndex(lblSep, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
