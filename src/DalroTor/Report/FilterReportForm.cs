/*
 * Builds a report from the Generalekh table and shows it as HTML in the embedded browser, with
 * user-chosen columns and a two-level sort order. On load, every column is checked, the two sort
 * combos are filled from the column list, saved sort and hidden-column settings keyed by the
 * form's Text are applied, and the report is built. ReFillReport is the only place that queries
 * the database. It formats each row into nine fixed slots, keeps only the checked ones, and stores
 * headers and rows in HeaderName and RowsValue, which the Excel export reuses. Printing and PDF
 * export work from the browser's current document instead.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace DalroTor.Report
{
    public partial class FilterReportForm : ValdaLor.Forms.LocalForm
    {
       /// <summary>
       /// Headers of the last built report, replaced on each successful ReFillReport; each array in
       /// RowsValue has one entry per header, in the same order.
       /// </summary>
       private List<string> HeaderName = new List<string>();
        private List<string[]> RowsValue = new List<string[]>();
        private List<ReportRow> reportRows1 = new List<ReportRow>();
        private List<ReportRow> reportRows2 = new List<ReportRow>();
        private List<ReportRow> reportRows3 = new List<ReportRow>();
        private bool asc1 = true;
        private bool asc2 = true;
        /// <summary>
        /// Database column names used by GetFiled and ReFillReport. Amount and CommissionRate are
        /// written inline rather than listed here, so index 4 is MondReceived and index 5 is
        /// Commission.
        /// </summary>
        string[] fieldName = new string[]{"TrnDate", "TankRef", "Written", "Price", "MondReceived", "Commission"};

        /// <summary>
        /// Setting this also swaps the Level1Sort image (SSDown for ascending, SSUp for descending)
        /// and its tooltip, so the button shows the direction getGripSTring will use.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return asc1; }
            set
            {
                asc1 = value;
                Level1Sort.Image = value ? DalroTor.Properties.Resources.SSDown : DalroTor.Properties.Resources.SSUp;
                ToolTip.SetToolTip(Level1Sort, value ? "صعودی" : "نزولی");
            }
        }

        /// <summary>
        /// Same as Level1Ascending, for the second sort key and the Level2Sort button.
        /// </summary>
        protected bool Level2Ascending
        {
            get { return asc2; }
            set
            {
                asc2 = value;
                Level2Sort.Image = value ? DalroTor.Properties.Resources.SSDown : DalroTor.Properties.Resources.SSUp;
                ToolTip.SetToolTip(Level2Sort, value ? "صعودی" : "نزولی");
            }
        }

        public FilterReportForm()
        {
            InitializeComponent();


            ControlTools.SetFormFont(this);


            Utils.EditCheckedListCurrency(ref secretaryListBox1);

                CredetPen.Font = ControlTools.GetSoftwareFont();
            FilterTable.Font = Utils.DisplayData.SoftwareFont;
            
        }



        /// <summary>
        /// Order matters: items must be checked and the combos filled before SetSortStatus looks up
        /// saved names and unchecks hidden columns, and the report is built last.
        /// </summary>
        private void FilterReportForm_Load(object sender, EventArgs e)
        {
            // PaperSize 1 selects the second paper entry and 2 the first; any other value leaves
            // no selection, which ReFillReport treats the same as index 0.
            if (Utils.DisplayData.PaperSize == 1)
            {
                PaperComboBox.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                PaperComboBox.SelectedIndex = 0;
            }

            for (int i = 0; i < secretaryListBox1.Items.Count; i++)
            {
                secretaryListBox1.SetItemChecked(i, true);

                // Item 0 is the row-number column, which has no database field, so it is kept out
                // of both combos; combo index n therefore matches list item n+1.
                if (i != 0)
                {
                    comboBox1.Items.Add(secretaryListBox1.Items[i]);
                    comboBox2.Items.Add(secretaryListBox1.Items[i]);
                }
            }


            CustomSort cs = CustomSort.Get(this.Text);
            List<CustomShow> clist= CustomShow.GetList(this.Text);
            SetSortStatus(cs, clist);

            ReFillReport();



        }




      

        /// <summary>
        /// Applies a saved sort (or the defaults) to both combos and both direction buttons, and
        /// hides the saved columns when the saved record asks for it.
        /// </summary>
        private void SetSortStatus(CustomSort cs, List<CustomShow> clist)
        {
            // Defaults when nothing is saved: combo indexes 1 and 2 are list items 2 and 3, which
            // GetFiled maps to TankRef and Written, both ascending.
            int i1 = 1;
            int i2 = 2;
            bool a1=true;
            bool a2=true;
            if (cs != null)
            {
                // A saved name no longer present in the combo keeps the default index rather than
                // leaving the combo empty.
                int i = comboBox1.Items.IndexOf(cs.Level1Name);
                if (i >= 0)
                {
                    i1 = i;
                }
                a1 = cs.Level1Asc;

                i = comboBox2.Items.IndexOf(cs.Level2Name);
                if (i >= 0)
                {
                    i2 = i;
                }
                a2 = cs.Level2Asc;

                // Only unchecks items; it relies on every item already being checked, as Load does
                // beforehand.
                if (cs.UseCustomShow)
                {
                    foreach (CustomShow show in clist)
                    {
                        i = secretaryListBox1.Items.IndexOf(show.ColumnNameFa);
                        if (i >= 0)
                        {
                            secretaryListBox1.SetItemChecked(i, false);
                        }
                    }

                }
            }
            comboBox1.SelectedIndex = i1;
            Level1Ascending = a1;
            comboBox2.SelectedIndex = i2;
            Level2Ascending = a2;
        }


        /// <summary>
        /// Builds the ORDER BY clause from the two combo texts. Example: first key shown as Price
        /// and descending, second key Amount ascending, gives " Order BY Price Desc ,Amount".
        /// </summary>
        private string getGripSTring()
        {
            string value = " Order BY ";

            value += GetFiled(comboBox1.Text);
            if (!Level1Ascending)
            {
                value += " Desc ";
            }
            value += ",";
            value += GetFiled(comboBox2.Text);
            if (!Level2Ascending)
            {
                value += " Desc ";
            }
            return value;


        }


      


        private void ToolStripPrint_Click(object sender, EventArgs e)
        {
            RptResult.ShowPrintDialog();
        }





        private void ToolStripPrintView_Click(object sender, EventArgs e)
        {
            RptResult.ShowPrintPreviewDialog();
        }

        private void ToolStripPageSetting_Click(object sender, EventArgs e)
        {
            RptResult.ShowPageSetupDialog();
        }


       
        /// <summary>
        /// Shared by the side button and the toolbar refresh button.
        /// </summary>
        private void CredetPen_Click(object sender, EventArgs e)
        {
            ReFillReport();
            
        }




        private void ReFillReport()
        {
       

            int chekedCount = secretaryListBox1.CheckedItems.Count;
            // With nothing checked, a message is shown and the previous report, headers and rows
            // stay as they were.
            if (chekedCount == 0)
            {
                MessageBoxFa.Show("هیچ عنوانی جهت گنجانده شدن در گزارشی وجود ندارد", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            HeaderName = new List<string>();
            RowsValue = new List<string[]>();

            string Abbreviation =  "Generalekh";
            bool IsDescending = true;

            
            // The flag passed to the report builder is true unless the second paper entry is
            // selected.
            if (PaperComboBox.SelectedIndex == 1)
            {
                IsDescending = false;
            }

            foreach (object item in secretaryListBox1.CheckedItems)
            {
                HeaderName.Add(item.ToString());
            }

            // The shared Common.AccessDatabase.connection is opened here and closed once reading
            // ends.
            Utils.OpenConnection();

            // For example, with the default sort this becomes "Select * From Generalekh Order BY
            // TankRef,Written".
            string cmdstr = "Select * From " + Abbreviation + getGripSTring();

            OleDbCommand cmd = new OleDbCommand(cmdstr, Common.AccessDatabase.connection);

            OleDbDataReader dr = cmd.ExecuteReader();



            // Row numbers start at 1 and follow the sorted order returned by the query.
            int index = 0;
            while (dr.Read())
            {
                index++;

                // Slot i always holds the value for list item i whatever is checked, so the slot
                // positions must stay in step with the list box items.
                string[] strFlds = new string[secretaryListBox1.Items.Count];
                
                strFlds[0] = index.ToString();

                strFlds[1] = dr[fieldName[0]].ToString();
                // double.Parse throws on a non-numeric value in these columns, which aborts the
                // whole refill; a null value is left blank. Only Amount and CommissionRate are
                // guarded against non-numeric values and left blank instead.
                strFlds[2] = dr[fieldName[1]] is DBNull ? "" : Utils.ToNumberString(double.Parse(dr[fieldName[1]].ToString()), true);
                strFlds[3] = dr[fieldName[2]] is DBNull ? "" : double.Parse(dr[fieldName[2]].ToString()).ToString("N0");
                strFlds[4] = dr["Price"] is DBNull ? "" : Utils.ToNumberString(double.Parse(dr["Price"].ToString()), true);

                try
                {
                    double amount = double.Parse(dr["Amount"].ToString());
                    strFlds[5] = amount.ToString("N0");
                }
                catch
                {
                    strFlds[5] = "";
                }

                strFlds[6] = dr["MondReceived"] is DBNull ? "" : Utils.ToNumberString(double.Parse(dr["MondReceived"].ToString()), true);

                try
                {
                    double toJam = double.Parse(dr["CommissionRate"].ToString());
                    strFlds[7] = toJam.ToString("N0");
                }
                catch
                {
                    strFlds[7] = "";
                }
                // Commission is shown as the raw database text, with no number formatting.
                strFlds[8] = dr[fieldName[5]].ToString();

                // Copies only the checked slots, in list order. Example: with items 0, 2 and 4
                // checked, the row becomes row number, TankRef value, Price value.
                int index2 = 0;
                string[] strFlds2 = new string[HeaderName.Count];
                for (int i = 0; i < secretaryListBox1.Items.Count; i++)
                {
                    if (secretaryListBox1.GetItemChecked(i))
                    {
                        strFlds2[index2] = strFlds[i];
                        index2++;

                    }
                    
                }

                RowsValue.Add(strFlds2);
            }

            dr.Close();
            Common.AccessDatabase.connection.Close();


            RptResult.Refresh();
            // The HTML goes straight into the browser, which printing and PDF export later read
            // from.
            RptResult.DocumentText = App.Receipts.ReceiptBuilder.BuildPrintableReport(Abbreviation, HeaderName,
                RowsValue, null, IsDescending, null, null);
        }

        private void ToolStripExportExcel_Click(object sender, EventArgs e)
        {
            // Exports HeaderName and RowsValue, so the file reflects the last refill, not any
            // column changes made since.
            if (RptResult.DocumentText == "" || HeaderName.Count == 0)
            {
                MessageBoxFa.Show("ابتدا گزارشی جهت چاپ ایجاد کنید", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Utils.ExportExcel(saveFileDialog.FileName, HeaderName, RowsValue);
            }
        }


        private void ToolStripExportPdf_Click(object sender, EventArgs e)
        {
            if (RptResult.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارشی جهت چاپ ایجاد کنید", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            // Works from the browser's current document, so it needs no stored headers.
            Utils.ExportPdf(RptResult);



        }

        /// <summary>
        /// Toggles the filter panel and swaps the button image to show which action the next click
        /// performs.
        /// </summary>
        private void expandToolStripButton_Click(object sender, EventArgs e)
        {
            if (SplitContainer1.Panel1Collapsed)
            {
                SplitContainer1.Panel1Collapsed = false;
                SplitContainer1.Panel1.Show();
                expandToolStripButton.Image = DalroTor.Properties.Resources.Hide;
            }
            else
            {
                SplitContainer1.Panel1Collapsed = true;
                SplitContainer1.Panel1.Hide();
                expandToolStripButton.Image = DalroTor.Properties.Resources.Show;
            }
        }

        /// <summary>
        /// Reaches the form before the focused control because KeyPreview is set. The shortcuts are
        /// Ctrl+R refresh, P print, Q preview, X Excel, T PDF.
        /// </summary>
        private void SecretaryReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                ReFillReport();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                RptResult.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                RptResult.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ToolStripExportExcel_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                ToolStripExportPdf_Click(sender, e);
            }
        }


        /// <summary>
        /// Changes to the checks take effect only at the next refill.
        /// </summary>
        private void CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < secretaryListBox1.Items.Count; i++)
            {
                secretaryListBox1.SetItemChecked(i, true);
            }
        }




        private void CheckReset_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < secretaryListBox1.Items.Count; i++)
            {
                secretaryListBox1.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Restores the saved column visibility: checks everything, then unchecks the saved hidden
        /// columns. Unlike SetSortStatus, it ignores UseCustomShow, and it changes neither the sort
        /// nor the report.
        /// </summary>
        private void normalReport_Click(object sender, EventArgs e)
        {
            List<CustomShow> cList = CustomShow.GetList(this.Text);

            for (int i = 0; i < secretaryListBox1.Items.Count; i++)
            {
                secretaryListBox1.SetItemChecked(i, true);

            }

            foreach (CustomShow cshow in cList)
            {
                int i = secretaryListBox1.Items.IndexOf(cshow.ColumnNameFa);
                if (i >= 0)
                {
                    secretaryListBox1.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort keys, directions and hidden columns under the form's Text. It
        /// inserts a new sort record when none exists, and otherwise updates the existing one under
        /// its ID.
        /// </summary>
        private void saveSortCustomShow_Click(object sender, EventArgs e)
        {
            CustomSort cs = CustomSort.Get(this.Text);
            // ID 0 is a placeholder; it is replaced by the inserted ID or the existing record's ID
            // below.
            CustomSort cNew = new CustomSort(0, this.Text);
            cNew.Level1Name = comboBox1.Text;
            cNew.Level1Asc = Level1Ascending;
            cNew.Level2Name = comboBox2.Text;
            cNew.Level2Asc = Level2Ascending;
            // Always true on save, so a saved column list is applied on the next load.
            cNew.UseCustomShow = true;

            if (cs == null)
            {
                cNew.ID = CustomSort.Insert(cNew);
            }
            else
            {
                cNew.ID = cs.ID;
                CustomSort.Update(cNew);
            }


            // Only unchecked items are recorded; with every item checked, the saved list is empty.
            List<CustomShow> csList = new List<CustomShow>();
            for (int i = 0; i < secretaryListBox1.Items.Count; i++)
            {
                if (secretaryListBox1.GetItemChecked(i))
                {
                }
                else
                {
                    CustomShow csNew = new CustomShow();
                    csNew.FormName = this.Text;
                    csNew.ColumnNameFa = (string)secretaryListBox1.Items[i];
                    csList.Add(csNew);
                }
            }

            CustomShow.InsertGroup(this.Text, csList);

            


            MessageBoxFa.Show("تنظیمات موارد نمایش گزارش و مرتب سازی ذخیره گردید", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void Level1Sort_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }

        private void Level2Sort_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }


       /// <summary>
       /// Maps a displayed column name to its database column. Any other name, such as the
       /// row-number item, yields an empty string.
       /// </summary>
       public string GetFiled(string name)
        {

            string filed = "";


            switch (name)
            {
                case "تاریخ": filed = fieldName[0]; break;
                case "کلید رزرو": filed = fieldName[1]; break;
                case "کتبی": filed = fieldName[2]; break;
                case "قیمت": filed = fieldName[3]; break;
                case "مبلغ": filed = "Amount"; break;
                case "مبلغ نقد": filed = fieldName[4]; break;
                case "نرخ کارمزد": filed = "CommissionRate"; break;
                case "کارمزد": filed = fieldName[5]; break;
            }
            return filed;



        }


        /// <summary>
        /// Pairs an Id with display Text; ToString returns Text, so a list control holding it shows
        /// the Text.
        /// </summary>
        private struct ReportRow
        {
            public int Id;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

    }
}
