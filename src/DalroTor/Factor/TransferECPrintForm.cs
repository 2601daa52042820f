/*
 * Shows one transfer record from the local database as printable HTML in an embedded browser, with
 * toolbar buttons for print, preview, page setup and PDF export. The constructor stores the record
 * id and transfer type, and type 2 also narrows the window and hides the paper selector. On Load,
 * the saved paper-size setting picks a combo index, and the SelectedIndexChanged event that
 * follows is what calls ReloadHtml. ReloadHtml calls initBrowser to rebuild the name lists for the
 * type, then reads the record, fills one row and the parameter values, and passes them to the
 * receipt builder. The print, preview, page setup and export actions all work on whatever HTML the
 * browser currently holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DalroTor.Factor
{
    /// <summary>
    /// 打印转入转出挖矿业务界面
    /// </summary>
    public class TransferECPrintForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Column headers for the printed table, rebuilt by initBrowser on every reload so repeated
        /// paper changes do not pile up entries.
        /// </summary>
        private List<string> colNames;                                      // 列名集合
        /// <summary>
        /// Table rows, each an array aligned with colNames; ReloadHtml adds exactly one row.
        /// </summary>
        private List<string[]> cols;                                        // 列值集合

        /// <summary>
        /// Labels for the header fields, set per transfer type in initBrowser.
        /// </summary>
        private List<string> pareNames;                                     // 参数名集合
        /// <summary>
        /// Header field values, appended by ReloadHtml in a fixed order after initBrowser has
        /// emptied the list.
        /// </summary>
        private List<string> pareValues;                                    // 参数值集合

        /// <summary>
        /// Record id placed in the WHERE clause of the query in ReloadHtml.
        /// </summary>
        private int selePrintID;                                            // 选中打印对象ID
        /// <summary>
        /// Chooses the layout: 1 builds a label with BuildLabelText, any other value builds a
        /// report with BuildReportText; initBrowser only fills the name lists for 1 and 2.
        /// </summary>
        private int trans_type;                                             // 划转类型

        private IContainer components = null;
        private ToolStripButton miPrevView;
        private WebBrowser wbBrowser;
        private ToolStripButton miPrint;
        private ToolStripButton miPageSet;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox cbPaper;
        private ToolStripButton sep;

        /// <summary>
        /// 打印界面构造函数
        /// </summary>
        public TransferECPrintForm(int id, int type)
        {
            InitializeComponent();

            selePrintID = id;
            trans_type = type;

            // Type 2 prints as a report that ignores orientation, so the paper selector is hidden
            // and the window made narrower.
            if (type == 2)
            {
                // Multiplying before dividing keeps the integer result accurate, e.g. a width of
                // 750 gives 750 * 36 / 75 = 360.
                this.Size = new Size(this.Size.Width * 36 / 75, this.Size.Height);

                cbPaper.Visible = false;
                // sep is the PDF export button (its Click runs miToPdf_Click); only its caption
                // changes for this type.
                sep.Text    = StringTable.StringTable.GetText(613096);
            }
        }

        /// <summary>
        /// 窗体初始化事件，按系统设置选择打印纸张
        /// </summary>
        private void TransferECPrintForm_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex fires cbPaper_SelectedIndexChanged, which is the only path to
            // ReloadHtml. Setting 1 selects index 1 and setting 2 selects index 0; any other value
            // leaves nothing selected, so no content is loaded and PDF export shows its warning.
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                cbPaper.SelectedIndex = 1;
            }
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
            {
                cbPaper.SelectedIndex = 0;
            }

            // Attached on Load so that Escape pressed while the browser has focus still closes the
            // form.
            wbBrowser.PreviewKeyDown += wbBrowser_PreviewKeyDown;
        }

        /// <summary>
        /// 键盘事件，实现ESC取消
        /// </summary>
        void wbBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 打印内容初始化方法
        /// </summary>
        private void ReloadHtml()
        {
            bool printHorizontal = true;

            // Index 1 turns horizontal printing off, and index 0 keeps it on; the flag only
            // affects the label layout.
            if (cbPaper.SelectedIndex == 1)
            {
                printHorizontal = false;
            }

            // Must run before the query, because oVals is sized from colNames and the values
            // appended below rely on freshly emptied lists.
            initBrowser();

            ValdaLor.Code.Utils.OpenConnection();

            string sql = "SELECT a.*,b.coin_no from dalrotor_trans as a " +
                         "RIGHT JOIN dalrotor_info as b on a.coin_id=b.id " +
                         "where a.id=" + selePrintID.ToString();

            OleDbCommand  cmd    = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            OleDbDataReader reader = cmd.ExecuteReader();

            reader.Read();

            // The address text is new_atw_no, prefixed by atw_content and a full-width comma when
            // that is non-empty, e.g. content "A" and number "7" give "A，7".
            string atwNo = reader["new_atw_no"].ToString();

            if (reader["atw_content"].ToString() != "")
            {
                atwNo = reader["atw_content"].ToString() + "，" + atwNo;
            }

            atwNo = ReceiptPrinting.PrintTemplates.BuildAddressLine(
                                atwNo,
                                reader["coin_no"].ToString(),
                                reader["machine_no"].ToString(),
                                reader["num"].ToString(),
                                ValdaLor.Code.PrintTypes.A5
                            );

            // Both known types add four column names, so positions 0–3 are filled below.
            string[] oVals = new string[colNames.Count]; 

            oVals[0] = reader["btc_address"].ToString();
            oVals[1] = ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["btc_coin_num"].ToString()), true);

            // With no eth address, both eth cells are left blank instead of showing an amount.
            if (reader["eth_address"].ToString() != "")
            {
                oVals[2] = reader["eth_address"].ToString(); 
                oVals[3] = ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["eth_coin_num"].ToString()), true); 
            }
            else
            {
                oVals[2] = ""; 
                oVals[3] = ""; 
            }

            // Copies oVals into newOVals one element at a time; n always equals i, so the order is
            // unchanged.
            int n = 0; 

            string[] newOVals = new string[colNames.Count];

            for (int i = 0; i < colNames.Count; i++)
            {
                newOVals[n] = oVals[i];
                n++;
            }

            cols.Add(newOVals);

            // The first header value is the transfer date, read back as text and parsed with
            // DateTime.Parse before language-specific formatting.
            pareValues.Add(PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Parse(reader["btc_trans_date"].ToString())));

            pareValues.Add(atwNo);
            pareValues.Add(reader["btc_from_account"].ToString());
            pareValues.Add(reader["btc_from_pass"].ToString());

            // Per-coin fee equals the total fee divided by the coin count, e.g. fee 0.5 over 10
            // coins gives 0.05. Double division by a zero count gives infinity or NaN instead of
            // throwing.
            pareValues.Add(ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["btc_to_serv_fee"].ToString()) / Double.Parse(reader["btc_coin_num"].ToString()), true));
            pareValues.Add(ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["btc_to_serv_fee"].ToString()), true));

            pareValues.Add(reader["btc_to_account"].ToString());
            pareValues.Add(reader["btc_to_pass"].ToString());

            // The eth fee is divided by the eth coin count.
            pareValues.Add(ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["eth_to_serv_fee"].ToString()) / Double.Parse(reader["eth_coin_num"].ToString()), true));

            pareValues.Add(ValdaLor.Code.Utils.ToNumberString(Double.Parse(reader["eth_to_serv_fee"].ToString()), true));

            // The column to read is named by a string-table entry, not by a literal.
            pareValues.Add(reader[StringTable.StringTable.GetText(463590)].ToString());

            // The reader is closed before its connection, and the connection is released before
            // the HTML is built.
            reader.Close();

            Common.AccessDatabase.Connection.Close();


            // Only the label layout takes the orientation flag; the report builder gets the same
            // data without it.
            if (trans_type == 1)
            {
                wbBrowser.DocumentText = App.Receipts.ReceiptBuilder.BuildLabelText(
                                         StringTable.StringTable.GetText(631972),
                                         colNames,
                                         cols,
                                         printHorizontal,
                                         pareNames,
                                         pareValues
                                     );
            }
            else
            {

                wbBrowser.DocumentText = App.Receipts.ReceiptBuilder.BuildReportText(
                                         StringTable.StringTable.GetText(631972),
                                         colNames,
                                         cols,
                                         pareNames,
                                         pareValues
                                     );
            }
        }

        /// <summary>
        /// 打印页面设置
        /// </summary>
        private void miPageSet_Click(object sender, EventArgs e)
        {
            // Page setup, preview and print all act on the HTML already loaded into the browser.
            wbBrowser.ShowPageSetupDialog();
        }

        /// <summary>
        /// 打印预览文档
        /// </summary>
        private void miPrevView_Click(object sender, EventArgs e)
        {
            wbBrowser.ShowPrintPreviewDialog(); 
        }

        /// <summary>
        /// 打印文档内容
        /// </summary>
        private void miPrint_Click(object sender, EventArgs e)
        {
            wbBrowser.ShowPrintDialog();
        }

        /// <summary>
        /// 切换纸张后重新生成打印内容
        /// </summary>
        private void cbPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadHtml();
        }

        /// <summary>
        /// 导出PDF文件
        /// </summary>
        private void miToPdf_Click(object sender, EventArgs e)
        {
            // Empty document text means ReloadHtml has not produced content yet, so a message box
            // is shown instead of exporting.
            if (wbBrowser.DocumentText == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("请先点击打印按钮", "系统提示", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else
                ValdaLor.Code.Utils.ExportPdf(wbBrowser);
        }

        /// <summary>
        /// 初始化打印业务内容参数及列名称
        /// </summary>
        private void initBrowser()
        {
            // Fresh lists on each call mean a paper change rebuilds the content from scratch.
            colNames  = new List<string>();
            pareNames = new List<string>();
            pareValues = new List<string>();
            cols = new List<string[]>();

            // Both types use four columns and seven labels; they differ in the first and third
            // column headers and in the first, second and last labels.
            if (trans_type == 1)
            {
                colNames.Add(StringTable.StringTable.GetText(150892));
                colNames.Add(StringTable.StringTable.GetText(206860));
                colNames.Add(StringTable.StringTable.GetText(206888));
                colNames.Add(StringTable.StringTable.GetText(206914));

                pareNames.Add(StringTable.StringTable.GetText(8590));
                pareNames.Add(StringTable.StringTable.GetText(153610));
                pareNames.Add(StringTable.StringTable.GetText(153646));
                pareNames.Add(StringTable.StringTable.GetText(206840));
                pareNames.Add(StringTable.StringTable.GetText(151522));
                pareNames.Add(StringTable.StringTable.GetText(222826));
                pareNames.Add(StringTable.StringTable.GetText(8082));
            }
            else if (trans_type == 2)
            {
                colNames.Add(StringTable.StringTable.GetText(11572));
                colNames.Add(StringTable.StringTable.GetText(206860)); 
                colNames.Add(StringTable.StringTable.GetText(222898)); 
                colNames.Add(StringTable.StringTable.GetText(206914)); 

                pareNames.Add(StringTable.StringTable.GetText(7944));
                pareNames.Add(StringTable.StringTable.GetText(631996));
                pareNames.Add(StringTable.StringTable.GetText(153646));
                pareNames.Add(StringTable.StringTable.GetText(206840));
                pareNames.Add(StringTable.StringTable.GetText(151522));
                pareNames.Add(StringTable.StringTable.GetText(222826));
                pareNames.Add(StringTable.StringTable.GetText(8464));
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it exists, then lets the base form free the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TransferECPrintForm));
            this.miPrevView = new ToolStripButton();
            this.wbBrowser = new WebBrowser();
            this.miPrint = new ToolStripButton();
            this.miPageSet = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.cbPaper = new ToolStripComboBox();
            this.sep = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.miPrevView.Image = DalroTor.Properties.Resources.PrintPreview;
            this.miPrevView.ImageTransparentColor = Color.Magenta;
            this.miPrevView.Name = StringTable.StringTable.GetText(411706);
            this.miPrevView.Size = new Size(87, 22);
            this.miPrevView.Text = StringTable.StringTable.GetText(442006);
            this.miPrevView.Click += new EventHandler(this.miPrevView_Click);

            this.wbBrowser.Dock = DockStyle.Fill;
            this.wbBrowser.Location = new Point(0, 25);
            this.wbBrowser.MinimumSize = new Size(20, 20);
            this.wbBrowser.Name = StringTable.StringTable.GetText(3080);
            this.wbBrowser.Size = new Size(734, 387);
            this.wbBrowser.TabIndex = 6;

            this.miPrint.Image = DalroTor.Properties.Resources.Print;
            this.miPrint.ImageTransparentColor = Color.Magenta;
            this.miPrint.Name = StringTable.StringTable.GetText(442068);
            this.miPrint.Size = new Size(49, 22);
            this.miPrint.Text = StringTable.StringTable.GetText(442112);
            this.miPrint.Click += new EventHandler(this.miPrint_Click);

            this.miPageSet.Image = DalroTor.Properties.Resources.PageSetup;
            this.miPageSet.ImageTransparentColor = Color.Magenta;
            this.miPageSet.Name = StringTable.StringTable.GetText(411772);
            this.miPageSet.Size = new Size(101, 22);
            this.miPageSet.Text = StringTable.StringTable.GetText(441978);
            this.miPageSet.Click += new EventHandler(this.miPageSet_Click);

            this.toolStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.miPrint,
                this.miPrevView,
                this.miPageSet,
                this.toolStripSeparator1,
                this.cbPaper,
                this.sep});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = StringTable.StringTable.GetText(411636);
            this.toolStrip1.Size = new Size(734, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = StringTable.StringTable.GetText(411636);

            this.toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            this.toolStripSeparator1.Size = new Size(6, 25);

            this.cbPaper.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPaper.FlatStyle = FlatStyle.Standard;
            this.cbPaper.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPaper.Items.AddRange(new object[] {
                StringTable.StringTable.GetText(2302),
                StringTable.StringTable.GetText(3168)});
            this.cbPaper.Name = StringTable.StringTable.GetText(442150);
            this.cbPaper.Size = new Size(100, 25);
            this.cbPaper.SelectedIndexChanged += new EventHandler(this.cbPaper_SelectedIndexChanged);

            this.sep.Image = DalroTor.Properties.Resources.ExportPdf;
            this.sep.ImageTransparentColor = Color.Magenta;
            this.sep.Name = StringTable.StringTable.GetText(412326);
            this.sep.Size = new Size(92, 22);
            this.sep.Text = StringTable.StringTable.GetText(442300);
            this.sep.Click += new EventHandler(this.miToPdf_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 412);
            this.Controls.Add(this.wbBrowser);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.Name = StringTable.StringTable.GetText(632010);
            this.Text = StringTable.StringTable.GetText(632052);
            this.Load += new EventHandler(this.TransferECPrintForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
