using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    /// <summary>
    /// The start behind the licence check: log in, the main window's load and menu permissions,
    /// and every menu handler of the main window.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        public StartTests()
        {
            AppHarness.BehindLicenceCheck();
        }

        [Fact]
        public void LoginAcceptsTheSeededAdministratorAndRefusesAWrongPassword()
        {
            var dialogs = new List<string>();
            Assert.False(AppHarness.LogIn("1", "2", dialogs));
            Assert.Contains("MessageBoxFaForm", dialogs);
            Assert.True(AppHarness.LogIn("1", "1"));
            Assert.Equal(1, User.CurrentUser.ID);
        }

        [Fact]
        public void MainWindowHidesTheMenuItemsASecondUsersAccessLevelRowsName()
        {
            AccessDatabase.ExecuteNonQuery2("INSERT INTO SystemUser (IDSystemUser, UserName, [Password], FirstName, LastName, IsAdmin, IsActive) VALUES (2, 'u2', 'p2', 'a', 'b', TRUE, TRUE)");
            AccessDatabase.ExecuteNonQuery2("INSERT INTO AccessLevel (GroupId, MenuItemId) VALUES (2, '1-1')");
            Assert.True(AppHarness.LogIn("u2", "p2"));
            MainForm main = AppHarness.OpenMainWindow();
            try
            {
                var first = (ToolStripMenuItem)main.menuStrip1.Items[0];
                Assert.False(((ToolStripMenuItem)first.DropDownItems[0]).Enabled);
                Assert.True(((ToolStripMenuItem)first.DropDownItems[1]).Enabled);
            }
            finally
            {
                Close(main);
            }
            Assert.True(AppHarness.LogIn("1", "1"));
            main = AppHarness.OpenMainWindow();
            try
            {
                var first = (ToolStripMenuItem)main.menuStrip1.Items[0];
                Assert.True(((ToolStripMenuItem)first.DropDownItems[0]).Enabled);
            }
            finally
            {
                Close(main);
            }
        }

        /// <summary>
        /// Each handler the main window's menus, toolbar and context menu are wired to, with the
        /// class of the form it opens. Left out: the browser links, exit and restart, the toolbar
        /// and clock toggles, closing all children, and the activation dialog, whose licence read
        /// (hidden SQL) restarts the program.
        /// </summary>
        private static readonly Dictionary<string, string> Handlers = new Dictionary<string, string>
        {
            { "OpenPersonList", "PersonListForm" }, { "OpenUserList", "UserListForm" },
            { "ShowAboutDialog", "AboutForm" }, { "ShowValdaLorDialog", "ValdaLorForm" },
            { "OpenToolbox", "BackupForm" }, { "OpenRestore", "RestoreForm" },
            { "OpenBankList", "BankECListForm" }, { "OpenLedger", "ProductECListForm" },
            { "OpenProductGroupList", "GroupListForm" }, { "OpenBuyList", "BuyECListForm" },
            { "OpenProductSubList", "SubListForm" }, { "OpenSellList", "SellECListForm" },
            { "OpenPersonReport", "PersonReportForm" }, { "OpenProductReport", "ProductECReportForm" },
            { "OpenBuyFactorReport", "FactorECReportForm" }, { "OpenSellFactorReport", "FactorECReportForm" },
            { "OpenTellList", "TellListForm" }, { "OpenReceiveList", "ReceiveECListForm" },
            { "OpenPayList", "PayECListForm" }, { "OpenReceivedReport", "FinanceECReportForm" },
            { "OpenPayReport", "FinanceECReportForm" }, { "OpenBankReport", "BankECReportForm" },
            { "OpenProfitReport", "ProfitECReportForm" }, { "OpenMainSettings", "MainSettingsForm" },
            { "OpenReminderList", "ReminderListForm" }, { "OpenLicensePdf", "PdfForm" },
            { "OpenGuidePdf", "PdfForm" }, { "OpenUpdateDialog", "UpdateForm" },
            { "OpenProductKardexReport", "ProductECKardeksReportForm" }, { "OpenHistory", "HistoryForm" },
            { "OpenCommentList", "CommentListForm" }, { "OpenAutoBackupDialog", "AutoBackupForm" },
            { "ResetDatabase", "DatabaseResetForm" }, { "OpenProfile", "ProfileForm" },
            { "OpenFinancialReport", "FinancialECReportForm" }, { "OpenPrintSettings", "PrintSettingForm" },
            { "OpenPageSetup", "MainSettingsForm" }, { "OptimiseDatabase", "DatabaseOptimiseForm" },
            { "OpenSmsGroupSend", "SMSGroupSendForm" }, { "OpenConverter", "PersonGroupListForm" },
            { "OpenStatusList", "StatusECListForm" }, { "OpenCurrentList", "CurrentECListForm" },
            { "OpenCurrentReport", "CurrentECReportForm" }, { "OpenBuySellReport", "BuySellReportForm" },
            { "OpenFilterList", "FilterListForm" }, { "OpenFilterReport", "FilterReportForm" },
            { "OpenGame", "GameForm" }, { "OpenBackupReport", "BackupReportForm" },
            { "OpenNewYearDialog", "NewYearForm" }, { "ChangeUserPassword", "UserPassForm" },
            { "OpenTransferList", "TransferECListForm" }, { "OpenTransferReport", "TransferECReportForm" },
            { "OpenUserLogReport", "UserLogReportForm" }, { "OpenFactorChart", "FactorECChartForm" },
            { "OpenFinanceChart", "FinanceECChartForm" }, { "OpenWebBackup", "WebBackupForm" },
            { "OpenTimeTool", "ZamanForm" },
        };

        [Fact]
        public void EveryMenuHandlerOpensItsForm()
        {
            Assert.True(AppHarness.LogIn("1", "1"));
            MainForm main = AppHarness.OpenMainWindow();
            var failures = new List<string>();
            try
            {
                foreach (var pair in Handlers)
                {
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    using (var watcher = new DialogWatcher())
                    {
                        try
                        {
                            AppHarness.Invoke(main, pair.Key);
                            Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            failures.Add(pair.Key + ": " + e.GetType().Name + " " + e.Message + e.StackTrace);
                            continue;
                        }
                        var opened = Application.OpenForms.Cast<Form>().Except(before).Select(f => f.GetType().Name).Concat(watcher.Seen).ToList();
                        if (!opened.Contains(pair.Value))
                            failures.Add(pair.Key + ": opened [" + string.Join(", ", opened) + "], not " + pair.Value);
                    }
                    foreach (Form child in main.MdiChildren)
                        child.Close();
                }
            }
            finally
            {
                Close(main);
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        private static void Close(MainForm main)
        {
            // AutoExit skips the closing backups and questions, as when the program ends itself.
            Utils.AutoExit = true;
            main.Close();
            main.Dispose();
            Utils.AutoExit = false;
        }
    }
}
