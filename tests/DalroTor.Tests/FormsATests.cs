extern alias dalrotor;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalroTor.Framework;
using DalroTor.Products;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    /// <summary>
    /// The jobs of the person, user and product forms, each through the forms' own handlers on a
    /// fresh database.
    /// </summary>
    [Collection("Database")]
    public class FormsATests : IDisposable
    {
        /// <summary>
        /// Every test starts behind the licence check as user 1. Dispose puts the ID back because
        /// one test switches to user 2.
        /// </summary>
        public FormsATests()
        {
            AppHarness.BehindLicenceCheck();
            User.CurrentUser.ID = 1;
        }

        public void Dispose()
        {
            // AutoExit skips the main window's closing backups and questions.
            Utils.AutoExit = true;
            // The list is copied first, because disposing a form takes it out of
            // Application.OpenForms while that collection would still be enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // This is reset so later tests see the main window's normal closing again.
            Utils.AutoExit = false;
            User.CurrentUser.ID = 1;
        }

        /// <summary>
        /// Fields and handlers are found by name at run time, so renaming a designer field or
        /// handler breaks these tests only when they run.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return AppHarness.Field<T>(owner, name);
        }

        private static void Call(object owner, string handler)
        {
            AppHarness.Invoke(owner, handler);
        }

        [Fact]
        public void AGroupAddedThroughPersonGroupAddFormShowsInPersonGroupListAndThePersonSmsAndPaymentForms()
        {
            MainForm main = AppHarness.OpenMainWindow();
            var list = AppHarness.OpenChild<PersonGroupListForm>(main, "OpenConverter");
            AppHarness.InDialog<PersonGroupAddForm>(list, "AddClick", add =>
            {
                Field<TextBox>(add, "txtUnit").Text = "همکاران";
                Call(add, "btnAdd_Click");
            });
            // SubItems[1] holds the group name.
            Assert.Contains(Field<ListView>(list, "groupList").Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "همکاران");
            // The person list's group filter, the group SMS and the group payment read it as [Group].
            var persons = AppHarness.OpenChild<PersonListForm>(main, "OpenPersonList");
            // The new group is expected at index 1, right after the combo's first entry.
            Assert.Equal("همکاران", Field<ToolStripComboBox>(persons, "groupCombo").Items[1]);
            AppHarness.InDialog<DalroTor.Tools.SMSGroupSendForm>(main, "OpenSmsGroupSend", sms =>
                Assert.Equal("همکاران", Field<ComboBox>(sms, "cboGroup").Items[1]));
            var payments = AppHarness.OpenChild<DalroTor.Financial.PayECListForm>(main, "OpenPayList");
            AppHarness.InDialog<DalroTor.Financial.PayECAddGroupForm>(payments, "newGroupButton_Click", pay =>
                Assert.Equal("همکاران", Field<ComboBox>(pay, "cmbGroupsPerson").Items[1].ToString()));
        }

        [Fact]
        public void TheUserListShowsTheLoginsAndItsPasswordAndRightsButtonsActOnTheChosenOne()
        {
            MainForm main = AppHarness.OpenMainWindow();
            // The second login is written straight to SystemUser with ID 2. Its rights rows are
            // then counted by GroupId = 2.
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO SystemUser (IDSystemUser, UserName, [Password], FirstName, LastName, IsAdmin, IsActive) VALUES (2, 'u2', 'p2', 'a', 'b', TRUE, TRUE)");
            var list = AppHarness.OpenChild<UserListForm>(main, "OpenUserList");
            ListView users = Field<ListView>(list, "lstPersonList");
            // Column 1 shows the user name, and user 1's name is "1".
            Assert.Equal(new[] { "1", "u2" }, users.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            // Both buttons act on the selected row, so u2 is chosen before either is clicked.
            users.Items[1].Selected = true;
            // Both handlers below open modal dialogs that block this thread. The dialogs' message
            // loops still raise this timer's ticks, and the ticks fill in and confirm whichever
            // dialog is open.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // OKClick closes the dialog and changes OpenForms, hence the copy.
                    foreach (UserPassForm pass in Application.OpenForms.OfType<UserPassForm>().ToList())
                    {
                        Field<TextBox>(pass, "txtPassword").Text = Field<TextBox>(pass, "txtRepeat").Text = "n3w";
                        Call(pass, "OKClick");
                    }
                    foreach (UserChangeForm rights in Application.OpenForms.OfType<UserChangeForm>().ToList())
                    {
                        // This is the same tree entry the menu-permission test unticks.
                        Field<TreeView>(rights, "menuTree").Nodes[1].Nodes[0].Checked = false;
                        Call(rights, "OKClick");
                    }
                };
                timer.Start();
                Call(list, "chgPass_Click");
                Call(list, "btnPersonFind_Click");
            }

            Assert.True(AppHarness.LogIn("u2", "n3w"));
            // Unticking one entry must leave exactly one AccessLevel row for user 2.
            Assert.Equal(1, Common.AccessDatabase.ExecuteScalarQuery("SELECT COUNT(*) FROM AccessLevel WHERE GroupId = 2"));
        }

        [Fact]
        public void APasswordChangedThroughUserPassFormLogsIn()
        {
            var form = new UserPassForm(1);
            form.Show();
            Field<TextBox>(form, "txtPassword").Text = Field<TextBox>(form, "txtRepeat").Text = "n3w";
            Call(form, "OKClick");

            // User 1 logs in under the name "1", as the user list shows.
            Assert.True(AppHarness.LogIn("1", "n3w"));
        }

        [Fact]
        public void AProductAndABankAddedThroughTheirFormsAreOfferedByTheSellForm()
        {
            var bank = new BankECAddForm(-1);
            bank.Show();
            Field<TextBox>(bank, "txtName").Text = "ملت";
            Field<TextBox>(bank, "txtAccount").Text = "123";
            Call(bank, "OKClick");
            var add = new ProductECAddForm(0, 0, "", "", false);
            add.Show();
            Field<TextBox>(add, "txtName").Text = "بیت کوین";
            Field<TextBox>(add, "txtUnit").Text = "BTC";
            Call(add, "OKClick");
            // DialogResult OK is only reached once the save has run to its end.
            Assert.Equal(DialogResult.OK, add.DialogResult);

            var sell = new DalroTor.Factor.SellECAddForm(0, "", "", 0, 0, "");
            sell.Show();
            // The sell form lists a product as name and unit joined by "-".
            Assert.Contains("بیت کوین-BTC", Field<ComboBox>(sell, "productComboBox").Items.Cast<object>().Select(item => item.ToString()));
            Assert.Contains("ملت", Field<ComboBox>(sell, "bankComboBox").Items.Cast<object>());
            // The buy form lists its products from [Transaction] (Store, Name, Name2 as the unit);
            // its own "SELECT * FROM Transaction" fails on the keyword, so the row is read here.
            Utils.OpenConnection();
            var reader = new dalrotor::System.Data.OleDb.OleDbCommand("SELECT Store, Name, Name2 FROM [Transaction]", Common.AccessDatabase.connection).ExecuteReader();
            Assert.True(reader.Read());
            Assert.Equal(new object[] { 100001, "بیت کوین", "BTC" }, new[] { reader["Store"], reader["Name"], reader["Name2"] });
            reader.Close();
            Common.AccessDatabase.connection.Close();
        }

        [Fact]
        public void AHoldingEditedFromTheHoldingsListShowsItsNewAmountThereAndLeavesTheProduct()
        {
            // One holding, factor 1 of index 3, in two rows: the list shows the later one and
            // passes the factor's id. Product 3 is no part of it.
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Indices (ind_ID, ind_Title) VALUES (3, 'سکه')");
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Categories (ecat_ID, ecat_Title, ecat_IndexID) VALUES (1, 'تمام', 3)");
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_DistributionCenter (dc_ID, dc_Name) VALUES (1, 'صندوق')");
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO tbl_EC_Factors (ecfct_FactorID, ecfct_ParentID, ecfct_Date, ecfct_Value, ecfct_Price, ecfct_DC_ID, ecfct_CategoryID, ecfct_IndexID, ecfct_FactorTypeID) VALUES (1, 1, '2024-01-01', 10, 1000, 1, 1, 3, 9), (1, 1, '2024-01-02', 12, 1200, 1, 1, 3, 9)");
            Common.AccessDatabase.ExecuteNonQuery2("INSERT INTO Product (ID, PName, ToToman) VALUES (3, 'طلا', 7)");
            MainForm main = AppHarness.OpenMainWindow();
            var list = AppHarness.OpenChild<DalroTor.Factor.CurrentECListForm>(main, "OpenCurrentList");
            ListView rows = Field<ListView>(list, "MaxListView");
            // The two factor rows appear as one list row, so index 0 is the whole holding.
            rows.Items[0].Selected = true;
            AppHarness.InDialog<ProductECEditForm>(list, "EditECToolButton_Click", edit =>
            {
                Field<TextBox>(edit, "txtAmount").Text = "25";
                Call(edit, "OKClick");
            });

            // The expected text is built with the app's own number format, so a format change does
            // not break the test.
            Assert.Equal(Utils.ToNumberStringList(25, true), Assert.Single(rows.Items.Cast<ListViewItem>()).SubItems[5].Text);
            // Product 3 shares its ID with index 3, so an unchanged ToToman shows the edit did not
            // touch it.
            Assert.Equal(7.0, Common.AccessDatabase.ExecuteScalarQuery("SELECT ToToman FROM Product WHERE ID = 3"));
        }

        [Fact]
        public void TheEntriesUserChangeFormUnticksAreTheOnesApplyMenuPermissionsHides()
        {
            MainForm main = AppHarness.OpenMainWindow();
            // These rights are saved for ID 2 and read back further down with CurrentUser.ID set
            // to 2.
            var form = new UserChangeForm(2);
            form.Show();
            TreeNode entry = Field<TreeView>(form, "menuTree").Nodes[1].Nodes[0];
            entry.Checked = false;
            Call(form, "OKClick");

            User.CurrentUser.ID = 2;
            Utils.OpenConnection();
            // ApplyMenuPermissions is private, so it is reached by reflection and needs the
            // connection opened above.
            main.GetType().GetMethod("ApplyMenuPermissions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            // Separators carry the text "-" and are dropped, so list positions line up with the
            // tree's entries.
            var items = ((ToolStripMenuItem)main.menuStrip1.Items[1]).DropDownItems.Cast<ToolStripItem>().Where(item => item.Text != "-").ToList();
            // The Tag ties a tree entry to its menu item.
            Assert.Equal(entry.Tag, items[0].Tag);
            Assert.False(items[0].Enabled);
            // Only the unticked entry may be disabled.
            Assert.True(items.Skip(1).All(item => item.Enabled));
        }
    }
}
