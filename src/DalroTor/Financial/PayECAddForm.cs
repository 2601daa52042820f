/*
 * Adds or edits one payment record. On load, the form fills the payee combo from active person
 * rows and the account combo from non-deleted account rows, and keeps a parallel ComboEntry list
 * for each so that a combo index maps straight to a database ID. A nonzero id loads that record
 * into the controls. OK runs the validator, whose ValidatePro handler replaces the default checks
 * for four controls, then inserts or updates the row; for new rows only, it then sends an
 * automatic SMS. The shared connection is opened and closed around each database step.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using ValdaLor.Classes;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Interfaces;
using Resources = DalroTor.Financial.ValidatorTexts;

namespace DalroTor.Financial
{
    public partial class PayECAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// ID of the record being edited; zero means the form creates a new record and takes the
        /// insert branch on OK.
        /// </summary>
        int _id;
        /// <summary>
        /// Payee entries in the same order as the payee combo's items, so the combo's SelectedIndex
        /// indexes this list directly; the add-person handler appends to both to keep them aligned.
        /// </summary>
        List<ComboEntry> _personsList;
        /// <summary>
        /// Account entries in the same order as the title strings in the account combo; the OK and
        /// selection handlers index this list with the combo's SelectedIndex.
        /// </summary>
        List<ComboEntry> _egAccountsList;

        public PayECAddForm(int id)
		{
            InitializeComponent();

            _personsList = new List<ComboEntry>();
            _egAccountsList = new List<ComboEntry>();
            _id = id;
            // When BlockMenu returns true for this key, the add-person button is disabled and
            // hidden, so payees can only be chosen from the loaded list.
            if(ControlTools.BlockMenu("request_CadExpenditure_add"))
            {
                _btnAddPerson.Enabled = _btnAddPerson.Visible = false;
            }
        }

        private void PayECAddForm_Load(object sender, EventArgs e)
        {
            // Today is the default; in edit mode the stored date overwrites it further down.
            _dPayDate_Date.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
                _dPayDate_Date.UsePersianFormat = false; // فرمت نمایش تاریخ بصورت رشته فارسی و یا میلادی تعیین می شود
            Utils.OpenConnection();
            // Only rows that are not deleted, with type 1 and status 1, are offered as payees,
            // ordered by name count and then by title under a Persian collation.
            string commandText = "select $M#Object_ID, $M#Object_No, $M#Object_Title, $M#Object_Mobile from $TP_Object where $M#Object_Deleted=0 and $M#Object_Type=1 and $M#Object_Status=1 order by $M#Object_NameCount, $M#Object_Title Collate Persian_100_CI_AI";
            OleDbCommand cmd = new OleDbCommand(commandText, AccessDatabase.connection);
            OleDbDataReader dbr = cmd.ExecuteReader();
            while (dbr.Read())
            {
                ComboEntry di = new ComboEntry();
                di.ID = (int)dbr["$M#Object_ID"];
                di.Name = dbr["$M#Object_Title"].ToString();
                // With ShowMobile at 2, a non-empty mobile is appended as "Title - Mobile"; this
                // combined text is also what gets saved as the payee name.
                if (Utils.DisplayData.ShowMobile == 2 && dbr["$M#Object_Mobile"].ToString() != "")
                    di.Name += " - " + dbr["$M#Object_Mobile"].ToString();
                _personsList.Add(di);
                // The entry itself is added, so the combo shows its ToString, the Name, while the
                // ID stays available for saving.
                _cmbPayEC_PayeeName.Items.Add(di);
            }
            dbr.Close();

            commandText = "select $M#EGAccount_ID, $M#EGAccount_Title, $M#EGAccount_Code from $TP_EGAccount where $M#EGAccount_Deleted=0 order by $M#EGAccount_Code";
            cmd = new OleDbCommand(commandText, AccessDatabase.connection);
            dbr = cmd.ExecuteReader();
            while (dbr.Read())
            {
                ComboEntry di = new ComboEntry();
                di.ID = (int)dbr["$M#EGAccount_ID"];
                di.Name = dbr["$M#EGAccount_Title"].ToString();
                di.Code = dbr["$M#EGAccount_Code"].ToString();
                _egAccountsList.Add(di);
                // Only the title string goes into this combo; the ID and code stay in the parallel
                // list.
                _cmbPayEC_EGAccountTitle.Items.Add(dbr["$M#EGAccount_Title"].ToString());
            }
            dbr.Close();

            // Selecting index 0 raises SelectedIndexChanged, which fills the code label; the guard
            // skips this when no accounts exist.
            if (_cmbPayEC_EGAccountTitle.Items.Count > 0)
                _cmbPayEC_EGAccountTitle.SelectedIndex = 0;

            if (_id != 0)
            {
                commandText = "select * from $TP_PayEC where $M#PayEC_ID = " + _id.ToString();
                cmd = new OleDbCommand(commandText, AccessDatabase.connection);
                dbr = cmd.ExecuteReader();
                dbr.Read();
                // Finds the loaded payee whose ID equals the stored person ID and puts its display
                // name into the combo text.
                _cmbPayEC_PayeeName.Text = _personsList.Find(delegate(ComboEntry di) { return di.ID == int.Parse(dbr["$M#PayECPersonID"].ToString()); }).Name;
                _tbPayEC_Value.Text = dbr["$M#PayECValue"].ToString();
                _dPayDate_Date.Value = (DateTime)dbr["$M#PayDateDate"];
                _tbPayEC_Description.Text = dbr["$M#PayECDescription"].ToString();
                // This column holds the account ID written by the save code, so it is looked up by
                // ID; a value of 0 or less keeps the first account selected.
                int pendingECPersonsRequestsID = int.Parse(dbr["$M#PendingECPersonsRequestsID"].ToString());
                // Setting Text on a DropDownList combo selects the item with that text, which also
                // updates the code label.
                if (_cmbPayEC_EGAccountTitle.Items.Count > 0 && pendingECPersonsRequestsID > 0)
                    _cmbPayEC_EGAccountTitle.Text = _egAccountsList.Find(p=> p.ID == pendingECPersonsRequestsID).Name;
                dbr.Close();
            }
            AccessDatabase.connection.Close();
        }

        private void PayECAddForm_btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void PayECAddForm_btnOK_Click(object sender, EventArgs e)
		{
            // Nothing is written unless validation passes; the ValidatePro handler supplies the
            // checks for payee, date, amount and account.
            if (this._validator.Validate())
            {
                Utils.OpenConnection();
                // Holds the selected account's ID, not its code; it is saved in the request-ID
                // column, which the load code reads back.
                int egAccountCode = _egAccountsList[_cmbPayEC_EGAccountTitle.SelectedIndex].ID;
                string egAccountTitle = _egAccountsList[_cmbPayEC_EGAccountTitle.SelectedIndex].Name;
                int payECCode = 0;
                if (_id == 0)
                {
                    string commandText;
                    OleDbCommand cmd;
                    // The new code is the current maximum plus one, e.g. 41 gives 42. If the query
                    // fails, for instance because an empty table returns DBNull and the int cast
                    // throws, the empty catch leaves 0, so the first record gets 1.
                    try { payECCode = (int)AccessDatabase.ExecuteScalarQuery("Select Max($M#PayEC_Code) from $TP_PayEC"); }
                    catch { }
                    payECCode++;
                    // OleDb binds parameters by position, so the AddWithValue calls must follow
                    // the order of the ? placeholders; the names given are not used for binding.
                    commandText = "Insert into $TP_PayEC ($M#PayEC_Code, $M#PayDateDate, $M#PayECPersonID, $M#PayECpersonName, $M#PayECValue, $M#PayECDescription, $M#PendingECPersonsRequestsID, $M#PendingECPersonsRequestsEAccountTitle,$M#UsersID) values (?,?,?,?,?,?,?,?,?)";
                    cmd = new OleDbCommand(commandText, AccessDatabase.connection);
                    cmd.Parameters.AddWithValue("$M#PayEC_Code", payECCode);
                    cmd.Parameters.AddWithValue("$M#PayDateDate", _dPayDate_Date.Value);
                    cmd.Parameters.AddWithValue("$M#PayECPersonID", _personsList[_cmbPayEC_PayeeName.SelectedIndex].ID);
                    cmd.Parameters.AddWithValue("$M#PayECpersonName", _personsList[_cmbPayEC_PayeeName.SelectedIndex].Name);
                    cmd.Parameters.AddWithValue("$M#PayECValue", _tbPayEC_Value.Text);
                    cmd.Parameters.AddWithValue("$M#PayECDescription", _tbPayEC_Description.Text);
                    cmd.Parameters.AddWithValue("$M#PendingECPersonsRequestsID", egAccountCode);
                    cmd.Parameters.AddWithValue("$M#PendingECPersonsRequestsEAccountTitle", egAccountTitle);
                    cmd.Parameters.AddWithValue("$M#UsersID", User.CurrentUser.ID);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // The same positional rule applies here; the ninth parameter fills the where
                    // clause.
                    string commandText = "update $TP_PayEC set $M#PayDateDate=?, $M#PayECPersonID=?, $M#PayECpersonName=?, $M#PayECValue=?, $M#PayECDescription=?, $M#PendingECPersonsRequestsID=?, $M#PendingECPersonsRequestsEAccountTitle=?, $M#UsersID=? where $M#PayEC_ID = ?";
                    OleDbCommand cmd = new OleDbCommand(commandText, AccessDatabase.connection);
                    cmd.Parameters.AddWithValue("$M#PayDateDate", _dPayDate_Date.Value);
                    cmd.Parameters.AddWithValue("$M#PayECPersonID", _personsList[_cmbPayEC_PayeeName.SelectedIndex].ID);
                    cmd.Parameters.AddWithValue("$M#PayECpersonName", _personsList[_cmbPayEC_PayeeName.SelectedIndex].Name);
                    cmd.Parameters.AddWithValue("$M#PayECValue", _tbPayEC_Value.Text);
                    cmd.Parameters.AddWithValue("$M#PayECDescription", _tbPayEC_Description.Text);
                    cmd.Parameters.AddWithValue("$M#PendingECPersonsRequestsID", egAccountCode);
                    cmd.Parameters.AddWithValue("$M#PendingECPersonsRequestsEAccountTitle", egAccountTitle);
                    cmd.Parameters.AddWithValue("$M#UsersID", User.CurrentUser.ID);
                    // Despite the name passed, this binds the edited record's ID to the where
                    // clause.
                    cmd.Parameters.AddWithValue("$M#PayEC_Code", _id);
                    cmd.ExecuteNonQuery();
                }
                AccessDatabase.connection.Close();
                // Close does not end this handler, so the SMS step below still runs for new
                // records after the dialog is dismissed.
                DialogResult = DialogResult.OK;
                Close();
                if (_id == 0)
                {
                    // Passes section 1, a field list and a filter on the new record's code to the
                    // SMS sender.
                    string[] whereFields = new string[] { "$M#Object_ID", "$M#Object_Title", "$M#Object_Mobile", "$M#PayDateDate", "$M#PayECValue", "$M#EGAccount_Title", "$M#EGAccount_Code", "$M#PayECDescription", "$M#Object_Request_ID" };
                    string whereValues = "$M#Object_Request_ID=" + payECCode.ToString();
                    string exceptionMessage = "";
                    SMS.SendAutoSectionSMS(1, whereValues, whereFields, out exceptionMessage);
                }
            }
        }

        private void _validator_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            // Each branch sets PerformDefault to false so that only these checks apply to that
            // control; ValidateOK is only ever set to false here.
            if (e.Control.Name == "_cmbPayEC_PayeeName")
            {
                e.PerformDefault = false;
                if (_cmbPayEC_PayeeName.Text == "")
                {
                    e.ErrorString = Resources.Resources._NotBeEmpty;
                    e.ValidateOK = false;
                }
                else if (_cmbPayEC_PayeeName.SelectedIndex == -1)
                {
                    e.ErrorString = Resources.Resources._ErrorInformation;
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "_dPayDate_Date")
            {
                e.PerformDefault = false;
                if (_dPayDate_Date.Value == null)
                {
                    e.ErrorString = Resources.Resources._NotBeEmpty;
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "_tbPayEC_Value")
            {
                e.PerformDefault = false;
                if (_tbPayEC_Value.Text == "")
                {
                    e.ErrorString = Resources.Resources._NotBeEmpty;
                    e.ValidateOK = false;
                }
                else if(!double.TryParse(_tbPayEC_Value.Text, out _))
                {
                    e.ErrorString = Resources.Resources._ErrorInformation;
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "_cmbPayEC_EGAccountTitle")
            {
                e.PerformDefault = false;
                // SelectedIndex -1 is the only failure checked; any selected item passes.
                if (_cmbPayEC_EGAccountTitle.SelectedIndex == -1)
                {
                    e.ErrorString = Resources.Resources._NotBeEmpty;
                    e.ValidateOK = false;
                }
            }
        }

		private void PayECAddForm_btnAddPerson_Click(object sender, EventArgs e)
        {
            DalroTor.Framework.PersonAddForm formPersonAdd = new DalroTor.Framework.PersonAddForm(0, -1);
            if (formPersonAdd.ShowDialog() == DialogResult.OK)
            {
                Utils.OpenConnection();
                // After the add-person dialog returns OK, the row with the highest Object_ID is
                // read as the person just added, under the same deleted, type and status filter as
                // the load query.
                string commandText = "select $M#Object_ID, $M#Object_No, $M#Object_Title, $M#Object_Mobile from $TP_Object where $M#Object_Deleted=0 and $M#Object_Type=1 and $M#Object_Status=1 and $M#Object_ID = (SELECT MAX($M#Object_ID) FROM $TP_Object)";
                OleDbCommand cmd = new OleDbCommand(commandText, AccessDatabase.connection);
                OleDbDataReader dbr = cmd.ExecuteReader();
                dbr.Read();
                ComboEntry di = new ComboEntry();
                di.ID = (int)dbr["$M#Object_ID"];
                di.Name = dbr["$M#Object_Title"].ToString();
                // Builds the name the same way as the load query, so the display format matches
                // the existing entries.
                if (Utils.DisplayData.ShowMobile == 2 && dbr["$M#Object_Mobile"].ToString() != "")
                    di.Name += " - " + dbr["$M#Object_Mobile"].ToString();
                _personsList.Add(di);
                _cmbPayEC_PayeeName.Items.Add(di);
                // Puts the new payee into the combo text so the user does not have to pick it.
                _cmbPayEC_PayeeName.Text = di.Name;
                dbr.Close();
                AccessDatabase.connection.Close();
            }
        }

        private void _cmbPayEC_EGAccountTitle_SelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            // The selected index maps into the parallel account list, and the label shows that
            // account's code.
            _lblPayEC_EGAccountCode.Text = _egAccountsList[_cmbPayEC_EGAccountTitle.SelectedIndex].Code;    
        }

        /// <summary>
        /// Pairs a database ID with a display name and, for accounts, a code; ToString returns
        /// Name, and that text is what the combos display.
        /// </summary>
        private struct ComboEntry
        {
            public int ID;
            public string Name;
            public string Code;

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
