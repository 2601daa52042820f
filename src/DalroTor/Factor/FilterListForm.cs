/*
 * A form that loads rows from a database query into an eight-column list. It colours each row from
 * two of its numeric columns, filters the rows by search text, and opens dialogs or stored links
 * for the selected row. LoadList rebuilds both the visible list and the _listItems copy, and
 * SearchItems later filters from that copy. The shared AccessDatabase.connection is opened and
 * closed within each method that queries it, so no reader stays open between calls. The three link
 * buttons are disabled after every reload or search and are enabled again only while a row is
 * selected.
 */
using DalroTor.Products;
using ValdaLor.Code;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DalroTor.Help;
using DalroTor.Setting;
using DalroTor.Properties;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;


namespace DalroTor.Factor
{
    public class FilterListForm: LocalSoftForm
    {
        private struct FilterEntry
        {
            public int Id;
            public string FilterName;
            /// <summary>
            /// Returning FilterName means any list control that shows this struct displays the name
            /// rather than the type name.
            /// </summary>
            public override string ToString()
            {
                return FilterName;
            }
        }

        private struct RateRecord
        {
            public int ID;
            public int Sequence;
            public int FilterID;
            public DateTime Recorded;
            public double Value;
            public double Change;
        }

        private List<FilterEntry> _listType2 = new List<FilterEntry>();
        private List<FilterEntry> _listType3 = new List<FilterEntry>();
        private List<FilterEntry> _listType5 = new List<FilterEntry>();
        private List<RateRecord> _listProds = new List<RateRecord>();
        /// <summary>
        /// Holds every item built by the last LoadList. lvw.Items may hold only the subset matching
        /// the search, and both collections share the same ListViewItem instances.
        /// </summary>
        private List<ListViewItem> _listItems = new List<ListViewItem>();

        private IContainer components = null;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ListView lvw;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private ToolStripButton tsbEdit;
        private ToolStripStatusLabel lblStatus;
        private ToolStripButton tsbUpdate;
        private ColumnHeader columnHeader3;
        private ToolStrip toolStrip2;
        private ToolStripLabel lblSearch;
        private ToolStripTextBox tstSearch;
        private ToolStripButton tsbRefresh;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbNewProduct;
        private ToolStripButton tsbEditProduct;
        private ToolStripButton tsbDeleteProduct;
        private ToolStripButton mnuZoom;
        private ToolStripButton mnuTooBar;

        /// <summary>
        /// Hot keys are defined before the controls exist. The toolbar images are swapped only when
        /// ToolbarImageSize is 1, and the list is passed by ref to the currency helper after
        /// InitializeComponent has created it.
        /// </summary>
        public FilterListForm()
        {
            clsHotKeyFinal.DefineHotKeys(this);
            this.InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            if (ValdaLor.Code.Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(this.toolStrip1);
            }
            ValdaLor.Code.Utils.EditListViewCurrency(ref this.lvw);
        }

        private void FilterListForm_Load(object sender, EventArgs e)
        {
            this.LoadList();
        }

