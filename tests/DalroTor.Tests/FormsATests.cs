using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DalroTor.Framework;
using DalroTor.Products;
using ValdaLor.Classes;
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
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dalrotor-" + Guid.NewGuid().ToString("N"));

        public FormsATests()
        {
            string file = DatabaseTests.NewDatabase(folder);
            AccessDatabase.connection.Close();
            AccessDatabase.connection.ConnectionString = DatabaseTests.JetConnection(file);
            User.CurrentUser.ID = 1;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            AccessDatabase.connection.Close();
            User.CurrentUser.ID = 1;
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void AGroupAddedThroughPersonGroupAddFormShowsInPersonGroupList()
        {
            var add = new PersonGroupAddForm(0);
            add.Show();
            Field<TextBox>(add, "txtUnit").Text = "همکاران";
            Call(add, "btnAdd_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            var list = new PersonGroupListForm();
            list.Show();
            Assert.Contains(Field<ListView>(list, "groupList").Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "همکاران");
        }

        [Fact]
        public void APasswordChangedThroughUserPassFormLogsIn()
        {
            var form = new UserPassForm(1);
            form.Show();
            Field<TextBox>(form, "txtPassword").Text = Field<TextBox>(form, "txtRepeat").Text = "n3w";
            Call(form, "OKClick");

            var login = new LoginForm();
            login.Show();
            Field<TextBox>(login, "txtUserName").Text = "1";
            Field<TextBox>(login, "txtPassword").Text = "n3w";
            Call(login, "btnLogin_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
        }

        [Fact]
        public void AProductAddedThroughProductECAddFormIsOfferedByTheBuyForm()
        {
            var add = new ProductECAddForm(0, 0, "", "", false);
            add.Show();
            Field<TextBox>(add, "txtName").Text = "بیت کوین";
            Field<TextBox>(add, "txtUnit").Text = "BTC";
            Call(add, "OKClick");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            var buy = new DalroTor.Factor.BuyECAddForm(0, "");
            buy.Show();
            Assert.Contains("بیت کوین", Field<ComboBox>(buy, "cmbStore").Items.Cast<object>().Select(item => item.ToString()));
        }

        [Fact]
        public void TheEntriesUserChangeFormUnticksAreTheOnesApplyMenuPermissionsHides()
        {
            var main = new MainForm();
            main.Show();
            var form = new UserChangeForm(2);
            form.Show();
            TreeNode entry = Field<TreeView>(form, "menuTree").Nodes[1].Nodes[0];
            entry.Checked = false;
            Call(form, "OKClick");

            User.CurrentUser.ID = 2;
            main.GetType().GetMethod("ApplyMenuPermissions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            var items = ((ToolStripMenuItem)main.menuStrip1.Items[1]).DropDownItems.Cast<ToolStripItem>().Where(item => item.Text != "-").ToList();
            Assert.Equal(entry.Tag, items[0].Tag);
            Assert.False(items[0].Enabled);
            Assert.True(items.Skip(1).All(item => item.Enabled));
        }
    }
}
