namespace DalroTor.Report
{
    using StringTable = global::StringTable.StringTable;
    partial class ProfitECReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton btnPageSetup;
        private System.Windows.Forms.ToolStripButton btnPreview;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnShow;
        private System.Windows.Forms.ToolStripComboBox cmbSize;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.SaveFileDialog DialogExcel;
        private System.Windows.Forms.ToolStrip toolstrip;
        private System.Windows.Forms.ToolStripButton btnPdf;
        private System.Windows.Forms.ToolStripLabel label2;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbBook;
        private System.Windows.Forms.ToolStripLabel label3;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbCard;
        private System.Windows.Forms.ToolStripLabel label4;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbPerson;
        private System.Windows.Forms.ToolStripLabel label5;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbFilter_sum;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckedListBox chkList;
        private System.Windows.Forms.WebBrowser wbc;
        private System.Windows.Forms.ToolStripLabel lblGrouping;
        private System.Windows.Forms.ToolStripComboBox cmbGrouping;
        private ValdaLor.Controls.ToolStripCheckBox chkSummary;
        private System.Windows.Forms.ToolStripLabel label1;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cboBook;
        private System.Windows.Forms.ToolStripButton subpane;
        private ValdaLor.Controls.ToolStripCheckBox chkShowChart;
        private System.Windows.Forms.ToolStripButton tbhide;
        private System.Windows.Forms.GroupBox grpSort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnAsc2;
        private System.Windows.Forms.ComboBox cboLevel1;
        private System.Windows.Forms.ComboBox cboLevel2;
        private System.Windows.Forms.Button btnAsc1;
        private System.Windows.Forms.Label lblSortBy;
        private System.Windows.Forms.Label lblAscending;
        private System.Windows.Forms.Button btnShowReport;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton btnCheckAll;
        private System.Windows.Forms.ToolStripButton btnUncheckAll;
        private System.Windows.Forms.ToolStripButton btnDefault;
        private System.Windows.Forms.ToolStripButton btnSaveDefault;
        private System.Windows.Forms.ToolTip toolTip;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfitECReportForm));
            this.btnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.btnPreview = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnShow = new System.Windows.Forms.ToolStripButton();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.btnPdf = new System.Windows.Forms.ToolStripButton();
            this.tbhide = new System.Windows.Forms.ToolStripButton();
            this.DialogExcel = new System.Windows.Forms.SaveFileDialog();
            this.toolstrip = new System.Windows.Forms.ToolStrip();
            this.subpane = new System.Windows.Forms.ToolStripButton();
            this.lblGrouping = new System.Windows.Forms.ToolStripLabel();
            this.cmbGrouping = new System.Windows.Forms.ToolStripComboBox();
            this.label1 = new System.Windows.Forms.ToolStripLabel();
            this.cboBook = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.label2 = new System.Windows.Forms.ToolStripLabel();
            this.cbBook = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.label3 = new System.Windows.Forms.ToolStripLabel();
            this.cbCard = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.label4 = new System.Windows.Forms.ToolStripLabel();
            this.cbPerson = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.label5 = new System.Windows.Forms.ToolStripLabel();
            this.cbFilter_sum = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.chkSummary = new ValdaLor.Controls.ToolStripCheckBox();
            this.chkShowChart = new ValdaLor.Controls.ToolStripCheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkList = new System.Windows.Forms.CheckedListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.btnUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.btnDefault = new System.Windows.Forms.ToolStripButton();
            this.btnSaveDefault = new System.Windows.Forms.ToolStripButton();
            this.grpSort = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAsc2 = new System.Windows.Forms.Button();
            this.cboLevel1 = new System.Windows.Forms.ComboBox();
            this.cboLevel2 = new System.Windows.Forms.ComboBox();
            this.btnAsc1 = new System.Windows.Forms.Button();
            this.lblSortBy = new System.Windows.Forms.Label();
            this.lblAscending = new System.Windows.Forms.Label();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.wbc = new System.Windows.Forms.WebBrowser();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolstrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpSort.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.Image = global::DalroTor.Properties.Resources.PageSetup;
            this.btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPageSetup.Name = StringTable.GetText(411772);
            this.btnPageSetup.Size = new System.Drawing.Size(101, 22);
            this.btnPageSetup.Text = StringTable.GetText(441978);
            this.btnPageSetup.Click += new System.EventHandler(this.PageSetupClick);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::DalroTor.Properties.Resources.PrintPreview;
            this.btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreview.Name = StringTable.GetText(411706);
            this.btnPreview.Size = new System.Drawing.Size(87, 22);
            this.btnPreview.Text = StringTable.GetText(442006);
            this.btnPreview.ToolTipText = StringTable.GetText(442028);
            this.btnPreview.Click += new System.EventHandler(this.PreviewClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::DalroTor.Properties.Resources.Print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = StringTable.GetText(442068);
            this.btnPrint.Size = new System.Drawing.Size(49, 22);
            this.btnPrint.Text = StringTable.GetText(442112);
            this.btnPrint.ToolTipText = StringTable.GetText(442122);
            this.btnPrint.Click += new System.EventHandler(this.PrintClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPreview,
            this.btnPageSetup,
            this.toolStripSeparator4,
            this.cmbSize,
            this.btnShow,
            this.btnExcel,
            this.btnPdf,
            this.tbhide});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringTable.GetText(411636);
            this.toolStrip1.Size = new System.Drawing.Size(1370, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = StringTable.GetText(411636);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = StringTable.GetText(431332);
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbSize.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSize.Items.AddRange(new object[] {
            StringTable.GetText(2302),
            StringTable.GetText(3168)});
            this.cmbSize.Name = StringTable.GetText(442150);
            this.cmbSize.Size = new System.Drawing.Size(75, 25);
            // 
            // btnShow
            // 
            this.btnShow.Image = global::DalroTor.Properties.Resources.ShowReport;
            this.btnShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShow.Name = StringTable.GetText(411660);
            this.btnShow.Size = new System.Drawing.Size(60, 22);
            this.btnShow.Text = StringTable.GetText(426504);
            this.btnShow.ToolTipText = StringTable.GetText(442190);
            this.btnShow.Click += new System.EventHandler(this.ShowFormClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::DalroTor.Properties.Resources.ExcelExport;
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = StringTable.GetText(411920);
            this.btnExcel.Size = new System.Drawing.Size(102, 22);
            this.btnExcel.Text = StringTable.GetText(442222);
            this.btnExcel.ToolTipText = StringTable.GetText(442252);
            this.btnExcel.Click += new System.EventHandler(this.ExcelExportClick);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = global::DalroTor.Properties.Resources.PdfExport;
            this.btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPdf.Name = StringTable.GetText(412326);
            this.btnPdf.Size = new System.Drawing.Size(92, 22);
            this.btnPdf.Text = StringTable.GetText(442300);
            this.btnPdf.ToolTipText = StringTable.GetText(442328);
            this.btnPdf.Click += new System.EventHandler(this.PdfExportClick);
            // 
            // tbhide
            // 
            this.tbhide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbhide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbhide.Image = global::DalroTor.Properties.Resources.ArrowUp;
            this.tbhide.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbhide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbhide.Name = StringTable.GetText(418492);
            this.tbhide.Size = new System.Drawing.Size(23, 22);
            this.tbhide.Click += new System.EventHandler(this.ToolbarHideClick);
            // 
            // DialogExcel
            // 
            this.DialogExcel.FileName = StringTable.GetText(442374);
            this.DialogExcel.Filter = StringTable.GetText(25368);
            // 
            // toolstrip
            // 
            this.toolstrip.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subpane,
            this.lblGrouping,
            this.cmbGrouping,
            this.label1,
            this.cboBook,
            this.label2,
            this.cbBook,
            this.label3,
            this.cbCard,
            this.label4,
            this.cbPerson,
            this.label5,
            this.cbFilter_sum,
            this.chkSummary,
            this.chkShowChart});
            this.toolstrip.Location = new System.Drawing.Point(0, 25);
            this.toolstrip.Name = StringTable.GetText(426582);
            this.toolstrip.Size = new System.Drawing.Size(1370, 25);
            this.toolstrip.TabIndex = 9;
            this.toolstrip.Text = StringTable.GetText(426582);
            // 
            // subpane
            // 
            this.subpane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.subpane.Image = global::DalroTor.Properties.Resources.HidePanel;
            this.subpane.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.subpane.Name = StringTable.GetText(442872);
            this.subpane.Size = new System.Drawing.Size(23, 22);
            this.subpane.Click += new System.EventHandler(this.OpenExplorerClick);
            // 
            // lblGrouping
            // 
            this.lblGrouping.Name = StringTable.GetText(445802);
            this.lblGrouping.Size = new System.Drawing.Size(63, 22);
            this.lblGrouping.Text = StringTable.GetText(555912);
            // 
            // cmbGrouping
            // 
            this.cmbGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrouping.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbGrouping.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGrouping.Items.AddRange(new object[] {
            StringTable.GetText(555936),
            StringTable.GetText(555960)});
            this.cmbGrouping.Name = StringTable.GetText(555986);
            this.cmbGrouping.Size = new System.Drawing.Size(100, 25);
            this.cmbGrouping.SelectedIndexChanged += new System.EventHandler(this.ComboLevel1SelectedProjection);
            // 
            // label1
            // 
            this.label1.Name = StringTable.GetText(426730);
            this.label1.Size = new System.Drawing.Size(44, 22);
            this.label1.Text = StringTable.GetText(443066);
            // 
            // cboBook
            // 
            this.cboBook.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboBook.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBook.HighlightMatches = false;
            this.cboBook.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cboBook.Name = StringTable.GetText(443088);
            this.cboBook.Size = new System.Drawing.Size(100, 25);
            // 
            // label2
            // 
            this.label2.Name = StringTable.GetText(426830);
            this.label2.Size = new System.Drawing.Size(45, 22);
            this.label2.Text = StringTable.GetText(442922);
            // 
            // cbBook
            // 
            this.cbBook.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbBook.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBook.HighlightMatches = false;
            this.cbBook.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbBook.Name = StringTable.GetText(442938);
            this.cbBook.Size = new System.Drawing.Size(140, 25);
            this.cbBook.SelectedIndexChanged += new System.EventHandler(this.ComboSumBookSelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Name = StringTable.GetText(443032);
            this.label3.Size = new System.Drawing.Size(45, 22);
            this.label3.Text = StringTable.GetText(442990);
            // 
            // cbCard
            // 
            this.cbCard.DropDownHeight = 300;
            this.cbCard.DropDownWidth = 250;
            this.cbCard.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbCard.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCard.HighlightMatches = false;
            this.cbCard.IntegralHeight = false;
            this.cbCard.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbCard.Name = StringTable.GetText(443002);
            this.cbCard.Size = new System.Drawing.Size(140, 25);
            // 
            // label4
            // 
            this.label4.Name = StringTable.GetText(426606);
            this.label4.Size = new System.Drawing.Size(31, 22);
            this.label4.Text = StringTable.GetText(445836);
            // 
            // cbPerson
            // 
            this.cbPerson.DropDownHeight = 300;
            this.cbPerson.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbPerson.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPerson.HighlightMatches = false;
            this.cbPerson.IntegralHeight = false;
            this.cbPerson.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbPerson.Name = StringTable.GetText(445850);
            this.cbPerson.Size = new System.Drawing.Size(100, 25);
            // 
            // label5
            // 
            this.label5.Name = StringTable.GetText(426926);
            this.label5.Size = new System.Drawing.Size(65, 22);
            this.label5.Text = StringTable.GetText(556004);
            // 
            // cbFilter_sum
            // 
            this.cbFilter_sum.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbFilter_sum.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFilter_sum.HighlightMatches = false;
            this.cbFilter_sum.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbFilter_sum.Name = StringTable.GetText(556028);
            this.cbFilter_sum.Size = new System.Drawing.Size(100, 25);
            // 
            // chkSummary
            // 
            this.chkSummary.BackColor = System.Drawing.Color.Transparent;
            this.chkSummary.Checked = false;
            this.chkSummary.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSummary.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F);
            this.chkSummary.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.chkSummary.Name = StringTable.GetText(489420);
            this.chkSummary.Size = new System.Drawing.Size(114, 22);
            this.chkSummary.Text = StringTable.GetText(489452);
            // 
            // chkShowChart
            // 
            this.chkShowChart.BackColor = System.Drawing.Color.Transparent;
            this.chkShowChart.Checked = false;
            this.chkShowChart.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkShowChart.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F);
            this.chkShowChart.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.chkShowChart.Name = StringTable.GetText(443114);
            this.chkShowChart.Size = new System.Drawing.Size(82, 22);
            this.chkShowChart.Text = StringTable.GetText(443134);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = StringTable.GetText(2244);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkList);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.grpSort);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowReport);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.wbc);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1370, 350);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 14;
            // 
            // chkList
            // 
            this.chkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkList.FormattingEnabled = true;
            this.chkList.Items.AddRange(new object[] {
            StringTable.GetText(7698),
            StringTable.GetText(151348),
            StringTable.GetText(427910),
            StringTable.GetText(11572),
            StringTable.GetText(489398),
            StringTable.GetText(151522),
            StringTable.GetText(469202),
            StringTable.GetText(152460),
            StringTable.GetText(206840),
            StringTable.GetText(489484),
            StringTable.GetText(489526),
            StringTable.GetText(489550),
            StringTable.GetText(555892),
            StringTable.GetText(151406)});
            this.chkList.Location = new System.Drawing.Point(0, 171);
            this.chkList.Name = StringTable.GetText(33558);
            this.chkList.Size = new System.Drawing.Size(200, 157);
            this.chkList.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCheckAll,
            this.btnUncheckAll,
            this.btnDefault,
            this.btnSaveDefault});
            this.statusStrip1.Location = new System.Drawing.Point(0, 328);
            this.statusStrip1.Name = StringTable.GetText(12156);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(200, 22);
            this.statusStrip1.TabIndex = 37;
            this.statusStrip1.Text = StringTable.GetText(12156);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCheckAll.Image = global::DalroTor.Properties.Resources.CheckAll;
            this.btnCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckAll.Name = StringTable.GetText(12184);
            this.btnCheckAll.Size = new System.Drawing.Size(23, 20);
            this.btnCheckAll.ToolTipText = StringTable.GetText(12236);
            this.btnCheckAll.Click += new System.EventHandler(this.CheckAllClick);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUncheckAll.Image = global::DalroTor.Properties.Resources.UncheckAll;
            this.btnUncheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUncheckAll.Name = StringTable.GetText(12260);
            this.btnUncheckAll.Size = new System.Drawing.Size(23, 20);
            this.btnUncheckAll.ToolTipText = StringTable.GetText(12316);
            this.btnUncheckAll.Click += new System.EventHandler(this.UncheckAllClick);
            // 
            // btnDefault
            // 
            this.btnDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDefault.Image = global::DalroTor.Properties.Resources.DefaultView;
            this.btnDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDefault.Name = StringTable.GetText(442670);
            this.btnDefault.Size = new System.Drawing.Size(23, 20);
            this.btnDefault.ToolTipText = StringTable.GetText(33738);
            this.btnDefault.Click += new System.EventHandler(this.DefaultClick);
            // 
            // btnSaveDefault
            // 
            this.btnSaveDefault.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSaveDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveDefault.Image = global::DalroTor.Properties.Resources.SaveView;
            this.btnSaveDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveDefault.Name = StringTable.GetText(442730);
            this.btnSaveDefault.Size = new System.Drawing.Size(23, 20);
            this.btnSaveDefault.ToolTipText = StringTable.GetText(442772);
            this.btnSaveDefault.Click += new System.EventHandler(this.ApplyClick);
            // 
            // grpSort
            // 
            this.grpSort.AutoSize = true;
            this.grpSort.Controls.Add(this.tableLayoutPanel1);
            this.grpSort.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSort.Location = new System.Drawing.Point(0, 60);
            this.grpSort.Name = StringTable.GetText(442400);
            this.grpSort.Size = new System.Drawing.Size(200, 111);
            this.grpSort.TabIndex = 36;
            this.grpSort.TabStop = false;
            this.grpSort.Text = StringTable.GetText(442424);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnAsc2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboLevel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboLevel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnAsc1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSortBy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAscending, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = StringTable.GetText(442446);
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // btnAsc2
            // 
            this.btnAsc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAsc2.Image = global::DalroTor.Properties.Resources.ArrowUp;
            this.btnAsc2.Location = new System.Drawing.Point(1, 59);
            this.btnAsc2.Margin = new System.Windows.Forms.Padding(1);
            this.btnAsc2.Name = StringTable.GetText(442470);
            this.btnAsc2.Size = new System.Drawing.Size(48, 28);
            this.btnAsc2.TabIndex = 32;
            this.btnAsc2.UseVisualStyleBackColor = true;
            this.btnAsc2.Click += new System.EventHandler(this.Checkbox4CheckedChanged);
            // 
            // cboLevel1
            // 
            this.cboLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboLevel1.DropDownHeight = 300;
            this.cboLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel1.DropDownWidth = 142;
            this.cboLevel1.FormattingEnabled = true;
            this.cboLevel1.IntegralHeight = false;
            this.cboLevel1.Location = new System.Drawing.Point(51, 29);
            this.cboLevel1.Margin = new System.Windows.Forms.Padding(1);
            this.cboLevel1.Name = StringTable.GetText(442492);
            this.cboLevel1.Size = new System.Drawing.Size(142, 22);
            this.cboLevel1.TabIndex = 30;
            // 
            // cboLevel2
            // 
            this.cboLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboLevel2.DropDownHeight = 300;
            this.cboLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel2.FormattingEnabled = true;
            this.cboLevel2.IntegralHeight = false;
            this.cboLevel2.Location = new System.Drawing.Point(51, 59);
            this.cboLevel2.Margin = new System.Windows.Forms.Padding(1);
            this.cboLevel2.Name = StringTable.GetText(442512);
            this.cboLevel2.Size = new System.Drawing.Size(142, 22);
            this.cboLevel2.TabIndex = 29;
            // 
            // btnAsc1
            // 
            this.btnAsc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAsc1.Image = global::DalroTor.Properties.Resources.ArrowUp;
            this.btnAsc1.Location = new System.Drawing.Point(1, 29);
            this.btnAsc1.Margin = new System.Windows.Forms.Padding(1);
            this.btnAsc1.Name = StringTable.GetText(442532);
            this.btnAsc1.Size = new System.Drawing.Size(48, 28);
            this.btnAsc1.TabIndex = 31;
            this.btnAsc1.UseVisualStyleBackColor = true;
            this.btnAsc1.Click += new System.EventHandler(this.Checkbox2CheckedChanged);
            // 
            // lblSortBy
            // 
            this.lblSortBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSortBy.Location = new System.Drawing.Point(53, 3);
            this.lblSortBy.Name = StringTable.GetText(442554);
            this.lblSortBy.Size = new System.Drawing.Size(138, 25);
            this.lblSortBy.TabIndex = 34;
            this.lblSortBy.Text = StringTable.GetText(442572);
            this.lblSortBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAscending
            // 
            this.lblAscending.AutoSize = true;
            this.lblAscending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAscending.Location = new System.Drawing.Point(1, 4);
            this.lblAscending.Margin = new System.Windows.Forms.Padding(1);
            this.lblAscending.Name = StringTable.GetText(442590);
            this.lblAscending.Size = new System.Drawing.Size(48, 23);
            this.lblAscending.TabIndex = 35;
            this.lblAscending.Text = StringTable.GetText(442610);
            this.lblAscending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnShowReport
            // 
            this.btnShowReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnShowReport.Image = global::DalroTor.Properties.Resources.ReportLarge;
            this.btnShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowReport.Location = new System.Drawing.Point(0, 0);
            this.btnShowReport.Name = StringTable.GetText(442624);
            this.btnShowReport.Size = new System.Drawing.Size(200, 60);
            this.btnShowReport.TabIndex = 35;
            this.btnShowReport.Text = StringTable.GetText(442646);
            this.btnShowReport.UseVisualStyleBackColor = true;
            this.btnShowReport.Click += new System.EventHandler(this.ShowFormClick);
            // 
            // wbc
            // 
            this.wbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbc.Location = new System.Drawing.Point(0, 0);
            this.wbc.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbc.Name = StringTable.GetText(3080);
            this.wbc.Size = new System.Drawing.Size(1166, 350);
            this.wbc.TabIndex = 9;
            // 
            // ProfitECReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 400);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolstrip);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.GetText(556048);
            this.Text = StringTable.GetText(151370);
            this.Load += new System.EventHandler(this.ProfitECReportFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProfitFormKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolstrip.ResumeLayout(false);
            this.toolstrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpSort.ResumeLayout(false);
            this.grpSort.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
