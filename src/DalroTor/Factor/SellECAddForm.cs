/*
 * Adds or edits one sale row in the Sell table through a dialog. The constructor stores the sale
 * ID and optional prefill values. The Load handler fills the product, person and bank lists from
 * the database, keeping each ListItem list in the same order as its combo box so a SelectedIndex
 * can be turned back into a database ID. It then shows either the stored sale or the prefill
 * values. The OK handler runs the validator, whose ValidatePro handler checks each field, then
 * inserts or updates the row and sends an SMS for new rows; the add buttons open other forms and
 * append the newest row to the lists.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using DalroTor.Framework;
using DalroTor.Products;
using Common;

namespace DalroTor.Factor
{
    public partial class SellECAddForm : LocalForm
    {
        /// <summary>
        /// Sale being edited; 0 means OK inserts a new row, and after an insert it holds the new
        /// row's ID.
        /// </summary>
        private int ID;
        /// <summary>
        /// Prefill values, used by Load only for a new sale opened with a non-empty person name;
        /// they are matched against combo text, not IDs.
        /// </summary>
        private string PersonName = "", BankName = "";
        /// <summary>
        /// Prefill product and amount, set together with PersonName in the constructor.
        /// </summary>
        private int ProductID;
        private double Amount;
        /// <summary>
        /// Combo entry pairing a database ID with its display text; AccountNumber is filled only
        /// for bank entries.
        /// </summary>
        private struct ListItem
        {
            public int Id;
            public string Title;
            public string AccountNumber;
            /// <summary>
            /// Combo boxes display an item by its ToString, so they show the Title.
            /// </summary>
            public override string ToString()
            {
                return Title;
            }
        }
        /// <summary>
        /// Each list holds entries in the same order as its combo box's Items, so a SelectedIndex
        /// can index it directly; ProductItems serves both product combos.
        /// </summary>
        List<ListItem> PersonItems = new List<ListItem>();
        List<ListItem> BankItems = new List<ListItem>();
        List<ListItem> ProductItems = new List<ListItem>();

        /// <summary>
        /// Mode string from the caller; Load compares it with "Factor2".
        /// </summary>
        string m = "";

        public SellECAddForm(int id, string personName, string bankName, int productID, double amount, string m)
        {
            InitializeComponent();

            ID = id;
            this.m = m;

            // Prefill applies only to a new sale; for an existing ID, Load reads the values from
            // the database instead.
            if (id == 0 && personName != "")
            {
                PersonName = personName;
                BankName = bankName;
                ProductID = productID;
                Amount = amount;
            }


            // When BlockMenu returns true for a code, the matching add buttons are hidden and
            // disabled; the second check covers both product buttons.
            if (ControlTools.BlockMenu("413426"))
                addPersonButton.Visible = addPersonButton.Enabled = false;
            if (ControlTools.BlockMenu("414178"))
            {
                addProductButton.Visible = addProductButton.Enabled = false;
                addSecondProductButton.Visible = addSecondProductButton.Enabled = false;
            }
        }

        private void SellECAddForm_Load(object sender, EventArgs e)
        {

            // Today is the default date; it is replaced below when an existing sale is loaded.
            sellDate.Value = DateTime.Today;
            if (ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == 1)
                sellDate.UsePersianFormat = false;
            // One connection serves every read in Load and is closed after the last one.
            ValdaLor.Code.Utils.OpenConnection();
            string sql = @"SELECT ProductID, Model, Capacity From Product Order By Capacity";
            OleDbCommand command = new OleDbCommand(sql, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListItem item = new ListItem();
                item.Id = (int)reader["ProductID"];
                // Title joins Model and Capacity with a dash, so Model "A1" with Capacity 500
                // shows as "A1-500".
                item.Title = reader["Model"].ToString() + "-" + reader["Capacity"].ToString();
                ProductItems.Add(item);
                productComboBox.Items.Add(item);
                secondProductComboBox.Items.Add(item);
            }
            reader.Close();

            sql = @"SELECT PersonID, Title, Mobile FROM Person Order By Title";
            command = new OleDbCommand(sql, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListItem item = new ListItem();
                item.Id = (int)reader["PersonID"];
                item.Title = reader["Title"].ToString();
                // The mobile number is appended as "Title-Mobile" only when ShowMobile is 2 and
                // the person has a mobile.
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && reader["Mobile"].ToString() != "")
                    item.Title += "-" + reader["Mobile"].ToString();

                PersonItems.Add(item);
                personComboBox.Items.Add(item);
            }
            reader.Close();


            sql = @"SELECT BankID, BankName, BankAccount FROM Bank Order By BankName";
            command = new OleDbCommand(sql, AccessDatabase.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ListItem item = new ListItem();
                item.Id = (int)reader["BankID"];
                item.Title = reader["BankName"].ToString();
                item.AccountNumber = reader["BankAccount"].ToString();
                BankItems.Add(item);
                // The bank combo holds plain name strings rather than ListItem values, but in the
                // same order as BankItems, which the SelectedIndex lookups rely on.
                bankComboBox.Items.Add(reader["BankName"].ToString());
            }
            reader.Close();
            // Selecting the first bank raises SelectedIndexChanged, which fills both account
            // labels; with an empty Bank table nothing is selected, as for the person list.
            if (bankComboBox.Items.Count > 0)
                bankComboBox.SelectedIndex = 0;
            if (personComboBox.Items.Count > 0)
                personComboBox.SelectedIndex = 0;

            if (ID != 0)
            {
                sql = @"SELECT * From Sell_R2 Where SellID = " + ID;
                command = new OleDbCommand(sql, AccessDatabase.Connection);
                reader = command.ExecuteReader();
                reader.Read();

                // Stored IDs are turned back into display text by finding the ListItem with the
                // same ID and setting the combo's Text to its Title.
                personComboBox.Text = PersonItems.Find(delegate(ListItem x) { return x.Id == int.Parse(reader["PersonID"].ToString()); }).Title;
                sellDate.Value = (DateTime)reader["SellDate"];
                priceTextBox.Text = reader["Price"].ToString();
                descriptionTextBox.Text = reader["Description"].ToString();
                bankComboBox.Text = BankItems.Find(delegate(ListItem x) { return x.Id == int.Parse(reader["BankID"].ToString()); }).Title;

                ListItem item = ProductItems.Find(delegate(ListItem x) { return x.Id == int.Parse(reader["ProductID"].ToString()); });
                productComboBox.Text = item.Title;
                // Amounts are shown through ToNumberStringList, the same formatter the unit-price
                // box uses.
                amountTextBox.Text = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(reader["TotalAmount"].ToString()), true);
                // A SecondProductID of 0 means no second product, so the second fields keep their
                // defaults.
                if (reader["SecondProductID"].ToString() != "0")
                {
                    item = ProductItems.Find(delegate(ListItem x) { return x.Id == int.Parse(reader["SecondProductID"].ToString()); });
                    secondProductComboBox.Text = item.Title;
                    // The EC column holds the second product's amount.
                    secondAmountTextBox.Text = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(reader["EC"].ToString()), true);
                }
                reader.Close();
            }
            else if (PersonName != "")
            {
                personComboBox.Text = PersonName;
                bankComboBox.Text = BankName;
                productComboBox.Text = ProductItems.Find(delegate(ListItem x) { return x.Id == ProductID; }).Title;
                // Amount is shown with default double formatting, not ToNumberStringList.
                amountTextBox.Text = Amount.ToString();
            }

            AccessDatabase.Connection.Close();
            // With m equal to "Factor2", the loaded sale stays on screen but ID goes back to 0, so
            // OK inserts a new row instead of updating the loaded one.
            if (m == "Factor2")
                ID = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every field passes the checks in validator_ValidatePro.
            if (validator.Validate())
            {
                ValdaLor.Code.Utils.OpenConnection();
                string sql;
                OleDbCommand command;
                int sellID = 0;
                // Validation rejects a bank SelectedIndex of -1 before this lookup runs.
                int BankID = BankItems[bankComboBox.SelectedIndex].Id;
                int SecondProductID = 0;
                double EC = 0;
                // The second product is optional: blank text leaves SecondProductID and EC at 0,
                // which Load reads back as no second product. EC also stays 0 if the second amount
                // fails to parse.
                if (secondProductComboBox.Text != "")
                {
                    SecondProductID = ProductItems[secondProductComboBox.SelectedIndex].Id;
                    double.TryParse(secondAmountTextBox.Text, out EC);
                }

                bool isNew = false;
                if (ID == 0)
                {
                    isNew = true;
                    // A new ID is the current maximum plus one. On an empty table Max returns
                    // DBNull, the int cast throws, the catch swallows it and sellID stays 1.
                    sql = @"SELECT Max(SellID) From Sell";
                    command = new OleDbCommand(sql, AccessDatabase.Connection);
                    sellID = 1;
                    try
                    {
                        sellID = (int)command.ExecuteScalar() + 1;
                    }
                    catch { }
                    // OLE DB binds ? placeholders by position, not by parameter name, so the
                    // AddWithValue calls must follow the column order of the statement.
                    sql = @"INSERT INTO Sell(SellID, PersonID, SellDate, Price, [Description], BankID, ProductID, TotalAmount, SecondProductID, EC, UserID) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    command = new OleDbCommand(sql, AccessDatabase.Connection);
                    command.Parameters.AddWithValue("SellID", sellID);
                    command.Parameters.AddWithValue("PersonID", PersonItems[personComboBox.SelectedIndex].Id);
                    command.Parameters.AddWithValue("SellDate", sellDate.Value);
                    command.Parameters.AddWithValue("Price", double.Parse(priceTextBox.Text));
                    command.Parameters.AddWithValue("Description", descriptionTextBox.Text);
                    command.Parameters.AddWithValue("BankID", BankID);
                    command.Parameters.AddWithValue("ProductID", ProductItems[productComboBox.SelectedIndex].Id);
                    command.Parameters.AddWithValue("TotalAmount", double.Parse(amountTextBox.Text));
                    command.Parameters.AddWithValue("SecondProductID", SecondProductID);
                    command.Parameters.AddWithValue("EC", EC);
                    command.Parameters.AddWithValue("UserID", User.CurrentUser.ID);
                    command.ExecuteNonQuery();
                    ID = sellID;
                    

                }
                else
                {
                    // SellID is added last because it fills the WHERE placeholder, which comes
                    // after all the SET placeholders.
                    sql = @"UPDATE Sell SET PersonID = ?, SellDate = ?, Price = ?, [Description] = ?, BankID = ?, ProductID = ?, TotalAmount = ?, SecondProductID = ?, EC = ?, UserID = ? Where SellID = ?";
                    command = new OleDbCommand(sql, AccessDatabase.Connection);
                    command.Parameters.AddWithValue("PersonID", PersonItems[personComboBox.SelectedIndex].Id);
                    command.Parameters.AddWithValue("SellDate", sellDate.Value);
                    command.Parameters.AddWithValue("Price", double.Parse(priceTextBox.Text));
                    command.Parameters.AddWithValue("Description", descriptionTextBox.Text);
                    command.Parameters.AddWithValue("BankID", BankID);
                    command.Parameters.AddWithValue("ProductID", ProductItems[productComboBox.SelectedIndex].Id);
                    command.Parameters.AddWithValue("TotalAmount", double.Parse(amountTextBox.Text));
                    command.Parameters.AddWithValue("SecondProductID", SecondProductID);
                    command.Parameters.AddWithValue("EC", EC);
                    command.Parameters.AddWithValue("UserID", User.CurrentUser.ID);
                    command.Parameters.AddWithValue("SellID", ID);
                    command.ExecuteNonQuery();
                }
                AccessDatabase.Connection.Close();
                // Close does not end the method, so the SMS step below still runs for a new sale
                // after the dialog result is set.
                DialogResult = DialogResult.OK;
                Close();

                if (isNew)
                {
                    // The field names and a link path built from the new ID, e.g. sellID 57 gives
                    // Sell\R2.aspx?ID=57, are passed to SendAutoSectionSMS.
                    string[] fields = {"PersonName", "Make", "Mobile", "SellDate", "Price", "BankName", "Model", "TotalAmount", "BankAccount", "Description", "UserName"};
                    string factor = @"Sell\R2.aspx?ID=" + sellID.ToString();
                    string mobile = "";
                    ValdaLor.Code.SMS.SendAutoSectionSMS(38, factor, fields, out mobile);
                }

            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Called by the validator for each control. Each branch turns off PerformDefault and, on
        /// failure, sets ErrorString and clears ValidateOK. Controls without a branch keep the
        /// validator's default handling.
        /// </summary>
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == @"bankComboBox")
            {
                e.PerformDefault = false;
                if (bankComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "Required";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == @"personComboBox")
            {
                e.PerformDefault = false;
                // Empty text gets "Invalid". Typed text that matches no list item leaves
                // SelectedIndex at -1 and gets "Required".
                if (personComboBox.Text == "")
                {
                    e.ErrorString = "Invalid";
                    e.ValidateOK = false;
                }
                else if (personComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "Required";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == @"sellDate")
            {
                e.PerformDefault = false;
                // EasyDateTime's Value is compared with null, so an empty date fails here.
                if (sellDate.Value == null)
                {
                    e.ErrorString = "Invalid Date";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == @"productComboBox")
            {
                e.PerformDefault = false;
                if (productComboBox.Text == "")
                {
                    e.ErrorString = "Invalid";
                    e.ValidateOK = false;
                }
                else if (productComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "Required";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == @"amountTextBox")
            {
                e.PerformDefault = false;
                if (amountTextBox.Text == "")
                {
                    e.ErrorString = "Invalid";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(amountTextBox.Text, out double amount) || amount < 0)
                {
                    e.ErrorString = "Invalid Number";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "priceTextBox")
            {
                e.PerformDefault = false;
                double value;
                if (priceTextBox.Text == "")
                {
                    e.ErrorString = "Invalid";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(priceTextBox.Text, out value))
                {
                    e.ErrorString = "Invalid Number";
                    e.ValidateOK = false;
                }
                else if (double.Parse(priceTextBox.Text) == 0 && double.Parse(amountTextBox.Text) == 0)
                {
                    e.ErrorString = "Invalid Number";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == @"secondProductComboBox")
            {
                e.PerformDefault = false;
                // The second product may stay blank, but typed text must match a list item.
                if (secondProductComboBox.Text != "" && secondProductComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "Required";
                    e.ValidateOK = false;
                }

            }


        }

        private void addPersonButton_Click(object sender, EventArgs e)
        {
            PersonAddForm PersonAddForm1 = new PersonAddForm (0, -1);
            if (PersonAddForm1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                // The new person is taken to be the row with the highest PersonID.
                string sql = @"SELECT PersonID, Title, Mobile FROM Person Where PersonID = (SELECT Max(PersonID) FROM Person)";
                OleDbCommand command = new OleDbCommand(sql, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                ListItem item = new ListItem();
                item.Id = (int)reader["PersonID"];
                item.Title = reader["Title"].ToString();
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && reader["Mobile"].ToString() != "")
                    item.Title += "-" + reader["Mobile"].ToString();
                // Appending to both the list and the combo keeps their indexes aligned.
                PersonItems.Add(item);
                personComboBox.Items.Add(item);
                personComboBox.Text = item.Title;
                reader.Close();
                AccessDatabase.Connection.Close();
            }
        }

        private void addProductButton_Click(object sender, EventArgs e)
        {
            ProductECAddForm ProductAddForm1 = new ProductECAddForm (0, 0, "", "", false);
            if (ProductAddForm1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                // The same highest-ID lookup is used for the new product. It is appended to both
                // product combos so each stays aligned with ProductItems.
                string sql = @"SELECT ProductID, Model, Capacity FROM Product Where ProductID = (SELECT Max(ProductID) FROM Product)";
                OleDbCommand command = new OleDbCommand(sql, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                ListItem item = new ListItem();
                item.Id = (int)reader["ProductID"];
                item.Title = reader["Model"].ToString() + "-" + reader["Capacity"].ToString();
                ProductItems.Add(item);
                productComboBox.Items.Add(item);
                secondProductComboBox.Items.Add(item);
                reader.Close();
                AccessDatabase.Connection.Close();
                // Only the first product combo is set to the new product.
                productComboBox.Text = item.Title;
            }
        }

        private void priceOrAmount_TextChanged(object sender, EventArgs e)
        {
            // Unit price is price divided by amount, e.g. price 1,200,000 and amount 3 give
            // 400,000. If either text fails to parse, the exception is swallowed and the unit
            // price shows 0. Both the price and amount boxes raise this handler.
            double TotalAmount = 0;
            try
            {
                TotalAmount = double.Parse(priceTextBox.Text) / double.Parse(amountTextBox.Text);
            }
            catch
            {
            }
            unitPriceTextBox.Text = ValdaLor.Code.Utils.ToNumberStringList(TotalAmount, true);

        }

        /// <summary>
        /// Same as addProductButton_Click, except the new product is selected in the second product
        /// combo.
        /// </summary>
        private void addSecondProductButton_Click(object sender, EventArgs e)
        {
            ProductECAddForm ProductAddForm1 = new ProductECAddForm(0, 0, "", "", false);
            if (ProductAddForm1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                string sql = @"SELECT ProductID, Model, Capacity FROM Product Where ProductID = (SELECT Max(ProductID) FROM Product)";
                OleDbCommand command = new OleDbCommand(sql, AccessDatabase.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                ListItem item = new ListItem();
                item.Id = (int)reader["ProductID"];
                item.Title = reader["Model"].ToString() + "-" + reader["Capacity"].ToString();
                ProductItems.Add(item);
                productComboBox.Items.Add(item);
                secondProductComboBox.Items.Add(item);
                reader.Close();
                AccessDatabase.Connection.Close();
                secondProductComboBox.Text = item.Title;
            }
        }

        private void bankComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both account labels show the selected bank's account number, looked up through
            // BankItems by the combo's index.
            unitPriceBankAccountLabel.Text = priceBankAccountLabel.Text = BankItems[bankComboBox.SelectedIndex].AccountNumber;
        }





    }
}
