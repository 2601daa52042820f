using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Framework
{
    /// <summary>
    /// The person groups list (MainForm.OpenConverter): the sys_unitdetail rows that
    /// PersonGroupAddForm writes (A01 id, A02 name). New and edit open PersonGroupAddForm(id),
    /// delete removes the row.
    /// </summary>
    public class PersonGroupListForm : ValdaLor.Forms.LocalForm
    {
        private ToolStrip toolStrip;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ListView groupList;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel countLabel;

        public PersonGroupListForm()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            groupList.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT A01, A02 FROM sys_unitdetail ORDER BY A02", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
                groupList.Items.Add(new ListViewItem(new[] { reader["A01"].ToString(), reader["A02"].ToString() }) { Tag = (int)reader["A01"] });
            reader.Close();
            AccessDatabase.connection.Close();
            countLabel.Text = "تعداد: " + groupList.Items.Count;
            // Clearing the list drops the selection, so the buttons are reset by hand here.
            SelectionChanged(null, EventArgs.Empty);
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = deleteButton.Enabled = groupList.SelectedItems.Count > 0;
        }

        private void AddClick(object sender, EventArgs e)
        {
            // Id 0 opens the add form for a new group. The list reloads only on OK, so a cancelled
            // dialog leaves it as is.
            if (new PersonGroupAddForm(0).ShowDialog() == DialogResult.OK)
                LoadData();
        }

        private void EditClick(object sender, EventArgs e)
        {
            // The shortcuts and double-click reach this even while the button is disabled, so the
            // selection is checked again.
            if (groupList.SelectedItems.Count == 0)
                return;
            if (new PersonGroupAddForm((int)groupList.SelectedItems[0].Tag).ShowDialog() == DialogResult.OK)
                LoadData();
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            if (groupList.SelectedItems.Count == 0)
                return;
            if (MessageBoxFa.Show("آیا از حذف این گروه اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            // OleDb matches parameters by position, and the name here is only a label.
            OleDbCommand command = new OleDbCommand("DELETE FROM sys_unitdetail WHERE A01 = @A01", AccessDatabase.connection);
            command.Parameters.AddWithValue("@A01", (int)groupList.SelectedItems[0].Tag);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            LoadData();
        }

        private void PersonGroupListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                LoadData();
            else if (e.Control && e.KeyCode == Keys.N)
                AddClick(sender, e);
            else if (e.Control && e.KeyCode == Keys.E)
                EditClick(sender, e);
            else if (e.Control && e.KeyCode == Keys.D)
                DeleteClick(sender, e);
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            addButton = new ToolStripButton("جدید", null, AddClick) { ToolTipText = "جدید (Ctrl+N)" };
            editButton = new ToolStripButton("ویرایش", null, EditClick) { ToolTipText = "ویرایش (Ctrl+E)", Enabled = false };
            deleteButton = new ToolStripButton("حذف", null, DeleteClick) { ToolTipText = "حذف (Ctrl+D)", Enabled = false };
            groupList = new ListView();
            statusStrip = new StatusStrip();
            countLabel = new ToolStripStatusLabel();
            SuspendLayout();
            toolStrip.Items.AddRange(new ToolStripItem[] { addButton, editButton, deleteButton, new ToolStripButton("بازخوانی", null, (s, e) => LoadData()) });
            groupList.Dock = DockStyle.Fill;
            groupList.View = View.Details;
            groupList.FullRowSelect = true;
            groupList.GridLines = true;
            groupList.MultiSelect = false;
            groupList.HideSelection = false;
            groupList.RightToLeftLayout = true;
            groupList.Columns.Add("کد", 70);
            groupList.Columns.Add("نام گروه", 250);
            groupList.SelectedIndexChanged += SelectionChanged;
            groupList.DoubleClick += EditClick;
            statusStrip.Items.Add(countLabel);
            ClientSize = new System.Drawing.Size(420, 380);
            Controls.Add(groupList);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
            KeyPreview = true;
            Name = "PersonGroupListForm";
            Text = "گروه‌های اشخاص";
            Load += (s, e) => LoadData();
            KeyDown += PersonGroupListForm_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
