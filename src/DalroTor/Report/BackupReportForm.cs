/*
 * Builds a report of database rows, filtered by a lookup entry and a date range and sorted on two
 * levels, and shows it as HTML in an embedded browser that can be printed or exported to Excel or
 * PDF. On load the form checks every column, fills the two sort combos and the lookup combo, and
 * then applies the sort and hidden-column settings stored under the form's Text. ShowReport joins
 * the lookup filter, the date range and BuildOrderByClause into one command, reads each row into
 * strings in checked-column order, and renders them. columnHeaders and reportRows keep the last
 * result for Excel export. The two direction flags are set through properties that keep their
 * buttons' image and tooltip in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using PersianDateUtilities;
using ReceiptPrinting;

namespace DalroTor.Report
{
    public class BackupReportForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// One entry for lookupComboBox, holding the Id used in the report filter and the Name that
        /// ToString returns, so the combo displays the name.
        /// </summary>
        private struct LookupItem
        {
            public int Id;
            public string Name;
            public override string ToString() => Name;
        }
        /// <summary>
        /// Titles of the checked columns from the last ShowReport, in list order. The Excel export
        /// reads them, so they stay null until the first report runs.
        /// </summary>
        private List<string> columnHeaders;
        /// <summary>
        /// One string array per database row from the last ShowReport, each as long as
        /// columnHeaders.
        /// </summary>
        private List<string[]> reportRows;
        /// <summary>
        /// Filled in the same order as lookupComboBox's database entries, which sit after its fixed
        /// first entry.
        /// </summary>
        private readonly List<LookupItem> lookupItems;
        /// <summary>
        /// Backing field of Level1Ascending. The constructor writes it directly because the
        /// direction buttons the property touches don't exist until InitializeComponent runs.
        /// </summary>
        private bool level1Ascending;
        private bool level2Ascending;
        private IContainer components = null;
        private ToolStripButton pageSetupButton;
        private ToolStripButton printPreviewButton;
        private ToolStripButton printButton;
        private ToolStrip mainToolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton showReportButton;
        private ToolStripComboBox paperSizeComboBox;
        private SplitContainer splitContainer;
        private CheckedListBox columnsCheckedListBox;
        private WebBrowser reportBrowser;
        private ToolStripButton exportExcelButton;
        private SaveFileDialog saveExcelDialog;
        private ToolStrip filterToolStrip;
        private ToolStripLabel lookupLabel;
        private ToolStripLabel fromLabel;
        private ToolStripLabel toLabel;
        private EasyCompletionToolStripComboBox lookupComboBox;
        private ToolStripButton exportPdfButton;
        private ToolStripLabel periodLabel;
        private ToolStripComboBox periodComboBox;
        private ValdaLor.ToolStripEasyDateTime fromDate;
        private ValdaLor.ToolStripEasyDateTime toDate;
        private ToolStripButton toggleSidePanelButton;
        private ToolStripButton toggleFilterBarButton;
        private StatusStrip columnsStatusStrip;
        private ToolStripButton checkAllButton;
        private ToolStripButton uncheckAllButton;
        private ToolStripButton restoreSavedColumnsButton;
        private Button reportButton;
        private ToolStripButton saveSettingsButton;
        private GroupBox sortGroupBox;
        private TableLayoutPanel sortTableLayoutPanel;
        private Button sort2DirectionButton;
        private ComboBox sort1ComboBox;
        private ComboBox sort2ComboBox;
        private Button sort1DirectionButton;
        private Label sortFieldLabel;
        private Label sortDirectionLabel;
        private ToolTip toolTip;
        /// <summary>
        /// Writing through this property, not the field, swaps sort1DirectionButton's image and
        /// tooltip between the ascending and descending resources.
        /// </summary>
        protected bool Level1Ascending
        {
            get => level1Ascending;
            set
            {
                level1Ascending = value;
                sort1DirectionButton.Image = value ? DalroTor.Properties.Resources.sortAcsending : DalroTor.Properties.Resources.sortDecscending;
                toolTip.SetToolTip(sort1DirectionButton,value?StringTable.StringTable.GetText(33378):StringTable.StringTable.GetText(33392));
            }
        }
        protected bool Level2Ascending
        {
            get => level2Ascending;
            set
            {
                level2Ascending = value;
                sort2DirectionButton.Image = value ? DalroTor.Properties.Resources.sortAcsending : DalroTor.Properties.Resources.sortDecscending;
                toolTip.SetToolTip(sort2DirectionButton,value?StringTable.StringTable.GetText(33378):StringTable.StringTable.GetText(33392));
            }
        }
        /// <summary>
        /// The backing fields are set before InitializeComponent. The fonts are applied after it,
        /// since the controls are created only there.
        /// </summary>
        public BackupReportForm()
        {
            lookupItems = new List<LookupItem>();
            level1Ascending = true;
            level2Ascending = true;
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref columnsCheckedListBox);
            reportButton.Font=ControlTools.GetSoftwareFont();
            sortTableLayoutPanel.Font=Utils.DisplayData.SoftwareFont;
        }
        private void BackupReportForm_Load(object sender, EventArgs e)
        {
            // Index 0 is ignored by periodComboBox_SelectedIndexChanged, so this changes no dates.
            // The fixed range set a few lines below takes effect.
            periodComboBox.SelectedIndex = 0;
            // PaperSize 1 selects combo index 1 and PaperSize 2 selects index 0. Any other value
            // leaves nothing selected (SelectedIndex -1), and ShowReport then treats it like index
            // 0, because its flag only tests for != 1.
            switch(Utils.DisplayData.PaperSize)
            {
                case 1:
                    paperSizeComboBox.SelectedIndex=1;
                    break;
                case 2:
                    paperSizeComboBox.SelectedIndex=0;
                    break;
            }
            fromDate.Value=DateTime.Today.AddMonths(-1);
            toDate.Value=DateTime.Today;
            if(Utils.DisplayData.DateLanguage==1)
            {
                fromDate.UsePersianFormat=false;
                toDate.UsePersianFormat=false;
            }
            // Item 0 of the column list has no database field (GetFieldName returns "" for it), so
            // it is checked but kept out of both sort combos. Combo index n is therefore list item
            // n + 1.
            for(int i=0;i<columnsCheckedListBox.Items.Count;i++)
            {
                columnsCheckedListBox.SetItemChecked(i,true);
                if(i!=0)
                {
                    sort1ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
                    sort2ComboBox.Items.Add(columnsCheckedListBox.Items[i]);
                }
            }
            // A fixed first entry from the string table. ShowReport treats SelectedIndex 0 as no
            // lookup filter.
            lookupComboBox.Items.Add(StringTable.StringTable.GetText(519052));
            Utils.OpenConnection();
            string str=StringTable.StringTable.GetText(405034);
            OleDbCommand cmd=new OleDbCommand(str, AccessDatabase.connection);
            OleDbDataReader orrd=cmd.ExecuteReader();
            while(orrd.Read())
            {
                LookupItem item=new LookupItem()
                {
                    Id=(int)orrd[StringTable.StringTable.GetText(154760)],
                    Name=orrd[StringTable.StringTable.GetText(405014)].ToString()
                };
                lookupItems.Add(item);
                lookupComboBox.Items.Add(item);
            }
            // The reader is closed and the settings are fetched before the shared connection is
            // closed.
            orrd.Close();
            CustomSort cs=CustomSort.Get(Text);
            List<CustomShow> cg=CustomShow.GetList(Text);
            AccessDatabase.connection.Close();
            lookupComboBox.SelectedIndex=0;
            // This must run after the loop above has filled the sort combos, or the IndexOf
            // lookups fail and SelectedIndex 1 or 2 is out of range.
            ApplySavedSettings(cs,cg);
        }
        /// <summary>
        /// With no stored CustomSort, the defaults pick combo indexes 1 and 2 (list items 2 and 3),
        /// both ascending, and hiddenColumns is ignored. A stored name missing from the combo keeps
        /// that level's default index, but the stored direction still applies. Saved hidden titles
        /// are unchecked only when UseCustomShow is set, and titles not in the list are skipped.
        /// </summary>
        private void ApplySavedSettings(CustomSort customSort, List<CustomShow> hiddenColumns)
        {
            int i1=1;
            int i2=2;
            bool b1=true;
            bool b2=true;
            if(customSort!=null)
            {
                int i=sort1ComboBox.Items.IndexOf(customSort.Level1Name);
                if(i>=0)
                {
                    i1=i;
                }
                b1=customSort.Level1Asc;
                i=sort2ComboBox.Items.IndexOf(customSort.Level2Name);
                if(i>=0)
                {
                    i2=i;
                }
                b2=customSort.Level2Asc;
                if(customSort.UseCustomShow)
                {
                    foreach (CustomShow t in hiddenColumns)
                    {
                        int ipp=columnsCheckedListBox.Items.IndexOf(t.ColumnNameFa);
                        if(ipp>=0)
                        {
                            columnsCheckedListBox.SetItemChecked(ipp,false);
                        }
                    }
                }
            }
            sort1ComboBox.SelectedIndex=i1;
            // Assigned through the properties so the direction buttons show the loaded state.
            Level1Ascending=b1;
            sort2ComboBox.SelectedIndex=i2;
            Level2Ascending=b2;
        }
        /// <summary>
        /// The result is the string-table prefix, level 1 field, separator and level 2 field, with
        /// the descending suffix after a field whose flag is false. For example, with
        /// Level1Ascending true and Level2Ascending false it is prefix + field1 + separator +
        /// field2 + suffix.
        /// </summary>
        private string BuildOrderByClause()
        {
            string s=StringTable.StringTable.GetText(403180);
            s+=GetFieldName(sort1ComboBox.Text);
            if(!Level1Ascending)
            {
                s+=StringTable.StringTable.GetText(403204);
            }
            s+=StringTable.StringTable.GetText(207712);
            s+=GetFieldName(sort2ComboBox.Text);
            if(!Level2Ascending)
            {
                s+=StringTable.StringTable.GetText(403204);
            }
            return s;
        }
        private void printButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintDialog();
        }
        private void printPreviewButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintPreviewDialog();
        }
        private void pageSetupButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPageSetupDialog();
        }
        private void showReportButton_Click(object sender, EventArgs e)
        {
            ShowReport();
        }
        /// <summary>
        /// With no column checked, a message is shown and nothing else changes. The previous report
        /// and its lists stay as they were.
        /// </summary>
        private void ShowReport()
        {
            int ck=columnsCheckedListBox.CheckedItems.Count;
            if(ck==0)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(434326),StringTable.StringTable.GetText(21844),MessageBoxFaButtons.OK,MessageBoxFaIcon.Information);
            }
            else
            {
                DateTime? from=fromDate.Value;
                DateTime? to=toDate.Value;
                columnHeaders=new List<string>();
                reportRows=new List<string[]>();
                // False only when paperSizeComboBox is on index 1. The flag goes to
                // RenderReportWithFooter.
                bool yd=(paperSizeComboBox.SelectedIndex!=1);
                string f1="";
                // Index 0 is the fixed entry, so only a database entry adds the Id-based filter
                // fragment. Any other selection leaves f1 empty.
                if(lookupComboBox.SelectedIndex>0)
                {
                    try
                    {
                        LookupItem bck=(LookupItem)lookupComboBox.SelectedItem;
                        f1=StringTable.StringTable.GetText(519084)+bck.Id.ToString()+StringTable.StringTable.GetText(72864);
                    }
                    catch
                    {
                        ;
                    }
                }
                // The report heading starts with the same string-table text as the form's Text,
                // followed by whichever bounds are set.
                string hg3=StringTable.StringTable.GetText(151094);
                if(fromDate.Value!=null)
                {
                    hg3+=StringTable.StringTable.GetText(444210)+DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(fromDate.Value.Value));
                }
                if(toDate.Value!=null)
                {
                    hg3+=StringTable.StringTable.GetText(444236)+DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(toDate.Value.Value));
                    // Only the bound passed to GetDateCmd moves one day later, so an end date of
                    // the 10th is sent as the 11th. The heading above was built from toDate.Value
                    // and still shows the 10th.
                    to=to.Value.AddDays(1);
                }
                // CheckedItems follows list order, so report columns follow the list and not the
                // order in which they were checked.
                foreach (object obj in columnsCheckedListBox.CheckedItems)
                {
                    columnHeaders.Add(obj.ToString());
                }
                Utils.OpenConnection();
                string cmdtxt=StringTable.StringTable.GetText(519126)+f1+StringTable.StringTable.GetText(445586)+BuildOrderByClause();
                OleDbCommand cmd=Utils.GetDateCmd(cmdtxt, StringTable.StringTable.GetText(404518), from, to);
                OleDbDataReader mebrk=cmd.ExecuteReader();
                int rownumber=0;
                // Each row is rebuilt from CheckedItems. The row-number title gets a counter
                // starting at 1, and the date title is parsed with DateTime.Parse, which throws
                // FormatException if the field text is not a date in the current culture. Every
                // other title reads the field that GetFieldName maps it to.
                while(mebrk.Read())
                {
                    rownumber++;
                    int row=0;
                    string[] bb=new string[columnsCheckedListBox.CheckedItems.Count];
                    foreach (object o in columnsCheckedListBox.CheckedItems)
                    {
                        if(o.ToString()==StringTable.StringTable.GetText(7698))
                        {
                            bb[row++]=rownumber.ToString();
                        }
                        else if(o.ToString()==StringTable.StringTable.GetText(8590))
                        {
                            bb[row++]=DateFormatter.FormatDateWithTime(DateTime.Parse(mebrk[StringTable.StringTable.GetText(404518)].ToString()));
                        }
                        else
                        {
                            bb[row++]=mebrk[GetFieldName(o.ToString())].ToString();
                        }
                    }
                    int mggg=0;
                    // Sized by columnHeaders.Count, which equals the checked count because both
                    // come from the same CheckedItems.
                    string[] bbb=new string[columnHeaders.Count];
                    for(int i=0;
                    i<columnsCheckedListBox.CheckedItems.Count;i++)
                    {
                        bbb[mggg]=bb[i];
                        mggg++;
                    }
                    reportRows.Add(bbb);
                }
                mebrk.Close();
                AccessDatabase.connection.Close();
                // The HTML is rebuilt from the current headers and rows each time, replacing the
                // previous report.
                reportBrowser.Refresh();
                reportBrowser.DocumentText=PrintTemplates.RenderReportWithFooter(hg3,columnHeaders,reportRows,null,yd,null);
            }
        }
        /// <summary>
        /// Exports columnHeaders and reportRows, not the browser HTML, so the file holds the last
        /// report's columns even if the checks have changed since.
        /// </summary>
        private void exportExcelButton_Click(object sender, EventArgs e)
        {
            if(reportBrowser.DocumentText==""||columnHeaders.Count==0)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(441558),StringTable.StringTable.GetText(21844),MessageBoxFaButtons.OK,MessageBoxFaIcon.Error);
            }
            else
            {
                if(saveExcelDialog.ShowDialog()==DialogResult.OK)
                {
                    Utils.ExportExcel(saveExcelDialog.FileName, columnHeaders, reportRows);
                }
            }
        }
        /// <summary>
        /// Passes the browser itself, so the PDF reflects whatever HTML it currently shows.
        /// </summary>
        private void exportPdfButton_Click(object sender, EventArgs e)
        {
            if(reportBrowser.DocumentText=="")
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(441616),StringTable.StringTable.GetText(21844),MessageBoxFaButtons.OK,MessageBoxFaIcon.Error);
            }
            else
            {
                Utils.ExportPdf(reportBrowser);
            }
        }
        /// <summary>
        /// Index 0 leaves the date pickers unchanged. Any other index goes to Utils.SetDates, which
        /// writes both bounds through the refs.
        /// </summary>
        private void periodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(periodComboBox.SelectedIndex>0)
            {
                DateTime? dt=DateTime.Today;
                DateTime? dt2=DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref dt, ref dt2);
                fromDate.Value=dt;
                toDate.Value=dt2;
            }
        }
        /// <summary>
        /// Panel1Collapsed and Panel1's visibility are switched together, and the image shows the
        /// action the next click will take.
        /// </summary>
        private void toggleSidePanelButton_Click(object sender, EventArgs e)
        {
            if(splitContainer.Panel1Collapsed)
            {
                splitContainer.Panel1Collapsed=false;
                splitContainer.Panel1.Show();
                toggleSidePanelButton.Image=DalroTor.Properties.Resources.HideToolSide;
            }
            else
            {
                splitContainer.Panel1Collapsed=true;
                splitContainer.Panel1.Hide();
                toggleSidePanelButton.Image=DalroTor.Properties.Resources.ShowToolSide;
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these Ctrl shortcuts reach the form even
        /// while a child control has focus. Ctrl+X and Ctrl+T go through the export handlers,
        /// including their empty-report check.
        /// </summary>
        private void BackupReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control&&e.KeyCode==Keys.R)
            {
                ShowReport();
            }
            else if(e.Control&&e.KeyCode==Keys.P)
            {
                reportBrowser.ShowPrintDialog();
            }
            else if(e.Control&&e.KeyCode==Keys.Q)
            {
                reportBrowser.ShowPrintPreviewDialog();
            }
            else if(e.Control&&e.KeyCode==Keys.X)
            {
                exportExcelButton_Click(sender, e);
            }
            else if(e.Control&&e.KeyCode==Keys.T)
            {
                exportPdfButton_Click(sender, e);
            }
        }
        /// <summary>
        /// Reuses the two sort-direction images as the shown and hidden indicators for the filter
        /// bar.
        /// </summary>
        private void toggleFilterBarButton_Click(object sender, EventArgs e)
        {
            if (filterToolStrip.Visible)
            {
                filterToolStrip.Visible=false;
                toggleFilterBarButton.Image=DalroTor.Properties.Resources.sortDecscending;
            }
            else
            {
                filterToolStrip.Visible=true;
                toggleFilterBarButton.Image=DalroTor.Properties.Resources.sortAcsending;
            }
        }
        private void checkAllButton_Click(object sender, EventArgs e)
        {
            for(int i=0;i<columnsCheckedListBox.Items.Count;
            i++)
            {
                columnsCheckedListBox.SetItemChecked(i, true);
            }
        }
        private void uncheckAllButton_Click(object sender, EventArgs e)
        {
            for(int i=0;i<columnsCheckedListBox.Items.Count;
            i++)
            {
                columnsCheckedListBox.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Checks every column and then unchecks the saved hidden titles. Unlike
        /// ApplySavedSettings, it does not look at UseCustomShow and leaves the sort settings
        /// alone.
        /// </summary>
        private void restoreSavedColumnsButton_Click(object sender, EventArgs e)
        {
            List<CustomShow> cg=CustomShow.GetList(Text);
            for(int i=0;i<columnsCheckedListBox.Items.Count;
            i++)
            {
                columnsCheckedListBox.SetItemChecked(i, true);
            }
            foreach (CustomShow t in cg)
            {
                int ipp=columnsCheckedListBox.Items.IndexOf(t.ColumnNameFa);
                if(ipp>=0)
                {
                    columnsCheckedListBox.SetItemChecked(ipp, false);
                }
            }
        }
        private void sort1DirectionButton_Click(object sender, EventArgs e)
        {
            Level1Ascending = !Level1Ascending;
        }
        private void sort2DirectionButton_Click(object sender, EventArgs e)
        {
            Level2Ascending = !Level2Ascending;
        }
        /// <summary>
        /// Settings are keyed by the form's Text. An existing record keeps its ID and is updated,
        /// otherwise a new one is inserted and gets the returned ID. UseCustomShow is always saved
        /// as true.
        /// </summary>
        private void saveSettingsButton_Click(object sender, EventArgs e)
        {
            CustomSort cs=CustomSort.Get(Text);
            CustomSort cs1=new CustomSort(0, Text)
            {
                Level1Name=sort1ComboBox.Text,
                Level1Asc=Level1Ascending,
                Level2Name=sort2ComboBox.Text,
                Level2Asc=Level2Ascending,
                UseCustomShow=true,
            };
            if(cs==null)
            {
                cs1.ID=CustomSort.Insert(cs1);
            }
            else
            {
                cs1.ID=cs.ID;
                CustomSort.Update(cs1);
            }
            // Only unchecked titles are stored. Loading checks everything and then unchecks these,
            // so a checked column needs no record.
            List<CustomShow> cs2=new List<CustomShow>();
            for(int i=0;i<columnsCheckedListBox.Items.Count;i++)
            {
                if(!columnsCheckedListBox.GetItemChecked(i))
                {
                    CustomShow item=new CustomShow()
                    {
                        FormName=Text,
                        ColumnNameFa=columnsCheckedListBox.Items[i].ToString()
                    };
                    cs2.Add(item);
                }
            }
            CustomShow.InsertGroup(Text, cs2);
            MessageBoxFa.Show(StringTable.StringTable.GetText(441672),StringTable.StringTable.GetText(21844),MessageBoxFaButtons.OK,MessageBoxFaIcon.Information);
        }
        /// <summary>
        /// Maps four of the five column titles to field names. Any other title, including the
        /// row-number column, returns "".
        /// </summary>
        private string GetFieldName(string columnTitle)
        {
            string o="";
            if(columnTitle==StringTable.StringTable.GetText(8590))
            {
                o=StringTable.StringTable.GetText(404518);
            }
            else if(columnTitle==StringTable.StringTable.GetText(151150))
            {
                o=StringTable.StringTable.GetText(404960);
            }
            else if(columnTitle==StringTable.StringTable.GetText(18498))
            {
                o=StringTable.StringTable.GetText(405014);
            }
            else if(columnTitle==StringTable.StringTable.GetText(152384))
            {
                o=StringTable.StringTable.GetText(404996);
            }
            return o;
        }
        /// <summary>
        /// Frees the components container, which holds the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order of the columnsCheckedListBox items sets index 0, the row-number column that
        /// Load leaves out of the sort combos. reportButton shares showReportButton_Click, and the
        /// form's Text, also used as the report heading, is the key for saved settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BackupReportForm));
            pageSetupButton = new ToolStripButton();
            printPreviewButton = new ToolStripButton();
            printButton = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            paperSizeComboBox = new ToolStripComboBox();
            showReportButton = new ToolStripButton();
            exportExcelButton = new ToolStripButton();
            exportPdfButton = new ToolStripButton();
            toggleFilterBarButton = new ToolStripButton();
            splitContainer = new SplitContainer();
            columnsCheckedListBox = new CheckedListBox();
            sortGroupBox = new GroupBox();
            sortTableLayoutPanel = new TableLayoutPanel();
            sort2DirectionButton = new Button();
            sort1ComboBox = new ComboBox();
            sort2ComboBox = new ComboBox();
            sort1DirectionButton = new Button();
            sortFieldLabel = new Label();
            sortDirectionLabel = new Label();
            reportButton = new Button();
            columnsStatusStrip = new StatusStrip();
            checkAllButton = new ToolStripButton();
            uncheckAllButton = new ToolStripButton();
            restoreSavedColumnsButton = new ToolStripButton();
            saveSettingsButton = new ToolStripButton();
            reportBrowser = new WebBrowser();
            saveExcelDialog = new SaveFileDialog();
            filterToolStrip = new ToolStrip();
            toggleSidePanelButton = new ToolStripButton();
            lookupLabel = new ToolStripLabel();
            lookupComboBox = new EasyCompletionToolStripComboBox();
            fromLabel = new ToolStripLabel();
            fromDate = new ValdaLor.ToolStripEasyDateTime();
            toLabel = new ToolStripLabel();
            toDate = new ValdaLor.ToolStripEasyDateTime();
            periodLabel = new ToolStripLabel();
            periodComboBox = new ToolStripComboBox();
            toolTip = new ToolTip(components);
            mainToolStrip.SuspendLayout();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            sortGroupBox.SuspendLayout();
            sortTableLayoutPanel.SuspendLayout();
            columnsStatusStrip.SuspendLayout();
            filterToolStrip.SuspendLayout();
            SuspendLayout();
            //
            // pageSetupButton
            //
            pageSetupButton.Image = DalroTor.Properties.Resources.PageSetup;
            pageSetupButton.ImageTransparentColor = Color.Magenta;
            pageSetupButton.Name = StringTable.StringTable.GetText(411772);
            pageSetupButton.Size = new Size(101, 22);
            pageSetupButton.Text = StringTable.StringTable.GetText(441978);
            pageSetupButton.Click += new EventHandler(pageSetupButton_Click);
            //
            // printPreviewButton
            //
            printPreviewButton.Image = DalroTor.Properties.Resources.PrintPreview;
            printPreviewButton.ImageTransparentColor = Color.Magenta;
            printPreviewButton.Name = StringTable.StringTable.GetText(411706);
            printPreviewButton.Size = new Size(87, 22);
            printPreviewButton.Text = StringTable.StringTable.GetText(442006);
            printPreviewButton.ToolTipText = StringTable.StringTable.GetText(442028);
            printPreviewButton.Click += new EventHandler(printPreviewButton_Click);
            //
            // printButton
            //
            printButton.Image = DalroTor.Properties.Resources.Print;
            printButton.ImageTransparentColor = Color.Magenta;
            printButton.Name = StringTable.StringTable.GetText(442068);
            printButton.Size = new Size(49, 22);
            printButton.Text = StringTable.StringTable.GetText(442112);
            printButton.ToolTipText = StringTable.StringTable.GetText(442122);
            printButton.Click += new EventHandler(printButton_Click);
            //
            // mainToolStrip
            //
            mainToolStrip.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            mainToolStrip.Items.AddRange(new ToolStripItem[] { printButton, printPreviewButton, pageSetupButton, toolStripSeparator1, paperSizeComboBox, showReportButton, exportExcelButton, exportPdfButton, toggleFilterBarButton });
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = StringTable.StringTable.GetText(411636);
            mainToolStrip.Size = new Size(1184, 25);
            mainToolStrip.TabIndex = 7;
            mainToolStrip.Text = StringTable.StringTable.GetText(411636);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = StringTable.StringTable.GetText(431332);
            toolStripSeparator1.Size = new Size(6, 25);
            //
            // paperSizeComboBox
            //
            paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            paperSizeComboBox.FlatStyle = FlatStyle.Standard;
            paperSizeComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            paperSizeComboBox.Items.AddRange(new object[] { StringTable.StringTable.GetText(2302), StringTable.StringTable.GetText(3168) });
            paperSizeComboBox.Name = StringTable.StringTable.GetText(442150);
            paperSizeComboBox.Size = new Size(75, 25);
            //
            // showReportButton
            //
            showReportButton.Image = DalroTor.Properties.Resources.Report;
            showReportButton.ImageTransparentColor = Color.Magenta;
            showReportButton.Name = StringTable.StringTable.GetText(411660);
            showReportButton.Size = new Size(60, 22);
            showReportButton.Text = StringTable.StringTable.GetText(426504);
            showReportButton.ToolTipText = StringTable.StringTable.GetText(442190);
            showReportButton.Click += new EventHandler(showReportButton_Click);
            //
            // exportExcelButton
            //
            exportExcelButton.Image = DalroTor.Properties.Resources.Excel;
            exportExcelButton.ImageTransparentColor = Color.Magenta;
            exportExcelButton.Name = StringTable.StringTable.GetText(411920);
            exportExcelButton.Size = new Size(102, 22);
            exportExcelButton.Text = StringTable.StringTable.GetText(442222);
            exportExcelButton.ToolTipText = StringTable.StringTable.GetText(442252);
            exportExcelButton.Click += new EventHandler(exportExcelButton_Click);
            //
            // exportPdfButton
            //
            exportPdfButton.Image = DalroTor.Properties.Resources.Pdf;
            exportPdfButton.ImageTransparentColor = Color.Magenta;
            exportPdfButton.Name = StringTable.StringTable.GetText(412326);
            exportPdfButton.Size = new Size(92, 22);
            exportPdfButton.Text = StringTable.StringTable.GetText(442300);
            exportPdfButton.ToolTipText = StringTable.StringTable.GetText(442328);
            exportPdfButton.Click += new EventHandler(exportPdfButton_Click);
            //
            // toggleFilterBarButton
            //
            toggleFilterBarButton.Alignment = ToolStripItemAlignment.Right;
            toggleFilterBarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleFilterBarButton.Image = DalroTor.Properties.Resources.sortAcsending;
            toggleFilterBarButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleFilterBarButton.ImageTransparentColor = Color.Magenta;
            toggleFilterBarButton.Name = StringTable.StringTable.GetText(418492);
            toggleFilterBarButton.Size = new Size(23, 22);
            toggleFilterBarButton.Click += new EventHandler(toggleFilterBarButton_Click);
            //
            // splitContainer
            //
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Location = new Point(0, 50);
            splitContainer.Name = StringTable.StringTable.GetText(2244);
            splitContainer.Panel1.Controls.Add(columnsCheckedListBox);
            splitContainer.Panel1.Controls.Add(sortGroupBox);
            splitContainer.Panel1.Controls.Add(reportButton);
            splitContainer.Panel1.Controls.Add(columnsStatusStrip);
            splitContainer.Panel1.RightToLeft = RightToLeft.Yes;
            splitContainer.Panel2.Controls.Add(reportBrowser);
            splitContainer.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer.Size = new Size(1184, 361);
            splitContainer.SplitterDistance = 200;
            splitContainer.TabIndex = 10;
            //
            // columnsCheckedListBox
            //
            columnsCheckedListBox.Dock = DockStyle.Fill;
            columnsCheckedListBox.FormattingEnabled = true;
            columnsCheckedListBox.Items.AddRange(new object[] { StringTable.StringTable.GetText(7698), StringTable.StringTable.GetText(8590), StringTable.StringTable.GetText(151150), StringTable.StringTable.GetText(18498), StringTable.StringTable.GetText(152384) });
            columnsCheckedListBox.Location = new Point(0, 171);
            columnsCheckedListBox.Name = StringTable.StringTable.GetText(33558);
            columnsCheckedListBox.Size = new Size(200, 168);
            columnsCheckedListBox.TabIndex = 10;
            //
            // sortGroupBox
            //
            sortGroupBox.AutoSize = true;
            sortGroupBox.Controls.Add(sortTableLayoutPanel);
            sortGroupBox.Dock = DockStyle.Top;
            sortGroupBox.Location = new Point(0, 60);
            sortGroupBox.Name = StringTable.StringTable.GetText(442400);
            sortGroupBox.Size = new Size(200, 111);
            sortGroupBox.TabIndex = 32;
            sortGroupBox.TabStop = false;
            sortGroupBox.Text = StringTable.StringTable.GetText(442424);
            //
            // sortTableLayoutPanel
            //
            sortTableLayoutPanel.AutoSize = true;
            sortTableLayoutPanel.ColumnCount = 2;
            sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            sortTableLayoutPanel.Controls.Add(sort2DirectionButton, 1, 2);
            sortTableLayoutPanel.Controls.Add(sort1ComboBox, 0, 1);
            sortTableLayoutPanel.Controls.Add(sort2ComboBox, 0, 2);
            sortTableLayoutPanel.Controls.Add(sort1DirectionButton, 1, 1);
            sortTableLayoutPanel.Controls.Add(sortFieldLabel, 0, 0);
            sortTableLayoutPanel.Controls.Add(sortDirectionLabel, 1, 0);
            sortTableLayoutPanel.Dock = DockStyle.Fill;
            sortTableLayoutPanel.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            sortTableLayoutPanel.Location = new Point(3, 17);
            sortTableLayoutPanel.Margin = new Padding(1);
            sortTableLayoutPanel.Name = StringTable.StringTable.GetText(442446);
            sortTableLayoutPanel.Padding = new Padding(0, 3, 0, 3);
            sortTableLayoutPanel.RowCount = 3;
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            sortTableLayoutPanel.Size = new Size(194, 91);
            sortTableLayoutPanel.TabIndex = 23;
            //
            // sort2DirectionButton
            //
            sort2DirectionButton.Dock = DockStyle.Fill;
            sort2DirectionButton.Image = DalroTor.Properties.Resources.sortAcsending;
            sort2DirectionButton.Location = new Point(1, 59);
            sort2DirectionButton.Margin = new Padding(1);
            sort2DirectionButton.Name = StringTable.StringTable.GetText(442470);
            sort2DirectionButton.Size = new Size(48, 28);
            sort2DirectionButton.TabIndex = 32;
            sort2DirectionButton.UseVisualStyleBackColor = true;
            sort2DirectionButton.Click += new EventHandler(sort2DirectionButton_Click);
            //
            // sort1ComboBox
            //
            sort1ComboBox.Dock = DockStyle.Fill;
            sort1ComboBox.DropDownHeight = 300;
            sort1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sort1ComboBox.DropDownWidth = 142;
            sort1ComboBox.FormattingEnabled = true;
            sort1ComboBox.IntegralHeight = false;
            sort1ComboBox.Location = new Point(51, 29);
            sort1ComboBox.Margin = new Padding(1);
            sort1ComboBox.Name = StringTable.StringTable.GetText(442492);
            sort1ComboBox.Size = new Size(142, 22);
            sort1ComboBox.TabIndex = 30;
            //
            // sort2ComboBox
            //
            sort2ComboBox.Dock = DockStyle.Fill;
            sort2ComboBox.DropDownHeight = 300;
            sort2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sort2ComboBox.FormattingEnabled = true;
            sort2ComboBox.IntegralHeight = false;
            sort2ComboBox.Location = new Point(51, 59);
            sort2ComboBox.Margin = new Padding(1);
            sort2ComboBox.Name = StringTable.StringTable.GetText(442512);
            sort2ComboBox.Size = new Size(142, 22);
            sort2ComboBox.TabIndex = 29;
            //
            // sort1DirectionButton
            //
            sort1DirectionButton.Dock = DockStyle.Fill;
            sort1DirectionButton.Image = DalroTor.Properties.Resources.sortAcsending;
            sort1DirectionButton.Location = new Point(1, 29);
            sort1DirectionButton.Margin = new Padding(1);
            sort1DirectionButton.Name = StringTable.StringTable.GetText(442532);
            sort1DirectionButton.Size = new Size(48, 28);
            sort1DirectionButton.TabIndex = 31;
            sort1DirectionButton.UseVisualStyleBackColor = true;
            sort1DirectionButton.Click += new EventHandler(sort1DirectionButton_Click);
            //
            // sortFieldLabel
            //
            sortFieldLabel.Dock = DockStyle.Fill;
            sortFieldLabel.Location = new Point(53, 3);
            sortFieldLabel.Name = StringTable.StringTable.GetText(442554);
            sortFieldLabel.Size = new Size(138, 25);
            sortFieldLabel.TabIndex = 34;
            sortFieldLabel.Text = StringTable.StringTable.GetText(442572);
            sortFieldLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // sortDirectionLabel
            //
            sortDirectionLabel.AutoSize = true;
            sortDirectionLabel.Dock = DockStyle.Fill;
            sortDirectionLabel.Location = new Point(1, 4);
            sortDirectionLabel.Margin = new Padding(1);
            sortDirectionLabel.Name = StringTable.StringTable.GetText(442590);
            sortDirectionLabel.Size = new Size(48, 23);
            sortDirectionLabel.TabIndex = 35;
            sortDirectionLabel.Text = StringTable.StringTable.GetText(442610);
            sortDirectionLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // reportButton
            //
            reportButton.Dock = DockStyle.Top;
            reportButton.Image = DalroTor.Properties.Resources.ShowReport;
            reportButton.ImageAlign = ContentAlignment.MiddleLeft;
            reportButton.Location = new Point(0, 0);
            reportButton.Name = StringTable.StringTable.GetText(442624);
            reportButton.Size = new Size(200, 60);
            reportButton.TabIndex = 21;
            reportButton.Text = StringTable.StringTable.GetText(442646);
            reportButton.UseVisualStyleBackColor = true;
            reportButton.Click += new EventHandler(showReportButton_Click);
            //
            // columnsStatusStrip
            //
            columnsStatusStrip.Items.AddRange(new ToolStripItem[] { checkAllButton, uncheckAllButton, restoreSavedColumnsButton, saveSettingsButton });
            columnsStatusStrip.Location = new Point(0, 339);
            columnsStatusStrip.Name = StringTable.StringTable.GetText(12156);
            columnsStatusStrip.ShowItemToolTips = true;
            columnsStatusStrip.Size = new Size(200, 22);
            columnsStatusStrip.TabIndex = 15;
            columnsStatusStrip.Text = StringTable.StringTable.GetText(12156);
            //
            // checkAllButton
            //
            checkAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            checkAllButton.Image = DalroTor.Properties.Resources.CheckAll;
            checkAllButton.ImageTransparentColor = Color.Magenta;
            checkAllButton.Name = StringTable.StringTable.GetText(12184);
            checkAllButton.Size = new Size(23, 20);
            checkAllButton.ToolTipText = StringTable.StringTable.GetText(12236);
            checkAllButton.Click += new EventHandler(checkAllButton_Click);
            //
            // uncheckAllButton
            //
            uncheckAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            uncheckAllButton.Image = DalroTor.Properties.Resources.UncheckAll;
            uncheckAllButton.ImageTransparentColor = Color.Magenta;
            uncheckAllButton.Name = StringTable.StringTable.GetText(12260);
            uncheckAllButton.Size = new Size(23, 20);
            uncheckAllButton.ToolTipText = StringTable.StringTable.GetText(12316);
            uncheckAllButton.Click += new EventHandler(uncheckAllButton_Click);
            //
            // restoreSavedColumnsButton
            //
            restoreSavedColumnsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            restoreSavedColumnsButton.Image = DalroTor.Properties.Resources.DefaultColumns;
            restoreSavedColumnsButton.ImageTransparentColor = Color.Magenta;
            restoreSavedColumnsButton.Name = StringTable.StringTable.GetText(442670);
            restoreSavedColumnsButton.Size = new Size(23, 20);
            restoreSavedColumnsButton.ToolTipText = StringTable.StringTable.GetText(33738);
            restoreSavedColumnsButton.Click += new EventHandler(restoreSavedColumnsButton_Click);
            //
            // saveSettingsButton
            //
            saveSettingsButton.Alignment = ToolStripItemAlignment.Right;
            saveSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            saveSettingsButton.Image = DalroTor.Properties.Resources.Save;
            saveSettingsButton.ImageTransparentColor = Color.Magenta;
            saveSettingsButton.Name = StringTable.StringTable.GetText(442730);
            saveSettingsButton.Size = new Size(23, 20);
            saveSettingsButton.ToolTipText = StringTable.StringTable.GetText(442772);
            saveSettingsButton.Click += new EventHandler(saveSettingsButton_Click);
            //
            // reportBrowser
            //
            reportBrowser.Dock = DockStyle.Fill;
            reportBrowser.Location = new Point(0, 0);
            reportBrowser.MinimumSize = new Size(20, 20);
            reportBrowser.Name = StringTable.StringTable.GetText(3080);
            reportBrowser.Size = new Size(980, 361);
            reportBrowser.TabIndex = 9;
            //
            // saveExcelDialog
            //
            saveExcelDialog.FileName = StringTable.StringTable.GetText(442374);
            saveExcelDialog.Filter = StringTable.StringTable.GetText(25368);
            //
            // filterToolStrip
            //
            filterToolStrip.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            filterToolStrip.Items.AddRange(new ToolStripItem[] { toggleSidePanelButton, lookupLabel, lookupComboBox, fromLabel, fromDate, toLabel, toDate, periodLabel, periodComboBox });
            filterToolStrip.Location = new Point(0, 25);
            filterToolStrip.Name = StringTable.StringTable.GetText(426582);
            filterToolStrip.Size = new Size(1184, 25);
            filterToolStrip.TabIndex = 11;
            filterToolStrip.Text = StringTable.StringTable.GetText(426582);
            //
            // toggleSidePanelButton
            //
            toggleSidePanelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleSidePanelButton.Image = DalroTor.Properties.Resources.HideToolSide;
            toggleSidePanelButton.ImageTransparentColor = Color.Magenta;
            toggleSidePanelButton.Name = StringTable.StringTable.GetText(442872);
            toggleSidePanelButton.Size = new Size(23, 22);
            toggleSidePanelButton.Click += new EventHandler(toggleSidePanelButton_Click);
            //
            // lookupLabel
            //
            lookupLabel.Name = StringTable.StringTable.GetText(426830);
            lookupLabel.Size = new Size(51, 22);
            lookupLabel.Text = StringTable.StringTable.GetText(519334);
            //
            // lookupComboBox
            //
            lookupComboBox.AccessibleName = StringTable.StringTable.GetText(519358);
            lookupComboBox.DropDownWidth = 121;
            lookupComboBox.FlatStyle = FlatStyle.Standard;
            lookupComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lookupComboBox.HighlightMatches = false;
            lookupComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            lookupComboBox.Name = StringTable.StringTable.GetText(519380);
            lookupComboBox.Size = new Size(121, 25);
            //
            // fromLabel
            //
            fromLabel.Name = StringTable.StringTable.GetText(426606);
            fromLabel.Size = new Size(44, 22);
            fromLabel.Text = StringTable.StringTable.GetText(426764);
            //
            // fromDate
            //
            fromDate.AccessibleName = StringTable.StringTable.GetText(426786);
            fromDate.BackColor = SystemColors.Window;
            fromDate.CalendarRightToLeft = RightToLeft.Yes;
            fromDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            fromDate.Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            fromDate.ForeColor = SystemColors.WindowText;
            fromDate.Name = StringTable.StringTable.GetText(426806);
            fromDate.RightToLeft = RightToLeft.No;
            fromDate.Size = new Size(100, 22);
            fromDate.UsePersianFormat = true;
            //
            // toLabel
            //
            toLabel.Name = StringTable.StringTable.GetText(426730);
            toLabel.Size = new Size(44, 22);
            toLabel.Text = StringTable.StringTable.GetText(426864);
            //
            // toDate
            //
            toDate.AccessibleName = StringTable.StringTable.GetText(426886);
            toDate.BackColor = SystemColors.Window;
            toDate.CalendarRightToLeft = RightToLeft.Yes;
            toDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            toDate.Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            toDate.ForeColor = SystemColors.WindowText;
            toDate.Name = StringTable.StringTable.GetText(426906);
            toDate.RightToLeft = RightToLeft.No;
            toDate.Size = new Size(100, 22);
            toDate.UsePersianFormat = true;
            //
            // periodLabel
            //
            periodLabel.Name = StringTable.StringTable.GetText(443032);
            periodLabel.Size = new Size(61, 22);
            periodLabel.Text = StringTable.StringTable.GetText(426960);
            //
            // periodComboBox
            //
            periodComboBox.AccessibleName = StringTable.StringTable.GetText(426986);
            periodComboBox.AutoSize = false;
            periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            periodComboBox.FlatStyle = FlatStyle.Standard;
            periodComboBox.Font = new Font(StringTable.StringTable.GetText(3106), 9f);
            periodComboBox.Items.AddRange(new object[] { StringTable.StringTable.GetText(427010), StringTable.StringTable.GetText(427026), StringTable.StringTable.GetText(427046), StringTable.StringTable.GetText(427068), StringTable.StringTable.GetText(427088), StringTable.StringTable.GetText(426786), StringTable.StringTable.GetText(426886), StringTable.StringTable.GetText(427108) });
            periodComboBox.Name = StringTable.StringTable.GetText(427132);
            periodComboBox.Size = new Size(80, 22);
            periodComboBox.SelectedIndexChanged += new EventHandler(periodComboBox_SelectedIndexChanged);
            //
            // BackupReportForm
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1184, 411);
            Controls.Add(splitContainer);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            Icon = (Icon)resources.GetObject(StringTable.StringTable.GetText(27296));
            KeyPreview = true;
            Name = StringTable.StringTable.GetText(519398);
            Text = StringTable.StringTable.GetText(151094);
            Load += new EventHandler(BackupReportForm_Load);
            KeyDown += new KeyEventHandler(BackupReportForm_KeyDown);
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            sortGroupBox.ResumeLayout(false);
            sortGroupBox.PerformLayout();
            sortTableLayoutPanel.ResumeLayout(false);
            sortTableLayoutPanel.PerformLayout();
            columnsStatusStrip.ResumeLayout(false);
            columnsStatusStrip.PerformLayout();
            filterToolStrip.ResumeLayout(false);
            filterToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
