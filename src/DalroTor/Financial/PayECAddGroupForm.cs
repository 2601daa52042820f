using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Financial
{
    /// <summary>
    /// Group payment, the mirror of ReceiveECAddGroupForm: one amount from one account paid to
    /// every ticked person (optionally filtered by person group), one dbo_Tbl_Pay row each, in
    /// the columns PayECListForm reads.
    /// </summary>
    public class PayECAddGroupForm : LocalForm
    {
        /// <summary>
        /// A struct, so a person is changed as a local copy before it goes into a list. ToString
        /// gives the name the combo shows.
        /// </summary>
        private struct GroupItem
        {
            public int Id;
            public string Name;
            public string Description;
            public int GroupId;

            public override string ToString()
            {
                return Name;
            }
        }

        private readonly List<GroupItem> allPersons = new List<GroupItem>();
        /// <summary>
        /// The persons of the chosen group, row for row as lstPersons shows them while its search
        /// is empty.
        /// </summary>
        private readonly List<GroupItem> filteredPersons = new List<GroupItem>();
        /// <summary>
        /// Same order as cmbFromHesab's items, because the handler and OK index it with
        /// SelectedIndex.
        /// </summary>
        private readonly List<GroupItem> accounts = new List<GroupItem>();

        private System.ComponentModel.IContainer components;
        private ComboBox cmbGroupsPerson;
        private EasyListCheckedBox lstPersons;
        private EasyDateTime dtDate;
        private ComboBox cmbFromHesab;
        private Label lblAccount;
        private NumericTextBox txtAmount;
        private TextBox txtDesc;
        private ValidatorExtender val1;
        private Button btnOK;
        private Button btnCancel;

        public PayECAddGroupForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void PayECAddGroupForm_Load(object sender, EventArgs e)
        {
            dtDate.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                dtDate.UsePersianFormat = false;
            }
            // Id 0 is "all persons"; the groups are the ones PersonAddForm files persons under.
            cmbGroupsPerson.Items.Add(new GroupItem { Id = 0, Name = "همه اشخاص" });
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Id, Name FROM [Group] ORDER BY Name", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                cmbGroupsPerson.Items.Add(new GroupItem { Id = (int)reader["Id"], Name = reader["Name"].ToString() });
            }
            reader.Close();
            reader = new OleDbCommand("SELECT ID, PName, Mobile, IDBG FROM Person WHERE Status = TRUE ORDER BY PName", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                GroupItem person = new GroupItem { Id = (int)reader["ID"], Name = reader["PName"].ToString(), Description = reader["Mobile"].ToString() };
                // As in the other forms, ShowMobile 2 shows the mobile after the name.
                if (Utils.DisplayData.ShowMobile == 2 && person.Description != "")
                {
                    person.Name += " - " + person.Description;
                }
                // A null or non-int group becomes 0, so an ungrouped person appears only under all
                // persons, as long as no group has Id 0.
                person.GroupId = reader["IDBG"] is int ? (int)reader["IDBG"] : 0;
                allPersons.Add(person);
            }
            reader.Close();
            reader = new OleDbCommand("SELECT BankID, BankName, BankAccount FROM Bank ORDER BY BankName", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                accounts.Add(new GroupItem { Id = (int)reader["BankID"], Name = reader["BankName"].ToString(), Description = reader["BankAccount"].ToString() });
                cmbFromHesab.Items.Add(reader["BankName"].ToString());
            }
            reader.Close();
            AccessDatabase.connection.Close();
            if (cmbFromHesab.Items.Count > 0)
            {
                cmbFromHesab.SelectedIndex = 0;
            }
            // Fires the group handler, which fills the person list. Setting the account index
            // above fills lblAccount the same way.
            cmbGroupsPerson.SelectedIndex = 0;
        }

        private void cmbGroupsPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupId = ((GroupItem)cmbGroupsPerson.SelectedItem).Id;
            filteredPersons.Clear();
            // Cleared before SetData, so the new list is shown unfiltered.
            lstPersons.TxtSearch.Text = "";
            filteredPersons.AddRange(allPersons.FindAll(p => groupId == 0 || p.GroupId == groupId));
            lstPersons.SetData(filteredPersons.ConvertAll(p => p.Name).ToArray());
        }

        private void cmbFromHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblAccount.Text = accounts[cmbFromHesab.SelectedIndex].Description;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With the search box empty the list shows filteredPersons row for row.
            lstPersons.TxtSearch.Text = "";
            if (!val1.Validate())
            {
                return;
            }
            if (lstPersons.CheckedList.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show("هیچ شخصی انتخاب نشده است", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // The backup is taken before any row is written.
            AccessDatabase.CreateBackup(AccessDatabase.LogKind.PayGroup);
            GroupItem account = accounts[cmbFromHesab.SelectedIndex];
            // The validator has already made sure this parses and is above zero.
            double amount = double.Parse(txtAmount.Text);
            string groupName = cmbGroupsPerson.Text;
            // Trim drops the joining space when the first or last name is missing.
            string user = (User.CurrentUser.FirstName + " " + User.CurrentUser.LastName).Trim();
            Utils.OpenConnection();
            object last = new OleDbCommand("SELECT MAX(ID) FROM dbo_Tbl_Pay", AccessDatabase.connection).ExecuteScalar();
            // Ids continue after the current maximum, and an empty table starts at 1. A maximum of
            // 57 with three ticked persons gives 58, 59 and 60.
            int id = last is DBNull ? 0 : Convert.ToInt32(last);
            // Walks every row rather than CheckedItems, because i must also index filteredPersons.
            for (int i = 0; i < lstPersons.CheckedList.Items.Count; i++)
            {
                if (!lstPersons.CheckedList.GetItemChecked(i))
                {
                    continue;
                }
                // Raised only for ticked rows, so the new ids have no gaps.
                id++;
                // The list reads the Persian columns; the list's SMS query and the delete use the
                // English ones, so each value goes to both.
                OleDbCommand command = new OleDbCommand(
                    "INSERT INTO dbo_Tbl_Pay (ID, [شماره ثبت], GroupName, [نام گروه], [Date], [تاریخ], [Sum], [مبلغ], [مبلغ کل], Remarks, [توضیحات], " +
                    "PName, [نام طرف حساب], PDetails, [جزئیات], FIName, [نام حساب], FICode, [نام ثبت کننده]) " +
                    "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", AccessDatabase.connection);
                // OleDb binds ? parameters by position, so these 19 values must stay in the order
                // of the column list.
                foreach (object value in new object[]
                {
                    id, id, groupName, groupName, dtDate.Value.Value, dtDate.Value.Value, amount, amount, amount, txtDesc.Text, txtDesc.Text,
                    filteredPersons[i].Name, filteredPersons[i].Name, account.Description, account.Description, account.Name, account.Name,
                    account.Id.ToString(), user
                })
                {
                    command.Parameters.AddWithValue("?", value);
                }
                command.ExecuteNonQuery();
            }
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void val1_ValidatePro(object sender, ValidateProEventArgs e)
        {
            double value;
            if (e.Control == dtDate)
            {
                e.PerformDefault = false;
                if (!dtDate.Value.HasValue)
                {
                    e.ErrorString = "تاریخ را وارد کنید";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control == txtAmount)
            {
                e.PerformDefault = false;
                // Zero, negative and unparsable amounts are all refused.
                if (!double.TryParse(txtAmount.Text, out value) || value <= 0)
                {
                    e.ErrorString = "مبلغ را درست وارد کنید";
                    e.ValidateOK = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            val1 = new ValidatorExtender(components);
            val1.ValidatePro += val1_ValidatePro;

            GroupBox gbLeft = new GroupBox { Text = "اشخاص", Location = new Point(12, 12), Size = new Size(370, 337) };
            cmbGroupsPerson = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(123, 28), Size = new Size(164, 21) };
            cmbGroupsPerson.SelectedIndexChanged += cmbGroupsPerson_SelectedIndexChanged;
            lstPersons = new EasyListCheckedBox { Location = new Point(6, 58), Size = new Size(358, 273) };
            gbLeft.Controls.AddRange(new Control[] { new Label { Text = "گروه ها", Location = new Point(293, 31), AutoSize = true }, cmbGroupsPerson, lstPersons });

            GroupBox gbRight = new GroupBox { Text = "اطلاعات پرداخت", Location = new Point(392, 12), Size = new Size(370, 337) };
            dtDate = new EasyDateTime { Name = "dtDate", Location = new Point(134, 27), Size = new Size(164, 22), TabIndex = 0 };
            cmbFromHesab = new ComboBox { Name = "cmbFromHesab", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(134, 55), Size = new Size(164, 21), TabIndex = 1 };
            cmbFromHesab.SelectedIndexChanged += cmbFromHesab_SelectedIndexChanged;
            txtAmount = new NumericTextBox { Name = "txtAmount", HasDecimal = true, AcceptNegative = false, Location = new Point(134, 85), Size = new Size(164, 21), TabIndex = 2 };
            lblAccount = new Label { Location = new Point(22, 58), Size = new Size(106, 13) };
            txtDesc = new TextBox { Multiline = true, Location = new Point(22, 112), Size = new Size(276, 207), TabIndex = 3 };
            gbRight.Controls.AddRange(new Control[]
            {
                new Label { Text = "تاریخ", Location = new Point(304, 31), AutoSize = true }, dtDate,
                new Label { Text = "از حساب", Location = new Point(304, 58), AutoSize = true }, cmbFromHesab, lblAccount,
                new Label { Text = "مبلغ", Location = new Point(304, 88), AutoSize = true }, txtAmount,
                new Label { Text = "بابت", Location = new Point(304, 115), AutoSize = true }, txtDesc
            });
            val1.SetRequired(dtDate, true);
            val1.SetRequired(cmbFromHesab, true);
            val1.SetRequired(txtAmount, true);

            btnOK = new Button { Text = "تأیید", Location = new Point(606, 355), Size = new Size(75, 23) };
            btnOK.Click += btnOK_Click;
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new Point(687, 355), Size = new Size(75, 23) };

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(774, 390);
            Controls.AddRange(new Control[] { gbLeft, gbRight, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "PayECAddGroupForm";
            Text = "ثبت گروهی وجه پرداختی";
            Load += PayECAddGroupForm_Load;
        }
    }
}
