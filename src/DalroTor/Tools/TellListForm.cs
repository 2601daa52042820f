using System;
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

namespace DalroTor.Tools
{
    /// <summary>
    /// Keeps the tell records that Report.TellReportForm reports through qrReportTell (date, sack
    /// number, sample number, network sign, sample error type, error count): lists them, adds,
    /// edits and deletes them, and opens that report. A new error type typed here is added to
    /// TError, the list the report filters on.
    /// </summary>
    public class TellListForm : LocalForm
    {
        private ListView listView;
        private EasyDateTime dateBox;
        private NumericTextBox sackBox;
        private NumericTextBox numberBox;
        private TextBox bookBox;
        private ComboBox errorComboBox;
        private NumericTextBox countBox;
        private ToolStripButton deleteButton;
        private ToolStripStatusLabel countLabel;

        public TellListForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void TellListForm_Load(object sender, EventArgs e)
        {
            // With EnterDateLanguage 1, the date box uses the non-Persian format.
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                dateBox.UsePersianFormat = false;
            }
            LoadData();
        }

        private void LoadData()
        {
            listView.Items.Clear();
            errorComboBox.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT ErrorName FROM TError ORDER BY ErrorName", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                errorComboBox.Items.Add(reader["ErrorName"].ToString());
            }
            reader.Close();
            // Newest date first; records on the same date are ordered by ID, highest first.
            reader = new OleDbCommand("SELECT ID, DistDate, iSack, iNumber, iBookID, iError, iCount FROM Tell ORDER BY DistDate DESC, ID DESC", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                ListViewItem item = new ListViewItem(new[]
                {
                    reader["ID"].ToString(),
                    reader["DistDate"] is DateTime ? DateFormatter.FormatDateByLanguage((DateTime)reader["DistDate"]) : "",
                    reader["iSack"].ToString(), reader["iNumber"].ToString(), reader["iBookID"].ToString(),
                    reader["iError"].ToString(), reader["iCount"].ToString()
                });
                // The Tell ID in Tag is what selection, update and delete use.
                item.Tag = (int)reader["ID"];
                listView.Items.Add(item);
            }
            reader.Close();
            AccessDatabase.connection.Close();
            countLabel.Text = listView.Items.Count.ToString();
            // Reloading always ends with no selection, so the next save inserts.
            ClearFields();
        }

        private void ClearFields()
        {
            // Clearing the selection puts the form in new-record mode, since saveButton_Click
            // inserts when nothing is selected.
            listView.SelectedItems.Clear();
            dateBox.Value = DateTime.Today;
            sackBox.Text = numberBox.Text = bookBox.Text = errorComboBox.Text = countBox.Text = "";
            deleteButton.Enabled = false;
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only with a selection, because deleteButton_Click reads
            // SelectedItems[0].
            deleteButton.Enabled = listView.SelectedItems.Count > 0;
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT * FROM Tell WHERE ID = ?", AccessDatabase.connection);
            command.Parameters.AddWithValue("@ID", (int)listView.SelectedItems[0].Tag);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                // A null date leaves the date box empty.
                dateBox.Value = reader["DistDate"] as DateTime?;
                sackBox.Text = reader["iSack"].ToString();
                numberBox.Text = reader["iNumber"].ToString();
                bookBox.Text = reader["iBookID"].ToString();
                errorComboBox.Text = reader["iError"].ToString();
                countBox.Text = reader["iCount"].ToString();
            }
            reader.Close();
            AccessDatabase.connection.Close();
        }

        /// <summary>
        /// Inserts the fields as a new record, or updates the selected one.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            int sack, number, count;
            // Date, sack number and sample number are required. A missing or unparsable count is
            // saved as 0, since a failed TryParse sets it to 0.
            if (!dateBox.Value.HasValue || !int.TryParse(sackBox.Text, out sack) || !int.TryParse(numberBox.Text, out number))
            {
                MessageBoxFa.Show("تاریخ، شماره کیف و شماره نمونه را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            int.TryParse(countBox.Text, out count);
            string error = errorComboBox.Text.Trim();
            bool isNew = listView.SelectedItems.Count == 0;
            Utils.OpenConnection();
            OleDbCommand command;
            // A typed error type not exactly in the list is added to TError before the Tell row is
            // written. The list is reloaded afterwards, so it appears next time.
            if (error != "" && !errorComboBox.Items.Contains(error))
            {
                command = new OleDbCommand("INSERT INTO TError (ErrorName) VALUES (?)", AccessDatabase.connection);
                command.Parameters.AddWithValue("@ErrorName", error);
                command.ExecuteNonQuery();
            }
            // OleDb binds by position. Parameters follow the column order, and ID is added last
            // only for the UPDATE.
            command = new OleDbCommand(isNew
                ? "INSERT INTO Tell (DistDate, iSack, iNumber, iBookID, iError, iCount) VALUES (?, ?, ?, ?, ?, ?)"
                : "UPDATE Tell SET DistDate = ?, iSack = ?, iNumber = ?, iBookID = ?, iError = ?, iCount = ? WHERE ID = ?", AccessDatabase.connection);
            command.Parameters.AddWithValue("@DistDate", dateBox.Value.Value);
            command.Parameters.AddWithValue("@iSack", sack);
            command.Parameters.AddWithValue("@iNumber", number);
            command.Parameters.AddWithValue("@iBookID", bookBox.Text.Trim());
            command.Parameters.AddWithValue("@iError", error);
            command.Parameters.AddWithValue("@iCount", count);
            if (!isNew)
            {
                command.Parameters.AddWithValue("@ID", (int)listView.SelectedItems[0].Tag);
            }
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            // Reloads the list and the error types and clears the fields.
            LoadData();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("مورد انتخاب شده حذف شود؟", "هشدار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) != MBFDialogResult.Yes)
            {
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("DELETE FROM Tell WHERE ID = ?", AccessDatabase.connection);
            command.Parameters.AddWithValue("@ID", (int)listView.SelectedItems[0].Tag);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            LoadData();
        }

        private void reportButton_Click(object sender, EventArgs e)
        {
            var form = new Report.TellReportForm();
            // Opens the report as another child of this form's MDI parent.
            form.MdiParent = MdiParent;
            form.Show();
        }

        /// <summary>
        /// Puts the caption at y and the box 20 pixels below it, at a fixed 130 by 22. The box is
        /// returned so the caller can cast it to its own type.
        /// </summary>
        private Control Field(string caption, Control box, int x, int y)
        {
            box.Location = new Point(x, y + 20);
            box.Size = new Size(130, 22);
            fieldPanel.Controls.Add(new Label { Text = caption, Location = new Point(x, y), AutoSize = true });
            fieldPanel.Controls.Add(box);
            return box;
        }

        private Panel fieldPanel;

        private void InitializeComponent()
        {
            fieldPanel = new Panel { Dock = DockStyle.Top, Height = 55 };
            dateBox = (EasyDateTime)Field("تاریخ", new EasyDateTime(), 840, 5);
            sackBox = (NumericTextBox)Field("شماره کیف", new NumericTextBox(), 700, 5);
            numberBox = (NumericTextBox)Field("شماره نمونه", new NumericTextBox(), 560, 5);
            bookBox = (TextBox)Field("نشانه شبکه", new TextBox(), 420, 5);
            errorComboBox = (ComboBox)Field("نوع خطای نمونه", new ComboBox(), 280, 5);
            countBox = (NumericTextBox)Field("تعداد خطا", new NumericTextBox(), 140, 5);

            deleteButton = new ToolStripButton("حذف", Resources.Delete, deleteButton_Click);
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripButton("جدید", Resources.Add, (s, e) => ClearFields()),
                new ToolStripButton("ثبت", Resources.Save, saveButton_Click),
                deleteButton,
                new ToolStripButton("بازیابی", Resources.Refresh, (s, e) => LoadData()),
                new ToolStripButton("گزارش", Resources.Report, reportButton_Click)
            });

            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false, RightToLeftLayout = true };
            foreach (string title in new[] { "شماره", "تاریخ", "شماره کیف", "شماره نمونه", "نشانه شبکه", "نوع خطای نمونه", "تعداد خطا" })
            {
                listView.Columns.Add(title, 120);
            }
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;

            countLabel = new ToolStripStatusLabel("0");
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel("تعداد:"), countLabel });

            ClientSize = new Size(1000, 500);
            Controls.Add(listView);
            Controls.Add(fieldPanel);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
            Name = "TellListForm";
            Text = "لیست نمونه ها و خطاها";
            Load += TellListForm_Load;
        }
    }
}
