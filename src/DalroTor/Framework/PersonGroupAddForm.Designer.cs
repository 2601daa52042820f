namespace DalroTor.Framework
{
    using Common;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using ValdaLor.MessageBox;
    using SwaeoA7x5FVaEiLqbf;
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class PersonGroupAddForm : LocalForm
    {
        private int groupId;
        private IContainer components;
        private GroupBox gbBasic;
        private ValidatorExtender validator;
        private Button btnAdd;
        private Button btnCancel;
        private TextBox txtUnit;
        private Label lblUnitName;
        private ComboBox cbType;
        private Label lblType;

        public PersonGroupAddForm(int id)
        {
            this.components = null;
            this.InitializeComponent();
            this.groupId = id;
            if ((AppSession.SelectedSoftware != Constants.Softwares.Guard) && (AppSession.SelectedSoftware != Constants.Softwares.AS))
            {
                this.lblType.Visible = false;
                this.cbType.Visible = false;
            }
        }

        private void PersonGroupAddForm_Load(object sender, EventArgs e)
        {
            this.cbType.SelectedIndex = 0;
            if (this.groupId != 0)
            {
                Utils.OpenConnection();
                string str = "select * from sys_unitdetail where a01=" + this.groupId.ToString();
                OleDbCommand command = new OleDbCommand(str, AccessDatabase.connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                this.txtUnit.Text = reader["a02"].ToString();
                this.cbType.SelectedIndex = int.Parse(reader[StringTable.StringTable.GetText(593718)].ToString()) - 1;
                reader.Close();
                AccessDatabase.connection.Close();
                if (((AppSession.SelectedSoftware == Constants.Softwares.Guard) || (AppSession.SelectedSoftware == Constants.Softwares.AS)) && (this.groupId < 3))
                {
                    this.cbType.Enabled = false;
                }
            }
        }

        private void validator_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            if (e.Control.Name == "txtUnit")
            {
                e.PerformDefault = false;
                if (this.txtUnit.Text == "")
                {
                    e.ErrorString = "名称不能为空。";
                    e.ValidateOK = false;
                }
                else if (AccessDatabase.RecordExists("sys_unitdetail", "a02", this.txtUnit.Text.Trim(), "a01", this.groupId))
                {
                    e.ErrorString = "名称重复。";
                    e.ValidateOK = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.validator.Validate())
            {
                int num = 1;
                if (AppSession.TitleText == "Enterprise2")
                {
                    num = 2;
                }
                if ((AppSession.SelectedSoftware == Constants.Softwares.Guard) || (AppSession.SelectedSoftware == Constants.Softwares.AS))
                {
                    num = this.cbType.SelectedIndex + 1;
                }
                Utils.OpenConnection();
                if (this.groupId == 0)
                {
                    string cmdText = "select max(A01) from sys_unitdetail";
                    OleDbCommand command = new OleDbCommand(cmdText, AccessDatabase.connection);
                    int num2 = 1;
                    try
                    {
                        num2 = ((int) command.ExecuteScalar()) + 1;
                    }
                    catch
                    {
                    }
                    cmdText = "insert into sys_unitdetail(A01,A02,A03) values (@A01,@A02,@A03)";
                    command = new OleDbCommand(cmdText, AccessDatabase.connection);
                    command.Parameters.AddWithValue("@A01", num2);
                    command.Parameters.AddWithValue("@A02", this.txtUnit.Text.Trim());
                    command.Parameters.AddWithValue("@A03", num);
                    command.ExecuteNonQuery();
                }
                else
                {
                    string str2 = "update sys_unitdetail set a02=@a02,a03=@a03 where a01=@a01";
                    OleDbCommand command2 = new OleDbCommand(str2, AccessDatabase.connection);
                    command2.Parameters.AddWithValue("@a02", this.txtUnit.Text.Trim());
                    command2.Parameters.AddWithValue("@a03", num);
                    command2.Parameters.AddWithValue("@a01", this.groupId);
                    command2.ExecuteNonQuery();
                }
                AccessDatabase.connection.Close();
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PersonGroupAddForm));
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.gbBasic = new GroupBox();
            this.cbType = new ComboBox();
            this.lblType = new Label();
            this.txtUnit = new TextBox();
            this.lblUnitName = new Label();
            this.validator = new ValidatorExtender(this.components);
            this.gbBasic.SuspendLayout();
            base.SuspendLayout();
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAdd.Location = new Point(0xaf, 0x7e);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x4b, 0x17);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "确定(&O)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x100, 0x7e);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.gbBasic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbBasic.Controls.Add(this.cbType);
            this.gbBasic.Controls.Add(this.lblType);
            this.gbBasic.Controls.Add(this.txtUnit);
            this.gbBasic.Controls.Add(this.lblUnitName);
            this.gbBasic.Location = new Point(12, 12);
            this.gbBasic.Name = "gbBasic";
            this.gbBasic.Size = new Size(0x13f, 0x6c);
            this.gbBasic.TabIndex = 0;
            this.gbBasic.TabStop = false;
            this.gbBasic.Text = "分类信息";
            this.cbType.AccessibleName = "cbType";
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] { "业务", "科目" });
            this.cbType.Location = new Point(0x2c, 0x40);
            this.cbType.Name = "cbType";
            this.validator.SetRequired(this.cbType, true);
            this.cbType.Size = new Size(0xa5, 0x15);
            this.cbType.TabIndex = 4;
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(0xd8, 0x43);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(0x31, 13);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "分类类型";
            this.txtUnit.AccessibleName = "txtUnit";
            this.txtUnit.Location = new Point(0x2c, 0x25);
            this.txtUnit.MaxLength = 0xff;
            this.txtUnit.Name = "txtUnit";
            this.validator.SetRequired(this.txtUnit, true);
            this.txtUnit.Size = new Size(0xa5, 0x15);
            this.txtUnit.TabIndex = 1;
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new Point(0xd7, 40);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new Size(0x47, 13);
            this.lblUnitName.TabIndex = 0;
            this.lblUnitName.Text = "分类名称 *";
            this.validator.ValidatePro += new EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            base.AcceptButton = this.btnAdd;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x157, 0xa1);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.gbBasic);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PersonGroupAddForm";
            this.Text = "基础信息分类";
            base.Load += new EventHandler(this.PersonGroupAddForm_Load);
            this.gbBasic.ResumeLayout(false);
            this.gbBasic.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
