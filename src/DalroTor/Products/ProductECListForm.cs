/*
 * Shows a tree of groups and subgroups on the left and a list of records on the right, both read
 * from an Access database through OleDb. fillTree rebuilds the tree, resets the selection fields
 * and calls fillList. fillList queries rows for the current group or subgroup and applies the
 * amount filter chosen in the combo box. It keeps every loaded row in _itemlist, so filterList can
 * narrow the view by text in memory without querying again. Toolbar buttons and keyboard shortcuts
 * add, edit, delete, toggle, update and import records from Excel, then reload the tree or the
 * list. All queries share AccessDatabase.connection, which is opened through Utils.OpenConnection
 * and closed again after the work.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DalroTor.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using SoftwareChecks;

using Strings = StringTable.StringTable;

namespace DalroTor.Products
{
    /// <summary>
    /// The selection state lives in four fields: an id of 0 means no filter at that level. fillList
    /// reads the ids, and the add and edit dialogs receive the ids and names.
    /// </summary>
    public class ProductECListForm : LocalForm
    {
        /// <summary>
        /// Holds every row from the last fillList that passed the amount filter, including rows
        /// hidden by the text search; filterList rebuilds the visible list from these same item
        /// objects.
        /// </summary>
        private List<ListViewItem> _itemlist;
        /// <summary>
        /// Tag of the selected second-level tree node, or 0 when the root or a top-level node is
        /// selected.
        /// </summary>
        private int _subgroup;
        private string _subgroupName;
        /// <summary>
        /// Tag of the selected top-level node, or of the parent of a selected subgroup; 0 means the
        /// root is selected and fillList uses its unfiltered where clause.
        /// </summary>
        private int _group;
        private string _groupName;

        /// <summary>
        /// The fields are set before InitializeComponent. The shared display settings then adjust
        /// the font, the toolbar images and the currency handling of listView1.
        /// </summary>
        public ProductECListForm()
        {
            _itemlist = new List<ListViewItem>();
            _subgroupName = "";
            _groupName = "";
            components = null;

            InitializeComponent();

            ControlTools.SetFormFont(this);

            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(toolStrip1);

            Utils.EditListViewCurrency(ref listView1);
        }

        private void ProductECListForm_Load(object sender, EventArgs e)
        {
            fillEssential();
        }

        private void fillEssential()
        {
            // Index 0 turns off the amount filter, because fillList calls checkMony only for
            // indexes above 0, so the first load shows every row.
            toolStripComboBox1.SelectedIndex = 0;

            fillTree();
        }

        /// <summary>
        /// Only the children of the root node are cleared; the root itself comes from
        /// InitializeComponent. For each top-level row, a second query gets that group's subgroups.
        /// Both kinds of node store their integer id in Tag for treeView1_AfterSelect. The method
        /// ends by selecting the root, clearing the four selection fields and loading the list.
        /// </summary>
        private void fillTree()
        {
            this.treeView1.Nodes[0].Nodes.Clear();

            Utils.OpenConnection();

            string sql = Strings.GetText(520652);
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {

                TreeNode node = new TreeNode(dr[Strings.GetText(194422)].ToString());
                // The cast unboxes, so the id column must come back as a 32-bit integer or the
                // load throws.
                node.Tag = (int)dr[Strings.GetText(520766)];

                treeView1.Nodes[0].Nodes.Add(node);

                // The group id is appended to the end of the query text, so that text must end
                // where an id value is expected.
                string sql2 = Strings.GetText(570660) + node.Tag.ToString();
                OleDbCommand cmd2 = new OleDbCommand(sql2, AccessDatabase.connection);
                OleDbDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read())
                {
                    TreeNode node2 = new TreeNode(dr2[Strings.GetText(194458)].ToString());
                    node2.Tag = (int)dr2[Strings.GetText(541936)];

                    node.Nodes.Add(node2);
                }
                dr2.Close();
            }
            dr.Close();
            AccessDatabase.connection.Close();

            treeView1.Nodes[0].Expand();
            treeView1.SelectedNode = treeView1.Nodes[0];

            // These resets match what treeView1_AfterSelect does for the root node, so fillList
            // below loads the unfiltered set.
            this._subgroup = 0;
            this._groupName = "";
            this._group = 0;
            this._subgroupName = "";

            fillList();
        }

        /// <summary>
        /// The list is hidden while it is rebuilt. The where clause is picked from the selection
        /// fields: group 0 gives the fixed clause, group 5 with subgroup 0 gives the group clause
        /// followed by "5", and subgroup 12 gives the subgroup clause followed by "12". The clause
        /// is placed between the query's prefix and suffix strings.
        /// </summary>
        private void fillList()
        {
            listView1.Visible = false;

            listView1.Items.Clear();
            _itemlist.Clear();

            Utils.OpenConnection();
            string where = "";
            if (_group == 0)
                where = Strings.GetText(571260);
            else
                if (_subgroup == 0)
                    where = Strings.GetText(520938) + _group.ToString();
                else
                    where = Strings.GetText(521098) + _subgroup.ToString();

            string sql = Strings.GetText(571348) +
                where +
                Strings.GetText(575262);
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {

                // The amount is parsed here only to test it against the combo filter; a value that
                // is not numeric text makes double.Parse throw.
                double x = double.Parse(dr[Strings.GetText(105814)].ToString());

                if (toolStripComboBox1.SelectedIndex > 0)
                {
                    if (!checkMony(x))
                        continue;
                }

                // The array is sized by the column count and filled in column order, so the order
                // of these seven assignments must match the column headers.
                string[] s = new string[listView1.Columns.Count];
                int i = 0;
                s[i++] = dr[Strings.GetText(80670)].ToString();
                s[i++] = dr[Strings.GetText(194422)].ToString();
                s[i++] =
                    dr[Strings.GetText(194458)].ToString();
                s[i++] =
                    dr[Strings.GetText(443880)].ToString();
                s[i++] = dr[Strings.GetText(194346)].ToString();
                s[i++] =
                    Utils.ToNumberStringList(
                        double.Parse(
                            dr[Strings.GetText(105814)].ToString()), false);
                s[i++] =
                    Utils.ToNumberStringList(
                        double.Parse(
                            dr[Strings.GetText(462818)].ToString()), true);

                // Inactive rows get a Silver background. toolStripButton12_Click flips between
                // this colour and White to show the toggled state.
                bool active = (bool)dr[Strings.GetText(575304)];

                ListViewItem vi = new ListViewItem(s);
                // The record id is kept in Tag. Delete, edit and toggle read it back from the
                // selected item.
                vi.Tag = (int)dr[Strings.GetText(80670)];
                if (!active)
                    vi.BackColor = Color.Silver;

                _itemlist.Add(vi);
                listView1.Items.Add(vi);
            }
            dr.Close();
            AccessDatabase.connection.Close();

            // Clearing the items drops the selection, so the selection-dependent buttons are
            // disabled to match.
            toolStripStatusLabel3.Text = listView1.Items.Count.ToString();
            toolStripButton12.Enabled = this.toolStripButton4.Enabled =
                this.toolStripButton5.Enabled = false;

            // An AutoSizeList setting of 2 keeps the column widths; any other value resizes the
            // columns to their contents.
            if (!(Utils.DisplayData.AutoSizeList == 2))
                ControlTools.ListAutoSizeColumns(this.listView1);
            
            listView1.Visible = true;

            // When SearchCount is positive and the list is longer than it, typing no longer
            // filters live, and the search button and label are shown instead. For example, with
            // SearchCount 500 and 800 rows, the user must click toolStripButton2.
            if (Utils.DisplayData.SearchCount > 0 &&
                _itemlist.Count > Utils.DisplayData.SearchCount)
            {
                toolStripLabel3.Visible = toolStripButton2.Visible = true;
            }
            else
            {
                toolStripLabel3.Visible = toolStripButton2.Visible = false;
            }

            // Applies the current search text to the new rows, so a reload keeps the visible
            // filter.
            if (!string.IsNullOrEmpty(this.toolStripTextBox1.Text))
                filterList();
        }

        /// <summary>
        /// Rebuilds the amount from its formatted text after removing one string-table character,
        /// so the tests work on the amount as the formatter renders it. Combo indexes 1 to 5 keep
        /// values below 0, at most 0, equal to 0, at least 0 and above 0. For example, a value of 0
        /// passes indexes 2, 3 and 4 and fails 1 and 5. Any other index keeps the row.
        /// </summary>
        private bool checkMony(double mony)
        {
            double value = double.Parse(Utils.ToNumberStringList(mony, false).Replace(Strings.GetText(3644), ""));
            if (mony < 0)
                value *= -1;

            if (toolStripComboBox1.SelectedIndex == 1)
                return value < 0;
            else
                if (toolStripComboBox1.SelectedIndex == 2)
                    return value <= 0;
                else
                    if (toolStripComboBox1.SelectedIndex == 3)
                        return value == 0;
                    else
                        if (toolStripComboBox1.SelectedIndex == 4)
                            return value >= 0;
                        else
                            if (toolStripComboBox1.SelectedIndex == 5)
                                return value > 0;

            return true;
        }

        /// <summary>
        /// The node level picks the filter. The root clears both ids. A top-level node sets the
        /// group and clears the subgroup. A deeper node takes the group from its parent and the
        /// subgroup from itself. Every branch then reloads the list.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                _group = 0;
                _groupName = "";
                _subgroup = 0;
                _subgroupName = "";

                fillList();
            }
            else
            {
                if (e.Node.Level == 1)
                {
                    _group = (int)treeView1.SelectedNode.Tag;
                    _groupName = treeView1.SelectedNode.Text;
                    _subgroup = 0;
                    _subgroupName = "";

                    fillList();
                }
                else
                {
                    _group = (int)treeView1.SelectedNode.Parent.Tag;
                    _groupName = treeView1.SelectedNode.Parent.Text;
                    _subgroup = (int)treeView1.SelectedNode.Tag;
                    _subgroupName = treeView1.SelectedNode.Text;

                    fillList();
                }
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected; the edit, delete and toggle
        /// handlers rely on SelectedItems[0] existing whenever these buttons are enabled.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
                toolStripButton12.Enabled = this.toolStripButton4.Enabled =
                this.toolStripButton5.Enabled = true;
            else
                toolStripButton12.Enabled = toolStripButton4.Enabled =
                toolStripButton5.Enabled = false;
        }

        /// <summary>
        /// Ids below 100001 are refused; saveExcelRows starts new ids at 100001. After that,
        /// FactorHelper.ValidateSoftwareRules and a Yes/No confirmation can each cancel. The delete
        /// query gets the id appended, and on success only the selected item is removed from the
        /// view.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            int id = (int)listView1.SelectedItems[0].Tag;

            if (id < 100001)
            {
                MessageBoxFa.Show(Strings.GetText(89220), Strings.GetText(2208),
                MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            if (!FactorHelper.ValidateSoftwareRules(id))
                return;

            if (!(MessageBoxFa.Show(Strings.GetText(425926), Strings.GetText(21844),
                MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) ==
                MBFDialogResult.Yes))
                return;

            Utils.OpenConnection();

            string sql = Strings.GetText(575334) + id.ToString();
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
            cmd.ExecuteNonQuery();
            AccessDatabase.connection.Close();

            listView1.SelectedItems[0].Remove();
        }

        /// <summary>
        /// Opens the add dialog with id 0 and the current tree selection; the list reloads only
        /// when the dialog returns OK.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ProductECAddForm f = new ProductECAddForm(0, _subgroup, _subgroupName, _groupName, false);
            if (f.ShowDialog() == DialogResult.OK)
                fillList();
        }

        /// <summary>
        /// Also bound to a double click on listView1. The branch depends on the id: 1 is refused, 2
        /// opens ProductTomanForm, other ids below 100001 open ProductECEditForm, and larger ids
        /// open ProductECAddForm in edit mode. The first two dialogs reload the whole tree on OK;
        /// the last reloads only the list.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            int id = (int)listView1.SelectedItems[0].Tag;

            if (id == 1)
            {
                MessageBoxFa.Show(Strings.GetText(568138), Strings.GetText(2208),
                               MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            // The two name fields are overwritten with the row's column texts, and they keep these
            // values for later add calls until the tree selection changes. _subgroup still comes
            // from the tree.
            _groupName = listView1.SelectedItems[0].SubItems[1].Text;
            _subgroupName = listView1.SelectedItems[0].SubItems[2].Text;
            string acccod = listView1.SelectedItems[0].SubItems[3].Text;
            // The seventh column holds the amount formatted with flag true, and that text is
            // parsed back here, so it must parse as a number.
            double mony = double.Parse(listView1.SelectedItems[0].SubItems[6].Text);

            if (id == 2)
            {
                ProductTomanForm f1 = new ProductTomanForm();
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    fillTree();
                }
            }
            else
                if (id < 100001)
                {
                    ProductECEditForm f2 = new ProductECEditForm(id,
                        acccod,
                        mony);
                    if (f2.ShowDialog() == DialogResult.OK)
                    {
                        fillTree();
                    }
                }
                else
                {

                    ProductECAddForm f = new ProductECAddForm(id, _subgroup, _subgroupName, _groupName, false);
                    if (f.ShowDialog() == DialogResult.OK)
                        fillList();
                }
        }

        /// <summary>
        /// The list reloads first, then the search text is cleared; clearing it raises TextChanged,
        /// which refilters when the list is under the SearchCount limit.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            fillList();
            toolStripTextBox1.Text = "";
        }

        /// <summary>
        /// Filtering runs on every keystroke only when SearchCount is 0 or less, or when the loaded
        /// list is no longer than it; otherwise the search button does it.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 &&
                _itemlist.Count > Utils.DisplayData.SearchCount)
                return;

            filterList();
        }

        /// <summary>
        /// The first header click creates the comparer for that column; later clicks pass the new
        /// column to the same comparer before sorting again.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.listView1.ListViewItemSorter == null)
                this.listView1.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)
                this.listView1.ListViewItemSorter).UpdateComparer(e.Column);

            this.listView1.Sort();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            fillTree();
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            importFromExcel();
        }

        /// <summary>
        /// The fields array has two rows of nine entries, and the nine ExcelField entries below
        /// follow the order of its first row. That order sets the indexes of the row Values in
        /// saveExcelRows, and the fifth field, at index 4, is read as a double with a default of
        /// 0.0. The tree and list reload after the wizard closes, whatever its result.
        /// </summary>
        private void importFromExcel()
        {
            string[,] fields = {
                                   {
                                       Strings.GetText(151004), Strings.GetText(541964), Strings.GetText(150892), Strings.GetText(541982), Strings.GetText(151522), Strings.GetText(566436),
                                                            Strings.GetText(566360), Strings.GetText(566250), Strings.GetText(152384)
                                   },
                                   {
                                       Strings.GetText(150862), Strings.GetText(575422), Strings.GetText(575454), Strings.GetText(575464), Strings.GetText(575482), Strings.GetText(575496), Strings.GetText(575546), Strings.GetText(575612), ""
                                   }
                               };
            ExcelData exd = new ExcelData(fields, saveExcelRows);
            exd.Fields.Add(new ExcelField(Strings.GetText(151004), true,
                Strings.GetText(575678), null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(541964), true, Strings.GetText(575782), null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(150892), false,
                Strings.GetText(575892), null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(541982), true,
                Strings.GetText(575968), null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(151522), true, Strings.GetText(576026),
                null, ExcelDataType.Double, 0.0));
            exd.Fields.Add(new ExcelField(Strings.GetText(566436), true, "",
                null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(566360), true, "",
                null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(566250), true, "",
                null, ExcelDataType.String, ""));
            exd.Fields.Add(new ExcelField(Strings.GetText(152384), true, "",
                null, ExcelDataType.String, ""));

            ExcelImportWizardForm ex = new ExcelImportWizardForm(exd);
            ex.ShowDialog();
            fillTree();
        }

        /// <summary>
        /// Passed to ExcelData as the save callback. It reads three starting counters; a failed
        /// scalar read leaves 0. The floors are 1000, 1000 and 100000, and each new record
        /// increments its counter before insert. For example, a result of 500 becomes 1000, so the
        /// first new group id is 1001, and the first new item id is 100001. Each valid row resolves
        /// its group, then its subgroup under that group, then its item under that subgroup,
        /// inserting any that are missing. The method returns true after the loop.
        /// </summary>
        private static bool saveExcelRows(List<ExcelRow> rows, bool replace)
        {
            int na;
            int nc;
            int ni;

            Utils.OpenConnection();

            string sql = Strings.GetText(567056);
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.connection);
            int bank = 0;
            try
            {
                bank = (int)cmd.ExecuteScalar();
            }
            catch
            {
            }
            if (bank < 1000)
                bank = 1000;

            int price = 0;
            sql = Strings.GetText(576080);
            cmd = new OleDbCommand(sql, AccessDatabase.connection);
            try
            {
                price = (int)cmd.ExecuteScalar();
            }
            catch
            {
            }
            if (price < 1000)
                price = 1000;

            int item = 0;
            sql = Strings.GetText(568916);
            cmd = new OleDbCommand(sql, AccessDatabase.connection);
            try
            {
                item = (int)cmd.ExecuteScalar();
            }
            catch
            {
            }
            if (item < 100000)
                item = 100000;

            for (int i = 0; i < rows.Count; i++)
            {
                if (!rows[i].IsValid)
                    continue;

                // Any exception in a row, including a failed cast of a value, marks only that row
                // as failed with a string-table description; the loop goes on to the next row.
                try
                {
                    // An empty first value maps the row to group id 1. Otherwise the name is
                    // looked up and read through the same id column fillTree uses for top-level
                    // nodes.
                    if (((string)rows[i].Values[0]) == "")
                    {
                        na = 1;
                    }
                    else
                    {
                        sql = Strings.GetText(576172);
                        cmd = new OleDbCommand(sql, AccessDatabase.connection);
                        cmd.Parameters.AddWithValue(Strings.GetText(567408), (string)rows[i].Values[0]);
                        OleDbDataReader drn = cmd.ExecuteReader();
                        if (drn.HasRows)
                        {
                            drn.Read();
                            na = (int)drn[Strings.GetText(520766)];
                        }
                        else
                            na = 0;
                        drn.Close();

                        if (na == 0)
                        {
                            bank++;
                            sql = Strings.GetText(567156);
                            cmd = new OleDbCommand(sql, AccessDatabase.connection);
                            cmd.Parameters.AddWithValue(Strings.GetText(567374), bank);
                            cmd.Parameters.AddWithValue(Strings.GetText(567408), (string)rows[i].Values[0]);
                            cmd.ExecuteNonQuery();

                            na = bank;
                        }
                    }

                    // An empty second value maps to subgroup id 1; otherwise the lookup is scoped
                    // to group na, so the same subgroup name under two groups gives two records.
                    if (((string)rows[i].Values[1]) == "")
                        nc = 1;
                    else
                    {
                        sql = Strings.GetText(576348);
                        cmd = new OleDbCommand(sql, AccessDatabase.connection);
                        cmd.Parameters.AddWithValue(Strings.GetText(576582), (string)rows[i].Values[1]);
                        cmd.Parameters.AddWithValue(Strings.GetText(567374), na);
                        OleDbDataReader drc = cmd.ExecuteReader();
                        if (drc.HasRows)
                        {
                            drc.Read();
                            nc = (int)drc[Strings.GetText(541936)];
                        }
                        else
                            nc = 0;
                        drc.Close();

                        if (nc == 0)
                        {
                            price++;
                            sql = Strings.GetText(576616);
                            cmd = new OleDbCommand(sql, AccessDatabase.connection);
                            cmd.Parameters.AddWithValue(Strings.GetText(569832), price);
                            cmd.Parameters.AddWithValue(Strings.GetText(576582), (string)rows[i].Values[1]);
                            cmd.Parameters.AddWithValue(Strings.GetText(567374), na);
                            cmd.ExecuteNonQuery();

                            nc = price;
                        }
                    }

                    // The item is matched by its third value within subgroup nc; the id read here
                    // is the one fillList stores in each list item's Tag.
                    sql = Strings.GetText(576880);
                    cmd = new OleDbCommand(sql, AccessDatabase.connection);
                    cmd.Parameters.AddWithValue(Strings.GetText(569748), (string)rows[i].Values[2]);
                    cmd.Parameters.AddWithValue(Strings.GetText(569832), nc);
                    OleDbDataReader dri = cmd.ExecuteReader();
                    if (dri.HasRows)
                    {
                        dri.Read();
                        ni = (int)dri[Strings.GetText(80670)];
                    }
                    else
                        ni = 0;
                    dri.Close();

                    Double fm = (Double)rows[i].Values[4];

                    if (ni == 0)
                    {
                        item++;
                        sql = Strings.GetText(577082);
                        cmd = new OleDbCommand(sql, AccessDatabase.connection);
                        // OleDb binds parameters by position, not by name, so the order of these
                        // AddWithValue calls must match the placeholder order in the query text.
                        cmd.Parameters.AddWithValue(Strings.GetText(81478), item);
                        cmd.Parameters.AddWithValue(Strings.GetText(569748), (string)rows[i].Values[2]);
                        cmd.Parameters.AddWithValue(Strings.GetText(569776), (string)rows[i].Values[3]);
                        cmd.Parameters.AddWithValue(Strings.GetText(563808), fm);
                        cmd.Parameters.AddWithValue(Strings.GetText(569804), (string)rows[i].Values[8]);
                        cmd.Parameters.AddWithValue(Strings.GetText(569832), nc);
                        cmd.Parameters.AddWithValue(Strings.GetText(566130), (string)rows[i].Values[5]);
                        cmd.Parameters.AddWithValue(Strings.GetText(566164), (string)rows[i].Values[6]);
                        cmd.Parameters.AddWithValue(Strings.GetText(566204), (string)rows[i].Values[7]);
                        cmd.Parameters.AddWithValue(Strings.GetText(163652), User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();

                        rows[i].AddResult = AddDBResult.Insert;
                    }
                    else
                    {
                        // Existing items are overwritten only when replace is true; otherwise the
                        // row is marked Ignored and the database is left unchanged.
                        if (replace)
                        {
                            sql = Strings.GetText(569862);
                            cmd = new OleDbCommand(sql, AccessDatabase.connection);
                            cmd.Parameters.AddWithValue(Strings.GetText(569748), (string)rows[i].Values[2]);
                            cmd.Parameters.AddWithValue(Strings.GetText(569776), (string)rows[i].Values[3]);
                            cmd.Parameters.AddWithValue(Strings.GetText(563808), fm);
                            cmd.Parameters.AddWithValue(Strings.GetText(569804), (string)rows[i].Values[8]);
                            cmd.Parameters.AddWithValue(Strings.GetText(569832), nc);
                            cmd.Parameters.AddWithValue(Strings.GetText(566130), (string)rows[i].Values[5]);
                            cmd.Parameters.AddWithValue(Strings.GetText(566164), (string)rows[i].Values[6]);
                            cmd.Parameters.AddWithValue(Strings.GetText(566204), (string)rows[i].Values[7]);
                            cmd.Parameters.AddWithValue(Strings.GetText(163652), User.CurrentUser.ID);
                            // The item id is added last, after the nine value parameters; as with
                            // the insert, its position must match the query's placeholder order.
                            cmd.Parameters.AddWithValue(Strings.GetText(81478), ni);

                            cmd.ExecuteNonQuery();

                            rows[i].AddResult = AddDBResult.Update;
                        }
                        else
                            rows[i].AddResult = AddDBResult.Ignored;
                    }
                }
                catch
                {
                    rows[i].AddResult = AddDBResult.Fail;
                    rows[i].Desc = Strings.GetText(166642);
                }
            }
            AccessDatabase.connection.Close();

            return true;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys first. F5 clears the search and reloads
        /// the tree. Ctrl+N, Ctrl+X and Ctrl+L run add, import and update. Ctrl+E and Ctrl+D run
        /// edit and delete only when a row is selected, because those handlers read
        /// SelectedItems[0].
        /// </summary>
        private void ProductECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                toolStripTextBox1.Text = "";
                fillTree();
            }
            else
                if (e.Control && e.KeyCode == Keys.N)
                    toolStripButton3_Click(sender, e);
                else
                    if (e.Control && e.KeyCode == Keys.X)
                        toolStripButton11_Click(sender, e);
                    else
                        if (e.Control && e.KeyCode == Keys.L)
                            toolStripButton8_Click(sender, e);

            if (listView1.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                    toolStripButton5_Click(sender, e);
                else
                    if (e.Control && e.KeyCode == Keys.D)
                        toolStripButton4_Click(sender, e);
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            updateProducts();
        }

        /// <summary>
        /// Opens the updating dialog with argument 0. After it closes, the list reloads between two
        /// one-second pauses, and the shared connection is closed at the end.
        /// </summary>
        private void updateProducts()
        {
            ProductECUpdatingForm f = new ProductECUpdatingForm(0);
            f.ShowDialog();

            System.Threading.Thread.Sleep(1000);
            fillList();
            System.Threading.Thread.Sleep(1000);

            AccessDatabase.connection.Close();
        }

        /// <summary>
        /// Collapses or restores the tree panel and swaps the button image to match the new state.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                toolStripButton9.Image = Resources.STNSXPlMje();
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                toolStripButton9.Image = Resources.NgKHTsCNGB();
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            listView1.Visible = false;

            filterList();

            listView1.Visible = true;
        }

        /// <summary>
        /// Both the search text and each cell pass through NormalizePersianLetters, so they are
        /// compared in the same form. A row matches when any column contains the text, compared
        /// case-sensitively; empty text restores every row. The list is cleared first because the
        /// same ListViewItem objects from _itemlist are added again.
        /// </summary>
        private void filterList()
        {
            this.listView1.Items.Clear();
            string yek = DateFormatter.NormalizePersianLetters(this.toolStripTextBox1.Text);
            bool exist;

            if (string.IsNullOrEmpty(yek))
            {
                this.listView1.Items.AddRange(_itemlist.ToArray());
            }
            else
                foreach (ListViewItem lvi in _itemlist)
                {
                    exist = false;
                    for (int i = 0; i < lvi.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(lvi.SubItems[i].Text).Contains(yek))
                        {
                            exist = true;
                            break;
                        }
                    }

                    if (exist)
                        this.listView1.Items.Add(lvi);
                }

            toolStripStatusLabel3.Text = this.listView1.Items.Count.ToString();
            toolStripButton12.Enabled = this.toolStripButton4.Enabled = this.toolStripButton5.Enabled = false;
        }

        /// <summary>
        /// Hides or shows the main toolbar and swaps the arrow image on this button.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (toolStrip1.Visible)
            {
                toolStrip1.Visible = false;
                toolStripButton10.Image = Resources.DownArrowImage();
            }
            else
            {
                toolStrip1.Visible = true;
                toolStripButton10.Image = Resources.UpArrowImage();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(this.listView1);
        }

        /// <summary>
        /// Ids below 11 are refused. The row colour is flipped locally between Silver and White
        /// before the toggle query, which has the id appended, is run. Clearing the selection
        /// afterwards disables the selection buttons through listView1_SelectedIndexChanged.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            int id = (int)this.listView1.SelectedItems[0].Tag;

            if (id < 11)
            {
                MessageBoxFa.Show(Strings.GetText(577792), Strings.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            if (listView1.SelectedItems[0].BackColor == Color.Silver)
            { listView1.SelectedItems[0].BackColor = Color.White; }
            else
            {
                listView1.SelectedItems[0].BackColor = Color.Silver;
            }

            Utils.OpenConnection();

            string sql = Strings.GetText(577914) + id.ToString();
            AccessDatabase.ExecuteNonQuery2(sql);

            AccessDatabase.connection.Close();
            listView1.SelectedItems.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single root tree node that fillTree fills. It wires the events, binds a
        /// double click on listView1 to the edit handler, and fills the combo box with six entries
        /// whose indexes 0 to 5 are the cases checkMony tests. It also turns on KeyPreview for the
        /// shortcut handler.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode(Strings.GetText(578070));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductECListForm));
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.button1 = new Button();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripTextBox1 = new ToolStripTextBox();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripLabel3 = new ToolStripLabel();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton11 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = Strings.GetText(2244);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new Size(1042, 393);
            this.splitContainer1.SplitterDistance = 141;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(0, 40);
            this.treeView1.Name = Strings.GetText(578098);
            treeNode1.Name = Strings.GetText(578120);
            treeNode1.Text = Strings.GetText(578070);
            this.treeView1.Nodes.AddRange(new TreeNode[] {
            treeNode1});
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.Size = new Size(141, 353);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Top;
            this.button1.Location = new Point(0, 0);
            this.button1.Name = Strings.GetText(578134);
            this.button1.Size = new Size(141, 40);
            this.button1.TabIndex = 2;
            this.button1.Text = Strings.GetText(427168);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(0, 94);
            this.listView1.MultiSelect = false;
            this.listView1.Name = Strings.GetText(425502);
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new Size(897, 277);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.ColumnClick += new ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new EventHandler(this.toolStripButton5_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = Strings.GetText(150876);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = Strings.GetText(151004);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = Strings.GetText(541964);
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = Strings.GetText(150892);
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = Strings.GetText(547474);
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = Strings.GetText(547508);
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = Strings.GetText(469176);
            this.columnHeader7.Width = 120;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new Font(Strings.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton9,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.toolStripButton2,
            this.toolStripLabel3,
            this.toolStripLabel2,
            this.toolStripComboBox1,
            this.toolStripButton6,
            this.toolStripButton10,
            this.toolStripButton1});
            this.toolStrip2.Location = new Point(0, 69);
            this.toolStrip2.Name = Strings.GetText(426582);
            this.toolStrip2.Size = new Size(897, 25);
            this.toolStrip2.TabIndex = 7;
            this.toolStrip2.Text = Strings.GetText(426582);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = Resources.STNSXPlMje();
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = Strings.GetText(442872);
            this.toolStripButton9.Size = new Size(23, 22);
            this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = Strings.GetText(426606);
            this.toolStripLabel1.Size = new Size(49, 22);
            this.toolStripLabel1.Text = Strings.GetText(70430);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBox1.Font = new Font(Strings.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTextBox1.Name = Strings.GetText(426654);
            this.toolStripTextBox1.Size = new Size(100, 25);
            this.toolStripTextBox1.TextChanged += new EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = Resources.MoreImage();
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = Strings.GetText(426676);
            this.toolStripButton2.Size = new Size(65, 22);
            this.toolStripButton2.Text = Strings.GetText(426640);
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = Strings.GetText(426698);
            this.toolStripLabel3.Size = new Size(20, 22);
            this.toolStripLabel3.Text = Strings.GetText(426720);
            this.toolStripLabel3.Visible = false;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = Strings.GetText(443032);
            this.toolStripLabel2.Size = new Size(66, 22);
            this.toolStripLabel2.Text = Strings.GetText(578152);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AccessibleName = Strings.GetText(578178);
            this.toolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.FlatStyle = FlatStyle.Standard;
            this.toolStripComboBox1.Font = new Font(Strings.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBox1.Items.AddRange(new object[] {
            Strings.GetText(520226),
            Strings.GetText(542256),
            Strings.GetText(542286),
            Strings.GetText(542322),
            Strings.GetText(542350),
            Strings.GetText(542386)});
            this.toolStripComboBox1.Name = Strings.GetText(542416);
            this.toolStripComboBox1.Size = new Size(120, 25);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = Resources.RefreshListImage();
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = Strings.GetText(411706);
            this.toolStripButton6.Size = new Size(91, 22);
            this.toolStripButton6.Text = Strings.GetText(427168);
            this.toolStripButton6.ToolTipText = Strings.GetText(427196);
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton10.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = Resources.UpArrowImage();
            this.toolStripButton10.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = Strings.GetText(418492);
            this.toolStripButton10.Size = new Size(23, 22);
            this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = Resources.ColumnSizeImage();
            this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = Strings.GetText(427234);
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = Strings.GetText(578204);
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font(Strings.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new Size(48, 48);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton12,
            this.toolStripButton11,
            this.toolStripButton8});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = Strings.GetText(411636);
            this.toolStrip1.Size = new Size(897, 69);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = Strings.GetText(411636);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = Resources.NewRecordImage();
            this.toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = Strings.GetText(426104);
            this.toolStripButton3.Size = new Size(52, 66);
            this.toolStripButton3.Text = Strings.GetText(426144);
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.ToolTipText = Strings.GetText(568592);
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Enabled = false;
            this.toolStripButton5.Image = Resources.EditRecordImage();
            this.toolStripButton5.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = Strings.GetText(426190);
            this.toolStripButton5.Size = new Size(52, 66);
            this.toolStripButton5.Text = Strings.GetText(426232);
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.ToolTipText = Strings.GetText(568622);
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = Resources.DeleteRecordImage();
            this.toolStripButton4.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = Strings.GetText(426286);
            this.toolStripButton4.Size = new Size(52, 66);
            this.toolStripButton4.Text = Strings.GetText(426332);
            this.toolStripButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton4.ToolTipText = Strings.GetText(568656);
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Enabled = false;
            this.toolStripButton12.Image = Resources.rhh1vHTwhq();
            this.toolStripButton12.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = Strings.GetText(425558);
            this.toolStripButton12.Size = new Size(82, 66);
            this.toolStripButton12.Text = Strings.GetText(578240);
            this.toolStripButton12.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton12.ToolTipText = Strings.GetText(578270);
            this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Image = Resources.CuU12uIGCe();
            this.toolStripButton11.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton11.ImageTransparentColor = Color.Magenta;
            this.toolStripButton11.Name = Strings.GetText(431374);
            this.toolStripButton11.Size = new Size(77, 66);
            this.toolStripButton11.Text = Strings.GetText(212102);
            this.toolStripButton11.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton11.ToolTipText = Strings.GetText(431418);
            this.toolStripButton11.Click += new EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = Resources.uXI1jIeR9R();
            this.toolStripButton8.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = Strings.GetText(578312);
            this.toolStripButton8.Size = new Size(79, 66);
            this.toolStripButton8.Text = Strings.GetText(578362);
            this.toolStripButton8.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton8.ToolTipText = Strings.GetText(578394);
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new Font(Strings.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new Point(0, 371);
            this.statusStrip1.Name = Strings.GetText(12156);
            this.statusStrip1.Size = new Size(897, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = Strings.GetText(12156);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = Strings.GetText(26350);
            this.toolStripStatusLabel1.Size = new Size(77, 17);
            this.toolStripStatusLabel1.Text = Strings.GetText(425474);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = Strings.GetText(26474);
            this.toolStripStatusLabel3.Size = new Size(0, 17);
            // 
            // ProductECListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1042, 393);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject(Strings.GetText(27296))));
            this.KeyPreview = true;
            this.Name = Strings.GetText(578444);
            this.Text = Strings.GetText(150862);
            this.Load += new EventHandler(this.ProductECListForm_Load);
            this.KeyDown += new KeyEventHandler(this.ProductECListForm_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton5;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton6;
        private Button button1;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Its SelectedIndex chooses the amount filter that fillList applies through checkMony;
        /// index 0 means no filter.
        /// </summary>
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripButton toolStripButton12;
        /// <summary>
        /// Its seven columns match the order in which fillList fills each row's string array.
        /// </summary>
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
    }
}
