using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Products
{
    /// <summary>
    /// Edits the amount of a base product (ProductECListForm, ids below 100001 other than 1 and 2)
    /// or of a holding row (CurrentECListForm, StatusECListForm): the caller shows the name and
    /// the amount it lists. A product's amount is stored as its ToToman, the value
    /// ProductECListForm lists in its last column; a holding's as the ecfct_Value of the rows the
    /// holdings list shows for the id it passes (its ecfct_FactorID: the factor's latest row),
    /// the value that list shows in column 5.
    /// </summary>
    public class ProductECEditForm : ValdaLor.Forms.LocalForm
    {
        private readonly int productId;
        private readonly bool holding;
        private TextBox txtAmount;
        private Button btnOK;
        private Button btnCancel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductECEditForm(int id, string name, double amount)
        {
            InitializeComponent(name);
            productId = id;
            txtAmount.Text = amount.ToString();
            // The holdings lists pass the same arguments as the product list: the caller tells.
            Type caller = new StackFrame(1).GetMethod().DeclaringType;
            holding = caller == typeof(Factor.CurrentECListForm) || caller == typeof(Factor.StatusECListForm);
        }

        private void OKClick(object sender, EventArgs e)
        {
            double amount;
            if (!double.TryParse(txtAmount.Text, out amount))
            {
                MessageBoxFa.Show("مقدار را به صورت عدد وارد نمایید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command;
            if (holding)
            {
                command = new OleDbCommand("UPDATE tbl_EC_Factors SET ecfct_Value = @Value WHERE ecfct_FactorID = @ID AND ecfct_ID IN (SELECT Max(ecfct_ID) FROM tbl_EC_Factors GROUP BY ecfct_FactorID)", AccessDatabase.connection);
                command.Parameters.AddWithValue("@Value", amount);
            }
            else
            {
                command = new OleDbCommand("UPDATE Product SET ToToman = @ToToman, ModifyUser = @ModifyUser, ModifyDate = @ModifyDate WHERE ID = @ID", AccessDatabase.connection);
                command.Parameters.AddWithValue("@ToToman", amount);
                command.Parameters.AddWithValue("@ModifyUser", User.CurrentUser.ID);
                command.Parameters.AddWithValue("@ModifyDate", DateTime.Now);
            }
            command.Parameters.AddWithValue("@ID", productId);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(string name)
        {
            txtAmount = new TextBox { Name = "txtAmount", Location = new System.Drawing.Point(12, 45), Width = 200 };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 82) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 82) };
            btnOK.Click += OKClick;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                txtAmount, btnOK, btnCancel,
                new Label { Text = "کالا: " + name, AutoSize = true, Location = new System.Drawing.Point(12, 15) },
                new Label { Text = "مقدار", AutoSize = true, Location = new System.Drawing.Point(225, 48) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ProductECEditForm";
            Text = "ویرایش کالا";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
