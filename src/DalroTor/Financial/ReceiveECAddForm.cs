/*
 * Dialog for adding or editing one moshtari record: it picks a person from peoples, a count, a
 * date, a description and an item from coloses, then inserts or updates the row through OleDb. On
 * load it fills two lists and their combo boxes from the database, and later code relies on each
 * list index matching its combo index. When the form is given a nonzero id, the existing row is
 * read back into the controls. The OK handler uses the validator to make sure both combos have a
 * selection before it indexes the lists. After a successful insert it sends an automatic SMS that
 * carries the new code.
 */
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
using DalroTor.Framework;
using DalroTor.Properties;

namespace DalroTor.Financial
{
    public class ReceiveECAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new record is being entered. Any other value is the moshtari id that is
        /// loaded on open and then updated on OK.
        /// </summary>
        private int _id = 0;
        
        /// <summary>
        /// Kept in step with cmb_peoples.Items: both are appended in the same loop and again in
        /// btn_insert_Click, so SelectedIndex can be used directly as an index into this list.
        /// </summary>
        private List<ReceiverItem> _people = new List<ReceiverItem>();
        
        /// <summary>
        /// Parallel to cmb_coloses.Items, which holds only the name strings. Id and Description
        /// (the category title) are read from here by position.
        /// </summary>
        private List<ReceiverItem> _coloses = new List<ReceiverItem>();

        private System.ComponentModel.IContainer components = null;
        
        private GroupBox groupBox1;
        private ValidatorExtender validatorExtender1;
        private Button btn_ok;
        private Button btn_close;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox cmb_coloses;
        private Label label1;
        private TextBox txt_description;
        private Label label5;
        private NumericTextBox txt_count;
        private EasyCompletionComboBox cmb_peoples;
        private Button btn_insert;
        private EasyDateTime easyDateTime1;
        private Label label6;
        private Label lbl_tarikh;

        public ReceiveECAddForm(int id)
        {
            InitializeComponent();
            _id = id;

            // When BlockMenu returns true for this key, the button for adding a new person is both
            // disabled and hidden.
            if (ControlTools.BlockMenu("67"))
            {
                btn_insert.Enabled = btn_insert.Visible = false;
            }
        }

