/*
 * Handles the main window's menu and toolbar commands. Each command builds one form and shows it
 * either as an MDI child inside this window or as a modal dialog. Most list windows are guarded by
 * ActivateChildIfOpen with a text from StringTable, and a new form is created only when that call
 * returns true. Report windows skip the guard, so each click opens a new child. Administrative
 * actions first check that the current user's ID is 1; otherwise they show an information message
 * and stop. The tab strip events keep the strip and the client area's context menu in step with
 * whether any child is open, and the remaining handlers toggle the toolbar, close every child,
 * launch external links or restart the app.
 */
using System;
using System.Windows.Forms;
using DalroTor.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.EasyLock;
using Diagnostics = System.Diagnostics;

namespace DalroTor
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        #region Events

        /// <summary>
        /// Shows the backup form modally after the same ActivateChildIfOpen guard used by the MDI
        /// list windows; a false result leaves without creating any form.
        /// </summary>
        private void OpenToolbox(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409626)))
                return;

            // No MdiParent is set here because a form shown with ShowDialog must be top-level; an
            // MDI child cannot be displayed modally.
            var form = new Backup.BackupForm();
            form.ShowDialog();
        }

        private void OpenRestore(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409650)))
                return;

            var form = new Backup.RestoreForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Opens the bank list as an MDI child. Each list handler passes its own StringTable text
        /// to ActivateChildIfOpen, so each list window has its own check.
        /// </summary>
        private void OpenBankList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409676)))
                return;

            var form = new Framework.BankECListForm();
            // MdiParent is assigned before Show so the form opens inside this window's client area
            // as one of MdiChildren, which CloseAllChildren later walks.
            form.MdiParent = this;
            form.Show();
        }

        private void OpenLedger(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409704)))
                return;

            var form = new Products.ProductECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenProductGroupList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409738)))
                return;

            var form = new Products.GroupListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenBuyList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409768)))
                return;

            var form = new Factor.BuyECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenProductSubList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409794)))
                return;

            var form = new Products.SubListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenSellList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409820)))
                return;

            var form = new Factor.SellECListForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Report windows have no ActivateChildIfOpen guard, so repeated clicks each add another
        /// child report window.
        /// </summary>
        private void OpenPersonReport(object sender, EventArgs e)
        {
            var form = new Report.PersonReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenProductReport(object sender, EventArgs e)
        {
            var form = new Report.ProductECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenBuyFactorReport(object sender, EventArgs e)
        {
            // The same report form class serves buy and sell documents; only the DocTypes value
            // passed to its constructor differs from OpenSellFactorReport.
            var form = new Report.FactorECReportForm(DocTypes.BuyFactor);
            form.MdiParent = this;
            form.Show();
        }

        private void OpenSellFactorReport(object sender, EventArgs e)
        {
            var form = new Report.FactorECReportForm(DocTypes.SellFactor);
            form.MdiParent = this;
            form.Show();
        }

        private void OpenTellList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409848)))
                return;

            var form = new Tools.TellListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenReceiveList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409876)))
                return;

            var form = new Financial.ReceiveECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenPayList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409910)))
                return;

            var form = new Financial.PayECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenReceivedReport(object sender, EventArgs e)
        {
            // FinanceECReportForm is shared with OpenPayReport; passing DocTypes.Received instead
            // of DocTypes.Pay is the only difference.
            var form = new Report.FinanceECReportForm(DocTypes.Received);
            form.MdiParent = this;
            form.Show();
        }

        private void OpenPayReport(object sender, EventArgs e)
        {
            var form = new Report.FinanceECReportForm(DocTypes.Pay);
            form.MdiParent = this;
            form.Show();
        }

        private void OpenBankReport(object sender, EventArgs e)
        {
            var form = new Report.BankECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenProfitReport(object sender, EventArgs e)
        {
            var form = new Report.ProfitECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Uses the positive form of the guard: the settings form is created only when
        /// ActivateChildIfOpen returns true, the same outcome as the early-return handlers.
        /// </summary>
        private void OpenMainSettings(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen(StringTable.StringTable.GetText(32894)))
                new ValdaLor.Forms.MainSettingsForm(0)
                    {
                        MdiParent = this
                    }.Show();
        }

        private void OpenReminderList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409936)))
                return;

            var form = new Tools.ReminderListForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Builds the activation dialog from the extension activation type, the license held by
        /// AppBootstrap and the shared Access database connection, and blocks until the user closes
        /// it.
        /// </summary>
        private void ShowActivationDialog(object sender, EventArgs e)
        {
            var form = new App.Activation.ActivationForm(ActivationType.Extension,
                                                         Identity.AppBootstrap.License,
                                                         Common.AccessDatabase.connection);

            form.ShowDialog();
        }

        private void OpenLicensePdf(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(409972)))
                return;

            // The text checked by ActivateChildIfOpen is also passed as PdfForm's second argument,
            // so the guard and the form use the same string; the first argument is a separate
            // text.
            var form = new About.PdfForm(StringTable.StringTable.GetText(410010), StringTable.StringTable.GetText(409972));
            form.MdiParent = this;
            form.Show();
        }

        private void OpenGuidePdf(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410030)))
                return;

            // Same pattern as OpenLicensePdf, with its own pair of texts.
            var form = new About.PdfForm(StringTable.StringTable.GetText(410064), StringTable.StringTable.GetText(410030));
            form.MdiParent = this;
            form.Show();
        }

        private void OpenUpdateDialog(object sender, EventArgs e)
        {
            // Shown modally with false as its only constructor argument, so the main window is
            // blocked until the update form closes.
            var form = new About.UpdateForm(false);
            form.ShowDialog();
        }

        private void OpenProductKardexReport(object sender, EventArgs e)
        {
            var form = new Report.ProductECKardeksReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenHistory(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410082)))
                return;

            var form = new About.HistoryForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenCommentList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410108)))
                return;

            var form = new About.CommentListForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Modal dialogs without an ActivateChildIfOpen guard, like this one, are created fresh on
        /// each call and block the main window until closed.
        /// </summary>
        private void OpenAutoBackupDialog(object sender, EventArgs e)
        {
            var form = new Backup.AutoBackupForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Only the user whose ID is 1 may reset the database. Any other ID gets an information
        /// message with a single OK button, and the reset form is never created.
        /// </summary>
        private void ResetDatabase(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                // The message and caption come from StringTable and are the same texts in every ID
                // check in this file.
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(410142), StringTable.StringTable.GetText(2208),
                                                     ValdaLor.Controls.MessageBoxFaButtons.OK,
                                                     ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            // Reached only when the ID check passed.
            var form = new Backup.DatabaseResetForm();
            form.ShowDialog();
        }

        private void OpenProfile(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410228)))
                return;

            // Unlike the list windows, the profile form passes the guard but is then shown modally
            // rather than as a child.
            new About.ProfileForm().ShowDialog();
        }

        private void OpenFinancialReport(object sender, EventArgs e)
        {
            var form = new Report.FinancialECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenPrintSettings(object sender, EventArgs e)
        {
            var form = new Setting.PrintSettingForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Shares the guard text and form class with OpenMainSettings and differs only in the
        /// constructor argument, 7 here against 0 there. Both menu items therefore go through the
        /// same ActivateChildIfOpen check.
        /// </summary>
        private void OpenPageSetup(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen(StringTable.StringTable.GetText(32894)))
                new ValdaLor.Forms.MainSettingsForm(7)
                    {
                        MdiParent = this
                    }.Show();
        }

        /// <summary>
        /// Same ID gate as ResetDatabase before the optimise dialog is shown modally.
        /// </summary>
        private void OptimiseDatabase(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(410142), StringTable.StringTable.GetText(2208),
                                                     ValdaLor.Controls.MessageBoxFaButtons.OK,
                                                     ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            var form = new Backup.DatabaseOptimiseForm();
            form.ShowDialog();
        }

        private void OpenSmsGroupSend(object sender, EventArgs e)
        {
            var form = new Tools.SMSGroupSendForm();
            form.ShowDialog();
        }

        private void OpenConverter(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410254)))
                return;

            var form = new Framework.PersonGroupListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenStatusList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410296)))
                return;

            var form = new Factor.StatusECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenCurrentList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410328)))
                return;

            var form = new Factor.CurrentECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenCurrentReport(object sender, EventArgs e)
        {
            var form = new Report.CurrentECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenBuySellReport(object sender, EventArgs e)
        {
            var form = new Report.BuySellReportForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenFilterList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410362)))
                return;

            var form = new Factor.FilterListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenFilterReport(object sender, EventArgs e)
        {
            var form = new Report.FilterReportForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Passes a StringTable text straight to Process.Start, so the operating system chooses
        /// what handles it. The empty catch discards any exception, so a failed launch shows
        /// nothing to the user.
        /// </summary>
        private void OpenWebsite(object sender, EventArgs e)
        {
            try
            {
                Diagnostics.Process.Start(StringTable.StringTable.GetText(410394));
            }
            catch
            { }
        }

        private void OnTabAdded(object sender, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // While at least one tab exists, the client area's context menu is removed so
            // right-clicks over the children do not bring up listContextMenu.
            mdiClient.ContextMenuStrip = null;
            mdiTabStrip.Visible = true;
        }

        private void OnTabClosed(object sender, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // The count is read after the close, so closing the last tab gives 0. That restores
            // listContextMenu on the empty client area and hides the strip, while remaining tabs
            // keep the strip shown.
            if (mdiTabStrip.Tabs.Count == 0)
            {
                mdiClient.ContextMenuStrip = listContextMenu;
                mdiTabStrip.Visible = false;
            }
            else
                mdiTabStrip.Visible = true;
        }

        private void OpenGame(object sender, EventArgs e)
        {
            var form = new Tools.GameForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Restricted to user ID 1 like the other administrative actions. Like OpenUserLogReport,
        /// it then opens as an MDI child rather than as a modal dialog.
        /// </summary>
        private void OpenBackupReport(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(410142), StringTable.StringTable.GetText(2208),
                                                     ValdaLor.Controls.MessageBoxFaButtons.OK,
                                                     ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            var form = new Report.BackupReportForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Same ID gate, after which the new-year form is shown modally.
        /// </summary>
        private void OpenNewYearDialog(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(410142), StringTable.StringTable.GetText(2208),
                                                     ValdaLor.Controls.MessageBoxFaButtons.OK,
                                                     ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            var form = new Backup.NewYearForm();

            form.ShowDialog();
        }

        /// <summary>
        /// Same launch pattern as OpenWebsite with a different text; url only holds the StringTable
        /// result before it is handed to Process.Start, and any exception is discarded.
        /// </summary>
        private void OpenExternalLink(object sender, EventArgs e)
        {
            try
            {
                var url = StringTable.StringTable.GetText(410414);
                Diagnostics.Process.Start(url);
            }
            catch
            { }
        }

        /// <summary>
        /// Flips the toolbar's visibility and swaps the image on factorChartItem to match the new
        /// state: NetHidden once the toolbar is hidden, NetShow once it is shown.
        /// </summary>
        private void ToggleToolStrip(object sender, EventArgs e)
        {
            if (mainToolbar.Visible)
            {
                mainToolbar.Visible = false;

                factorChartItem.Image = Resources.NetHidden;
            }
            else
            {
                mainToolbar.Visible = true;

                factorChartItem.Image = Resources.NetShow;
            }
        }

        private void ChangeUserPassword(object sender, EventArgs e)
        {
            // Passes the current user's ID, so the password form is opened for the logged-in user
            // rather than for an ID chosen elsewhere.
            var form = new Framework.UserPassForm(User.CurrentUser.ID);

            form.ShowDialog();
        }

        /// <summary>
        /// Closes every MDI child, walking from the last index down to 0.
        /// </summary>
        private void CloseAllChildren(object sender, EventArgs e)
        {
            // n is the last valid index; with no children it is -1, and the block is skipped.
            var n = MdiChildren.Length - 1;
            if (n >= 0)
            {
                // MdiChildren is read again on each pass, and counting down means a child that
                // Close removes does not shift the indexes still to be visited. With three
                // children, the loop closes index 2, then 1, then 0.
                for (int i = n; i >= 0 ; i--)
                    MdiChildren[i].Close();
            }
        }

        /// <summary>
        /// Guarded like the other list windows, while the matching report in OpenTransferReport
        /// opens without a guard.
        /// </summary>
        private void OpenTransferList(object sender, EventArgs e)
        {
            if (!ActivateChildIfOpen(StringTable.StringTable.GetText(410474)))
                return;

            var form = new Factor.TransferECListForm();
            form.MdiParent = this;
            form.Show();
        }

        private void OpenTransferReport(object sender, EventArgs e)
        {
            var form = new Report.TransferECReportForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Same ID gate; the user log report then opens as an MDI child.
        /// </summary>
        private void OpenUserLogReport(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(410142), StringTable.StringTable.GetText(2208),
                                                     ValdaLor.Controls.MessageBoxFaButtons.OK,
                                                     ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            var form = new Report.UserLogReportForm();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Delegates entirely to Utils.RestartApp; no child windows are closed and nothing is saved
        /// here first.
        /// </summary>
        private void RestartApplication(object sender, EventArgs e)
        {
            Utils.RestartApp();
        }

        #endregion
    }
}
