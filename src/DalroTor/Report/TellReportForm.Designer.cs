namespace DalroTor.Report
{
    using ValdaLor.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class TellReportForm
    {
        private ToolStripButton btnDeSelectSelection;
        private ToolStripButton btnOption;
        private ToolStripButton btnSelectAll;
        private ToolStripButton btnSelectDefault;
        private ToolStripButton btnSelectSelection;
        private ToolStripButton btnSetting;
        private IContainer components;
        private ToolStrip easyToolStrip;
        private Button buttonEasyClick;
        private EasyCompletionToolStripComboBox errorName;
        private ComboBox level1;
        private ComboBox level2;
        private Label labelSort1;
        private Label labelSort2;
        private CheckedListBox Columns;
        private SaveFileDialog saveFileDialog1;
        private Button sort1Direction;
        private Button sort2Direction;
        private SplitContainer splitContainer1;
        private StatusStrip statusStrip1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private ToolStripLabel toolStripLabel1;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripButton1;
        private ToolStripButton toolStrip1_excel;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbPdf;
        private ToolStripButton tsbPageSetting;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbGotoPrintPage;
        private ToolStripComboBox printerSet;
        private ToolTip Tips;
        private WebBrowser webBrowser1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TellReportForm));
            this.tsbPageSetting = new System.Windows.Forms.ToolStripButton();
            this.tsbGotoPrintPage = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.easyToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.printerSet = new System.Windows.Forms.ToolStripComboBox();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1_excel = new System.Windows.Forms.ToolStripButton();
            this.tsbPdf = new System.Windows.Forms.ToolStripButton();
            this.btnOption = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Columns = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sort2Direction = new System.Windows.Forms.Button();
            this.level1 = new System.Windows.Forms.ComboBox();
            this.level2 = new System.Windows.Forms.ComboBox();
            this.sort1Direction = new System.Windows.Forms.Button();
            this.labelSort2 = new System.Windows.Forms.Label();
            this.labelSort1 = new System.Windows.Forms.Label();
            this.buttonEasyClick = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnDeSelectSelection = new System.Windows.Forms.ToolStripButton();
            this.btnSelectSelection = new System.Windows.Forms.ToolStripButton();
            this.btnSelectDefault = new System.Windows.Forms.ToolStripButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.errorName = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.Tips = new System.Windows.Forms.ToolTip(this.components);
            this.easyToolStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.tsbPageSetting.Image = global::DalroTor.Properties.Resources.SETTING_PRINT;
            this.tsbPageSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageSetting.Name = "tsbPageSetting";
            this.tsbPageSetting.Size = new System.Drawing.Size(101, 22);
            this.tsbPageSetting.Text = "تنظیمات چاپ";
            this.tsbPageSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            this.tsbGotoPrintPage.Image = global::DalroTor.Properties.Resources.prg;
            this.tsbGotoPrintPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGotoPrintPage.Name = "tsbGotoPrintPage";
            this.tsbGotoPrintPage.Size = new System.Drawing.Size(87, 22);
            this.tsbGotoPrintPage.Text = "نمای چاپ    ";
            this.tsbGotoPrintPage.ToolTipText = "نمایش پیش نمایش چاپ";
            this.tsbGotoPrintPage.Click += new System.EventHandler(this.buttonPreview_Click);
            this.tsbPrint.Image = global::DalroTor.Properties.Resources.print;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(49, 22);
            this.tsbPrint.Text = "چاپ";
            this.tsbPrint.ToolTipText = "نمایش محاوره ی چاپ";
            this.tsbPrint.Click += new System.EventHandler(this.Btn_Print_Click);
            this.easyToolStrip.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.easyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.tsbPrint,
                this.tsbGotoPrintPage,
                this.tsbPageSetting,
                this.toolStripButton1,
                this.printerSet,
                this.tsbRefresh,
                this.toolStrip1_excel,
                this.tsbPdf,
                this.btnOption
            });
            this.easyToolStrip.Location = new System.Drawing.Point(0, 0);
            this.easyToolStrip.Name = "easyToolStrip";
            this.easyToolStrip.Size = new System.Drawing.Size(1184, 25);
            this.easyToolStrip.TabIndex = 7;
            this.easyToolStrip.Text = "easyToolStrip";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(6, 25);
            this.printerSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerSet.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.printerSet.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.printerSet.Items.AddRange(new object[]
            {
                "عمودی",
                "افقی"
            });
            this.printerSet.Name = "printerSet";
            this.printerSet.Size = new System.Drawing.Size(75, 25);
            this.tsbRefresh.Image = global::DalroTor.Properties.Resources.refresh;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(60, 22);
            this.tsbRefresh.Text = "به روز";
            this.tsbRefresh.ToolTipText = "به روز کردن";
            this.tsbRefresh.Click += new System.EventHandler(this.EasyClick_Click);
            this.toolStrip1_excel.Image = global::DalroTor.Properties.Resources.excel;
            this.toolStrip1_excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip1_excel.Name = "toolStrip1_excel";
            this.toolStrip1_excel.Size = new System.Drawing.Size(102, 22);
            this.toolStrip1_excel.Text = "قرار گرفتن در اکسل";
            this.toolStrip1_excel.ToolTipText = "خروجی اکسل گرفتن";
            this.toolStrip1_excel.Click += new System.EventHandler(this.Excel_Click);
            this.tsbPdf.Image = global::DalroTor.Properties.Resources.pdf;
            this.tsbPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPdf.Name = "tsbPdf";
            this.tsbPdf.Size = new System.Drawing.Size(92, 22);
            this.tsbPdf.Text = "قرار گرفتن در پی دی افی";
            this.tsbPdf.ToolTipText = "خروجی پی دی اف گرفتن";
            this.tsbPdf.Click += new System.EventHandler(this.Pdf_Click);
            this.btnOption.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOption.Image = global::DalroTor.Properties.Resources.ASC;
            this.btnOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(23, 22);
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.Columns);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonEasyClick);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1184, 361);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 8;
            this.Columns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Columns.FormattingEnabled = true;
            this.Columns.Items.AddRange(new object[]
            {
                "ردیف",
                "تاریخ",
                "شماره کیف",
                "شماره نمونه",
                "نشانه شبکه",
                "نوع خطای نمونه",
                "تعداد سکه",
                "تعداد خطا"
            });
            this.Columns.Location = new System.Drawing.Point(0, 171);
            this.Columns.Name = "Columns";
            this.Columns.Size = new System.Drawing.Size(200, 168);
            this.Columns.TabIndex = 10;
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 111);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مرتب سازی بر حسب";
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Controls.Add(this.sort2Direction, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.level1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.level2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sort1Direction, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSort2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSort1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            this.sort2Direction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sort2Direction.Image = global::DalroTor.Properties.Resources.ASC;
            this.sort2Direction.Location = new System.Drawing.Point(1, 59);
            this.sort2Direction.Margin = new System.Windows.Forms.Padding(1);
            this.sort2Direction.Name = "sort2Direction";
            this.sort2Direction.Size = new System.Drawing.Size(48, 28);
            this.sort2Direction.TabIndex = 32;
            this.sort2Direction.UseVisualStyleBackColor = true;
            this.sort2Direction.Click += new System.EventHandler(this.level2Direction_Click);
            this.level1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level1.DropDownHeight = 300;
            this.level1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.level1.DropDownWidth = 142;
            this.level1.FormattingEnabled = true;
            this.level1.IntegralHeight = false;
            this.level1.Location = new System.Drawing.Point(51, 29);
            this.level1.Margin = new System.Windows.Forms.Padding(1);
            this.level1.Name = "level1";
            this.level1.Size = new System.Drawing.Size(142, 22);
            this.level1.TabIndex = 30;
            this.level2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.level2.DropDownHeight = 300;
            this.level2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.level2.FormattingEnabled = true;
            this.level2.IntegralHeight = false;
            this.level2.Location = new System.Drawing.Point(51, 59);
            this.level2.Margin = new System.Windows.Forms.Padding(1);
            this.level2.Name = "level2";
            this.level2.Size = new System.Drawing.Size(142, 22);
            this.level2.TabIndex = 29;
            this.sort1Direction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sort1Direction.Image = global::DalroTor.Properties.Resources.ASC;
            this.sort1Direction.Location = new System.Drawing.Point(1, 29);
            this.sort1Direction.Margin = new System.Windows.Forms.Padding(1);
            this.sort1Direction.Name = "sort1Direction";
            this.sort1Direction.Size = new System.Drawing.Size(48, 28);
            this.sort1Direction.TabIndex = 31;
            this.sort1Direction.UseVisualStyleBackColor = true;
            this.sort1Direction.Click += new System.EventHandler(this.level1Direction_Click);
            this.labelSort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSort2.Location = new System.Drawing.Point(53, 3);
            this.labelSort2.Name = "labelSort2";
            this.labelSort2.Size = new System.Drawing.Size(138, 25);
            this.labelSort2.TabIndex = 34;
            this.labelSort2.Text = "مرتب سازی بر حسب";
            this.labelSort2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSort1.AutoSize = true;
            this.labelSort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSort1.Location = new System.Drawing.Point(1, 4);
            this.labelSort1.Margin = new System.Windows.Forms.Padding(1);
            this.labelSort1.Name = "labelSort1";
            this.labelSort1.Size = new System.Drawing.Size(48, 23);
            this.labelSort1.TabIndex = 35;
            this.labelSort1.Text = "نوع مرتب سازی";
            this.labelSort1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonEasyClick.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonEasyClick.Image = global::DalroTor.Properties.Resources.refresh;
            this.buttonEasyClick.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEasyClick.Location = new System.Drawing.Point(0, 0);
            this.buttonEasyClick.Name = "EasyClick";
            this.buttonEasyClick.Size = new System.Drawing.Size(200, 60);
            this.buttonEasyClick.TabIndex = 23;
            this.buttonEasyClick.Text = "به روز کردن";
            this.buttonEasyClick.UseVisualStyleBackColor = true;
            this.buttonEasyClick.Click += new System.EventHandler(this.EasyClick_Click);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.btnSelectAll,
                this.btnDeSelectSelection,
                this.btnSelectSelection,
                this.btnSelectDefault
            });
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(200, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = global::DalroTor.Properties.Resources.CheckAll;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(23, 20);
            this.btnSelectAll.ToolTipText = "انتخاب همه ی ستون ها";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            this.btnDeSelectSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeSelectSelection.Image = global::DalroTor.Properties.Resources.EditCheckAllDownRightHS;
            this.btnDeSelectSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeSelectSelection.Name = "btnDeSelectSelection";
            this.btnDeSelectSelection.Size = new System.Drawing.Size(23, 20);
            this.btnDeSelectSelection.ToolTipText = "برداشتن انتخاب همه ی ستون ها";
            this.btnDeSelectSelection.Click += new System.EventHandler(this.btnDeselectAll_Click);
            this.btnSelectSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectSelection.Image = global::DalroTor.Properties.Resources.accept;
            this.btnSelectSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectSelection.Name = "btnSelectSelection";
            this.btnSelectSelection.Size = new System.Drawing.Size(23, 20);
            this.btnSelectSelection.ToolTipText = "برداشتن انتخاب ستون های نمایشی";
            this.btnSelectSelection.Click += new System.EventHandler(this.btnSelectDefault_Click);
            this.btnSelectDefault.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSelectDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectDefault.Image = global::DalroTor.Properties.Resources.Functions_Default;
            this.btnSelectDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectDefault.Name = "btnSelectDefault";
            this.btnSelectDefault.Size = new System.Drawing.Size(23, 20);
            this.btnSelectDefault.ToolTipText = "انتخاب ستون های نمایشی";
            this.btnSelectDefault.Click += new System.EventHandler(this.BtnSaveSort_Click);
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(980, 361);
            this.webBrowser1.TabIndex = 9;
            this.saveFileDialog1.FileName = "report.xsls";
            this.saveFileDialog1.Filter = "XLS Files|*.xls";
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.btnSetting,
                this.toolStripLabel1,
                this.errorName
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1184, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            this.btnSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSetting.Image = global::DalroTor.Properties.Resources.SETTING;
            this.btnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(23, 22);
            this.btnSetting.Click += new System.EventHandler(this.SetSearch_Click);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel1.Text = "نوع خطای نمونه : ";
            this.errorName.AccessibleName = "errorName";
            this.errorName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.errorName.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.errorName.HighlightMatches = false;
            this.errorName.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.errorName.Name = "errorName";
            this.errorName.Size = new System.Drawing.Size(150, 25);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1184, 411);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.easyToolStrip);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "TellReportForm";
            this.Text = "گزارش گزارشات";
            this.easyToolStrip.ResumeLayout(false);
            this.easyToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
