/*
 * Lists reminder rows from the _tblReminder table for a chosen date range in a list view, and lets
 * the user add, edit, delete, mark done, search and report on them. Fill reads the rows once into
 * the _items cache, and Search rebuilds the visible list from that cache without going back to the
 * database. Add and edit open ReminderAddForm as a dialog and reload only when it returns OK.
 * Delete and mark-done run one SQL statement per selected row and then reload. Each database step
 * opens the shared connection with Utils.OpenConnection and closes AccessDatabase.connection when
 * it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DalroTor.Properties;
using DalroTor.Report;
using PersianDateUtilities;

namespace DalroTor.Tools
{
    public class ReminderListForm : LocalForm
    {
        /// <summary>
        /// Every row read by the last Fill, in reader order. Search filters from this cache, and
        /// its Count is tested against the SearchCount setting.
        /// </summary>
        List<ListViewItem> _items;

        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStrip tStrip;
        private ToolStripButton btnAddReminder;
        private ToolStripButton btnEditReminder;
        private ToolStripButton btnDeleteReminder;
        private ListView lVw;
        private ColumnHeader colCode;
        private ColumnHeader colDate;
        private ColumnHeader colClient;
        private ToolStripStatusLabel lblCountTitle;
        private ColumnHeader colDescription;
        private ToolStripStatusLabel lblCount;
        private ToolStrip searchStrip;
        private ToolStripLabel lblSearchTitle;
        private ToolStripTextBox txtSearch;
        private ToolStripButton btnShowAll;
        private ToolStripButton btnSearch;
        private ToolStripLabel lblSearch;
        private ToolStripLabel lblFrom;
        private ToolStripEasyDateTime fromDate;
        private ToolStripLabel lblTo;
        private ToolStripEasyDateTime toDate;
        private ToolStripLabel lblFilter;
        private ToolStripComboBox cboFilter;
        private ToolStripButton btnToggleToolbar;
        private ToolStripButton btnAutoSize;
        private ColumnHeader colStatus;
        private ToolStripButton settle;
        private ToolStripButton btnReport;

        public ReminderListForm()
        {
            this._items = new List<ListViewItem>();
            components = null;
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // The toolbar image change is applied only when the ToolbarImageSize setting equals 1.
            if (Utils.DisplayData.ToolbarImageSize == 1) ControlTools.SetToolStripImage(tStrip);
        }

        void frmReminderList_Load(object sender, EventArgs e)
        {
            // Index 0 is "Custom", which cboFilter_SelectedIndexChanged ignores, so the default
            // range set next is kept: if today is the 10th, the range runs from the 3rd to the
            // 10th.
            cboFilter.SelectedIndex = 0;
            fromDate.Value = DateTime.Today.AddDays(-7);
            toDate.Value = DateTime.Today;
            // A DateLanguage of 1 switches both pickers away from the Persian display format.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                fromDate.UsePersianFormat = false;
                toDate.UsePersianFormat = false;
            }
        }

        /// <summary>
        /// Reloads the cache and the list from the database for the range between fromDate and
        /// toDate, then reapplies any search text.
        /// </summary>
        void Fill()
        {
            lVw.Visible = false;
            var rFrom = fromDate.Value;
            var rTo = toDate.Value;

            lVw.Items.Clear();
            this._items.Clear();
            Utils.OpenConnection();

            const string sql = "SELECT * FROM _tblReminder ";
            // The base query, the dateFa column name and the range go to Utils.GetDateCmd. The
            // cast with as leaves cmd null if that call returns a non-OleDb command.
            var cmd = Utils.GetDateCmd(sql, "dateFa", rFrom, rTo) as OleDbCommand;
            var dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // The array is sized to the five columns. Indexes 0 to 4 fill Code, Date, Client,
                // Description and Status.
                var items = new string[this.lVw.Columns.Count];
                items[0] = dr["code"].ToString();
                // dateFa is parsed from its string form with DateTime.Parse and then formatted for
                // the display language.
                items[1] = DateFormatter.FormatDateByLanguage(DateTime.Parse(dr["dateFa"].ToString()));
                items[2] = dr["clientName"].ToString();
                items[3] = dr["description"].ToString() + " ";
                items[4] = "";
                // The status cell gets a fixed text only when completed parses as true. Otherwise
                // it stays empty.
                if (bool.Parse(dr["completed"].ToString())) items[4] = "انجام شده";

                // Tag keeps the code as an int. Edit, delete and mark-done read it back, and the
                // unboxing cast requires the column to hold an Int32.
                var lvwi = new ListViewItem(items) { Tag = (int)dr["code"] };
                // Reminders that are not completed are shaded Silver.
                if (!bool.Parse(dr["completed"].ToString())) lvwi.BackColor = Color.Silver;
                this._items.Add(lvwi);
            }
            dr.Close();
            AccessDatabase.connection.Close();

            // Rows are added to the list only after the reader and the connection are closed.
            foreach (var lvwi in this._items) this.lVw.Items.Add(lvwi);
            this.lblCount.Text = this.lVw.Items.Count.ToString();
            // The list was rebuilt, so the buttons that need a selection are disabled until
            // lVw_SelectedIndexChanged runs again.
            this.btnDeleteReminder.Enabled = this.btnEditReminder.Enabled = this.settle.Enabled = false;
            this.lVw.Visible = true;

            // With SearchCount 200 and 350 rows, the Search button and marker appear and typing no
            // longer filters. With 150 rows, filtering runs on every keystroke.
            if (Utils.DisplayData.SearchCount > 0 && this._items.Count > Utils.DisplayData.SearchCount)
            {
                this.btnSearch.Visible = this.lblSearch.Visible = true;
            }
            else
            {
                this.btnSearch.Visible = this.lblSearch.Visible = false;
            }

            if (!string.IsNullOrEmpty(this.txtSearch.Text)) Search();
            // An AutoSizeList value of 2 skips automatic column sizing.
            if (Utils.DisplayData.AutoSizeList != 2) ControlTools.ListAutoSizeColumns(this.lVw);
        }

        void lVw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lVw.SelectedItems.Count > 0)
            {
                this.btnDeleteReminder.Enabled = this.btnEditReminder.Enabled = this.settle.Enabled = true;
            }
            else
            {
                this.btnDeleteReminder.Enabled = this.btnEditReminder.Enabled = this.settle.Enabled = false;
            }
        }

        void lVw_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The first header click creates the comparer. Later clicks pass the new column to the
            // same comparer through UpdateComparer.
            if (this.lVw.ListViewItemSorter == null)
            {
                this.lVw.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else ((ListViewItemComparer)this.lVw.ListViewItemSorter).UpdateComparer(e.Column);
            this.lVw.Sort();
        }

        void btnAddReminder_Click(object sender, EventArgs e)
        {
            // Code 0 opens the dialog for a new reminder. The list reloads only when the dialog
            // returns OK.
            var frm = new ReminderAddForm(0);
            if (frm.ShowDialog() == DialogResult.OK) Fill();
        }

        void btnEditReminder_Click(object sender, EventArgs e)
        {
            // The double-click handler also points here. Only the first selected row is edited.
            int id = (int)lVw.SelectedItems[0].Tag;
            var frm = new ReminderAddForm(id);
            if (frm.ShowDialog() == DialogResult.OK) Fill();
        }

        void btnDeleteReminder_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("حذف اطلاعات مورد نظر", "توجه",
                MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                // Each selected code gets its own DELETE statement on the same open connection.
                // Fill then rebuilds the list.
                for (int i = 0; i < lVw.SelectedItems.Count; i++)
                {
                    int id = (int)lVw.SelectedItems[i].Tag;
                    string sql = "DELETE * FROM _viewReminderForReport WHERE [code] = " + id.ToString();
                    AccessDatabase.ExecuteNonQuery2(sql);
                }
                AccessDatabase.connection.Close();
                Fill();
            }
        }

        void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Live filtering is skipped when the cache is larger than a positive SearchCount. In
            // that case the Search button must be used.
            if (Utils.DisplayData.SearchCount > 0 && this._items.Count > Utils.DisplayData.SearchCount) return;
            Search();
        }

        void btnShowAll_Click(object sender, EventArgs e)
        {
            this.txtSearch.Text = "";
            Fill();
        }

        void frmReminder_Activated(object sender, EventArgs e)
        {
            // Reloads on every activation, for example after returning from a dialog, unless
            // search text is present. With search text, the cached, filtered rows stay in place.
            if (this.txtSearch.Text == "") Fill();
        }

        void frmReminder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these shortcuts reach the form before the focused control
            // does. F5 clears the search text and reloads.
            if (e.KeyCode == Keys.F5) { this.txtSearch.Text = ""; Fill(); }
            else if (e.Control && e.KeyCode == Keys.N) btnAddReminder_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.R) btnReport_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.F) this.txtSearch.Focus();
            // Edit, delete and mark-done shortcuts act only when a row is selected.
            if (this.lVw.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E) btnEditReminder_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.D) btnDeleteReminder_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.Y) settle_Click(sender, e);
            }
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            lVw.Visible = false;
            Search();
            lVw.Visible = true;
        }

        void Search()
        {
            lVw.Items.Clear();
            // Both the query and each cell pass through NormalizePersianLetters, so they are
            // compared in the same normalized form. Contains is case-sensitive.
            string search = DateFormatter.NormalizePersianLetters(this.txtSearch.Text);
            if (string.IsNullOrEmpty(search))
            {
                // Empty search text restores every cached row in its original order.
                this.lVw.Items.AddRange(this._items.ToArray());
            }
            else
            {
                foreach (var lvwi in this._items)
                {
                    // A row matches if any of its columns contains the text. The break makes sure
                    // a row is added only once.
                    for (int i = 0; i < lvwi.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizePersianLetters(lvwi.SubItems[i].Text).Contains(search))
                        {
                            this.lVw.Items.Add(lvwi);
                            break;
                        }
                    }
                }
            }
            this.lblCount.Text = this.lVw.Items.Count.ToString();
            this.btnDeleteReminder.Enabled = this.btnEditReminder.Enabled = this.settle.Enabled = false;
        }

        void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Custom" at index 0 leaves the pickers alone. Other periods ask Utils.SetDates for
            // the range, starting from today, and no reload happens until Fill runs.
            if (this.cboFilter.SelectedIndex > 0)
            {
                DateTime? from = DateTime.Today;
                DateTime? to = DateTime.Today;
                Utils.SetDates(this.cboFilter.SelectedIndex, ref from, ref to);

                this.fromDate.Value = from;
                this.toDate.Value = to;
            }
        }

        void btnToggleToolbar_Click(object sender, EventArgs e)
        {
            // Hides or shows the main toolbar and swaps the arrow icon to match.
            if (this.tStrip.Visible)
            {
                this.tStrip.Visible = false;
                this.btnToggleToolbar.Image = Resources._1374479365_ArrowDown;
            }
            else
            {
                this.tStrip.Visible = true;
                this.btnToggleToolbar.Image = Resources._1374479343_ArrowUp;
            }
        }

        private void btnAutoSize_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(this.lVw);
        }

        void settle_Click(object sender, EventArgs e)
        {
            int id = (int)lVw.SelectedItems[0].Tag;

            Utils.OpenConnection();
            // Each selected row is set to completed = True with its own statement. Fill then
            // clears the status text and Silver shading.
            for (int i = 0; i < lVw.SelectedItems.Count; i++)
            {
                int id2 = (int)lVw.SelectedItems[i].Tag;
                string sql = "UPDATE _viewReminderForReport SET [completed] = True WHERE [code] = " + id2.ToString();
                AccessDatabase.ExecuteNonQuery2(sql);
            }
            AccessDatabase.connection.Close();
            Fill();
        }

        void btnReport_Click(object sender, EventArgs e)
        {
            // The report opens without blocking, as a child of this form's MDI parent.
            var frm = new ReminderReportForm { MdiParent = this.ParentForm };
            frm.Show();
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
        /// Builds the layout and wires the events. List double-click reuses the edit handler, and
        /// the edit, delete and mark-done buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReminderListForm));
            this.statusStrip = new StatusStrip();
            this.lblCountTitle = new ToolStripStatusLabel();
            this.lblCount = new ToolStripStatusLabel();
            this.tStrip = new ToolStrip();
            this.btnAddReminder = new ToolStripButton();
            this.btnEditReminder = new ToolStripButton();
            this.btnDeleteReminder = new ToolStripButton();
            this.settle = new ToolStripButton();
            this.btnReport = new ToolStripButton();
            this.lVw = new ListView();
            this.colCode = new ColumnHeader();
            this.colDate = new ColumnHeader();
            this.colClient = new ColumnHeader();
            this.colDescription = new ColumnHeader();
            this.colStatus = new ColumnHeader();
            this.searchStrip = new ToolStrip();
            this.lblSearchTitle = new ToolStripLabel();
            this.txtSearch = new ToolStripTextBox();
            this.btnSearch = new ToolStripButton();
            this.lblSearch = new ToolStripLabel();
            this.lblFrom = new ToolStripLabel();
            this.fromDate = new ToolStripEasyDateTime();
            this.lblTo = new ToolStripLabel();
            this.toDate = new ToolStripEasyDateTime();
            this.lblFilter = new ToolStripLabel();
            this.cboFilter = new ToolStripComboBox();
            this.btnShowAll = new ToolStripButton();
            this.btnToggleToolbar = new ToolStripButton();
            this.btnAutoSize = new ToolStripButton();
            this.statusStrip.SuspendLayout();
            this.tStrip.SuspendLayout();
            this.searchStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblCountTitle, this.lblCount });
            this.statusStrip.Location = new Point(0, 357);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(1019, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.Name = "lblCountTitle";
            this.lblCountTitle.Size = new Size(77, 17);
            this.lblCountTitle.Text = "Count:";
            // 
            // lblCount
            // 
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(0, 17);
            // 
            // tStrip
            // 
            this.tStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tStrip.ImageScalingSize = new Size(48, 48);
            this.tStrip.Items.AddRange(new ToolStripItem[] { this.btnAddReminder, this.btnEditReminder, this.btnDeleteReminder, this.settle, this.btnReport });
            this.tStrip.Location = new Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new Size(1019, 69);
            this.tStrip.TabIndex = 1;
            this.tStrip.Text = "tStrip";
            // 
            // btnAddReminder
            // 
            this.btnAddReminder.Image = Resources.Add;
            this.btnAddReminder.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAddReminder.ImageTransparentColor = Color.Magenta;
            this.btnAddReminder.Name = "btnAddReminder";
            this.btnAddReminder.Size = new Size(52, 66);
            this.btnAddReminder.Text = "New";
            this.btnAddReminder.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAddReminder.ToolTipText = "New reminder (Ctrl+N)";
            this.btnAddReminder.Click += new EventHandler(this.btnAddReminder_Click);
            // 
            // btnEditReminder
            // 
            this.btnEditReminder.Enabled = false;
            this.btnEditReminder.Image = Resources.Edit;
            this.btnEditReminder.ImageScaling = ToolStripItemImageScaling.None;
            this.btnEditReminder.ImageTransparentColor = Color.Magenta;
            this.btnEditReminder.Name = "btnEditReminder";
            this.btnEditReminder.Size = new Size(52, 66);
            this.btnEditReminder.Text = "Edit";
            this.btnEditReminder.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEditReminder.ToolTipText = "Edit reminder (Ctrl+E)";
            this.btnEditReminder.Click += new EventHandler(this.btnEditReminder_Click);
            // 
            // btnDeleteReminder
            // 
            this.btnDeleteReminder.Enabled = false;
            this.btnDeleteReminder.Image = Resources.Delete;
            this.btnDeleteReminder.ImageScaling = ToolStripItemImageScaling.None;
            this.btnDeleteReminder.ImageTransparentColor = Color.Magenta;
            this.btnDeleteReminder.Name = "btnDeleteReminder";
            this.btnDeleteReminder.Size = new Size(52, 66);
            this.btnDeleteReminder.Text = "Delete";
            this.btnDeleteReminder.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDeleteReminder.ToolTipText = "Delete reminder (Ctrl+D)";
            this.btnDeleteReminder.Click += new EventHandler(this.btnDeleteReminder_Click);
            // 
            // settle
            // 
            this.settle.Enabled = false;
            this.settle.Image = Resources.Settle;
            this.settle.ImageScaling = ToolStripItemImageScaling.None;
            this.settle.ImageTransparentColor = Color.Magenta;
            this.settle.Name = "settle";
            this.settle.Size = new Size(110, 66);
            this.settle.Text = "Mark as done";
            this.settle.TextImageRelation = TextImageRelation.ImageAboveText;
            this.settle.ToolTipText = "Mark as done (Ctrl+Y)";
            this.settle.Click += new EventHandler(this.settle_Click);
            // 
            // btnReport
            // 
            this.btnReport.Image = Resources.Report;
            this.btnReport.ImageScaling = ToolStripItemImageScaling.None;
            this.btnReport.ImageTransparentColor = Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(52, 66);
            this.btnReport.Text = "Report";
            this.btnReport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnReport.ToolTipText = "Report (Ctrl+R)";
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            // 
            // lVw
            // 
            this.lVw.Columns.AddRange(new ColumnHeader[] { this.colCode, this.colDate, this.colClient, this.colDescription, this.colStatus });
            this.lVw.Dock = DockStyle.Fill;
            this.lVw.FullRowSelect = true;
            this.lVw.GridLines = true;
            this.lVw.HideSelection = false;
            this.lVw.Location = new Point(0, 94);
            this.lVw.Name = "lVw";
            this.lVw.RightToLeftLayout = true;
            this.lVw.Size = new Size(1019, 263);
            this.lVw.TabIndex = 2;
            this.lVw.UseCompatibleStateImageBehavior = false;
            this.lVw.View = View.Details;
            this.lVw.ColumnClick += new ColumnClickEventHandler(this.lVw_ColumnClick);
            this.lVw.SelectedIndexChanged += new EventHandler(this.lVw_SelectedIndexChanged);
            this.lVw.DoubleClick += new EventHandler(this.btnEditReminder_Click);
            // 
            // colCode
            // 
            this.colCode.Text = "Code";
            this.colCode.Width = 80;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 131;
            // 
            // colClient
            // 
            this.colClient.Text = "Client";
            this.colClient.Width = 296;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 109;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 100;
            // 
            // searchStrip
            // 
            this.searchStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.searchStrip.Items.AddRange(new ToolStripItem[] { this.lblSearchTitle, this.txtSearch, this.btnSearch, this.lblSearch, this.lblFrom, this.fromDate, this.lblTo, this.toDate, this.lblFilter, this.cboFilter, this.btnShowAll, this.btnToggleToolbar, this.btnAutoSize });
            this.searchStrip.Location = new Point(0, 69);
            this.searchStrip.Name = "searchStrip";
            this.searchStrip.Size = new Size(1019, 25);
            this.searchStrip.TabIndex = 4;
            this.searchStrip.Text = "searchStrip";
            // 
            // lblSearchTitle
            // 
            this.lblSearchTitle.Name = "lblSearchTitle";
            this.lblSearchTitle.Size = new Size(49, 22);
            this.lblSearchTitle.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleName = "Search";
            this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearch.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(100, 25);
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = Resources.Search;
            this.btnSearch.ImageTransparentColor = Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(65, 22);
            this.btnSearch.Text = "Search";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(20, 22);
            this.lblSearch.Text = "*";
            this.lblSearch.Visible = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(44, 22);
            this.lblFrom.Text = "From:";
            // 
            // fromDate
            // 
            this.fromDate.AccessibleName = "This month";
            this.fromDate.BackColor = SystemColors.Window;
            this.fromDate.CalendarRightToLeft = RightToLeft.Yes;
            this.fromDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.fromDate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fromDate.ForeColor = SystemColors.WindowText;
            this.fromDate.Name = "fromDate";
            this.fromDate.RightToLeft = RightToLeft.No;
            this.fromDate.Size = new Size(100, 22);
            this.fromDate.UsePersianFormat = true;
            // 
            // lblTo
            // 
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(44, 22);
            this.lblTo.Text = "To:";
            // 
            // toDate
            // 
            this.toDate.AccessibleName = "Last month";
            this.toDate.BackColor = SystemColors.Window;
            this.toDate.CalendarRightToLeft = RightToLeft.Yes;
            this.toDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.toDate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toDate.ForeColor = SystemColors.WindowText;
            this.toDate.Name = "toDate";
            this.toDate.RightToLeft = RightToLeft.No;
            this.toDate.Size = new Size(100, 22);
            this.toDate.UsePersianFormat = true;
            // 
            // lblFilter
            // 
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(61, 22);
            this.lblFilter.Text = "Period:";
            // 
            // cboFilter
            // 
            this.cboFilter.AccessibleName = "Period";
            this.cboFilter.AutoSize = false;
            this.cboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFilter.FlatStyle = FlatStyle.Standard;
            this.cboFilter.Font = new Font("Tahoma", 9F);
            this.cboFilter.Items.AddRange(new object[] {
                "Custom",
                "Today",
                "Yesterday",
                "This week",
                "Last week",
                "This month",
                "Last month",
                "This year"});
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new Size(80, 22);
            this.cboFilter.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Image = Resources.ShowAll;
            this.btnShowAll.ImageTransparentColor = Color.Magenta;
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new Size(91, 22);
            this.btnShowAll.Text = "Show all";
            this.btnShowAll.ToolTipText = "Show all (F5)";
            this.btnShowAll.Click += new EventHandler(this.btnShowAll_Click);
            // 
            // btnToggleToolbar
            // 
            this.btnToggleToolbar.Alignment = ToolStripItemAlignment.Right;
            this.btnToggleToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnToggleToolbar.Image = Resources._1374479343_ArrowUp;
            this.btnToggleToolbar.ImageScaling = ToolStripItemImageScaling.None;
            this.btnToggleToolbar.ImageTransparentColor = Color.Magenta;
            this.btnToggleToolbar.Name = "btnToggleToolbar";
            this.btnToggleToolbar.Size = new Size(23, 22);
            this.btnToggleToolbar.Click += new EventHandler(this.btnToggleToolbar_Click);
            // 
            // btnAutoSize
            // 
            this.btnAutoSize.Alignment = ToolStripItemAlignment.Right;
            this.btnAutoSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAutoSize.Image = Resources.AutoSizeColumns;
            this.btnAutoSize.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAutoSize.ImageTransparentColor = Color.Magenta;
            this.btnAutoSize.Name = "btnAutoSize";
            this.btnAutoSize.Size = new Size(23, 22);
            this.btnAutoSize.Text = "Auto size columns";
            this.btnAutoSize.Click += new EventHandler(this.btnAutoSize_Click);
            // 
            // ReminderListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1019, 379);
            this.Controls.Add(this.lVw);
            this.Controls.Add(this.searchStrip);
            this.Controls.Add(this.tStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ReminderListForm";
            this.Text = "Reminders";
            this.Activated += new EventHandler(this.frmReminder_Activated);
            this.Load += new EventHandler(this.frmReminderList_Load);
            this.KeyDown += new KeyEventHandler(this.frmReminder_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.searchStrip.ResumeLayout(false);
            this.searchStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
