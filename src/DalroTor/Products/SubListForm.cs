/*
 * Lists the sub-codes from the Products table, or from the Food table when the selected software
 * is Order, in a tree of groups beside a detail list, and lets the user add, edit, delete and
 * filter them. FillTree reloads the group nodes under the fixed root node and ends by calling
 * FillListView. FillListView queries the rows for the current Level, where 0 means no group
 * filter, and caches them in ListViewItems. Search rebuilds the visible list from that cache
 * alone, so typing a pattern never queries the database. Level and LevelTitle come from the tree
 * selection and are passed to SubAddForm, and every confirmed dialog or delete ends by reloading
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Code;
using Common;
using PersianDateUtilities;

namespace DalroTor.Products
{
    public partial class SubListForm : ValdaLor.Forms.LocalForm
    {
        private List<ListViewItem> ListViewItems;               //暂时保存列表集合  
        /// <summary>
        /// CodeGroup of the selected tree node, or 0 when the root is selected. FillListView adds a
        /// WHERE clause only when it is nonzero, and ToolsAddClick passes it to SubAddForm as the
        /// group for a new row.
        /// </summary>
        private int Level = 0;
        private string LevelTitle = "";                         //选定节点名称

        public SubListForm()
        {
            // Must run first, because every following line reads controls that it creates.
            InitializeComponent();

            ListViewItems = new List<ListViewItem>();

            ControlTools.SetFormFont(this);

            // The toolbar image change is applied only when this display setting equals 1.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(ToolsMain);

            // For Bourse and Coin only the window caption changes. The data source stays Products,
            // because only Order switches the table.
            if(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                this.Text = "کدهای فرعی تمام حسابها";                
            }
            Utils.EditListViewCurrency(ref MainList);
        }

        private void FormLoad(object sender, EventArgs e)
        {
            FillTree();
        }

        void FillTree()
        {
            // Only the root's children are cleared. The root node itself comes from the designer
            // and stays, so Nodes[0] is always valid here.
            MainTree.Nodes[0].Nodes.Clear();

            Utils.OpenConnection();
            string query = "SELECT CodeGroup,Title FROM Products ORDER BY CodeGroup ASC";
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                query = "SELECT CodeGroup,Title FROM Food ORDER BY CodeGroup ASC";
            }
            // The command runs on AccessDatabase.connection, which is closed again once the reader
            // has been drained.
            OleDbCommand com = new OleDbCommand(query, AccessDatabase.connection);

            OleDbDataReader red = com.ExecuteReader();
            while (red.Read())
            {
                TreeNode node = new TreeNode(red[1].ToString());
                // Unboxing with (int) needs CodeGroup to come back as a 32-bit integer, or it
                // throws InvalidCastException. MainTreeAfterSelect later reads this Tag as the
                // group filter.
                node.Tag = (int)red[0];
                MainTree.Nodes[0].Nodes.Add(node);
            }
            red.Close();
            AccessDatabase.connection.Close();

            MainTree.ExpandAll();
            // Changing the selection can raise AfterSelect, which already refills the list. The
            // explicit reset and call below still reload the list when the root was already
            // selected and no event fires.
            MainTree.SelectedNode = MainTree.Nodes[0];
            Level = 0;
            LevelTitle = "";
            FillListView();
        }

        void FillListView()
        {
            MainList.Items.Clear();
            ListViewItems.Clear();
            Utils.OpenConnection();

            string filter = "";
            // For example, Level 3 gives " WHERE CodeGroup = 3", while Level 0 lists every row.
            if (Level != 0)
            {
                filter = " WHERE CodeGroup = " + Level.ToString() ;
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    filter = " WHERE CodeGroup = " + Level.ToString() ;
                }
            }

            string query = "SELECT Code, Title, CodeGroup FROM  Products " + filter;
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                query = "SELECT Code, Title, CodeGroup FROM  Food " + filter;
            }

            OleDbCommand com = new OleDbCommand(query, AccessDatabase.connection);

            OleDbDataReader red = com.ExecuteReader();
            while (red.Read())
            {
                // The columns are Code, Group, Title, but the query returns Code, Title,
                // CodeGroup. That is why reader indices 1 and 2 are swapped when filling the
                // array.
                string[] str = new string[MainList.Columns.Count];
                str[0] = red[0].ToString();
                str[1] = red[2].ToString();
                str[2] = red[1].ToString();

                ListViewItem item = new ListViewItem(str);
                // The Tag holds Code as an int. ToolsEditClick and ToolsDelClick read it back to
                // identify the row.
                item.Tag = (int)red[0];

                ListViewItems.Add(item);
                MainList.Items.Add(item);
            }
            red.Close();
            AccessDatabase.connection.Close();

            StatusRecordCount.Text = MainList.Items.Count.ToString();
            // Clearing the items drops any selection, so edit and delete are disabled until a row
            // is picked again.
            ToolsEdit.Enabled = ToolsDel.Enabled = false;

            // Reapplies the current pattern to the freshly cached rows, so a reload keeps the
            // user's filter.
            if (!string.IsNullOrEmpty(txtPattern.Text))
                Search();

            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(MainList);

        }


        /// <summary>
        /// Tree level 0 is the root, which shows all groups. Level 1 is a group node whose Tag
        /// carries its CodeGroup.
        /// </summary>
        void MainTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                Level = 0;
                LevelTitle = "";
                FillListView();
            }
            else if(e.Node.Level == 1)
            {
                Level = (int)MainTree.SelectedNode.Tag;
                LevelTitle = MainTree.SelectedNode.Text;
                FillListView();
            }
        }

        void MainListSelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainList.SelectedItems.Count > 0)
                ToolsDel.Enabled = ToolsEdit.Enabled = true;
            else
                ToolsDel.Enabled = ToolsEdit.Enabled = false;
        }

        void ToolsDelClick(object sender, EventArgs e)
        {
            // Relies on a selected row. The toolbar button is enabled only when one exists, and
            // the keyboard path checks SelectedItems.Count first.
            int code = (int)MainList.SelectedItems[0].Tag;

            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                // For example, in Coin a code of 1000 is refused here, while 1001 goes on to the
                // next checks.
                if (code < 1001)
                {
                    MessageBoxFa.Show("این حساب اصلی قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
            }

            // Code 1 is refused in every software, including those not covered by the range check
            // above.
            if (code == 1)
            {
                MessageBoxFa.Show("این حساب اصلی قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            // A code already referenced in Details is kept. Order checks the CodeFood column and
            // the others check CodeProduct.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                if (AccessDatabase.HasDuplicate("Details", "CodeFood", code))
                {
                    MessageBoxFa.Show("این کد در اسناد استفاده شده و قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
            }
            else
            {
                if (AccessDatabase.HasDuplicate("Details", "CodeProduct", code))
                {
                    if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
                        MessageBoxFa.Show("این حساب در معاملات استفاده شده و قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    else if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
                        MessageBoxFa.Show("این حساب در اسناد استفاده شده و قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    else
                        MessageBoxFa.Show("این کد در اسناد استفاده شده و قابل حذف نمی باشد", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return;
                }
            }

            // The row is deleted only after the user answers Yes, and the list is then reloaded
            // from the database.
            if (MessageBoxFa.Show("آیا از حذف این مورد اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                string query = "DELETE FROM Products WHERE Code = " + code.ToString();
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                {
                    query = "DELETE FROM Food WHERE Code = " + code.ToString();
                }
                OleDbCommand com = new OleDbCommand(query, AccessDatabase.connection);
                com.ExecuteNonQuery();
                AccessDatabase.connection.Close();
                FillListView();
            }
        }

        void ToolsAddClick(object sender, EventArgs e)
        {
            // Code 0 tells SubAddForm to create a new row under the currently selected group.
            SubAddForm frm = new SubAddForm(0, Level, LevelTitle);
            if (frm.ShowDialog() == DialogResult.OK)
                FillListView();
        }

        void ToolsEditClick(object sender, EventArgs e)
        {
            int code = (int)MainList.SelectedItems[0].Tag;

            // Bourse and Coin block editing codes below 1001, the same range that delete refuses.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (code < 1001)
                {
                    MessageBoxFa.Show("این حساب اصلی قابل ویرایش نمی باشد", "پیام" , MessageBoxFaButtons.OK , MessageBoxFaIcon.Information);
                    return;
                }
            }
            // Overwrites LevelTitle with the selected row's second column, the group column,
            // before it is passed to the edit dialog.
            LevelTitle = MainList.SelectedItems[0].SubItems[1].Text;

            SubAddForm frm = new SubAddForm(code, Level , LevelTitle);
            if (frm.ShowDialog() == DialogResult.OK)
                FillListView();

        }

        void ToolsCancelClick(object sender, EventArgs e)
        {
            txtPattern.Text = "";
            FillListView();
        }

        /// <summary>
        /// The first click creates the comparer for that column. Later clicks reuse it through
        /// UpdateComparer with the newly clicked column.
        /// </summary>
        void ListColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (MainList.ListViewItemSorter == null)
                MainList.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)MainList.ListViewItemSorter).UpdateComparer(e.Column);

            MainList.Sort();
        }

        /// <summary>
        /// Wired to the refresh button's Click, so pressing it rebuilds both the tree and the list.
        /// </summary>
        void FormShown(object sender, EventArgs e)
        {
            FillTree();
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control does.
        /// </summary>
        void MainListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 116)  //116:f5
            {
                txtPattern.Text = "";
                FillListView();
            }
            else if (e.Control && e.KeyValue == 78)     //78:n
                ToolsAddClick(sender, e);
            else if (e.Control && e.KeyValue == 70)     //70:f
                txtPattern.Focus();

            // A separate if rather than another else, so Ctrl+E and Ctrl+D act only when a row is
            // selected.
            if (MainList.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyValue == 69)      //69:e
                    ToolsEditClick(sender, e);
                else if (e.Control && e.KeyValue == 68) //68:d
                    ToolsDelClick(sender, e);
            }
        }

        /// <summary>
        /// Collapses or restores the tree panel and swaps the button image to match its state.
        /// </summary>
        void ToolsToggleTreeClick(object sender, EventArgs e)
        {
            if (MainPanel.Panel1Collapsed)
            {
                MainPanel.Panel1Collapsed = false;
                MainPanel.Panel1.Show();
                ToolsToggleTree.Image = Properties.Resources.d2;
            }
            else
            {
                MainPanel.Panel1Collapsed = true;
                MainPanel.Panel1.Hide();
                ToolsToggleTree.Image = Properties.Resources.d1;
            }
        }

        void Search()
        {
            MainList.Items.Clear();

            // Both the pattern and every cell are normalized, so variant forms of Persian letters
            // still match.
            string pattern = DateFormatter.NormalizePersianLetters(txtPattern.Text);

            if (string.IsNullOrEmpty(pattern))
            {
                // An empty pattern restores every cached row from the last load.
                MainList.Items.AddRange(ListViewItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in ListViewItems)
	            {
                    for (int i = 0; i < item.SubItems.Count; i++)
			        {
                        if(DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(pattern))
                        {
                            MainList.Items.Add(item);
                            // Stops at the first matching column, so a row is added once even when
                            // several cells contain the pattern.
                            break;
                        }
			        }
	            }
            }

            StatusRecordCount.Text = MainList.Items.Count.ToString();
            // Rebuilding the items clears the selection, so edit and delete are disabled again.
            ToolsEdit.Enabled = ToolsDel.Enabled = false;
        }

        void TxtPatternTextChanged(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Shows or hides the main toolbar and swaps this button's image to reflect the new state.
        /// </summary>
        void ToolsVisibleToolbarClick(object sender, EventArgs e)
        {
            if (ToolsMain.Visible)
            {
                ToolsMain.Visible = false;
                ToolsVisibleToolbar.Image = Properties.Resources.a1;
            }
            else
            {
                ToolsMain.Visible = true;
                ToolsVisibleToolbar.Image = Properties.Resources.a2;
            }
        }

        void ToolsAutoSizeClick(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(MainList);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components, if any, before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
