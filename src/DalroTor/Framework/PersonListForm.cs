using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Framework
{
    /// <summary>
    /// The persons list (MainForm.OpenPersonList): the Person rows with their group from [Group]
    /// (the groups PersonAddForm offers), narrowed by group and by a search text. New and edit open
    /// PersonAddForm(id, groupId) with the chosen group, delete removes the row. Its title is the
    /// one OpenPersonList looks for, so a second click brings this window to the front.
    /// </summary>
    public class PersonListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Holds every row from the last database load. Search filters this list in memory, so
        /// typing never queries the database.
        /// </summary>
        private readonly List<ListViewItem> allItems = new List<ListViewItem>();
        /// <summary>The [Group] id of each groupCombo entry; -1 for "all groups".</summary>
        private readonly List<int> groupIds = new List<int>();
        private ToolStrip toolStrip;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripButton refreshButton;
        private ToolStripComboBox groupCombo;
        private ToolStripTextBox searchBox;
        private ListView personList;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel countLabel;

        public PersonListForm()
        {
            InitializeComponent();
        }

        private int SelectedGroup
        {
            // Returns -1 both for "all groups" and when nothing is selected (index -1).
            get { return groupCombo.SelectedIndex > 0 ? groupIds[groupCombo.SelectedIndex] : -1; }
        }

        private void PersonListForm_Load(object sender, EventArgs e)
        {
            // groupIds and the combo items are filled in step, entry 0 first, so an index into one
            // is valid in the other.
            groupIds.Add(-1);
            groupCombo.Items.Add("همه گروه‌ها");
            Utils.OpenConnection();
            // Group is a reserved word in SQL, so the table name is bracketed in every query.
            OleDbDataReader reader = new OleDbCommand("SELECT Id, Name FROM [Group] ORDER BY Name", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                groupIds.Add((int)reader["Id"]);
                groupCombo.Items.Add(reader["Name"].ToString());
            }
            reader.Close();
            AccessDatabase.connection.Close();
            // Selecting the first entry raises SelectedIndexChanged, which loads the list.
            groupCombo.SelectedIndex = 0;
        }

        private void LoadData()
        {
            allItems.Clear();
            string sql = "SELECT Person.ID, Person.Code, Person.Name, Person.LastName, [Group].Name AS GroupName, Person.Mob, Person.Tel FROM Person LEFT JOIN [Group] ON Person.IDBG = [Group].Id";
            // Only positive ids filter. With -1 the LEFT JOIN returns every person, and a person
            // with no matching group gets an empty group cell.
            if (SelectedGroup > 0)
                sql += " WHERE Person.IDBG = @IDBG";
            Utils.OpenConnection();
            // ORDER BY is appended after the optional WHERE, so any new condition has to be added
            // before this line.
            OleDbCommand command = new OleDbCommand(sql + " ORDER BY Person.Name, Person.LastName", AccessDatabase.connection);
            if (SelectedGroup > 0)
                command.Parameters.AddWithValue("@IDBG", SelectedGroup);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Cell order must match the column headers added in InitializeComponent.
                ListViewItem item = new ListViewItem(new[]
                {
                    reader["Code"].ToString(), reader["Name"].ToString(), reader["LastName"].ToString(),
                    reader["GroupName"].ToString(), reader["Mob"].ToString(), reader["Tel"].ToString()
                });
                item.Tag = (int)reader["ID"];
                allItems.Add(item);
            }
            reader.Close();
            AccessDatabase.connection.Close();
            ShowMatches();
        }

        /// <summary>
        /// Shows the loaded rows that hold the search text in any cell, or all of them when the
        /// text is empty.
        /// </summary>
        private void ShowMatches()
        {
            // IndexOf with an empty string returns 0 for every cell, so an empty search shows all
            // loaded rows.
            string text = searchBox.Text.Trim();
            personList.BeginUpdate();
            // A ListViewItem can belong to only one list at a time. Clear detaches the items so
            // they can be added again below.
            personList.Items.Clear();
            foreach (ListViewItem item in allItems)
            {
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    if (cell.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        personList.Items.Add(item);
                        // One matching cell is enough, and break keeps a row from being added
                        // twice.
                        break;
                    }
                }
            }
            personList.EndUpdate();
            countLabel.Text = "تعداد: " + personList.Items.Count;
            SelectionChanged(null, EventArgs.Empty);
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = deleteButton.Enabled = personList.SelectedItems.Count > 0;
        }

        private void AddClick(object sender, EventArgs e)
        {
            // SelectedGroup is -1 when all groups are shown.
            if (new PersonAddForm(0, SelectedGroup).ShowDialog() == DialogResult.OK)
                LoadData();
        }

        private void EditClick(object sender, EventArgs e)
        {
            if (personList.SelectedItems.Count == 0)
                return;
            if (new PersonAddForm((int)personList.SelectedItems[0].Tag, SelectedGroup).ShowDialog() == DialogResult.OK)
                LoadData();
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            if (personList.SelectedItems.Count == 0)
                return;
            if (MessageBoxFa.Show("آیا از حذف این شخص اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("DELETE FROM Person WHERE ID = @ID", AccessDatabase.connection);
            command.Parameters.AddWithValue("@ID", (int)personList.SelectedItems[0].Tag);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            LoadData();
        }

        private void RefreshClick(object sender, EventArgs e)
        {
            // Clearing the text runs ShowMatches on the old rows first. LoadData then reloads and
            // filters again.
            searchBox.Text = "";
            LoadData();
        }

        private void PersonListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                RefreshClick(sender, e);
            else if (e.Control && e.KeyCode == Keys.N)
                AddClick(sender, e);
            else if (e.Control && e.KeyCode == Keys.E)
                EditClick(sender, e);
            else if (e.Control && e.KeyCode == Keys.D)
                DeleteClick(sender, e);
        }

        private void ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // One comparer is made on the first click and reused after that. Later clicks only
            // pass it the new column.
            if (personList.ListViewItemSorter == null)
                personList.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)personList.ListViewItemSorter).UpdateComparer(e.Column);
            personList.Sort();
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            addButton = new ToolStripButton("جدید", null, AddClick) { ToolTipText = "جدید (Ctrl+N)" };
            editButton = new ToolStripButton("ویرایش", null, EditClick) { ToolTipText = "ویرایش (Ctrl+E)", Enabled = false };
            deleteButton = new ToolStripButton("حذف", null, DeleteClick) { ToolTipText = "حذف (Ctrl+D)", Enabled = false };
            refreshButton = new ToolStripButton("بازخوانی", null, RefreshClick) { ToolTipText = "بازخوانی (F5)" };
            groupCombo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            searchBox = new ToolStripTextBox { Width = 150 };
            personList = new ListView();
            statusStrip = new StatusStrip();
            countLabel = new ToolStripStatusLabel();
            SuspendLayout();
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                addButton, editButton, deleteButton, refreshButton, new ToolStripSeparator(),
                new ToolStripLabel("گروه:"), groupCombo, new ToolStripLabel("جستجو:"), searchBox
            });
            groupCombo.SelectedIndexChanged += (s, e) => LoadData();
            searchBox.TextChanged += (s, e) => ShowMatches();
            personList.Dock = DockStyle.Fill;
            personList.View = View.Details;
            personList.FullRowSelect = true;
            personList.GridLines = true;
            personList.MultiSelect = false;
            personList.HideSelection = false;
            personList.RightToLeftLayout = true;
            personList.Columns.Add("کد", 80);
            personList.Columns.Add("نام", 140);
            personList.Columns.Add("نام خانوادگی", 160);
            personList.Columns.Add("گروه", 120);
            personList.Columns.Add("موبایل", 110);
            personList.Columns.Add("تلفن", 110);
            personList.SelectedIndexChanged += SelectionChanged;
            personList.DoubleClick += EditClick;
            personList.ColumnClick += ColumnClick;
            statusStrip.Items.Add(countLabel);
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(personList);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
            KeyPreview = true;
            Name = "PersonListForm";
            Text = "اطلاعات پایه نرم افزار";
            Load += PersonListForm_Load;
            KeyDown += PersonListForm_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
