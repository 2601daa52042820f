using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Products
{
    /// <summary>
    /// The product groups (MainForm.OpenProductGroupList). SubListForm reads the groups as the
    /// CodeGroup and Title of the Products table (Food in the Order edition), the table that also
    /// holds the sub-codes; a group is the row that is its own group (Code = CodeGroup). New codes
    /// start after the base accounts (below 1001), as SubListForm guards them.
    /// </summary>
    public class GroupListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Fixed when the form is built; a later change of the selected software does not switch an
        /// open form to the other table.
        /// </summary>
        private readonly string table = AppSession.SelectedSoftware == Constants.Softwares.Order ? "Food" : "Products";
        private ToolStrip toolStrip;
        private ToolStripTextBox titleBox;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ListView groupList;

        public GroupListForm()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            groupList.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Code, Title FROM " + table + " WHERE Code = CodeGroup ORDER BY Title", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
                groupList.Items.Add(new ListViewItem(new[] { reader["Code"].ToString(), reader["Title"].ToString() }) { Tag = (int)reader["Code"] });
            reader.Close();
            AccessDatabase.connection.Close();
            // Clear dropped the selection, so this disables Edit and Delete until a row is picked
            // again.
            SelectionChanged(null, EventArgs.Empty);
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = deleteButton.Enabled = groupList.SelectedItems.Count > 0;
            if (groupList.SelectedItems.Count > 0)
                titleBox.Text = groupList.SelectedItems[0].SubItems[1].Text;
        }

        /// <summary>
        /// The title in the box, or null (after a message) when it is empty or another row has it.
        /// </summary>
        private string CheckedTitle(int code)
        {
            string title = titleBox.Text.Trim();
            if (title == "")
                MessageBoxFa.Show("عنوان گروه را وارد نمایید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            else if (AccessDatabase.RecordExists(table, "Title", title, "Code", code))
                MessageBoxFa.Show("این عنوان قبلا ثبت شده است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            else
                return title;
            return null;
        }

        /// <summary>
        /// Runs the statement with its values bound in order, then reloads the list.
        /// </summary>
        private void Run(string sql, params object[] values)
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand(sql, AccessDatabase.connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            titleBox.Text = "";
            LoadData();
        }

        private void AddClick(object sender, EventArgs e)
        {
            string title = CheckedTitle(0);
            if (title == null)
                return;
            Utils.OpenConnection();
            object max = new OleDbCommand("SELECT MAX(Code) FROM " + table, AccessDatabase.connection).ExecuteScalar();
            // MAX is DBNull on an empty table, which gives 1 and so 1001; max 57 gives 1001, max
            // 1500 gives 1501.
            int code = Math.Max(max is int last ? last + 1 : 1, 1001);
            // Code and CodeGroup get the same value so the new row is its own group and LoadData
            // lists it.
            Run("INSERT INTO " + table + " (Title, Code, CodeGroup) VALUES (@Title, @Code, @CodeGroup)", title, code, code);
        }

        private void EditClick(object sender, EventArgs e)
        {
            // Edit and Delete are enabled only while a row is selected, so index 0 exists.
            int code = (int)groupList.SelectedItems[0].Tag;
            string title = CheckedTitle(code);
            if (title != null)
                Run("UPDATE " + table + " SET Title = @Title WHERE Code = @Code", title, code);
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            int code = (int)groupList.SelectedItems[0].Tag;
            Utils.OpenConnection();
            // Counts rows of this group other than the group row itself; only a group with none is
            // deleted.
            OleDbCommand count = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE CodeGroup = @CodeGroup AND Code <> @Code", AccessDatabase.connection);
            count.Parameters.AddWithValue("@CodeGroup", code);
            count.Parameters.AddWithValue("@Code", code);
            int subCodes = Convert.ToInt32(count.ExecuteScalar());
            AccessDatabase.connection.Close();
            if (subCodes > 0)
            {
                MessageBoxFa.Show("این گروه کد فرعی دارد و قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show("آیا از حذف این گروه اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                Run("DELETE FROM " + table + " WHERE Code = @Code", code);
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            titleBox = new ToolStripTextBox { Name = "titleBox", Width = 180 };
            addButton = new ToolStripButton("افزودن", null, AddClick);
            editButton = new ToolStripButton("ثبت تغییر عنوان", null, EditClick) { Enabled = false };
            deleteButton = new ToolStripButton("حذف", null, DeleteClick) { Enabled = false };
            groupList = new ListView();
            SuspendLayout();
            toolStrip.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("عنوان گروه:"), titleBox, addButton, editButton, deleteButton });
            groupList.Dock = DockStyle.Fill;
            groupList.View = View.Details;
            groupList.FullRowSelect = true;
            groupList.GridLines = true;
            groupList.MultiSelect = false;
            groupList.HideSelection = false;
            groupList.RightToLeftLayout = true;
            groupList.Columns.Add("کد", 70);
            groupList.Columns.Add("عنوان گروه", 250);
            groupList.SelectedIndexChanged += SelectionChanged;
            ClientSize = new System.Drawing.Size(520, 380);
            Controls.Add(groupList);
            Controls.Add(toolStrip);
            Name = "GroupListForm";
            Text = "گروه‌های کالا";
            Load += (s, e) => LoadData();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
