using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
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
            // Remembered details of another login, and no administrator who keeps his password:
            // the form opens with empty boxes.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO [System] (RememberMe, UserName, Password) VALUES (1, '2', '2')");
            Assert.True(AppHarness.LogIn("1", "1"));
        }

        [Fact]
        public void AnEmptyUserNameGetsTheLoginValidatorsMessageAndNoLookup()
        {
            var messages = new List<string>();
            using (var login = new LoginForm())
            using (var watcher = new DialogWatcher())
            {
                login.Show();
                // Runs after the form's own handler, so it sees the message that handler set.
                AppHarness.Field<ValdaLor.Controls.ValidatorExtender>(login, "validatorExtender1").ValidatePro += (sender, e) => messages.Add(e.ErrorString);
                AppHarness.Field<TextBox>(login, "txtUserName").Text = "";
                AppHarness.Invoke(login, "btnLogin_Click");
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                // The lookup's "not found" message box never opens.
                Assert.Empty(watcher.Seen);
            }
            Assert.Equal("لطفا نام کاربری خود را وارد کنید.", Assert.Single(messages));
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

        /// <summary>
        /// Each handler runs on a main window of its own: under Mono, a child form whose load
        /// throws leaves the MDI area detached for the children after it. A form that fails at a
        /// hidden string (its SQL or its file-dialog filter is a string-table entry, which the
        /// stand-in gives as a number) counts as opened; any other exception is a failure.
        /// </summary>
        [Fact]
        public void EveryMenuHandlerOpensItsForm()
        {
            // The holdings list sums tbl_EC_Factors and, as its comment says, cannot parse the
            // empty sum of an empty table: one holding is entered first.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Factors (ecfct_FactorID, ecfct_ParentID, ecfct_Date, ecfct_Value, ecfct_Price, ecfct_DC_ID, ecfct_CategoryID, ecfct_IndexID, ecfct_FactorTypeID) VALUES (1, 1, '2026-01-01 00:00:00', 2, 100, 1, 1, 1, 1)");
            Assert.True(AppHarness.LogIn("1", "1"));
            var failures = new List<string>();
            var thrown = new List<Exception>();
            ThreadExceptionEventHandler record = (sender, e) => thrown.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                foreach (var pair in Handlers)
                {
                    MainForm main = AppHarness.OpenMainWindow();
                    thrown.Clear();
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
                            thrown.Add(e);
                        }
                        var opened = Application.OpenForms.Cast<Form>().Except(before).Select(f => f.GetType().Name).Concat(watcher.Seen).ToList();
                        foreach (var e in thrown.Where(e => !AtHiddenString(e)))
                            failures.Add(pair.Key + ": " + e);
                        if (!opened.Contains(pair.Value) && !thrown.Any(AtHiddenString))
                            failures.Add(pair.Key + ": opened [" + string.Join(", ", opened) + "], not " + pair.Value);
                    }
                    Close(main);
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        private static bool AtHiddenString(Exception e)
        {
            return Regex.IsMatch(e.Message, "(near|no such table:|no such column:) \"?[0-9]{3,}") || e.Message.Contains("filter string is invalid");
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
