namespace DalroTor.Products
{
    partial class SubListForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode nodeAll = new System.Windows.Forms.TreeNode("همه گروهها");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubListForm));
            this.MainPanel = new System.Windows.Forms.SplitContainer();
            this.MainTree = new System.Windows.Forms.TreeView();
            this.ButtonRefresh = new System.Windows.Forms.Button();
            this.MainList = new System.Windows.Forms.ListView();
            this.ColumnCode = new System.Windows.Forms.ColumnHeader();
            this.ColumnGroup = new System.Windows.Forms.ColumnHeader();
            this.ColumnTitle = new System.Windows.Forms.ColumnHeader();
            this.ToolsSearch = new System.Windows.Forms.ToolStrip();
            this.ToolsToggleTree = new System.Windows.Forms.ToolStripButton();
            this.LabelPattern = new System.Windows.Forms.ToolStripLabel();
            this.txtPattern = new System.Windows.Forms.ToolStripTextBox();
            this.ToolsCancel = new System.Windows.Forms.ToolStripButton();
            this.ToolsMain = new System.Windows.Forms.ToolStrip();
            this.ToolsAdd = new System.Windows.Forms.ToolStripButton();
            this.ToolsEdit = new System.Windows.Forms.ToolStripButton();
            this.ToolsDel = new System.Windows.Forms.ToolStripButton();
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.StatusRecordCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusRecordCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolsAutoSize = new System.Windows.Forms.ToolStripButton();
            this.ToolsVisibleToolbar = new System.Windows.Forms.ToolStripButton();
            this.MainPanel.Panel1.SuspendLayout();
            this.MainPanel.Panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.ToolsSearch.SuspendLayout();
            this.ToolsMain.SuspendLayout();
            this.MainStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            // 
            // MainPanel.Panel1
            // 
            this.MainPanel.Panel1.Controls.Add(this.MainTree);
            this.MainPanel.Panel1.Controls.Add(this.ButtonRefresh);
            this.MainPanel.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // MainPanel.Panel2
            // 
            this.MainPanel.Panel2.Controls.Add(this.MainList);
            this.MainPanel.Panel2.Controls.Add(this.ToolsSearch);
            this.MainPanel.Panel2.Controls.Add(this.ToolsMain);
            this.MainPanel.Panel2.Controls.Add(this.MainStatus);
            this.MainPanel.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MainPanel.Size = new System.Drawing.Size(815, 363);
            this.MainPanel.SplitterDistance = 120;
            this.MainPanel.TabIndex = 0;
            // 
            // MainTree
            // 
            this.MainTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTree.HideSelection = false;
            this.MainTree.Location = new System.Drawing.Point(0, 40);
            this.MainTree.Name = "MainTree";
            nodeAll.Name = "NodeAll";
            nodeAll.Text = "همه گروهها";
            this.MainTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            nodeAll});
            this.MainTree.RightToLeftLayout = true;
            this.MainTree.Size = new System.Drawing.Size(120, 323);
            this.MainTree.TabIndex = 0;
            this.MainTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MainTreeAfterSelect);
            // 
            // ButtonRefresh
            // 
            this.ButtonRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonRefresh.Location = new System.Drawing.Point(0, 0);
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.Size = new System.Drawing.Size(120, 40);
            this.ButtonRefresh.TabIndex = 1;
            this.ButtonRefresh.Text = "بازخوانی";
            this.ButtonRefresh.UseVisualStyleBackColor = true;
            this.ButtonRefresh.Click += new System.EventHandler(this.FormShown);
            // 
            // MainList
            // 
            this.MainList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnCode,
            this.ColumnGroup,
            this.ColumnTitle});
            this.MainList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainList.FullRowSelect = true;
            this.MainList.GridLines = true;
            this.MainList.HideSelection = false;
            this.MainList.Location = new System.Drawing.Point(0, 94);
            this.MainList.MultiSelect = false;
            this.MainList.Name = "MainList";
            this.MainList.RightToLeftLayout = true;
            this.MainList.Size = new System.Drawing.Size(691, 247);
            this.MainList.TabIndex = 5;
            this.MainList.UseCompatibleStateImageBehavior = false;
            this.MainList.View = System.Windows.Forms.View.Details;
            this.MainList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListColumnClick);
            this.MainList.SelectedIndexChanged += new System.EventHandler(this.MainListSelectedIndexChanged);
            this.MainList.DoubleClick += new System.EventHandler(this.ToolsEditClick);
            // 
            // ColumnCode
            // 
            this.ColumnCode.Text = "کد";
            this.ColumnCode.Width = 73;
            // 
            // ColumnGroup
            // 
            this.ColumnGroup.Text = "گروه";
            this.ColumnGroup.Width = 91;
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.Text = "عنوان";
            this.ColumnTitle.Width = 258;
            // 
            // ToolsSearch
            // 
            this.ToolsSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolsSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsToggleTree,
            this.LabelPattern,
            this.txtPattern,
            this.ToolsCancel,
            this.ToolsVisibleToolbar,
            this.ToolsAutoSize});
            this.ToolsSearch.Location = new System.Drawing.Point(0, 69);
            this.ToolsSearch.Name = "ToolsSearch";
            this.ToolsSearch.Size = new System.Drawing.Size(691, 25);
            this.ToolsSearch.TabIndex = 6;
            this.ToolsSearch.Text = "ToolsSearch";
            // 
            // ToolsToggleTree
            // 
            this.ToolsToggleTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolsToggleTree.Image = Properties.Resources.d2;
            this.ToolsToggleTree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsToggleTree.Name = "ToolsToggleTree";
            this.ToolsToggleTree.Size = new System.Drawing.Size(23, 22);
            this.ToolsToggleTree.Click += new System.EventHandler(this.ToolsToggleTreeClick);
            // 
            // LabelPattern
            // 
            this.LabelPattern.Name = "LabelPattern";
            this.LabelPattern.Size = new System.Drawing.Size(49, 22);
            this.LabelPattern.Text = "جستجو:";
            // 
            // txtPattern
            // 
            this.txtPattern.AccessibleName = "جستجو";
            this.txtPattern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPattern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(100, 25);
            this.txtPattern.TextChanged += new System.EventHandler(this.TxtPatternTextChanged);
            // 
            // ToolsCancel
            // 
            this.ToolsCancel.Image = Properties.Resources.cancel;
            this.ToolsCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsCancel.Name = "ToolsCancel";
            this.ToolsCancel.Size = new System.Drawing.Size(91, 22);
            this.ToolsCancel.Text = "بازخوانی";
            this.ToolsCancel.ToolTipText = "بازخوانی (F5)";
            this.ToolsCancel.Click += new System.EventHandler(this.ToolsCancelClick);
            // 
            // ToolsMain
            // 
            this.ToolsMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolsMain.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.ToolsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsAdd,
            this.ToolsEdit,
            this.ToolsDel});
            this.ToolsMain.Location = new System.Drawing.Point(0, 0);
            this.ToolsMain.Name = "ToolsMain";
            this.ToolsMain.Size = new System.Drawing.Size(691, 69);
            this.ToolsMain.TabIndex = 4;
            this.ToolsMain.Text = "ToolsMain";
            // 
            // ToolsAdd
            // 
            this.ToolsAdd.Image = Properties.Resources.add;
            this.ToolsAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsAdd.Name = "ToolsAdd";
            this.ToolsAdd.Size = new System.Drawing.Size(52, 66);
            this.ToolsAdd.Text = "جدید";
            this.ToolsAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolsAdd.ToolTipText = "جدید (Ctrl+N)";
            this.ToolsAdd.Click += new System.EventHandler(this.ToolsAddClick);
            // 
            // ToolsEdit
            // 
            this.ToolsEdit.Enabled = false;
            this.ToolsEdit.Image = Properties.Resources.edit;
            this.ToolsEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolsEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsEdit.Name = "ToolsEdit";
            this.ToolsEdit.Size = new System.Drawing.Size(52, 66);
            this.ToolsEdit.Text = "ویرایش";
            this.ToolsEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolsEdit.ToolTipText = "ویرایش (Ctrl+E)";
            this.ToolsEdit.Click += new System.EventHandler(this.ToolsEditClick);
            // 
            // ToolsDel
            // 
            this.ToolsDel.Enabled = false;
            this.ToolsDel.Image = Properties.Resources.delete;
            this.ToolsDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolsDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsDel.Name = "ToolsDel";
            this.ToolsDel.Size = new System.Drawing.Size(52, 66);
            this.ToolsDel.Text = "حذف";
            this.ToolsDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolsDel.ToolTipText = "حذف (Ctrl+D)";
            this.ToolsDel.Click += new System.EventHandler(this.ToolsDelClick);
            // 
            // MainStatus
            // 
            this.MainStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusRecordCountLabel,
            this.StatusRecordCount});
            this.MainStatus.Location = new System.Drawing.Point(0, 341);
            this.MainStatus.Name = "MainStatus";
            this.MainStatus.Size = new System.Drawing.Size(691, 22);
            this.MainStatus.TabIndex = 3;
            this.MainStatus.Text = "MainStatus";
            // 
            // StatusRecordCountLabel
            // 
            this.StatusRecordCountLabel.Name = "StatusRecordCountLabel";
            this.StatusRecordCountLabel.Size = new System.Drawing.Size(77, 17);
            this.StatusRecordCountLabel.Text = "تعداد رکوردها:";
            // 
            // StatusRecordCount
            // 
            this.StatusRecordCount.Name = "StatusRecordCount";
            this.StatusRecordCount.Size = new System.Drawing.Size(0, 17);
            // 
            // ToolsAutoSize
            // 
            this.ToolsAutoSize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolsAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolsAutoSize.Image = Properties.Resources.autosize;
            this.ToolsAutoSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolsAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsAutoSize.Name = "ToolsAutoSize";
            this.ToolsAutoSize.Size = new System.Drawing.Size(23, 22);
            this.ToolsAutoSize.Text = "تنظیم عرض ستونها";
            this.ToolsAutoSize.Click += new System.EventHandler(this.ToolsAutoSizeClick);
            // 
            // ToolsVisibleToolbar
            // 
            this.ToolsVisibleToolbar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolsVisibleToolbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolsVisibleToolbar.Image = Properties.Resources.a2;
            this.ToolsVisibleToolbar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolsVisibleToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolsVisibleToolbar.Name = "ToolsVisibleToolbar";
            this.ToolsVisibleToolbar.Size = new System.Drawing.Size(23, 22);
            this.ToolsVisibleToolbar.Click += new System.EventHandler(this.ToolsVisibleToolbarClick);
            // 
            // SubListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 363);
            this.Controls.Add(this.MainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SubListForm";
            this.Text = "کدهای فرعی";
            this.Load += new System.EventHandler(this.FormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainListKeyDown);
            this.MainPanel.Panel1.ResumeLayout(false);
            this.MainPanel.Panel2.ResumeLayout(false);
            this.MainPanel.Panel2.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.ToolsSearch.ResumeLayout(false);
            this.ToolsSearch.PerformLayout();
            this.ToolsMain.ResumeLayout(false);
            this.ToolsMain.PerformLayout();
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer MainPanel;
        private System.Windows.Forms.TreeView MainTree;
        private System.Windows.Forms.ListView MainList;
        private System.Windows.Forms.ColumnHeader ColumnCode;
        private System.Windows.Forms.ColumnHeader ColumnTitle;
        private System.Windows.Forms.ToolStrip ToolsMain;
        private System.Windows.Forms.ToolStripButton ToolsDel;
        private System.Windows.Forms.StatusStrip MainStatus;
        private System.Windows.Forms.ToolStripStatusLabel StatusRecordCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel StatusRecordCount;
        private System.Windows.Forms.ToolStripButton ToolsAdd;
        private System.Windows.Forms.ToolStripButton ToolsEdit;
        private System.Windows.Forms.ToolStrip ToolsSearch;
        private System.Windows.Forms.ToolStripLabel LabelPattern;
        private System.Windows.Forms.ToolStripTextBox txtPattern;
        private System.Windows.Forms.ToolStripButton ToolsCancel;
        private System.Windows.Forms.Button ButtonRefresh;
        private System.Windows.Forms.ColumnHeader ColumnGroup;
        private System.Windows.Forms.ToolStripButton ToolsToggleTree;
        private System.Windows.Forms.ToolStripButton ToolsAutoSize;
        private System.Windows.Forms.ToolStripButton ToolsVisibleToolbar;
    }
}
