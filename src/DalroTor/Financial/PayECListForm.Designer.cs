using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Classes;

using DalroTor.Properties;
using DalroTor.Tools;

namespace DalroTor.Financial
{
    public class PayECListForm : ValdaLor.Forms.LocalForm
    {
        private ColumnHeader registrarColumn;
        private ListView listView;
        private ColumnHeader idColumn;
        private ColumnHeader groupNameColumn;
        private ColumnHeader dateColumn;
        private ColumnHeader sumColumn;
        private ColumnHeader remarksColumn;
        private StatusStrip statusStrip;
        private ToolStrip mainToolStrip;
        private ToolStripButton newButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripStatusLabel resultCountCaptionLabel;
        private ToolStripStatusLabel resultCountLabel;
        private ToolStrip filterToolStrip;
        private ToolStripLabel searchLabel;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton refreshButton;
        private  List<ListViewItem> allItems;
        private ColumnHeader detailsColumn;
        private ToolStripLabel startDateLabel;
        private ToolStripLabel endDateLabel;
        private ToolStripLabel filterTypeLabel;
        private ToolStripComboBox filterTypeComboBox;
        private List<SMSMessage> smsMessages;
        private ToolStripButton printA5Button;
        private ToolStripButton printThermalButton;
        private ValdaLor.ToolStripEasyDateTime startDatePicker;
        private ValdaLor.ToolStripEasyDateTime endDatePicker;
        private  ToolStripButton newGroupButton;
        private ToolStripButton smsButton;
        private ToolStripButton moreButton;
        private  ToolStripLabel pageLabel;
        private ToolStripButton columnSizeButton;
        private ToolStripButton toggleToolbarButton;

