using System.ComponentModel;
using System.Windows.Forms;

namespace DalroTor.Report
{
    partial class FilterReportForm
    {
        IContainer components = null;



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code







        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterReportForm));
            this.PrintSetupToolStrip = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStrip = new System.Windows.Forms.ToolStripButton();
            this.printToolStrip = new System.Windows.Forms.ToolStripButton();
            this.ToolStripMenu = new System.Windows.Forms.ToolStrip();
            this.expandToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripExportExcelTool = new System.Windows.Forms.ToolStripButton();
            this.ToolStripExportPdfTool = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.secretaryListBox1 = new System.Windows.Forms.CheckedListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.CheckAll = new System.Windows.Forms.ToolStripButton();
            this.CheckReset = new System.Windows.Forms.ToolStripButton();
            this.normalReport = new System.Windows.Forms.ToolStripButton();
            this.saveSortCustomShow = new System.Windows.Forms.ToolStripButton();
            this.FilterTableLayoutPanel = new System.Windows.Forms.GroupBox();
            this.FilterTable = new System.Windows.Forms.TableLayoutPanel();
            this.Level2Sort = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.Level1Sort = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.CredetPen = new System.Windows.Forms.Button();
            this.RptResult = new System.Windows.Forms.WebBrowser();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ToolStripMenu.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.FilterTableLayoutPanel.SuspendLayout();
            this.FilterTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrintSetupToolStrip
            // 
            this.PrintSetupToolStrip.Image = DalroTor.Properties.Resources.printSetting;
            this.PrintSetupToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintSetupToolStrip.Name = "PrintSetupToolStrip";
            this.PrintSetupToolStrip.Size = new System.Drawing.Size(101, 22);
            this.PrintSetupToolStrip.Text = "تنظیم چاپگر";
            this.PrintSetupToolStrip.Click += new System.EventHandler(this.ToolStripPageSetting_Click);
            // 
            // printPreviewToolStrip
            // 
            this.printPreviewToolStrip.Image = DalroTor.Properties.Resources.printPreview;
            this.printPreviewToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStrip.Name = "printPreviewToolStrip";
            this.printPreviewToolStrip.Size = new System.Drawing.Size(87, 22);
            this.printPreviewToolStrip.Text = "پیش نمایش";
            this.printPreviewToolStrip.ToolTipText = "پیش نمایش چاپ";
            this.printPreviewToolStrip.Click += new System.EventHandler(this.ToolStripPrintView_Click);
            // 
            // printToolStrip
            // 
            this.printToolStrip.Image = DalroTor.Properties.Resources.Printer;
            this.printToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStrip.Name = "printToolStrip";
            this.printToolStrip.Size = new System.Drawing.Size(49, 22);
            this.printToolStrip.Text = "چاپ";
            this.printToolStrip.ToolTipText = "چاپ گزارش";
            this.printToolStrip.Click += new System.EventHandler(this.ToolStripPrint_Click);
            // 
            // ToolStripMenu
            // 
            this.ToolStripMenu.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandToolStripButton,
            this.printToolStrip,
            this.printPreviewToolStrip,
            this.PrintSetupToolStrip,
            this.toolStripSeparator1,
            this.PaperComboBox,
            this.refreshToolStripButton,
            this.ToolStripExportExcelTool,
            this.ToolStripExportPdfTool});
            this.ToolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.ToolStripMenu.Name = "ToolStripMenu";
            this.ToolStripMenu.Size = new System.Drawing.Size(1002, 25);
            this.ToolStripMenu.TabIndex = 7;
            this.ToolStripMenu.Text = "ToolStripMenu";
            // 
            // expandToolStripButton
            // 
            this.expandToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.expandToolStripButton.Image = global::DalroTor.Properties.Resources.Hide;
            this.expandToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.expandToolStripButton.Name = "expandToolStripButton";
            this.expandToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.expandToolStripButton.Click += new System.EventHandler(this.expandToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperComboBox
            // 
            this.PaperComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.PaperComboBox.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PaperComboBox.Items.AddRange(new object[] {
            "خوابیده",
            "ایستاده"});
            this.PaperComboBox.Name = "PaperComboBox";
            this.PaperComboBox.Size = new System.Drawing.Size(75, 25);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.Image = DalroTor.Properties.Resources.refresh;
            this.refreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.refreshToolStripButton.Text = "بارگزاری";
            this.refreshToolStripButton.ToolTipText = "بارگزاری مجدد";
            this.refreshToolStripButton.Click += new System.EventHandler(this.CredetPen_Click);
            // 
            // ToolStripExportExcelTool
            // 
            this.ToolStripExportExcelTool.Image = DalroTor.Properties.Resources.ExportExcel;
            this.ToolStripExportExcelTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripExportExcelTool.Name = "ToolStripExportExcelTool";
            this.ToolStripExportExcelTool.Size = new System.Drawing.Size(102, 22);
            this.ToolStripExportExcelTool.Text = "استخراج اکسل";
            this.ToolStripExportExcelTool.ToolTipText = "استخراج اکسل گزارش";
            this.ToolStripExportExcelTool.Click += new System.EventHandler(this.ToolStripExportExcel_Click);
            // 
            // ToolStripExportPdfTool
            // 
            this.ToolStripExportPdfTool.Image = DalroTor.Properties.Resources.ExportPdf;
            this.ToolStripExportPdfTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripExportPdfTool.Name = "ToolStripExportPdfTool";
            this.ToolStripExportPdfTool.Size = new System.Drawing.Size(92, 22);
            this.ToolStripExportPdfTool.Text = "خروجی pdf";
            this.ToolStripExportPdfTool.ToolTipText = "خروجی pdf گزارش";
            this.ToolStripExportPdfTool.Click += new System.EventHandler(this.ToolStripExportPdf_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "jadvaliFaaliat";
            this.saveFileDialog.Filter = "Excel files|*.xlsx";
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 25);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.secretaryListBox1);
            this.SplitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.SplitContainer1.Panel1.Controls.Add(this.FilterTableLayoutPanel);
            this.SplitContainer1.Panel1.Controls.Add(this.CredetPen);
            this.SplitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.RptResult);
            this.SplitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SplitContainer1.Size = new System.Drawing.Size(1002, 375);
            this.SplitContainer1.SplitterDistance = 200;
            this.SplitContainer1.TabIndex = 14;
            // 
            // secretaryListBox1
            // 
            this.secretaryListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secretaryListBox1.FormattingEnabled = true;
            this.secretaryListBox1.Items.AddRange(new object[] {
            "ش.شمارشگر",
            "تاریخ",
            "کلید رزرو",
            "کتبی",
            "قیمت",
            "مبلغ",
            "مبلغ نقد",
            "نرخ کارمزد",
            "کارمزد"});
            this.secretaryListBox1.Location = new System.Drawing.Point(0, 171);
            this.secretaryListBox1.Name = "secretaryListBox1";
            this.secretaryListBox1.Size = new System.Drawing.Size(200, 182);
            this.secretaryListBox1.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CheckAll,
            this.CheckReset,
            this.normalReport,
            this.saveSortCustomShow});
            this.statusStrip1.Location = new System.Drawing.Point(0, 353);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(200, 22);
            this.statusStrip1.TabIndex = 35;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // CheckAll
            // 
            this.CheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CheckAll.Image = DalroTor.Properties.Resources.checkbox;
            this.CheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new System.Drawing.Size(23, 20);
            this.CheckAll.ToolTipText = "انتخاب همه";
            this.CheckAll.Click += new System.EventHandler(this.CheckAll_Click);
            // 
            // CheckReset
            // 
            this.CheckReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CheckReset.Image = DalroTor.Properties.Resources.removecheckbox;
            this.CheckReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CheckReset.Name = "CheckReset";
            this.CheckReset.Size = new System.Drawing.Size(23, 20);
            this.CheckReset.ToolTipText = "انتخاب هیچ کدام";
            this.CheckReset.Click += new System.EventHandler(this.CheckReset_Click);
            // 
            // normalReport
            // 
            this.normalReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.normalReport.Image = DalroTor.Properties.Resources.RevertToDefault;
            this.normalReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.normalReport.Name = "normalReport";
            this.normalReport.Size = new System.Drawing.Size(23, 20);
            this.normalReport.ToolTipText = "بازگشت به نمایش پیش فرض";
            this.normalReport.Click += new System.EventHandler(this.normalReport_Click);
            // 
            // saveSortCustomShow
            // 
            this.saveSortCustomShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.saveSortCustomShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveSortCustomShow.Image = DalroTor.Properties.Resources.SaveIt;
            this.saveSortCustomShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveSortCustomShow.Name = "saveSortCustomShow";
            this.saveSortCustomShow.Size = new System.Drawing.Size(23, 20);
            this.saveSortCustomShow.ToolTipText = "ذخیره مرتب سازی و موارد نمایش گزارش";
            this.saveSortCustomShow.Click += new System.EventHandler(this.saveSortCustomShow_Click);
            // 
            // FilterTableLayoutPanel
            // 
            this.FilterTableLayoutPanel.AutoSize = true;
            this.FilterTableLayoutPanel.Controls.Add(this.FilterTable);
            this.FilterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FilterTableLayoutPanel.Location = new System.Drawing.Point(0, 60);
            this.FilterTableLayoutPanel.Name = "FilterTableLayoutPanel";
            this.FilterTableLayoutPanel.Size = new System.Drawing.Size(200, 111);
            this.FilterTableLayoutPanel.TabIndex = 34;
            this.FilterTableLayoutPanel.TabStop = false;
            this.FilterTableLayoutPanel.Text = "مرتب سازی";
            // 
            // FilterTable
            // 
            this.FilterTable.AutoSize = true;
            this.FilterTable.ColumnCount = 2;
            this.FilterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FilterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FilterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FilterTable.Controls.Add(this.Level2Sort, 1, 2);
            this.FilterTable.Controls.Add(this.comboBox1, 0, 1);
            this.FilterTable.Controls.Add(this.comboBox2, 0, 2);
            this.FilterTable.Controls.Add(this.Level1Sort, 1, 1);
            this.FilterTable.Controls.Add(this.Label5, 0, 0);
            this.FilterTable.Controls.Add(this.Label19, 1, 0);
            this.FilterTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterTable.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FilterTable.Location = new System.Drawing.Point(3, 17);
            this.FilterTable.Margin = new System.Windows.Forms.Padding(1);
            this.FilterTable.Name = "FilterTable";
            this.FilterTable.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.FilterTable.RowCount = 3;
            this.FilterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FilterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.FilterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.FilterTable.Size = new System.Drawing.Size(194, 91);
            this.FilterTable.TabIndex = 23;
            // 
            // Level2Sort
            // 
            this.Level2Sort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level2Sort.Image = DalroTor.Properties.Resources.SSDown;
            this.Level2Sort.Location = new System.Drawing.Point(1, 59);
            this.Level2Sort.Margin = new System.Windows.Forms.Padding(1);
            this.Level2Sort.Name = "Level2Sort";
            this.Level2Sort.Size = new System.Drawing.Size(48, 28);
            this.Level2Sort.TabIndex = 32;
            this.Level2Sort.UseVisualStyleBackColor = true;
            this.Level2Sort.Click += new System.EventHandler(this.Level2Sort_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.DropDownHeight = 300;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 142;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Location = new System.Drawing.Point(51, 29);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(142, 22);
            this.comboBox1.TabIndex = 30;
            // 
            // comboBox2
            // 
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox2.DropDownHeight = 300;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IntegralHeight = false;
            this.comboBox2.Location = new System.Drawing.Point(51, 59);
            this.comboBox2.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(142, 22);
            this.comboBox2.TabIndex = 29;
            // 
            // Level1Sort
            // 
            this.Level1Sort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Level1Sort.Image = DalroTor.Properties.Resources.SSDown;
            this.Level1Sort.Location = new System.Drawing.Point(1, 29);
            this.Level1Sort.Margin = new System.Windows.Forms.Padding(1);
            this.Level1Sort.Name = "Level1Sort";
            this.Level1Sort.Size = new System.Drawing.Size(48, 28);
            this.Level1Sort.TabIndex = 31;
            this.Level1Sort.UseVisualStyleBackColor = true;
            this.Level1Sort.Click += new System.EventHandler(this.Level1Sort_Click);
            // 
            // Label5
            // 
            this.Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label5.Location = new System.Drawing.Point(53, 3);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(138, 25);
            this.Label5.TabIndex = 34;
            this.Label5.Text = "مرتب سازی براساس:";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label19.Location = new System.Drawing.Point(1, 4);
            this.Label19.Margin = new System.Windows.Forms.Padding(1);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(48, 23);
            this.Label19.TabIndex = 35;
            this.Label19.Text = "ترتیب";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CredetPen
            // 
            this.CredetPen.Dock = System.Windows.Forms.DockStyle.Top;
            this.CredetPen.Image = DalroTor.Properties.Resources.action;
            this.CredetPen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CredetPen.Location = new System.Drawing.Point(0, 0);
            this.CredetPen.Name = "CredetPen";
            this.CredetPen.Size = new System.Drawing.Size(200, 60);
            this.CredetPen.TabIndex = 33;
            this.CredetPen.Text = "بارگزاری مجدد";
            this.CredetPen.UseVisualStyleBackColor = true;
            this.CredetPen.Click += new System.EventHandler(this.CredetPen_Click);
            // 
            // RptResult
            // 
            this.RptResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RptResult.Location = new System.Drawing.Point(0, 0);
            this.RptResult.MinimumSize = new System.Drawing.Size(20, 20);
            this.RptResult.Name = "RptResult";
            this.RptResult.Size = new System.Drawing.Size(798, 375);
            this.RptResult.TabIndex = 9;
            // 
            // FilterReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 400);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.ToolStripMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "jadvalFaaleyat";
            this.Text = "گزارش";
            this.Load += new System.EventHandler(this.FilterReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SecretaryReport_KeyDown);
            this.ToolStripMenu.ResumeLayout(false);
            this.ToolStripMenu.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel1.PerformLayout();
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.FilterTableLayoutPanel.ResumeLayout(false);
            this.FilterTableLayoutPanel.PerformLayout();
            this.FilterTable.ResumeLayout(false);
            this.FilterTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ToolStripButton PrintSetupToolStrip;
        private ToolStripButton printPreviewToolStrip;
        private ToolStripButton printToolStrip;
        private ToolStrip ToolStripMenu;
        private SplitContainer SplitContainer1;
        private CheckedListBox secretaryListBox1;

        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox PaperComboBox;
        private ToolStripButton refreshToolStripButton;
        private ToolStripButton ToolStripExportExcelTool;
        private SaveFileDialog saveFileDialog;
        private ToolStripButton ToolStripExportPdfTool;
        private WebBrowser RptResult;
        private ToolStripButton expandToolStripButton;
        private GroupBox FilterTableLayoutPanel;
        private TableLayoutPanel FilterTable;
        private Button Level2Sort;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Button Level1Sort;
        private Button CredetPen;
        private StatusStrip statusStrip1;
        private ToolStripButton CheckAll;
        private ToolStripButton CheckReset;
        private ToolTip ToolTip;
        private ToolStripButton normalReport;
        private ToolStripButton saveSortCustomShow;
        private Label Label5;
        private Label Label19;
    }
}
