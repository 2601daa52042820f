/*
 * Shows a login dialog that checks a typed user name and password against admin rows of the
 * SystemUser table through OLE DB, closing with DialogResult.OK on a match or Cancel on back. On
 * load it pre-fills the fields: the designer sets both to "1", and unless the System table's first
 * row still holds "1" for both, it clears them and refills them from a remembered admin row whose
 * IsUserName and IsPassword flags allow it. Each handler opens and closes the shared
 * AccessDatabase.connection around its own queries. In local mode the remembered lookup is
 * skipped, the login query drops the IsActive filter, and the forgot-password buttons stay hidden.
 * The forgot-password path reads the first active admin row on a separate thread and sends its
 * credentials to one web service, falling back to a second when the first throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;

using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Code;
using Common;
using SwaeoA7x5FVaEiLqbf;
using XXeDvm30cSyS2HoDFQ;

namespace DalroTor
{
    public class LoginForm : ValdaLor.Forms.LocalProForm
    {
        private IContainer components = null;
        private Panel pnlBottom;
        private Button btnResender;
        private Button btnForgotPass;
        private Button btnLogin;
        private Button btnBack;
        private EasyToolTip toolTip1;
        private ValidatorExtender validatorExtender1;
        private Panel pnlMain;
        private PictureBox pictureBox1;
        private TextBox txtPassword;
        private TextBox txtUserName;
        private Label lblPassword;
        private Label lblUserName;
        protected Label lblSep2;
        private Label lblForgotPass;

        /// <summary>
        /// InitializeComponent must run first because pictureBox1 exists only after it; the title
        /// set here replaces the one the designer assigned.
        /// </summary>
        public LoginForm()
        {
            this.InitializeComponent();

            pictureBox1.Image = (Image)AppSession.LogoImage;

            this.Text = "ورود . " + AppSession.LogFilePath;

            this.Init();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            // change font size
            try
            {
                // The font changes are best-effort: if the private font collection has no family
                // or the size is not valid, the empty catch keeps the designer fonts; btnBack and
                // the tooltip then share btnLogin's Font object.
                lblFormName.Font = new Font(Utils.PfcYekanEn.Families[0], AppSession.IconSpacing, FontStyle.Regular);
                btnLogin.Font = btnForgotPass.Font = new Font(Utils.PfcYekanEn.Families[0], 12, FontStyle.Regular);
                toolTip1.Font = btnBack.Font = btnLogin.Font;
            }
            catch { }

            // retrive remember me value
            if (!AccessDatabase.isLocalMode)
            {
                // The System table's first row decides the pre-fill: with UserName "1" and
                // Password "1", or with no row at all, rmCheck stays true and the designer's
                // "1"/"1" is kept; any other value clears both boxes so the query below can refill
                // them.
                AccessDatabase.connection.Open();
                string cmdstr = "SELECT RememberMe,UserName,Password FROM System";
                OleDbCommand cmd = new OleDbCommand(cmdstr, AccessDatabase.connection);
                OleDbDataReader dr = cmd.ExecuteReader();
                bool rmCheck = true;

                if (dr.HasRows)
                {
                    dr.Read();
                    if (dr["UserName"].ToString() != "1" || dr["Password"].ToString() != "1")
                    {
                        txtUserName.Text = txtPassword.Text = "";
                        rmCheck = false;
                    }
                }
                dr.Close();
                if (!rmCheck)
                {
                    cmdstr = "SELECT * FROM SystemUser WHERE SystemUser.IsRememberPass=TRUE AND SystemUser.IsAdmin=TRUE AND SystemUser.IsActive=TRUE";
                    cmd = new OleDbCommand(cmdstr, AccessDatabase.connection);
                    dr = cmd.ExecuteReader();
    
                    // Only the first remembered active admin is used; with no match hasRow is
                    // false and both boxes stay empty. IsUserName and IsPassword are cast straight
                    // to bool, so they must hold non-null yes/no values.
                    bool hasRow = dr.Read();
                    if (hasRow && (bool)dr["IsUserName"])
                    {
                        txtUserName.Text = dr["UserName"].ToString();
                    }
                    if (hasRow && (bool)dr["IsPassword"])
                    {
                        txtPassword.Text = dr["Password"].ToString();
                    }
                }
                AccessDatabase.connection.Close();
            }
            else
            {
                txtUserName.Text = txtPassword.Text = "";
            }

            // In local mode the forgot-password button and the help button that explains it are
            // disabled and hidden, and lblForgotPass is shown instead.
            if (AccessDatabase.isLocalMode)
            {
                btnForgotPass.Enabled = btnForgotPass.Visible = btnResender.Enabled = btnResender.Visible = false;
                lblForgotPass.Visible = true;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Blank user name or password is rejected by the ValidatePro handler below, and then
            // no query runs.
            if (!validatorExtender1.Validate())
                return;

            bool success = false;
            AccessDatabase.connection.Open();
            // Outside local mode only active admins can log in; local mode also accepts inactive
            // admins.
            string cmdstr = "SELECT * FROM SystemUser WHERE SystemUser.IsAdmin=TRUE AND SystemUser.IsActive=TRUE";
            if (AccessDatabase.isLocalMode)
                cmdstr = "SELECT * FROM SystemUser WHERE SystemUser.IsAdmin=TRUE";
            OleDbCommand cmd = new OleDbCommand(cmdstr, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();

            // Rows are read in reader order and compared exactly, case-sensitive and untrimmed,
            // with the typed text; the first match fills User.CurrentUser and ends the loop.
            while (dr.Read())
            {
                if (dr["UserName"].ToString() == txtUserName.Text && dr["Password"].ToString() == txtPassword.Text)
                {
                    success = true;
                    User.CurrentUser.ID = (int)dr["IDSystemUser"];
                    User.CurrentUser.UserName = dr["UserName"].ToString();
                    User.CurrentUser.FirstName = dr["FirstName"].ToString();
                    User.CurrentUser.LastName = dr["LastName"].ToString();
                    // Only for Rollcall and SalaryPlus: MasterA "Y" sets IsPatternLoaded; MasterB1
                    // "Y" sets IsSmsSectionLoaded, "N" sets IsScanning, "X" sets both, and any
                    // other value sets neither. These flags are only set to true here, never
                    // reset.
                    if (AppSession.SelectedSoftware == Constants.Softwares.Rollcall || AppSession.SelectedSoftware == Constants.Softwares.SalaryPlus)
                    {
                        if (dr["MasterA"].ToString() == "Y")
                        {
                            AppSession.IsPatternLoaded = true;
                        }

                        if (dr["MasterB1"].ToString() == "Y")
                            AppSession.IsSmsSectionLoaded = true;
                        else if (dr["MasterB1"].ToString() == "N")
                            AppSession.IsScanning = true;
                        else if (dr["MasterB1"].ToString() == "X")
                        {
                            AppSession.IsSmsSectionLoaded = true;
                            AppSession.IsScanning = true;
                        }
                    }
                    break;
                }
            }
            dr.Close();
            AccessDatabase.connection.Close();

            // On failure the form stays open and, outside local mode, the forgot-password button
            // is revealed.
            if (success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBoxFa.Show("نام کاربری و یا رمز عبور یافت نشد!", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                if (!AccessDatabase.isLocalMode)
                {
                    btnForgotPass.Visible = btnForgotPass.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Calls the forgot-password method of service 1 or 2; any other wsNumber leaves success
        /// false and shows the failure message. Exceptions from the call are not caught here, which
        /// lets forgotPass_Thead fall back to the other service. On success btnForgotPass is
        /// disabled.
        /// </summary>
        private bool ForgotPass2WS(int wsNumber, string usr, string pass)
        {
            bool success = false;

            if (wsNumber == 1)
                success = new EasyWS.ir.valdalor.product.WebService().ForgotSoftwarePassword("YOUR_APP_ID", AppSession.WalletFilePath, Licensing.LicenseManager.ComputerCode, usr, pass);
            else if (wsNumber == 2)
                success = new EasyWS.ir.obvetec.WebService().ForgotSoftwarePassword("YOUR_APP_ID", AppSession.WalletFilePath, Licensing.LicenseManager.ComputerCode, usr, pass);

            if (success)
            {
                MessageBoxFa.Show("رمز جدید به ایمیل شما ارسال گردید.", "پیام");
                UiHelper.SetControlEnabled(btnForgotPass, false);
            }
            else
            {
                MessageBoxFa.Show("امکان ارسال ایمیل به شما وجود ندارد. لطفا با پشتیبانی (دفتر مرکزی) در 021-00000000 تماس حاصل نمایید.", "پیام");
            }

            return success;
        }

        private void btnForgotPass_Click(object sender, EventArgs e)
        {
            // The web calls run on a new thread so the UI thread is not blocked while the services
            // respond.
            Thread forgotPassThread = new Thread(new ThreadStart(forgotPass_Thead));
            forgotPassThread.Start();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // btnBack is also the form's CancelButton with DialogResult Cancel, so Escape ends the
            // dialog the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnResender_Click(object sender, EventArgs e)
        {

            // Anchors the five-second tooltip at the button's centre; for the 49x45 button integer
            // division gives (24, 22).
            Point point = new Point(btnResender.Width / 2, btnResender.Height / 2);
            toolTip1.Show("کلیک روی این گزینه در صورتی که پس" +
                "ورد خود را فراموش کرده اید، قابل استفاده می باشد. بعد از کلیک روی این گزینه" +
                "رمز عبور جدید به ایمیلی که در زمان تهیه نرم افزار در اختیار ما قرار داده ایدارسال خواهد شد.", btnResender, point, 5000);
        }

        /// <summary>
        /// Replaces default validation for the two text boxes only: a value that is empty after
        /// trimming fails with a message and, outside local mode, also reveals the forgot-password
        /// button, as a failed login does.
        /// </summary>
        private void validatorExtender1_ValidateProPro(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == "txtUserName")
            {
                e.PerformDefault = false;
                if (txtUserName.Text.Trim() == "")
                {
                    e.ErrorString = "لطفا نام کاربری خود را وارد کنید.";
                    e.ValidateOK = false;

                    if (!AccessDatabase.isLocalMode)
                    {
                        btnForgotPass.Visible = btnForgotPass.Enabled = true;
                    }
                }
            }
            else if (e.Control.Name == "txtPassword")
            {
                e.PerformDefault = false;
                if (txtPassword.Text.Trim() == "")
                {
                    e.ErrorString = "لطفا رمز عبور خود را وارد کنید.";
                    e.ValidateOK = false;

                    if (!AccessDatabase.isLocalMode)
                    {
                        btnForgotPass.Visible = btnForgotPass.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the validator extender, before the base
        /// form cleans up.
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
        /// Lays out a 400x250 client area with pnlMain filling the space above a 55-pixel
        /// pnlBottom; both text boxes start as "1" and are marked required, and btnForgotPass
        /// starts hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlBottom = new Panel();
            this.btnResender = new Button();
            this.btnForgotPass = new Button();
            this.btnLogin = new Button();
            this.btnBack = new Button();
            this.toolTip1 = new EasyToolTip();
            this.validatorExtender1 = new ValidatorExtender(this.components);
            this.pnlMain = new Panel();
            this.lblSep2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.txtPassword = new TextBox();
            this.txtUserName = new TextBox();
            this.lblForgotPass = new Label();
            this.lblPassword = new Label();
            this.lblUserName = new Label();
            this.pnlBottom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.TabIndex = 2;
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = SystemColors.Control;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.WhiteSmoke;
            this.pnlBottom.Controls.Add(this.btnResender);
            this.pnlBottom.Controls.Add(this.btnForgotPass);
            this.pnlBottom.Controls.Add(this.btnLogin);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 195);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(400, 55);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnResender
            // 
            this.btnResender.BackgroundImage = Properties.Resources.Help;
            this.btnResender.BackgroundImageLayout = ImageLayout.Center;
            this.btnResender.Cursor = Cursors.Hand;
            this.btnResender.FlatAppearance.BorderSize = 0;
            this.btnResender.Location = new Point(345, 5);
            this.btnResender.Name = "btnResender";
            this.btnResender.Size = new Size(49, 45);
            this.btnResender.TabIndex = 3;
            this.btnResender.UseVisualStyleBackColor = false;
            this.btnResender.Click += new EventHandler(this.btnResender_Click);
            // 
            // btnForgotPass
            // 
            this.btnForgotPass.Cursor = Cursors.Hand;
            this.btnForgotPass.Enabled = false;
            this.btnForgotPass.FlatAppearance.BorderSize = 0;
            this.btnForgotPass.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnForgotPass.Location = new Point(204, 5);
            this.btnForgotPass.Name = "btnForgotPass";
            this.btnForgotPass.Size = new Size(135, 45);
            this.btnForgotPass.TabIndex = 2;
            this.btnForgotPass.Text = "فراموشی رمز";
            this.btnForgotPass.UseVisualStyleBackColor = false;
            this.btnForgotPass.Visible = false;
            this.btnForgotPass.Click += new EventHandler(this.btnForgotPass_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Cursor = Cursors.Hand;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnLogin.ForeColor = Color.Black;
            this.btnLogin.Location = new Point(103, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(95, 45);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "ورود";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnBack
            // 
            this.btnBack.Cursor = Cursors.Hand;
            this.btnBack.DialogResult = DialogResult.Cancel;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnBack.ForeColor = Color.Black;
            this.btnBack.Location = new Point(7, 5);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(90, 45);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "انصراف";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = SystemColors.ControlLightLight;
            this.toolTip1.Font = new Font("Tahoma", 9f);
            this.toolTip1.OwnerDraw = true;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.lblSep2);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Controls.Add(this.txtPassword);
            this.pnlMain.Controls.Add(this.txtUserName);
            this.pnlMain.Controls.Add(this.lblForgotPass);
            this.pnlMain.Controls.Add(this.lblPassword);
            this.pnlMain.Controls.Add(this.lblUserName);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 50);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(400, 145);
            this.pnlMain.TabIndex = 0;
            // 
            // lblSep2
            // 
            this.lblSep2.BackColor = Color.DarkGray;
            this.lblSep2.Dock = DockStyle.Top;
            this.lblSep2.Location = new Point(0, 0);
            this.lblSep2.Name = "lblSep2";
            this.lblSep2.Size = new Size(400, 1);
            this.lblSep2.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(273, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(64, 64);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleName = "رمز عبور";
            this.txtPassword.Location = new Point(63, 78);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.validatorExtender1.SetRequired(this.txtPassword, true);
            this.txtPassword.Size = new Size(134, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.Text = "1";
            // 
            // txtUserName
            // 
            this.txtUserName.AccessibleName = "نام کاربری";
            this.txtUserName.Location = new Point(63, 51);
            this.txtUserName.Name = "txtUserName";
            this.validatorExtender1.SetRequired(this.txtUserName, true);
            this.txtUserName.Size = new Size(134, 21);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.Text = "1";
            // 
            // lblForgotPass
            // 
            this.lblForgotPass.AutoSize = true;
            this.lblForgotPass.ForeColor = Color.Blue;
            this.lblForgotPass.Location = new Point(89, 112);
            this.lblForgotPass.Name = "lblForgotPass";
            this.lblForgotPass.Size = new Size(111, 13);
            this.lblForgotPass.TabIndex = 2;
            this.lblForgotPass.Text = "رمز عبور را فراموش کرده اید؟";
            this.lblForgotPass.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(200, 81);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(49, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "رمز عبور:";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(200, 54);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(57, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "نام کاربری:";
            // 
            // LoginForm
            // 
            this.validatorExtender1.ValidatePro += new EventHandler<ValidateProEventArgs>(this.validatorExtender1_ValidateProPro);
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new Size(400, 250);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = true;
            this.Text = "ورود";
            this.Load += new EventHandler(this.LoginForm_Load);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlBottom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Uses the first active admin row, whatever was typed, and sends its user name and
        /// password to service 1, then to service 2 only if service 1 throws; a false result from
        /// service 1 does not try service 2. If both throw, the message chosen depends on whether
        /// an internet connection is detected.
        /// </summary>
        private void forgotPass_Thead()
        {
            AccessDatabase.connection.Open();
            string cmdstr = "SELECT * FROM SystemUser WHERE SystemUser.IsAdmin=TRUE AND SystemUser.IsActive=TRUE";
            OleDbCommand cmd = new OleDbCommand(cmdstr, AccessDatabase.connection);
            OleDbDataReader dr = cmd.ExecuteReader();
            dr.Read();
            string usr = dr["UserName"].ToString();
            string pass = dr["Password"].ToString();
            dr.Close();
            AccessDatabase.connection.Close();

            try
            {
                ForgotPass2WS(1, usr, pass);
            }
            catch
            {
                try
                {
                    ForgotPass2WS(2, usr, pass);
                }
                catch
                {
                    MessageBoxFa.Show(Utils.IsConnectedtoInternet() ? "ارتباط شما با وب سرویس قطع میباشد. لطفا از معتبر بودن اینترنت خود اطمینان حاصل نمایید" : "شما امکان اتصال به اینترنت را ندارید. لطفا از معتبر بودن اینترنت خود اطمینان حاصل نمایید.", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return;
                }
            }
        }
    }
}
