/*
 * Lets the user enter or edit one Transfer row (a person, a date, a source product with a price,
 * an optional target product, and two currencies with per-unit values) and saves it through
 * AccessDatabase.connection. Load fills _persons, _products and _currencies and their combo boxes
 * in matching order, so each combo's SelectedIndex indexes straight into its list; the handlers
 * and the save step rely on that alignment. Choosing a currency or source product rewrites the
 * per-unit boxes, and the TextChanged handlers multiply those by the price into the read-only
 * totals. button1_Click validates, inserts or updates the row, and for new rows sends an SMS once
 * the dialog is closed.
 */
using Common;
using DalroTor.Properties;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTor.Factor
{
    public class TransferECAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new transfer: Load then skips reading a record and button1_Click inserts.
        /// Any other value is the Transfer ID that Load reads and the save updates. After an insert
        /// it holds the new ID.
        /// </summary>
        private int _id;

        /// <summary>
        /// One entry of the person, product or currency lists. ToString returns Name, so combo
        /// boxes holding these items display the name and Text matching compares against it. Being
        /// a struct, an item returned by List.Find is a copy, and a failed Find returns a default
        /// item with Id 0 and a null Name.
        /// </summary>
        private struct TransferItem
        {
            public int Id;

            public string Name;

            /// <summary>
            /// Filled only for _currencies entries. The coin handlers show it in the unit labels
            /// and compare it with "0".
            /// </summary>
            public string Unit;

            /// <summary>
            /// Only _products entries set Amount and Rate, and
            /// FromBankCPIComboBox_SelectedIndexChanged picks one of the two depending on the
            /// currency unit. Items added by button4 or button5 leave both at 0.
            /// </summary>
            public double Amount;

            public double Rate;

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Kept in the same order as FactorNameComboBox.Items, so the combo's SelectedIndex indexes
        /// this list when saving the person Id.
        /// </summary>
        private List<TransferItem> _persons;

        /// <summary>
        /// Filled from the Product table in the same order as the string items of
        /// SourceCoinNamecomboBox and TargetCoinNamecomboBox. Their SelectedIndex indexes this list
        /// for units and IDs.
        /// </summary>
        private List<TransferItem> _currencies;

        /// <summary>
        /// Filled from the setting rows and from newly added products. Entries are appended in step
        /// with FromBankCPIComboBox and ToBankCPIComboBox, so both combos' SelectedIndex index this
        /// list.
        /// </summary>
        private List<TransferItem> _products;

        /// <summary>
        /// Name passed in by the opener. Load compares it with "HotFactorForm" to decide whether a
        /// loaded record is saved as a new row.
        /// </summary>
        private string _callerName;

        private IContainer components;

        private Button button1;

        private ValidatorExtender validatorExtender1;

        private Button button2;

        private Label label5;

        private Label label4;

        private Label label1;

        private Label label7;

        private Label label13;

        private Label label14;

        private TextBox webSiteTextBox;

        private GroupBox groupBox1;

        private NumericTextBox ECMaghTextBox;

        /// <summary>
        /// Read-only total saved as CoinMagh: ECMaghTextBox times ECPriceTextBox.
        /// </summary>
        private NumericTextBox CoinMaghTextBox;

        private NumericTextBox ECPriceTextBox;

        private EasyCompletionComboBox FactorNameComboBox;

        private EasyCompletionComboBox FromBankCPIComboBox;

        private Button button3;

        private Button button4;

        private Label label10;

        private EasyDateTime FactorDateEasyDateTime;

        private ToolTip toolTip1;

        private ComboBox SourceCoinNamecomboBox;

        private Label label17;

        private Label label12;

        private Button button5;

        private EasyCompletionComboBox ToBankCPIComboBox;

        private NumericTextBox coinListPriceTextBox;

        private Label label9;

        private Label label40;

        private Label label18;

        private Label label2;

        private Label label41;

        private Label label32;

        private ComboBox TargetCoinNamecomboBox;

        private Label label21;

        /// <summary>
        /// Read-only total saved as ECMagh: ListPricecoinMaghTextBox times ECPriceTextBox.
        /// </summary>
        private NumericTextBox PayedECNumericTextBox;

        private NumericTextBox ListPricecoinMaghTextBox;

        private Label label11;

        private Label label8;

        /// <summary>
        /// Stores the record ID and caller name after the controls are built. It then hides and
        /// disables the add-person button, or both add-product buttons, when ControlTools.BlockMenu
        /// returns true for the matching key.
        /// </summary>
        public TransferECAddForm(int id, string m)
        {
            _persons = new List<TransferItem>();
            _currencies = new List<TransferItem>();
            _products = new List<TransferItem>();
            _callerName = "";
            components = null;
            InitializeComponent();
            _id = id;
            _callerName = m;
            if (ControlTools.BlockMenu("033cb4b9-bc97-44f0-818b-ee5f89edcebd"))
            {
                button3.Visible = (button3.Enabled = false);
            }
            if (ControlTools.BlockMenu("2994f815-b820-4eac-87ea-b993c222865f"))
            {
                button4.Visible = (button4.Enabled = false);
                button5.Visible = (button5.Enabled = false);
            }
        }

        /// <summary>
        /// Fills the lists and combos, then, for a non-zero _id, reads the stored Transfer and
        /// shows it. The connection is opened once and closed at the end, and each reader is closed
        /// before the next command runs on the same connection.
        /// </summary>
        private void TransferECAddForm_Load(object sender, EventArgs e)
        {
            FactorDateEasyDateTime.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                FactorDateEasyDateTime.UsePersianFormat = false;
            }
            Utils.OpenConnection();
            // Each active setting row becomes a product. The first row is the base with Amount 1,
            // the second supplies the exchange value with Rate 1, and every later row's Rate is
            // expressed relative to the second.
            string cmdText = "Select 0 as FactorName, EC As tToman, ECValue from setting WHERE Active = TRUE";
            OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            OleDbDataReader reader = oleDbCommand.ExecuteReader();
            reader.Read();
            TransferItem item = default(TransferItem);
            item.Id = (int)reader["FactorName"];
            item.Name = reader["FactorName"].ToString() + " " + reader["tToman"].ToString();
            item.Amount = 1.0;
            item.Rate = 0.0;
            reader.Read();
            TransferItem item2 = default(TransferItem);
            item2.Id = (int)reader["FactorName"];
            item2.Name = reader["FactorName"].ToString() + " " + reader["tToman"].ToString();
            item2.Amount = double.Parse(reader["ECValue"].ToString());
            item2.Rate = 1.0;
            // Example: a second row with ECValue 50 gives the first item Rate 1/50 = 0.02, and a
            // third row with ECValue 100 then gets Rate 100 × 0.02 = 2. When the second value is 0
            // or less, the first item keeps Rate 0 and so does every later row.
            if (item2.Amount > 0.0)
            {
                item.Rate = 1.0 / item2.Amount;
            }
            // The first item is added only now, after its Rate is set, because adding a struct
            // stores a copy; adding it earlier would keep Rate 0. Each item goes to _products and
            // to both combos in the same order, which keeps the indexes aligned.
            _products.Add(item);
            FromBankCPIComboBox.Items.Add(item);
            ToBankCPIComboBox.Items.Add(item);
            _products.Add(item2);
            FromBankCPIComboBox.Items.Add(item2);
            ToBankCPIComboBox.Items.Add(item2);
            while (reader.Read())
            {
                TransferItem item3 = default(TransferItem);
                item3.Id = (int)reader["FactorName"];
                item3.Name = reader["FactorName"].ToString() + " " + reader["tToman"].ToString();
                item3.Amount = double.Parse(reader["ECValue"].ToString());
                item3.Rate = item3.Amount * item.Rate;
                _products.Add(item3);
                FromBankCPIComboBox.Items.Add(item3);
                ToBankCPIComboBox.Items.Add(item3);
            }
            reader.Close();
            cmdText = "SELECT * FROM Person WHERE Status = TRUE ORDER BY PName";
            oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            reader = oleDbCommand.ExecuteReader();
            while (reader.Read())
            {
                TransferItem item4 = default(TransferItem);
                item4.Id = (int)reader["FactorNamn1"];
                item4.Name = reader["PName"].ToString();
                // With ShowMobile set to 2, the mobile number is appended to the displayed name.
                // Edit mode and button3 match and select persons by this same text.
                if (Utils.DisplayData.ShowMobile == 2 && reader["Mobile"].ToString() != "")
                {
                    item4.Name = item4.Name + " " + reader["Mobile"].ToString();
                }
                _persons.Add(item4);
                FactorNameComboBox.Items.Add(item4);
            }
            reader.Close();
            cmdText = "SELECT * FROM Product WHERE Status = TRUE ORDER BY PName";
            oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            reader = oleDbCommand.ExecuteReader();
            while (reader.Read())
            {
                TransferItem item5 = default(TransferItem);
                item5.Id = (int)reader["FactorNamn"];
                item5.Name = reader["PName"].ToString();
                item5.Unit = reader["Parvand"].ToString();
                // Product rows fill _currencies, while the combos get plain name strings in the
                // same order. Only the shared index links a combo entry back to its item.
                _currencies.Add(item5);
                SourceCoinNamecomboBox.Items.Add(reader["PName"].ToString());
                TargetCoinNamecomboBox.Items.Add(reader["PName"].ToString());
            }
            reader.Close();
            // Selecting the first currency fires the coin handlers, which set the unit labels.
            // Their call into FromBankCPIComboBox_SelectedIndexChanged returns at once because no
            // source product is selected yet.
            SourceCoinNamecomboBox.SelectedIndex = 0;
            TargetCoinNamecomboBox.SelectedIndex = 0;
            if (FactorNameComboBox.Items.Count > 0)
            {
                FactorNameComboBox.SelectedIndex = 0;
            }
            // Edit mode: each stored ID column is mapped back to a list entry with Find, and the
            // entry is shown by setting the combo's Text to its Name.
            if (_id != 0)
            {
                cmdText = "SELECT * FROM Transfer WHERE ID=@ID";
                oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
                oleDbCommand.Parameters.AddWithValue("@ID", _id);
                reader = oleDbCommand.ExecuteReader();
                reader.Read();
                // CoinName holds the person's Id, not a name.
                FactorNameComboBox.Text = _persons.Find((TransferItem p) => p.Id == int.Parse(reader["CoinName"].ToString())).Name;
                FactorDateEasyDateTime.Value = (DateTime)reader["tDate"];
                TransferItem product = _products.Find((TransferItem p) => p.Id == int.Parse(reader["FromBankCPIValue"].ToString()));
                FromBankCPIComboBox.Text = product.Name;
                ECPriceTextBox.Text = Utils.ToNumberStringList(double.Parse(reader["FromBankCPIMagh"].ToString()), dontDisplayRiyal: true);
                // A ToBankCPIValue of "0" means no target product, so the target combo and its
                // price are left at their defaults.
                if (reader["ToBankCPIValue"].ToString() != "0")
                {
                    product = _products.Find((TransferItem p) => p.Id == int.Parse(reader["ToBankCPIValue"].ToString()));
                    ToBankCPIComboBox.Text = product.Name;
                    coinListPriceTextBox.Text = Utils.ToNumberStringList(double.Parse(reader["ToBankCPIMagh"].ToString()), dontDisplayRiyal: true);
                }
                // Setting Text on these DropDownList combos selects the matching item and runs
                // their SelectedIndexChanged handlers, which overwrite the per-unit boxes from the
                // product. That is why the stored per-unit values are written only after these two
                // lines.
                SourceCoinNamecomboBox.Text = _currencies.Find((TransferItem p) => p.Id == int.Parse(reader["FromBankCPI"].ToString())).Name;
                TargetCoinNamecomboBox.Text = _currencies.Find((TransferItem p) => p.Id == int.Parse(reader["ToBankCPI"].ToString())).Name;
                // The stored totals are divided by ECPrice to get the per-unit values back.
                // Example: CoinMagh 3000 with FromBankCPIMagh 1500 shows 2. The TextChanged handlers then
                // multiply them again.
                ECMaghTextBox.Text = Utils.ToNumberStringList(double.Parse(reader["CoinMagh"].ToString()) / double.Parse(reader["FromBankCPIMagh"].ToString()), dontDisplayRiyal: true);
                ListPricecoinMaghTextBox.Text = Utils.ToNumberStringList(double.Parse(reader["ECMagh"].ToString()) / double.Parse(reader["FromBankCPIMagh"].ToString()), dontDisplayRiyal: true);
                webSiteTextBox.Text = reader["tDesc"].ToString();
                reader.Close();
            }
            AccessDatabase.connection.Close();
            // When the caller is HotFactorForm, _id is cleared after loading. button1_Click then
            // saves the shown record as a new Transfer row instead of updating the original.
            if (_callerName == "HotFactorForm")
            {
                _id = 0;
            }
        }

        /// <summary>
        /// قیمت از
        /// </summary>
        private void SourceCoinNamecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the source currency's unit in both source labels, then reruns the product
            // handler so the per-unit box follows the new unit.
            label18.Text = (label40.Text = _currencies[SourceCoinNamecomboBox.SelectedIndex].Unit);
            FromBankCPIComboBox_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// قیمت به
        /// </summary>
        private void TargetCoinNamecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same for the target currency: updates its two unit labels and refreshes the per-unit
            // boxes.
            label32.Text = (label41.Text = _currencies[TargetCoinNamecomboBox.SelectedIndex].Unit);
            FromBankCPIComboBox_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// قیمت تبدیل
        /// </summary>
        private void FromBankCPIComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no source product selected there is nothing to copy. This also covers the calls
            // made while Load selects the first currencies.
            if (FromBankCPIComboBox.SelectedIndex == -1)
            {
                return;
            }
            string fromUnit = _currencies[SourceCoinNamecomboBox.SelectedIndex].Unit;
            string toUnit = _currencies[TargetCoinNamecomboBox.SelectedIndex].Unit;
            double amount = _products[FromBankCPIComboBox.SelectedIndex].Amount;
            double rate = _products[FromBankCPIComboBox.SelectedIndex].Rate;
            // A unit of "0" takes the product's Amount and any other unit takes its Rate. Example:
            // for the second setting product (Amount 50, Rate 1), a source unit "0" shows 50,
            // while a target with another unit shows 1. Both currency combos must have a
            // selection, because their indexes are used directly.
            if (fromUnit == "0")
            {
                ECMaghTextBox.Text = Utils.ToNumberStringList(amount, dontDisplayRiyal: true);
            }
            else
            {
                ECMaghTextBox.Text = Utils.ToNumberStringList(rate, dontDisplayRiyal: true);
            }
            if (toUnit == "0")
            {
                ListPricecoinMaghTextBox.Text = Utils.ToNumberStringList(amount, dontDisplayRiyal: true);
            }
            else
            {
                ListPricecoinMaghTextBox.Text = Utils.ToNumberStringList(rate, dontDisplayRiyal: true);
            }
        }

        /// <summary>
        /// ثبت
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Source and target currency must differ. Equal indexes stop the save with a message
            // before validation runs.
            if (SourceCoinNamecomboBox.SelectedIndex == TargetCoinNamecomboBox.SelectedIndex)
            {
                MessageBoxFa.Show("علت انتقال سکه به یک قیمت گذاری گذاری نمی باشد", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (!validatorExtender1.Validate())
            {
                return;
            }
            Utils.OpenConnection();
            int num = 0;
            int fromCurrencyId = _currencies[SourceCoinNamecomboBox.SelectedIndex].Id;
            int toCurrencyId = _currencies[TargetCoinNamecomboBox.SelectedIndex].Id;
            int toProductId = 0;
            double toProductAmount = 0.0;
            // The target product is optional: an empty combo stores ToBankCPIValue 0 and
            // ToBankCPIMagh 0, the same "0" that Load reads as no target. The validator has
            // already rejected text that matches no list item, so SelectedIndex is valid here.
            // TryParse leaves the amount at 0 if the price box does not parse.
            if (ToBankCPIComboBox.Text != "")
            {
                toProductId = _products[ToBankCPIComboBox.SelectedIndex].Id;
                double.TryParse(coinListPriceTextBox.Text, out toProductAmount);
            }
            bool isNew = false;
            if (_id == 0)
            {
                isNew = true;
                // New IDs are MAX(ID) + 1. On an empty table MAX returns DBNull, the int cast
                // throws, and the catch leaves num at 1.
                string selectCommandText = "SELECT MAX(ID) FROM Transfer";
                OleDbCommand oleDbCommand = new OleDbCommand(selectCommandText, AccessDatabase.connection);
                num = 1;
                try
                {
                    num = (int)oleDbCommand.ExecuteScalar() + 1;
                }
                catch
                {
                }
                string cmdText = "INSERT INTO Transfer (ID, tType, CoinName, tDate, tDesc, FromBankCPI, ToBankCPI, CoinMagh, ECMagh, FromBankCPIValue, FromBankCPIMagh, ToBankCPIValue, ToBankCPIMagh, Tuser) VALUES(@ID, 0, @CoinName, @tDate, @tDesc, @FromBankCPI, @ToBankCPI, @CoinMagh, @ECMagh, @FromBankCPIValue, @FromBankCPIMagh, @ToBankCPIValue, @ToBankCPIMagh, @Tuser)";
                oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
                // OleDb binds parameters by position, not by name, so they are added in the same
                // order as the placeholders in the INSERT text. tType is written as the constant
                // 0.
                oleDbCommand.Parameters.AddWithValue("@ID", num);
                oleDbCommand.Parameters.AddWithValue("@CoinName", _persons[FactorNameComboBox.SelectedIndex].Id);
                oleDbCommand.Parameters.AddWithValue("@tDate", FactorDateEasyDateTime.Value);
                oleDbCommand.Parameters.AddWithValue("@tDesc", webSiteTextBox.Text);
                oleDbCommand.Parameters.AddWithValue("@FromBankCPI", fromCurrencyId);
                oleDbCommand.Parameters.AddWithValue("@ToBankCPI", toCurrencyId);
                // CoinMagh and ECMagh store the computed totals from the read-only boxes, not the
                // per-unit values. Load divides them by FromBankCPIMagh to recover the per-unit
                // values.
                oleDbCommand.Parameters.AddWithValue("@CoinMagh", double.Parse(CoinMaghTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@ECMagh", double.Parse(PayedECNumericTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@FromBankCPIValue", _products[FromBankCPIComboBox.SelectedIndex].Id);
                oleDbCommand.Parameters.AddWithValue("@FromBankCPIMagh", double.Parse(ECPriceTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@ToBankCPIValue", toProductId);
                oleDbCommand.Parameters.AddWithValue("@ToBankCPIMagh", toProductAmount);
                oleDbCommand.Parameters.AddWithValue("@Tuser", ValdaLor.Classes.User.CurrentUser.ID);
                oleDbCommand.ExecuteNonQuery();
                _id = num;
            }
            else
            {
                string cmdText2 = "UPDATE Transfer SET CoinName=@CoinName, tDate=@tDate, tDesc=@tDesc, FromBankCPI=@FromBankCPI, ToBankCPI=@ToBankCPI, CoinMagh=@CoinMagh, ECMagh=@ECMagh, FromBankCPIValue=@FromBankCPIValue, FromBankCPIMagh=@FromBankCPIMagh, ToBankCPIValue=@ToBankCPIValue, ToBankCPIMagh=@ToBankCPIMagh, Tuser=@Tuser WHERE ID = @ID";
                OleDbCommand oleDbCommand = new OleDbCommand(cmdText2, AccessDatabase.connection);
                oleDbCommand.Parameters.AddWithValue("@CoinName", _persons[FactorNameComboBox.SelectedIndex].Id);
                oleDbCommand.Parameters.AddWithValue("@tDate", FactorDateEasyDateTime.Value);
                oleDbCommand.Parameters.AddWithValue("@tDesc", webSiteTextBox.Text);
                oleDbCommand.Parameters.AddWithValue("@FromBankCPI", fromCurrencyId);
                oleDbCommand.Parameters.AddWithValue("@ToBankCPI", toCurrencyId);
                oleDbCommand.Parameters.AddWithValue("@CoinMagh", double.Parse(CoinMaghTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@ECMagh", double.Parse(PayedECNumericTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@FromBankCPIValue", _products[FromBankCPIComboBox.SelectedIndex].Id);
                oleDbCommand.Parameters.AddWithValue("@FromBankCPIMagh", double.Parse(ECPriceTextBox.Text));
                oleDbCommand.Parameters.AddWithValue("@ToBankCPIValue", toProductId);
                oleDbCommand.Parameters.AddWithValue("@ToBankCPIMagh", toProductAmount);
                oleDbCommand.Parameters.AddWithValue("@Tuser", ValdaLor.Classes.User.CurrentUser.ID);
                // @ID is added last because its placeholder is last, in the WHERE clause. With
                // positional binding, any other order would shift every value.
                oleDbCommand.Parameters.AddWithValue("@ID", _id);
                oleDbCommand.ExecuteNonQuery();
            }
            AccessDatabase.connection.Close();
            // Close does not end this method, so the SMS step below still runs after the dialog
            // result is set.
            base.DialogResult = DialogResult.OK;
            Close();
            if (isNew)
            {
                // Only inserts trigger the SMS. SMS.SendAutoSectionSMS gets section 50, a message
                // containing the new record number, and this list of keys; the text it returns
                // through the out parameter is not used.
                string[] mobile = new string[11]
                {
                    "Send.Persons5", "Send.PersonsAlarm5", "Send.Persons-Number5", "tDate",
                    "ECMagh", "Send.Person-ForGiving1", "Send.Customers2", "ECPrice",
                    "Etebar1", "tDesc", "Send.Geted-Alarm4"
                };
                string text3 = " دریافت کالای به شماره " + num;
                string text = "";
                SMS.SendAutoSectionSMS(50, text3, mobile, out text);
            }
        }

        /// <summary>
        /// انصراف
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Custom checks for the validated controls, chosen by control Name, so renaming a control
        /// drops its check. Each branch turns off the extender's default handling and reports
        /// failure with an error text and ValidateOK false.
        /// </summary>
        private void validatorExtender1_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == "FactorNameComboBox")
            {
                e.PerformDefault = false;
                if (FactorNameComboBox.Text == "")
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
                else if (FactorNameComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مورد انتخابی در لیست نمی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "FactorDateEasyDateTime")
            {
                e.PerformDefault = false;
                if (!FactorDateEasyDateTime.Value.HasValue)
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "FromBankCPIComboBox")
            {
                e.PerformDefault = false;
                if (FromBankCPIComboBox.Text == "")
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
                else if (FromBankCPIComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مورد انتخابی در لیست نمی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "ECPriceTextBox")
            {
                e.PerformDefault = false;
                if (ECPriceTextBox.Text == "")
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
                else if (double.Parse(ECPriceTextBox.Text) <= 0.0)
                {
                    e.ErrorString = "باید مقدار وارد گردد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "ToBankCPIComboBox")
            {
                e.PerformDefault = false;
                // The target product may be left empty, but text that matches no list item fails.
                // button1_Click relies on this when it indexes _products.
                if (ToBankCPIComboBox.Text != "" && ToBankCPIComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مورد انتخابی در لیست نمی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "SourceCoinNamecomboBox")
            {
                e.PerformDefault = false;
                if (SourceCoinNamecomboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مورد انتخابی در لیست نمی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "ECMaghTextBox")
            {
                e.PerformDefault = false;
                if (ECMaghTextBox.Text == "")
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(ECMaghTextBox.Text, out var _))
                {
                    e.ErrorString = "باید مقدار وارد گردد";
                    e.ValidateOK = false;
                }
                else if (double.Parse(ECMaghTextBox.Text) <= 0.0)
                {
                    e.ErrorString = "باید مقدار وارد گردد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "TargetCoinNamecomboBox")
            {
                e.PerformDefault = false;
                if (TargetCoinNamecomboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مورد انتخابی در لیست نمی باشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "ListPricecoinMaghTextBox")
            {
                e.PerformDefault = false;
                if (ListPricecoinMaghTextBox.Text == "")
                {
                    e.ErrorString = "این مورد نباید خالی باشد";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(ListPricecoinMaghTextBox.Text, out var _))
                {
                    e.ErrorString = "باید مقدار وارد گردد";
                    e.ValidateOK = false;
                }
                else if (double.Parse(ListPricecoinMaghTextBox.Text) <= 0.0)
                {
                    e.ErrorString = "باید مقدار وارد گردد";
                    e.ValidateOK = false;
                }
            }
        }

        /// <summary>
        /// ایجاد یک شخص جدید
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // After the person dialog returns OK, the newest Person row by ID is taken as the one
            // just added. It is read without the Status filter and appended at the end, so
            // _persons and the combo stay aligned even though the list is no longer sorted by
            // name.
            DalroTor.Framework.PersonAddForm personAddForm = new DalroTor.Framework.PersonAddForm(0, -1);
            if (personAddForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Utils.OpenConnection();
            string cmdText = "SELECT * FROM Person ORDER BY ID DESC";
            OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            OleDbDataReader reader = oleDbCommand.ExecuteReader();
            reader.Read();
            TransferItem item = default(TransferItem);
            item.Id = (int)reader["FactorNamn1"];
            item.Name = reader["PName"].ToString();
            if (Utils.DisplayData.ShowMobile == 2 && reader["Mobile"].ToString() != "")
            {
                item.Name = item.Name + " " + reader["Mobile"].ToString();
            }
            _persons.Add(item);
            FactorNameComboBox.Items.Add(item);
            FactorNameComboBox.Text = item.Name;
            reader.Close();
            AccessDatabase.connection.Close();
        }

        /// <summary>
        /// تعریف کالای جدید
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // After the product dialog returns OK, reads the newest Product row and appends it to
            // _products and both product combos, then selects it as the source. Amount and Rate
            // stay 0, so choosing it sets the per-unit boxes to 0. The new product is not added to
            // _currencies or the currency combos.
            DalroTor.Products.ProductECAddForm productECAddForm = new DalroTor.Products.ProductECAddForm(0, 0, "", "", false);
            if (productECAddForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Utils.OpenConnection();
            string cmdText = "SELECT * FROM Product ORDER BY ID DESC";
            OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            OleDbDataReader reader = oleDbCommand.ExecuteReader();
            reader.Read();
            TransferItem item = default(TransferItem);
            item.Id = (int)reader["FactorName"];
            item.Name = reader["FactorName"].ToString() + " " + reader["tToman"].ToString();
            _products.Add(item);
            FromBankCPIComboBox.Items.Add(item);
            ToBankCPIComboBox.Items.Add(item);
            reader.Close();
            AccessDatabase.connection.Close();
            FromBankCPIComboBox.Text = item.Name;
        }

        /// <summary>
        /// تعریف کالای جدید
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Same as button4_Click, but the new product is selected in ToBankCPIComboBox.
            DalroTor.Products.ProductECAddForm productECAddForm = new DalroTor.Products.ProductECAddForm(0, 0, "", "", false);
            if (productECAddForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Utils.OpenConnection();
            string cmdText = "SELECT * FROM Product ORDER BY ID DESC";
            OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AccessDatabase.connection);
            OleDbDataReader reader = oleDbCommand.ExecuteReader();
            reader.Read();
            TransferItem item = default(TransferItem);
            item.Id = (int)reader["FactorName"];
            item.Name = reader["FactorName"].ToString() + " " + reader["tToman"].ToString();
            _products.Add(item);
            FromBankCPIComboBox.Items.Add(item);
            ToBankCPIComboBox.Items.Add(item);
            reader.Close();
            AccessDatabase.connection.Close();
            ToBankCPIComboBox.Text = item.Name;
        }

        /// <summary>
        /// Recomputes both totals from the current price: CoinMaghTextBox is ECMaghTextBox ×
        /// ECPriceTextBox, and PayedECNumericTextBox is ListPricecoinMaghTextBox × ECPriceTextBox.
        /// A total is skipped while either of its inputs is empty; for example, 0.5 × 40000 gives
        /// 20000. InitializeComponent also wires this handler to the TextChanged of
        /// coinListPriceTextBox, CoinMaghTextBox and PayedECNumericTextBox.
        /// </summary>
        private void ECPriceTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ECMaghTextBox.Text != "" && ECPriceTextBox.Text != "")
            {
                CoinMaghTextBox.Text = Utils.ToNumberStringList(double.Parse(ECMaghTextBox.Text) * double.Parse(ECPriceTextBox.Text), dontDisplayRiyal: true);
            }
            if (ListPricecoinMaghTextBox.Text != "" && ECPriceTextBox.Text != "")
            {
                PayedECNumericTextBox.Text = Utils.ToNumberStringList(double.Parse(ListPricecoinMaghTextBox.Text) * double.Parse(ECPriceTextBox.Text), dontDisplayRiyal: true);
            }
        }

        /// <summary>
        /// Only the source total depends on this box, so only CoinMaghTextBox is recomputed.
        /// </summary>
        private void ECMaghTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ECMaghTextBox.Text != "" && ECPriceTextBox.Text != "")
            {
                CoinMaghTextBox.Text = Utils.ToNumberStringList(double.Parse(ECMaghTextBox.Text) * double.Parse(ECPriceTextBox.Text), dontDisplayRiyal: true);
            }
        }

        /// <summary>
        /// Only the target total depends on this box: PayedECNumericTextBox becomes
        /// ListPricecoinMaghTextBox × ECPriceTextBox.
        /// </summary>
        private void ListPricecoinMaghTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ListPricecoinMaghTextBox.Text != "" && ECPriceTextBox.Text != "")
            {
                PayedECNumericTextBox.Text = Utils.ToNumberStringList(double.Parse(ListPricecoinMaghTextBox.Text) * double.Parse(ECPriceTextBox.Text), dontDisplayRiyal: true);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and the validator extender, then
        /// the base form.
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
        /// Builds and places the controls and wires the events the handlers depend on:
        /// SelectedIndexChanged on both currency combos and FromBankCPIComboBox, TextChanged on the
        /// number boxes, ValidatePro, and Load. The total boxes are read-only, and button1 and
        /// button2 are the accept and cancel buttons. The form's Name is set to HotFactorForm, the
        /// same text Load compares the caller name against.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TransferECAddForm));
            toolTip1 = new ToolTip(components);
            button4 = new Button();
            button3 = new Button();
            button5 = new Button();
            button2 = new Button();
            groupBox1 = new GroupBox();
            label41 = new Label();
            label40 = new Label();
            label32 = new Label();
            label18 = new Label();
            FactorDateEasyDateTime = new EasyDateTime();
            TargetCoinNamecomboBox = new ComboBox();
            label21 = new Label();
            SourceCoinNamecomboBox = new ComboBox();
            label17 = new Label();
            label12 = new Label();
            label10 = new Label();
            ToBankCPIComboBox = new EasyCompletionComboBox();
            FromBankCPIComboBox = new EasyCompletionComboBox();
            coinListPriceTextBox = new NumericTextBox();
            FactorNameComboBox = new EasyCompletionComboBox();
            PayedECNumericTextBox = new NumericTextBox();
            ECPriceTextBox = new NumericTextBox();
            ListPricecoinMaghTextBox = new NumericTextBox();
            CoinMaghTextBox = new NumericTextBox();
            ECMaghTextBox = new NumericTextBox();
            webSiteTextBox = new TextBox();
            label14 = new Label();
            label13 = new Label();
            label11 = new Label();
            label7 = new Label();
            label1 = new Label();
            label8 = new Label();
            label9 = new Label();
            label4 = new Label();
            label5 = new Label();
            button1 = new Button();
            validatorExtender1 = new ValidatorExtender(components);
            label2 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            button4.Image = Resources.Plus16Pix;
            button4.Location = new System.Drawing.Point(384, 86);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(21, 21);
            button4.TabIndex = 4;
            toolTip1.SetToolTip(button4, "تعریف کالای جدید");
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(button4_Click);
            button3.Image = Resources.Plus16Pix;
            button3.Location = new System.Drawing.Point(384, 32);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(21, 21);
            button3.TabIndex = 1;
            toolTip1.SetToolTip(button3, "ایجاد یک شخص جدید");
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(button3_Click);
            button5.Image = Resources.Plus16Pix;
            button5.Location = new System.Drawing.Point(384, 139);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(21, 21);
            button5.TabIndex = 7;
            toolTip1.SetToolTip(button5, "تعریف کالای جدید");
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(596, 269);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 2;
            button2.Text = "انصراف";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(label41);
            groupBox1.Controls.Add(label40);
            groupBox1.Controls.Add(label32);
            groupBox1.Controls.Add(label18);
            groupBox1.Controls.Add(FactorDateEasyDateTime);
            groupBox1.Controls.Add(TargetCoinNamecomboBox);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(SourceCoinNamecomboBox);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(button5);
            groupBox1.Controls.Add(button4);
            groupBox1.Controls.Add(button3);
            groupBox1.Controls.Add(ToBankCPIComboBox);
            groupBox1.Controls.Add(FromBankCPIComboBox);
            groupBox1.Controls.Add(coinListPriceTextBox);
            groupBox1.Controls.Add(FactorNameComboBox);
            groupBox1.Controls.Add(PayedECNumericTextBox);
            groupBox1.Controls.Add(ECPriceTextBox);
            groupBox1.Controls.Add(ListPricecoinMaghTextBox);
            groupBox1.Controls.Add(CoinMaghTextBox);
            groupBox1.Controls.Add(ECMaghTextBox);
            groupBox1.Controls.Add(webSiteTextBox);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label5);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(659, 251);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصه های بنیادی";
            label41.Location = new System.Drawing.Point(19, 170);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(69, 13);
            label41.TabIndex = 107;
            label41.Text = "0";
            label40.Location = new System.Drawing.Point(19, 89);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(69, 13);
            label40.TabIndex = 107;
            label40.Text = "0";
            label32.Location = new System.Drawing.Point(19, 143);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(69, 13);
            label32.TabIndex = 106;
            label32.Text = "0";
            label18.Location = new System.Drawing.Point(19, 62);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(69, 13);
            label18.TabIndex = 106;
            label18.Text = "0";
            FactorDateEasyDateTime.AccessibleName = "FactorDateEasyDateTime";
            FactorDateEasyDateTime.CalendarRightToLeft = RightToLeft.Yes;
            FactorDateEasyDateTime.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            FactorDateEasyDateTime.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FactorDateEasyDateTime.Location = new System.Drawing.Point(411, 58);
            FactorDateEasyDateTime.Name = "FactorDateEasyDateTime";
            validatorExtender1.SetRequired(FactorDateEasyDateTime, true);
            FactorDateEasyDateTime.RightToLeft = RightToLeft.No;
            FactorDateEasyDateTime.Size = new System.Drawing.Size(150, 22);
            FactorDateEasyDateTime.TabIndex = 2;
            FactorDateEasyDateTime.UsePersianFormat = true;
            TargetCoinNamecomboBox.AccessibleName = "ToBankCPIComboBox";
            TargetCoinNamecomboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            TargetCoinNamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            TargetCoinNamecomboBox.FormattingEnabled = true;
            TargetCoinNamecomboBox.Location = new System.Drawing.Point(94, 113);
            TargetCoinNamecomboBox.Name = "TargetCoinNamecomboBox";
            validatorExtender1.SetRequired(TargetCoinNamecomboBox, true);
            TargetCoinNamecomboBox.Size = new System.Drawing.Size(150, 21);
            TargetCoinNamecomboBox.TabIndex = 12;
            TargetCoinNamecomboBox.SelectedIndexChanged += new System.EventHandler(TargetCoinNamecomboBox_SelectedIndexChanged);
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(250, 116);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(74, 13);
            label21.TabIndex = 83;
            label21.Text = "قیمت بازار : ";
            SourceCoinNamecomboBox.AccessibleName = "NotePersonNamecomboBox";
            SourceCoinNamecomboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            SourceCoinNamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            SourceCoinNamecomboBox.FormattingEnabled = true;
            SourceCoinNamecomboBox.Location = new System.Drawing.Point(94, 32);
            SourceCoinNamecomboBox.Name = "SourceCoinNamecomboBox";
            validatorExtender1.SetRequired(SourceCoinNamecomboBox, true);
            SourceCoinNamecomboBox.Size = new System.Drawing.Size(150, 21);
            SourceCoinNamecomboBox.TabIndex = 9;
            SourceCoinNamecomboBox.SelectedIndexChanged += new System.EventHandler(SourceCoinNamecomboBox_SelectedIndexChanged);
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(250, 35);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(66, 13);
            label17.TabIndex = 83;
            label17.Text = "قیمت مبنا : ";
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(567, 142);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(76, 13);
            label12.TabIndex = 99;
            label12.Text = "سند تحویل دهنده";
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(567, 89);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(45, 13);
            label10.TabIndex = 99;
            label10.Text = "پرداختی";
            ToBankCPIComboBox.AccessibleName = "FactorNameComboBox";
            ToBankCPIComboBox.DropDownHeight = 300;
            ToBankCPIComboBox.DropDownWidth = 216;
            ToBankCPIComboBox.FormattingEnabled = true;
            ToBankCPIComboBox.HighlightMatches = false;
            ToBankCPIComboBox.IntegralHeight = false;
            ToBankCPIComboBox.Location = new System.Drawing.Point(411, 139);
            ToBankCPIComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            ToBankCPIComboBox.Name = "ToBankCPIComboBox";
            validatorExtender1.SetRequired(ToBankCPIComboBox, true);
            ToBankCPIComboBox.RightToLeft = RightToLeft.No;
            ToBankCPIComboBox.Size = new System.Drawing.Size(150, 21);
            ToBankCPIComboBox.TabIndex = 6;
            FromBankCPIComboBox.AccessibleName = "FromBankCPIComboBox";
            FromBankCPIComboBox.DropDownHeight = 300;
            FromBankCPIComboBox.DropDownWidth = 216;
            FromBankCPIComboBox.FormattingEnabled = true;
            FromBankCPIComboBox.HighlightMatches = false;
            FromBankCPIComboBox.IntegralHeight = false;
            FromBankCPIComboBox.Location = new System.Drawing.Point(411, 86);
            FromBankCPIComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            FromBankCPIComboBox.Name = "FromBankCPIComboBox";
            validatorExtender1.SetRequired(FromBankCPIComboBox, true);
            FromBankCPIComboBox.RightToLeft = RightToLeft.No;
            FromBankCPIComboBox.Size = new System.Drawing.Size(150, 21);
            FromBankCPIComboBox.TabIndex = 3;
            FromBankCPIComboBox.SelectedIndexChanged += new System.EventHandler(FromBankCPIComboBox_SelectedIndexChanged);
            coinListPriceTextBox.AcceptNegative = false;
            coinListPriceTextBox.AccessibleName = "coinMaghTextBox";
            coinListPriceTextBox.Format = "0";
            coinListPriceTextBox.HasDecimal = true;
            coinListPriceTextBox.Location = new System.Drawing.Point(411, 166);
            coinListPriceTextBox.MaxLength = 17;
            coinListPriceTextBox.Name = "coinListPriceTextBox";
            coinListPriceTextBox.RightToLeft = RightToLeft.No;
            coinListPriceTextBox.Size = new System.Drawing.Size(150, 21);
            coinListPriceTextBox.TabIndex = 8;
            coinListPriceTextBox.Text = "0";
            coinListPriceTextBox.TextChanged += new System.EventHandler(ECPriceTextBox_TextChanged);
            FactorNameComboBox.AccessibleName = "NotePersonNamecomboBox";
            FactorNameComboBox.FormattingEnabled = true;
            FactorNameComboBox.HighlightMatches = false;
            FactorNameComboBox.Location = new System.Drawing.Point(411, 32);
            FactorNameComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            FactorNameComboBox.Name = "FactorNameComboBox";
            validatorExtender1.SetRequired(FactorNameComboBox, true);
            FactorNameComboBox.Size = new System.Drawing.Size(150, 21);
            FactorNameComboBox.TabIndex = 0;
            PayedECNumericTextBox.AcceptNegative = false;
            PayedECNumericTextBox.AccessibleName = "receiveECTextBox";
            PayedECNumericTextBox.BackColor = Color.FromArgb(255, 255, 192);
            PayedECNumericTextBox.Format = "0";
            PayedECNumericTextBox.HasDecimal = true;
            PayedECNumericTextBox.Location = new System.Drawing.Point(94, 167);
            PayedECNumericTextBox.MaxLength = 17;
            PayedECNumericTextBox.Name = "PayedECNumericTextBox";
            PayedECNumericTextBox.ReadOnly = true;
            PayedECNumericTextBox.RightToLeft = RightToLeft.No;
            PayedECNumericTextBox.Size = new System.Drawing.Size(150, 21);
            PayedECNumericTextBox.TabIndex = 14;
            PayedECNumericTextBox.Text = "0";
            PayedECNumericTextBox.TextChanged += new System.EventHandler(ECPriceTextBox_TextChanged);
            ECPriceTextBox.AcceptNegative = false;
            ECPriceTextBox.AccessibleName = "tebarTextBox";
            ECPriceTextBox.Format = "0";
            ECPriceTextBox.HasDecimal = true;
            ECPriceTextBox.Location = new System.Drawing.Point(411, 113);
            ECPriceTextBox.MaxLength = 17;
            ECPriceTextBox.Name = "ECPriceTextBox";
            validatorExtender1.SetRequired(ECPriceTextBox, true);
            ECPriceTextBox.RightToLeft = RightToLeft.No;
            ECPriceTextBox.Size = new System.Drawing.Size(150, 21);
            ECPriceTextBox.TabIndex = 5;
            ECPriceTextBox.Text = "0";
            ECPriceTextBox.TextChanged += new System.EventHandler(ECPriceTextBox_TextChanged);
            ListPricecoinMaghTextBox.AcceptNegative = false;
            ListPricecoinMaghTextBox.AccessibleName = "receiveECTextBox";
            ListPricecoinMaghTextBox.BackColor = System.Drawing.Color.White;
            ListPricecoinMaghTextBox.Format = "0";
            ListPricecoinMaghTextBox.HasDecimal = true;
            ListPricecoinMaghTextBox.Location = new System.Drawing.Point(94, 140);
            ListPricecoinMaghTextBox.MaxLength = 17;
            ListPricecoinMaghTextBox.Name = "ListPricecoinMaghTextBox";
            validatorExtender1.SetRequired(ListPricecoinMaghTextBox, true);
            ListPricecoinMaghTextBox.RightToLeft = RightToLeft.No;
            ListPricecoinMaghTextBox.Size = new System.Drawing.Size(150, 21);
            ListPricecoinMaghTextBox.TabIndex = 13;
            ListPricecoinMaghTextBox.Text = "0";
            ListPricecoinMaghTextBox.TextChanged += new System.EventHandler(ListPricecoinMaghTextBox_TextChanged);
            CoinMaghTextBox.AcceptNegative = false;
            CoinMaghTextBox.AccessibleName = "receiveECTextBox";
            CoinMaghTextBox.BackColor = Color.FromArgb(255, 255, 192);
            CoinMaghTextBox.Format = "0";
            CoinMaghTextBox.HasDecimal = true;
            CoinMaghTextBox.Location = new System.Drawing.Point(94, 86);
            CoinMaghTextBox.MaxLength = 17;
            CoinMaghTextBox.Name = "CoinMaghTextBox";
            CoinMaghTextBox.ReadOnly = true;
            CoinMaghTextBox.RightToLeft = RightToLeft.No;
            CoinMaghTextBox.Size = new System.Drawing.Size(150, 21);
            CoinMaghTextBox.TabIndex = 11;
            CoinMaghTextBox.Text = "0";
            CoinMaghTextBox.TextChanged += new System.EventHandler(ECPriceTextBox_TextChanged);
            ECMaghTextBox.AcceptNegative = false;
            ECMaghTextBox.AccessibleName = "receiveECTextBox";
            ECMaghTextBox.BackColor = System.Drawing.Color.White;
            ECMaghTextBox.Format = "0";
            ECMaghTextBox.HasDecimal = true;
            ECMaghTextBox.Location = new System.Drawing.Point(94, 59);
            ECMaghTextBox.MaxLength = 17;
            ECMaghTextBox.Name = "ECMaghTextBox";
            validatorExtender1.SetRequired(ECMaghTextBox, true);
            ECMaghTextBox.RightToLeft = RightToLeft.No;
            ECMaghTextBox.Size = new System.Drawing.Size(150, 21);
            ECMaghTextBox.TabIndex = 10;
            ECMaghTextBox.Text = "0";
            ECMaghTextBox.TextChanged += new System.EventHandler(ECMaghTextBox_TextChanged);
            webSiteTextBox.AcceptsReturn = true;
            webSiteTextBox.AccessibleName = "webSiteTextBox";
            webSiteTextBox.Location = new System.Drawing.Point(91, 194);
            webSiteTextBox.Multiline = true;
            webSiteTextBox.Name = "webSiteTextBox";
            webSiteTextBox.Size = new System.Drawing.Size(470, 40);
            webSiteTextBox.TabIndex = 15;
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(567, 197);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(51, 13);
            label14.TabIndex = 76;
            label14.Text = "توضیحات";
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(567, 34);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(58, 13);
            label13.TabIndex = 70;
            label13.Text = "طرف حساب";
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(250, 170);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(83, 13);
            label11.TabIndex = 59;
            label11.Text = "مبلغ برحسب قیمت";
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(567, 61);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 13);
            label7.TabIndex = 67;
            label7.Text = "تاریخ";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(250, 89);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 13);
            label1.TabIndex = 59;
            label1.Text = "مقدار به تومان";
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(250, 143);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(91, 13);
            label8.TabIndex = 57;
            label8.Text = "مقدار تومان کالا : ";
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(567, 169);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(64, 13);
            label9.TabIndex = 56;
            label9.Text = "مقدار تومان";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(250, 62);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(83, 13);
            label4.TabIndex = 57;
            label4.Text = "به قیمت بازار : ";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(567, 116);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(33, 13);
            label5.TabIndex = 56;
            label5.Text = "کالا : ";
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(515, 269);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 1;
            button1.Text = "ثبت";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            validatorExtender1.ValidatePro += new System.EventHandler<ValidateProEventArgs>(validatorExtender1_ValidatePro);
            label2.BackColor = Color.FromArgb(255, 192, 128);
            label2.Dock = DockStyle.Bottom;
            label2.Location = new System.Drawing.Point(0, 299);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(683, 5);
            label2.TabIndex = 18;
            label2.TextAlign = ContentAlignment.MiddleCenter;
            AcceptButton = button1;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            base.ClientSize = new System.Drawing.Size(683, 304);
            base.Controls.Add(label2);
            base.Controls.Add(groupBox1);
            base.Controls.Add(button1);
            base.Controls.Add(button2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "HotFactorForm";
            Text = "وارد کردن صدور کالا به خارج از انبار";
            Load += new System.EventHandler(TransferECAddForm_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