        private void ReceiveECAddForm_Load(object sender, EventArgs e)
        {
            easyDateTime1.Value = DateTime.Today;
            // When EnterDateLanguage is 1, the date picker uses the non-Persian format.
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                easyDateTime1.UsePersianFormat = false;
            }
            Utils.OpenConnection();
            var query = "SELECT id , full_name,telephone FROM peoples ORDER BY id";
            // Each reader is closed before the next command runs on the same shared connection,
            // and the connection is closed at the end of Load.
            var cmd = new OleDbCommand(query, AccessDatabase.connection);
            var dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                var avand = new ReceiverItem();
                avand.Id = (int) dr["id"];
                avand.Value = dr["full_name"].ToString();
                // When ShowMobile is 2 and a telephone exists, the display text becomes "full_name
                // - telephone". This combined text is also saved later as suporsher_name.
                if (Utils.DisplayData.ShowMobile == 2)
                {
                    if (dr["telephone"].ToString()!="")
                    {
                        avand.Value += " - " + dr["telephone"].ToString();  
                    }
                }
                _people.Add(avand);
                cmb_peoples.Items.Add(avand);
            }
            dr.Close();
            // LEFT JOIN keeps coloses that have no category. Their title is DBNull, which ToString
            // turns into an empty description.
            query = "SELECT coloses.id , coloses.name , category.title FROM coloses LEFT JOIN category ON category.id = coloses.coloKind  ORDER BY coloses.id";
            cmd = new OleDbCommand(query, AccessDatabase.connection);
            dr = cmd.ExecuteReader();            
            while (dr.Read())
            {
                var avand = new ReceiverItem();
                avand.Id = (int)dr["id"];
                avand.Value = dr["name"].ToString();
                avand.Description = dr["title"].ToString();
                _coloses.Add(avand);
                cmb_coloses.Items.Add(dr["name"].ToString());
            }
            dr.Close();
            // Selecting the first item fires SelectedIndexChanged, which fills lbl_tarikh right
            // away.
            if (cmb_coloses.Items.Count > 0)
            {
                cmb_coloses.SelectedIndex = 0;
            }
            if (_id != 0)
            {
                query = "SELECT * FROM moshtari WHERE id = @id";
                cmd = new OleDbCommand(query, AccessDatabase.connection);
                cmd.Parameters.AddWithValue("@id", _id);
                dr = cmd.ExecuteReader();
                dr.Read();
                // Selection works by text, so the combo shows the matching person's display string
                // from _people.
                cmb_peoples.Text = _people.Find(q=>q.Id==int.Parse(dr["idp"].ToString())).Value;
                txt_count.Text = dr["tedad"].ToString();
                easyDateTime1.Value = (DateTime)dr["tarikh"];
                txt_description.Text = dr["description"].ToString();
                var temp = int.Parse(dr["idc"].ToString());
                // An idc of 0 or less leaves the default first selection in place. Because
                // cmb_coloses is a DropDownList, setting Text selects the item with that name.
                if (cmb_coloses.Items.Count > 0 && temp>0)
                {
                    cmb_coloses.Text = _coloses.Find(q=>q.Id==temp).Value;
                }
                dr.Close();
            }

            AccessDatabase.connection.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (validatorExtender1.Validate())
            {
                Utils.OpenConnection();
                // Safe to index here only because validation rejects a SelectedIndex of -1 for
                // cmb_coloses.
                var id = _coloses[cmb_coloses.SelectedIndex].Id;
                var colose_name = _coloses[cmb_coloses.SelectedIndex].Value;
                OleDbCommand cmd;
                string query;
                int code = 0;
                if (_id == 0)
                {
                    try
                    {
                        // On an empty table MAX returns DBNull, the cast throws and the catch
                        // leaves code at 0, so the first code becomes 1. If the maximum is 41, the
                        // new code is 42.
                        code = (int)AccessDatabase.ExecuteScalarQuery("SELECT MAX(CODE) FROM moshtari");
                    }
                    catch
                    {
                    }
                    code++;
                    // OleDb binds parameters by position, not by name. The order of the
                    // AddWithValue calls below is what maps values onto the placeholders in this
                    // statement.
                    query = "INSERT INTO moshtari (code,tarikh,idp,suporsher,tedad,description,idc,suporsher_name,khososiat) " +
                             " VALUES (@code,@tarikh,@idp,@suporsher,@tedad,@description,@idc,@suporsher_name,@user_id)";
                    cmd = new OleDbCommand(query, AccessDatabase.connection);
                    cmd.Parameters.AddWithValue("@code",code);
                    cmd.Parameters.AddWithValue("@tarikh",easyDateTime1.Value);
                    cmd.Parameters.AddWithValue("@idp",_people[cmb_peoples.SelectedIndex].Id);
                    cmd.Parameters.AddWithValue("@colose_name", colose_name);
                    cmd.Parameters.AddWithValue("@tedad",txt_count.Text);
                    cmd.Parameters.AddWithValue("@description",txt_description.Text);
                    cmd.Parameters.AddWithValue("@idc",id);
                    cmd.Parameters.AddWithValue("@suporsher_name", _people[cmb_peoples.SelectedIndex].Value);
                    cmd.Parameters.AddWithValue("@user_id", User.CurrentUser.ID);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Placeholders are filled in the order the parameters are added, with @id
                    // added last to match the WHERE clause.
                    query = "UPDATE moshtari SET tarikh = @tarikh , idp = @idp , suporsher = @suporsher_id , tedad = @tedad , " +
                        " description = @description , idc = @idc , suporsher_name = @suporsher_name , khososiat = @user_id  " +
                        " WHERE id = @id";
                    cmd = new OleDbCommand(query, AccessDatabase.connection);
                    cmd.Parameters.AddWithValue("@tarikh", easyDateTime1.Value);
                    cmd.Parameters.AddWithValue("@idp", _people[cmb_peoples.SelectedIndex].Id);
                    cmd.Parameters.AddWithValue("@colose_name", colose_name);
                    cmd.Parameters.AddWithValue("@tedad", txt_count.Text);
                    cmd.Parameters.AddWithValue("@description", txt_description.Text);
                    cmd.Parameters.AddWithValue("@idc", id);
                    cmd.Parameters.AddWithValue("@suporsher_name", _people[cmb_peoples.SelectedIndex].Value);
                    cmd.Parameters.AddWithValue("@user_id", User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue("@id", _id);
                    cmd.ExecuteNonQuery();
                }
                AccessDatabase.connection.Close();
                // Close does not stop this method, so the SMS step below still runs after the
                // dialog result is set.
                DialogResult = DialogResult.OK;
                Close();
                if (_id==0)
                {
                    // Labels passed to the SMS sender together with the message. Their meaning is
                    // decided by SendAutoSectionSMS.
                    var rtype = new[]
                    {
                        StringTable.StringTable.GetText(120488),
                        StringTable.StringTable.GetText(120512),
                        StringTable.StringTable.GetText(120568),
                        "tarikh",
                        "tedad",
                        "name",
                        "title",
                        "description",
                        StringTable.StringTable.GetText(606044)
                    };
                    // The message is the localized text followed by the newly assigned code, for
                    // example code 42 appended at the end.
                    var message = StringTable.StringTable.GetText(610188) + code.ToString();
                    string message_result = "";
                    SMS.SendAutoSectionSMS(2, message, rtype, out message_result);
                }
            }
        }

        private void validatorExtender1_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Each required control gets its own check, and PerformDefault is turned off so the
            // extender does not also run its default check. The person must be non-empty and must
            // also match an existing item, because free text leaves SelectedIndex at -1.
            if (e.Control.Name == "cmb_peoples")
            {
                e.PerformDefault = false;
                if (cmb_peoples.Text=="")
	            {
		            e.ErrorString = "پر کردن این فیلد الزامی است";
		            e.ValidateOK = false;
	            }
                else if (cmb_peoples.SelectedIndex==-1)
	            {
		            e.ErrorString = "این فیلد می بایست از بین گزینه های موجود انتخاب گردد";
		            e.ValidateOK = false;
	            }
            }
            else if (e.Control.Name == "easyDateTime1")
            {
                e.PerformDefault = false;
                if (easyDateTime1.Value==null)
                {
                    e.ErrorString = "تاریخ نامعتبر می باشد";
	                e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "txt_count")
            {
                e.PerformDefault = false;
                if (txt_count.Text=="")
                {
		            e.ErrorString = "پر کردن این فیلد الزامی است";
		            e.ValidateOK = false;
	            }
                else if (!Double.TryParse(txt_count.Text , out _))
                {
		            e.ErrorString = "این فیلد می بایست از بین گزینه های موجود انتخاب گردد";
		            e.ValidateOK = false;
	            }
            }
            else if (e.Control.Name == "cmb_coloses")
            {
                e.PerformDefault = false;
                if (cmb_coloses.SelectedIndex==-1)
	            {
		            e.ErrorString = "پر کردن این فیلد الزامی است";
		            e.ValidateOK = false;
	            }
            }
        }

        private void btn_insert_Click(object sender, EventArgs e)
        {
            // On OK the new person is assumed to be the peoples row with the highest id. It is
            // appended to both _people and the combo, which keeps them aligned, and then selected.
            var frm = new PersonAddForm(0, -1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.OpenConnection();
                var query = "SELECT TOP 1 * FROM peoples ORDER BY id DESC";
                var cmd = new OleDbCommand(query, AccessDatabase.connection);
                var dr = cmd.ExecuteReader();
                dr.Read();
                var avand = new ReceiverItem();
                avand.Id = (int)dr["id"];
                avand.Value = dr["full_name"].ToString();
                if (Utils.DisplayData.ShowMobile == 2)
                {
                    if (dr["telephone"].ToString() != "")
                    {
                        avand.Value += " - " + dr["telephone"].ToString();
                    }
                }
                _people.Add(avand);
                cmb_peoples.Items.Add(avand);
                cmb_peoples.Text = avand.Value;
                dr.Close();
                AccessDatabase.connection.Close();
            }
        }

        private void cmb_coloses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the category title of the selected colose. Validation keeps SelectedIndex at 0
            // or above before OK runs.
            lbl_tarikh.Text = _coloses[cmb_coloses.SelectedIndex].Description;
        }

        /// <summary>
        /// Disposes the designer container, which includes validatorExtender1, before the base form
        /// cleanup.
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
        /// Builds the layout and wires the Load, Click, SelectedIndexChanged and ValidatePro
        /// handlers. SetRequired marks the four controls that validatorExtender1_ValidatePro
        /// checks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveECAddForm));
            btn_ok = new Button();
            btn_close = new Button();
            groupBox1 = new GroupBox();
            easyDateTime1 = new EasyDateTime();
            btn_insert = new Button();
            cmb_peoples = new EasyCompletionComboBox();
            txt_count = new NumericTextBox();
            txt_description = new TextBox();
            label5 = new Label();
            cmb_coloses = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            label3 = new Label();
            label4 = new Label();
            lbl_tarikh = new Label();
            validatorExtender1 = new ValidatorExtender(components);
            label6 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btn_ok
            // 
            btn_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_ok.Location = new Point(239, 269);
            btn_ok.Name = StringTable.StringTable.GetText(2992);
            btn_ok.Size = new Size(75, 23);
            btn_ok.TabIndex = 8;
            btn_ok.Text = StringTable.StringTable.GetText(33292);
            btn_ok.UseVisualStyleBackColor = true;
            btn_ok.Click += btn_ok_Click;
            // 
            // btn_close
            // 
            btn_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_close.DialogResult = DialogResult.Cancel;
            btn_close.Location = new Point(320, 269);
            btn_close.Name = StringTable.StringTable.GetText(33302);
            btn_close.Size = new Size(75, 23);
            btn_close.TabIndex = 9;
            btn_close.Text = StringTable.StringTable.GetText(33324);
            btn_close.UseVisualStyleBackColor = true;
            btn_close.Click += btn_close_Click;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(easyDateTime1);
            groupBox1.Controls.Add(btn_insert);
            groupBox1.Controls.Add(cmb_peoples);
            groupBox1.Controls.Add(txt_count);
            groupBox1.Controls.Add(txt_description);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(cmb_coloses);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(lbl_tarikh);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = StringTable.StringTable.GetText(3692);
            groupBox1.Size = new Size(383, 251);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = StringTable.StringTable.GetText(611058);
            // 
            // easyDateTime1
            // 
            easyDateTime1.AccessibleName = StringTable.StringTable.GetText(8590);
            easyDateTime1.CalendarRightToLeft = RightToLeft.Yes;
            easyDateTime1.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            easyDateTime1.Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            easyDateTime1.Location = new Point(129, 56);
            easyDateTime1.Name = "easyDateTime1";
            validatorExtender1.SetRequired(easyDateTime1, true);
            easyDateTime1.RightToLeft = RightToLeft.No;
            easyDateTime1.Size = new Size(164, 22);
            easyDateTime1.TabIndex = 2;
            // 
            // btn_insert
            // 
            btn_insert.Image = Resources.AddImage;
            btn_insert.Location = new Point(101, 29);
            btn_insert.Name = StringTable.StringTable.GetText(607252);
            btn_insert.Size = new Size(21, 21);
            btn_insert.TabIndex = 1;
            btn_insert.UseVisualStyleBackColor = true;
            btn_insert.Click += btn_insert_Click;
            // 
            // cmb_peoples
            // 
            cmb_peoples.AccessibleName = StringTable.StringTable.GetText(427910);
            cmb_peoples.FormattingEnabled = true;
            cmb_peoples.HighlightMatches = false;
            cmb_peoples.Location = new Point(128, 29);
            cmb_peoples.MatchingMethod = StringMatchingMethod.UseRegexs;
            cmb_peoples.Name = "cmb_peoples";
            validatorExtender1.SetRequired(cmb_peoples, true);
            cmb_peoples.Size = new Size(165, 21);
            cmb_peoples.TabIndex = 0;
            // 
            // txt_count
            // 
            txt_count.AcceptNegative = false;
            txt_count.AccessibleName = StringTable.StringTable.GetText(27620);
            txt_count.Format = StringTable.StringTable.GetText(10904);
            txt_count.HasDecimal = true;
            txt_count.Location = new Point(128, 111);
            txt_count.MaxLength = 17;
            txt_count.Name = "txt_count";
            validatorExtender1.SetRequired(txt_count, true);
            txt_count.RightToLeft = RightToLeft.No;
            txt_count.Size = new Size(165, 21);
            txt_count.TabIndex = 4;
            // 
            // txt_description
            // 
            txt_description.AcceptsReturn = true;
            txt_description.AccessibleName = StringTable.StringTable.GetText(152384);
            txt_description.Location = new Point(17, 138);
            txt_description.Multiline = true;
            txt_description.Name = StringTable.StringTable.GetText(424928);
            txt_description.Size = new Size(276, 96);
            txt_description.TabIndex = 5;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(299, 141);
            label5.Name = StringTable.StringTable.GetText(13636);
            label5.Size = new Size(51, 13);
            label5.TabIndex = 10;
            label5.Text = StringTable.StringTable.GetText(8082);
            // 
            // cmb_coloses
            // 
            cmb_coloses.AccessibleName = StringTable.StringTable.GetText(151348);
            cmb_coloses.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cmb_coloses.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_coloses.FormattingEnabled = true;
            cmb_coloses.Location = new Point(128, 84);
            cmb_coloses.Name = "cmb_coloses";
            validatorExtender1.SetRequired(cmb_coloses, true);
            cmb_coloses.Size = new Size(164, 21);
            cmb_coloses.TabIndex = 3;
            cmb_coloses.SelectedIndexChanged += cmb_coloses_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(299, 60);
            label2.Name = StringTable.StringTable.GetText(13620);
            label2.Size = new Size(32, 13);
            label2.TabIndex = 9;
            label2.Text = StringTable.StringTable.GetText(425204);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(299, 87);
            label1.Name = StringTable.StringTable.GetText(584840);
            label1.Size = new Size(60, 13);
            label1.TabIndex = 0;
            label1.Text = StringTable.StringTable.GetText(605330);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(299, 114);
            label3.Name = StringTable.StringTable.GetText(2904);
            label3.Size = new Size(31, 13);
            label3.TabIndex = 0;
            label3.Text = StringTable.StringTable.GetText(604594);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(299, 32);
            label4.Name = StringTable.StringTable.GetText(2862);
            label4.Size = new Size(58, 13);
            label4.TabIndex = 0;
            label4.Text = StringTable.StringTable.GetText(429784);
            // 
            // lbl_tarikh
            // 
            lbl_tarikh.Location = new Point(18, 114);
            lbl_tarikh.Name = StringTable.StringTable.GetText(604576);
            lbl_tarikh.Size = new Size(107, 13);
            lbl_tarikh.TabIndex = 0;
            lbl_tarikh.Text = StringTable.StringTable.GetText(69108);
            // 
            // validatorExtender1
            // 
            validatorExtender1.ValidatePro += validatorExtender1_ValidatePro;
            // 
            // label6
            // 
            label6.BackColor = Color.FromArgb(128, 255, 128);
            label6.Dock = DockStyle.Bottom;
            label6.Location = new Point(0, 299);
            label6.Name = StringTable.StringTable.GetText(604658);
            label6.Size = new Size(407, 5);
            label6.TabIndex = 16;
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ReceiveECAddForm
            // 
            AcceptButton = btn_ok;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn_close;
            ClientSize = new Size(407, 304);
            Controls.Add(label6);
            Controls.Add(btn_ok);
            Controls.Add(btn_close);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject(StringTable.StringTable.GetText(27296));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetText(611086);
            Text = StringTable.StringTable.GetText(611122);
            Load += ReceiveECAddForm_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// A struct, so List.Find returns a copy. ToString returns Value, which is the text the
        /// people combo displays and matches on.
        /// </summary>
        private struct ReceiverItem
        {
            public int Id;
            public string Value;
            public string Description;

            public override string ToString()
            {
                return Value;
            }
        }
    }
}
