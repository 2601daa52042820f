using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace DalroTor.Framework
{
    /// <summary>
    /// Which menu entries a user may use (UserListForm): the entries of the main window's menus
    /// that MainForm.ApplyMenuPermissions filters, each ticked unless the user's AccessLevel rows
    /// hide it. On OK the unticked entries become the user's AccessLevel rows (GroupId = the user,
    /// MenuItemId = the entry's "menu-entry" tag, one-based, separators counted, as
    /// ApplyMenuPermissions numbers them). User 1 is never restricted, so the tree is read-only.
    /// </summary>
    public class UserChangeForm : ValdaLor.Forms.LocalForm
    {
        private readonly int userId;
        private TreeView menuTree;
        private Button btnOK;
        private Button btnCancel;

        public UserChangeForm(int userId)
        {
            InitializeComponent();
            this.userId = userId;
        }

        private void UserChangeForm_Load(object sender, EventArgs e)
        {
            var hidden = new List<string>();
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT MenuItemId FROM AccessLevel WHERE GroupId = @GroupId", AccessDatabase.connection);
            command.Parameters.AddWithValue("@GroupId", userId);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
                hidden.Add(reader["MenuItemId"].ToString());
            reader.Close();
            AccessDatabase.connection.Close();

            MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            // Without the main window there are no entries to show, and OK would clear the rows.
            btnOK.Enabled = main != null;
            if (main == null)
                return;
            // The same range as ApplyMenuPermissions: every top-level menu but the last six.
            for (int i = 0; i < main.menuStrip1.Items.Count - 6; i++)
            {
                var menu = (ToolStripMenuItem)main.menuStrip1.Items[i];
                TreeNode menuNode = menuTree.Nodes.Add(menu.Text.Replace("&", ""));
                for (int k = 0; k < menu.DropDownItems.Count; k++)
                {
                    ToolStripItem entry = menu.DropDownItems[k];
                    if (entry.Text == "-" || entry is ToolStripSeparator)
                        continue;
                    string tag = (i + 1) + "-" + (k + 1);
                    menuNode.Nodes.Add(new TreeNode(entry.Text.Replace("&", "")) { Tag = tag, Checked = !hidden.Contains(tag) });
                }
                menuNode.Checked = menuNode.Nodes.Cast<TreeNode>().Any(n => n.Checked);
            }
            menuTree.ExpandAll();
            menuTree.Enabled = userId != 1;
        }

        private void MenuTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // A ticked or unticked menu takes all its entries with it.
            if (e.Action != TreeViewAction.Unknown)
                foreach (TreeNode child in e.Node.Nodes)
                    child.Checked = e.Node.Checked;
        }

        private void OKClick(object sender, EventArgs e)
        {
            var hidden = new List<string>();
            foreach (TreeNode menuNode in menuTree.Nodes)
                foreach (TreeNode entry in menuNode.Nodes)
                    if (!entry.Checked)
                        hidden.Add((string)entry.Tag);
            User.DeleteAccessList(userId);
            User.InsertAccessList(hidden, userId);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            menuTree = new TreeView { CheckBoxes = true, Dock = DockStyle.Top, Height = 380, RightToLeftLayout = true };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 390) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 390) };
            btnOK.Click += OKClick;
            menuTree.AfterCheck += MenuTree_AfterCheck;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                menuTree, btnOK, btnCancel,
                new Label { Text = "موارد بدون تیک برای این کاربر پنهان می‌شوند", AutoSize = true, Location = new System.Drawing.Point(185, 395) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(420, 425);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "UserChangeForm";
            Text = "دسترسی کاربر";
            Load += UserChangeForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