        public PayECListForm()
        {
            allItems = new List<ListViewItem>();
            smsMessages = new List<SMSMessage>();

            components = null;
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);

            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ValdaLor.Classes.ControlTools.SetToolStripImage(mainToolStrip);
            }
            Utils.EditListViewCurrency(ref listView);
        }

        private IContainer components;

        private void PayECListForm_Load(object sender, EventArgs e)
        {
            filterTypeComboBox.SelectedIndex = 0;
            startDatePicker.Value = DateTime.Today.AddDays(-7);
            endDatePicker.Value = DateTime.Today;
            if (Utils.DisplayData.DateLanguage == 1)
            {
                startDatePicker.UsePersianFormat = false;
                endDatePicker.UsePersianFormat = false;
            }
            LoadData();
        }
        private void LoadData()
        {
            listView.Visible = false;
            DateTime? startDate = startDatePicker.Value;
            DateTime? endDate = endDatePicker.Value;
            listView.Items.Clear();
            allItems.Clear();

            Utils.OpenConnection();
            string query = "SELECT dbo_Tbl_Pay.ID AS [شماره ثبت], dbo_Tbl_Pay.GroupName AS [نام گروه], dbo_Tbl_Pay.Date AS [تاریخ], dbo_Tbl_Pay.Sum AS [مبلغ کل], dbo_Tbl_Pay.Remarks AS [توضیحات], dbo_Tbl_Pay.PName AS [نام ثبت کننده], dbo_Tbl_Pay.PDetails AS [جزئیات] FROM dbo_Tbl_Pay";

            OleDbCommand command = Utils.GetDateCmd(query, "تاریخ", startDate, endDate);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                string[] values  = new string[listView.Columns.Count];
                values[0] = reader["شماره ثبت"].ToString();
                values[1] = reader["نام گروه"].ToString();
                values[2] = PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Parse(reader["تاریخ"].ToString()));
                values[3] = Utils.ToNumberStringList(double.Parse(reader["مبلغ کل"].ToString()), true);
                values[4] = reader["توضیحات"].ToString();
                values[5] = reader["نام ثبت کننده"].ToString();
                values[6] = reader["جزئیات"].ToString();
                ListViewItem item = new ListViewItem(values);
                item.Tag = (int)reader["شماره ثبت"];
                allItems.Add(item);
                listView.Items.Add(item);
                if (Utils.DisplayData.SoftwareFontIndex == 2 || Utils.DisplayData.SoftwareFontIndex == 3)
                {
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[4].Font = new Font(Utils.DisplayData.SoftwareFont.FontFamily, Utils.DisplayData.SoftwareFont.Size - 2,
                                                                Utils.DisplayData.SoftwareFont.Style);
                };
            }
            reader.Close();
            Common.AccessDatabase.connection.Close();
            resultCountLabel.Text = listView.Items.Count.ToString();
            deleteButton.Enabled = editButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = smsButton.Enabled = false;
            listView.Visible = true;
            if (Utils.DisplayData.SearchCount > 0 && allItems.Count > Utils.DisplayData.SearchCount)
            {
                moreButton.Visible = true;
                pageLabel.Visible = true;
            }
            else
            {
                moreButton.Visible = false;
                pageLabel.Visible = false;
            }
            if (!string.IsNullOrEmpty(searchTextBox.Text))
                FilterItems();
            if(Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(listView);
            }
        }
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                deleteButton.Enabled = editButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = smsButton.Enabled = true;
            }
            else
            {
                deleteButton.Enabled = editButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = smsButton.Enabled = false;
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (listView.ListViewItemSorter == null)
            {
                listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)(listView.ListViewItemSorter)).UpdateComparer(e.Column);
            }
            listView.Sort();
        }

        void newButton_Click(object sender, EventArgs e)
        {
            PayECAddForm form = new PayECAddForm(0);
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
        void editButton_Click(object sender, EventArgs e)
        {
            int id = (int)listView.SelectedItems[0].Tag;
            PayECAddForm form = new PayECAddForm(id);
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
        void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show(Messages.beYdXbPQECD, Messages.MbCaption, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                for (int i = 0; i < listView.SelectedItems.Count; i++)
                {
                    int id = (int)listView.SelectedItems[i].Tag;
                    string query = "DELETE FROM dbo_Tbl_Pay WHERE ID = " + id.ToString();
                    Common.AccessDatabase.ExecuteNonQuery2(query);
                }
                Common.AccessDatabase.connection.Close();
                LoadData();
            }
        }
        void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && allItems.Count > Utils.DisplayData.SearchCount) {return;}
            FilterItems();
        }
        private void FilterItems()
        {
            listView.Items.Clear();
            string searchText = PersianDateUtilities.DateFormatter.NormalizePersianLetters(searchTextBox.Text);
            if (string.IsNullOrEmpty(searchText))
            {
                listView.Items.AddRange(allItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in allItems)
                {
                    for (int p = 0; p < item.SubItems.Count; p++)
                    {
                        if (PersianDateUtilities.DateFormatter.NormalizePersianLetters(item.SubItems[p].Text).Contains(searchText))
                        {
                            listView.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            resultCountLabel.Text = listView.Items.Count.ToString();
            deleteButton.Enabled = editButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = smsButton.Enabled = false;
        }

        void refreshButton_Click(object sender, EventArgs e)
        {
            LoadData();
            searchTextBox.Text = "";
        }

        void filterTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filterTypeComboBox.SelectedIndex > 0)
            {
                DateTime? startDate = DateTime.Today;
                DateTime? endDate = DateTime.Today;
                Utils.SetDates(filterTypeComboBox.SelectedIndex, ref startDate, ref endDate);
                startDatePicker.Value = startDate;
                endDatePicker.Value = endDate;
            }
        }

        void printA5Button_Click(object sender, EventArgs e)
        {
            int id = (int)listView.SelectedItems[0].Tag;
            FinancialPrintForm printForm = new FinancialPrintForm(id, PrintTypes.A5, FinanceTypes.Pay);
            printForm.ShowDialog();
        }
        void printThermalButton_Click(object sender, EventArgs e)
        {
            int id = (int)listView.SelectedItems[0].Tag;
            FinancialPrintForm printForm = new FinancialPrintForm(id, PrintTypes.Thermal, FinanceTypes.Pay);
            printForm.ShowDialog();
        }
        void PayECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                searchTextBox.Text = "";
                LoadData();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                newButton_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.G)
            {
                newGroupButton_Click(sender, e);
            }
            if (listView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    editButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    deleteButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.P)
                {
                    printA5Button_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    printThermalButton_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    smsButton_Click(sender, e);
                }
            }
        }

        void newGroupButton_Click(object sender, EventArgs e)
        {
            PayECAddGroupForm form = new PayECAddGroupForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
        void smsButton_Click(object sender, EventArgs e)
        {
            SMSSection section = Array.Find(SwaeoA7x5FVaEiLqbf.AppSession.SmsSections, item => item.ID == 1);
            smsMessages.Clear();
            string ids = "";
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                ids += "'" + (listView.SelectedItems[i].Tag?.ToString()) + "', ";
            }
            ids = ids.Substring(0, ids.Length - 2);

            Utils.OpenConnection();
            string query = "SELECT dbo_Tbl_Pay.FIName AS [نام طرف حساب], dbo_Tbl_Pay.Sum AS [مبلغ], dbo_Tbl_Pay.Remarks AS [جزئیات], dbo_Tbl_Pay.Date AS [تاریخ], dbo_Tbl_Pay.ID AS [مبلغ کل], dbo_Tbl_Pay.ID AS [توضیحات], dbo_Tbl_Pay.PDetails AS [نام حساب],dbo_Tbl_Pay.FICode AS [نام گروه] FROM dbo_Tbl_Pay WHERE dbo_Tbl_Pay.ID In (" + ids + ")";
            OleDbCommand command = new OleDbCommand(query, Common.AccessDatabase.connection);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                string text = section.Text;
                text = text.Replace("#گیرنده", reader["نام طرف حساب"].ToString());
                text = text.Replace("#مبلغ", reader["مبلغ"].ToString());
                text = text.Replace("#جزئیات", reader["جزئیات"].ToString());
                text = text.Replace("#تاریخ", PersianDateUtilities.DateFormatter.FormatDateByLanguage((DateTime)reader["تاریخ"]));
                text = text.Replace("#کد", reader["مبلغ کل"].ToString());
                text = text.Replace("#ماندهحساب", reader["توضیحات"].ToString());
                text = text.Replace("#حسابنام", reader["نام حساب"].ToString());
                text = text.Replace("#حسابشماره", reader["جزئیات"].ToString());
                text = text.Replace("#امروز", PersianDateUtilities.DateFormatter.FormatDateByLanguage(DateTime.Today));
                smsMessages.Add(new SMSMessage(reader["نام گروه"].ToString().Trim(), reader["نام طرف حساب"].ToString(), text));
            }
            reader.Close();
            Common.AccessDatabase.connection.Close();

            DalroTor.Tools.SMSSendingForm sendingForm = new DalroTor.Tools.SMSSendingForm(smsMessages);
            sendingForm.ShowDialog();
        }
        void moreButton_Click(object sender, EventArgs e)
        {
            listView.Visible = false;
            FilterItems();
            listView.Visible = true;
        }
        void toggleToolbarButton_Click(object sender, EventArgs e)
        {
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                toggleToolbarButton.Image = Resources.DownArrowImage();
            }
            else
            {
                mainToolStrip.Visible = true;
                toggleToolbarButton.Image = Resources.UpArrowImage();
            }
        }
        void columnSizeButton_Click(object sender, EventArgs e)
        {
            ValdaLor.Classes.ControlTools.ListAutoSizeColumns(listView);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PayECListForm));
            listView = new ListView();
            idColumn = new ColumnHeader();
            groupNameColumn = new ColumnHeader();
            dateColumn = new ColumnHeader();
            sumColumn = new ColumnHeader();
            remarksColumn = new ColumnHeader();
            registrarColumn = new ColumnHeader();
            detailsColumn = new ColumnHeader();
            filterToolStrip = new ToolStrip();
            searchLabel = new ToolStripLabel();
            searchTextBox = new ToolStripTextBox();
            moreButton = new ToolStripButton();
            pageLabel = new ToolStripLabel();
            startDateLabel = new ToolStripLabel();
            startDatePicker = new ValdaLor.ToolStripEasyDateTime();
            endDateLabel = new ToolStripLabel();
            endDatePicker = new ValdaLor.ToolStripEasyDateTime();
            filterTypeLabel = new ToolStripLabel();
            filterTypeComboBox = new ToolStripComboBox();
            refreshButton = new ToolStripButton();
            toggleToolbarButton = new ToolStripButton();
            columnSizeButton = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            newButton = new ToolStripButton();
            editButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            printA5Button = new ToolStripButton();
            printThermalButton = new ToolStripButton();
            smsButton = new ToolStripButton();
            newGroupButton = new ToolStripButton();
            statusStrip = new StatusStrip();
            resultCountCaptionLabel = new ToolStripStatusLabel();
            resultCountLabel = new ToolStripStatusLabel();
            filterToolStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            listView.Columns.AddRange(new ColumnHeader[] {
            idColumn,
            groupNameColumn,
            dateColumn,
            sumColumn,
            remarksColumn,
            registrarColumn,
            detailsColumn});
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HideSelection = false;
            listView.Location = new Point(0, 94);
            listView.Name = "ListView1";
            listView.RightToLeftLayout = true;
            listView.Size = new Size(890, 263);
            listView.TabIndex = 2;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            listView.DoubleClick += new EventHandler(editButton_Click);
            idColumn.Text = "شماره ثبت";
            idColumn.Width = 80;
            groupNameColumn.Text = "نام گروه";
            groupNameColumn.Width = 131;
            dateColumn.Text = "تاریخ";
            dateColumn.Width = 113;
            sumColumn.Text = "مبلغ کل";
            sumColumn.Width = 118;
            remarksColumn.Text = "توضیحات";
            remarksColumn.Width = 100;
            registrarColumn.Text = "نام ثبت کننده";
            registrarColumn.Width = 103;
            detailsColumn.Text = "جزئیات";
            detailsColumn.Width = 301;
            filterToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            filterToolStrip.Items.AddRange(new ToolStripItem[] {
            searchLabel,
            searchTextBox,
            moreButton,
            pageLabel,
            startDateLabel,
            startDatePicker,
            endDateLabel,
            endDatePicker,
            filterTypeLabel,
            filterTypeComboBox,
            refreshButton,
            toggleToolbarButton,
            columnSizeButton});
            filterToolStrip.Location = new Point(0, 69);
            filterToolStrip.Name = "toolStrip1";
            filterToolStrip.Size = new Size(890, 25);
            filterToolStrip.TabIndex = 4;
            filterToolStrip.Text = "toolStrip1";
            searchLabel.Name = "ToolStripLabel3";
            searchLabel.Size = new Size(49, 22);
            searchLabel.Text = "جستجو:";
            searchTextBox.BorderStyle = BorderStyle.FixedSingle;
            searchTextBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            searchTextBox.Name = "TextBox_Search";
            searchTextBox.Size = new Size(100, 25);
            searchTextBox.TextChanged += new EventHandler(searchTextBox_TextChanged);
            moreButton.Image = Resources.MoreImage();
            moreButton.ImageTransparentColor = Color.Magenta;
            moreButton.Name = "ToolStripButton_Previous";
            moreButton.Size = new Size(65, 22);
            moreButton.Text = "بیشتر";
            moreButton.Visible = false;
            moreButton.Click += new EventHandler(moreButton_Click);
            pageLabel.Name = "ToolStripLabel17";
            pageLabel.Size = new Size(20, 22);
            pageLabel.Text = "1";
            pageLabel.Visible = false;
            startDateLabel.Name = "ToolStripLabel1";
            startDateLabel.Size = new Size(44, 22);
            startDateLabel.Text = "تا تاریخ:";
            startDatePicker.BackColor = SystemColors.Window;
            startDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            startDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            startDatePicker.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            startDatePicker.ForeColor = SystemColors.WindowText;
            startDatePicker.Name = "TDTP_DateStart";
            startDatePicker.RightToLeft = RightToLeft.No;
            startDatePicker.Size = new Size(100, 22);
            startDatePicker.UsePersianFormat = true;
            endDateLabel.Name = "ToolStripLabel2";
            endDateLabel.Size = new Size(44, 22);
            endDateLabel.Text = "از تاریخ:";
            endDatePicker.BackColor = SystemColors.Window;
            endDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            endDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            endDatePicker.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            endDatePicker.ForeColor = SystemColors.WindowText;
            endDatePicker.Name = "TDTP_DateEnd";
            endDatePicker.RightToLeft = RightToLeft.No;
            endDatePicker.Size = new Size(100, 22);
            endDatePicker.UsePersianFormat = true;
            filterTypeLabel.Name = "ToolStripLabel4";
            filterTypeLabel.Size = new Size(61, 22);
            filterTypeLabel.Text = "گزارش از:";
            filterTypeComboBox.AutoSize = false;
            filterTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            filterTypeComboBox.FlatStyle = FlatStyle.Standard;
            filterTypeComboBox.Font = new Font("Tahoma", 9F);
            filterTypeComboBox.Items.AddRange(new object[] {
            "امروز",
            "دیروز",
            "این هفته",
            "هفته قبل",
            "هفته جاری",
            "این ماه",
            "ماه قبل",
            "تمام زمانها"});
            filterTypeComboBox.Name = "CB_FilterType";
            filterTypeComboBox.Size = new Size(80, 22);
            filterTypeComboBox.SelectedIndexChanged += new EventHandler(filterTypeComboBox_SelectedIndexChanged);
            refreshButton.Image = Resources.RefreshListImage();
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = "ToolStripButton_Filter";
            refreshButton.Size = new Size(91, 22);
            refreshButton.Text = "بازیابی اطلاعات";
            refreshButton.ToolTipText = "بازیابی مجدد اطلاعات از پایگاه داده";
            refreshButton.Click += new EventHandler(refreshButton_Click);
            toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
            toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleToolbarButton.Image = Resources.UpArrowImage();
            toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleToolbarButton.ImageTransparentColor = Color.Magenta;
            toggleToolbarButton.Name = "ToolStripButton_ShowToolbar";
            toggleToolbarButton.Size = new Size(23, 22);
            toggleToolbarButton.Click += new EventHandler(toggleToolbarButton_Click);
            columnSizeButton.Alignment = ToolStripItemAlignment.Right;
            columnSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            columnSizeButton.Image = Resources.ColumnSizeImage();
            columnSizeButton.ImageScaling = ToolStripItemImageScaling.None;
            columnSizeButton.ImageTransparentColor = Color.Magenta;
            columnSizeButton.Name = "pic_Size";
            columnSizeButton.Size = new Size(23, 22);
            columnSizeButton.Text = "اندازه ستون ها";
            columnSizeButton.Click += new EventHandler(columnSizeButton_Click);
            mainToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mainToolStrip.ImageScalingSize = new Size(48, 48);
            mainToolStrip.Items.AddRange(new ToolStripItem[] {
            newButton,
            editButton,
            deleteButton,
            printA5Button,
            printThermalButton,
            smsButton,
            newGroupButton});
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = "ToolStrip_Main";
            mainToolStrip.Size = new Size(890, 69);
            mainToolStrip.TabIndex = 1;
            mainToolStrip.Text = "ToolStrip_Main";
            newButton.Image = Resources.NewRecordImage();
            newButton.ImageScaling = ToolStripItemImageScaling.None;
            newButton.ImageTransparentColor = Color.Magenta;
            newButton.Name = "NewToolStripButton";
            newButton.Size = new Size(52, 66);
            newButton.Text = "ثبت جدید";
            newButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newButton.ToolTipText = "اضافه کردن یک دسته چک جدید";
            newButton.Click += new EventHandler(newButton_Click);
            editButton.Enabled = false;
            editButton.Image = Resources.EditRecordImage();
            editButton.ImageScaling = ToolStripItemImageScaling.None;
            editButton.ImageTransparentColor = Color.Magenta;
            editButton.Name = "btn_Edit";
            editButton.Size = new Size(52, 66);
            editButton.Text = "ویرایش";
            editButton.TextImageRelation = TextImageRelation.ImageAboveText;
            editButton.ToolTipText = "ویرایش چک انتخاب شده";
            editButton.Click += new EventHandler(editButton_Click);
            deleteButton.Enabled = false;
            deleteButton.Image = Resources.DeleteRecordImage();
            deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "DeleteToolStripButton";
            deleteButton.Size = new Size(52, 66);
            deleteButton.Text = "حذف";
            deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteButton.ToolTipText = "حذف چک انتخاب شده";
            deleteButton.Click += new EventHandler(deleteButton_Click);
            printA5Button.Enabled = false;
            printA5Button.Image = Resources.PrintA5Image();
            printA5Button.ImageScaling = ToolStripItemImageScaling.None;
            printA5Button.ImageTransparentColor = Color.Magenta;
            printA5Button.Name = "btn_Print";
            printA5Button.Size = new Size(52, 66);
            printA5Button.Text = "چاپ فاکتور A5";
            printA5Button.TextImageRelation = TextImageRelation.ImageAboveText;
            printA5Button.ToolTipText = "چاپ فاکتور A5";
            printA5Button.Click += new EventHandler(printA5Button_Click);
            printThermalButton.Enabled = false;
            printThermalButton.Image = Resources.PrintThermalImage();
            printThermalButton.ImageScaling = ToolStripItemImageScaling.None;
            printThermalButton.ImageTransparentColor = Color.Magenta;
            printThermalButton.Name = "btn_PrintThermal";
            printThermalButton.Size = new Size(72, 66);
            printThermalButton.Text = "چاپ فاکتور حرارتی";
            printThermalButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printThermalButton.ToolTipText = "چاپ فاکتور حرارتی";
            printThermalButton.Click += new EventHandler(printThermalButton_Click);
            smsButton.Enabled = false;
            smsButton.Image = Resources.SendSmsImage();
            smsButton.ImageScaling = ToolStripItemImageScaling.None;
            smsButton.ImageTransparentColor = Color.Magenta;
            smsButton.Name = "btnSMS";
            smsButton.Size = new Size(75, 66);
            smsButton.Text = "ارسال پیامک";
            smsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            smsButton.ToolTipText = "ارسال پیامک به گیرنده های انتخاب شده";
            smsButton.Click += new EventHandler(smsButton_Click);
            newGroupButton.Image = Resources.NewRecordImage();
            newGroupButton.ImageScaling = ToolStripItemImageScaling.None;
            newGroupButton.ImageTransparentColor = Color.Magenta;
            newGroupButton.Name = "ToolStripButton_NewGroup";
            newGroupButton.Size = new Size(91, 66);
            newGroupButton.Text = "ایجاد گروه جدید";
            newGroupButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newGroupButton.ToolTipText = "ایجاد یک گروه جدید";
            newGroupButton.Click += new EventHandler(newGroupButton_Click);
            statusStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            statusStrip.Items.AddRange(new ToolStripItem[] {
            resultCountCaptionLabel,
            resultCountLabel});
            statusStrip.Location = new Point(0, 357);
            statusStrip.Name = "Stat";
            statusStrip.Size = new Size(890, 22);
            statusStrip.TabIndex = 0;
            statusStrip.Text = "Stat";
            resultCountCaptionLabel.Name = "ToolStripStatusLabel1";
            resultCountCaptionLabel.Size = new Size(77, 17);
            resultCountCaptionLabel.Text = "تعداد نتایج:";
            resultCountLabel.Name = "ToolStripStatusLabel2";
            resultCountLabel.Size = new Size(0, 17);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(890, 379);
            Controls.Add(listView);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(statusStrip);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "ListPayCash";
            Text = "لیست وجوه نقد پرداختنی";
            Load += new EventHandler(PayECListForm_Load);
            KeyDown += new KeyEventHandler(PayECListForm_KeyDown);
            filterToolStrip.ResumeLayout(false);
            filterToolStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
