/*
 * Lists buy records from ViewFactorBuyEC for a chosen DocDate range in a ListView, and opens add,
 * edit, detail, print, Excel-import and SMS dialogs for them. ShowInformation reads the view into
 * both _items, the master copy, and lst; Find then filters lst from _items by text without going
 * back to the database. Each row's Tag holds its BuyECID, which the edit, delete, detail and print
 * handlers read from the selected rows, so those buttons and their shortcuts are only live while a
 * row is selected. Database work opens the shared AccessDatabase connection through
 * Utils.OpenConnection and closes it when done, and the list is reloaded after add, edit or detail
 * dialogs return OK and after the Excel wizard closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Common;
using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Classes;
using PersianDateUtilities;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.Factor
{
    using StringTable = global::StringTable.StringTable;

    /// <summary>
    /// List window for buy records: owns the filter toolbar, the action toolbar and the grid, and
    /// keeps the loaded rows so text search can rerun without a query.
    /// </summary>
    public class BuyECListForm : LocalForm
    {
        #region VARIABLE

        /// <summary>
        /// Every row loaded by the last ShowInformation call, in query order; Find copies from here
        /// into lst, so the same ListViewItem instances move between the two.
        /// </summary>
        List<ListViewItem> _items;
        /// <summary>
        /// Messages built for one SMS send; cleared at the start of each send so earlier selections
        /// do not carry over.
        /// </summary>
        List<SMSMessage> _numbers;

        private System.ComponentModel.IContainer components = null;
        private ColumnHeader colDate;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblCountTitle;
        private ToolStripStatusLabel lblCount;
        private ColumnHeader colCount;
        private ColumnHeader colPrice;
        private ToolStripTextBox textBox;
        private ToolStrip tsFilter;
        private ToolStripLabel lblSearch;
        private ToolStripButton btnFilter;
        private ColumnHeader colID;
        private ToolStrip tsMain;
        private ToolStripButton btmnNew;
        private ToolStripButton btmnUpdate;
        private ToolStripButton btmnDelete;
        private ListView lst;
        private ToolStripButton btmnPrint;
        private ColumnHeader colCustomerName;
        private ToolStripLabel lblFromDate;
        private ToolStripLabel lblToDate;
        private ToolStripLabel lblPeriod;
        private ToolStripComboBox tsdLocal;
        private ColumnHeader colUnitPrice;
        private ColumnHeader colStaff;
        private ToolStripButton btmnPrint2;
        private ToolStripEasyDateTime tsdtFromDt;
        private ToolStripEasyDateTime tsdtToDt;
        private ToolStripButton btmnPrintSetting;
        private ColumnHeader colName;
        private ColumnHeader colCustomerCode;
        private ToolStripButton btmnDetails;
        private ColumnHeader colFactor;
        private ColumnHeader colPostPrice;
        private ColumnHeader colSerial;
        private ToolStripButton btmnExcel;
        private ToolStripButton btmnSMS;
        private ToolStripButton tsbSearch;
        private ToolStripLabel lblSearchHint;
        private ToolStripButton btnAutoSize;
        private ToolStripButton btnToolbar;

        #endregion

        #region CONSTRACTOR

        /// <summary>
        /// Lists are created after InitializeComponent so the Load handler and every reload can
        /// clear them.
        /// </summary>
        public BuyECListForm()
        {
            InitializeComponent();
            _items = new List<ListViewItem>();
            _numbers = new List<SMSMessage>();
            ControlTools.SetFormFont(this);
            // ControlTools only adjusts tsMain's images when ToolbarImageSize is 1.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(tsMain);
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Sets the default range before the first load: From is seven days before today and To is
        /// today, e.g. a 10th-of-the-month start gives the 3rd to the 10th.
        /// </summary>
        private void BuyECListForm_Load(object sender, EventArgs e)
        {
            // Index 0 is ignored by tsdlocal_SelectedIndexChanged, so this selects the first entry
            // without overwriting the dates set next.
            tsdLocal.SelectedIndex = 0;
            tsdtFromDt.Value = DateTime.Today.AddDays(-7);
            tsdtToDt.Value = DateTime.Today;
            // With DateLanguage 1 both pickers drop the Persian format that the designer turns on.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                tsdtFromDt.UsePersianFormat = false;
                tsdtToDt.UsePersianFormat = false;
            }
            ShowInformation();
            Utils.EditListViewCurrency(ref lst);
        }

        /// <summary>
        /// Exactly six buttons depend on a selection; New, print setting and Excel stay enabled
        /// regardless.
        /// </summary>
        private void dello_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lst.SelectedItems.Count > 0)
            {
                btmnUpdate.Enabled = true;
                btmnDelete.Enabled = true;
                btmnPrint.Enabled = true;
                btmnPrint2.Enabled = true;
                btmnDetails.Enabled = true;
                btmnSMS.Enabled = true;
            }
            else
            {
                btmnUpdate.Enabled = false;
                btmnDelete.Enabled = false;
                btmnPrint.Enabled = false;
                btmnPrint2.Enabled = false;
                btmnDetails.Enabled = false;
                btmnSMS.Enabled = false;
            }
        }

        /// <summary>
        /// The first header click creates the comparer for that column; later clicks pass the new
        /// column to the same comparer instead of replacing it, then Sort reapplies it.
        /// </summary>
        private void lst_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (lst.ListViewItemSorter == null)
            {
                lst.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)lst.ListViewItemSorter).UpdateComparer(e.Column);
            }
            lst.Sort(); // sorted data
        }

        /// <summary>
        /// When SearchCount is positive and more rows are loaded than it allows, typing does not
        /// filter; the user has to press tsbSearch, which ShowInformation makes visible in exactly
        /// that case.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0)
            {
                if (_items.Count > Utils.DisplayData.SearchCount)
                {
                    return;
                }
                else
                {
                    Find();
                }
            }
            else
            {
                Find();
            }
        }

        /// <summary>
        /// Bound to tsbSearch; the list is hidden while Find re-adds items so it is not redrawn for
        /// each one.
        /// </summary>
        private void btFind_Click(object sender, EventArgs e)
        {
            lst.Visible = false;
            Find();
            lst.Visible = true;
        }

        /// <summary>
        /// Bound to btnFilter: reloads with the current dates, then clears the search text, which
        /// fires textBox_TextChanged and may run Find over the fresh rows.
        /// </summary>
        private void bt_CleareClick(object sender, EventArgs e)
        {
            ShowInformation();
            textBox.Text = "";
        }

        private void btmnNew_Click(object sender, EventArgs e)
        {
            BuyECAddForm frm = new BuyECAddForm(0, "BuyECAddForm");
            if(frm.ShowDialog() == DialogResult.OK)
            {
                this.ShowInformation();
            }
        }

        /// <summary>
        /// Also bound to lst.DoubleClick; reads only the first selected row's Tag and reloads after
        /// the dialog returns OK.
        /// </summary>
        private void btmnUpdate_Click(object sender, EventArgs e)
        {
            int BuyECID = (int)lst.SelectedItems[0].Tag;
            BuyECAddForm frm = new BuyECAddForm(BuyECID, "BuyECUpdateForm");
            if(frm.ShowDialog() == DialogResult.OK)
            {
                this.ShowInformation();
            }
        }

        /// <summary>
        /// Deletes every selected row, one DELETE per BuyECID taken from the row's Tag, over one
        /// open connection, then reloads so the list matches the table.
        /// </summary>
        private void btmnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("آیا مطمئن به حذف می باشید؟", "پیغام برنامه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                for (int i = 0; i < lst.SelectedItems.Count; i++)
                {
                    int ID = (int)lst.SelectedItems[i].Tag;
                    string comandtext = "DELETE FROM BuyEC WHERE ID=" + ID.ToString();
                    AccessDatabase.ExecuteNonQuery2(comandtext);
                }
                AccessDatabase.connection.Close();
                this.ShowInformation();
            }
        }

        /// <summary>
        /// Prints the first selected record through FactorECPrintForm with 1 as its second
        /// argument; smnuPrinter_Click passes 2 instead.
        /// </summary>
        private void duPrinter_Click(object sender, EventArgs e)
        {
            int ID = (int)lst.SelectedItems[0].Tag;
            FactorECPrintForm frm = new FactorECPrintForm(ID, 1, DocTypes.BuyFactor);
            frm.ShowDialog();
        }

        private void btmnCleare_Click(object sender, EventArgs e)
        {
            ShowInformation();
        }

        /// <summary>
        /// A period choice above index 0 only fills both pickers from Utils.SetDates; nothing
        /// reloads until btnFilter is pressed.
        /// </summary>
        private void tsdlocal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsdLocal.SelectedIndex > 0)
            {
                DateTime? firstDate = DateTime.Today;
                DateTime? lastDate = DateTime.Today;
                Utils.SetDates(tsdLocal.SelectedIndex, ref firstDate, ref lastDate);
                tsdtFromDt.Value = firstDate;
                tsdtToDt.Value = lastDate;
            }
        }

        private void smnuPrinter_Click(object sender, EventArgs e)
        {
            int ID = (int)lst.SelectedItems[0].Tag;
            FactorECPrintForm frm = new FactorECPrintForm(ID, 2, DocTypes.BuyFactor);
            frm.ShowDialog();
        }

        private void settingPrinter_Click(object sender, EventArgs e)
        {
            Setting.PrintSettingForm frm = new DalroTor.Setting.PrintSettingForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control; F5 clears the
        /// search text before reloading so the full range is shown.
        /// </summary>
        private void BuyECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            #region Global
            if (e.KeyCode == Keys.F5)
            {
                textBox.Text = "";
                ShowInformation();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                btmnNew_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                settingPrinter_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                btmnExcel_Click(sender, e);
            }
            #endregion

            #region Local Event
            // These shortcuts call handlers that read SelectedItems[0], so they are only
            // dispatched while a row is selected.
            if (lst.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    btmnUpdate_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    btmnDelete_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.P)
                {
                    duPrinter_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    smnuPrinter_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    btmnDetails_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    btmnSMS_Click(sender, e);
                }
            }
            #endregion
        }

        /// <summary>
        /// Same dialog class as edit, told by its name argument to show details; an OK result still
        /// triggers a reload.
        /// </summary>
        private void btmnDetails_Click(object sender, EventArgs e)
        {
            int BuyECID = (int)lst.SelectedItems[0].Tag;
            BuyECAddForm frm = new BuyECAddForm(BuyECID, "BuyECShowDetailForm");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ShowInformation();
            }
        }

        /// <summary>
        /// Two header rows of nine texts, then nine fields in the same order; AddInSQLDB reads each
        /// imported row's Values by that position, 0 through 8.
        /// </summary>
        private void btmnExcel_Click(object sender, EventArgs e)
        {
            string[,] tableColumn = new string[,] { { 
                StringTable.GetText(151348), StringTable.GetText(627814), StringTable.GetText(8590), StringTable.GetText(11572), StringTable.GetText(206860), StringTable.GetText(627436), StringTable.GetText(627376), StringTable.GetText(206914), StringTable.GetText(152384) }, { 
                StringTable.GetText(649102), StringTable.GetText(430112), StringTable.GetText(649118), StringTable.GetText(575454), StringTable.GetText(649142), StringTable.GetText(649152), StringTable.GetText(69108), StringTable.GetText(649168), "" } };
            // AddInSQLDB is the callback the wizard gets for writing the imported rows.
            ExcelData excelData = new ExcelData(tableColumn, AddInSQLDB);
            excelData.Fields.Add(new ExcelField(StringTable.GetText(151348), false, StringTable.GetText(155788), null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(627814), false, StringTable.GetText(155788), null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(8590), false, StringTable.GetText(649178), null, ExcelDataType.Date, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(11572), false, StringTable.GetText(649288), null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(206860), false, StringTable.GetText(649368), null, ExcelDataType.Double, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(627436), false, StringTable.GetText(649430), null, ExcelDataType.Double, ""));
            // Fields 6, 7 and 8 pass true where the first six pass false.
            excelData.Fields.Add(new ExcelField(StringTable.GetText(627376), true, StringTable.GetText(649492), null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(206914), true, StringTable.GetText(649638), null, ExcelDataType.Double, ""));
            excelData.Fields.Add(new ExcelField(StringTable.GetText(152384), true, "شرح", null, ExcelDataType.String, ""));
            ExcelImportWizardForm frmImportWizard = new ExcelImportWizardForm(excelData);
            frmImportWizard.ShowDialog();

            // Reloads whether or not anything was imported.
            this.ShowInformation();
        }

        #endregion

        #region Methods

        #region ExcelFormat
        /// <summary>
        /// Writes imported rows one by one, marking each with Insert or Fail and a message; the
        /// method itself returns true even if every row fails.
        /// </summary>
        private static bool AddInSQLDB(List<ExcelRow> items, bool update)
        {
            int staffId = 0;
            int custid = -1;
            int factorid = 0;
            int userId = 0;
            Utils.OpenConnection();
            OleDbDataReader reader;
            int lastId = 0;
            // Reads the current highest ID once; if the scalar query throws, numbering starts
            // after 0.
            string commandtext = StringTable.GetText(80774);
            OleDbCommand cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
            try
            {
                lastId = (int)cmdLastId.ExecuteScalar();
            }
            catch
            {
                // DO NOTHING
            }

            // Rows flagged invalid are skipped and left unmarked; each other row resets its lookup
            // results so a value from the previous row cannot leak in.
            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].IsValid)
                    continue;
                staffId = 0;
                custid = -1;
                factorid = 0;
                userId = 0;
                try
                {
                    // Customer code from field 0, trimmed; no match leaves custid at -1 and fails
                    // the row before the other lookups run.
                    commandtext = StringTable.GetText(649740);
                    cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(592524), ((string)items[i].Values[0]).Trim());
                    reader = cmdLastId.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        custid = (int)reader[StringTable.GetText(72614)];
                    }
                    else
                    {
                        custid = -1;
                    }
                    reader.Close();

                    if (custid == -1)
                    {
                        items[i].AddResult = AddDBResult.Fail;
                        items[i].Desc = "کد مشتری یافت نشد";
                        continue;
                    }

                    // Staff code from field 1, trimmed; 0 after the read means not found and fails
                    // the row.
                    commandtext = StringTable.GetText(649904);
                    cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(159944), ((string)items[i].Values[1]).Trim());
                    reader = cmdLastId.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        staffId = (int)reader[StringTable.GetText(78590)];
                    }
                    reader.Close();
                    if (staffId == 0)
                    {
                        items[i].AddResult = AddDBResult.Fail;
                        items[i].Desc = "کد پرسنل یافت نشد";
                        continue;
                    }

                    // User code from field 3, trimmed and upper-cased; a missing match fails the
                    // row.
                    commandtext = StringTable.GetText(650184);
                    cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(569748), ((string)items[i].Values[3]).Trim().ToUpper());
                    reader = cmdLastId.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        userId = (int)reader[StringTable.GetText(80670)];
                    }
                    reader.Close();
                    if (userId == 0)
                    {
                        items[i].AddResult = AddDBResult.Fail;
                        items[i].Desc = "کد کاربر یافت نشد";
                        continue;
                    }

                    // Field 6 goes through the same query and result column as the user lookup;
                    // unlike the three above, a miss is not a failure and leaves factorid at 0.
                    commandtext = StringTable.GetText(650184);
                    cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(569748), ((string)items[i].Values[6]).Trim().ToUpper());
                    reader = cmdLastId.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        factorid = (int)reader[StringTable.GetText(80670)];
                    }
                    reader.Close();

                    // The new ID is taken before the insert runs, so a row that fails at this
                    // point still uses up its number; e.g. a starting maximum of 40 gives 41, 42
                    // and so on.
                    lastId++;
                    commandtext = StringTable.GetText(624594);
                    cmdLastId = new OleDbCommand(commandtext, AccessDatabase.connection);
                    
                    // OleDb binds parameters by position, not name, so this order has to match the
                    // placeholders in the insert text.
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81400), lastId);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(79176), staffId);
                    // Direct casts: a cell whose value is not a DateTime, double or string as
                    // expected throws here and is caught below as a bad-cell failure.
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81416), ((DateTime)items[i].Values[2]));
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81436), ((double)items[i].Values[5]));
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81458), ((string)items[i].Values[8]));
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(72824), custid);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81478), userId);
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(81502), ((double)items[i].Values[4]));
                    // Without a factor match, a null reference and 0 are stored; with one, its ID
                    // and field 7 are stored.
                    if (factorid == 0)
                    {
                        cmdLastId.Parameters.AddWithValue(StringTable.GetText(81532), System.DBNull.Value);
                        cmdLastId.Parameters.AddWithValue(StringTable.GetText(81562), 0d);
                    }
                    else
                    {
                        cmdLastId.Parameters.AddWithValue(StringTable.GetText(81532), factorid);
                        cmdLastId.Parameters.AddWithValue(StringTable.GetText(81562), ((double)items[i].Values[7]));
                    }

                    // Each inserted row records the logged-in user.
                    cmdLastId.Parameters.AddWithValue(StringTable.GetText(163652), User.CurrentUser.ID);

                    cmdLastId.ExecuteNonQuery();
                    items[i].AddResult = AddDBResult.Insert;
                }
                catch
                {
                    items[i].AddResult = AddDBResult.Fail;
                    items[i].Desc = "خطای عدم صحت سلول، بررسی کنید";
                    continue;
                }
            }
            AccessDatabase.connection.Close();

            return true;
        }
        #endregion

        /// <summary>
        /// Builds one message per record of ViewCustomerFactorBuyEC that belongs to any selected
        /// row's customer code, so the message count can differ from the number of selected rows.
        /// </summary>
        private void btmnSMS_Click(object sender, EventArgs e)
        {
            // The message template is the SMS section whose ID is 37.
            SMSSection section = Array.Find<SMSSection>(AppSession.SmsSections, delegate(SMSSection s)
            {
                return s.ID == 37;
            });
            _numbers.Clear();
            string customers = "";
            // Builds "(CustomerID = a) OR (CustomerID = b) OR " from the selected rows' customer
            // code column.
            for (int i = 0; i < lst.SelectedItems.Count; i++)
            {
                customers += "(CustomerID = " + lst.SelectedItems[i].SubItems[1].Text + ") OR ";
            }
            // Drops the last three characters, "OR ", keeping the space: "(CustomerID = 12) OR "
            // becomes "(CustomerID = 12) ". Needs at least one selected row, which the button and
            // Ctrl+M both require.
            customers = customers.Substring(0, customers.Length - 3);
            Utils.OpenConnection();
            string comandtext = "SELECT * FROM ViewCustomerFactorBuyEC WHERE " + customers;
            OleDbCommand cmd = new OleDbCommand(comandtext, AccessDatabase.connection);
            OleDbDataReader rea = cmd.ExecuteReader();
            while (rea.Read())
            {
                // Each record starts from a fresh copy of the template, then every placeholder is
                // swapped for that record's field; SDATE always gets today.
                string txt = section.Text;
                txt = txt.Replace("NCUST", rea[StringTable.GetText(120488)].ToString());
                txt = txt.Replace("SFAC", rea["DateShamsi"].ToString());
                txt = txt.Replace("NFAC", rea[StringTable.GetText(120568)].ToString());
                txt = txt.Replace(StringTable.GetText(120600), DateFormatter.FormatDateByLanguage((DateTime)rea["DocDate"]));
                txt = txt.Replace(StringTable.GetText(120638), rea["ECPrice"].ToString());
                txt = txt.Replace(StringTable.GetText(609074), rea["ECSerial"].ToString());
                txt = txt.Replace(StringTable.GetText(609098), rea["CustomerID"].ToString());
                txt = txt.Replace(StringTable.GetText(635408), rea[StringTable.GetText(443880)].ToString());
                txt = txt.Replace(StringTable.GetText(635424), rea["ECCount"].ToString());
                txt = txt.Replace(StringTable.GetText(120732), rea["NameStaff"].ToString());
                txt = txt.Replace("SDATE", DateFormatter.FormatDateByLanguage(DateTime.Today));
                // Recipient data come from two table-named fields of the record; the trimmed first
                // one and the built text go into the message.
                _numbers.Add(new SMSMessage(rea[StringTable.GetText(153076)].ToString().Trim(), rea[StringTable.GetText(120442)].ToString(), txt));
            }
            rea.Close();
            AccessDatabase.connection.Close();
            Tools.SMSSendingForm frm = new Tools.SMSSendingForm(_numbers);
            frm.ShowDialog();
        }

        /// <summary>
        /// Case-sensitive substring search over every column after both sides go through
        /// NormalizePersianLetters; a row is added once at its first matching column, e.g. "12"
        /// matches an ID of 112 or a customer code of 12.
        /// </summary>
        private void Find()
        {
            lst.Items.Clear();
            string txt = DateFormatter.NormalizePersianLetters(textBox.Text);
            // Empty search text restores every loaded row in load order.
            if (string.IsNullOrEmpty(txt))
            {
                lst.Items.AddRange(_items.ToArray());
            }
            else
            {
                foreach (var item in _items)
                {
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(txt))
                        {
                            lst.Items.Add(item); break;
                        }
                    }
                }
            }
            lblCount.Text = lst.Items.Count.ToString();

            // Clearing and re-adding items drops the selection, so the selection-bound buttons are
            // turned off to match.
            btmnUpdate.Enabled = btmnDelete.Enabled = btmnPrint.Enabled = btmnPrint2.Enabled = btmnDetails.Enabled = btmnSMS.Enabled = false;
        }

        /// <summary>
        /// Reloads both lists from the view restricted to DocDate between the two pickers, then
        /// reapplies the search text and column sizing.
        /// </summary>
        private void ShowInformation()
        {
            lst.Visible = false;
            DateTime? dtFrom = tsdtFromDt.Value;
            DateTime? dtTo = tsdtToDt.Value;
            lst.Items.Clear();
            _items.Clear();
            Utils.OpenConnection();
            string WhereDate = "SELECT * FROM ViewFactorBuyEC";
            // Utils.GetDateCmd builds the command around the base SELECT using the DocDate column
            // and the two picker values.
            OleDbCommand cmd = Utils.GetDateCmd(WhereDate, "DocDate", dtFrom, dtTo);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // One cell per list column, twelve in the designer order: ID, customer code,
                // customer name, date, name, count, unit price, total price, serial, staff,
                // factor, post price.
                string[] info = new string[lst.Columns.Count];
                info[0] = reader["BuyECID"].ToString();
                info[1] = reader["CustomerID"].ToString();
                info[2] = reader[StringTable.GetText(153076)].ToString();
                info[3] = DateFormatter.FormatDateByLanguage(DateTime.Parse(reader["DocDate"].ToString()));
                info[4] = reader["ECName"].ToString();
                info[5] = Utils.ToNumberStringList((double.Parse(reader["ECCount"].ToString())), false);
                // Unit price is derived as total over count, e.g. 1500 over 3 shows 500; if the
                // formatted text contains either of two table texts it is replaced by a fixed
                // table text.
                info[6] = Utils.ToNumberStringList((double.Parse(reader["ECPrice"].ToString()) / double.Parse(reader["ECCount"].ToString())), true);
                if (info[6].Contains(StringTable.GetText(445666)))
                {
                    info[6] = StringTable.GetText(2362);
                }
                else
                    if (info[6].Contains(StringTable.GetText(445676)))
                    {
                        info[6] = StringTable.GetText(445696);
                    }
                info[7] = Utils.ToNumberStringList(double.Parse(reader["ECPrice"].ToString()), true);
                info[8] = reader["ECSerial"].ToString();
                info[9] = reader["NameStaff"].ToString();
                // Factor and post-price cells are filled only when FactorID is non-empty;
                // otherwise the last two cells stay null.
                if (reader["FactorID"].ToString() != "")
                {
                    info[10] = reader["FactorID"].ToString();
                    info[11] = Utils.ToNumberStringList(double.Parse(reader["PostPrice"].ToString()), false);
                }
                ListViewItem item = new ListViewItem(info);
                // The Tag is what edit, delete, detail and print read back to find the record.
                item.Tag = (int)reader["BuyECID"];
                this._items.Add(item);
                lst.Items.Add(item);
                // For font indexes 2 and 3 the name, serial and factor cells get the software font
                // two points smaller; UseItemStyleForSubItems must be false or WinForms ignores
                // per-cell fonts.
                if (Utils.DisplayData.SoftwareFontIndex == 2 || Utils.DisplayData.SoftwareFontIndex == 3)
                {
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[4].Font = new System.Drawing.Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                    item.SubItems[8].Font = new System.Drawing.Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                    item.SubItems[10].Font = new System.Drawing.Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                }
            }
            reader.Close();
            AccessDatabase.connection.Close();
            lblCount.Text = lst.Items.Count.ToString();
            btmnUpdate.Enabled = btmnDelete.Enabled = btmnPrint.Enabled = btmnPrint2.Enabled = btmnDetails.Enabled = btmnSMS.Enabled = false;
            lst.Visible = true;
            // Above SearchCount rows, live filtering is off, so the explicit search button and its
            // hint are shown instead.
            if (Utils.DisplayData.SearchCount > 0 && _items.Count > Utils.DisplayData.SearchCount)
            {
                tsbSearch.Visible = lblSearchHint.Visible = true;
            }
            else
            {
                tsbSearch.Visible = lblSearchHint.Visible = false;
            }
            // Keeps an active search in effect after a reload instead of showing every row.
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                Find();
            }

            // Columns are auto-sized after each load unless AutoSizeList is 2; btnAutoSize sizes
            // them on demand.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(lst);
        }

        /// <summary>
        /// Shows or hides the action toolbar and switches btnToolbar's icon to match.
        /// </summary>
        private void btmnToolbar_Click(object sender, EventArgs e)
        {
            if (tsMain.Visible)
            {
                tsMain.Visible = false;
                btnToolbar.Image = DalroTor.Properties.Resources.toolbarIcons16_down;
            }
            else
            {
                tsMain.Visible = true;
                btnToolbar.Image = DalroTor.Properties.Resources.toolbarIcons16;
            }
        }

        private void lblLastcolumn_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(lst);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbars and grid and wires their events: TextChanged, tsbSearch, btnFilter,
        /// period combo, column click, selection change and double-click on lst, plus Load and
        /// KeyDown with KeyPreview on; the six selection-bound buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyECListForm));
            this.colDate = new ColumnHeader();
            this.statusStrip = new StatusStrip();
            this.lblCountTitle = new ToolStripStatusLabel();
            this.lblCount = new ToolStripStatusLabel();
            this.colCount = new ColumnHeader();
            this.colPrice = new ColumnHeader();
            this.textBox = new ToolStripTextBox();
            this.tsFilter = new ToolStrip();
            this.lblSearch = new ToolStripLabel();
            this.tsbSearch = new ToolStripButton();
            this.lblSearchHint = new ToolStripLabel();
            this.lblFromDate = new ToolStripLabel();
            this.tsdtFromDt = new ToolStripEasyDateTime();
            this.lblToDate = new ToolStripLabel();
            this.tsdtToDt = new ToolStripEasyDateTime();
            this.lblPeriod = new ToolStripLabel();
            this.tsdLocal = new ToolStripComboBox();
            this.btnFilter = new ToolStripButton();
            this.btnToolbar = new ToolStripButton();
            this.btnAutoSize = new ToolStripButton();
            this.colID = new ColumnHeader();
            this.tsMain = new ToolStrip();
            this.btmnNew = new ToolStripButton();
            this.btmnUpdate = new ToolStripButton();
            this.btmnDelete = new ToolStripButton();
            this.btmnPrint = new ToolStripButton();
            this.btmnPrint2 = new ToolStripButton();
            this.btmnDetails = new ToolStripButton();
            this.btmnSMS = new ToolStripButton();
            this.btmnPrintSetting = new ToolStripButton();
            this.btmnExcel = new ToolStripButton();
            this.lst = new ListView();
            this.colCustomerCode = new ColumnHeader();
            this.colCustomerName = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colUnitPrice = new ColumnHeader();
            this.colSerial = new ColumnHeader();
            this.colStaff = new ColumnHeader();
            this.colFactor = new ColumnHeader();
            this.colPostPrice = new ColumnHeader();
            this.statusStrip.SuspendLayout();
            this.tsFilter.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // colDate
            // 
            this.colDate.Text = StringTable.GetText(8590);
            this.colDate.Width = 100;
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.lblCountTitle,
            this.lblCount});
            this.statusStrip.Location = new Point(0, 361);
            this.statusStrip.Name = StringTable.GetText(12156);
            this.statusStrip.Size = new Size(1138, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = StringTable.GetText(12156);
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.Name = StringTable.GetText(26350);
            this.lblCountTitle.Size = new Size(77, 17);
            this.lblCountTitle.Text = StringTable.GetText(425474);
            // 
            // lblCount
            // 
            this.lblCount.Name = StringTable.GetText(26474);
            this.lblCount.Size = new Size(0, 17);
            // 
            // colCount
            // 
            this.colCount.Text = StringTable.GetText(206860);
            this.colCount.Width = 100;
            // 
            // colPrice
            // 
            this.colPrice.Text = StringTable.GetText(222826);
            this.colPrice.Width = 100;
            // 
            // textBox
            // 
            this.textBox.BorderStyle = BorderStyle.FixedSingle;
            this.textBox.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Name = StringTable.GetText(426654);
            this.textBox.Size = new Size(100, 25);
            this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // tsFilter
            // 
            this.tsFilter.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsFilter.Items.AddRange(new ToolStripItem[] {
            this.lblSearch,
            this.textBox,
            this.tsbSearch,
            this.lblSearchHint,
            this.lblFromDate,
            this.tsdtFromDt,
            this.lblToDate,
            this.tsdtToDt,
            this.lblPeriod,
            this.tsdLocal,
            this.btnFilter,
            this.btnToolbar,
            this.btnAutoSize});
            this.tsFilter.Location = new Point(0, 69);
            this.tsFilter.Name = StringTable.GetText(426582);
            this.tsFilter.Size = new Size(1138, 25);
            this.tsFilter.TabIndex = 8;
            this.tsFilter.Text = StringTable.GetText(426582);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = StringTable.GetText(426606);
            this.lblSearch.Size = new Size(49, 22);
            this.lblSearch.Text = StringTable.GetText(70430);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = DalroTor.Properties.Resources.search16;
            this.tsbSearch.ImageTransparentColor = Color.Magenta;
            this.tsbSearch.Name = StringTable.GetText(426676);
            this.tsbSearch.Size = new Size(65, 22);
            this.tsbSearch.Text = StringTable.GetText(426640);
            this.tsbSearch.Visible = false;
            this.tsbSearch.Click += new EventHandler(this.btFind_Click);
            // 
            // lblSearchHint
            // 
            this.lblSearchHint.Name = StringTable.GetText(426698);
            this.lblSearchHint.Size = new Size(20, 22);
            this.lblSearchHint.Text = StringTable.GetText(426720);
            this.lblSearchHint.Visible = false;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Name = StringTable.GetText(426730);
            this.lblFromDate.Size = new Size(44, 22);
            this.lblFromDate.Text = StringTable.GetText(426764);
            // 
            // tsdtFromDt
            // 
            this.tsdtFromDt.BackColor = SystemColors.Window;
            this.tsdtFromDt.CalendarRightToLeft = RightToLeft.Yes;
            this.tsdtFromDt.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.tsdtFromDt.Font = new Font(StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsdtFromDt.ForeColor = SystemColors.WindowText;
            this.tsdtFromDt.Name = StringTable.GetText(426806);
            this.tsdtFromDt.RightToLeft = RightToLeft.No;
            this.tsdtFromDt.Size = new Size(100, 22);
            this.tsdtFromDt.UsePersianFormat = true;
            // 
            // lblToDate
            // 
            this.lblToDate.Name = StringTable.GetText(426830);
            this.lblToDate.Size = new Size(44, 22);
            this.lblToDate.Text = StringTable.GetText(426864);
            // 
            // tsdtToDt
            // 
            this.tsdtToDt.BackColor = SystemColors.Window;
            this.tsdtToDt.CalendarRightToLeft = RightToLeft.Yes;
            this.tsdtToDt.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.tsdtToDt.Font = new Font(StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsdtToDt.ForeColor = SystemColors.WindowText;
            this.tsdtToDt.Name = StringTable.GetText(426906);
            this.tsdtToDt.RightToLeft = RightToLeft.No;
            this.tsdtToDt.Size = new Size(100, 22);
            this.tsdtToDt.UsePersianFormat = true;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Name = StringTable.GetText(426926);
            this.lblPeriod.Size = new Size(61, 22);
            this.lblPeriod.Text = StringTable.GetText(426960);
            // 
            // tsdLocal
            // 
            this.tsdLocal.AutoSize = false;
            this.tsdLocal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsdLocal.FlatStyle = FlatStyle.Standard;
            this.tsdLocal.Font = new Font(StringTable.GetText(3106), 9F);
            this.tsdLocal.Items.AddRange(new object[] {
            StringTable.GetText(427010),
            StringTable.GetText(427026),
            StringTable.GetText(427046),
            StringTable.GetText(427068),
            StringTable.GetText(427088),
            StringTable.GetText(426786),
            StringTable.GetText(426886),
            StringTable.GetText(427108)});
            this.tsdLocal.Name = StringTable.GetText(427132);
            this.tsdLocal.Size = new Size(80, 22);
            this.tsdLocal.SelectedIndexChanged += new EventHandler(this.tsdlocal_SelectedIndexChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.Image = DalroTor.Properties.Resources.filter16;
            this.btnFilter.ImageTransparentColor = Color.Magenta;
            this.btnFilter.Name = StringTable.GetText(411706);
            this.btnFilter.Size = new Size(91, 22);
            this.btnFilter.Text = StringTable.GetText(427168);
            this.btnFilter.ToolTipText = StringTable.GetText(427196);
            this.btnFilter.Click += new EventHandler(this.bt_CleareClick);
            // 
            // btnToolbar
            // 
            this.btnToolbar.Alignment = ToolStripItemAlignment.Right;
            this.btnToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnToolbar.Image = DalroTor.Properties.Resources.toolbarIcons16;
            this.btnToolbar.ImageScaling = ToolStripItemImageScaling.None;
            this.btnToolbar.ImageTransparentColor = Color.Magenta;
            this.btnToolbar.Name = StringTable.GetText(418492);
            this.btnToolbar.Size = new Size(23, 22);
            this.btnToolbar.Click += new EventHandler(this.btmnToolbar_Click);
            // 
            // btnAutoSize
            // 
            this.btnAutoSize.Alignment = ToolStripItemAlignment.Right;
            this.btnAutoSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAutoSize.Image = DalroTor.Properties.Resources.autoSize16;
            this.btnAutoSize.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAutoSize.ImageTransparentColor = Color.Magenta;
            this.btnAutoSize.Name = StringTable.GetText(427234);
            this.btnAutoSize.Size = new Size(23, 22);
            this.btnAutoSize.Text = StringTable.GetText(578204);
            this.btnAutoSize.Click += new EventHandler(this.lblLastcolumn_Click);
            // 
            // colID
            // 
            this.colID.Text = StringTable.GetText(152560);
            this.colID.Width = 50;
            // 
            // tsMain
            // 
            this.tsMain.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.ImageScalingSize = new Size(48, 48);
            this.tsMain.Items.AddRange(new ToolStripItem[] {
            this.btmnNew,
            this.btmnUpdate,
            this.btmnDelete,
            this.btmnPrint,
            this.btmnPrint2,
            this.btmnDetails,
            this.btmnSMS,
            this.btmnPrintSetting,
            this.btmnExcel});
            this.tsMain.Location = new Point(0, 0);
            this.tsMain.Name = StringTable.GetText(411636);
            this.tsMain.Size = new Size(1138, 69);
            this.tsMain.TabIndex = 6;
            this.tsMain.Text = StringTable.GetText(411636);
            // 
            // btmnNew
            // 
            this.btmnNew.Image = DalroTor.Properties.Resources.new48;
            this.btmnNew.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnNew.ImageTransparentColor = Color.Magenta;
            this.btmnNew.Name = StringTable.GetText(426104);
            this.btmnNew.Size = new Size(52, 66);
            this.btmnNew.Text = StringTable.GetText(426144);
            this.btmnNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnNew.ToolTipText = StringTable.GetText(568592);
            this.btmnNew.Click += new EventHandler(this.btmnNew_Click);
            // 
            // btmnUpdate
            // 
            this.btmnUpdate.Enabled = false;
            this.btmnUpdate.Image = DalroTor.Properties.Resources.edit48;
            this.btmnUpdate.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnUpdate.ImageTransparentColor = Color.Magenta;
            this.btmnUpdate.Name = StringTable.GetText(426190);
            this.btmnUpdate.Size = new Size(52, 66);
            this.btmnUpdate.Text = StringTable.GetText(426232);
            this.btmnUpdate.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnUpdate.ToolTipText = StringTable.GetText(568622);
            this.btmnUpdate.Click += new EventHandler(this.btmnUpdate_Click);
            // 
            // btmnDelete
            // 
            this.btmnDelete.Enabled = false;
            this.btmnDelete.Image = DalroTor.Properties.Resources.delete48;
            this.btmnDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnDelete.ImageTransparentColor = Color.Magenta;
            this.btmnDelete.Name = StringTable.GetText(426286);
            this.btmnDelete.Size = new Size(52, 66);
            this.btmnDelete.Text = StringTable.GetText(426332);
            this.btmnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnDelete.ToolTipText = StringTable.GetText(568656);
            this.btmnDelete.Click += new EventHandler(this.btmnDelete_Click);
            // 
            // btmnPrint
            // 
            this.btmnPrint.Enabled = false;
            this.btmnPrint.Image = DalroTor.Properties.Resources.print48;
            this.btmnPrint.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnPrint.ImageTransparentColor = Color.Magenta;
            this.btmnPrint.Name = StringTable.GetText(600252);
            this.btmnPrint.Size = new Size(52, 66);
            this.btmnPrint.Text = StringTable.GetText(442112);
            this.btmnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnPrint.ToolTipText = StringTable.GetText(442122);
            this.btmnPrint.Click += new EventHandler(this.duPrinter_Click);
            // 
            // btmnPrint2
            // 
            this.btmnPrint2.Enabled = false;
            this.btmnPrint2.Image = DalroTor.Properties.Resources.print2_48;
            this.btmnPrint2.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnPrint2.ImageTransparentColor = Color.Magenta;
            this.btmnPrint2.Name = StringTable.GetText(609122);
            this.btmnPrint2.Size = new Size(72, 66);
            this.btmnPrint2.Text = StringTable.GetText(609174);
            this.btmnPrint2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnPrint2.ToolTipText = StringTable.GetText(609198);
            this.btmnPrint2.Click += new EventHandler(this.smnuPrinter_Click);
            // 
            // btmnDetails
            // 
            this.btmnDetails.Enabled = false;
            this.btmnDetails.Image = DalroTor.Properties.Resources.details48;
            this.btmnDetails.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnDetails.ImageTransparentColor = Color.Magenta;
            this.btmnDetails.Name = StringTable.GetText(635438);
            this.btmnDetails.Size = new Size(62, 66);
            this.btmnDetails.Text = StringTable.GetText(635480);
            this.btmnDetails.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnDetails.ToolTipText = StringTable.GetText(635500);
            this.btmnDetails.Click += new EventHandler(this.btmnDetails_Click);
            // 
            // btmnSMS
            // 
            this.btmnSMS.Enabled = false;
            this.btmnSMS.Image = DalroTor.Properties.Resources.sms48;
            this.btmnSMS.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnSMS.ImageTransparentColor = Color.Magenta;
            this.btmnSMS.Name = StringTable.GetText(609240);
            this.btmnSMS.Size = new Size(75, 66);
            this.btmnSMS.Text = StringTable.GetText(416358);
            this.btmnSMS.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnSMS.ToolTipText = StringTable.GetText(609280);
            this.btmnSMS.Click += new EventHandler(this.btmnSMS_Click);
            // 
            // btmnPrintSetting
            // 
            this.btmnPrintSetting.Image = DalroTor.Properties.Resources.printSetting48;
            this.btmnPrintSetting.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnPrintSetting.ImageTransparentColor = Color.Magenta;
            this.btmnPrintSetting.Name = StringTable.GetText(600654);
            this.btmnPrintSetting.Size = new Size(77, 66);
            this.btmnPrintSetting.Text = StringTable.GetText(635538);
            this.btmnPrintSetting.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnPrintSetting.ToolTipText = StringTable.GetText(635564);
            this.btmnPrintSetting.Click += new EventHandler(this.settingPrinter_Click);
            // 
            // btmnExcel
            // 
            this.btmnExcel.Image = DalroTor.Properties.Resources.excel48;
            this.btmnExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.btmnExcel.ImageTransparentColor = Color.Magenta;
            this.btmnExcel.Name = StringTable.GetText(431374);
            this.btmnExcel.Size = new Size(77, 66);
            this.btmnExcel.Text = StringTable.GetText(212102);
            this.btmnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btmnExcel.ToolTipText = StringTable.GetText(431418);
            this.btmnExcel.Click += new EventHandler(this.btmnExcel_Click);
            // 
            // lst
            // 
            this.lst.Columns.AddRange(new ColumnHeader[] {
            this.colID,
            this.colCustomerCode,
            this.colCustomerName,
            this.colDate,
            this.colName,
            this.colCount,
            this.colUnitPrice,
            this.colPrice,
            this.colSerial,
            this.colStaff,
            this.colFactor,
            this.colPostPrice});
            this.lst.Dock = DockStyle.Fill;
            this.lst.FullRowSelect = true;
            this.lst.GridLines = true;
            this.lst.HideSelection = false;
            this.lst.Location = new Point(0, 94);
            this.lst.Name = StringTable.GetText(425502);
            this.lst.RightToLeftLayout = true;
            this.lst.Size = new Size(1138, 267);
            this.lst.TabIndex = 7;
            this.lst.UseCompatibleStateImageBehavior = false;
            this.lst.View = View.Details;
            this.lst.ColumnClick += new ColumnClickEventHandler(this.lst_ColumnClick);
            this.lst.SelectedIndexChanged += new EventHandler(this.dello_SelectedIndexChanged);
            this.lst.DoubleClick += new EventHandler(this.btmnUpdate_Click);
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Text = StringTable.GetText(151348);
            this.colCustomerCode.Width = 100;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Text = StringTable.GetText(443474);
            this.colCustomerName.Width = 100;
            // 
            // colName
            // 
            this.colName.Text = StringTable.GetText(11572);
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Text = StringTable.GetText(151522);
            this.colUnitPrice.Width = 100;
            // 
            // colSerial
            // 
            this.colSerial.Text = StringTable.GetText(206840);
            // 
            // colStaff
            // 
            this.colStaff.Text = StringTable.GetText(152384);
            this.colStaff.Width = 140;
            // 
            // colFactor
            // 
            this.colFactor.Text = StringTable.GetText(206888);
            this.colFactor.Width = 100;
            // 
            // colPostPrice
            // 
            this.colPostPrice.Text = StringTable.GetText(206914);
            this.colPostPrice.Width = 100;
            // 
            // BuyECListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1138, 383);
            this.Controls.Add(this.lst);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tsFilter);
            this.Controls.Add(this.tsMain);
            this.Icon = ((Icon)(resources.GetObject(StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.GetText(654118);
            this.Text = StringTable.GetText(654148);
            this.Load += new EventHandler(this.BuyECListForm_Load);
            this.KeyDown += new KeyEventHandler(this.BuyECListForm_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tsFilter.ResumeLayout(false);
            this.tsFilter.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
