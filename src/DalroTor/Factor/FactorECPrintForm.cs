/*
 * Shows one invoice-type document as HTML in an embedded browser, where it can be printed,
 * previewed, page-set up or exported to PDF. The constructor fixes the record id, the layout (1 or
 * 2) and the document kind, which also picks a text used both in the query and in the column names
 * read back. On load, setting the paper choice fires the combo box's change event, which runs
 * _Preview. That rebuilds the title, header and footer lists, reads one row over the shared Access
 * connection and hands everything to ReceiptBuilder. The toolbar buttons act on whatever the
 * browser currently shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Code;
using Common;
using App.Receipts;
using ReceiptPrinting;
using PersianDateUtilities;

namespace DalroTor.Factor
{
    using StringTable;

    /// <summary>
    /// 发票打印窗口
    /// </summary>
    public class FactorECPrintForm : LocalForm
    {
        #region 变量
        /// <summary>
        /// Column titles. _Preview sizes its row arrays from this count and fills indices 0 to 6,
        /// so the list needs at least seven entries.
        /// </summary>
        List<string> titles;
        List<string[]> details;
        List<string> headers;
        List<string> footers;
        /// <summary>
        /// Record id placed at the end of the query by CreateSql.
        /// </summary>
        int factorId;
        /// <summary>
        /// Layout selector from the constructor. Layouts 1 and 2 each get their own titles and
        /// headers, and only layout 1 renders through BuildReportText with the paper choice.
        /// </summary>
        int isA5;
        DocTypes docType = DocTypes.Factor;
        /// <summary>
        /// Text shared by the query and the reader. CreateSql puts it between the fixed fragments
        /// and _Preview prefixes it to column names, so the two must stay in step. Buy and sell
        /// documents replace this default.
        /// </summary>
        string total = StringTable.GetText(627684);
        /// <summary>
        /// Stays empty for document kinds other than buy and sell.
        /// </summary>
        string preCurrencyTitle = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton pageSetupToolStripButton;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox paperToolStripComboBox;
        private System.Windows.Forms.ToolStripButton exportToPdfToolStripButton;

        #endregion

        #region 构造方法

        /// <summary>
        /// Layout 2 narrows the window to 36/75 of its width with integer math (750 becomes 360)
        /// and hides the paper choice, since that layout never passes the paper flag on.
        /// </summary>
        public FactorECPrintForm(int id, int type, DocTypes fm)
        {
            InitializeComponent();

            factorId = id;
            isA5 = type;
            docType = fm;

            if (type == 2)
            {
                this.Size = new System.Drawing.Size(this.Size.Width * 36 / 75, this.Size.Height);
                this.paperToolStripComboBox.Visible = false;
                this.exportToPdfToolStripButton.Text = StringTable.GetText(613096); 
            }
            switch (docType)
            { 
                case DocTypes.BuyFactor:
                    this.Text = StringTable.GetText(627700);
                    total = StringTable.GetText(78170);
                    preCurrencyTitle = StringTable.GetText(627738);
                    break;
                case DocTypes.SellFactor:
                    this.Text = StringTable.GetText(627758);
                    total = StringTable.GetText(78192);
                    preCurrencyTitle = StringTable.GetText(627794);
                    break;
            }
        }



        #endregion

        #region 常用方法和事件
        /// <summary>
        /// 初始化纸张ToolStripComboBox
        /// </summary>
        private void FinanceECPrintForm_Load(object sender, EventArgs e)
        {
            // Moving SelectedIndex off -1 raises SelectedIndexChanged, which builds the first
            // preview. PaperSize 1 selects the second entry and 2 the first; any other value
            // leaves the browser empty until the user picks a paper.
            if (Utils.DisplayData.PaperSize == 1)
            {
                paperToolStripComboBox.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                paperToolStripComboBox.SelectedIndex = 0;
            }
            // Hooked on the browser so that Escape closes the form while the browser has focus.
            webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(FinanceECPrintForm_PreviewKeyDown);
 
        }
        void FinanceECPrintForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// 显示打印内容
        /// </summary>
        private void _Preview()
        {
            // Only the second paper entry clears the flag, and only layout 1 uses it.
            bool a5 = true;
            if (paperToolStripComboBox.SelectedIndex == 1)
            {
                a5 = false;
            }


            // The lists are recreated on every call, so repeated paper changes don't add a second
            // detail row or duplicate footers.
            CreateStringData();

            Utils.OpenConnection();

            string sql = CreateSql();

            OleDbCommand dataSetCommand = new OleDbCommand(sql, AccessDatabase.Connection);
            OleDbDataReader read = dataSetCommand.ExecuteReader();
            // Only the first row is read; the query is keyed by factorId.
            read.Read();
            string address = read[StringTable.GetText(153076)].ToString();
            // When the second address column is non-empty, it goes in front of the first, with a
            // separator text between them.
            if (read[StringTable.GetText(120488)].ToString() != "") address = read[StringTable.GetText(120488)].ToString() + StringTable.GetText(3554) + address;
            string custorm = PrintTemplates.BuildAddressLine(address, read[StringTable.GetText(196326)].ToString(), read[StringTable.GetText(120442)].ToString(), read[StringTable.GetText(196396)].ToString(), PrintTypes.A5);

            string[] s = new string[titles.Count];
            s[0] = read[StringTable.GetText(443404)].ToString() ;
            s[1] = Utils.ToNumberString(Double.Parse(read[StringTable.GetText(194566)].ToString()),true);
            s[2] = read[StringTable.GetText(441538)].ToString() ;
            // Divides the total-prefixed column by the same column used in s[1]; for example, 1200
            // over 3 gives 400. The formatted text is then checked against two table texts and, if
            // it contains either, replaced by a fixed text.
            s[3] = Utils.ToNumberString(Double.Parse(read[total + StringTable.GetText(195342)].ToString()) / Double.Parse(read[StringTable.GetText(194566)].ToString()),true );
            if (s[3].Contains(StringTable.GetText(445666)))
            {
                s[3] = StringTable.GetText(2362);
            }
            else if (s[3].Contains(StringTable.GetText(445676)))
            {
                s[3] = StringTable.GetText(445696);
            }
            s[4] = Utils.ToNumberString(Double.Parse(read[total + StringTable.GetText(195342)].ToString()),true);
            // When this column is empty, s[5] and s[6] are both left empty and the paired column
            // is not parsed.
            if (read[StringTable.GetText(443316)].ToString() != "")
            {
                s[5] = read[StringTable.GetText(443316)].ToString();
                s[6] = Utils.ToNumberString(Double.Parse(read[StringTable.GetText(443370)].ToString()),true);
            }
            else
            {
                s[5] = "";
                s[6] = "";
            }
            // i and j advance together, so str ends up an element-by-element copy of s.
            int i = 0;
            string[] str = new string[titles.Count];
            for (int j = 0; j < titles.Count; j++)
            {
                str[i] = s[j];
                i++;
            }
            details.Add(str);
            // Footer order is the formatted date, the address line, then two more columns. The
            // date column also carries the total prefix.
            footers.Add(DateFormatter.FormatDateByLanguage(DateTime.Parse(read[total + StringTable.GetText(445596)].ToString())));
            footers.Add(custorm);
            footers.Add(read[StringTable.GetText(153556)].ToString());
            footers.Add(read[total + StringTable.GetText(445654)].ToString());
            read.Close();

            AccessDatabase.Connection.Close();

            // Layout 1 passes the paper flag; layout 2 builds without it.
            if (isA5 == 1)
            {
                webBrowser.DocumentText = ReceiptBuilder.BuildReportText(preCurrencyTitle, titles, details, a5, headers, footers);
            }
            else
            {
                webBrowser.DocumentText = ReceiptBuilder.BuildPrintDocument(preCurrencyTitle, titles, details, headers, footers);
            }
        }
        /// <summary>
        /// The print, preview and page-setup buttons use the browser's own dialogs on the current
        /// document.
        /// </summary>
        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        private void printPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        private void pageSetupToolStripButton_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPageSetupDialog(); 
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void paperToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every paper change, including the one made during Load.
            _Preview();
        }


        private void exportToPdfToolStripButton_Click(object sender, EventArgs e)
        {
            // An empty DocumentText means no preview has been built yet, so an error box is shown
            // instead of exporting.
            if (webBrowser.DocumentText == "") MessageBoxFa.Show(StringTable.GetText(441616), StringTable.GetText(21844), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            else Utils.ExportPdf(webBrowser);
        }
        /// <summary>
        /// Resets all four lists and fills titles and headers for layouts 1 and 2; any other layout
        /// leaves them empty. Each layout adds seven titles, matching the seven values _Preview
        /// writes, and four headers. The second header depends on whether the document is a buy
        /// document.
        /// </summary>
        private void CreateStringData()
        {
            titles = new List<string>();
            headers = new List<string>();
            footers = new List<string>();
            details = new List<string[]>();
            if (isA5 == 1)
            {
                titles.Add(StringTable.GetText(150892));
                titles.Add(StringTable.GetText(206860));
                titles.Add(StringTable.GetText(206840));
                titles.Add(StringTable.GetText(151522));
                titles.Add(StringTable.GetText(222826));
                titles.Add(StringTable.GetText(206888));
                titles.Add(StringTable.GetText(206914));

                headers.Add(StringTable.GetText(8590));
                if (docType == DocTypes.BuyFactor)
                {
                    headers.Add(StringTable.GetText(627814));
                }
                else
                {
                    headers.Add(StringTable.GetText(627830));
                }
                headers.Add(StringTable.GetText(153646));
                headers.Add(StringTable.GetText(8082));
            }
            else if (isA5 == 2)
            {
                titles.Add(StringTable.GetText(11572));
                titles.Add(StringTable.GetText(206860));
                titles.Add(StringTable.GetText(206840));
                titles.Add(StringTable.GetText(8362));
                titles.Add(StringTable.GetText(8004));
                titles.Add(StringTable.GetText(222898));
                titles.Add(StringTable.GetText(206914));

                headers.Add(StringTable.GetText(7944));
                if (docType == DocTypes.BuyFactor)
                {
                    headers.Add(StringTable.GetText(7984));
                }
                else
                {
                    headers.Add(StringTable.GetText(7962));
                }
                headers.Add(StringTable.GetText(627848));
                headers.Add(StringTable.GetText(8082));
            }
        }
        /// <summary>
        /// 封装发票SQL语句
        /// </summary>
        private string CreateSql()
        {
            // Fixed table fragments with total between each pair, ending with the numeric id. The
            // column names read in _Preview rely on this text.
            string sql =
                StringTable.GetText(194688) + total
                + StringTable.GetText(627866) + total
                + StringTable.GetText(628520) + total
                + StringTable.GetText(557292) + total
                + StringTable.GetText(628584) + total
                + StringTable.GetText(628738) + total
                + StringTable.GetText(628906) + total
                + StringTable.GetText(195298) + factorId.ToString();
            return sql;
        }

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Disposes designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and a browser filling the rest of the form, and wires the button,
        /// combo box and Load handlers. The combo box gets exactly two entries, which Load and
        /// _Preview address as index 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorECPrintForm));
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.paperToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.exportToPdfToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.Image = Properties.Resources.PrintPreview;
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripButton.Name = StringTable.GetText(411706);
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(87, 22);
            this.printPreviewToolStripButton.Text = StringTable.GetText(442006);
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = StringTable.GetText(3080);
            this.webBrowser.Size = new System.Drawing.Size(734, 387);
            this.webBrowser.TabIndex = 6;
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Image = Properties.Resources.Print;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = StringTable.GetText(442068);
            this.printToolStripButton.Size = new System.Drawing.Size(49, 22);
            this.printToolStripButton.Text = StringTable.GetText(442112);
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // pageSetupToolStripButton
            // 
            this.pageSetupToolStripButton.Image = Properties.Resources.PageSetup;
            this.pageSetupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageSetupToolStripButton.Name = StringTable.GetText(411772);
            this.pageSetupToolStripButton.Size = new System.Drawing.Size(101, 22);
            this.pageSetupToolStripButton.Text = StringTable.GetText(441978);
            this.pageSetupToolStripButton.Click += new System.EventHandler(this.pageSetupToolStripButton_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.pageSetupToolStripButton,
            this.toolStripSeparator1,
            this.paperToolStripComboBox,
            this.exportToPdfToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = StringTable.GetText(411636);
            this.toolStrip.Size = new System.Drawing.Size(734, 25);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = StringTable.GetText(411636);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.GetText(431332);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // paperToolStripComboBox
            // 
            this.paperToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paperToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.paperToolStripComboBox.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperToolStripComboBox.Items.AddRange(new object[] {
            StringTable.GetText(2302),
            StringTable.GetText(3168)});
            this.paperToolStripComboBox.Name = StringTable.GetText(442150);
            this.paperToolStripComboBox.Size = new System.Drawing.Size(100, 25);
            this.paperToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.paperToolStripComboBox_SelectedIndexChanged);
            // 
            // exportToPdfToolStripButton
            // 
            this.exportToPdfToolStripButton.Image = Properties.Resources.ExportPdf;
            this.exportToPdfToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportToPdfToolStripButton.Name = StringTable.GetText(412326);
            this.exportToPdfToolStripButton.Size = new System.Drawing.Size(92, 22);
            this.exportToPdfToolStripButton.Text = StringTable.GetText(442300);
            this.exportToPdfToolStripButton.Click += new System.EventHandler(this.exportToPdfToolStripButton_Click);
            // 
            // FactorECPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 412);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(27296))));
            this.Name = StringTable.GetText(629046);
            this.Text = StringTable.GetText(629078);
            this.Load += new System.EventHandler(this.FinanceECPrintForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
