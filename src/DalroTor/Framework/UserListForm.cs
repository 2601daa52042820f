/*
 * Shows up to 200 user accounts from the Users table in a list view, and lets the operator add,
 * edit, delete, filter and sort them. LoadData reads the rows into ListViewItem objects, keeps
 * each one in AllItems and fills the list. QuyckFind then rebuilds the visible list from AllItems
 * without querying the database again. The edit, delete, password, profile and permission actions
 * all read the UserID stored in the Tag of the first selected item, so their buttons and shortcuts
 * are live only while a row is selected. The add, edit and profile dialogs call LoadData when they
 * return OK, as do a confirmed delete and the permission action.
 */
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Common;
using Database.Maintenance;
using PersianDateUtilities;

namespace DalroTor.Framework
{
    public class UserListForm : LocalForm
    {
        /// <summary>
        /// Every item built by the last LoadData, including those hidden by the current filter.
        /// QuyckFind refills the list from these same instances, so this cache and the list are
        /// always cleared together.
        /// </summary>
        List<ListViewItem> AllItems = new List<ListViewItem>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader colNotes;
        private System.Windows.Forms.ColumnHeader colRealName;
        private System.Windows.Forms.ColumnHeader colUserName;
        private System.Windows.Forms.ListView lstPersonList;
        private System.Windows.Forms.ToolStripButton btnPersonDelete;
        private System.Windows.Forms.ToolStripButton btnPersonEdit;
        private System.Windows.Forms.ToolStripButton btnPersonAdd;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblRecord;
        private System.Windows.Forms.ToolStripStatusLabel lblRecordTitle;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStrip tsQuery;
        private System.Windows.Forms.ToolStripLabel lblQuery;
        private System.Windows.Forms.ToolStripTextBox txtQuery;
        private System.Windows.Forms.ToolStripButton btnShowAll;
        private System.Windows.Forms.ToolStripButton btnUpdatePerson;
        private System.Windows.Forms.ToolStripButton btnPersonFind;
        private System.Windows.Forms.ToolStripButton btnHide;
        private System.Windows.Forms.ToolStripButton btnResize;
        private System.Windows.Forms.ColumnHeader colImage;
        /// <summary>
        /// Starts empty. The load handler adds the star image, which becomes index 0, the index
        /// LoadData assigns to enabled users.
        /// </summary>
        private System.Windows.Forms.ImageList imgListViewBtn;
        private System.Windows.Forms.ToolStripButton btnPowerSet;