        /// <summary>
        /// Rebuilds the list from scratch: it clears both collections, reads every record from the
        /// query, and builds one row of texts per record. It stores the record's integer key in
        /// Tag, which the edit and link handlers read later. It then closes the reader and the
        /// connection and updates the count in the status label.
        /// </summary>
        private void LoadList()
        {
            // The list stays hidden while rows are added and is shown again only after the reader
            // and connection are closed.
            this.lvw.Visible = false;
            this.lvw.Items.Clear();
            this._listItems.Clear();

            Utils.OpenConnection();
            string comd = StringTable.StringTable.GetText(639814);
            OleDbCommand command = new OleDbCommand(comd, AccessDatabase.connection);
            OleDbDataReader dataReader = command.ExecuteReader();
            while (dataReader.Read())
            {
                var backColor = Color.White;
                // The array is sized to the column count, which InitializeComponent sets to 8, so
                // indices 0 through 7 are filled below.
                string[] lstr = new string[this.lvw.Columns.Count];
                lstr[0] = dataReader[StringTable.StringTable.GetText(443880)].ToString();
                // Columns 1, 2, 3 and 5 use TryParse. A value it rejects shows the same
                // placeholder text as an unreadable value in columns 4 and 6.
                double num;
                lstr[1] = double.TryParse(dataReader[StringTable.StringTable.GetText(462818)].ToString(), out num) ? Utils.ToNumberStringList(num, true) : StringTable.StringTable.GetText(445696);

                lstr[2] = double.TryParse(dataReader[StringTable.StringTable.GetText(466710)].ToString(), out num) ? num.ToString(StringTable.StringTable.GetText(469098)) : StringTable.StringTable.GetText(445696);
                lstr[3] = double.TryParse(dataReader[StringTable.StringTable.GetText(443454)].ToString(), out num) ? Utils.ToNumberStringList(num, true) : StringTable.StringTable.GetText(445696);
                // This column uses Parse inside try instead of TryParse, so an unreadable value
                // lands in the catch. There it gets the placeholder and the darker green. A value
                // below 0 gives darker green, 0 to 5 gives light green, and above 5 keeps white.
                // For example, 3.2 gives light green and 7 stays white.
                try
                {
                    double val = (double.Parse(dataReader[StringTable.StringTable.GetText(469126)].ToString()));
                    lstr[4] = val.ToString(StringTable.StringTable.GetText(469098));
                    if (val < 0)
                    {
                        backColor = Color.FromArgb(255, 100, 230, 100);
                    }
                    else if (val >= 0 && val <= 5)
                    {
                        backColor = Color.FromArgb(255, 144, 255, 144);
                    }
                }
                catch (Exception e)
                {
                    lstr[4] = StringTable.StringTable.GetText(445696);
                    backColor = Color.FromArgb(255, 100, 230, 100);
                }

                lstr[5] = double.TryParse(dataReader[StringTable.StringTable.GetText(120654)].ToString(), out num) ? Utils.ToNumberStringList(num, true) : StringTable.StringTable.GetText(445696);
                // This check runs after the first one and replaces its colour whenever it picks
                // one. Above 0, or unreadable, gives darker pink, and -5 to 0 gives lighter pink.
                // Only below -5 keeps the colour chosen from column 4. For example, column 4 = 3
                // with column 6 = -2 ends lighter pink, while column 4 = -1 with column 6 = -10
                // stays darker green.
                try
                {
                    double val = (double.Parse(dataReader[StringTable.StringTable.GetText(469150)].ToString()));
                    lstr[6] = val.ToString(StringTable.StringTable.GetText(469098));
                    if (val > 0)
                    {
                        backColor = Color.FromArgb(255, 255, 140, 160);
                    }
                    else if (val >= -5 && val <= 0)
                    {
                        backColor = Color.FromArgb(255, 255, 180, 190);
                    }
                }
                catch (Exception e)
                {
                    lstr[6] = StringTable.StringTable.GetText(445696);
                    backColor = Color.FromArgb(255, 255, 140, 160);
                }

                lstr[7] = dataReader[StringTable.StringTable.GetText(467044)].ToString();

                ListViewItem listViewItem = new ListViewItem(lstr);
                // The unboxing cast needs the field to be stored as an int; any other type, or
                // DBNull, throws InvalidCastException.
                listViewItem.Tag = (int)dataReader[StringTable.StringTable.GetText(80670)];
                this._listItems.Add(listViewItem);
                this.lvw.Items.Add(listViewItem);
                listViewItem.BackColor = backColor;

                // For font settings 2 and 3, subitems stop inheriting the row style so the first
                // column can use a font 2 points smaller. Each subitem then copies the row's back
                // colour, because otherwise only the row-level colour would be lost on those
                // cells.
                if (Utils.DisplayData.SoftwareFontIndex == 2 || Utils.DisplayData.SoftwareFontIndex == 3)
                {
                    listViewItem.UseItemStyleForSubItems = false;
                    listViewItem.SubItems[0].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, 
                        Utils.DisplayData.SoftwareFont.Size - 2, Utils.DisplayData.SoftwareFont.Style);
                    for (int j = 0; j < listViewItem.SubItems.Count; j++)
                    {
                        listViewItem.SubItems[j].BackColor = listViewItem.BackColor;
                    }
                }
            }
            dataReader.Close();
            AccessDatabase.connection.Close();

            this.lblStatus.Text = StringTable.StringTable.GetText(641940) + this.lvw.Items.Count.ToString();
            this.lvw.Visible = true;

            // Clearing the items dropped any selection, so the link buttons start disabled until
            // lvw_SelectedIndexChanged re-enables them.
            this.tsbNewProduct.Enabled = this.tsbEditProduct.Enabled = 
                this.tsbDeleteProduct.Enabled = false;

