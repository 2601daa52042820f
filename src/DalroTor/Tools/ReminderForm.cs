/*
 * A Windows Forms window that lists reminder records read from an Access database through OleDb,
 * showing each one's time and tip text, and lets the user delete the selected ones. On Load,
 * ItemReload clears the list and the cache, builds one row per database record with the record ID
 * in Tag, then fills the list. Delete runs one delete command per selected ID and then reloads
 * from the database. Column clicks sort the list through a comparer that is created on the first
 * click and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Classes;
using System.ComponentModel;
using DalroTor.Properties;
using System.Drawing;
using Common;
using PersianDateUtilities;

namespace DalroTor.Tools
{
    /// <summary>
    /// 提醒信息窗口
    /// </summary>
    public class ReminderForm : LocalForm
    {
        /// <summary>
        /// 初始化窗体实例
        /// </summary>
        public ReminderForm()
        {
            // The cache has to exist before Load runs ItemReload, which clears it first.
            cache = new List<ListViewItem>();
            InitializeComponent();
            ControlTools.SetFormFont(this);

            //设置工具条状态 
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(toolStrip);
        }

        /// <summary>
        /// 窗体重新装载内容
        /// </summary>
        private void ReminderForm_Load(object sender, EventArgs e)
        {
            ItemReload();
        }

        /// <summary>
        /// 设置记录中的Tip显示到列表中
        /// </summary>
        private void ItemReload()
        {
            //清理数据
            fmList.Items.Clear();
            cache.Clear();

            //读取数据
            Utils.OpenConnection();
            string sql = CommonString.RemindTable;
            OleDbCommand command = new OleDbCommand(sql, AccessDatabase.connection);
            OleDbDataReader read = command.ExecuteReader();
            while (read.Read())
            {
                string[] ref_data = new string[2];
                // The Time field is turned into text and then parsed again with DateTime.Parse,
                // which uses the current culture, so a value that does not parse throws and stops
                // the reload.
                ref_data[0] = DateFormatter.FormatDateByLanguage(DateTime.Parse(read["Time"].ToString()));
                // Line breaks become spaces so each tip fits on one row; for example, "a" +
                // NewLine + "b" is shown as "a b".
                ref_data[1] = read["tip"].ToString().Replace(Environment.NewLine, " ");
                ListViewItem itm = new ListViewItem(ref_data);
                // btnDelete_Click reads this ID back to build its delete command, and the cast
                // only works when the ID column holds a 32-bit integer.
                itm.Tag = (int)read["ID"];
                cache.Add(itm);
            }
            read.Close();
            // The reader and the connection are closed before the cached items are added to the
            // list.
            AccessDatabase.connection.Close();
            
            //载入条目
            foreach (ListViewItem itm in cache)
                fmList.Items.Add(itm);
            // Delete is turned off because the rebuilt list has no selection.
            labelCount.Text = fmList.Items.Count.ToString();
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// 列表排序方法
        /// </summary>
        private void fmList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The first click creates the comparer for the clicked column, and later clicks pass
            // the new column to the same comparer.
            if (fmList.ListViewItemSorter == null)
                fmList.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)fmList.ListViewItemSorter).UpdateComparer(e.Column);

            fmList.Sort();
        }

        /// <summary>
        /// 列表选择事件
        /// </summary>
        private void fmList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While nothing is selected, delete stays off, so SelectedItems[0] in btnDelete_Click
            // has an item.
            if (fmList.SelectedItems.Count > 0)
                btnDelete.Enabled = true;
            else
                btnDelete.Enabled = false;
        }

        /// <summary>
        /// 按钮删除项目事件
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = (int)fmList.SelectedItems[0].Tag;
            Utils.OpenConnection();
            // Each selected ID is added to the end of RemindDelete and run as its own command on
            // one open connection; for example, ID 7 runs RemindDelete followed by "7".
            for (int i = 0; i < fmList.SelectedItems.Count; i++)
            {
                int ref_edgeID = (int)fmList.SelectedItems[i].Tag;
                string sql = CommonString.RemindDelete + ref_edgeID.ToString();
                AccessDatabase.ExecuteNonQuery2(sql);
            }
            AccessDatabase.connection.Close();
            // Reloading rebuilds the list from the database, which clears the selection.
            ItemReload();
        }

        /// <summary>
        /// 重设窗体释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds the items built by the most recent ItemReload.
        /// </summary>
        private List<ListViewItem> cache;//列表项目缓存
        private IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labelText;
        private ToolStripStatusLabel labelCount;
        private ListView fmList;
        private ColumnHeader columnTime;
        private ColumnHeader columnTip;
        private ToolStrip toolStrip;
        private ToolStripButton btnDelete;

        /// <summary>
        /// 初始化窗体元素
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReminderForm));
            this.statusStrip = new StatusStrip();
            this.labelText = new ToolStripStatusLabel();
            this.labelCount = new ToolStripStatusLabel();
            this.fmList = new ListView();
            this.columnTime = new ColumnHeader();
            this.columnTip = new ColumnHeader();
            this.toolStrip = new ToolStrip();
            this.btnDelete = new ToolStripButton();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.labelText,
            this.labelCount});
            this.statusStrip.Location = new Point(0, 273);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(678, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // labelText
            // 
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(77, 17);
            this.labelText.Text = "提醒项目数：";
            // 
            // labelCount
            // 
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(0, 17);
            // 
            // fmList
            // 
            this.fmList.Columns.AddRange(new ColumnHeader[] {
            this.columnTime,
            this.columnTip});
            this.fmList.Dock = DockStyle.Fill;
            this.fmList.FullRowSelect = true;
            this.fmList.GridLines = true;
            this.fmList.HideSelection = false;
            this.fmList.Location = new Point(0, 69);
            this.fmList.Name = "fmList";
            this.fmList.RightToLeftLayout = true;
            this.fmList.Size = new Size(678, 204);
            this.fmList.TabIndex = 3;
            this.fmList.UseCompatibleStateImageBehavior = false;
            this.fmList.View = View.Details;
            this.fmList.ColumnClick += new ColumnClickEventHandler(this.fmList_ColumnClick);
            this.fmList.SelectedIndexChanged += new EventHandler(this.fmList_SelectedIndexChanged);
            // 
            // columnTime
            // 
            this.columnTime.Text = "提醒时间";
            this.columnTime.Width = 131;
            // 
            // columnTip
            // 
            this.columnTip.Text = "提醒内容";
            this.columnTip.Width = 417;
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.ImageScalingSize = new Size(48, 48);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.btnDelete});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(678, 69);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = Resources.RemindDelete;
            this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(66, 66);
            this.btnDelete.Text = "删除";
            this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "删除选定的提醒项目";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // ReminderForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(678, 295);
            this.Controls.Add(this.fmList);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReminderForm";
            this.Text = "提醒管理器";
            this.Load += new EventHandler(ReminderForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