        #region "初始化"

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserListForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // When the ToolbarImageSize display setting is 1, the main toolbar is passed to
            // ControlTools.SetToolStripImage. Any other value keeps the 48x48 designer setup.
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(tsMain);
            }
        }

        /// <summary>
        /// 加载窗体数据
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UserListForm_Load(object sender, EventArgs e)
        {
            // The star has to be added before LoadData runs, because rows get ImageIndex 0 and the
            // image list holds no other image.
            imgListViewBtn.Images.Add(StringTable.StringTable.GetText(402440), Properties.Resources.star);
            LoadData();
        }

        #endregion

        #region ">>> LoadData : 加载数据"
        ///<summary>
        ///加载数据
        ///</summary>
        private void LoadData()
        {
            // Both the visible list and the cache are emptied, so a reload never duplicates rows.
            lstPersonList.Items.Clear();
            AllItems.Clear();
            System.Data.OleDb.OleDbCommand oleDbCommand;
            //	加载数据库
            Utils.OpenConnection();
            // 定义SQL语句命令
            string cmdString = "select top 200 UserID,UserName,RealName,Notes,Enable from Users order by UserName";
            // 与连接对象关联
            oleDbCommand = new System.Data.OleDb.OleDbCommand(cmdString, AccessDatabase.Connection);
            // 定义DataReader
            System.Data.OleDb.OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            int iField = 1;
            while (oleDbDataReader.Read())
            {
                iField = 1;
                // The array has one slot per column (four here). Slot 0 belongs to the image
                // column and is left unset, so filling starts at 1: UserName goes to 1, RealName
                // to 2 and Notes to 3.
                string[] strItem = new string[lstPersonList.Columns.Count];
                strItem[iField++] = oleDbDataReader["UserName"].ToString();
                strItem[iField++] = oleDbDataReader["RealName"].ToString();
                strItem[iField++] = oleDbDataReader["Notes"].ToString();
                var item = new ListViewItem(strItem);
                // The UserID is kept in Tag as an int. Every action handler casts it back to find
                // the row it works on.
                item.Tag = (int) oleDbDataReader["UserID"];
                // Enable is compared through its string form, so only a value that prints as True
                // marks the row with the star. Other rows get no image.
                if (oleDbDataReader["Enable"].ToString() == "True")
                {
                    item.ImageIndex = 0;
                }
                AllItems.Add(item);
                lstPersonList.Items.Add(item);
            }
            // The reader is closed before the shared connection, which Utils.OpenConnection opens
            // again on its next use.
            oleDbDataReader.Close();
            //	关闭数据库读取
            AccessDatabase.Connection.Close();
            lblRecord.Text = lstPersonList.Items.Count.ToString();

            // Rebuilding the list drops the selection, so the selection-dependent buttons stay off
            // until SelectedIndexChanged turns them on again.
            btnPersonEdit.Enabled = btnUpdatePerson.Enabled = btnPersonDelete.Enabled = btnPersonFind.Enabled = btnPowerSet.Enabled = false;
            // A non-empty search box is applied again, so a reload after an edit keeps the same
            // filter.
            if (!String.IsNullOrEmpty(txtQuery.Text))
            {
                QuyckFind();
            }
            // An AutoSizeList value of 2 leaves column widths unchanged. Every other value fits
            // the columns to the new content.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(lstPersonList);
            }
        }
        #endregion

        #region ">>> lstPersonList_SelectedIndexChanged : 列表事件"
        /// <summary>
        /// 列表框选项变更 处理btnPersonEdit=修改  
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lstPersonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //取得列表框的选择项数量
            if (lstPersonList.SelectedItems.Count > 0)
            {
                // All five buttons act on SelectedItems[0], so they are enabled together exactly
                // when a row is selected. MultiSelect is off, so at most one row can be selected.
                btnPowerSet.Enabled = true;
                btnUpdatePerson.Enabled = true;
                btnPersonEdit.Enabled = true;
                btnPersonDelete.Enabled = true;
                btnPersonFind.Enabled = true;
            }
            else
            {
                btnPowerSet.Enabled = false;
                btnUpdatePerson.Enabled = false;
                btnPersonEdit.Enabled = false;
                btnPersonDelete.Enabled = false;
                btnPersonFind.Enabled = false;
            }
        }
        #endregion

        #region ">>> btnPersonList_ColumnClick : 列表事件"

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="ColumnClickEventArgs"/> instance containing the event data.</param>
        void btnPersonList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The first column click installs a ListViewItemComparer for that column. Later clicks
            // reuse the same comparer and only pass it the new column through UpdateComparer
            // before sorting.
            if (lstPersonList.ListViewItemSorter == null)
            {
                lstPersonList.ListViewItemSorter =
                    new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)this.lstPersonList.ListViewItemSorter).UpdateComparer(e.Column);
            }

            lstPersonList.Sort();
        }
        #endregion

        #region ">>> btnPersonEdit_Click : 数据处理"
        ///<summary>
        ///数据处理
        ///</summary>
        private void btnPersonAdd_Click(object sender, EventArgs e)
        {
            // Id 0 is passed when adding a user, where editing passes the selected row's UserID.
            UserAddForm user = new UserAddForm(0);
            if (user.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
        private void btnPersonEdit_Click(object sender, EventArgs e)
        {
            UserAddForm user = new UserAddForm((int) lstPersonList.SelectedItems[0].Tag);
            if (user.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnPersonDelete_Click(object sender, EventArgs e)
        {
            int uid = (int) lstPersonList.SelectedItems[0].Tag;
            // The confirmation and deletion run only when DatabaseUpgrader.IsRestrictedSubject
            // returns true for this id. Otherwise the click does nothing.
            if (DatabaseUpgrader.IsRestrictedSubject(uid))
            {
                //	弹出对话框
                if (ValdaLor.Controls.MessageBoxFa.Show("您确定要删除该记录吗?请谨慎操作", "警告",
                    ValdaLor.Controls.MessageBoxFaButtons.YesNo,
                    ValdaLor.Controls.MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                {
                    //定义SQL语句
                    Utils.OpenConnection();
                    // The user row and then its UserPower rows are removed on one open connection.
                    // The list is then reloaded so the deleted row disappears.
                    AccessDatabase.ExecuteNonQuery2("delete from Users where UserID=" + uid);
                    AccessDatabase.ExecuteNonQuery2("delete from [UserPower] where UserID=" + uid);
                    AccessDatabase.Connection.Close();
                    LoadData();
                }
            }
            
        }
        #endregion

        #region ">>> MyQuyck_Click : 显示全部 "
        ///<summary>
        ///清空查找条件并重新加载
        ///</summary>
        private void MyQuyck_Click(object sender, EventArgs e)
        {
            // If the box held text, clearing it fires TextChanged and runs QuyckFind. LoadData
            // then rereads the database anyway.
            txtQuery.Text = "";
            LoadData();
        }
        #endregion

        private void QuyckFind()
        {
            lstPersonList.Items.Clear();
            // The query and each cell are both passed through NormalizePersianLetters, so a match
            // is judged on normalized text on both sides.
            string txtHelperQuery = DateFormatter.NormalizePersianLetters(txtQuery.Text);
            if (string.IsNullOrEmpty(txtHelperQuery))
            {
                lstPersonList.Items.AddRange(AllItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in AllItems)
                {
                    // A row is kept when any of its cells contains the query as a case-sensitive
                    // substring. The break stops after the first hit, so each row is added at most
                    // once.
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(txtHelperQuery))
                        {
                            lstPersonList.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            // The count shows the filtered rows, not the total held in AllItems.
            lblRecord.Text = lstPersonList.Items.Count.ToString();
            btnPersonEdit.Enabled = btnUpdatePerson.Enabled = btnPersonDelete.Enabled = btnPersonFind.Enabled = btnPowerSet.Enabled = false;
        }

        #region ">>> UserListForm_KeyDown : 快捷键按钮处理"
        /// <summary>
        /// 快捷键按钮处理
        /// </summary>
        private void UserListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form even while
            // the list or search box has focus. F5, Ctrl+N and Ctrl+F work with no row selected.
            if (e.KeyCode == Keys.F5)
            {
                this.txtQuery.Text = "";
                LoadData();
                return;
            }
            if (e.Control & e.KeyCode == Keys.N)
            {
                btnPersonAdd_Click(sender, e);
                return;
            }
            if (e.Control & e.KeyCode == Keys.F)
            {
                txtQuery.Focus();
                return;
            }

            // Shortcuts whose handlers read SelectedItems[0] are checked only while a row is
            // selected, so they never index an empty selection.
            if (lstPersonList.SelectedItems.Count > 0)
            {
                //编辑
                if (e.Control && e.KeyCode == Keys.E)
                {
                    btnPersonEdit_Click(sender, e);
                    return;
                }
                //删除
                if (e.Control && e.KeyCode == Keys.D)
                {
                    btnPersonDelete_Click(sender, e);
                    return;
                }
                //修改密码
                if (e.Control && e.KeyCode == Keys.C)
                {
                    // Ctrl+C opens the same password dialog as btnUpdatePerson, and Ctrl+U opens
                    // the same profile dialog as btnPersonFind.
                    chgPass_Click(sender, e);
                    return;
                }
                //修改资料
                if (e.Control && e.KeyCode == Keys.U)
                {
                    btnPersonFind_Click(sender, e);
                    return;
                }
            }
        }
        #endregion

        private void chgPass_Click(object sender, EventArgs e)
        {
            // The password dialog's result is ignored and the list is not reloaded.
            UserPassForm form = new UserPassForm((int)lstPersonList.SelectedItems[0].Tag);
            form.ShowDialog();
        }

        #region ">>> txtQuery_TextChanged : 快速查找"

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            QuyckFind();
        }
        #endregion

        #region ">>> pagegroup_expandChanged : 布局控制"
        ///<summary>
        ///布局控制
        ///</summary>
        private void pagegroup_expandChanged(object sender, EventArgs e)
        {
            // Toggles the main toolbar and swaps btnHide between the down and up arrow images to
            // match.
            if (tsMain.Visible)
            {
                tsMain.Visible = false;
                btnHide.Image = Properties.Resources.arrow_down_double_1;
            }
            else
            {
                tsMain.Visible = true;
                btnHide.Image = Properties.Resources.arrow_up_double_1;
            }
        }
        #endregion

        private void btnResize_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(lstPersonList);
        }

        private void btnPersonFind_Click(object sender, EventArgs e)
        {
            UserChangeForm form = new UserChangeForm((int)lstPersonList.SelectedItems[0].Tag);
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnPowerSet_Click(object sender, EventArgs e)
        {
            int uid = (int)lstPersonList.SelectedItems[0].Tag;

            // Removes the selected user's UserPower rows, then runs an INSERT built from the same
            // id on one open connection, and reloads the list.
            Utils.OpenConnection();
            string QuerySql = "DELETE FROM [UserPower] where UserID=" + uid;
            AccessDatabase.ExecuteNonQuery2(QuerySql);
            QuerySql = "INSERT INTO [UserPower](UserID,ModID) SELECT " + uid;
            AccessDatabase.ExecuteNonQuery2(QuerySql);
            AccessDatabase.Connection.Close();
            LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container owns imgListViewBtn, so disposing it releases the image list
            // before the base form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. The list is docked to fill the form beside the two toolbars
        /// and the status strip, the selection-dependent buttons start disabled, and a double click
        /// on the list is wired to the same handler as the edit button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserListForm));
            this.lstPersonList = new System.Windows.Forms.ListView();
            this.colImage = new System.Windows.Forms.ColumnHeader();
            this.colUserName = new System.Windows.Forms.ColumnHeader();
            this.colRealName = new System.Windows.Forms.ColumnHeader();
            this.colNotes = new System.Windows.Forms.ColumnHeader();
            this.tsQuery = new System.Windows.Forms.ToolStrip();
            this.lblQuery = new System.Windows.Forms.ToolStripLabel();
            this.txtQuery = new System.Windows.Forms.ToolStripTextBox();
            this.btnShowAll = new System.Windows.Forms.ToolStripButton();
            this.btnHide = new System.Windows.Forms.ToolStripButton();
            this.btnResize = new System.Windows.Forms.ToolStripButton();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnPersonAdd = new System.Windows.Forms.ToolStripButton();
            this.btnPersonEdit = new System.Windows.Forms.ToolStripButton();
            this.btnPersonDelete = new System.Windows.Forms.ToolStripButton();
            this.btnPersonFind = new System.Windows.Forms.ToolStripButton();
            this.btnUpdatePerson = new System.Windows.Forms.ToolStripButton();
            this.btnPowerSet = new System.Windows.Forms.ToolStripButton();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.lblRecordTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRecord = new System.Windows.Forms.ToolStripStatusLabel();
            this.imgListViewBtn = new System.Windows.Forms.ImageList(this.components);
            this.tsQuery.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPersonList
            // 
            this.lstPersonList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colImage,
                this.colUserName,
                this.colRealName,
                this.colNotes});
            this.lstPersonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPersonList.FullRowSelect = true;
            this.lstPersonList.GridLines = true;
            this.lstPersonList.HideSelection = false;
            this.lstPersonList.Location = new System.Drawing.Point(0, 94);
            this.lstPersonList.MultiSelect = false;
            this.lstPersonList.Name = StringTable.StringTable.GetText(425502);
            this.lstPersonList.RightToLeftLayout = true;
            this.lstPersonList.Size = new System.Drawing.Size(684, 237);
            this.lstPersonList.SmallImageList = this.imgListViewBtn;
            this.lstPersonList.TabIndex = 5;
            this.lstPersonList.UseCompatibleStateImageBehavior = false;
            this.lstPersonList.View = System.Windows.Forms.View.Details;
            this.lstPersonList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.btnPersonList_ColumnClick);
            this.lstPersonList.SelectedIndexChanged += new System.EventHandler(this.lstPersonList_SelectedIndexChanged);
            this.lstPersonList.DoubleClick += new System.EventHandler(this.btnPersonEdit_Click);
            // 
            // colImage
            // 
            this.colImage.Text = "";
            this.colImage.Width = 24;
            // 
            // colUserName
            // 
            this.colUserName.Text = StringTable.StringTable.GetText(17034);
            this.colUserName.Width = 100;
            // 
            // colRealName
            // 
            this.colRealName.Text = StringTable.StringTable.GetText(150938);
            this.colRealName.Width = 100;
            // 
            // colNotes
            // 
            this.colNotes.Text = StringTable.StringTable.GetText(18498);
            this.colNotes.Width = 100;
            // 
            // tsQuery
            // 
            this.tsQuery.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsQuery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lblQuery,
                this.txtQuery,
                this.btnShowAll,
                this.btnHide,
                this.btnResize});
            this.tsQuery.Location = new System.Drawing.Point(0, 69);
            this.tsQuery.Name = StringTable.StringTable.GetText(426582);
            this.tsQuery.Size = new System.Drawing.Size(684, 25);
            this.tsQuery.TabIndex = 6;
            this.tsQuery.Text = StringTable.StringTable.GetText(426582);
            // 
            // lblQuery
            // 
            this.lblQuery.Name = StringTable.StringTable.GetText(426606);
            this.lblQuery.Size = new System.Drawing.Size(49, 22);
            this.lblQuery.Text = StringTable.StringTable.GetText(70430);
            // 
            // txtQuery
            // 
            this.txtQuery.AccessibleName = StringTable.StringTable.GetText(426640);
            this.txtQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuery.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuery.Name = StringTable.StringTable.GetText(426654);
            this.txtQuery.Size = new System.Drawing.Size(100, 25);
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Image = Properties.Resources.view_refresh;
            this.btnShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowAll.Name = StringTable.StringTable.GetText(411706);
            this.btnShowAll.Size = new System.Drawing.Size(91, 22);
            this.btnShowAll.Text = StringTable.StringTable.GetText(427168);
            this.btnShowAll.ToolTipText = StringTable.StringTable.GetText(427196);
            this.btnShowAll.Click += new System.EventHandler(this.MyQuyck_Click);
            // 
            // btnHide
            // 
            this.btnHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHide.Image = Properties.Resources.arrow_up_double_1;
            this.btnHide.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHide.Name = StringTable.StringTable.GetText(418492);
            this.btnHide.Size = new System.Drawing.Size(23, 22);
            this.btnHide.Click += new System.EventHandler(this.pagegroup_expandChanged);
            // 
            // btnResize
            // 
            this.btnResize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnResize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnResize.Image = Properties.Resources.resize_columns;
            this.btnResize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnResize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResize.Name = StringTable.StringTable.GetText(427234);
            this.btnResize.Size = new System.Drawing.Size(23, 22);
            this.btnResize.Text = StringTable.StringTable.GetText(427284);
            this.btnResize.Click += new System.EventHandler(this.btnResize_Click);
            // 
            // tsMain
            // 
            this.tsMain.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnPersonAdd,
                this.btnPersonEdit,
                this.btnPersonDelete,
                this.btnPersonFind,
                this.btnUpdatePerson,
                this.btnPowerSet});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = StringTable.StringTable.GetText(411636);
            this.tsMain.Size = new System.Drawing.Size(684, 69);
            this.tsMain.TabIndex = 4;
            this.tsMain.Text = StringTable.StringTable.GetText(411636);
            // 
            // btnPersonAdd
            // 
            this.btnPersonAdd.Image = Properties.Resources.user_add;
            this.btnPersonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonAdd.Name = StringTable.StringTable.GetText(426104);
            this.btnPersonAdd.Size = new System.Drawing.Size(52, 66);
            this.btnPersonAdd.Text = StringTable.StringTable.GetText(426144);
            this.btnPersonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonAdd.ToolTipText = StringTable.StringTable.GetText(568592);
            this.btnPersonAdd.Click += new System.EventHandler(this.btnPersonAdd_Click);
            // 
            // btnPersonEdit
            // 
            this.btnPersonEdit.Enabled = false;
            this.btnPersonEdit.Image = Properties.Resources.user_edit;
            this.btnPersonEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonEdit.Name = StringTable.StringTable.GetText(426190);
            this.btnPersonEdit.Size = new System.Drawing.Size(52, 66);
            this.btnPersonEdit.Text = StringTable.StringTable.GetText(426232);
            this.btnPersonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonEdit.ToolTipText = StringTable.StringTable.GetText(568622);
            this.btnPersonEdit.Click += new System.EventHandler(this.btnPersonEdit_Click);
            // 
            // btnPersonDelete
            // 
            this.btnPersonDelete.Enabled = false;
            this.btnPersonDelete.Image = Properties.Resources.user_delete;
            this.btnPersonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonDelete.Name = StringTable.StringTable.GetText(426286);
            this.btnPersonDelete.Size = new System.Drawing.Size(52, 66);
            this.btnPersonDelete.Text = StringTable.StringTable.GetText(426332);
            this.btnPersonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonDelete.ToolTipText = StringTable.StringTable.GetText(568656);
            this.btnPersonDelete.Click += new System.EventHandler(this.btnPersonDelete_Click);
            // 
            // btnPersonFind
            // 
            this.btnPersonFind.Enabled = false;
            this.btnPersonFind.Image = Properties.Resources.user_edit;
            this.btnPersonFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonFind.Name = StringTable.StringTable.GetText(603582);
            this.btnPersonFind.Size = new System.Drawing.Size(87, 66);
            this.btnPersonFind.Text = StringTable.StringTable.GetText(603632);
            this.btnPersonFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonFind.ToolTipText = StringTable.StringTable.GetText(603668);
            this.btnPersonFind.Click += new System.EventHandler(this.btnPersonFind_Click);
            // 
            // btnUpdatePerson
            // 
            this.btnUpdatePerson.Enabled = false;
            this.btnUpdatePerson.Image = Properties.Resources.user_edit;
            this.btnUpdatePerson.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdatePerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdatePerson.Name = StringTable.StringTable.GetText(603722);
            this.btnUpdatePerson.Size = new System.Drawing.Size(76, 66);
            this.btnUpdatePerson.Text = StringTable.StringTable.GetText(603764);
            this.btnUpdatePerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUpdatePerson.ToolTipText = StringTable.StringTable.GetText(603796);
            this.btnUpdatePerson.Click += new System.EventHandler(this.chgPass_Click);
            // 
            // btnPowerSet
            // 
            this.btnPowerSet.Enabled = false;
            this.btnPowerSet.Image = Properties.Resources.user_power;
            this.btnPowerSet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPowerSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPowerSet.Name = StringTable.StringTable.GetText(591748);
            this.btnPowerSet.Size = new System.Drawing.Size(88, 66);
            this.btnPowerSet.Text = StringTable.StringTable.GetText(603846);
            this.btnPowerSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPowerSet.ToolTipText = StringTable.StringTable.GetText(603876);
            this.btnPowerSet.Click += new System.EventHandler(this.btnPowerSet_Click);
            // 
            // statusMain
            // 
            this.statusMain.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lblRecordTitle,
                this.lblRecord});
            this.statusMain.Location = new System.Drawing.Point(0, 331);
            this.statusMain.Name = StringTable.StringTable.GetText(12156);
            this.statusMain.Size = new System.Drawing.Size(684, 22);
            this.statusMain.TabIndex = 3;
            this.statusMain.Text = StringTable.StringTable.GetText(12156);
            // 
            // lblRecordTitle
            // 
            this.lblRecordTitle.Name = StringTable.StringTable.GetText(26350);
            this.lblRecordTitle.Size = new System.Drawing.Size(77, 17);
            this.lblRecordTitle.Text = StringTable.StringTable.GetText(425474);
            // 
            // lblRecord
            // 
            this.lblRecord.Name = StringTable.StringTable.GetText(26474);
            this.lblRecord.Size = new System.Drawing.Size(0, 17);
            // 
            // imgListViewBtn
            // 
            this.imgListViewBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListViewBtn.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListViewBtn.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UserListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 353);
            this.Controls.Add(this.lstPersonList);
            this.Controls.Add(this.tsQuery);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.statusMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.StringTable.GetText(409548);
            this.Text = StringTable.StringTable.GetText(603924);
            this.Load += new System.EventHandler(this.UserListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserListForm_KeyDown);
            this.tsQuery.ResumeLayout(false);
            this.tsQuery.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
