using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Products
{
    /// <summary>
    /// Adds (id 0) or edits a product (coin) for ProductECListForm and for the buy, sell and
    /// transfer forms, which reload their product lists after OK. A new product takes the next id
    /// from 100001 on (the ids the list edits here) in the subgroup chosen in the list. Each caller
    /// reads the new product from its own place, so it is written to all of them: the Product row
    /// (ID, ProductID, FactorNamn and FactorName as its id; PName, Name and Model as its name;
    /// Parvand and Capacity as its unit; ToToman, Status and ReagentID = the subgroup) and the
    /// [Transaction] row the buy form lists its products from (Store and CustomerGuid as its id,
    /// Name, Name2 = the unit).
    /// </summary>
    public class ProductECAddForm : ValdaLor.Forms.LocalForm
    {
        private int productId;
        private readonly int subgroup;
        private TextBox txtName;
        private TextBox txtUnit;
        private TextBox txtRate;
        private CheckBox chkActive;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="flag">Every caller passes false; what true would mean no caller shows.</param>
        public ProductECAddForm(int id, int subgroup, string subgroupName, string groupName, bool flag)
        {
            InitializeComponent(groupName, subgroupName);
            productId = id;
            this.subgroup = subgroup;
        }

        private void ProductECAddForm_Load(object sender, EventArgs e)
        {
            if (productId == 0)
                return;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT PName, Parvand, ToToman, Status FROM Product WHERE ID = @ID", AccessDatabase.connection);
            command.Parameters.AddWithValue("@ID", productId);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                txtName.Text = reader["PName"].ToString();
                txtUnit.Text = reader["Parvand"].ToString();
                txtRate.Text = reader["ToToman"].ToString();
                chkActive.Checked = reader["Status"] is bool active && active;
            }
            reader.Close();
            AccessDatabase.connection.Close();
        }

        private void OKClick(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string unit = txtUnit.Text.Trim();
            double rate = 0;
            string error = null;
            if (name == "")
                error = "نام کالا را وارد نمایید";
            else if (txtRate.Text.Trim() != "" && !double.TryParse(txtRate.Text, out rate))
                error = "نرخ را به صورت عدد وارد نمایید";
            else if (AccessDatabase.RecordExists("Product", "PName", name, "ID", productId))
                error = "این نام کالا قبلا ثبت شده است";
            if (error != null)
            {
                MessageBoxFa.Show(error, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            string productSql, transactionSql;
            object[] productValues, transactionValues;
            if (productId == 0)
            {
                object max = new OleDbCommand("SELECT MAX(ID) FROM Product", AccessDatabase.connection).ExecuteScalar();
                productId = Math.Max(max is int last ? last + 1 : 1, 100001);
                productSql = "INSERT INTO Product (PName, Name, Model, Parvand, Capacity, ToToman, Status, ModifyUser, ModifyDate, ReagentID, ID, ProductID, FactorNamn, FactorName) " +
                             "VALUES (@Name, @Name, @Name, @Unit, @Unit, @Rate, @Status, @User, @Date, @Subgroup, @ID, @ID, @ID, @ID)";
                productValues = new object[] { name, name, name, unit, unit, rate, chkActive.Checked, User.CurrentUser.ID, DateTime.Now, subgroup, productId, productId, productId, productId };
                transactionSql = "INSERT INTO [Transaction] (Name, Name2, Family, Store, CustomerGuid) VALUES (@Name, @Unit, '', @ID, @ID)";
                transactionValues = new object[] { name, unit, productId, productId };
            }
            else
            {
                productSql = "UPDATE Product SET PName = @Name, Name = @Name, Model = @Name, Parvand = @Unit, Capacity = @Unit, ToToman = @Rate, Status = @Status, ModifyUser = @User, ModifyDate = @Date WHERE ID = @ID";
                productValues = new object[] { name, name, name, unit, unit, rate, chkActive.Checked, User.CurrentUser.ID, DateTime.Now, productId };
                transactionSql = "UPDATE [Transaction] SET Name = @Name, Name2 = @Unit WHERE Store = @ID";
                transactionValues = new object[] { name, unit, productId };
            }
            OleDbCommand product = new OleDbCommand(productSql, AccessDatabase.connection);
            OleDbCommand transaction = new OleDbCommand(transactionSql, AccessDatabase.connection);
            // Values bind by position, one per placeholder.
            foreach (object value in productValues)
                product.Parameters.AddWithValue("?", value);
            foreach (object value in transactionValues)
                transaction.Parameters.AddWithValue("?", value);
            product.ExecuteNonQuery();
            transaction.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(string groupName, string subgroupName)
        {
            txtName = new TextBox { Name = "txtName", Location = new System.Drawing.Point(12, 45), Width = 200 };
            txtUnit = new TextBox { Name = "txtUnit", Location = new System.Drawing.Point(12, 75), Width = 200 };
            txtRate = new TextBox { Name = "txtRate", Location = new System.Drawing.Point(12, 105), Width = 200 };
            chkActive = new CheckBox { Text = "فعال", Checked = true, AutoSize = true, Location = new System.Drawing.Point(12, 135) };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 168) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 168) };
            btnOK.Click += OKClick;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                txtName, txtUnit, txtRate, chkActive, btnOK, btnCancel,
                new Label { Text = "گروه: " + groupName + "    زیرگروه: " + subgroupName, AutoSize = true, Location = new System.Drawing.Point(12, 15) },
                new Label { Text = "نام کالا", AutoSize = true, Location = new System.Drawing.Point(225, 48) },
                new Label { Text = "واحد", AutoSize = true, Location = new System.Drawing.Point(225, 78) },
                new Label { Text = "نرخ به تومان", AutoSize = true, Location = new System.Drawing.Point(225, 108) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 204);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ProductECAddForm";
            Text = "کالا";
            Load += ProductECAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
