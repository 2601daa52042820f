/*
 * Creates or edits one user record through the OleDb connection held by AccessDatabase, covering
 * name, login, password, supervisor and administrator flags, an optional employee/department scope
 * and per-menu permissions. On load, the main window's menu strip is copied into a checkable tree.
 * For an existing user, the fields are then filled from the Users row, and nodes listed in
 * Permissions are unchecked. The OK handler validates through the validator extender, writes the
 * Users row, then writes one Permissions row per unchecked node, keyed by menu position. UserID is
 * the shared state: zero means a new user until the insert assigns one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using Common;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.Framework
{
    /// <summary>
    /// Dialog that closes with DialogResult.OK after a successful save and Cancel otherwise; the
    /// caller chooses add or edit through the ID passed to the constructor.
    /// </summary>
    public class UserAddForm : LocalForm
    {
        /// <summary>
        /// Zero selects add mode; any other value is the Users row being edited. After an insert,
        /// btnOK_Click sets it to the new ID so the permission rows and the current-user check use
        /// that ID.
        /// </summary>
        private int UserID;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private ValdaLor.Controls.ValidatorExtender validatorExtender1;
        private System.Windows.Forms.TextBox txtLast;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.Label lbLast;
        private System.Windows.Forms.Label lbFirst;
        private System.Windows.Forms.TreeView tvPermission;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox rbAllEmployees;
        private System.Windows.Forms.CheckBox rbAllDepartments;
        private System.Windows.Forms.CheckBox rbDefinedDepartment;
        private System.Windows.Forms.Button btnGeneratePassword;
        private System.Windows.Forms.Button btnShowPassword;
        private System.Windows.Forms.CheckBox chkSupervisor;
        private System.Windows.Forms.CheckBox chkAdministrator;

        /// <summary>
        /// Only stores the ID; the database is not read until the Load event fires.
        /// </summary>
        public UserAddForm(int id)
        {
            this.InitializeComponent();
            UserID = id;
        }

        /// <summary>
        /// The permission tree is built first and stored data is read afterwards, because stored
        /// permissions are matched against node tags that exist only once the tree is built.
        /// </summary>
        private void UserAddForm_Load(object sender, EventArgs e)
        {
            // The employee/department scope panel is shown only for these three products; the same
            // check decides which columns are read here and written in btnOK_Click.
            if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
            {
                panel4.Visible = true;
            }
            else
            {
                panel4.Visible = false;
            }
            // Walks every top-level menu of the main window except the last six. Each item is cast
            // to ToolStripMenuItem, so any other item type at these positions would throw.
            for (int i = 0; i < Identity.AppBootstrap.MainWindow.menuStrip1.Items.Count - 6; i++)
            {
                ToolStripMenuItem tsFatherItem = (ToolStripMenuItem)Identity.AppBootstrap.MainWindow.menuStrip1.Items[i];
                TreeNode tnFather = new TreeNode(tsFatherItem.Text);
                tvPermission.Nodes.Add(tnFather);
                for (int j = 0; j < tsFatherItem.DropDownItems.Count; j++)
                {
                    ToolStripMenuItem tsItem = (ToolStripMenuItem)tsFatherItem.DropDownItems[j];
                    // The item matching this string-table text and any disabled item are left out
                    // of the tree, but j still counts them, so tags keep the real menu positions.
                    if (tsItem.Text == StringTable.StringTable.GetText(409380))
                    {
                        continue;
                    }
                    else if (!tsItem.Enabled)
                    {
                        continue;
                    }
                    // Tag is the one-based "menu,item" position; for example, the second item
                    // under the third menu gets "3,2". The shown text has the string-table
                    // fragment removed. Every node starts checked, which means allowed.
                    TreeNode tnChild = new TreeNode(tsItem.Text.Replace(StringTable.StringTable.GetText(20208), "")) { Checked = true, Tag = (i + 1) + "," + (j + 1) };
                    tnFather.Nodes.Add(tnChild);
                }
            }
            tvPermission.ExpandAll();
            // Nodes[0] throws if the loop above added no menus.
            tvPermission.Nodes[0].EnsureVisible();
            // Edit mode: the username and password controls are hidden, so they can't be changed
            // here, but their text is still loaded below and saved back on OK.
            if (UserID != 0)
            {
                lbPassword.Visible = txtPassword.Visible = btnGeneratePassword.Visible = btnShowPassword.Visible = false;
                lbUsername.Visible = txtUsername.Visible = false;
                Utils.OpenConnection();
                // For user 1 the permissions are shown, but the tree is disabled so its check
                // states can't be changed.
                if (UserID == 1)
                {
                    tvPermission.Enabled = false;
                }
                string strSQL = "select * from Users where ID=" + UserID.ToString();
                OleDbCommand dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                OleDbDataReader dataReader = dbCommand.ExecuteReader();
                // The result of Read is not checked; if no row has this ID, the field reads below
                // throw.
                dataReader.Read();
                txtFirst.Text = dataReader["FirstName"].ToString();
                txtLast.Text = dataReader["LastName"].ToString();
                txtUsername.Text = dataReader["Username"].ToString();
                txtPassword.Text = dataReader["Password"].ToString();
                chkSupervisor.Checked = (bool)dataReader["IsSupervisor"];
                chkAdministrator.Checked = (bool)dataReader["IsAdministrator"];
                if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
                {
                    // "*" in EmployeeIDs selects all employees; setting Checked raises
                    // rbAllEmployees_CheckedChanged, which enables the two department boxes.
                    // DepartmentIDs uses "*" for all, "#" for defined and "*#" for both; any other
                    // value leaves both boxes unchecked.
                    if (dataReader["EmployeeIDs"].ToString() == "*")
                    {
                        rbAllEmployees.Checked = true;
                    }
                    if (dataReader["DepartmentIDs"].ToString() == "*")
                    {
                        rbAllDepartments.Checked = true;
                    }
                    else if (dataReader["DepartmentIDs"].ToString() == "#")
                    {
                        rbDefinedDepartment.Checked = true;
                    }
                    else if (dataReader["DepartmentIDs"].ToString() == "*#")
                    {
                        rbAllDepartments.Checked = true;
                        rbDefinedDepartment.Checked = true;
                    }
                }
                dataReader.Close();
                // Each Permissions row names a denied menu position, and the node with the
                // matching tag is unchecked. A MenuName with no matching tag is ignored, and the
                // break only leaves the inner loop.
                strSQL = "select * from Permissions where UserID = " + UserID.ToString();
                dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                dataReader = dbCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    for (int i = 0; i < tvPermission.Nodes.Count; i++)
                    {
                        for (int j = 0; j < tvPermission.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvPermission.Nodes[i].Nodes[j].Tag.ToString() == dataReader["MenuName"].ToString())
                            {
                                tvPermission.Nodes[i].Nodes[j].Checked = false;
                                break;
                            }
                        }
                    }
                }
                dataReader.Close();
                AccessDatabase.Connection.Close();
            }
        }

        /// <summary>
        /// Saves in this order: validate, build the scope codes, insert or update Users, run the
        /// permissions command with the ID, then insert one row per unchecked node. Every step uses
        /// the shared connection, which is closed at the end.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!validatorExtender1.Validate())
            {
                return;
            }
            // Both stay empty when the product check fails or nothing is checked; they are only
            // passed as parameters for the three products.
            string employeeIDs = "";
            string departmentIDs = "";
            if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
            {
                if (rbAllEmployees.Checked)
                {
                    employeeIDs = "*";
                }
                // Reverses the encoding used on load: all only gives "*", defined only gives "#",
                // both give "*#" and neither gives "". The department boxes are saved even while
                // disabled.
                if (rbAllDepartments.Checked && !rbDefinedDepartment.Checked)
                {
                    departmentIDs = "*";
                }
                else if (!rbAllDepartments.Checked && rbDefinedDepartment.Checked)
                {
                    departmentIDs = "#";
                }
                else if (rbAllDepartments.Checked && rbDefinedDepartment.Checked)
                {
                    departmentIDs = "*#";
                }
            }
            Utils.OpenConnection();
            string strSQL;
            OleDbCommand dbCommand;
            if (UserID == 0)
            {
                strSQL = StringTable.StringTable.GetText(600756);
                dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                // Takes the scalar result plus one. If the query fails, or its result isn't an int
                // (for example DBNull), the cast throws and newID stays 1.
                int newID = 1;
                try
                {
                    newID = (int)dbCommand.ExecuteScalar() + 1;
                }
                catch
                {
                }
                // There are two SQL texts, and the three products use the variant that takes the
                // two scope values. OleDb binds parameters by position, so the AddWithValue order
                // must match the placeholders in the chosen text; the parameter names play no part
                // in binding.
                strSQL = StringTable.StringTable.GetText(600824);
                if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
                {
                    strSQL = StringTable.StringTable.GetText(601208);
                }
                dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), newID);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(584530), txtUsername.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(585052), txtPassword.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(48758), txtFirst.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(48782), txtLast.Text.Trim());
                if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
                {
                    dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(383014), employeeIDs);
                    dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601652), departmentIDs);
                }
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601668), chkSupervisor.Checked);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601698), chkAdministrator.Checked);
                dbCommand.ExecuteNonQuery();
                // The later permission steps need the real ID, not zero.
                UserID = newID;
            }
            else
            {
                // For the update, the ID parameter is added last, after the same fields as the
                // insert, so it lines up with its position in the SQL text.
                strSQL = StringTable.StringTable.GetText(601728);
                if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
                {
                    strSQL = StringTable.StringTable.GetText(602114);
                }
                dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(584530), txtUsername.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(585052), txtPassword.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(48758), txtFirst.Text.Trim());
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(48782), txtLast.Text.Trim());
                if (AppSession.CurrentSoftware == Constants.Softwares.Rollcall || AppSession.CurrentSoftware == Constants.Softwares.SalaryPlus || AppSession.CurrentSoftware == Constants.Softwares.AS)
                {
                    dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(383014), employeeIDs);
                    dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601652), departmentIDs);
                }
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601668), chkSupervisor.Checked);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(601698), chkAdministrator.Checked);
                dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), UserID);
                dbCommand.ExecuteNonQuery();
            }
            // The user ID is appended to this command text instead of being passed as a parameter.
            // The command runs before the permission inserts below, in both add and edit mode.
            strSQL = StringTable.StringTable.GetText(602564) + UserID.ToString();
            dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
            dbCommand.ExecuteNonQuery();
            strSQL = StringTable.StringTable.GetText(405386);
            dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
            // Starts from the scalar result, and each unchecked node increments it before its
            // insert. For example, a result of 40 with two unchecked nodes gives rows 41 and 42;
            // if the query fails, numbering starts at 2.
            int permissionID = 1;
            try
            {
                permissionID = (int)dbCommand.ExecuteScalar();
            }
            catch
            {
            }
            for (int i = 0; i < tvPermission.Nodes.Count; i++)
            {
                for (int j = 0; j < tvPermission.Nodes[i].Nodes.Count; j++)
                {
                    if (!tvPermission.Nodes[i].Nodes[j].Checked)
                    {
                        permissionID++;
                        strSQL = StringTable.StringTable.GetText(602644);
                        dbCommand = new OleDbCommand(strSQL, AccessDatabase.Connection);
                        dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(405746), permissionID);
                        dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), UserID);
                        // Stores the node's "menu,item" tag, which is the value UserAddForm_Load
                        // matches against MenuName.
                        dbCommand.Parameters.AddWithValue(StringTable.StringTable.GetText(405768), tvPermission.Nodes[i].Nodes[j].Tag);
                        dbCommand.ExecuteNonQuery();
                    }
                }
            }
            AccessDatabase.Connection.Close();
            // When the saved user is the signed-in user, the in-memory names and the main window
            // label are refreshed to match the saved row.
            if (User.CurrentUser.ID == UserID)
            {
                User.CurrentUser.FirstName = txtFirst.Text.Trim();
                User.CurrentUser.LastName = txtLast.Text.Trim();
                Identity.AppBootstrap.MainWindow.RefreshUserLabel();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Holds the custom rules for the three required text boxes. Setting PerformDefault to
        /// false replaces the extender's own check for that control.
        /// </summary>
        private void validatorExtender1_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == "txtFirst")
            {
                e.PerformDefault = false;
                if (this.txtFirst.Text.Trim() == "")
                {
                    e.ErrorString = "请输入";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "txtUsername")
            {
                e.PerformDefault = false;
                if (this.txtUsername.Text.Trim() == "")
                {
                    e.ErrorString = "请输入";
                    e.ValidateOK = false;
                }
                else if (AccessDatabase.RecordExists(StringTable.StringTable.GetText(405366), "Username", this.txtUsername.Text.Trim(), StringTable.StringTable.GetText(154760), UserID))
                {
                    e.ErrorString = "用户已存在";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "txtPassword")
            {
                e.PerformDefault = false;
                if (this.txtPassword.Text.Trim() == "")
                {
                    e.ErrorString = "请输入";
                    e.ValidateOK = false;
                }
            }
        }

        /// <summary>
        /// The department boxes are enabled only while all employees is checked. Unchecking it
        /// disables them but keeps their checked state, which btnOK_Click still saves.
        /// </summary>
        private void rbAllEmployees_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAllEmployees.Checked)
            {
                rbAllDepartments.Enabled = rbDefinedDepartment.Enabled = true;
            }
            else
            {
                rbAllDepartments.Enabled = rbDefinedDepartment.Enabled = false;
            }
        }

        /// <summary>
        /// Produces a six-digit numeric password. A random 32-bit value modulo 900000 falls in 0 to
        /// 899999, and adding 100000 gives 100000 to 999999; for example, 1234567 becomes 334567
        /// and then 434567.
        /// </summary>
        private void btnGeneratePassword_Click(object sender, EventArgs e)
        {
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            int a = 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 900000);
            this.txtPassword.Text = a.ToString();
        }

        /// <summary>
        /// Switches between masked ('*') and plain text; '\0' turns masking off.
        /// </summary>
        private void btnShowPassword_Click(object sender, EventArgs e)
        {
            if (this.txtPassword.PasswordChar == '*')
            {
                this.txtPassword.PasswordChar = '\0';
            }
            else
            {
                this.txtPassword.PasswordChar = '*';
            }

        }

        /// <summary>
        /// Releases the designer container, which owns the validator extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and attaches the handlers for Load, the buttons, the all-employees
        /// box and the validator. It marks first name, username and password as required, and the
        /// department boxes start disabled until all employees is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAddForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShowPassword = new System.Windows.Forms.Button();
            this.chkSupervisor = new System.Windows.Forms.CheckBox();
            this.chkAdministrator = new System.Windows.Forms.CheckBox();
            this.btnGeneratePassword = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbAllEmployees = new System.Windows.Forms.CheckBox();
            this.rbAllDepartments = new System.Windows.Forms.CheckBox();
            this.rbDefinedDepartment = new System.Windows.Forms.CheckBox();
            this.tvPermission = new System.Windows.Forms.TreeView();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtLast = new System.Windows.Forms.TextBox();
            this.txtFirst = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbUsername = new System.Windows.Forms.Label();
            this.lbLast = new System.Windows.Forms.Label();
            this.lbFirst = new System.Windows.Forms.Label();
            this.validatorExtender1 = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(455, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = StringTable.StringTable.GetText(33292);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(536, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = StringTable.StringTable.GetText(33324);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnShowPassword);
            this.groupBox1.Controls.Add(this.chkSupervisor);
            this.groupBox1.Controls.Add(this.chkAdministrator);
            this.groupBox1.Controls.Add(this.btnGeneratePassword);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.tvPermission);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.txtLast);
            this.groupBox1.Controls.Add(this.txtFirst);
            this.groupBox1.Controls.Add(this.lbPassword);
            this.groupBox1.Controls.Add(this.lbUsername);
            this.groupBox1.Controls.Add(this.lbLast);
            this.groupBox1.Controls.Add(this.lbFirst);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(599, 308);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.StringTable.GetText(602828);
            this.btnShowPassword.Image = global::DalroTor.Properties.Resources.ShowPassword;
            this.btnShowPassword.Location = new System.Drawing.Point(368, 112);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new System.Drawing.Size(21, 21);
            this.btnShowPassword.TabIndex = 5;
            this.btnShowPassword.UseVisualStyleBackColor = true;
            this.btnShowPassword.Click += new System.EventHandler(this.btnShowPassword_Click);
            this.chkSupervisor.AutoSize = true;
            this.chkSupervisor.Location = new System.Drawing.Point(370, 139);
            this.chkSupervisor.Name = "chkSupervisor";
            this.chkSupervisor.Size = new System.Drawing.Size(188, 17);
            this.chkSupervisor.TabIndex = 7;
            this.chkSupervisor.Text = StringTable.StringTable.GetText(602876);
            this.chkSupervisor.UseVisualStyleBackColor = true;
            this.chkAdministrator.AutoSize = true;
            this.chkAdministrator.Location = new System.Drawing.Point(378, 162);
            this.chkAdministrator.Name = "chkAdministrator";
            this.chkAdministrator.Size = new System.Drawing.Size(180, 17);
            this.chkAdministrator.TabIndex = 8;
            this.chkAdministrator.Text = StringTable.StringTable.GetText(602980);
            this.chkAdministrator.UseVisualStyleBackColor = true;
            this.btnGeneratePassword.Image = global::DalroTor.Properties.Resources.GeneratePassword;
            this.btnGeneratePassword.Location = new System.Drawing.Point(341, 112);
            this.btnGeneratePassword.Name = "btnGeneratePassword";
            this.btnGeneratePassword.Size = new System.Drawing.Size(21, 21);
            this.btnGeneratePassword.TabIndex = 6;
            this.btnGeneratePassword.UseVisualStyleBackColor = true;
            this.btnGeneratePassword.Click += new System.EventHandler(this.btnGeneratePassword_Click);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(341, 207);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(245, 95);
            this.panel3.TabIndex = 8;
            this.panel4.Controls.Add(this.rbAllEmployees);
            this.panel4.Controls.Add(this.rbAllDepartments);
            this.panel4.Controls.Add(this.rbDefinedDepartment);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(245, 95);
            this.panel4.TabIndex = 9;
            this.rbAllEmployees.AutoSize = true;
            this.rbAllEmployees.Location = new System.Drawing.Point(19, 15);
            this.rbAllEmployees.Name = "rbAllEmployees";
            this.rbAllEmployees.Size = new System.Drawing.Size(198, 17);
            this.rbAllEmployees.TabIndex = 0;
            this.rbAllEmployees.Text = StringTable.StringTable.GetText(603134);
            this.rbAllEmployees.UseVisualStyleBackColor = true;
            this.rbAllEmployees.CheckedChanged += new System.EventHandler(this.rbAllEmployees_CheckedChanged);
            this.rbAllDepartments.AutoSize = true;
            this.rbAllDepartments.Enabled = false;
            this.rbAllDepartments.Location = new System.Drawing.Point(34, 38);
            this.rbAllDepartments.Name = "rbAllDepartments";
            this.rbAllDepartments.Size = new System.Drawing.Size(138, 17);
            this.rbAllDepartments.TabIndex = 1;
            this.rbAllDepartments.Text = StringTable.StringTable.GetText(603230);
            this.rbAllDepartments.UseVisualStyleBackColor = true;
            this.rbDefinedDepartment.AutoSize = true;
            this.rbDefinedDepartment.Enabled = false;
            this.rbDefinedDepartment.Location = new System.Drawing.Point(35, 61);
            this.rbDefinedDepartment.Name = "rbDefinedDepartment";
            this.rbDefinedDepartment.Size = new System.Drawing.Size(137, 17);
            this.rbDefinedDepartment.TabIndex = 2;
            this.rbDefinedDepartment.Text = StringTable.StringTable.GetText(603308);
            this.rbDefinedDepartment.UseVisualStyleBackColor = true;
            this.tvPermission.CheckBoxes = true;
            this.tvPermission.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvPermission.Location = new System.Drawing.Point(3, 17);
            this.tvPermission.Name = "tvPermission";
            this.tvPermission.RightToLeftLayout = true;
            this.tvPermission.Size = new System.Drawing.Size(332, 288);
            this.tvPermission.TabIndex = 8;
            this.txtPassword.AccessibleName = StringTable.StringTable.GetText(408418);
            this.txtPassword.Location = new System.Drawing.Point(395, 112);
            this.txtPassword.MaxLength = 255;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.validatorExtender1.SetRequired(this.txtPassword, true);
            this.txtPassword.Size = new System.Drawing.Size(111, 21);
            this.txtPassword.TabIndex = 4;
            this.txtUsername.AccessibleName = StringTable.StringTable.GetText(18498);
            this.txtUsername.Location = new System.Drawing.Point(341, 85);
            this.txtUsername.MaxLength = 255;
            this.txtUsername.Name = "txtUsername";
            this.validatorExtender1.SetRequired(this.txtUsername, true);
            this.txtUsername.Size = new System.Drawing.Size(165, 21);
            this.txtUsername.TabIndex = 3;
            this.txtLast.AccessibleName = StringTable.StringTable.GetText(150938);
            this.txtLast.Location = new System.Drawing.Point(341, 58);
            this.txtLast.MaxLength = 255;
            this.txtLast.Name = "txtLast";
            this.txtLast.Size = new System.Drawing.Size(165, 21);
            this.txtLast.TabIndex = 2;
            this.txtFirst.AccessibleName = StringTable.StringTable.GetText(17034);
            this.txtFirst.BackColor = System.Drawing.Color.White;
            this.txtFirst.Location = new System.Drawing.Point(341, 31);
            this.txtFirst.MaxLength = 255;
            this.txtFirst.Name = "txtFirst";
            this.validatorExtender1.SetRequired(this.txtFirst, true);
            this.txtFirst.Size = new System.Drawing.Size(165, 21);
            this.txtFirst.TabIndex = 1;
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(512, 115);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(49, 13);
            this.lbPassword.TabIndex = 0;
            this.lbPassword.Text = StringTable.StringTable.GetText(408528);
            this.lbUsername.AutoSize = true;
            this.lbUsername.Location = new System.Drawing.Point(512, 88);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(57, 13);
            this.lbUsername.TabIndex = 0;
            this.lbUsername.Text = StringTable.StringTable.GetText(18758);
            this.lbLast.AutoSize = true;
            this.lbLast.Location = new System.Drawing.Point(512, 61);
            this.lbLast.Name = "lbLast";
            this.lbLast.Size = new System.Drawing.Size(69, 13);
            this.lbLast.TabIndex = 0;
            this.lbLast.Text = StringTable.StringTable.GetText(584810);
            this.lbFirst.AutoSize = true;
            this.lbFirst.Location = new System.Drawing.Point(512, 34);
            this.lbFirst.Name = "lbFirst";
            this.lbFirst.Size = new System.Drawing.Size(24, 13);
            this.lbFirst.TabIndex = 0;
            this.lbFirst.Text = StringTable.StringTable.GetText(17090);
            this.validatorExtender1.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validatorExtender1_ValidatePro);
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(623, 361);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(27296))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAddForm";
            this.Text = StringTable.StringTable.GetText(584890);
            this.Load += new System.EventHandler(this.UserAddForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
