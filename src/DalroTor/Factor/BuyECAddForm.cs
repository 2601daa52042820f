/*
 * A dialog that creates or edits one row of the BuyEC table. On load it reads the Customer, Erson
 * and Transaction tables into private lists, adding each entry to its combo box in the same order
 * so that a combo's SelectedIndex also indexes its list. When ID is nonzero it then fills the
 * fields from the stored row. OK runs the validator, which calls validator_ValidatePro for each
 * control, and then inserts or updates the row and closes; a newly inserted row also triggers an
 * automatic SMS. The add buttons open other dialogs and read the newest table row back, and every
 * handler opens and closes the shared AccessDatabase.connection itself.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DalroTor.Framework;
using DalroTor.Products;
using Common;

using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Classes;

namespace DalroTor.Factor
{
	public class BuyECAddForm : ValdaLor.Forms.LocalForm
	{
        /// <summary>
        /// Row key. Zero selects the insert path in btnOK_Click; nonzero loads that row on Load and
        /// makes OK update it.
        /// </summary>
        private int ID = 0;
        
        /// <summary>
        /// Customer rows, in the same order as the items of cmbCustomer and cmbSecondCustomer;
        /// btnOK_Click indexes it with either combo's SelectedIndex.
        /// </summary>
        private System.Collections.Generic.List<ComboEntry> lstCustomer = new System.Collections.Generic.List<ComboEntry>();
        /// <summary>
        /// Store entries from the Transaction table, kept in cmbStore's order. Symbol carries the
        /// unit shown beside the amount and total.
        /// </summary>
        private System.Collections.Generic.List<ComboEntry> lstStore = new System.Collections.Generic.List<ComboEntry>();
        /// <summary>
        /// Person entries from the Erson table, kept in cmbPerson's order, despite the list's name.
        /// </summary>
        private System.Collections.Generic.List<ComboEntry> lstTransaction = new System.Collections.Generic.List<ComboEntry>();
        
        /// <summary>
        /// Only the value "JustView" is tested, at the end of BuyECAddForm_Load.
        /// </summary>
        private string Mode = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private ValdaLor.Controls.ValidatorExtender validator;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.GroupBox grpMain;
        private ValdaLor.Controls.NumericTextBox txtTotal;
        private ValdaLor.Controls.NumericTextBox txtAmount;
        private ValdaLor.Controls.NumericTextBox txtPrice;
        private ValdaLor.Controls.EasyCompletionComboBox cmbPerson;
        private ValdaLor.Controls.EasyCompletionComboBox cmbCustomer;
        private System.Windows.Forms.Button btnAddPerson;
        private System.Windows.Forms.Button btnAddCustomer;
        private System.Windows.Forms.Label lblCustomer;
        private ValdaLor.EasyDateTime dtpDate;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label lblSecondCustomer;
        private System.Windows.Forms.Button btnAddSecondCustomer;
        private ValdaLor.Controls.EasyCompletionComboBox cmbSecondCustomer;
        private ValdaLor.Controls.NumericTextBox txtSecondAmount;
        private System.Windows.Forms.Label lblSecondAmount;
        private System.Windows.Forms.Label lblAmountUnit;
        private System.Windows.Forms.Label lblTotalUnit;
        private System.Windows.Forms.Label lblStatusBar;
		
		/// <summary>
		/// A caller passes id 0 for a new record, or an existing BuyEC id to edit it. The BlockMenu
		/// checks run after InitializeComponent because they change buttons it creates.
		/// </summary>
		public BuyECAddForm(int id,string m)
		{
            InitializeComponent();

			ID = id;
            Mode = m;

            // When BlockMenu reports a code as blocked, the matching add buttons are hidden and
            // disabled. One code governs both customer add buttons.
            if (ValdaLor.Classes.ControlTools.BlockMenu("01341"))
            {
                btnAddPerson.Visible = btnAddPerson.Enabled = false;
            }
            if (ValdaLor.Classes.ControlTools.BlockMenu("01342"))
            {
                btnAddCustomer.Visible = btnAddCustomer.Enabled = false;
                btnAddSecondCustomer.Visible = btnAddSecondCustomer.Enabled = false;
            }
		}
		
		/// <summary>
		/// Order matters here: the combos and lists are filled before the edit branch, which looks
		/// names up in the lists, and the connection stays open until the end.
		/// </summary>
		private void BuyECAddForm_Load(object sender,EventArgs e)
		{
            dtpDate.Value = DateTime.Today;

            // Date display follows the EnterDateLanguage setting; only the value 1 turns the
            // Persian format off.
            if (ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == 1)
            {
                dtpDate.UsePersianFormat = false;
            }
            
            ValdaLor.Code.Utils.OpenConnection();
            string sqlText = "SELECT * FROM Customer ORDER BY LegalType DESC,Name,Family,CompanyName";
            
            OleDbCommand cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["CustomerGuid"];
                // Display name is Name and Family joined by a space. CompanyName is used only for
                // sorting.
                item.Name = dr["Name"].ToString() + " " + dr["Family"].ToString();
                lstCustomer.Add(item);
                cmbCustomer.Items.Add(item);
                cmbSecondCustomer.Items.Add(item);
            }
            dr.Close();

            // Rows with LegalType 2 are left out of the person list here.
            sqlText = "SELECT * FROM Erson WHERE LegalType<>2 ORDER BY LegalType DESC,Name,Family,CompanyName";

            cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["Erson"];
                item.Name = dr["Name"].ToString();
                // The mobile number is appended only when ShowMobile is 2 and the field is not
                // empty, for example "Ali 0912…" rather than "Ali".
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile==2 && dr["Mobile"].ToString()!="")
                {
                    item.Name += " "+dr["Mobile"].ToString();
                }
                lstTransaction.Add(item); 
                cmbPerson.Items.Add(item);
            }
            dr.Close();


            sqlText = "SELECT * FROM Transaction";
            cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["Store"];
                item.Name = dr["Name"].ToString();
                item.Symbol = dr["Name2"].ToString();
                lstStore.Add(item); 
                // The store combo holds plain strings, not ComboEntry items, so a store is always
                // read back through lstStore by index.
                cmbStore.Items.Add(dr["Name"].ToString());
            }
            dr.Close();


            // Setting index 0 raises cmbStore_SelectedIndexChanged, which fills the unit labels
            // from the first store's Symbol.
            cmbStore.SelectedIndex = 0;
            if (cmbPerson.Items.Count>0)
            {
                cmbPerson.SelectedIndex = 0;
            }
            
            // On the edit path each stored id is turned back into a display name through the
            // lists, and the combos are set by Text.
            if (ID!=0)
            {
                sqlText = "SELECT * FROM BuyEC WHERE id=" + ID.ToString();
            	cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
	            dr = cmd.ExecuteReader();
	            dr.Read();
				cmbPerson.Text=lstTransaction.Find(a=>a.Id==int.Parse(dr["Erson"].ToString())).Name;
	            dtpDate.Value = (DateTime)dr["SaveDate"];
	            txtAmount.Text = dr["Weight"].ToString();
	            txtDescription.Text = dr["Des"].ToString();
	            cmbStore.Text = lstStore.Find(a=>a.Id==int.Parse(dr["Store"].ToString())).Name;
                var objCustomer = lstCustomer.Find(a=>a.Id==int.Parse(dr["CustomerGuid"].ToString()));
                cmbCustomer.Text=objCustomer.Name;
                // Cash is shown through ToNumberStringList, the same formatter Amount_TextChanged
                // uses for the total.
                txtPrice.Text=ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr["Cash"].ToString()),true);
                // A TransactionGuid of "0" means no second customer was stored; the second
                // customer and Count1 fields then keep their defaults.
                if (dr["TransactionGuid"].ToString()!="0")
                {
                	objCustomer = lstCustomer.Find(a=>a.Id==int.Parse(dr["TransactionGuid"].ToString()));
                	
                	cmbSecondCustomer.Text=objCustomer.Name;
                	txtSecondAmount.Text=ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr["Count1"].ToString()),true);
                }
	            
	            dr.Close();
            }
            
            AccessDatabase.connection.Close();
            
            // After the record has been shown, ID is cleared, so pressing OK in this mode takes
            // the insert path instead of updating the viewed row.
            if (Mode=="JustView")
            {
                ID=0;
            }
		}

        /// <summary>
        /// Nothing is written unless every control passes validation. The validator ensures the
        /// store, person and customer combos have a selected item, which the list lookups below
        /// depend on.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (validator.Validate())
            {
            	ValdaLor.Code.Utils.OpenConnection();
            	string sqlText;
            	OleDbCommand cmd;
            	int defaultList=0;
                
                int stListID = lstStore[cmbStore.SelectedIndex].Id;
                
                int imID=0;
                double Count1=0;
                // The second customer is optional. With empty text, imID and Count1 stay 0, which
                // the load code reads back as "no second customer". A failed TryParse also leaves
                // Count1 at 0.
                if (cmbSecondCustomer.Text!="")
                {
                	imID=lstCustomer[cmbSecondCustomer.SelectedIndex].Id;
                	double.TryParse(txtSecondAmount.Text,out Count1);
                }
                
                bool newItem=false;
                
                if (ID==0)
                {
                    newItem=true;
                	// The new AccessID is one more than the highest AccessID among rows with
                	// CustomerAccess true. For example, a top value of 41 gives 42. If no row
                	// matches, ExecuteScalar returns null, the cast throws, the catch swallows it,
                	// and defaultList stays 1.
                	sqlText="SELECT AccessID FROM BuyEC WHERE CustomerAccess=true ORDER BY AccessID DESC";
                	cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            		defaultList=1;
            		try
            		{
            			defaultList=(int)cmd.ExecuteScalar()+1;
            		}
            		catch
            		{
            			//خطایی رخ داده است
            		}
            		

            		// Folan is written as the constant 1 on every insert; the other values come
            		// from the parameters.
            		sqlText="INSERT INTO BuyEC(AccessID,Erson,SaveDate,Weight,Des,Store,CustomerGuid,Cash,TransactionGuid,Count1,Folan,UserHesab) VALUES(@AccessID,@Erson,@SaveDate,@Weight,@Des,@Store,@CustomerGuid,@Cash,@TransactionGuid,@Count1,1,@UserHesab)";
               	 	cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
            		cmd.Parameters.AddWithValue("@AccessID", defaultList);
                	cmd.Parameters.AddWithValue("@Erson", lstTransaction[cmbPerson.SelectedIndex].Id);
                	cmd.Parameters.AddWithValue("@SaveDate", dtpDate.Value);
                	cmd.Parameters.AddWithValue("@Weight", double.Parse(txtAmount.Text));
                	cmd.Parameters.AddWithValue("@Des", txtDescription.Text);
                	cmd.Parameters.AddWithValue("@Store", stListID);
                	cmd.Parameters.AddWithValue("@CustomerGuid", lstCustomer[cmbCustomer.SelectedIndex].Id);
                	cmd.Parameters.AddWithValue("@Cash", double.Parse(txtPrice.Text));
                	cmd.Parameters.AddWithValue("@TransactionGuid",imID);
                	cmd.Parameters.AddWithValue("@Count1",Count1);
                    cmd.Parameters.AddWithValue("@UserHesab", ValdaLor.Classes.User.CurrentUser.ID);
                	
                	cmd.ExecuteNonQuery();
                	
                	// ID takes the AccessID just used. defaultList is still needed after this for
                	// the SMS text.
                	ID=defaultList;
                }
                else
                {
            		// The update rewrites every editable column, including UserHesab, which is set
            		// to the current user.
            		sqlText="UPDATE BuyEC SET Erson=@Erson,SaveDate=@SaveDate,Weight=@Weight,Des=@Des,Store=@Store,CustomerGuid=@CustomerGuid,Cash=@Cash,TransactionGuid=@TransactionGuid,Count1=@Count1,UserHesab=@UserHesab WHERE ID=@ID";
               	 	cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
                	cmd.Parameters.AddWithValue("@Erson", lstTransaction[cmbPerson.SelectedIndex].Id);
                	cmd.Parameters.AddWithValue("@SaveDate", dtpDate.Value);
                	cmd.Parameters.AddWithValue("@Weight", double.Parse(txtAmount.Text));
                	cmd.Parameters.AddWithValue("@Des", txtDescription.Text);
                	cmd.Parameters.AddWithValue("@Store", stListID);
                	cmd.Parameters.AddWithValue("@CustomerGuid", lstCustomer[cmbCustomer.SelectedIndex].Id);
                	cmd.Parameters.AddWithValue("@Cash", double.Parse(txtPrice.Text));
                	cmd.Parameters.AddWithValue("@TransactionGuid",imID);
                	cmd.Parameters.AddWithValue("@Count1",Count1);
                    cmd.Parameters.AddWithValue("@UserHesab", ValdaLor.Classes.User.CurrentUser.ID);
                	cmd.Parameters.AddWithValue("@AccessID", ID);
                	
                	cmd.ExecuteNonQuery();
                }

            	// The connection is closed before the dialog result is set and before the SMS
            	// call, which runs after Close within this same handler.
            	AccessDatabase.connection.Close();

                this.DialogResult = DialogResult.OK;
                this.Close();
                
                // Only a new row sends the automatic SMS. The description is the fixed text
                // followed by the new AccessID, and cols lists the column names passed with it.
                if (newItem)
                {
                    string[] cols ={ "Name2", "SaveDate", "SaveTime", "Count1", "Weight","SaveDate2","Cash","Name" ,"Name3","Tag","NumberDeal"};


                    string des = "شماره خرید برگشت بازاریاب" + defaultList.ToString();
                    string sReturn = "";
                    
                    ValdaLor.Code.SMS.SendAutoSectionSMS(37, des, cols, out sReturn);
                }
                
            }
        }

        /// <summary>
        /// Cancel returns DialogResult.Cancel without touching the database.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
	
		/// <summary>
		/// Each branch clears PerformDefault and reports a failure by setting ErrorString and
		/// ValidateOK to false. Controls not named here are left as they are.
		/// </summary>
		private void validator_ValidatePro(object sender,ValdaLor.Controls.ValidateProEventArgs e)
		{
            if (e.Control.Name == "cmbStore")
			{
			      e.PerformDefault = false;
			   if (cmbStore.SelectedIndex==-1)
            	{
            		e.ErrorString = "خطا! اطلاعات شخصی ورودی معتبر نیست";
                    e.ValidateOK = false;
            	}
            }
            else if (e.Control.Name == "cmbPerson")
            {
            	e.PerformDefault = false;
                // Two cases are told apart: empty text gets the "required" message, while typed
                // text that matches no list item leaves SelectedIndex at -1 and gets the "invalid"
                // message.
                if (cmbPerson.Text == "")
                {
                	e.ErrorString = "وارد نمودن مقدار الزامی است";
                    e.ValidateOK = false;
                }
                else if (cmbPerson.SelectedIndex==-1)
                {
                	e.ErrorString = "خطا! اطلاعات شخصی ورودی معتبر نیست";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "dtpDate")
            {
            	e.PerformDefault = false;
            	if (!dtpDate.Value.HasValue)
                {
                	e.ErrorString = "خطا! تاریخ را تعیین نمایید";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "cmbCustomer")
            {
            	e.PerformDefault = false;
                if (cmbCustomer.Text == "")
                {
                	e.ErrorString = "وارد نمودن مقدار الزامی است";
                    e.ValidateOK = false;
                }
                else if (cmbCustomer.SelectedIndex==-1)
                {
                	e.ErrorString = "خطا! اطلاعات شخصی ورودی معتبر نیست";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "txtPrice")
            {
            	e.PerformDefault = false;
                if (txtPrice.Text == "")
                {
                    e.ErrorString = "وارد نمودن مقدار الزامی است";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(txtPrice.Text,out double price) || price<0)
                {
                	e.ErrorString = "خطا!در ورودی مقدار عددی اشتباه پذیرفته شده است";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "txtAmount")
            {
            	e.PerformDefault = false;
                if (txtAmount.Text == "")
                {
                    e.ErrorString = "وارد نمودن مقدار الزامی است";
                    e.ValidateOK = false;
                }
                else
                {
                	double d1;
                	if (!double.TryParse(txtAmount.Text,out d1))
                	{
	                    e.ErrorString = "خطا!در ورودی مقدار عددی اشتباه پذیرفته شده است";
	                    e.ValidateOK = false;
                	}	
                	else if (double.Parse(txtAmount.Text)==0 && double.Parse(txtPrice.Text)==0)
                    {
	                    e.ErrorString = "خطا!در ورودی مقدار عددی اشتباه پذیرفته شده است";
	                    e.ValidateOK = false;
                    }
                    
                }
            }
            else if (e.Control.Name == "cmbSecondCustomer")
            {
            	e.PerformDefault = false;
                // An empty second customer passes. Text that is filled in must match an item in
                // the list.
                if (cmbSecondCustomer.Text != "")
                {
                    if (cmbSecondCustomer.SelectedIndex==-1)
                	{
                		e.ErrorString = "خطا! اطلاعات شخصی ورودی معتبر نیست";
                    	e.ValidateOK = false;
                	}
                }
            } 
		}
		
		/// <summary>
		/// After PersonAddForm returns OK, the row with the highest Erson value is taken to be the
		/// person just added. It is added to the list and combo and selected by its name.
		/// </summary>
		private void btnAddPerson_Click(object sender,EventArgs e)
		{
			PersonAddForm m = new PersonAddForm(0,-1);
			if (m.ShowDialog()==DialogResult.OK)
			{
				ValdaLor.Code.Utils.OpenConnection();

	            string sqlText = "SELECT * FROM Erson ORDER BY Erson DESC";
	            OleDbCommand cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
	            OleDbDataReader dr = cmd.ExecuteReader();

                // Only the first row of the descending result is read.
                dr.Read();
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["Erson"];
                item.Name = dr["Name"].ToString();
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile==2 && dr["Mobile"].ToString()!="")
                {
                    item.Name += " "+dr["Mobile"].ToString();
                }
                lstTransaction.Add(item);
                cmbPerson.Items.Add(item);
				cmbPerson.Text=item.Name;
				
                dr.Close();

                AccessDatabase.connection.Close();
			}
		}

        /// <summary>
        /// Mirrors btnAddPerson_Click for customers. The row with the highest CustomerGuid is
        /// appended to lstCustomer and to both customer combos, which keeps the three in the same
        /// order.
        /// </summary>
        void btnAddCustomer_Click(object sender, EventArgs e)
        {
            ProductECAddForm m = new ProductECAddForm(0,0,"","",false);
            if (m.ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                //بانک اطلاعاتی باز شود و اطلاعات جدید در بین آنها قرار بگیرد

                string sqlText = "SELECT * FROM Customer ORDER BY CustomerGuid DESC";
                OleDbCommand cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
                OleDbDataReader dr = cmd.ExecuteReader();

                dr.Read();
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["CustomerGuid"];
                item.Name = dr["Name"].ToString() + " " + dr["Family"].ToString();
                lstCustomer.Add(item);
                cmbCustomer.Items.Add(item);
                cmbSecondCustomer.Items.Add(item);
                dr.Close();


                AccessDatabase.connection.Close();
                cmbCustomer.Text = item.Name;

            }
        }
		
		/// <summary>
		/// This handler is shared by the price, amount and second amount boxes. A parse failure,
		/// such as empty text, leaves the shown value at 0. For example, an amount of 10 and a
		/// price of 4 gives 40.
		/// </summary>
		private void Amount_TextChanged(object sender,EventArgs e)
		{
			double val=0;
			try
			{
				// Only amount and price enter the product. The second amount's text is not read,
				// so editing it recomputes the same total.
				val=double.Parse(txtAmount.Text)*double.Parse(txtPrice.Text);
			}
			catch 
			{
			}
			txtTotal.Text=ValdaLor.Code.Utils.ToNumberStringList(val,true);
		}

        /// <summary>
        /// Same as btnAddCustomer_Click, except the new customer is selected in the second customer
        /// combo.
        /// </summary>
        void btnAddSecondCustomer_Click(object sender, EventArgs e)
        {
            ProductECAddForm m = new ProductECAddForm(0,0, "", "", false);
            if (m.ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                //بانک اطلاعاتی باز شود و اطلاعات جدید در بین آنها قرار بگیرد

                string sqlText = "SELECT * FROM Customer ORDER BY CustomerGuid DESC";
                OleDbCommand cmd = new OleDbCommand(sqlText, AccessDatabase.connection);
                OleDbDataReader dr = cmd.ExecuteReader();

                dr.Read();
                ComboEntry item = new ComboEntry();
                item.Id = (int)dr["CustomerGuid"];
                item.Name = dr["Name"].ToString() + " " + dr["Family"].ToString();
                lstCustomer.Add(item);
                cmbCustomer.Items.Add(item);
                cmbSecondCustomer.Items.Add(item);
                dr.Close();


                AccessDatabase.connection.Close();
                cmbSecondCustomer.Text = item.Name;

            }
        }
		
		/// <summary>
		/// Both unit labels show the selected store's Symbol, taken from the Name2 column.
		/// </summary>
		private void cmbStore_SelectedIndexChanged(object sender,EventArgs e)
		{
			lblTotalUnit.Text=lblAmountUnit.Text = lstStore[cmbStore.SelectedIndex].Symbol;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing the controls, it connects Load, the button clicks,
        /// cmbStore's index change, validator.ValidatePro, and the TextChanged events of the
        /// amount, price and second amount boxes to Amount_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyECAddForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.btnAddPerson = new System.Windows.Forms.Button();
            this.btnAddSecondCustomer = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lblAmountUnit = new System.Windows.Forms.Label();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.dtpDate = new ValdaLor.EasyDateTime();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblSecondCustomer = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cmbSecondCustomer = new ValdaLor.Controls.EasyCompletionComboBox();
            this.cmbCustomer = new ValdaLor.Controls.EasyCompletionComboBox();
            this.txtSecondAmount = new ValdaLor.Controls.NumericTextBox();
            this.cmbPerson = new ValdaLor.Controls.EasyCompletionComboBox();
            this.txtPrice = new ValdaLor.Controls.NumericTextBox();
            this.txtAmount = new ValdaLor.Controls.NumericTextBox();
            this.txtTotal = new ValdaLor.Controls.NumericTextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblSecondAmount = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.lblStatusBar = new System.Windows.Forms.Label();
            this.grpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddCustomer
            // 
            this.btnAddCustomer.Image = global::DalroTor.Properties.Resources.greenadd;
            this.btnAddCustomer.Location = new System.Drawing.Point(54, 114);
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new System.Drawing.Size(21, 21);
            this.btnAddCustomer.TabIndex = 5;
            this.toolTip.SetToolTip(this.btnAddCustomer, "اضافه نمودن");
            this.btnAddCustomer.UseVisualStyleBackColor = true;
            this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
            // 
            // btnAddPerson
            // 
            this.btnAddPerson.Image = global::DalroTor.Properties.Resources.greenadd;
            this.btnAddPerson.Location = new System.Drawing.Point(54, 59);
            this.btnAddPerson.Name = "btnAddPerson";
            this.btnAddPerson.Size = new System.Drawing.Size(21, 21);
            this.btnAddPerson.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnAddPerson, "اضافه نمودن شخص جدید");
            this.btnAddPerson.UseVisualStyleBackColor = true;
            this.btnAddPerson.Click += new System.EventHandler(this.btnAddPerson_Click);
            // 
            // btnAddSecondCustomer
            // 
            this.btnAddSecondCustomer.Image = global::DalroTor.Properties.Resources.greenadd;
            this.btnAddSecondCustomer.Location = new System.Drawing.Point(54, 275);
            this.btnAddSecondCustomer.Name = "btnAddSecondCustomer";
            this.btnAddSecondCustomer.Size = new System.Drawing.Size(21, 21);
            this.btnAddSecondCustomer.TabIndex = 12;
            this.toolTip.SetToolTip(this.btnAddSecondCustomer, "اضافه نمودن");
            this.btnAddSecondCustomer.UseVisualStyleBackColor = true;
            this.btnAddSecondCustomer.Click += new System.EventHandler(this.btnAddSecondCustomer_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpMain
            // 
            this.grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMain.Controls.Add(this.lblAmountUnit);
            this.grpMain.Controls.Add(this.lblTotalUnit);
            this.grpMain.Controls.Add(this.dtpDate);
            this.grpMain.Controls.Add(this.cmbStore);
            this.grpMain.Controls.Add(this.lblStore);
            this.grpMain.Controls.Add(this.lblSecondCustomer);
            this.grpMain.Controls.Add(this.lblCustomer);
            this.grpMain.Controls.Add(this.btnAddSecondCustomer);
            this.grpMain.Controls.Add(this.btnAddCustomer);
            this.grpMain.Controls.Add(this.btnAddPerson);
            this.grpMain.Controls.Add(this.cmbSecondCustomer);
            this.grpMain.Controls.Add(this.cmbCustomer);
            this.grpMain.Controls.Add(this.txtSecondAmount);
            this.grpMain.Controls.Add(this.cmbPerson);
            this.grpMain.Controls.Add(this.txtPrice);
            this.grpMain.Controls.Add(this.txtAmount);
            this.grpMain.Controls.Add(this.txtTotal);
            this.grpMain.Controls.Add(this.txtDescription);
            this.grpMain.Controls.Add(this.lblDescription);
            this.grpMain.Controls.Add(this.lblPerson);
            this.grpMain.Controls.Add(this.lblDate);
            this.grpMain.Controls.Add(this.lblAmount);
            this.grpMain.Controls.Add(this.lblSecondAmount);
            this.grpMain.Controls.Add(this.lblTotal);
            this.grpMain.Controls.Add(this.lblPrice);
            this.grpMain.Location = new System.Drawing.Point(12, 12);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(395, 344);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "گروه";
            // 
            // lblAmountUnit
            // 
            this.lblAmountUnit.Location = new System.Drawing.Point(9, 198);
            this.lblAmountUnit.Name = "lblAmountUnit";
            this.lblAmountUnit.Size = new System.Drawing.Size(69, 13);
            this.lblAmountUnit.TabIndex = 107;
            this.lblAmountUnit.Text = "???";
            // 
            // lblTotalUnit
            // 
            this.lblTotalUnit.Location = new System.Drawing.Point(9, 171);
            this.lblTotalUnit.Name = "lblTotalUnit";
            this.lblTotalUnit.Size = new System.Drawing.Size(69, 13);
            this.lblTotalUnit.TabIndex = 106;
            this.lblTotalUnit.Text = "???";
            // 
            // dtpDate
            // 
            this.dtpDate.AccessibleName = "تاریخ سند(*)";
            this.dtpDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtpDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(81, 86);
            this.dtpDate.Name = "dtpDate";
            this.validator.SetRequired(this.dtpDate, true);
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.Size = new System.Drawing.Size(216, 22);
            this.dtpDate.TabIndex = 3;
            this.dtpDate.UsePersianFormat = true;
            // 
            // cmbStore
            // 
            this.cmbStore.AccessibleName = "نام انبار(*)";
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.Location = new System.Drawing.Point(81, 32);
            this.cmbStore.Name = "cmbStore";
            this.validator.SetRequired(this.cmbStore, true);
            this.cmbStore.Size = new System.Drawing.Size(216, 21);
            this.cmbStore.TabIndex = 0;
            this.cmbStore.SelectedIndexChanged += new System.EventHandler(this.cmbStore_SelectedIndexChanged);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(303, 35);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(60, 13);
            this.lblStore.TabIndex = 83;
            this.lblStore.Text = "نام انبار(*)";
            // 
            // lblSecondCustomer
            // 
            this.lblSecondCustomer.AutoSize = true;
            this.lblSecondCustomer.Location = new System.Drawing.Point(303, 278);
            this.lblSecondCustomer.Name = "lblSecondCustomer";
            this.lblSecondCustomer.Size = new System.Drawing.Size(76, 13);
            this.lblSecondCustomer.TabIndex = 99;
            this.lblSecondCustomer.Text = "نام مشتری دوم";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(303, 117);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(45, 13);
            this.lblCustomer.TabIndex = 99;
            this.lblCustomer.Text = "مشتری(*)";
            // 
            // cmbSecondCustomer
            // 
            this.cmbSecondCustomer.AccessibleName = "مشتری دوم";
            this.cmbSecondCustomer.DropDownHeight = 300;
            this.cmbSecondCustomer.DropDownWidth = 216;
            this.cmbSecondCustomer.FormattingEnabled = true;
            this.cmbSecondCustomer.HighlightMatches = false;
            this.cmbSecondCustomer.IntegralHeight = false;
            this.cmbSecondCustomer.Location = new System.Drawing.Point(81, 275);
            this.cmbSecondCustomer.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbSecondCustomer.Name = "cmbSecondCustomer";
            this.validator.SetRequired(this.cmbSecondCustomer, true);
            this.cmbSecondCustomer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSecondCustomer.Size = new System.Drawing.Size(216, 21);
            this.cmbSecondCustomer.TabIndex = 11;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.AccessibleName = "مشتری(*)";
            this.cmbCustomer.DropDownHeight = 300;
            this.cmbCustomer.DropDownWidth = 216;
            this.cmbCustomer.FormattingEnabled = true;
            this.cmbCustomer.HighlightMatches = false;
            this.cmbCustomer.IntegralHeight = false;
            this.cmbCustomer.Location = new System.Drawing.Point(81, 114);
            this.cmbCustomer.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbCustomer.Name = "cmbCustomer";
            this.validator.SetRequired(this.cmbCustomer, true);
            this.cmbCustomer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCustomer.Size = new System.Drawing.Size(216, 21);
            this.cmbCustomer.TabIndex = 4;
            // 
            // txtSecondAmount
            // 
            this.txtSecondAmount.AcceptNegative = false;
            this.txtSecondAmount.AccessibleName = "مقدار کالا دوم";
            this.txtSecondAmount.Format = "0";
            this.txtSecondAmount.HasDecimal = true;
            this.txtSecondAmount.Location = new System.Drawing.Point(81, 302);
            this.txtSecondAmount.MaxLength = 17;
            this.txtSecondAmount.Name = "txtSecondAmount";
            this.txtSecondAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSecondAmount.Size = new System.Drawing.Size(216, 21);
            this.txtSecondAmount.TabIndex = 13;
            this.txtSecondAmount.Text = "0";
            this.txtSecondAmount.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            // 
            // cmbPerson
            // 
            this.cmbPerson.AccessibleName = "اطلاعات شخصی(*)";
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.HighlightMatches = false;
            this.cmbPerson.Location = new System.Drawing.Point(81, 59);
            this.cmbPerson.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbPerson.Name = "cmbPerson";
            this.validator.SetRequired(this.cmbPerson, true);
            this.cmbPerson.Size = new System.Drawing.Size(216, 21);
            this.cmbPerson.TabIndex = 1;
            // 
            // txtPrice
            // 
            this.txtPrice.AcceptNegative = false;
            this.txtPrice.AccessibleName = "قیمت(*)";
            this.txtPrice.Format = "0";
            this.txtPrice.HasDecimal = true;
            this.txtPrice.Location = new System.Drawing.Point(81, 141);
            this.txtPrice.MaxLength = 17;
            this.txtPrice.Name = "txtPrice";
            this.validator.SetRequired(this.txtPrice, true);
            this.txtPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrice.Size = new System.Drawing.Size(216, 21);
            this.txtPrice.TabIndex = 7;
            this.txtPrice.Text = "0";
            this.txtPrice.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.AcceptNegative = false;
            this.txtAmount.AccessibleName = "مقدار(*)";
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.Format = "n3";
            this.txtAmount.HasDecimal = true;
            this.txtAmount.Location = new System.Drawing.Point(81, 195);
            this.txtAmount.MaxLength = 17;
            this.txtAmount.Name = "txtAmount";
            this.validator.SetRequired(this.txtAmount, true);
            this.txtAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAmount.Size = new System.Drawing.Size(216, 21);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.Text = "0";
            this.txtAmount.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            // 
            // txtTotal
            // 
            this.txtTotal.AcceptNegative = false;
            this.txtTotal.AccessibleName = "قیمت کل(*)";
            this.txtTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtTotal.Format = "n3";
            this.txtTotal.HasDecimal = true;
            this.txtTotal.Location = new System.Drawing.Point(81, 168);
            this.txtTotal.MaxLength = 17;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTotal.Size = new System.Drawing.Size(216, 21);
            this.txtTotal.TabIndex = 8;
            this.txtTotal.Text = "0";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.AccessibleName = "توضیحات";
            this.txtDescription.Location = new System.Drawing.Point(27, 222);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(270, 47);
            this.txtDescription.TabIndex = 10;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(303, 225);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(51, 13);
            this.lblDescription.TabIndex = 76;
            this.lblDescription.Text = "توضیحات";
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(302, 62);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(55, 13);
            this.lblPerson.TabIndex = 70;
            this.lblPerson.Text = "اطلاعات شخصی(*)";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(303, 89);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(32, 13);
            this.lblDate.TabIndex = 67;
            this.lblDate.Text = "تاریخ(*)";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(303, 198);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(53, 13);
            this.lblAmount.TabIndex = 59;
            this.lblAmount.Text = "مقدار کالا*";
            // 
            // lblSecondAmount
            // 
            this.lblSecondAmount.AutoSize = true;
            this.lblSecondAmount.Location = new System.Drawing.Point(303, 305);
            this.lblSecondAmount.Name = "lblSecondAmount";
            this.lblSecondAmount.Size = new System.Drawing.Size(64, 13);
            this.lblSecondAmount.TabIndex = 56;
            this.lblSecondAmount.Text = "نام کالای دوم";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(303, 171);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(61, 13);
            this.lblTotal.TabIndex = 57;
            this.lblTotal.Text = "قیمت کل*";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(303, 144);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(33, 13);
            this.lblPrice.TabIndex = 56;
            this.lblPrice.Text = "قیمت*";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(251, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تایید";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatusBar.Location = new System.Drawing.Point(0, 392);
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new System.Drawing.Size(419, 5);
            this.lblStatusBar.TabIndex = 16;
            this.lblStatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BuyECAddForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 397);
            this.Controls.Add(this.lblStatusBar);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuyECAddForm";
            this.Text = "      ";
            this.Load += new System.EventHandler(this.BuyECAddForm_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A value type, so List.Find returns a copy, or a default entry whose Name is null when no
        /// Id matches. ToString returns Name, which is the text the combos display and match
        /// against.
        /// </summary>
        private struct ComboEntry
        {
            public int Id;
            public string Name;
            public string Symbol;
            public override string ToString()
            {
                return Name;
            }
        }
	}
}
