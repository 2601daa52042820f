namespace DalroTor.About
{
    partial class CommentListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentListForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblCountTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusElem = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMaleLegend = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMgmailLegend = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFemaleLegend = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblXtermLegend = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnReply = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.LWCmmntList = new System.Windows.Forms.ListView();
            this.colIcon = new System.Windows.Forms.ColumnHeader();
            this.colAuthor = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnMore = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStripSearch = new System.Windows.Forms.ToolStrip();
            this.btnTogglePanel = new System.Windows.Forms.ToolStripButton();
            this.lblSearch = new System.Windows.Forms.ToolStripLabel();
            this.FSearchTxt = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.enableTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStripSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCountTitle,
            this.StatusElem,
            this.lblMaleLegend,
            this.lblMgmailLegend,
            this.lblFemaleLegend,
            this.lblXtermLegend});
            this.statusStrip.Location = new System.Drawing.Point(0, 409);
            this.statusStrip.Name = StringTable.StringTable.GetText(12156);
            this.statusStrip.Size = new System.Drawing.Size(912, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = StringTable.StringTable.GetText(12156);
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.Name = StringTable.StringTable.GetText(26350);
            this.lblCountTitle.Size = new System.Drawing.Size(77, 17);
            this.lblCountTitle.Text = StringTable.StringTable.GetText(425474);
            // 
            // StatusElem
            // 
            this.StatusElem.Name = StringTable.StringTable.GetText(26474);
            this.StatusElem.Size = new System.Drawing.Size(0, 17);
            // 
            // lblMaleLegend
            // 
            this.lblMaleLegend.Image = Properties.Resources.male;
            this.lblMaleLegend.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.lblMaleLegend.Name = StringTable.StringTable.GetText(411476);
            this.lblMaleLegend.Size = new System.Drawing.Size(70, 17);
            this.lblMaleLegend.Text = StringTable.StringTable.GetText(674478);
            // 
            // lblMgmailLegend
            // 
            this.lblMgmailLegend.Image = Properties.Resources.mgmail;
            this.lblMgmailLegend.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblMgmailLegend.Name = StringTable.StringTable.GetText(644788);
            this.lblMgmailLegend.Size = new System.Drawing.Size(80, 17);
            this.lblMgmailLegend.Text = StringTable.StringTable.GetText(674502);
            // 
            // lblFemaleLegend
            // 
            this.lblFemaleLegend.Image = Properties.Resources.female;
            this.lblFemaleLegend.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblFemaleLegend.Name = StringTable.StringTable.GetText(26610);
            this.lblFemaleLegend.Size = new System.Drawing.Size(76, 17);
            this.lblFemaleLegend.Text = StringTable.StringTable.GetText(674528);
            // 
            // lblXtermLegend
            // 
            this.lblXtermLegend.Image = Properties.Resources.xterm;
            this.lblXtermLegend.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblXtermLegend.Name = StringTable.StringTable.GetText(644650);
            this.lblXtermLegend.Size = new System.Drawing.Size(114, 17);
            this.lblXtermLegend.Text = StringTable.StringTable.GetText(674552);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.btnReply});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = StringTable.StringTable.GetText(411636);
            this.toolStripMain.Size = new System.Drawing.Size(912, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = StringTable.StringTable.GetText(411636);
            // 
            // btnNew
            // 
            this.btnNew.Image = Properties.Resources.comment_new;
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Name = StringTable.StringTable.GetText(426104);
            this.btnNew.Size = new System.Drawing.Size(107, 22);
            this.btnNew.Text = StringTable.StringTable.GetText(674588);
            this.btnNew.ToolTipText = StringTable.StringTable.GetText(674620);
            this.btnNew.Click += new System.EventHandler(this.NewComment_Click);
            // 
            // btnReply
            // 
            this.btnReply.Enabled = false;
            this.btnReply.Image = Properties.Resources.comment_reply;
            this.btnReply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReply.Name = StringTable.StringTable.GetText(674674);
            this.btnReply.Size = new System.Drawing.Size(88, 22);
            this.btnReply.Text = StringTable.StringTable.GetText(674720);
            this.btnReply.ToolTipText = StringTable.StringTable.GetText(674746);
            this.btnReply.Click += new System.EventHandler(this.ReplyComment_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 50);
            this.splitContainer.Name = StringTable.StringTable.GetText(2244);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.LWCmmntList);
            this.splitContainer.Panel1.Controls.Add(this.btnMore);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer.Size = new System.Drawing.Size(912, 359);
            this.splitContainer.SplitterDistance = 450;
            this.splitContainer.TabIndex = 5;
            // 
            // LWCmmntList
            // 
            this.LWCmmntList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcon,
            this.colAuthor,
            this.colDate,
            this.colText});
            this.LWCmmntList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LWCmmntList.FullRowSelect = true;
            this.LWCmmntList.GridLines = true;
            this.LWCmmntList.HideSelection = false;
            this.LWCmmntList.Location = new System.Drawing.Point(0, 0);
            this.LWCmmntList.MultiSelect = false;
            this.LWCmmntList.Name = StringTable.StringTable.GetText(425502);
            this.LWCmmntList.Size = new System.Drawing.Size(450, 329);
            this.LWCmmntList.SmallImageList = this.imageList;
            this.LWCmmntList.TabIndex = 4;
            this.LWCmmntList.UseCompatibleStateImageBehavior = false;
            this.LWCmmntList.View = System.Windows.Forms.View.Details;
            this.LWCmmntList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView3_ColumnClick);
            this.LWCmmntList.SelectedIndexChanged += new System.EventHandler(this.LWCmmntList_SelectedIndexChanged);
            // 
            // colIcon
            // 
            this.colIcon.Text = "";
            this.colIcon.Width = 24;
            // 
            // colAuthor
            // 
            this.colAuthor.Text = StringTable.StringTable.GetText(17034);
            this.colAuthor.Width = 120;
            // 
            // colDate
            // 
            this.colDate.Text = StringTable.StringTable.GetText(8590);
            this.colDate.Width = 140;
            // 
            // colText
            // 
            this.colText.Text = StringTable.StringTable.GetText(674794);
            this.colText.Width = 140;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnMore
            // 
            this.btnMore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMore.Location = new System.Drawing.Point(0, 329);
            this.btnMore.Name = StringTable.StringTable.GetText(674804);
            this.btnMore.Size = new System.Drawing.Size(450, 30);
            this.btnMore.TabIndex = 0;
            this.btnMore.Text = StringTable.StringTable.GetText(674822);
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.More_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = StringTable.StringTable.GetText(3080);
            this.webBrowser.Size = new System.Drawing.Size(458, 359);
            this.webBrowser.TabIndex = 10;
            // 
            // toolStripSearch
            // 
            this.toolStripSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTogglePanel,
            this.lblSearch,
            this.FSearchTxt,
            this.btnSearch,
            this.toolStripSeparator,
            this.btnRefresh});
            this.toolStripSearch.Location = new System.Drawing.Point(0, 25);
            this.toolStripSearch.Name = StringTable.StringTable.GetText(426582);
            this.toolStripSearch.Size = new System.Drawing.Size(912, 25);
            this.toolStripSearch.TabIndex = 9;
            this.toolStripSearch.Text = StringTable.StringTable.GetText(426582);
            // 
            // btnTogglePanel
            // 
            this.btnTogglePanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTogglePanel.Image = Properties.Resources.panel_hide;
            this.btnTogglePanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTogglePanel.Name = StringTable.StringTable.GetText(442872);
            this.btnTogglePanel.Size = new System.Drawing.Size(23, 22);
            this.btnTogglePanel.Click += new System.EventHandler(this.Panel_Show_Hide);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = StringTable.StringTable.GetText(426606);
            this.lblSearch.Size = new System.Drawing.Size(49, 22);
            this.lblSearch.Text = StringTable.StringTable.GetText(70430);
            // 
            // FSearchTxt
            // 
            this.FSearchTxt.AccessibleName = StringTable.StringTable.GetText(426640);
            this.FSearchTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FSearchTxt.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FSearchTxt.Name = StringTable.StringTable.GetText(674836);
            this.FSearchTxt.Size = new System.Drawing.Size(200, 25);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = Properties.Resources.search;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = StringTable.StringTable.GetText(674884);
            this.btnSearch.Size = new System.Drawing.Size(77, 22);
            this.btnSearch.Text = StringTable.StringTable.GetText(674930);
            this.btnSearch.Click += new System.EventHandler(this.Search_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator.Name = StringTable.StringTable.GetText(431332);
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = StringTable.StringTable.GetText(674950);
            this.btnRefresh.Size = new System.Drawing.Size(91, 22);
            this.btnRefresh.Text = StringTable.StringTable.GetText(427168);
            this.btnRefresh.ToolTipText = StringTable.StringTable.GetText(427196);
            this.btnRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // enableTimer
            // 
            this.enableTimer.Interval = 5000;
            this.enableTimer.Tick += new System.EventHandler(this.EnableTimer_Tick);
            // 
            // CommentListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 431);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStripSearch);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.StringTable.GetText(410108);
            this.Text = StringTable.StringTable.GetText(674998);
            this.Load += new System.EventHandler(this.CommentListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommentListForm_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.toolStripSearch.ResumeLayout(false);
            this.toolStripSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnReply;
        private System.Windows.Forms.ToolStripStatusLabel lblCountTitle;
        private System.Windows.Forms.ToolStripStatusLabel StatusElem;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ListView LWCmmntList;
        private System.Windows.Forms.ColumnHeader colAuthor;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader colIcon;
        private System.Windows.Forms.ToolStripStatusLabel lblMaleLegend;
        private System.Windows.Forms.ToolStripStatusLabel lblMgmailLegend;
        private System.Windows.Forms.ToolStripStatusLabel lblFemaleLegend;
        private System.Windows.Forms.ToolStrip toolStripSearch;
        private System.Windows.Forms.ToolStripLabel lblSearch;
        private System.Windows.Forms.ToolStripTextBox FSearchTxt;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.Timer enableTimer;
        private System.Windows.Forms.ToolStripButton btnTogglePanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripStatusLabel lblXtermLegend;
    }
}
