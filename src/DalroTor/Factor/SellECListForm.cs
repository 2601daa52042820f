/*
 * Shows sale factors from Factor_Sell_EC_Main, joined with their user and customer rows and
 * limited to a date range, in a ListView, and opens other forms to add, edit, copy, print, import
 * from Excel and send SMS. RefreshList reloads rows from the database into both the ListView and
 * the cached _List_ListViewItem, and Search rebuilds the visible items from that cache by text, so
 * filtering never touches the database. Each database step opens the shared connection through
 * Utils.OpenConnection and closes AccessDatabase.connection when it finishes. Buttons that need a
 * selection are disabled after every reload or filter and re-enabled only by the selection
 * handler.
 */
using Common;
using DalroTor.Setting;
using DalroTor.Tools;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using SwaeoA7x5FVaEiLqbf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalroTor.Factor
{
    using StringTable = global::StringTable.StringTable;
    public class SellECListForm : LocalForm
    {
        #region Private fields

        /// <summary>
        /// Every row loaded by the last RefreshList, whether shown or not; Search filters from this
        /// list, so LV_List may hold only a subset of it.
        /// </summary>
        List<ListViewItem> _List_ListViewItem;
        /// <summary>
        /// Cleared and refilled on each SMS send, then handed to SMSSendingForm.
        /// </summary>
        List<SMSMessage> _List_SMSMessage;

        #endregion

        #region Designer fields

        private IContainer components = null;
        private ColumnHeader CH_Date;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel LBL_Total;
        private ColumnHeader CH_TotalAmount;
        private ColumnHeader CH_TotalBanam;
        private ToolStripTextBox TXT_Find;
        private ToolStrip TS_Search;
        private ToolStripLabel LBL_Search;
        private ToolStripButton TSB_Refresh;
        private ColumnHeader CH_ID;
        private ToolStrip GBS_ToolStrip;
        private ToolStripButton TSB_Add;
        private ToolStripButton TSB_Edit;
        private ToolStripButton TSB_Del;
        private ListView LV_List;
        private ToolStripButton TSB_Print;
        private ColumnHeader CH_Customer;
        private ToolStripLabel LBL_From;
        private ToolStripLabel LBL_To;
        private ToolStripLabel LBL_Filter;
        private ToolStripComboBox CMB_FilterDate;
        private ColumnHeader CH_Ratio;
        private ColumnHeader CH_Time;
        private ToolStripButton TSB_Report;
        private ToolStripEasyDateTime DTP_StartDate;
        private ToolStripEasyDateTime DTP_EndDate;
        private ToolStripButton TSB_Import;
        private ColumnHeader CH_Summary;
        private ColumnHeader CH_FyCode;
        private ToolStripButton TSB_PrintSettings;
        private ColumnHeader CH_RecDate;
        private ColumnHeader CH_RecAmount;
        private ColumnHeader CH_User;
        private ToolStripButton TSB_Setting;
        private ToolStripButton TSB_SendSMS;
        private ToolStripButton TSB_SearchCount;
        private ToolStripLabel LBL_Nofity;
        private ToolStripButton TSB_AutoWidth;
        private ToolStripButton TSB_ShowToolBar;

        #endregion

        #region Constructor

        /// <summary>
        /// The lists are created before InitializeComponent so they exist before the Load event
        /// runs RefreshList; the font helper runs afterwards because it needs the controls to
        /// exist.
        /// </summary>
        public SellECListForm()
        {
            _List_ListViewItem = new List<ListViewItem>();
            _List_SMSMessage = new List<SMSMessage>();
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            // When the toolbar image size setting is 1, only the main toolbar's images are
            // adjusted; the search strip is left as designed.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ValdaLor.Classes.ControlTools.SetToolStripImage(GBS_ToolStrip);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Setting index 0 first fires CMB_FilterDate_SelectedIndexChanged, which changes nothing
        /// for index 0, so the default range set next stays: with today as the 10th, the range runs
        /// from the 3rd to the 10th.
        /// </summary>
        private void SellECListForm_Load(object sender, EventArgs e)
        {
            CMB_FilterDate.SelectedIndex = 0;
            DTP_StartDate.Value = DateTime.Today.AddDays(-7);
            DTP_EndDate.Value = DateTime.Today;
            // A DateLanguage of 1 switches both pickers off the Persian calendar format before the
            // first load.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                DTP_StartDate.UsePersianFormat = false;
                DTP_EndDate.UsePersianFormat = false;
            }

            // Currency formatting of the list is applied after the rows exist.
            RefreshList();
            Utils.EditListViewCurrency(ref LV_List);
        }

        private void RefreshList()
        {
            // The list is hidden while it is rebuilt and shown again once all rows are added.
            LV_List.Visible = false;
            DateTime? start = DTP_StartDate.Value;
            DateTime? end = DTP_EndDate.Value;

            LV_List.Items.Clear();
            _List_ListViewItem.Clear();
            Utils.OpenConnection();
            // The INNER JOINs mean a factor whose user or customer row is missing does not appear.
            // The date limit is applied by Utils.GetDateCmd on the CreatedDate column, using the
            // two picker values.
            string str = "SELECT [Factor_Sell_EC_Main].ID,[Factor_Sell_EC_Main].FyCode,[Factor_Sell_EC_Main].CreatedDate,B_Customer.C_Name + ' ' + B_Customer.C_Family AS Customer,Factor_Sell_EC_Main.TotalAmount,Factor_Sell_EC_Main.TotalBanam,Factor_Sell_EC_Main.Summary,Factor_Sell_EC_Main.CreatedTime,A_Users.u_user,Factor_Sell_EC_Main.RecAmount,Factor_Sell_EC_Main.RecDate FROM  Factor_Sell_EC_Main INNER JOIN A_Users ON Factor_Sell_EC_Main.userID = A_Users.ID INNER JOIN B_Customer ON Factor_Sell_EC_Main.CustomerID = B_Customer.ID";

            OleDbCommand Cmd = Utils.GetDateCmd(str, "CreatedDate", start, end);

            OleDbDataReader Reader = Cmd.ExecuteReader();
            while (Reader.Read())
            {
                // The array is sized to the 12 designer columns, so indexes 0 to 11 follow the
                // column order set in InitializeComponent; indexes 10 and 11 stay null when there
                // is no RecDate.
                string[] SubItems = new string[LV_List.Columns.Count];
                SubItems[0] = Reader["ID"].ToString();
                SubItems[1] = Reader["FyCode"].ToString();
                SubItems[2] = Reader["Customer"].ToString();
                SubItems[3] = DateFormatter.FormatDateByLanguage(DateTime.Parse(Reader["CreatedDate"].ToString()));
                SubItems[4] = Reader["Summary"].ToString();
                SubItems[5] = Utils.ToNumberStringList(double.Parse(Reader["TotalAmount"].ToString()), false);
                // The ratio is TotalBanam divided by TotalAmount as doubles: 500 over 1000 gives
                // 0.5, 500 over 0 gives infinity and 0 over 0 gives NaN. The formatted text is
                // then checked for the infinity sign, which is replaced by a dash, and for NaN,
                // which is replaced by a Persian placeholder.
                SubItems[6] = Utils.ToNumberStringList(double.Parse(Reader["TotalBanam"].ToString()) / double.Parse(Reader["TotalAmount"].ToString()), true);
                if (SubItems[6].Contains("∞"))
                    SubItems[6] = "-";
                else if (SubItems[6].Contains("NaN"))
                    SubItems[6] = "نامشخص";
                SubItems[7] = Utils.ToNumberStringList(double.Parse(Reader["TotalBanam"].ToString()), true);
                SubItems[8] = Reader["u_user"].ToString();
                SubItems[9] = Reader["CreatedTime"].ToString();
                // A database null in RecDate converts to an empty string, so the receipt date and
                // amount columns are filled only when a receipt date exists.
                if (Reader["RecDate"].ToString() != "")
                {
                    SubItems[10] = Reader["RecDate"].ToString();
                    SubItems[11] = Utils.ToNumberStringList(double.Parse(Reader["RecAmount"].ToString()), false);
                }
                ListViewItem LVI = new ListViewItem(SubItems);
                // The Tag holds the ID as an int; edit, delete, print, copy and SMS all read it
                // back with a cast.
                LVI.Tag = (int)Reader["ID"];
                _List_ListViewItem.Add(LVI);
                LV_List.Items.Add(LVI);

                // With font setting 2 or 3, the subitems at indexes 4, 8 and 10 get the software
                // font reduced by 2 points. UseItemStyleForSubItems must be false, or the
                // per-subitem fonts are ignored.
                var fontSetting = Utils.DisplayData.SoftwareFontIndex;
                if (fontSetting ==2 || fontSetting==3)
                {
                   LVI.UseItemStyleForSubItems = false;
                   LVI.SubItems[4].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                   LVI.SubItems[8].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                   LVI.SubItems[10].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                }
            }
            // The reader is closed before the connection, since the connection is reused by the
            // next database step.
            Reader.Close();
            AccessDatabase.connection.Close();
            LBL_Total.Text = LV_List.Items.Count.ToString();
            // Items.Clear dropped any selection, so the selection-based buttons are turned off to
            // match.
            TSB_Edit.Enabled = TSB_Del.Enabled = TSB_Print.Enabled = TSB_Report.Enabled = TSB_PrintSettings.Enabled = TSB_SendSMS.Enabled = false;

            LV_List.Visible = true;
            // A SearchCount above zero is a row limit: with SearchCount 500 and 800 loaded rows,
            // the notice and the manual search button appear, and typing no longer filters live. A
            // SearchCount of 0 never shows them.
            if (Utils.DisplayData.SearchCount > 0 && _List_ListViewItem.Count > Utils.DisplayData.SearchCount)
            {
                LBL_Nofity.Visible = TSB_SearchCount.Visible = true;
            }
            else
                LBL_Nofity.Visible = TSB_SearchCount.Visible = false;

            // Reapplies the current filter text, so a reload keeps the same filter.
            if (!string.IsNullOrEmpty(TXT_Find.Text))
            {
                Search();
            }

            // Columns are auto-sized on every reload unless AutoSizeList is 2; TSB_AutoWidth still
            // sizes them on demand.
            if (Utils.DisplayData.AutoSizeList != 2)
                ValdaLor.Classes.ControlTools.ListAutoSizeColumns(LV_List);
        }

        /// <summary>
        /// Edit, print, copy and SMS all read SelectedItems, and the shortcut handler checks the
        /// selection too, so these buttons are enabled only while at least one row is selected.
        /// </summary>
        private void LV_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_List.SelectedItems.Count > 0)
                TSB_Edit.Enabled = TSB_Del.Enabled = TSB_Print.Enabled = TSB_Report.Enabled = TSB_PrintSettings.Enabled = TSB_SendSMS.Enabled = true;
            else
                TSB_Edit.Enabled = TSB_Del.Enabled = TSB_Print.Enabled = TSB_Report.Enabled = TSB_PrintSettings.Enabled = TSB_SendSMS.Enabled = false;
        }

        /// <summary>
        /// The comparer is created on the first column click and reused afterwards, with only its
        /// column updated before each Sort.
        /// </summary>
        private void LV_List_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (LV_List.ListViewItemSorter == null)
            {
                LV_List.ListViewItemSorter = (new ListViewItemComparer(e.Column));
            }
            else
            {
                ((ListViewItemComparer)LV_List.ListViewItemSorter).UpdateComparer(e.Column);
            }
            LV_List.Sort();
        }

        /// <summary>
        /// Live filtering runs only at or below the SearchCount limit; above it the empty branch
        /// leaves the list as it is until TSB_SearchCount is clicked.
        /// </summary>
        private void TXT_Find_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && _List_ListViewItem.Count > Utils.DisplayData.SearchCount)
            {
            }
            else
                Search();
        }

        /// <summary>
        /// Rebuilds LV_List from the cached rows. Both the filter text and each subitem are passed
        /// through NormalizePersianLetters before a case-sensitive substring test, and a row is
        /// added at its first matching subitem, so it appears only once. Empty filter text restores
        /// every cached row.
        /// </summary>
        private void Search()
        {
            LV_List.Items.Clear();
            string FindString = DateFormatter.NormalizePersianLetters(TXT_Find.Text);
            if (string.IsNullOrEmpty(FindString))
                LV_List.Items.AddRange(_List_ListViewItem.ToArray());
            else
            {
                foreach (ListViewItem LVI in _List_ListViewItem)
                {
                    for (int i = 0; i < LVI.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(LVI.SubItems[i].Text).Contains(FindString))
                        {
                            LV_List.Items.Add(LVI);
                            break;
                        }
                    }
                }
            }
            LBL_Total.Text = LV_List.Items.Count.ToString();
            TSB_Edit.Enabled = TSB_Del.Enabled = TSB_Print.Enabled = TSB_Report.Enabled = TSB_PrintSettings.Enabled = TSB_SendSMS.Enabled = false;
        }

        /// <summary>
        /// Clearing the text after the reload fires TXT_Find_TextChanged, which runs Search again
        /// with an empty filter when the row count is within the limit.
        /// </summary>
        private void TSB_Refresh_Click(object sender, EventArgs e)
        {
            RefreshList();
            TXT_Find.Text = "";
        }

        /// <summary>
        /// An ID of 0 opens the add form for a new factor; the list reloads only if the dialog
        /// returns OK.
        /// </summary>
        private void TSB_Add_Click(object sender, EventArgs e)
        {
            SellECAddForm frm = new SellECAddForm(0, "", "", 0, 0, "SellECListForm");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// Also wired to the list's DoubleClick. Only the first selected row is edited, by passing
        /// its ID from the Tag to the add form.
        /// </summary>
        private void TSB_Edit_Click(object sender, EventArgs e)
        {
            int Code = (int)LV_List.SelectedItems[0].Tag;
            SellECAddForm frm = new SellECAddForm(Code, "", "", 0, 0, "SellECListForm1");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// After the confirmation, each selected row is deleted by its integer ID with its own
        /// statement. The connection stays open across the loop and is closed before the reload.
        /// </summary>
        private void TSB_Del_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("حذف مورد انتخاب شده ؟", "هشدار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                for (int i = 0; i < LV_List.SelectedItems.Count; i++)
                {
                    int Code = (int)LV_List.SelectedItems[i].Tag;
                    string str = "DELETE FROM Factor_Sell_EC_Main WHERE  ID=" + Code.ToString();
                    AccessDatabase.ExecuteNonQuery2(str);
                }
                AccessDatabase.connection.Close();
                RefreshList();
            }
        }

        /// <summary>
        /// Prints the first selected factor; TSB_Print_Click_1 makes the same call with 2 in place
        /// of 1 as the second argument.
        /// </summary>
        private void TSB_Print_Click(object sender, EventArgs e)
        {
            int Code = (int)LV_List.SelectedItems[0].Tag;
            FactorECPrintForm frm = new FactorECPrintForm(Code, 1, DocTypes.SellFactor);
            frm.ShowDialog();
        }

        private void TSB_Refresh_Click_1(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Index 0 leaves the pickers alone, and any other index lets Utils.SetDates fill both
        /// dates. The list is not reloaded here, so the new range takes effect on the next refresh.
        /// </summary>
        private void CMB_FilterDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMB_FilterDate.SelectedIndex > 0)
            {
                DateTime? start = DateTime.Today;
                DateTime? end = DateTime.Today;
                Utils.SetDates(CMB_FilterDate.SelectedIndex, ref start, ref end);
                DTP_StartDate.Value = start;
                DTP_EndDate.Value = end;
            }
        }

        private void TSB_Print_Click_1(object sender, EventArgs e)
        {
            int Code = (int)LV_List.SelectedItems[0].Tag;
            FactorECPrintForm frm = new FactorECPrintForm(Code, 2, DocTypes.SellFactor);
            frm.ShowDialog();
        }

        private void TSB_Setting_Click(object sender, EventArgs e)
        {
            PrintSettingForm frm = new PrintSettingForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. F5, Ctrl+N, Ctrl+S
        /// and Ctrl+X work at any time. The remaining shortcuts run only with a selection, because
        /// their handlers read SelectedItems[0] or the selected Tags.
        /// </summary>
        private void SellECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Unlike the refresh button, F5 clears the filter text before reloading.
                TXT_Find.Text = "";
                RefreshList();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                TSB_Add_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                TSB_Setting_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                TSB_Import_Click(sender, e);
            }

            if (LV_List.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    TSB_Edit_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    TSB_Del_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.P)
                {
                    TSB_Print_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    TSB_Print_Click_1(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    TSB_Copy_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    TSB_SendSMS_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Opens the add form with the first selected ID and the caller name "Factor2", then
        /// reloads on OK.
        /// </summary>
        private void TSB_Copy_Click(object sender, EventArgs e)
        {
            int Code = (int)LV_List.SelectedItems[0].Tag;
            SellECAddForm frm = new SellECAddForm(Code, "", "", 0, 0, "Factor2");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshList();
            }
        }

        private void TSB_Import_Click(object sender, EventArgs e)
        {
            // The first row holds the nine Persian column names and the second row holds texts
            // from StringTable. The field order below sets the Values indexes that
            // ImportListMethod reads: 0 and 1 are strings, 2 is a date, 3 is a string, 4 and 5 are
            // doubles, 6 is a string, 7 is a double and 8 is a string.
            string[,] Titles = new string[2, 9] { { "شماره فاکتور", "شماره لکه خرج", "تاریخ", "کد مشتری", "جمع فاکتور", "جمع بنام", "دخل پولی", "دخل تعداد", "توضیحات" }, { StringTable.GetText(649102), StringTable.GetText(430112), StringTable.GetText(649118), StringTable.GetText(575454), StringTable.GetText(649142), StringTable.GetText(649152), StringTable.GetText(69108), StringTable.GetText(649168), "" } };
            ExcelData ED = new ExcelData(Titles, ImportListMethod);
            ED.Fields.Add(new ExcelField("شماره فاکتور", false, StringTable.GetText(155788), null, ExcelDataType.String, ""));
            ED.Fields.Add(new ExcelField("شماره لکه خرج", false, StringTable.GetText(155788), null, ExcelDataType.String, ""));
            ED.Fields.Add(new ExcelField("تاریخ", false, StringTable.GetText(649178), null, ExcelDataType.Date, ""));
            ED.Fields.Add(new ExcelField("کد مشتری", false, StringTable.GetText(649288), null, ExcelDataType.String, ""));
            ED.Fields.Add(new ExcelField("جمع فاکتور", false, StringTable.GetText(649368), null, ExcelDataType.Double, ""));
            ED.Fields.Add(new ExcelField("جمع بنام", false, StringTable.GetText(649430), null, ExcelDataType.Double, ""));
            // The second argument is true only for the last three fields.
            ED.Fields.Add(new ExcelField("دخل پولی", true, StringTable.GetText(649492), null, ExcelDataType.String, ""));
            ED.Fields.Add(new ExcelField("دخل تعداد", true, StringTable.GetText(649638), null, ExcelDataType.Double, ""));
            ED.Fields.Add(new ExcelField("توضیحات", true, "", null, ExcelDataType.String, ""));
            ExcelImportWizardForm frm = new ExcelImportWizardForm(ED);
            frm.ShowDialog();
            // Reloads whatever the wizard returned, so rows inserted before a cancel still show.
            RefreshList();
        }

        /// <summary>
        /// Called by the import wizard with the parsed rows. For each valid row it looks up the
        /// user, customer, BanamCount and money IDs. A lookup failure marks the row Fail with a
        /// Persian reason and moves on; otherwise one record is inserted under the next BanamID
        /// after the current maximum. It always returns true, and per-row outcomes are reported
        /// through AddResult and Desc.
        /// </summary>
        private static bool ImportListMethod(List<ExcelRow> List, bool Simulart)
        {
            int MoneyDocID;
            int CustomerID;
            int BanamCount;
            int UserID;

            Utils.OpenConnection();
            OleDbDataReader Reader;
            int preBanamCode = 0;
            string strQuery = "SELECT MAX([Factor_Sell_EC_Main].BanamID) AS BanamCode FROM [Factor_Sell_EC_Main]";
            OleDbCommand Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
            try
            {
                // On an empty table ExecuteScalar returns DBNull, the cast throws, and
                // preBanamCode stays 0, so the first imported row gets 1.
                preBanamCode = (int)Cmd.ExecuteScalar();
            }
            catch { }

            for (int i = 0; i < List.Count; i++)
            {
                // Rows the wizard marked invalid are skipped and their AddResult is left
                // unchanged.
                if (!List[i].IsValid)
                    continue;

                // The lookups are reset for each row so IDs from the previous row cannot carry
                // over; -1 marks a missing user and 0 marks every other missing ID.
                MoneyDocID = 0;
                CustomerID = 0;
                BanamCount = 0;
                UserID = -1;
                try
                {
                    // Check UserID
                    strQuery = StringTable.GetText(649740);
                    // The query text and the column read back both come from StringTable; the
                    // value bound to @User is the trimmed first field.
                    Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
                    Cmd.Parameters.AddWithValue("@User", ((string)List[i].Values[0]).Trim());
                    Reader = Cmd.ExecuteReader();
                    if (Reader.HasRows)
                    {
                        Reader.Read();
                        UserID = (int)Reader[StringTable.GetText(72614)];
                    }
                    else
                    {
                        UserID = -1;
                    }
                    Reader.Close();
                    if (UserID == -1)
                    {
                        List[i].AddResult = AddDBResult.Fail;
                        List[i].Desc = "خطا در مشخصات کاربر";
                        continue;
                    }
                    strQuery = StringTable.GetText(649904);
                    Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
                    Cmd.Parameters.AddWithValue("@CCode", ((string)List[i].Values[1]).Trim());
                    Reader = Cmd.ExecuteReader();
                    if (Reader.HasRows)
                    {
                        Reader.Read();
                        CustomerID = (int)Reader[StringTable.GetText(78590)];
                    }
                    Reader.Close();
                    if (CustomerID == 0)
                    {
                        List[i].AddResult = AddDBResult.Fail;
                        List[i].Desc = "خطا در مشخصات مشتری";
                        continue;
                    }
                    // The third-column text is trimmed and upper-cased before lookup. A missing
                    // row or a BCount of 0 fails the row with the Persian financial-details
                    // message.
                    strQuery = "SELECT TOP 1 BanamCount.BCount FROM BanamCount WHERE BanamCount.ID=@ID";
                    Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
                    Cmd.Parameters.AddWithValue("@ID", ((string)List[i].Values[3]).Trim().ToUpper());
                    Reader = Cmd.ExecuteReader();
                    if (Reader.HasRows)
                    {
                        Reader.Read();
                        BanamCount = (int)Reader["BCount"];
                    }
                    Reader.Close();
                    if (BanamCount == 0)
                    {
                        List[i].AddResult = AddDBResult.Fail;
                        List[i].Desc = "خطا در مشخصات مالی";
                        continue;
                    }
                    // The same lookup runs on Values[6], but a miss here only leaves MoneyDocID at
                    // 0 and does not fail the row.
                    strQuery = "SELECT TOP 1 BanamCount.BCount FROM BanamCount WHERE BanamCount.ID=@ID";
                    Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
                    Cmd.Parameters.AddWithValue("@ID", ((string)List[i].Values[6]).Trim().ToUpper());
                    Reader = Cmd.ExecuteReader();
                    if (Reader.HasRows)
                    {
                        Reader.Read();
                        MoneyDocID = (int)Reader["BCount"];
                    }
                    Reader.Close();
                    // The code is advanced before the insert, so a row whose insert throws still
                    // uses up a number.
                    preBanamCode++;
                    // Insert to database
                    strQuery = StringTable.GetText(645342);
                    Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
                    // OleDb binds parameters by position, not by name, so these AddWithValue calls
                    // must stay in the order of the placeholders in the query text.
                    Cmd.Parameters.AddWithValue("@FCode", preBanamCode);
                    Cmd.Parameters.AddWithValue("@CID", CustomerID);
                    Cmd.Parameters.AddWithValue("@CDateTime", (DateTime)List[i].Values[2]);
                    Cmd.Parameters.AddWithValue("@TA", (double)List[i].Values[5]);
                    Cmd.Parameters.AddWithValue("@Sum", (string)List[i].Values[8]);
                    Cmd.Parameters.AddWithValue("@UID", UserID);
                    Cmd.Parameters.AddWithValue("@BID", BanamCount);
                    Cmd.Parameters.AddWithValue("@TB", (double)List[i].Values[4]);
                    // Without a money ID, @BD is sent as a database null and @RA as 0; with one,
                    // @RA takes the double in Values[7].
                    if (MoneyDocID == 0)
                    {
                        Cmd.Parameters.AddWithValue("@BD", DBNull.Value);
                        Cmd.Parameters.AddWithValue("@RA", 0d);
                    }
                    else
                    {
                        Cmd.Parameters.AddWithValue("@BD", MoneyDocID);
                        Cmd.Parameters.AddWithValue("@RA", (double)List[i].Values[7]);
                    }
                    Cmd.Parameters.AddWithValue("@RD", User.CurrentUser.ID);
                    Cmd.ExecuteNonQuery();
                    List[i].AddResult = AddDBResult.Insert;
                }
                catch
                {
                    List[i].AddResult = AddDBResult.Fail;
                    List[i].Desc = "خطای پایگاه داده";
                    continue;
                }
            }
            // The connection is closed once, after all rows.
            AccessDatabase.connection.Close();
            return true;
        }

        private void TSB_SendSMS_Click(object sender, EventArgs e)
        {
            // The message template is the SMS section with ID 38 from AppSession.SmsSections.
            SMSSection SMS = Array.Find(AppSession.SmsSections, p => p.ID == 38);
            _List_SMSMessage.Clear();
            string QString = "";
            for (int i = 0; i < LV_List.SelectedItems.Count; i++)
            {
                // Each selected ID from the Tag is placed between two fixed text fragments; the
                // last three characters of the joined text are cut off before it is appended to
                // the base query.
                QString += StringTable.GetText(650372) + LV_List.SelectedItems[i].Tag + StringTable.GetText(77086);
            }
            QString = QString.Substring(0, QString.Length - 3);
            Utils.OpenConnection();
            string strQuery = StringTable.GetText(650396) + QString;
            OleDbCommand Cmd = new OleDbCommand(strQuery, AccessDatabase.connection);
            OleDbDataReader Reader = Cmd.ExecuteReader();
            while (Reader.Read())
            {
                // Each returned row fills a fresh copy of the template, with every placeholder
                // replaced by a column value, a formatted date or today's date.
                string SMSBody = SMS.Text;
                SMSBody = SMSBody.Replace("[$CN]", Reader["C_Name"].ToString());
                SMSBody = SMSBody.Replace("[$CF]", Reader["C_Family"].ToString());
                SMSBody = SMSBody.Replace("[$CC]", Reader["C_Code"].ToString());
                SMSBody = SMSBody.Replace("[$Fdate]", DateFormatter.FormatDateByLanguage((DateTime)Reader["CreatedDate"]));
                SMSBody = SMSBody.Replace("[$Bam]", Reader["TotalBanam"].ToString());
                SMSBody = SMSBody.Replace("[$UN]", Reader["u_user"].ToString());
                SMSBody = SMSBody.Replace("[$F_No]", Reader["FyCode"].ToString());
                SMSBody = SMSBody.Replace("[$UF]", Reader["FullName"].ToString());
                SMSBody = SMSBody.Replace("[$Amn]", Reader["TotalAmount"].ToString());
                // The token for the creation time comes from StringTable, not from a literal.
                SMSBody = SMSBody.Replace(StringTable.GetText(120732), Reader["CreatedTime"].ToString());
                SMSBody = SMSBody.Replace("[$CT]", DateFormatter.FormatDateByLanguage(DateTime.Today));
                // Each message is built from the trimmed Customer value, a column whose name comes
                // from StringTable, and the filled body.
                _List_SMSMessage.Add(new SMSMessage((Reader["Customer"].ToString()).Trim(), Reader[StringTable.GetText(120442)].ToString(), SMSBody));
            }
            Reader.Close();
            AccessDatabase.connection.Close();
            SMSSendingForm frm2 = new SMSSendingForm(_List_SMSMessage);
            frm2.ShowDialog();
        }

        /// <summary>
        /// The manual search used when the row count is over the SearchCount limit; the list is
        /// hidden during the rebuild.
        /// </summary>
        private void TSB_SearchCount_Click_1(object sender, EventArgs e)
        {
            LV_List.Visible = false;
            Search();
            LV_List.Visible = true;
        }

        /// <summary>
        /// Wired to TSB_ShowToolBar: toggles the main toolbar and swaps the button icon to match
        /// the new state.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            if (GBS_ToolStrip.Visible)
            {
                GBS_ToolStrip.Visible = false;
                TSB_ShowToolBar.Image = Properties.Resources._15ToolbarShow;
            }
            else
            {
                GBS_ToolStrip.Visible = true;
                TSB_ShowToolBar.Image = Properties.Resources._15ToolbarHide;
            }
        }

        private void TSB_AutoWidth_Click(object sender, EventArgs e)
        {
            ValdaLor.Classes.ControlTools.ListAutoSizeColumns(LV_List);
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
        /// The order of the 12 columns added to LV_List fixes the SubItems indexes used in
        /// RefreshList. TSB_Report is wired to TSB_Print_Click_1, TSB_PrintSettings to
        /// TSB_Copy_Click, and LV_List's DoubleClick to TSB_Edit_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SellECListForm));
            CH_Date = new ColumnHeader();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            LBL_Total = new ToolStripStatusLabel();
            CH_TotalAmount = new ColumnHeader();
            CH_TotalBanam = new ColumnHeader();
            TXT_Find = new ToolStripTextBox();
            TS_Search = new ToolStrip();
            LBL_Search = new ToolStripLabel();
            TSB_SearchCount = new ToolStripButton();
            LBL_Nofity = new ToolStripLabel();
            LBL_From = new ToolStripLabel();
            DTP_StartDate = new ToolStripEasyDateTime();
            LBL_To = new ToolStripLabel();
            DTP_EndDate = new ToolStripEasyDateTime();
            LBL_Filter = new ToolStripLabel();
            CMB_FilterDate = new ToolStripComboBox();
            TSB_Refresh = new ToolStripButton();
            TSB_ShowToolBar = new ToolStripButton();
            TSB_AutoWidth = new ToolStripButton();
            CH_ID = new ColumnHeader();
            GBS_ToolStrip = new ToolStrip();
            TSB_Add = new ToolStripButton();
            TSB_Edit = new ToolStripButton();
            TSB_Del = new ToolStripButton();
            TSB_Print = new ToolStripButton();
            TSB_Report = new ToolStripButton();
            TSB_PrintSettings = new ToolStripButton();
            TSB_SendSMS = new ToolStripButton();
            TSB_Setting = new ToolStripButton();
            TSB_Import = new ToolStripButton();
            LV_List = new ListView();
            CH_FyCode = new ColumnHeader();
            CH_Customer = new ColumnHeader();
            CH_Summary = new ColumnHeader();
            CH_Ratio = new ColumnHeader();
            CH_User = new ColumnHeader();
            CH_Time = new ColumnHeader();
            CH_RecDate = new ColumnHeader();
            CH_RecAmount = new ColumnHeader();
            statusStrip1.SuspendLayout();
            TS_Search.SuspendLayout();
            GBS_ToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // CH_Date
            // 
            CH_Date.Text = "تاریخ";
            CH_Date.Width = 100;
            // 
            // statusStrip1
            // 
            statusStrip1.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            LBL_Total});
            statusStrip1.Location = new Point(0, 361);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1149, 22);
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(77, 17);
            toolStripStatusLabel1.Text = StringTable.GetText(425474);
            // 
            // LBL_Total
            // 
            LBL_Total.Name = "LBL_Total";
            LBL_Total.Size = new Size(0, 17);
            // 
            // CH_TotalAmount
            // 
            CH_TotalAmount.Text = "جمع فاکتور";
            CH_TotalAmount.Width = 100;
            // 
            // CH_TotalBanam
            // 
            CH_TotalBanam.Text = StringTable.GetText(222826);
            CH_TotalBanam.Width = 100;
            // 
            // TXT_Find
            // 
            TXT_Find.BorderStyle = BorderStyle.FixedSingle;
            TXT_Find.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TXT_Find.Name = "TXT_Find";
            TXT_Find.Size = new Size(100, 25);
            TXT_Find.TextChanged += new EventHandler(TXT_Find_TextChanged);
            // 
            // TS_Search
            // 
            TS_Search.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TS_Search.Items.AddRange(new ToolStripItem[] {
            LBL_Search,
            TXT_Find,
            TSB_SearchCount,
            LBL_Nofity,
            LBL_From,
            DTP_StartDate,
            LBL_To,
            DTP_EndDate,
            LBL_Filter,
            CMB_FilterDate,
            TSB_Refresh,
            TSB_ShowToolBar,
            TSB_AutoWidth});
            TS_Search.Location = new Point(0, 69);
            TS_Search.Name = "TS_Search";
            TS_Search.Size = new Size(1149, 25);
            TS_Search.TabIndex = 8;
            TS_Search.Text = "TS_Search";
            // 
            // LBL_Search
            // 
            LBL_Search.Name = "LBL_Search";
            LBL_Search.Size = new Size(49, 22);
            LBL_Search.Text = StringTable.GetText(70430);
            // 
            // TSB_SearchCount
            // 
            TSB_SearchCount.Image = Properties.Resources.Search;
            TSB_SearchCount.ImageTransparentColor = Color.Magenta;
            TSB_SearchCount.Name = "TSB_SearchCount";
            TSB_SearchCount.Size = new Size(65, 22);
            TSB_SearchCount.Text = StringTable.GetText(426640);
            TSB_SearchCount.Visible = false;
            TSB_SearchCount.Click += new EventHandler(TSB_SearchCount_Click_1);
            // 
            // LBL_Nofity
            // 
            LBL_Nofity.Name = "LBL_Nofity";
            LBL_Nofity.Size = new Size(20, 22);
            LBL_Nofity.Text = StringTable.GetText(426720);
            LBL_Nofity.Visible = false;
            // 
            // LBL_From
            // 
            LBL_From.Name = "LBL_From";
            LBL_From.Size = new Size(44, 22);
            LBL_From.Text = StringTable.GetText(426764);
            // 
            // DTP_StartDate
            // 
            DTP_StartDate.BackColor = SystemColors.Window;
            DTP_StartDate.CalendarRightToLeft = RightToLeft.Yes;
            DTP_StartDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            DTP_StartDate.Font = new Font(StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DTP_StartDate.ForeColor = SystemColors.WindowText;
            DTP_StartDate.Name = "DTP_StartDate";
            DTP_StartDate.RightToLeft = RightToLeft.No;
            DTP_StartDate.Size = new Size(100, 22);
            DTP_StartDate.UsePersianFormat = true;
            // 
            // LBL_To
            // 
            LBL_To.Name = "LBL_To";
            LBL_To.Size = new Size(44, 22);
            LBL_To.Text = StringTable.GetText(426864);
            // 
            // DTP_EndDate
            // 
            DTP_EndDate.BackColor = SystemColors.Window;
            DTP_EndDate.CalendarRightToLeft = RightToLeft.Yes;
            DTP_EndDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            DTP_EndDate.Font = new Font(StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DTP_EndDate.ForeColor = SystemColors.WindowText;
            DTP_EndDate.Name = "DTP_EndDate";
            DTP_EndDate.RightToLeft = RightToLeft.No;
            DTP_EndDate.Size = new Size(100, 22);
            DTP_EndDate.UsePersianFormat = true;
            // 
            // LBL_Filter
            // 
            LBL_Filter.Name = "LBL_Filter";
            LBL_Filter.Size = new Size(61, 22);
            LBL_Filter.Text = StringTable.GetText(426960);
            // 
            // CMB_FilterDate
            // 
            CMB_FilterDate.AutoSize = false;
            CMB_FilterDate.DropDownStyle = ComboBoxStyle.DropDownList;
            CMB_FilterDate.FlatStyle = FlatStyle.Standard;
            CMB_FilterDate.Font = new Font(StringTable.GetText(3106), 9F);
            CMB_FilterDate.Items.AddRange(new object[] {
            StringTable.GetText(427010),
            StringTable.GetText(427026),
            StringTable.GetText(427046),
            StringTable.GetText(427068),
            StringTable.GetText(427088),
            StringTable.GetText(426786),
            StringTable.GetText(426886),
            StringTable.GetText(427108)});
            CMB_FilterDate.Name = "CMB_FilterDate";
            CMB_FilterDate.Size = new Size(80, 22);
            CMB_FilterDate.SelectedIndexChanged += new EventHandler(CMB_FilterDate_SelectedIndexChanged);
            // 
            // TSB_Refresh
            // 
            TSB_Refresh.Image = Properties.Resources.Refresh;
            TSB_Refresh.ImageTransparentColor = Color.Magenta;
            TSB_Refresh.Name = "TSB_Refresh";
            TSB_Refresh.Size = new Size(91, 22);
            TSB_Refresh.Text = StringTable.GetText(427168);
            TSB_Refresh.ToolTipText = StringTable.GetText(427196);
            TSB_Refresh.Click += new EventHandler(TSB_Refresh_Click);
            // 
            // TSB_ShowToolBar
            // 
            TSB_ShowToolBar.Alignment = ToolStripItemAlignment.Right;
            TSB_ShowToolBar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TSB_ShowToolBar.Image = Properties.Resources._15ToolbarHide;
            TSB_ShowToolBar.ImageScaling = ToolStripItemImageScaling.None;
            TSB_ShowToolBar.ImageTransparentColor = Color.Magenta;
            TSB_ShowToolBar.Name = "TSB_ShowToolBar";
            TSB_ShowToolBar.Size = new Size(23, 22);
            TSB_ShowToolBar.Click += new EventHandler(Search_Click);
            // 
            // TSB_AutoWidth
            // 
            TSB_AutoWidth.Alignment = ToolStripItemAlignment.Right;
            TSB_AutoWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TSB_AutoWidth.Image = Properties.Resources.AutoWidth;
            TSB_AutoWidth.ImageScaling = ToolStripItemImageScaling.None;
            TSB_AutoWidth.ImageTransparentColor = Color.Magenta;
            TSB_AutoWidth.Name = "TSB_AutoWidth";
            TSB_AutoWidth.Size = new Size(23, 22);
            TSB_AutoWidth.Text = StringTable.GetText(578204);
            TSB_AutoWidth.Click += new EventHandler(TSB_AutoWidth_Click);
            // 
            // CH_ID
            // 
            CH_ID.Text = StringTable.GetText(152578);
            // 
            // GBS_ToolStrip
            // 
            GBS_ToolStrip.Font = new Font(StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            GBS_ToolStrip.ImageScalingSize = new Size(48, 48);
            GBS_ToolStrip.Items.AddRange(new ToolStripItem[] {
            TSB_Add,
            TSB_Edit,
            TSB_Del,
            TSB_Print,
            TSB_Report,
            TSB_PrintSettings,
            TSB_SendSMS,
            TSB_Setting,
            TSB_Import});
            GBS_ToolStrip.Location = new Point(0, 0);
            GBS_ToolStrip.Name = "GBS_ToolStrip";
            GBS_ToolStrip.Size = new Size(1149, 69);
            GBS_ToolStrip.TabIndex = 6;
            GBS_ToolStrip.Text = "GBS_ToolStrip";
            // 
            // TSB_Add
            // 
            TSB_Add.Image = Properties.Resources.Add;
            TSB_Add.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Add.ImageTransparentColor = Color.Magenta;
            TSB_Add.Name = "TSB_Add";
            TSB_Add.Size = new Size(52, 66);
            TSB_Add.Text = StringTable.GetText(426144);
            TSB_Add.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Add.ToolTipText = StringTable.GetText(568592);
            TSB_Add.Click += new EventHandler(TSB_Add_Click);
            // 
            // TSB_Edit
            // 
            TSB_Edit.Enabled = false;
            TSB_Edit.Image = Properties.Resources.Edit;
            TSB_Edit.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Edit.ImageTransparentColor = Color.Magenta;
            TSB_Edit.Name = "TSB_Edit";
            TSB_Edit.Size = new Size(52, 66);
            TSB_Edit.Text = StringTable.GetText(426232);
            TSB_Edit.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Edit.ToolTipText = StringTable.GetText(568622);
            TSB_Edit.Click += new EventHandler(TSB_Edit_Click);
            // 
            // TSB_Del
            // 
            TSB_Del.Enabled = false;
            TSB_Del.Image = Properties.Resources.Delete;
            TSB_Del.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Del.ImageTransparentColor = Color.Magenta;
            TSB_Del.Name = "TSB_Del";
            TSB_Del.Size = new Size(52, 66);
            TSB_Del.Text = StringTable.GetText(426332);
            TSB_Del.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Del.ToolTipText = StringTable.GetText(568656);
            TSB_Del.Click += new EventHandler(TSB_Del_Click);
            // 
            // TSB_Print
            // 
            TSB_Print.Enabled = false;
            TSB_Print.Image = Properties.Resources.Print;
            TSB_Print.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Print.ImageTransparentColor = Color.Magenta;
            TSB_Print.Name = "TSB_Print";
            TSB_Print.Size = new Size(52, 66);
            TSB_Print.Text = StringTable.GetText(442112);
            TSB_Print.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Print.ToolTipText = StringTable.GetText(442122);
            TSB_Print.Click += new EventHandler(TSB_Print_Click);
            // 
            // TSB_Report
            // 
            TSB_Report.Enabled = false;
            TSB_Report.Image = Properties.Resources.Report;
            TSB_Report.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Report.ImageTransparentColor = Color.Magenta;
            TSB_Report.Name = "TSB_Report";
            TSB_Report.Size = new Size(72, 66);
            TSB_Report.Text = StringTable.GetText(609174);
            TSB_Report.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Report.ToolTipText = StringTable.GetText(609198);
            TSB_Report.Click += new EventHandler(TSB_Print_Click_1);
            // 
            // TSB_PrintSettings
            // 
            TSB_PrintSettings.Enabled = false;
            TSB_PrintSettings.Image = Properties.Resources.Copy;
            TSB_PrintSettings.ImageScaling = ToolStripItemImageScaling.None;
            TSB_PrintSettings.ImageTransparentColor = Color.Magenta;
            TSB_PrintSettings.Name = "TSB_PrintSettings";
            TSB_PrintSettings.Size = new Size(62, 66);
            TSB_PrintSettings.Text = StringTable.GetText(635480);
            TSB_PrintSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_PrintSettings.ToolTipText = StringTable.GetText(635500);
            TSB_PrintSettings.Click += new EventHandler(TSB_Copy_Click);
            // 
            // TSB_SendSMS
            // 
            TSB_SendSMS.Enabled = false;
            TSB_SendSMS.Image = Properties.Resources.SMS;
            TSB_SendSMS.ImageScaling = ToolStripItemImageScaling.None;
            TSB_SendSMS.ImageTransparentColor = Color.Magenta;
            TSB_SendSMS.Name = "TSB_SendSMS";
            TSB_SendSMS.Size = new Size(75, 66);
            TSB_SendSMS.Text = StringTable.GetText(416358);
            TSB_SendSMS.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_SendSMS.ToolTipText = StringTable.GetText(609280);
            TSB_SendSMS.Click += new EventHandler(TSB_SendSMS_Click);
            // 
            // TSB_Setting
            // 
            TSB_Setting.Image = Properties.Resources.PrintSetting;
            TSB_Setting.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Setting.ImageTransparentColor = Color.Magenta;
            TSB_Setting.Name = "TSB_Setting";
            TSB_Setting.Size = new Size(77, 66);
            TSB_Setting.Text = StringTable.GetText(635538);
            TSB_Setting.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Setting.ToolTipText = StringTable.GetText(635564);
            TSB_Setting.Click += new EventHandler(TSB_Setting_Click);
            // 
            // TSB_Import
            // 
            TSB_Import.Image = Properties.Resources.ExcelImport;
            TSB_Import.ImageScaling = ToolStripItemImageScaling.None;
            TSB_Import.ImageTransparentColor = Color.Magenta;
            TSB_Import.Name = "TSB_Import";
            TSB_Import.Size = new Size(77, 66);
            TSB_Import.Text = StringTable.GetText(212102);
            TSB_Import.TextImageRelation = TextImageRelation.ImageAboveText;
            TSB_Import.ToolTipText = StringTable.GetText(635564);
            TSB_Import.Click += new EventHandler(TSB_Import_Click);
            // 
            // LV_List
            // 
            LV_List.Columns.AddRange(new ColumnHeader[] {
            CH_ID,
            CH_FyCode,
            CH_Customer,
            CH_Date,
            CH_Summary,
            CH_TotalAmount,
            CH_Ratio,
            CH_TotalBanam,
            CH_User,
            CH_Time,
            CH_RecDate,
            CH_RecAmount});
            LV_List.Dock = DockStyle.Fill;
            LV_List.FullRowSelect = true;
            LV_List.GridLines = true;
            LV_List.HideSelection = false;
            LV_List.Location = new Point(0, 94);
            LV_List.Name = "LV_List";
            LV_List.RightToLeftLayout = true;
            LV_List.Size = new Size(1149, 267);
            LV_List.TabIndex = 7;
            LV_List.UseCompatibleStateImageBehavior = false;
            LV_List.View = View.Details;
            LV_List.ColumnClick += new ColumnClickEventHandler(LV_List_ColumnClick);
            LV_List.SelectedIndexChanged += new EventHandler(LV_List_SelectedIndexChanged);
            LV_List.DoubleClick += new EventHandler(TSB_Edit_Click);
            // 
            // CH_FyCode
            // 
            CH_FyCode.Text = "شماره فاکتور";
            CH_FyCode.Width = 100;
            // 
            // CH_Customer
            // 
            CH_Customer.Text = StringTable.GetText(16566);
            CH_Customer.Width = 100;
            // 
            // CH_Summary
            // 
            CH_Summary.Text = "کد مشتری";
            // 
            // CH_Ratio
            // 
            CH_Ratio.Text = StringTable.GetText(151522);
            CH_Ratio.Width = 100;
            // 
            // CH_User
            // 
            CH_User.Text = StringTable.GetText(206840);
            // 
            // CH_Time
            // 
            CH_Time.Text = "توضیحات";
            CH_Time.Width = 140;
            // 
            // CH_RecDate
            // 
            CH_RecDate.Text = StringTable.GetText(206888);
            CH_RecDate.Width = 100;
            // 
            // CH_RecAmount
            // 
            CH_RecAmount.Text = "دخل تعداد";
            CH_RecAmount.Width = 100;
            // 
            // SellECListForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1149, 383);
            Controls.Add(LV_List);
            Controls.Add(statusStrip1);
            Controls.Add(TS_Search);
            Controls.Add(GBS_ToolStrip);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "SellECListForm";
            Text = StringTable.GetText(651706);
            Load += new EventHandler(SellECListForm_Load);
            KeyDown += new KeyEventHandler(SellECListForm_KeyDown);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            TS_Search.ResumeLayout(false);
            TS_Search.PerformLayout();
            GBS_ToolStrip.ResumeLayout(false);
            GBS_ToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
