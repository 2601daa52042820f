using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalroTor.Properties;
using ValdaLor;
using ValdaLor.Controls;

namespace DalroTor.Charting
{
    partial class FinanceECChartForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Used to store the TschgMainCmbCode's
        /// values to be used in queries
        /// </summary>
        struct comboitem
        {
            public int Id;
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Printing Toolstripper button used to page setup
        /// </summary>
        private ToolStripButton tsbPageSet;

        /// <summary>
        /// Printing Toolstripper button used to see the print preview
        /// form
        /// </summary>
        private ToolStripButton tsbPrintPrw;

        /// <summary>
        /// Printing Toolstripper button used to direct print
        /// </summary>
        private ToolStripButton tsbPrint;

        /// <summary>
        /// Printing and saving Toolstripper
        /// </summary>
        private ToolStrip tsPrn;

        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbShow;

        /// <summary>
        /// Paper size selection
        /// </summary>
        private ToolStripComboBox tscPS;

        /// <summary>
        /// Used to export the data of master printed/diaplayed above to
        /// an excel file
        /// </summary>
        private ToolStripButton tsbToExcel;

        private SaveFileDialog sfd;
        private SplitContainer splitContainer1;
        private WebBrowser browser;
        private ToolStrip ts1;
        private ToolStripLabel tslblDetail;
        private EasyCompletionToolStripComboBox tscDetail;

        /// <summary>
        /// Used to export the current dislayed report to Pdf file
        /// </summary>
        private ToolStripButton tsbSavePdf;

        private ToolStripLabel tsLbl1;
        private EasyCompletionToolStripComboBox TschgMainCmbCode;
        private ToolStrip ts2;
        private ToolStripLabel tslblNBelow;
        private ToolStripComboBox tsmiNBelow;
        private ToolStripLabel tslblFrom;
        private ToolStripEasyDateTime tscSTBefore1;
        private ToolStripLabel tslblTo;
        private ToolStripEasyDateTime tscEDBefore1;
        private ToolStripLabel tslblPeriod;
        private ToolStripComboBox tscPeriod;
        private ToolStripLabel tslblMT;
        private ToolStripComboBox tscMT;
        private ToolStripLabel tslblDrawType;
        private ToolStripComboBox tsmiDrawType;
        private ToolStripLabel tslblLMonth;
        private ToolStripComboBox tsmiLMonth;
        private ToolStripButton tsbHide;
        private ToolStripLabel tslblAccount;
        private EasyCompletionToolStripComboBox tscAccount;
        private ToolStripLabel tslblComment;
        private EasyCompletionToolStripComboBox tscComment;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// This method is called from the Designer, used to display the
        /// form controls and components
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(FinanceECChartForm));
            sfd = new SaveFileDialog();
            splitContainer1 = new SplitContainer();
            browser = new WebBrowser();
            ts1 = new ToolStrip();
            tslblLMonth = new ToolStripLabel();
            tsmiLMonth = new ToolStripComboBox();
            tslblComment = new ToolStripLabel();
            tscComment = new EasyCompletionToolStripComboBox();
            tslblAccount = new ToolStripLabel();
            tscAccount = new EasyCompletionToolStripComboBox();
            tsLbl1 = new ToolStripLabel();
            TschgMainCmbCode = new EasyCompletionToolStripComboBox();
            tslblDetail = new ToolStripLabel();
            tscDetail = new EasyCompletionToolStripComboBox();
            tsPrn = new ToolStrip();
            tsbPrint = new ToolStripButton();
            tsbPrintPrw = new ToolStripButton();
            tsbPageSet = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tscPS = new ToolStripComboBox();
            tsbShow = new ToolStripButton();
            tsbToExcel = new ToolStripButton();
            tsbSavePdf = new ToolStripButton();
            tsbHide = new ToolStripButton();
            ts2 = new ToolStrip();
            tslblNBelow = new ToolStripLabel();
            tsmiNBelow = new ToolStripComboBox();
            tslblMT = new ToolStripLabel();
            tscMT = new ToolStripComboBox();
            tslblDrawType = new ToolStripLabel();
            tsmiDrawType = new ToolStripComboBox();
            tslblFrom = new ToolStripLabel();
            tscSTBefore1 = new ToolStripEasyDateTime();
            tslblTo = new ToolStripLabel();
            tscEDBefore1 = new ToolStripEasyDateTime();
            tslblPeriod = new ToolStripLabel();
            tscPeriod = new ToolStripComboBox();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ts1.SuspendLayout();
            tsPrn.SuspendLayout();
            ts2.SuspendLayout();
            SuspendLayout();

