/*
 * Lists the rows of the BOARDATTA table whose BODATE lies in a chosen date range, and supports
 * search, add, group add, edit, delete, two print layouts and SMS for the selected rows. On load
 * the form sets the range and calls ListFilter. ListFilter queries the database, caches every row
 * in ListItems and then lets Filter narrow what lvList shows using the search text. The buttons
 * that need a selection are enabled by the selection-change handler and disabled after each reload
 * or filter. Each database step opens the shared connection through Utils.OpenConnection and
 * closes AccessDatabase.connection when done.
 */
using ValdaLor.Classes;
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Controls;
using Common;
using PersianDateUtilities;

namespace DalroTor.Financial
{
    using StringTable = global::StringTable.StringTable;
	public class ReceiveECListForm : ValdaLor.Forms.LocalForm
	{
		/// <summary>
		/// Holds every row from the last ListFilter load, so Filter can rebuild lvList from it
		/// without querying the database again.
		/// </summary>
		private System.Collections.Generic.List<ListViewItem> ListItems;
		/// <summary>
		/// Is reused for each SMS send and is cleared at the start of btnSMS_Click, so messages
		/// from an earlier send are not repeated.
		/// </summary>
		private System.Collections.Generic.List<SMSMessage> SMSList;
		private System.ComponentModel.IContainer components = null;
		private StatusStrip statusStrip1;
		private ToolStrip tsToolbar;
		private ToolStripButton btnAdd;
		private ToolStripButton btnEdit;
		private ToolStripButton btnDel;
		private ListView lvList;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ToolStripStatusLabel lblCountTitle;
		private ColumnHeader columnHeader4;
		private ToolStripStatusLabel lblCount;
		private ToolStrip tsSearch;
		private ToolStripLabel lblSearch;
		private ToolStripTextBox tscSearch;
		private ToolStripButton btnRefresh;
		private ColumnHeader columnHeader5;
		private ToolStripLabel lblFrom;
		private ToolStripLabel lblTo;
		private ColumnHeader columnHeader7;
		private ToolStripLabel lblDateOption;
		private ToolStripComboBox cmbDateOption;
		private ColumnHeader columnHeader6;
		private ToolStripButton btnPrint;
		private ToolStripButton btnPrintThermal;
		private ValdaLor.ToolStripEasyDateTime DatesPicker1;
		private ValdaLor.ToolStripEasyDateTime DatesPicker2;
		private ToolStripButton btnGroup;
		private ToolStripButton btnSMS;
		private ToolStripButton btnSearch;
		private ToolStripLabel lblMSG2;
		private ToolStripButton tsbAutoSize;
		private ToolStripButton btnMenu;
        public ReceiveECListForm()
        {
            // Both lists are created before InitializeComponent, because the events it wires can
            // read them.
            ListItems = new System.Collections.Generic.List<ListViewItem>();
            SMSList = new System.Collections.Generic.List<SMSMessage>();
            InitializeComponent();
            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(tsToolbar);
            }
            Utils.EditListViewCurrency(ref lvList);
        }
		private void frmLoad(object sender, System.EventArgs e)
		{
			this.cmbDateOption.SelectedIndex = 0;
			// The default range runs from seven days before today up to today.
			DatesPicker1.Value = DateTime.Today.AddDays(-7);
			DatesPicker2.Value = DateTime.Today;
			// A DateLanguage of 1 turns off the Persian format on both pickers.
			if (Utils.DisplayData.DateLanguage == 1)
			{
				DatesPicker1.UsePersianFormat = false;
				DatesPicker2.UsePersianFormat = false;
			}
			ListFilter();
		}
		private void ListFilter()
		{
			// The list is hidden while it is refilled and shown again after the loop.
			lvList.Visible = false;
			DateTime? date = DatesPicker1.Value;
			DateTime? date2 = DatesPicker2.Value;
			lvList.Items.Clear();
			ListItems.Clear();
			Utils.OpenConnection();
            string command = StringTable.GetText(611160);
			OleDbCommand cmd = Utils.GetDateCmd(command, "BODATE", date, date2);
			OleDbDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
				// The array is sized by the column count, and its seven slots follow the column
				// order set in InitializeComponent. Adding a column means adding a slot here and
				// keeping the indices aligned.
				string[] items = new string[lvList.Columns.Count];
				items[0] = reader["ID"].ToString();
				items[1] = reader["MOBILE"].ToString();
				items[2] = DateFormatter.FormatDateByLanguage(DateTime.Parse(reader["BODATE"].ToString()));
                items[3] = Utils.ToNumberStringList(double.Parse(reader["FVALUE"].ToString()), true);
                items[4] = reader["COMDESC"].ToString();
				items[5] = reader["CNAME"].ToString();
				items[6] = reader["TDATE"].ToString();
				ListViewItem item = new ListViewItem(items);
				// The Tag holds the row ID as an int, and edit, delete, print and SMS all read it
				// back from there.
				item.Tag = (int)reader["ID"];
				ListItems.Add(item);
				lvList.Items.Add(item);
				if (ValdaLor.Code.Utils.DisplayData.SoftwareFontIndex == 2 || ValdaLor.Code.Utils.DisplayData.SoftwareFontIndex == 3)
				{
					item.UseItemStyleForSubItems = false;
					// Only sub-item 4, the COMDESC column, is drawn two points smaller, and only
					// for font index 2 or 3. UseItemStyleForSubItems must be false first, or the
					// per-sub-item font is ignored.
					item.SubItems[4].Font = new System.Drawing.Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2f, Utils.DisplayData.SoftwareFont.Style);
				}
			}
			reader.Close();
			AccessDatabase.connection.Close();
			lblCount.Text = lvList.Items.Count.ToString();
			// Reloading clears the selection, so every button that acts on selected rows is
			// disabled.
			btnDel.Enabled = (btnPrint.Enabled = (btnPrintThermal.Enabled = (btnEdit.Enabled = (btnSMS.Enabled = false))));
			lvList.Visible = true;
			// When SearchCount is positive and the load returns more rows, filtering while typing
			// is suppressed and the explicit search button is shown instead. For example, with a
			// SearchCount of 500 and 800 rows the button appears; with a SearchCount of 0 typing
			// always filters.
			if (Utils.DisplayData.SearchCount > 0 && ListItems.Count > Utils.DisplayData.SearchCount)
			{
				lblMSG2.Visible = (btnSearch.Visible = true);
			}
			else
			{
				lblMSG2.Visible = (btnSearch.Visible = false);
			}
			// A search text that is still in the box is applied again to the freshly loaded rows.
			if (!string.IsNullOrEmpty(tscSearch.Text))
			{
				Filter();
			}
			// Columns are auto-sized unless AutoSizeList is 2.
			if (Utils.DisplayData.AutoSizeList != 2)
			{
				ControlTools.ListAutoSizeColumns(this.lvList);
			}
		}
		private void lvPrintList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvList.SelectedItems.Count > 0)
			{
                btnEdit.Enabled = (btnDel.Enabled = (btnPrint.Enabled = (btnPrintThermal.Enabled = (btnSMS.Enabled = true))));
			}
			else
			{
                btnEdit.Enabled = (btnDel.Enabled = (btnPrint.Enabled = (btnPrintThermal.Enabled = (btnSMS.Enabled = false))));
			}
		}
		private void columnHeader_Click(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (lvList.ListViewItemSorter == null)
			{
                // The first header click creates the comparer, and later clicks pass the new
                // column to the same comparer.
                lvList.ListViewItemSorter = new ValdaLor.Code.ListViewItemComparer(e.Column);
            }
			else
			{
				((ValdaLor.Code.ListViewItemComparer)this.lvList.ListViewItemSorter).UpdateComparer(e.Column);
			}
			this.lvList.Sort();
		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ReceiveECAddForm frm = new ReceiveECAddForm(0);
			// The list is reloaded only when the dialog returns OK.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ListFilter();
			}
		}
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is edited. A double-click on the list also runs this
			// handler.
			int ID = (int)lvList.SelectedItems[0].Tag;
			ReceiveECAddForm frm = new ReceiveECAddForm(ID);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ListFilter();
			}
		}
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if (MessageBoxFa.Show("رکورد های مورد نظر حذف شوند؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
			{
				Utils.OpenConnection();
				// One DELETE statement runs per selected ID over the connection that was opened
				// once, and the list is reloaded afterwards.
				for (int i = 0; i < lvList.SelectedItems.Count; i++)
				{
					int ID = (int)lvList.SelectedItems[i].Tag;
					string sqlstring = "delete from BOARDATTA where ID = " + ID.ToString();
					AccessDatabase.ExecuteNonQuery2(sqlstring);
				}
				AccessDatabase.connection.Close();
				this.ListFilter();
			}
		}
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Wired to the search box's TextChanged event, this filters on each keystroke only
			// under the same SearchCount limit that ListFilter uses to show the search button.
			if (ValdaLor.Code.Utils.DisplayData.SearchCount <= 0 || ListItems.Count <= ValdaLor.Code.Utils.DisplayData.SearchCount)
			{
				Filter();
			}
		}
		private void Filter()
		{
			this.lvList.Items.Clear();
			// Both the search text and each cell are passed through NormalizePersianLetters before
			// the ordinal Contains check, so differing letter forms can still match.
			string str = DateFormatter.NormalizePersianLetters(tscSearch.Text);
			if (string.IsNullOrEmpty(str))
			{
				// An empty search restores every cached row.
				this.lvList.Items.AddRange(ListItems.ToArray());
			}
			else
			{
				foreach (ListViewItem item in ListItems)
				{
					foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
					{
						if (DateFormatter.NormalizePersianLetters(subItem.Text).Contains(str))
						{
							// A row is added once, on its first matching cell. The break stops it
							// from being added again for other cells.
							this.lvList.Items.Add(item);
							break;
						}
					}
				}
			}
			lblCount.Text = lvList.Items.Count.ToString();
            btnEdit.Enabled = (btnDel.Enabled = (btnPrint.Enabled = (btnPrintThermal.Enabled = (btnSMS.Enabled = false))));
         }
		private void toolStripButton4_Click(object sender, System.EventArgs e)
		{
			// The text is cleared before reloading, as F5 does, so ListFilter does not apply the
			// old filter again.
			tscSearch.Text = "";
			ListFilter();
		}
		private void cmbDateOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 leaves the pickers unchanged. Other indices get both dates from
			// Utils.SetDates, starting from today. The list is not reloaded here, so the new range
			// takes effect on refresh.
			if (cmbDateOption.SelectedIndex > 0)
			{
				DateTime? dt = new DateTime?(System.DateTime.Today);
				DateTime? dt2 = new DateTime?(System.DateTime.Today);
				Utils.SetDates(cmbDateOption.SelectedIndex, ref dt, ref dt2);
				DatesPicker1.Value = dt;
				DatesPicker2.Value = dt2;
			}
		}
		private void tsmiPrint3_Click(object sender, System.EventArgs e)
		{
			int ID = (int)lvList.SelectedItems[0].Tag;
			FinancialPrintForm frm = new FinancialPrintForm(ID, ValdaLor.Code.PrintTypes.A5, FinanceTypes.Received);
			frm.ShowDialog();
		}
		private void tsmiPrint_Click(object sender, System.EventArgs e)
		{
			int ID = (int)lvList.SelectedItems[0].Tag;
			FinancialPrintForm frm = new FinancialPrintForm(ID, ValdaLor.Code.PrintTypes.Thermal, FinanceTypes.Received);
			frm.ShowDialog();
		}
		private void ReceiveECPrintList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form see these keys before the focused control. F5, Ctrl+N and
			// Ctrl+G work at any time, while the shortcuts in the second block work only when at
			// least one row is selected.
			if (e.KeyCode == Keys.F5)
			{
                tscSearch.Text = "";
				ListFilter();
			}
			else if (e.Control && e.KeyCode == Keys.N)
			{
				btnAdd_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.G)
			{
				btngroup_Click(sender, e);
			}
			if (this.lvList.SelectedItems.Count > 0)
			{
				if (e.Control && e.KeyCode == Keys.E)
				{
					btnEdit_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.D)
				{
					btnDel_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.P)
				{
					tsmiPrint3_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.Q)
				{
					tsmiPrint_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.M)
				{
					btnSMS_Click(sender, e);
				}
			}
		}
		private void btngroup_Click(object sender, System.EventArgs e)
		{
			ReceiveECAddGroupForm frm = new ReceiveECAddGroupForm();
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ListFilter();
			}
		}
		private void btnSMS_Click(object sender, System.EventArgs e)
		{
			SMSSection SS = Array.Find(SwaeoA7x5FVaEiLqbf.AppSession.SmsSections, (SMSSection U) => U.ID == 2);
			// The message list is rebuilt from the current selection on each send.
			SMSList.Clear();
			string str = "";
			for (int i = 0; i < lvList.SelectedItems.Count; i++)
			{
				str = str + "," + lvList.SelectedItems[i].Tag + StringTable.GetText(77086);
			}
			str = str.Substring(0, str.Length - 3);
			Utils.OpenConnection();
			// The selected BOARDATTA rows are joined to their CUSTOMER rows through CID, which
			// gives the template both customer and entry fields.
			string sqlstring = "select * from CUSTOMER, BOARDATTA where CUSTOMER.ID = BOARDATTA.CID and BOARDATTA.ID in " + str;
			OleDbCommand cmd = new OleDbCommand(sqlstring, AccessDatabase.connection);
			OleDbDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
				// Each row starts from a fresh copy of the template text. Each bracketed
				// placeholder is replaced with a value from that joined row, and [datenow] is
				// replaced with today's date.
				string str2 = SS.Text;
				str2 = str2.Replace("[code]", reader["FCODE"].ToString());
				str2 = str2.Replace("[AdditionalCode]", reader["FCODE2"].ToString());
				str2 = str2.Replace("[Name]", reader["FNAME"].ToString());
				str2 = str2.Replace("[FDate]", DateFormatter.FormatDateByLanguage((DateTime)reader["BODATE"]));
				str2 = str2.Replace("[amount]", reader["FVALUE"].ToString());
				str2 = str2.Replace("[CashbookAccount]", reader["COMDESC"].ToString());
				str2 = str2.Replace("[PayMethod]", reader["CASHNAME"].ToString());
				str2 = str2.Replace("[id]", reader["TDATE"].ToString());
				str2 = str2.Replace("[datenow]", DateFormatter.FormatDateByLanguage(DateTime.Today));
				// The recipient is the trimmed MOBILE value, and TELL and the finished text go
				// into the same message.
				this.SMSList.Add(new SMSMessage(reader["MOBILE"].ToString().Trim(), reader["TELL"].ToString(), str2));
			}
			reader.Close();
			AccessDatabase.connection.Close();
			// The send dialog opens only after the reader and connection are closed.
			DalroTor.Tools.SMSSendingForm frm = new DalroTor.Tools.SMSSendingForm(SMSList);
			frm.ShowDialog();
		}
		private void btnSearch_Click_1(object sender, System.EventArgs e)
		{
			// The explicit search button filters regardless of SearchCount, and hides the list
			// while it refills.
			lvList.Visible = false;
			Filter();
			lvList.Visible = true;
		}
		private void toolStripButton3_Click(object sender, System.EventArgs e)
		{
            // Toggles the main toolbar and swaps the menu button's icon to match its state.
            if (tsToolbar.Visible)
            {
                tsToolbar.Visible = false;
                btnMenu.Image = Properties.Resources.shrink_20;
            }
            else
            {
                tsToolbar.Visible = true;
                btnMenu.Image = Properties.Resources.resize_blue_16300saved;
            }
		}
		private void tsbAutoSize_Click(object sender, System.EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(lvList);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and wires their events. TextChanged on the search box goes to
		/// btnSearch_Click, a double-click on the list goes to btnEdit_Click, and KeyPreview sends
		/// keys to the form handler. The seven columns are added in the order that ListFilter fills
		/// its item array, and the selection-dependent buttons start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveECListForm));
			this.lvList = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader7 = new ColumnHeader();
			this.tsSearch = new ToolStrip();
			this.lblSearch = new ToolStripLabel();
			this.tscSearch = new ToolStripTextBox();
			this.btnSearch = new ToolStripButton();
			this.lblMSG2 = new ToolStripLabel();
			this.lblFrom = new ToolStripLabel();
			this.DatesPicker1 = new ValdaLor.ToolStripEasyDateTime();
			this.lblTo = new ToolStripLabel();
			this.DatesPicker2 = new ValdaLor.ToolStripEasyDateTime();
			this.lblDateOption = new ToolStripLabel();
			this.cmbDateOption = new ToolStripComboBox();
			this.btnRefresh = new ToolStripButton();
			this.btnMenu = new ToolStripButton();
			this.tsbAutoSize = new ToolStripButton();
			this.tsToolbar = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnEdit = new ToolStripButton();
			this.btnDel = new ToolStripButton();
			this.btnPrint = new ToolStripButton();
			this.btnPrintThermal = new ToolStripButton();
			this.btnSMS = new ToolStripButton();
			this.btnGroup = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.lblCountTitle = new ToolStripStatusLabel();
			this.lblCount = new ToolStripStatusLabel();
			this.tsSearch.SuspendLayout();
			this.tsToolbar.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// lvList
			this.lvList.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
			this.lvList.Dock = DockStyle.Fill;
			this.lvList.FullRowSelect = true;
			this.lvList.GridLines = true;
			this.lvList.HideSelection = false;
			this.lvList.Location = new System.Drawing.Point(0, 94);
			this.lvList.Name = StringTable.GetText(425502);
			this.lvList.RightToLeftLayout = true;
			this.lvList.Size = new System.Drawing.Size(908, 263);
			this.lvList.TabIndex = 2;
			this.lvList.UseCompatibleStateImageBehavior = false;
			this.lvList.View = View.Details;
			this.lvList.ColumnClick += new ColumnClickEventHandler(this.columnHeader_Click);
			this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvPrintList_SelectedIndexChanged);
			this.lvList.DoubleClick += new System.EventHandler(this.btnEdit_Click);
			// columns
			this.columnHeader1.Text = StringTable.GetText(152518);
			this.columnHeader1.Width = 80;
			this.columnHeader2.Text = StringTable.GetText(427910);
			this.columnHeader2.Width = 131;
			this.columnHeader3.Text = StringTable.GetText(8590);
			this.columnHeader3.Width = 113;
			this.columnHeader4.Text = StringTable.GetText(27620);
			this.columnHeader4.Width = 118;
			this.columnHeader5.Text = StringTable.GetText(206840);
			this.columnHeader5.Width = 100;
			this.columnHeader6.Text = StringTable.GetText(151348);
			this.columnHeader6.Width = 96;
			this.columnHeader7.Text = StringTable.GetText(152384);
			this.columnHeader7.Width = 323;
			// tsSearch
			this.tsSearch.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsSearch.Items.AddRange(new ToolStripItem[] { this.lblSearch, this.tscSearch, this.btnSearch, this.lblMSG2, this.lblFrom, this.DatesPicker1, this.lblTo, this.DatesPicker2, this.lblDateOption, this.cmbDateOption, this.btnRefresh, this.btnMenu, this.tsbAutoSize });
			this.tsSearch.Location = new System.Drawing.Point(0, 69);
			this.tsSearch.Name = StringTable.GetText(426582);
			this.tsSearch.Size = new System.Drawing.Size(908, 25);
			this.tsSearch.TabIndex = 4;
			this.tsSearch.Text = StringTable.GetText(426582);
			// lblSearch
			this.lblSearch.Name = StringTable.GetText(426606);
			this.lblSearch.Size = new System.Drawing.Size(49, 22);
			this.lblSearch.Text = StringTable.GetText(70430);
			// tscSearch
			this.tscSearch.BorderStyle = BorderStyle.FixedSingle;
			this.tscSearch.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tscSearch.Name = StringTable.GetText(426654);
			this.tscSearch.Size = new System.Drawing.Size(100, 25);
			this.tscSearch.TextChanged += new System.EventHandler(this.btnSearch_Click);
			// btnSearch
			this.btnSearch.Image = Properties.Resources.search_16;
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearch.Name = StringTable.GetText(426676);
			this.btnSearch.Size = new System.Drawing.Size(65, 22);
			this.btnSearch.Text = StringTable.GetText(426640);
			this.btnSearch.Visible = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click_1);
			// lblMSG2
			this.lblMSG2.Name = StringTable.GetText(426698);
			this.lblMSG2.Size = new System.Drawing.Size(20, 22);
			this.lblMSG2.Text = StringTable.GetText(426720);
			this.lblMSG2.Visible = false;
			// lblFrom
			this.lblFrom.Name = StringTable.GetText(426730);
			this.lblFrom.Size = new System.Drawing.Size(44, 22);
			this.lblFrom.Text = StringTable.GetText(426764);
			// DatesPicker1
			this.DatesPicker1.BackColor = System.Drawing.SystemColors.Window;
			this.DatesPicker1.CalendarRightToLeft = RightToLeft.Yes;
			this.DatesPicker1.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.DatesPicker1.Font = new System.Drawing.Font(StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DatesPicker1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.DatesPicker1.Name = StringTable.GetText(426806);
			this.DatesPicker1.RightToLeft = RightToLeft.No;
			this.DatesPicker1.Size = new System.Drawing.Size(100, 22);
			this.DatesPicker1.UsePersianFormat = true;
			// lblTo
			this.lblTo.Name = StringTable.GetText(426830);
			this.lblTo.Size = new System.Drawing.Size(44, 22);
			this.lblTo.Text = StringTable.GetText(426864);
			// DatesPicker2
			this.DatesPicker2.BackColor = System.Drawing.SystemColors.Window;
			this.DatesPicker2.CalendarRightToLeft = RightToLeft.Yes;
			this.DatesPicker2.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.DatesPicker2.Font = new System.Drawing.Font(StringTable.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DatesPicker2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.DatesPicker2.Name = StringTable.GetText(426906);
			this.DatesPicker2.RightToLeft = RightToLeft.No;
			this.DatesPicker2.Size = new System.Drawing.Size(100, 22);
			this.DatesPicker2.UsePersianFormat = true;
			// lblDateOption
			this.lblDateOption.Name = StringTable.GetText(426926);
			this.lblDateOption.Size = new System.Drawing.Size(61, 22);
			this.lblDateOption.Text = StringTable.GetText(426960);
			// cmbDateOption
			this.cmbDateOption.AutoSize = false;
			this.cmbDateOption.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDateOption.FlatStyle = FlatStyle.Standard;
			this.cmbDateOption.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F);
			this.cmbDateOption.Items.AddRange(new object[] { StringTable.GetText(427010), StringTable.GetText(427026), StringTable.GetText(427046), StringTable.GetText(427068), StringTable.GetText(427088), StringTable.GetText(426786), StringTable.GetText(426886), StringTable.GetText(427108) });
			this.cmbDateOption.Name = StringTable.GetText(427132);
			this.cmbDateOption.Size = new System.Drawing.Size(80, 22);
			this.cmbDateOption.SelectedIndexChanged += new System.EventHandler(this.cmbDateOption_SelectedIndexChanged);
			// btnRefresh
			this.btnRefresh.Image = Properties.Resources.refresh_16;
			this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRefresh.Name = StringTable.GetText(411706);
			this.btnRefresh.Size = new System.Drawing.Size(91, 22);
			this.btnRefresh.Text = StringTable.GetText(427168);
			this.btnRefresh.ToolTipText = StringTable.GetText(427196);
			this.btnRefresh.Click += new System.EventHandler(this.toolStripButton4_Click);
			// btnMenu
			this.btnMenu.Alignment = ToolStripItemAlignment.Right;
			this.btnMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnMenu.Image = Properties.Resources.resize_blue_16300saved;
			this.btnMenu.ImageScaling = ToolStripItemImageScaling.None;
			this.btnMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMenu.Name = StringTable.GetText(418492);
			this.btnMenu.Size = new System.Drawing.Size(23, 22);
			this.btnMenu.Click += new System.EventHandler(this.toolStripButton3_Click);
			// tsbAutoSize
			this.tsbAutoSize.Alignment = ToolStripItemAlignment.Right;
			this.tsbAutoSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbAutoSize.Image = Properties.Resources.autosize_16;
			this.tsbAutoSize.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAutoSize.Name = StringTable.GetText(427234);
			this.tsbAutoSize.Size = new System.Drawing.Size(23, 22);
			this.tsbAutoSize.Text = StringTable.GetText(578204);
			this.tsbAutoSize.Click += new System.EventHandler(this.tsbAutoSize_Click);
			// tsToolbar
			this.tsToolbar.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsToolbar.ImageScalingSize = new System.Drawing.Size(48, 48);
			this.tsToolbar.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDel, this.btnPrint, this.btnPrintThermal, this.btnSMS, this.btnGroup });
			this.tsToolbar.Location = new System.Drawing.Point(0, 0);
			this.tsToolbar.Name = StringTable.GetText(411636);
			this.tsToolbar.Size = new System.Drawing.Size(908, 69);
			this.tsToolbar.TabIndex = 1;
			this.tsToolbar.Text = StringTable.GetText(411636);
			// btnAdd
			this.btnAdd.Image = Properties.Resources.add_48;
			this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAdd.Name = StringTable.GetText(426104);
			this.btnAdd.Size = new System.Drawing.Size(52, 66);
			this.btnAdd.Text = StringTable.GetText(426144);
			this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnAdd.ToolTipText = StringTable.GetText(568592);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// btnEdit
			this.btnEdit.Enabled = false;
			this.btnEdit.Image = Properties.Resources.edit_48;
			this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEdit.Name = StringTable.GetText(426190);
			this.btnEdit.Size = new System.Drawing.Size(52, 66);
			this.btnEdit.Text = StringTable.GetText(426232);
			this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnEdit.ToolTipText = StringTable.GetText(568622);
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// btnDel
			this.btnDel.Enabled = false;
			this.btnDel.Image = Properties.Resources.delete_48;
			this.btnDel.ImageScaling = ToolStripItemImageScaling.None;
			this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDel.Name = StringTable.GetText(426286);
			this.btnDel.Size = new System.Drawing.Size(52, 66);
			this.btnDel.Text = StringTable.GetText(426332);
			this.btnDel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDel.ToolTipText = StringTable.GetText(568656);
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// btnPrint
			this.btnPrint.Enabled = false;
			this.btnPrint.Image = Properties.Resources.print_48;
			this.btnPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = StringTable.GetText(600252);
			this.btnPrint.Size = new System.Drawing.Size(52, 66);
			this.btnPrint.Text = StringTable.GetText(442112);
			this.btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnPrint.ToolTipText = StringTable.GetText(442122);
			this.btnPrint.Click += new System.EventHandler(this.tsmiPrint3_Click);
			// btnPrintThermal
			this.btnPrintThermal.Enabled = false;
			this.btnPrintThermal.Image = Properties.Resources.print_thermal_48;
			this.btnPrintThermal.ImageScaling = ToolStripItemImageScaling.None;
			this.btnPrintThermal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrintThermal.Name = StringTable.GetText(609122);
			this.btnPrintThermal.Size = new System.Drawing.Size(72, 66);
			this.btnPrintThermal.Text = StringTable.GetText(609174);
			this.btnPrintThermal.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnPrintThermal.ToolTipText = StringTable.GetText(609198);
			this.btnPrintThermal.Click += new System.EventHandler(this.tsmiPrint_Click);
			// btnSMS
			this.btnSMS.Enabled = false;
			this.btnSMS.Image = Properties.Resources.sms_48;
			this.btnSMS.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSMS.Name = StringTable.GetText(609240);
			this.btnSMS.Size = new System.Drawing.Size(75, 66);
			this.btnSMS.Text = StringTable.GetText(416358);
			this.btnSMS.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSMS.ToolTipText = StringTable.GetText(609280);
			this.btnSMS.Click += new System.EventHandler(this.btnSMS_Click);
			// btnGroup
			this.btnGroup.Image = Properties.Resources.add_48;
			this.btnGroup.ImageScaling = ToolStripItemImageScaling.None;
			this.btnGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGroup.Name = StringTable.GetText(609324);
			this.btnGroup.Size = new System.Drawing.Size(71, 66);
			this.btnGroup.Text = StringTable.GetText(612966);
			this.btnGroup.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnGroup.ToolTipText = StringTable.GetText(612992);
			this.btnGroup.Click += new System.EventHandler(this.btngroup_Click);
			// statusStrip1
			this.statusStrip1.Font = new System.Drawing.Font(StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lblCountTitle, this.lblCount });
			this.statusStrip1.Location = new System.Drawing.Point(0, 357);
			this.statusStrip1.Name = StringTable.GetText(12156);
			this.statusStrip1.Size = new System.Drawing.Size(908, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = StringTable.GetText(12156);
			// lblCountTitle
			this.lblCountTitle.Name = StringTable.GetText(26350);
			this.lblCountTitle.Size = new System.Drawing.Size(77, 17);
			this.lblCountTitle.Text = StringTable.GetText(425474);
			// lblCount
			this.lblCount.Name = StringTable.GetText(26474);
			this.lblCount.Size = new System.Drawing.Size(0, 17);
			// ReceiveECListForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(908, 379);
			this.Controls.Add(this.lvList);
			this.Controls.Add(this.tsSearch);
			this.Controls.Add(this.tsToolbar);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(27296))));
			this.KeyPreview = true;
			this.Name = StringTable.GetText(613038);
			this.Text = StringTable.GetText(613076);
			this.Load += new System.EventHandler(this.frmLoad);
			this.KeyDown += new KeyEventHandler(this.ReceiveECPrintList_KeyDown);
			this.tsSearch.ResumeLayout(false);
			this.tsSearch.PerformLayout();
			this.tsToolbar.ResumeLayout(false);
			this.tsToolbar.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
