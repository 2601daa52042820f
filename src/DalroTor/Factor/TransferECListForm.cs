using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DalroTor.Properties;
using PersianDateUtilities;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Factor
{
    /// <summary>
    /// List of the Transfer rows in a date range, with search; adds and edits them through
    /// TransferECAddForm, deletes them and prints the selected one through TransferECPrintForm
    /// (1 = label layout, 2 = narrow).
    /// </summary>
    public class TransferECListForm : LocalForm
    {
        /// <summary>
        /// Every row of the last load. The search filters from here without querying again.
        /// </summary>
        private readonly List<ListViewItem> allItems = new List<ListViewItem>();

        private ListView listView;
        private ToolStrip mainToolStrip;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripButton printButton;
        private ToolStripButton printNarrowButton;
        private ToolStrip filterToolStrip;
        private ToolStripTextBox searchTextBox;
        private ToolStripEasyDateTime fromDatePicker;
        private ToolStripEasyDateTime toDatePicker;
        private ToolStripComboBox periodComboBox;
        private ToolStripButton refreshButton;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel countLabel;

        public TransferECListForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(mainToolStrip);
            }
            Utils.EditListViewCurrency(ref listView);
        }

        private void TransferECListForm_Load(object sender, EventArgs e)
        {
            // Index 0 is the manual range, so the week set below stays until the user picks a period.
            periodComboBox.SelectedIndex = 0;
            fromDatePicker.Value = DateTime.Today.AddDays(-7);
            toDatePicker.Value = DateTime.Today;
            if (Utils.DisplayData.DateLanguage == 1)
            {
                fromDatePicker.UsePersianFormat = false;
                toDatePicker.UsePersianFormat = false;
            }
            LoadData();
        }

        private void LoadData()
        {
            listView.Items.Clear();
            allItems.Clear();
            Utils.OpenConnection();
            // The person is Transfer.CoinName (Person.FactorNamn1) and both coins are
            // Product.FactorNamn, the ids TransferECAddForm writes.
            string sql = "SELECT t.ID, t.tDate, p.PName AS PersonName, a.PName AS FromName, b.PName AS ToName, t.CoinMagh, t.ECMagh, t.tDesc " +
                         "FROM ((Transfer AS t LEFT JOIN Person AS p ON t.CoinName = p.FactorNamn1) " +
                         "LEFT JOIN Product AS a ON t.FromBankCPI = a.FactorNamn) " +
                         "LEFT JOIN Product AS b ON t.ToBankCPI = b.FactorNamn ORDER BY t.tDate DESC, t.ID DESC";
            OleDbCommand command = Utils.GetDateCmd(sql, "t.tDate", fromDatePicker.Value, toDatePicker.Value);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListViewItem item = new ListViewItem(new[]
                {
                    reader["ID"].ToString(),
                    DateFormatter.FormatDateByLanguage((DateTime)reader["tDate"]),
                    reader["PersonName"].ToString(),
                    reader["FromName"].ToString(),
                    reader["ToName"].ToString(),
                    Utils.ToNumberStringList(Convert.ToDouble(reader["CoinMagh"]), true),
                    Utils.ToNumberStringList(Convert.ToDouble(reader["ECMagh"]), true),
                    reader["tDesc"].ToString()
                });
                // The row id goes in Tag as an int, and edit, delete and print cast it back, so ID
                // must read as an Int32 here.
                item.Tag = (int)reader["ID"];
                allItems.Add(item);
            }
            reader.Close();
            AccessDatabase.connection.Close();
            // Reapplies the current search text, so a reload keeps the filter.
            FilterItems();
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(listView);
            }
        }

        /// <summary>
        /// Shows the rows that hold the search text in any cell (Persian letter variants match).
        /// </summary>
        private void FilterItems()
        {
            listView.Items.Clear();
            // The search text and each cell are normalized the same way, so they are compared in
            // the same form.
            string text = DateFormatter.NormalizePersianLetters(searchTextBox.Text);
            foreach (ListViewItem item in allItems)
            {
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    if (DateFormatter.NormalizePersianLetters(cell.Text).Contains(text))
                    {
                        // A row is added once, at its first matching cell.
                        listView.Items.Add(item);
                        break;
                    }
                }
            }
            // Counts the shown rows, not all loaded rows.
            countLabel.Text = listView.Items.Count.ToString();
            // Clearing the items drops the selection, so the row buttons stay disabled until a row
            // is picked again.
            EnableRowButtons();
        }

        private void EnableRowButtons()
        {
            editButton.Enabled = deleteButton.Enabled = printButton.Enabled = printNarrowButton.Enabled = listView.SelectedItems.Count > 0;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            if (new TransferECAddForm(0, Name).ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            // Only the first selected row is edited. The button is enabled, and the shortcut runs,
            // only while a row is selected.
            if (new TransferECAddForm((int)listView.SelectedItems[0].Tag, Name).ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("انتقال های انتخاب شده حذف شوند؟", "هشدار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) != MBFDialogResult.Yes)
            {
                return;
            }
            Utils.OpenConnection();
            // Deletes every selected row, one command per row, on the connection opened above.
            foreach (ListViewItem item in listView.SelectedItems)
            {
                OleDbCommand command = new OleDbCommand("DELETE FROM Transfer WHERE ID = ?", AccessDatabase.connection);
                command.Parameters.AddWithValue("@ID", (int)item.Tag);
                command.ExecuteNonQuery();
            }
            // Closed before LoadData, which opens the connection again itself.
            AccessDatabase.connection.Close();
            LoadData();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // The sender picks the layout: the narrow button gives 2 and anything else gives 1, so
            // the key handler passes the button it means.
            new TransferECPrintForm((int)listView.SelectedItems[0].Tag, sender == printNarrowButton ? 2 : 1).ShowDialog();
        }

        private void periodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (manual) leaves the pickers as typed. A new period only moves the dates, and
            // the list reloads on refresh or F5.
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? from = DateTime.Today;
                DateTime? to = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref from, ref to);
                fromDatePicker.Value = from;
                toDatePicker.Value = to;
            }
        }

        private void TransferECListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                LoadData();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                addButton_Click(sender, e);
            }
            else if (listView.SelectedItems.Count > 0 && e.Control)
            {
                if (e.KeyCode == Keys.E)
                {
                    editButton_Click(sender, e);
                }
                else if (e.KeyCode == Keys.D)
                {
                    deleteButton_Click(sender, e);
                }
                else if (e.KeyCode == Keys.P)
                {
                    printButton_Click(printButton, e);
                }
                else if (e.KeyCode == Keys.Q)
                {
                    printButton_Click(printNarrowButton, e);
                }
            }
        }

        /// <summary>
        /// Adds the button to mainToolStrip in call order, so mainToolStrip must be created first.
        /// </summary>
        private ToolStripButton NewButton(string text, Image image, EventHandler click)
        {
            var button = new ToolStripButton(text, image, click) { TextImageRelation = TextImageRelation.ImageAboveText };
            mainToolStrip.Items.Add(button);
            return button;
        }

        /// <summary>
        /// listView is added first, so the strips docked after it take their edges before Fill
        /// takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            mainToolStrip = new ToolStrip();
            addButton = NewButton("ثبت جدید", Resources.Add, addButton_Click);
            editButton = NewButton("ویرایش", Resources.Edit, editButton_Click);
            deleteButton = NewButton("حذف", Resources.Delete, deleteButton_Click);
            printButton = NewButton("چاپ", Resources.Print, printButton_Click);
            printNarrowButton = NewButton("چاپ باریک", Resources.Print, printButton_Click);

            searchTextBox = new ToolStripTextBox { Size = new Size(150, 25) };
            searchTextBox.TextChanged += (s, e) => FilterItems();
            fromDatePicker = new ToolStripEasyDateTime { Size = new Size(125, 22) };
            toDatePicker = new ToolStripEasyDateTime { Size = new Size(125, 22) };
            periodComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            periodComboBox.Items.AddRange(new object[] { "دستی", "امروز", "دیروز", "این هفته", "هفته قبل", "این ماه", "ماه قبل", "امسال" });
            periodComboBox.SelectedIndexChanged += periodComboBox_SelectedIndexChanged;
            refreshButton = new ToolStripButton("بازیابی", Resources.Refresh, (s, e) => LoadData());
            filterToolStrip = new ToolStrip();
            filterToolStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripLabel("جستجو:"), searchTextBox, new ToolStripLabel("از تاریخ:"), fromDatePicker,
                new ToolStripLabel("تا تاریخ:"), toDatePicker, new ToolStripLabel("دوره:"), periodComboBox, refreshButton
            });

            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, RightToLeftLayout = true };
            foreach (string title in new[] { "شماره", "تاریخ", "طرف حساب", "قیمت مبنا", "قیمت بازار", "مقدار به تومان", "مبلغ برحسب قیمت", "توضیحات" })
            {
                listView.Columns.Add(title, 110);
            }
            listView.SelectedIndexChanged += (s, e) => EnableRowButtons();
            listView.DoubleClick += (s, e) => { if (listView.SelectedItems.Count > 0) editButton_Click(s, e); };
            listView.ColumnClick += (s, e) =>
            {
                if (listView.ListViewItemSorter == null)
                    listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
                else
                    ((ListViewItemComparer)listView.ListViewItemSorter).UpdateComparer(e.Column);
                listView.Sort();
            };

            countLabel = new ToolStripStatusLabel("0");
            statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel("تعداد:"), countLabel });

            ClientSize = new Size(1000, 500);
            Controls.Add(listView);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(statusStrip);
            KeyPreview = true;
            Name = "TransferECListForm";
            Text = "لیست انتقال ها";
            Load += TransferECListForm_Load;
            KeyDown += TransferECListForm_KeyDown;
        }
    }
}
