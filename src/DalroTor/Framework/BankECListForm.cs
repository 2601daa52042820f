/*
 * Lists records read through a shared OLE DB connection in a details list view and runs row
 * actions on them, with an in-memory text filter. Init is the one load path: it opens the
 * connection, fills both the view and a cached item list, closes the connection and disables the
 * row buttons. Each row action, the refresh commands and every form activation end by calling
 * Init. Filtering never touches the database; it rebuilds the view from the cached items. Row
 * actions read the selected item's Tag as its integer id, so their buttons are enabled only while
 * a row is selected.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Collections.Generic;
using Common;
using LicenseChecks;
using PersianDateUtilities;

namespace DalroTor.Framework {
    /// <summary>
    /// Summary description for BankECListForm.
    /// </summary>
    public class BankECListForm : ValdaLor.Forms.LocalForm {
        /// <summary>
        /// Holds every item from the last Init, so Seach can refilter without a query; Init clears
        /// and refills it together with the view.
        /// </summary>
        private List<ListViewItem> SearchList;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel2;
        private System.Windows.Forms.ToolStrip ToolStrip2;
        private System.Windows.Forms.ToolStripButton ToolStripButton3;
        private System.Windows.Forms.ToolStripButton ToolStripButton4;
        private System.Windows.Forms.ToolStripButton ToolStripButton6;
        private System.Windows.Forms.ToolStripButton ToolStripButton1;
        private System.Windows.Forms.ToolStripButton ToolStripButton7;
        private System.Windows.Forms.ListView ListView1;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.ColumnHeader ColumnHeader3;
        private System.Windows.Forms.ColumnHeader ColumnHeader4;
        private System.Windows.Forms.ColumnHeader ColumnHeader5;
        private System.Windows.Forms.ColumnHeader ColumnHeader6;
        private System.Windows.Forms.ColumnHeader ColumnHeader7;
        private System.Windows.Forms.ColumnHeader ColumnHeader8;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripLabel ToolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox ToolStripTextBox1;
        private System.Windows.Forms.ToolStripButton ToolStripButton2;
        private System.Windows.Forms.ToolStripButton ToolStripButton5;
        private System.Windows.Forms.ToolStripButton ToolStripButton8;

        public BankECListForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            SearchList = new List<ListViewItem>();

            //Common
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            // The toolbar images are swapped only when this setting equals 1; any other value
            // keeps the 48x48 designer images.
            if (Utils.DisplayData.ToolbarImageSize == 1) {
                ValdaLor.Classes.ControlTools.SetToolStripImage(ToolStrip2);
            }
            Utils.EditListViewCurrency(ref ListView1);
        }

        //Form Load
        private void BankECListForm_Load(object sender, EventArgs e) {
            // This is the first image added to imageList1, so it sits at index 0, which Init
            // assigns to marked rows; adding it before Init keeps that index valid.
            imageList1.Images.Add(StringTable.StringTable.GetText(402440), global::DalroTor.Properties.Resources.star);
            Init();
        }
        /// <summary>
        /// Reloads everything from scratch, so any earlier filter and selection are dropped, while
        /// the search box keeps its text.
        /// </summary>
        private void Init() {
            //Initialize 
            ListView1.Items.Clear();
            SearchList.Clear();
            ValdaLor.Code.Utils.OpenConnection();
            string sSQL = StringTable.StringTable.GetText(585664);
            OleDbCommand cm = new OleDbCommand(sSQL, AccessDatabase.connection);
            OleDbDataReader dr = cm.ExecuteReader();
            while (dr.Read()) {
                // A null field becomes an empty string through ToString, which double.Parse
                // rejects, and parsing follows the current culture.
                double d = double.Parse(dr[StringTable.StringTable.GetText(104332)].ToString());
                int j = 1;
                // The array is sized to the column count (8), but j starts at 1, so indices 1 to 7
                // get the seven fields and index 0 stays null for the narrow, untitled icon
                // column.
                string[] sField = new string[ListView1.Columns.Count];
                sField[j++] = dr[StringTable.StringTable.GetText(153556)].ToString();
                sField[j++] = ValdaLor.Code.Utils.ToNumberStringList(d, true);
                sField[j++] = dr[StringTable.StringTable.GetText(441538)].ToString();
                sField[j++] = dr[StringTable.StringTable.GetText(441460)].ToString();
                sField[j++] = dr[StringTable.StringTable.GetText(441476)].ToString();
                sField[j++] = dr[StringTable.StringTable.GetText(441496)].ToString();
                sField[j++] = dr[StringTable.StringTable.GetText(441518)].ToString();

                ListViewItem item = new ListViewItem(sField);
                // The unboxing cast needs the field to be a 32-bit integer exactly; this id is
                // what every row action later reads back.
                item.Tag = (int)dr[StringTable.StringTable.GetText(72614)];
                if (dr[StringTable.StringTable.GetText(591312)].ToString() == StringTable.StringTable.GetText(2362)) {
                    item.ImageIndex = 0;
                }
                // Rows whose flag is false get a silver background.
                bool kfrr = (bool)dr[StringTable.StringTable.GetText(591338)];
                if (!kfrr) {
                    item.BackColor = System.Drawing.Color.Silver;
                }

                SearchList.Add(item);
                ListView1.Items.Add(item);

                // With font index 2 or 3, sub-item 3 gets a font 2 points smaller. Per-sub-item
                // styling turns off the row style, so the row background, such as silver, must be
                // copied to each sub-item or it would be lost.
                if (Utils.DisplayData.SoftwareFontIndex == 2 || Utils.DisplayData.SoftwareFontIndex == 3) {
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[3].Font = new System.Drawing.Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2F, Utils.DisplayData.SoftwareFont.Style);
                    for (int i = 0; i < item.SubItems.Count; i++) {
                        item.SubItems[i].BackColor = item.BackColor;
                    }
                }
            }
            dr.Close();
            AccessDatabase.connection.Close();

            ToolStripStatusLabel2.Text = ListView1.Items.Count.ToString();
            // The selection is gone after the reload, so the four row buttons are disabled until
            // SelectedIndexChanged turns them on again.
            ToolStripButton6.Enabled = ToolStripButton4.Enabled = ToolStripButton1.Enabled = ToolStripButton7.Enabled = false;

            // Columns are auto-sized unless this setting is 2; ToolStripButton8 does the same on
            // demand.
            if (Utils.DisplayData.AutoSizeList != 2) {
                ValdaLor.Classes.ControlTools.ListAutoSizeColumns(ListView1);
            }
        }

        /// <summary>
        /// MultiSelect is off, so there is at most one selected item, and the four row buttons
        /// follow whether it exists.
        /// </summary>
        private void ListView1_SelectedIndexChanged(object sender, EventArgs e) {
            if (ListView1.SelectedItems.Count > 0) {
                ToolStripButton6.Enabled = ToolStripButton4.Enabled = ToolStripButton1.Enabled = ToolStripButton7.Enabled = true;
            }
            else {
                ToolStripButton6.Enabled = ToolStripButton4.Enabled = ToolStripButton1.Enabled = ToolStripButton7.Enabled = false;
            }
        }

        //Click Event
        private void ListView1_ColumnClick(object sender, ColumnClickEventArgs e) {
            // The comparer is created on the first click and reused after that, with only its
            // column updated.
            if (ListView1.ListViewItemSorter == null) {
                ListView1.ListViewItemSorter = new ValdaLor.Code.ListViewItemComparer(e.Column);
            }
            else {
                ((ValdaLor.Code.ListViewItemComparer)ListView1.ListViewItemSorter).UpdateComparer(e.Column);
            }
            ListView1.Sort();
        }

        //Menu Click
        private void ToolStripButton3_Click(object sender, EventArgs e) {//Add
            // An id of -1 is passed here, while Modify passes the selected row's id; the list
            // reloads only when the dialog returns OK.
            BankECAddForm f = new BankECAddForm(-1);
            if (f.ShowDialog() == DialogResult.OK) {
                Init();
            }
        }
        private void ToolStripButton4_Click(object sender, System.EventArgs e) {//Modify
            int pid = (int)ListView1.SelectedItems[0].Tag;
            BankECAddForm f = new BankECAddForm(pid);
            if (f.ShowDialog() == DialogResult.OK) {
                Init();
            }
        }
        private void ToolStripButton6_Click(object sender, System.EventArgs e) {//Delete
            int pid = (int)ListView1.SelectedItems[0].Tag;
            // If the access check fails, the method returns before any confirmation or database
            // work.
            if (!LicenseValidator.CheckCompanyAccess(pid)) {
                return;
            }
            if (ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(425926), StringTable.StringTable.GetText(2208), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Information) == ValdaLor.Controls.MBFDialogResult.Yes) {
                ValdaLor.Code.Utils.OpenConnection();
                // The command text is a string-table prefix with the id appended as decimal text.
                string sSQL = StringTable.StringTable.GetText(591362) + pid.ToString();
                OleDbCommand cm = new OleDbCommand(sSQL, AccessDatabase.connection);
                cm.ExecuteNonQuery();
                AccessDatabase.connection.Close();
                Init();
            }
        }
        private void ToolStripTextBox1_TextChanged(object sender, EventArgs e) {
            Seach();
        }
        /// <summary>
        /// Init reloads first; clearing a non-empty search box then fires TextChanged, and Seach
        /// shows all cached items.
        /// </summary>
        private void ToolStripButton2_Click(object sender, EventArgs e) {//Show all
            Init();
            ToolStripTextBox1.Text = "";
        }

        //KeyDown Event
        private void BankECListForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // The search text is cleared before Init, so the reload is not shown next to a stale
            // filter text.
            if (e.KeyCode == Keys.F5) {
                ToolStripTextBox1.Text = "";
                Init();
            }
            if (e.Control && e.KeyCode == Keys.N) {
                ToolStripButton3_Click(sender, e);
            }
            // These shortcuts are checked only when a row is selected, because their handlers read
            // SelectedItems[0]; Ctrl+N needs no row.
            if (ListView1.SelectedItems.Count > 0) {
                if (e.Control && e.KeyCode == Keys.E) {
                    ToolStripButton4_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D) {
                    ToolStripButton6_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.F) {
                    ToolStripButton1_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M) {
                    ToolStripButton7_Click(sender, e);
                }
            }
        }

        //Refrsh
        private void BankECListForm_Activated(object sender, EventArgs e) {
            // Each activation, such as returning from a dialog, reloads the list from the
            // database.
            Init();
        }

        private void ToolStripButton7_Click(object sender, EventArgs e) {//Set to Frequently-used
            int pid = (int)ListView1.SelectedItems[0].Tag;
            ValdaLor.Code.Utils.OpenConnection();
            // Two statements run in order on the same open connection: first a fixed one with no
            // id, then one ending with the selected id.
            string sSQL = StringTable.StringTable.GetText(137240);
            AccessDatabase.ExecuteNonQuery2(sSQL);
            sSQL = StringTable.StringTable.GetText(591438) + pid.ToString();
            AccessDatabase.ExecuteNonQuery2(sSQL);
            AccessDatabase.connection.Close();
            Init();
        }
        private void ToolStripButton1_Click(object sender, EventArgs e) {//Set to End
            int pid = (int)ListView1.SelectedItems[0].Tag;
            // Id 1 is refused with a message and no database change.
            if (pid == 1) {
                ValdaLor.Controls.MessageBoxFa.Show(StringTable.StringTable.GetText(577792), StringTable.StringTable.GetText(2208), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            else  {
                ValdaLor.Code.Utils.OpenConnection();
                string sSQL = StringTable.StringTable.GetText(591544) + pid.ToString();
                OleDbCommand cm = new OleDbCommand(sSQL, AccessDatabase.connection);
                // The scalar result is cast straight to bool, inverted, and the new state picks
                // one of two string-table texts for the update.
                bool iField = (bool)cm.ExecuteScalar();
                iField = !iField;
                string sField = StringTable.StringTable.GetText(2362);
                if (iField) {
                    sField = StringTable.StringTable.GetText(2752);
                }
                // The update text is built from two string-table fragments around the chosen
                // value, with the id at the end.
                sSQL = StringTable.StringTable.GetText(591642) + sField + StringTable.StringTable.GetText(591712) + pid.ToString();
                AccessDatabase.ExecuteNonQuery2(sSQL);
                AccessDatabase.connection.Close();
                Init();
            }
        }

        //Search Methods
        private void Seach() {
            ListView1.Items.Clear();
            // The query and each sub-item text are both normalized, so matching compares
            // normalized forms with a case-sensitive substring test.
            string text = DateFormatter.NormalizePersianLetters(ToolStripTextBox1.Text);
            if (String.IsNullOrEmpty(text)) {
                ListView1.Items.AddRange(SearchList.ToArray());
            }
            else {
                foreach (ListViewItem item in SearchList) {
                    for (int i = 0; i < item.SubItems.Count; i++) {
                        // The break stops at the first matching sub-item, so each item is added at
                        // most once, in cached order.
                        if (DateFormatter.NormalizePersianLetters(item.SubItems[i].Text).Contains(text)) {
                            ListView1.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            ToolStripStatusLabel2.Text = ListView1.Items.Count.ToString();
            // The view was rebuilt with no selection, so the row buttons are disabled again, as in
            // Init.
            ToolStripButton6.Enabled = ToolStripButton4.Enabled = ToolStripButton1.Enabled = ToolStripButton7.Enabled = false;
        }

        private void ToolStripButton5_Click(object sender, EventArgs e) {//Show menu
            // Hides or shows the large toolbar and switches the arrow image to match.
            if (ToolStrip2.Visible) {
                ToolStrip2.Visible = false;
                ToolStripButton5.Image = global::DalroTor.Properties.Resources.DownArrowImage();
            }
            else {
                ToolStrip2.Visible = true;
                ToolStripButton5.Image = global::DalroTor.Properties.Resources.UpArrowImage();
            }
        }

        private void ToolStripButton8_Click(object sender, EventArgs e) {//Auto Size
            ValdaLor.Classes.ControlTools.ListAutoSizeColumns(ListView1);
        }

        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls. Buttons 4, 6, 1 and 7 start disabled, double-clicking the list
        /// calls the Modify handler, and KeyPreview lets the form see shortcuts before the focused
        /// list does.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankECListForm));
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.ToolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.StatusStrip1.SuspendLayout();
            this.ToolStrip2.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1,
            this.ToolStripStatusLabel2});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 357);
            this.StatusStrip1.Name = StringTable.StringTable.GetText(12156);
            this.StatusStrip1.Size = new System.Drawing.Size(1106, 22);
            this.StatusStrip1.TabIndex = 0;
            this.StatusStrip1.Text = StringTable.StringTable.GetText(12156);
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Name = StringTable.StringTable.GetText(26350);
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(77, 17);
            this.ToolStripStatusLabel1.Text = StringTable.StringTable.GetText(425474);
            // 
            // ToolStripStatusLabel2
            // 
            this.ToolStripStatusLabel2.Name = StringTable.StringTable.GetText(26474);
            this.ToolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // ToolStrip2
            // 
            this.ToolStrip2.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStrip2.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.ToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButton3,
            this.ToolStripButton4,
            this.ToolStripButton6,
            this.ToolStripButton1,
            this.ToolStripButton7});
            this.ToolStrip2.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip2.Name = StringTable.StringTable.GetText(411636);
            this.ToolStrip2.Size = new System.Drawing.Size(1106, 69);
            this.ToolStrip2.TabIndex = 1;
            this.ToolStrip2.Text = StringTable.StringTable.GetText(411636);
            // 
            // ToolStripButton3
            // 
            this.ToolStripButton3.Image = global::DalroTor.Properties.Resources.NewRecordImage();
            this.ToolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton3.Name = StringTable.StringTable.GetText(426104);
            this.ToolStripButton3.Size = new System.Drawing.Size(52, 66);
            this.ToolStripButton3.Text = StringTable.StringTable.GetText(426144);
            this.ToolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton3.ToolTipText = StringTable.StringTable.GetText(568592);
            this.ToolStripButton3.Click += new System.EventHandler(this.ToolStripButton3_Click);
            // 
            // ToolStripButton4
            // 
            this.ToolStripButton4.Enabled = false;
            this.ToolStripButton4.Image = global::DalroTor.Properties.Resources.EditRecordImage();
            this.ToolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton4.Name = StringTable.StringTable.GetText(426190);
            this.ToolStripButton4.Size = new System.Drawing.Size(52, 66);
            this.ToolStripButton4.Text = StringTable.StringTable.GetText(426232);
            this.ToolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton4.ToolTipText = StringTable.StringTable.GetText(568622);
            this.ToolStripButton4.Click += new System.EventHandler(this.ToolStripButton4_Click);
            // 
            // ToolStripButton6
            // 
            this.ToolStripButton6.Enabled = false;
            this.ToolStripButton6.Image = global::DalroTor.Properties.Resources.DeleteRecordImage();
            this.ToolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton6.Name = StringTable.StringTable.GetText(426286);
            this.ToolStripButton6.Size = new System.Drawing.Size(52, 66);
            this.ToolStripButton6.Text = StringTable.StringTable.GetText(426332);
            this.ToolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton6.ToolTipText = StringTable.StringTable.GetText(568656);
            this.ToolStripButton6.Click += new System.EventHandler(this.ToolStripButton6_Click);
            // 
            // ToolStripButton1
            // 
            this.ToolStripButton1.Enabled = false;
            this.ToolStripButton1.Image = global::DalroTor.Properties.Resources.rhh1vHTwhq();
            this.ToolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton1.Name = StringTable.StringTable.GetText(425558);
            this.ToolStripButton1.Size = new System.Drawing.Size(82, 66);
            this.ToolStripButton1.Text = StringTable.StringTable.GetText(578240);
            this.ToolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton1.ToolTipText = StringTable.StringTable.GetText(425626);
            this.ToolStripButton1.Click += new System.EventHandler(this.ToolStripButton1_Click);
            // 
            // ToolStripButton7
            // 
            this.ToolStripButton7.Enabled = false;
            this.ToolStripButton7.Image = global::DalroTor.Properties.Resources.nSgHtN6ffx();
            this.ToolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton7.Name = StringTable.StringTable.GetText(591748);
            this.ToolStripButton7.Size = new System.Drawing.Size(100, 66);
            this.ToolStripButton7.Text = StringTable.StringTable.GetText(591796);
            this.ToolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton7.ToolTipText = StringTable.StringTable.GetText(591826);
            this.ToolStripButton7.Click += new System.EventHandler(this.ToolStripButton7_Click);
            // 
            // ListView1
            // 
            this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2,
            this.ColumnHeader3,
            this.ColumnHeader4,
            this.ColumnHeader5,
            this.ColumnHeader6,
            this.ColumnHeader7,
            this.ColumnHeader8});
            this.ListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListView1.FullRowSelect = true;
            this.ListView1.GridLines = true;
            this.ListView1.HideSelection = false;
            this.ListView1.Location = new System.Drawing.Point(0, 94);
            this.ListView1.MultiSelect = false;
            this.ListView1.Name = StringTable.StringTable.GetText(425502);
            this.ListView1.RightToLeftLayout = true;
            this.ListView1.Size = new System.Drawing.Size(1106, 263);
            this.ListView1.SmallImageList = this.imageList1;
            this.ListView1.TabIndex = 2;
            this.ListView1.UseCompatibleStateImageBehavior = false;
            this.ListView1.View = System.Windows.Forms.View.Details;
            this.ListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView1_ColumnClick);
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
            this.ListView1.DoubleClick += new System.EventHandler(this.ToolStripButton4_Click);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "";
            this.ColumnHeader1.Width = 24;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = StringTable.StringTable.GetText(385308);
            this.ColumnHeader2.Width = 135;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = StringTable.StringTable.GetText(151332);
            this.ColumnHeader3.Width = 141;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = StringTable.StringTable.GetText(206840);
            this.ColumnHeader4.Width = 89;
            // 
            // ColumnHeader5
            // 
            this.ColumnHeader5.Text = StringTable.StringTable.GetText(152172);
            this.ColumnHeader5.Width = 144;
            // 
            // ColumnHeader6
            // 
            this.ColumnHeader6.Text = StringTable.StringTable.GetText(152196);
            this.ColumnHeader6.Width = 140;
            // 
            // ColumnHeader7
            // 
            this.ColumnHeader7.Text = StringTable.StringTable.GetText(152240);
            this.ColumnHeader7.Width = 167;
            // 
            // ColumnHeader8
            // 
            this.ColumnHeader8.Text = StringTable.StringTable.GetText(152384);
            this.ColumnHeader8.Width = 181;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabel1,
            this.ToolStripTextBox1,
            this.ToolStripButton2,
            this.ToolStripButton5,
            this.ToolStripButton8});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 69);
            this.ToolStrip1.Name = StringTable.StringTable.GetText(426582);
            this.ToolStrip1.Size = new System.Drawing.Size(1106, 25);
            this.ToolStrip1.TabIndex = 4;
            this.ToolStrip1.Text = StringTable.StringTable.GetText(426582);
            // 
            // ToolStripLabel1
            // 
            this.ToolStripLabel1.Name = StringTable.StringTable.GetText(426606);
            this.ToolStripLabel1.Size = new System.Drawing.Size(49, 22);
            this.ToolStripLabel1.Text = StringTable.StringTable.GetText(70430);
            // 
            // ToolStripTextBox1
            // 
            this.ToolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolStripTextBox1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripTextBox1.Name = StringTable.StringTable.GetText(426654);
            this.ToolStripTextBox1.Size = new System.Drawing.Size(100, 25);
            this.ToolStripTextBox1.TextChanged += new System.EventHandler(this.ToolStripTextBox1_TextChanged);
            // 
            // ToolStripButton2
            // 
            this.ToolStripButton2.Image = global::DalroTor.Properties.Resources.RefreshListImage();
            this.ToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton2.Name = StringTable.StringTable.GetText(411706);
            this.ToolStripButton2.Size = new System.Drawing.Size(91, 22);
            this.ToolStripButton2.Text = StringTable.StringTable.GetText(427168);
            this.ToolStripButton2.ToolTipText = StringTable.StringTable.GetText(427196);
            this.ToolStripButton2.Click += new System.EventHandler(this.ToolStripButton2_Click);
            // 
            // ToolStripButton5
            // 
            this.ToolStripButton5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton5.Image = global::DalroTor.Properties.Resources.UpArrowImage();
            this.ToolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton5.Name = StringTable.StringTable.GetText(418492);
            this.ToolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButton5.Click += new System.EventHandler(this.ToolStripButton5_Click);
            // 
            // ToolStripButton8
            // 
            this.ToolStripButton8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton8.Image = global::DalroTor.Properties.Resources.ColumnSizeImage();
            this.ToolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton8.Name = StringTable.StringTable.GetText(427234);
            this.ToolStripButton8.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButton8.Text = StringTable.StringTable.GetText(578204);
            this.ToolStripButton8.Click += new System.EventHandler(this.ToolStripButton8_Click);
            // 
            // BankECListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1106, 379);
            this.Controls.Add(this.ListView1);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.ToolStrip2);
            this.Controls.Add(this.StatusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.KeyPreview = true;
            this.Name = StringTable.StringTable.GetText(591872);
            this.Text = StringTable.StringTable.GetText(411752);
            this.Activated += new System.EventHandler(this.BankECListForm_Activated);
            this.Load += new System.EventHandler(this.BankECListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BankECListForm_KeyDown);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ToolStrip2.ResumeLayout(false);
            this.ToolStrip2.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