            // Column auto-sizing after a load is skipped only when AutoSizeList is 2;
            // mnuZoom_Click sizes the columns on demand either way.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(this.lvw);
            }
        }

        /// <summary>
        /// A single comparer is created on the first header click and reused afterwards. Later
        /// clicks pass the new column to UpdateComparer before sorting.
        /// </summary>
        private void lvw_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.lvw.ListViewItemSorter == null)
            {
                this.lvw.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)(this.lvw.ListViewItemSorter)).UpdateComparer(e.Column);
            }
            this.lvw.Sort();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        /// control. F5 clears the search first, which can trigger SearchItems, and then reloads.
        /// The Ctrl+P check sits outside the else-if chain and is tested on every key press, but
        /// only when a row is selected.
        /// </summary>
        private void FilterListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.tstSearch.Text = "";
                this.LoadList();
            }
            else if (e.Control && e.KeyCode == Keys.L)
            {
                this.mnuF_UpdateEC(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.U)
            {
                this.mnuF_Website(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.W)
            {
                this.mnuF_Youtube(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                this.mnuF_UK(sender, e);
            }

            if (this.lvw.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.P)
                {
                    this.mnuF_Edit(sender, e);
                }
            }
        }

        /// <summary>
        /// With no selection the dialog receives 0 as the id. The list is reloaded only when the
        /// dialog returns OK. Double-click, the edit button and Ctrl+P all lead here.
        /// </summary>
        private void mnuF_Edit(object sender, EventArgs e)
        {
            int filterID = 0;
            if (this.lvw.SelectedItems.Count > 0)
            {
                filterID = (int)this.lvw.SelectedItems[0].Tag;
            }
            ProductEditFilterForm frm = new ProductEditFilterForm(filterID);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.LoadList();
            }
        }

        private void mnuF_Help(object sender, EventArgs e)
        {
            CalcCCoinHelpForm frm = new CalcCCoinHelpForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Reloads whatever the dialog returned, after a one-second pause that blocks the UI
        /// thread.
        /// </summary>
        private void mnuF_UpdateEC(object sender, EventArgs e)
        {
            ProductECUpdatingForm frm = new ProductECUpdatingForm(1);
            frm.ShowDialog();
            System.Threading.Thread.Sleep(1000);
            this.LoadList();
        }

        /// <summary>
        /// Reloads only when the settings dialog returns OK.
        /// </summary>
        private void mnuF_Setting(object sender, EventArgs e)
        {
            var frm = new CalcSettingForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.LoadList();
            }
        }

        private void mnuF_Caculate(object sender, EventArgs e)
        {
            string r1 = this.lvw.SelectedItems[0].SubItems[2].Text;
            string r2 = this.lvw.SelectedItems[0].SubItems[3].Text;
            string r4 = this.lvw.SelectedItems[0].SubItems[5].Text;
            string r5 = this.lvw.SelectedItems[0].SubItems[10].Text;
            string r6 = this.lvw.SelectedItems[0].SubItems[12].Text;

            // The texts are passed in the order r1, r2, r5, r4, r6, not in the order they were
            // read.
            AverageForm frm = new AverageForm(r1, r2, r5, r4, r6);
            frm.ShowDialog();
        }

        private void tstSearch_TextChanged(object sender, EventArgs e)
        {
            this.SearchItems();
        }

        /// <summary>
        /// Rebuilds the visible list from _listItems. Both the search text and each cell text are
        /// run through NormalizePersianLetters, and then an ordinal substring test is applied. A
        /// row is added once, on its first matching cell; the break prevents duplicate adds. For
        /// example, "12" matches a row whose column 2 reads "3.12". Empty text restores every
        /// loaded row.
        /// </summary>
        private void SearchItems()
        {
            this.lvw.Items.Clear();
            var ts = PersianDateUtilities.DateFormatter.NormalizePersianLetters(this.tstSearch.Text);
            if (string.IsNullOrEmpty(ts))
            {
                this.lvw.Items.AddRange(this._listItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in this._listItems)
                {
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (PersianDateUtilities.DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(ts))
                        {
                            this.lvw.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            this.lblStatus.Text = StringTable.StringTable.GetText(641940) + this.lvw.Items.Count.ToString();
            // Clearing the items dropped the selection, so the link buttons are disabled to match.
            this.tsbNewProduct.Enabled = this.tsbEditProduct.Enabled =
                this.tsbDeleteProduct.Enabled = false;
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            this.LoadList();
        }

        /// <summary>
        /// The three link buttons are usable only while a row is selected, since each reads Tag
        /// from SelectedItems[0].
        /// </summary>
        private void lvw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvw.SelectedItems.Count > 0)
            {
                this.tsbEditProduct.Enabled = this.tsbDeleteProduct.Enabled = 
                    this.tsbNewProduct.Enabled = true;
            }
            else
            {
                this.tsbEditProduct.Enabled = this.tsbDeleteProduct.Enabled =
                    this.tsbNewProduct.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up the selected row's key by appending it to the query text and takes one column
        /// from the first returned row. A non-empty value is handed to Process.Start. No selection,
        /// no row, or an empty value leaves helpPath empty and shows the information message
        /// instead.
        /// </summary>
        private void mnuF_Website(object sender, EventArgs e)
        {
            string helpPath = "";
            if (this.lvw.SelectedItems.Count > 0)
            {
                int filterID = (int)this.lvw.SelectedItems[0].Tag;

                Utils.OpenConnection();
                string comd = StringTable.StringTable.GetText(462726) + filterID.ToString();
                OleDbCommand command = new OleDbCommand(comd, AccessDatabase.connection);
                OleDbDataReader dataReader = command.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    helpPath = dataReader[StringTable.StringTable.GetText(565440)].ToString();
                }
                dataReader.Close();
                AccessDatabase.connection.Close();
            }
            if (helpPath != "")
            {
                Process.Start(helpPath);
            }
            else
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(641966), StringTable.StringTable.GetText(2208),
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as mnuF_Website, but it reads a different column and shows its own message
        /// when the value is empty.
        /// </summary>
        private void mnuF_Youtube(object sender, EventArgs e)
        {
            string helpPath = "";
            if (this.lvw.SelectedItems.Count > 0)
            {
                int filterID = (int)this.lvw.SelectedItems[0].Tag;

                Utils.OpenConnection();
                string comd = StringTable.StringTable.GetText(462726) + filterID.ToString();
                OleDbCommand command = new OleDbCommand(comd, AccessDatabase.connection);
                OleDbDataReader dataReader = command.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    helpPath = dataReader[StringTable.StringTable.GetText(565472)].ToString();
                }
                dataReader.Close();
                AccessDatabase.connection.Close();
            }
            if (helpPath != "")
            {
                Process.Start(helpPath);
            }
            else
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(642030), StringTable.StringTable.GetText(2208),
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as mnuF_Website and mnuF_Youtube, differing only in the column read and the
        /// message shown.
        /// </summary>
        private void mnuF_UK(object sender, EventArgs e)
        {
            string helpPath = "";
            if (this.lvw.SelectedItems.Count > 0)
            {
                int filterID = (int)this.lvw.SelectedItems[0].Tag;

                Utils.OpenConnection();
                string comd = StringTable.StringTable.GetText(462726) + filterID.ToString();
                OleDbCommand command = new OleDbCommand(comd, AccessDatabase.connection);
                OleDbDataReader dataReader = command.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    helpPath = dataReader[StringTable.StringTable.GetText(565510)].ToString();
                }
                dataReader.Close();
                AccessDatabase.connection.Close();
            }
            if (helpPath != "")
            {
                Process.Start(helpPath);
            }
            else
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(642100), StringTable.StringTable.GetText(2208),
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }

        /// <summary>
        /// The chevron image tracks the toolbar state: right when toolStrip1 is hidden, left when
        /// it is shown, which matches the initial image set in InitializeComponent.
        /// </summary>
        private void mnuF_ShowBar(object sender, EventArgs e)
        {
            if (this.toolStrip1.Visible)
            {
                this.toolStrip1.Visible = false;
                this.mnuTooBar.Image = Resources.ic_chevron_right_black;
            }
            else
            {
                this.toolStrip1.Visible = true;
                this.mnuTooBar.Image = Resources.ic_chevron_left_black;
            }
        }

        private void mnuZoom_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(this.lvw);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the eight columns, two tool strips and the status strip, and wires every handler.
        /// MultiSelect is false, so SelectedItems[0] is the only selected row. The three link
        /// buttons call mnuF_Website, mnuF_Youtube and mnuF_UK in strip order. KeyPreview is
        /// enabled for FilterListForm_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterListForm));
            this.lvw = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.statusStrip1 = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.toolStrip1 = new ToolStrip();
            this.tsbEdit = new ToolStripButton();
            this.tsbUpdate = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbNewProduct = new ToolStripButton();
            this.tsbEditProduct = new ToolStripButton();
            this.tsbDeleteProduct = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.lblSearch = new ToolStripLabel();
            this.tstSearch = new ToolStripTextBox();
            this.tsbRefresh = new ToolStripButton();
            this.mnuTooBar = new ToolStripButton();
            this.mnuZoom = new ToolStripButton();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvw
            // 
            this.lvw.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader8});
            this.lvw.Dock = DockStyle.Fill;
            this.lvw.FullRowSelect = true;
            this.lvw.GridLines = true;
            this.lvw.HideSelection = false;
            this.lvw.Location = new Point(0, 94);
            this.lvw.MultiSelect = false;
            this.lvw.Name = StringTable.StringTable.GetText(425502);
            this.lvw.RightToLeftLayout = true;
            this.lvw.Size = new Size(944, 267);
            this.lvw.TabIndex = 7;
            this.lvw.UseCompatibleStateImageBehavior = false;
            this.lvw.View = View.Details;
            this.lvw.ColumnClick += new ColumnClickEventHandler(this.lvw_ColumnClick);
            this.lvw.SelectedIndexChanged += new EventHandler(this.lvw_SelectedIndexChanged);
            this.lvw.DoubleClick += new EventHandler(this.mnuF_Edit);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = StringTable.StringTable.GetText(11572);
            this.columnHeader1.Width = 106;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = StringTable.StringTable.GetText(469176);
            this.columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = StringTable.StringTable.GetText(629836);
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = StringTable.StringTable.GetText(469232);
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = StringTable.StringTable.GetText(629836);
            this.columnHeader5.Width = 50;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = StringTable.StringTable.GetText(469298);
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = StringTable.StringTable.GetText(629836);
            this.columnHeader7.Width = 50;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = StringTable.StringTable.GetText(152384);
            this.columnHeader8.Width = 300;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = SystemColors.Control;
            this.statusStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.lblStatus});
            this.statusStrip1.Location = new Point(0, 361);
            this.statusStrip1.Name = StringTable.StringTable.GetText(12156);
            this.statusStrip1.Size = new Size(944, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = StringTable.StringTable.GetText(12156);
            // 
            // lblStatus
            // 
            this.lblStatus.Name = StringTable.StringTable.GetText(642184);
            this.lblStatus.Size = new Size(929, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = StringTable.StringTable.GetText(642200);
            this.lblStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new Size(48, 48);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbEdit,
                this.tsbUpdate,
                this.toolStripSeparator1,
                this.tsbNewProduct,
                this.tsbEditProduct,
                this.tsbDeleteProduct});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = StringTable.StringTable.GetText(411636);
            this.toolStrip1.Size = new Size(944, 69);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = StringTable.StringTable.GetText(411636);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = Resources.ic_edit;
            this.tsbEdit.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbEdit.ImageTransparentColor = Color.Magenta;
            this.tsbEdit.Name = StringTable.StringTable.GetText(426190);
            this.tsbEdit.Size = new Size(105, 66);
            this.tsbEdit.Text = StringTable.StringTable.GetText(642224);
            this.tsbEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbEdit.ToolTipText = StringTable.StringTable.GetText(642260);
            this.tsbEdit.Click += new EventHandler(this.mnuF_Edit);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = Resources.ic_update;
            this.tsbUpdate.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbUpdate.ImageTransparentColor = Color.Magenta;
            this.tsbUpdate.Name = StringTable.StringTable.GetText(578312);
            this.tsbUpdate.Size = new Size(99, 66);
            this.tsbUpdate.Text = StringTable.StringTable.GetText(642314);
            this.tsbUpdate.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbUpdate.ToolTipText = StringTable.StringTable.GetText(642350);
            this.tsbUpdate.Click += new EventHandler(this.mnuF_UpdateEC);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            this.toolStripSeparator1.Size = new Size(6, 69);
            // 
            // tsbNewProduct
            // 
            this.tsbNewProduct.Image = Resources.ic_website;
            this.tsbNewProduct.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbNewProduct.ImageTransparentColor = Color.Magenta;
            this.tsbNewProduct.Name = StringTable.StringTable.GetText(642404);
            this.tsbNewProduct.Size = new Size(65, 66);
            this.tsbNewProduct.Text = StringTable.StringTable.GetText(566436);
            this.tsbNewProduct.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbNewProduct.ToolTipText = StringTable.StringTable.GetText(642454);
            this.tsbNewProduct.Click += new EventHandler(this.mnuF_Website);
            // 
            // tsbEditProduct
            // 
            this.tsbEditProduct.Image = Resources.ic_youtube;
            this.tsbEditProduct.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbEditProduct.ImageTransparentColor = Color.Magenta;
            this.tsbEditProduct.Name = StringTable.StringTable.GetText(642496);
            this.tsbEditProduct.Size = new Size(68, 66);
            this.tsbEditProduct.Text = StringTable.StringTable.GetText(566360);
            this.tsbEditProduct.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbEditProduct.ToolTipText = StringTable.StringTable.GetText(642550);
            this.tsbEditProduct.Click += new EventHandler(this.mnuF_Youtube);
            // 
            // tsbDeleteProduct
            // 
            this.tsbDeleteProduct.Image = Resources.ic_link;
            this.tsbDeleteProduct.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbDeleteProduct.ImageTransparentColor = Color.Magenta;
            this.tsbDeleteProduct.Name = StringTable.StringTable.GetText(642590);
            this.tsbDeleteProduct.Size = new Size(65, 66);
            this.tsbDeleteProduct.Text = StringTable.StringTable.GetText(642642);
            this.tsbDeleteProduct.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbDeleteProduct.ToolTipText = StringTable.StringTable.GetText(642668);
            this.tsbDeleteProduct.Click += new EventHandler(this.mnuF_UK);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.lblSearch,
                this.tstSearch,
                this.tsbRefresh,
                this.mnuTooBar,
                this.mnuZoom});
            this.toolStrip2.Location = new Point(0, 69);
            this.toolStrip2.Name = StringTable.StringTable.GetText(442848);
            this.toolStrip2.Size = new Size(944, 25);
            this.toolStrip2.TabIndex = 9;
            this.toolStrip2.Text = StringTable.StringTable.GetText(442848);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = StringTable.StringTable.GetText(426606);
            this.lblSearch.Size = new Size(49, 22);
            this.lblSearch.Text = StringTable.StringTable.GetText(70430);
            // 
            // tstSearch
            // 
            this.tstSearch.BorderStyle = BorderStyle.FixedSingle;
            this.tstSearch.Font = new Font(StringTable.StringTable.GetText(3106), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tstSearch.Name = StringTable.StringTable.GetText(426654);
            this.tstSearch.Size = new Size(100, 25);
            this.tstSearch.TextChanged += new EventHandler(this.tstSearch_TextChanged);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = Resources.ic_refresh;
            this.tsbRefresh.ImageTransparentColor = Color.Magenta;
            this.tsbRefresh.Name = StringTable.StringTable.GetText(411706);
            this.tsbRefresh.Size = new Size(91, 22);
            this.tsbRefresh.Text = StringTable.StringTable.GetText(427168);
            this.tsbRefresh.ToolTipText = StringTable.StringTable.GetText(427196);
            this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_Click);
            // 
            // mnuTooBar
            // 
            this.mnuTooBar.Alignment = ToolStripItemAlignment.Right;
            this.mnuTooBar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.mnuTooBar.Image = Resources.ic_chevron_left_black;
            this.mnuTooBar.ImageScaling = ToolStripItemImageScaling.None;
            this.mnuTooBar.ImageTransparentColor = Color.Magenta;
            this.mnuTooBar.Name = StringTable.StringTable.GetText(418492);
            this.mnuTooBar.Size = new Size(23, 22);
            this.mnuTooBar.Click += new EventHandler(this.mnuF_ShowBar);
            // 
            // mnuZoom
            // 
            this.mnuZoom.Alignment = ToolStripItemAlignment.Right;
            this.mnuZoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.mnuZoom.Image = Resources.ic_zoom;
            this.mnuZoom.ImageScaling = ToolStripItemImageScaling.None;
            this.mnuZoom.ImageTransparentColor = Color.Magenta;
            this.mnuZoom.Name = StringTable.StringTable.GetText(427234);
            this.mnuZoom.Size = new Size(23, 22);
            this.mnuZoom.Text = StringTable.StringTable.GetText(578204);
            this.mnuZoom.Click += new EventHandler(this.mnuZoom_Click);
            // 
            // FilterListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 383);
            this.Controls.Add(this.lvw);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.StringTable.GetText(410362);
            this.Text = StringTable.StringTable.GetText(414238);
            this.Load += new EventHandler(this.FilterListForm_Load);
            this.KeyDown += new KeyEventHandler(this.FilterListForm_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