            #region SaveFileDialog Settings

            // 
            // sfd
            // 
            sfd.FileName = "EasyFlexDb";
            sfd.Filter = "Excel Files (*.xls)|*.xls|All files (*.*)|*.*";

            #endregion

            #region BrowserPanel

            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 75);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(browser);
            splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer1.Size = new Size(1243, 348);
            splitContainer1.SplitterDistance = 192;
            splitContainer1.TabIndex = 9;

            // 
            // browser
            // 
            browser.Dock = DockStyle.Fill;
            browser.Location = new Point(0, 0);
            browser.MinimumSize = new Size(20, 20);
            browser.Name = "browser";
            browser.Size = new Size(1243, 348);
            browser.TabIndex = 9;
            browser.PreviewKeyDown += BrowserPreviewKeyDown;
            #endregion

            #region ToolStrips

            // 
            // ts1
            // 
            ts1.Font = new Font("Tahoma", 9F);
            ts1.Items.AddRange(new ToolStripItem[]
                                 {
                                     tslblLMonth,
                                     tsmiLMonth,
                                     tslblComment,
                                     tscComment,
                                     tslblAccount,
                                     tscAccount,
                                     tsLbl1,
                                     TschgMainCmbCode,
                                     tslblDetail,
                                     tscDetail
                                 });
            ts1.Location = new Point(0, 50);
            ts1.Name = "ts1";
            ts1.Size = new Size(1243, 25);
            ts1.TabIndex = 10;
            ts1.Text = "ts1";
            // 
            // tslblLMonth
            // 
            tslblLMonth.Name = StringTable.StringTable.GetText(542130);
            tslblLMonth.Size = new Size(77, 22);
            tslblLMonth.Text = StringTable.StringTable.GetText(657686);
            // 
            // tsmiLMonth
            // 
            tsmiLMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            tsmiLMonth.DropDownWidth = 100;
            tsmiLMonth.FlatStyle = FlatStyle.Standard;
            tsmiLMonth.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                       GraphicsUnit.Point,
                                       ((byte)(0)));
            tsmiLMonth.Items.AddRange(new object[]
                                    {
                                        StringTable.StringTable.GetText(413686),
                                        StringTable.StringTable.GetText(613076)
                                    });
            tsmiLMonth.Name = StringTable.StringTable.GetText(656552);
            tsmiLMonth.Size = new Size(100, 25);
            // 
            // tslblComment
            // 
            tslblComment.Name = StringTable.StringTable.GetText(443032);
            tslblComment.Size = new Size(44, 22);
            tslblComment.Text = StringTable.StringTable.GetText(443066);
            // 
            // tscComment
            // 
            tscComment.FlatStyle = FlatStyle.Standard;
            tscComment.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                       GraphicsUnit.Point,
                                       ((byte)(0)));
            tscComment.HighlightMatches = false;
            tscComment.MatchingMethod =
                StringMatchingMethod.UseRegexs;
            tscComment.Name = "tscComment";
            tscComment.Size = new Size(100, 25);
            // 
            // tslblAccount
            // 
            tslblAccount.Name = StringTable.StringTable.GetText(426830);
            tslblAccount.Size = new Size(45, 22);
            tslblAccount.Text = StringTable.StringTable.GetText(442922);
            // 
            // tscAccount
            // 
            tscAccount.DropDownHeight = 300;
            tscAccount.DropDownWidth = 150;
            tscAccount.FlatStyle = FlatStyle.Standard;
            tscAccount.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                       GraphicsUnit.Point,
                                       ((byte)(0)));
            tscAccount.HighlightMatches = false;
            tscAccount.IntegralHeight = false;
            tscAccount.MatchingMethod =
                StringMatchingMethod.UseRegexs;
            tscAccount.Name = "tscAccount";
            tscAccount.Size = new Size(150, 25);
            // 
            // tsLbl1
            // 
            tsLbl1.Name = "tsLbl1";
            tsLbl1.Size = new Size(78, 22);
            tsLbl1.Text = "طرف حساب:";
            // 
            // TschgMainCmbCode
            // 
            TschgMainCmbCode.DropDownHeight = 300;
            TschgMainCmbCode.DropDownWidth = 150;
            TschgMainCmbCode.FlatStyle = FlatStyle.Standard;
            TschgMainCmbCode.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                             GraphicsUnit.Point,
                                             ((byte)(0)));
            TschgMainCmbCode.HighlightMatches = false;
            TschgMainCmbCode.IntegralHeight = false;
            TschgMainCmbCode.MatchingMethod =
                StringMatchingMethod.UseRegexs;
            TschgMainCmbCode.Name = "TschgMainCmbCode";
            TschgMainCmbCode.Size = new Size(150, 25);
            TschgMainCmbCode.SelectedIndexChanged +=
                TsChgMainCmbSelectedIndexChanged;
            // 
            // tslblDetail
            // 
            tslblDetail.Name = StringTable.StringTable.GetText(656576);
            tslblDetail.Size = new Size(45, 22);
            tslblDetail.Text = StringTable.StringTable.GetText(442990);
            // 
            // tscDetail
            // 
            tscDetail.DropDownHeight = 300;
            tscDetail.DropDownWidth = 250;
            tscDetail.FlatStyle = FlatStyle.Standard;
            tscDetail.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                      GraphicsUnit.Point,
                                      ((byte)(0)));
            tscDetail.HighlightMatches = false;
            tscDetail.IntegralHeight = false;
            tscDetail.MatchingMethod =
                StringMatchingMethod.UseRegexs;
            tscDetail.Name = StringTable.StringTable.GetText(443002);
            tscDetail.Size = new Size(150, 25);
            // 
            // tsPrn
            // 
            tsPrn.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                  GraphicsUnit.Point,
                                  ((byte)(0)));
            tsPrn.Items.AddRange(new ToolStripItem[]
                               {
                                   tsbPrint,
                                   tsbPrintPrw,
                                   tsbPageSet,
                                   toolStripSeparator1,
                                   tscPS,
                                   tsbShow,
                                   tsbToExcel,
                                   tsbSavePdf,
                                   tsbHide
                               });
            tsPrn.Location = new Point(0, 0);
            tsPrn.Name = "toolStrip1";
            tsPrn.Size = new Size(1243, 25);
            tsPrn.TabIndex = 7;
            tsPrn.Text = "toolStrip1";
            // 
            // tsbPrint
            // 
            tsbPrint.Image = Resources.Print;
            tsbPrint.ImageTransparentColor = Color.Magenta;
            tsbPrint.Name = StringTable.StringTable.GetText(442068);
            tsbPrint.Size = new Size(49, 22);
            tsbPrint.Text = StringTable.StringTable.GetText(442112);
            tsbPrint.ToolTipText = StringTable.StringTable.GetText(442122);
            tsbPrint.Click += tsbPrint_Click;
            // 
            // tsbPrintPrw
            // 
            tsbPrintPrw.Image = Resources.PrintPreview;
            tsbPrintPrw.ImageTransparentColor = Color.Magenta;
            tsbPrintPrw.Name = StringTable.StringTable.GetText(411706);
            tsbPrintPrw.Size = new Size(87, 22);
            tsbPrintPrw.Text = StringTable.StringTable.GetText(442006);
            tsbPrintPrw.ToolTipText = StringTable.StringTable.GetText(442028);
            tsbPrintPrw.Click += tsbPrintPrw_Click;
            // 
            // tsbPageSet
            // 
            tsbPageSet.Image = Resources.PageSetup;
            tsbPageSet.ImageTransparentColor = Color.Magenta;
            tsbPageSet.Name = StringTable.StringTable.GetText(411772);
            tsbPageSet.Size = new Size(101, 22);
            tsbPageSet.Text = StringTable.StringTable.GetText(441978);
            tsbPageSet.Click += tsbPageSet_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tscPS
            //
            tscPS.DropDownStyle = ComboBoxStyle.DropDownList;
            tscPS.FlatStyle = FlatStyle.Standard;
            tscPS.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                  GraphicsUnit.Point,
                                  ((byte)(0)));
            tscPS.Items.AddRange(new object[]
                               {
                                   "A4",
                                   "Letter"
                               });
            tscPS.Name = "tscPS";
            tscPS.Size = new Size(75, 25);
            // 
            // tsbShow
            // 
            tsbShow.Image = Resources.ShowReport;
            tsbShow.ImageTransparentColor = Color.Magenta;
            tsbShow.Name = StringTable.StringTable.GetText(411660);
            tsbShow.Size = new Size(60, 22);
            tsbShow.Text = StringTable.StringTable.GetText(426504);
            tsbShow.ToolTipText = StringTable.StringTable.GetText(442190);
            tsbShow.Click += tsbShow_Click;
            // 
            // tsbToExcel
            // 
            tsbToExcel.Image = Resources.Excel;
            tsbToExcel.ImageTransparentColor = Color.Magenta;
            tsbToExcel.Name = StringTable.StringTable.GetText(411920);
            tsbToExcel.Size = new Size(102, 22);
            tsbToExcel.Text = StringTable.StringTable.GetText(442222);
            tsbToExcel.ToolTipText = StringTable.StringTable.GetText(442252);
            tsbToExcel.Click += ToolStripButton1Click;
            // 
            // tsbSavePdf
            // 
            tsbSavePdf.Image = Resources.Pdf;
            tsbSavePdf.ImageTransparentColor = Color.Magenta;
            tsbSavePdf.Name = "tsbSavePdf";
            tsbSavePdf.Size = new Size(92, 22);
            tsbSavePdf.Text = "ذخیره Pdf";
            tsbSavePdf.ToolTipText = "ذخیره گزارش به فرمت Pdf";
            tsbSavePdf.Click += TsbSavePdfClick;
            // 
            // tsbHide
            // 
            tsbHide.Alignment = ToolStripItemAlignment.Right;
            tsbHide.DisplayStyle =
                ToolStripItemDisplayStyle.Image;
            tsbHide.Image = Resources.HideToolbars;
            tsbHide.ImageScaling =
                ToolStripItemImageScaling.None;
            tsbHide.ImageTransparentColor = Color.Magenta;
            tsbHide.Name = "tsbHide";
            tsbHide.Size = new Size(23, 22);
            tsbHide.Click += tsbHide_Click;
            // 
            // ts2
            // 
            ts2.Font = new Font("Tahoma", 9F);
            ts2.Items.AddRange(new ToolStripItem[]
                                 {
                                     tslblNBelow,
                                     tsmiNBelow,
                                     tslblMT,
                                     tscMT,
                                     tslblDrawType,
                                     tsmiDrawType,
                                     tslblFrom,
                                     tscSTBefore1,
                                     tslblTo,
                                     tscEDBefore1,
                                     tslblPeriod,
                                     tscPeriod
                                 });
            ts2.Location = new Point(0, 25);
            ts2.Name = "toolStrip2";
            ts2.Size = new Size(1243, 25);
            ts2.TabIndex = 14;
            ts2.Text = "toolStrip2";
            // 
            // tslblNBelow
            // 
            tslblNBelow.Name = StringTable.StringTable.GetText(445768);
            tslblNBelow.Size = new Size(63, 22);
            tslblNBelow.Text = StringTable.StringTable.GetText(555912);
            // 
            // tsmiNBelow
            // 
            tsmiNBelow.DropDownStyle = ComboBoxStyle.DropDownList;
            tsmiNBelow.DropDownWidth = 100;
            tsmiNBelow.FlatStyle = FlatStyle.Standard;
            tsmiNBelow.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                       GraphicsUnit.Point,
                                       ((byte)(0)));
            tsmiNBelow.Items.AddRange(new object[]
                                    {
                                        StringTable.StringTable.GetText(656598),
                                        StringTable.StringTable.GetText(656626)
                                    });
            tsmiNBelow.Name = "tsmiNBelow";
            tsmiNBelow.Size = new Size(100, 25);
            tsmiNBelow.SelectedIndexChanged += TsmiNBelowSelectedIndexChanged;
            // 
            // tslblMT
            // 
            tslblMT.Name = StringTable.StringTable.GetText(656680);
            tslblMT.Size = new Size(58, 22);
            tslblMT.Text = StringTable.StringTable.GetText(656700);
            // 
            // tscMT
            // 
            tscMT.DropDownStyle = ComboBoxStyle.DropDownList;
            tscMT.DropDownWidth = 125;
            tscMT.FlatStyle = FlatStyle.Standard;
            tscMT.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                  GraphicsUnit.Point,
                                  ((byte)(0)));
            tscMT.Items.AddRange(new object[]
                               {
                                   StringTable.StringTable.GetText(656726),
                                   StringTable.StringTable.GetText(656758),
                                   StringTable.StringTable.GetText(656782),
                                   StringTable.StringTable.GetText(656808),
                                   StringTable.StringTable.GetText(656838),
                                   StringTable.StringTable.GetText(656872),
                                   StringTable.StringTable.GetText(656906)
                               });
            tscMT.Name = StringTable.StringTable.GetText(656956);
            tscMT.Size = new Size(125, 25);
            // 
            // tslblDrawType
            // 
            tslblDrawType.Name = StringTable.StringTable.GetText(542096);
            tslblDrawType.Size = new Size(60, 22);
            tslblDrawType.Text = StringTable.StringTable.GetText(656976);
            // 
            // tsmiDrawType
            // 
            tsmiDrawType.DropDownStyle = ComboBoxStyle.DropDownList;
            tsmiDrawType.DropDownWidth = 90;
            tsmiDrawType.FlatStyle = FlatStyle.Standard;
            tsmiDrawType.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                         GraphicsUnit.Point,
                                         ((byte)(0)));
            tsmiDrawType.Items.AddRange(new object[]
                                      {
                                          StringTable.StringTable.GetText(657004),
                                          StringTable.StringTable.GetText(657020),
                                          StringTable.StringTable.GetText(657036),
                                          StringTable.StringTable.GetText(657054)
                                      });
            tsmiDrawType.Name = "tsmiDrawType";
            tsmiDrawType.Size = new Size(90, 25);
            // 
            // tslblFrom
            // 
            tslblFrom.Name = StringTable.StringTable.GetText(426606);
            tslblFrom.Size = new Size(44, 22);
            tslblFrom.Text = StringTable.StringTable.GetText(426764);
            // 
            // tscSTBefore1
            // 
            tscSTBefore1.BackColor = SystemColors.Window;
            tscSTBefore1.CalendarRightToLeft = RightToLeft.Yes;
            tscSTBefore1.CalendarTitleBackColor =
                SystemColors.GradientInactiveCaption;
            tscSTBefore1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular,
                                         GraphicsUnit.Point,
                                         ((byte)(0)));
            tscSTBefore1.ForeColor = SystemColors.WindowText;
            tscSTBefore1.Name = StringTable.StringTable.GetText(426806);
            tscSTBefore1.RightToLeft = RightToLeft.No;
            tscSTBefore1.Size = new Size(100, 22);
            tscSTBefore1.UsePersianFormat = true;
            // 
            // tslblTo
            // 
            tslblTo.Name = StringTable.StringTable.GetText(426730);
            tslblTo.Size = new Size(44, 22);
            tslblTo.Text = StringTable.StringTable.GetText(426864);
            // 
            // tscEDBefore1
            // 
            tscEDBefore1.BackColor = SystemColors.Window;
            tscEDBefore1.CalendarRightToLeft = RightToLeft.Yes;
            tscEDBefore1.CalendarTitleBackColor =
                SystemColors.GradientInactiveCaption;
            tscEDBefore1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular,
                                         GraphicsUnit.Point,
                                         ((byte)(0)));
            tscEDBefore1.ForeColor = SystemColors.WindowText;
            tscEDBefore1.Name = "tscEDBefore1";
            tscEDBefore1.RightToLeft = RightToLeft.No;
            tscEDBefore1.Size = new Size(100, 22);
            tscEDBefore1.UsePersianFormat = true;
            // 
            // tslblPeriod
            // 
            tslblPeriod.Name = StringTable.StringTable.GetText(426926);
            tslblPeriod.Size = new Size(61, 22);
            tslblPeriod.Text = StringTable.StringTable.GetText(426960);
            // 
            // tscPeriod
            // 
            tscPeriod.AutoSize = false;
            tscPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            tscPeriod.FlatStyle = FlatStyle.Standard;
            tscPeriod.Font = new Font("Tahoma", 9F, FontStyle.Regular,
                                      GraphicsUnit.Point,
                                      ((byte)(0)));
            tscPeriod.Items.AddRange(new object[]
                                   {
                                       StringTable.StringTable.GetText(427010),
                                       StringTable.StringTable.GetText(427026),
                                       StringTable.StringTable.GetText(427046),
                                       StringTable.StringTable.GetText(427068),
                                       StringTable.StringTable.GetText(427088),
                                       StringTable.StringTable.GetText(426786),
                                       StringTable.StringTable.GetText(426886),
                                       StringTable.StringTable.GetText(427108)
                                   });
            tscPeriod.Name = StringTable.StringTable.GetText(427132);
            tscPeriod.Size = new Size(80, 22);
            tscPeriod.SelectedIndexChanged += tscPeriod_SelectedIndexChanged;

            #endregion

            // 
            // FinanceECChart
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1243, 423);
            Controls.Add(splitContainer1);
            Controls.Add(ts1);
            Controls.Add(ts2);
            Controls.Add(tsPrn);
            Icon = (Icon)(resources.GetObject("$this.Icon"));
            KeyPreview = true;
            Name = "FinanceECChart";
            Text = "نمودار های مالی";
            Load += FinanceECChartForm_Load;
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ts1.ResumeLayout(false);
            ts1.PerformLayout();
            tsPrn.ResumeLayout(false);
            tsPrn.PerformLayout();
            ts2.ResumeLayout(false);
            ts2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
