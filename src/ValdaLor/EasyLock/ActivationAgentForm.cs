/*
 * Shows a dialog for entering an optional agent code and submits it to a remote desk web service.
 * Pressing OK validates the field; a blank code closes the dialog with OK at once, and a non-blank
 * one is sent from a background thread. The send tries the first service, falls back to the second
 * only when the first throws, and closes the dialog with OK only when the parsed response code is
 * 100. Callers can preset the code through AgentCode and read back the final value after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.EasyLock
{
    public class ActivationAgentForm : ValdaLor.Forms.LocalForm {
        private string agentCode;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivationAgentForm() {
            // Empty means no code was entered; btnOk_Click replaces this with the trimmed text box
            // value before any send.
            agentCode = "";
            components = null;
            InitializeComponent();
        }



        private System.ComponentModel.IContainer components;

        public string AgentCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return agentCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Also fills the text box so the dialog opens showing the preset code.
                agentCode = value;
                NumericTextBox1.Text = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, System.EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }



        /// <summary>
        /// Returns true only for response code 100, after closing the form with OK; codes -1 and 0
        /// fail silently, while 1 and any other code show the server message. Exceptions from the
        /// web call are not caught here, so ActivateAgent can use them to switch servers. A server
        /// number other than 1 or 2 leaves s empty before parsing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SendAgentCode(int server) {
            string s = "";

            switch (server)
            {
                case 1:
                    s = new EasyWS.ir.valdalor.product_desk.DeskWebService().DeskAgent(
                        StringTable.StringTable.GetText(33880), agentCode);
                    break;

                case 2:
                    s = new EasyWS.ir.obvetec_desk.DeskWebService().DeskAgent(
                        StringTable.StringTable.GetText(33880), agentCode);
                    break;
            }

            var res = App.Activation.ActivationForm.ParseResponse(s);

            switch (res.Code)
            {
                case -1:
                case 0:
                    return false;
                case 1:
                    ValdaLor.Controls.MessageBoxFa.Show(res.Message, StringTable.StringTable.GetText(2208),
                        ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;

                case 100:

                    XXeDvm30cSyS2HoDFQ.UiHelper.CloseFormWithResult(this, System.Windows.Forms.DialogResult.OK);

                    return true;

            }

            ValdaLor.Controls.MessageBoxFa.Show(res.Message, StringTable.StringTable.GetText(2208),
                            ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, System.EventArgs e) {


            // The field is marked required, but ValidatorExtender1_ValidatePro turns off the
            // default check, so a blank entry passes.
            if (!ValidatorExtender1.Validate()) return;

            agentCode = NumericTextBox1.Text.Trim();

            if (agentCode == "")
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                base.Close();
            }
            else
            { 
            // The boolean result of SendAgentCode is discarded; the dialog is closed from inside
            // SendAgentCode on success.
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(ActivateAgent));
            th.Start();
            
            
            }


        }

        /// <summary>
        /// The name from string 33900 is the one given to NumericTextBox1, so only that box gets
        /// this custom rule. A non-blank trimmed value must be exactly 5 characters: "1234" fails,
        /// "12345" passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ValidatorExtender1_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e) {

            if (e.Control.Name == StringTable.StringTable.GetText(33900))
            {
                e.PerformDefault = false;

                if (NumericTextBox1.Text.Trim() != "")
                {
                    if (NumericTextBox1.Text.Trim().Length != 5)
                    {

                        e.ErrorString = StringTable.StringTable.GetText(33928);
                        e.ValidateOK = false;

                    }
                }

            }


        }

    /// <summary>
    /// components owns ValidatorExtender1, so disposing it releases the validator too.
    /// </summary>
    protected override void Dispose(bool disposing) {
					if (disposing && (object)components != null)
					{
							((System.IDisposable)components).Dispose();
					}
					base.Dispose(disposing);
			}

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.GroupBox1 = new System.Windows.Forms.GroupBox();
      this.NumericTextBox1 = new ValdaLor.Controls.NumericTextBox();
      this.Label6 = new System.Windows.Forms.Label();
      this.ValidatorExtender1 = new ValdaLor.Controls.ValidatorExtender(this.components);
      this.GroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.btnOk.Location = new System.Drawing.Point(172, 115);
      this.btnOk.Name = StringTable.StringTable.GetText(2992);
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 6;
      this.btnOk.Text = StringTable.StringTable.GetText(33292);
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(253, 115);
      this.btnCancel.Name = StringTable.StringTable.GetText(33302);
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = StringTable.StringTable.GetText(33324);
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // GroupBox1
      // 
      this.GroupBox1.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.GroupBox1.Controls.Add(this.NumericTextBox1);
      this.GroupBox1.Controls.Add(this.Label6);
      this.GroupBox1.Location = new System.Drawing.Point(12, 12);
      this.GroupBox1.Name = StringTable.StringTable.GetText(3692);
      this.GroupBox1.Size = new System.Drawing.Size(316, 97);
      this.GroupBox1.TabIndex = 5;
      this.GroupBox1.TabStop = false;
      this.GroupBox1.Text = StringTable.StringTable.GetText(34026);
      // 
      // NumericTextBox1
      // 
      this.NumericTextBox1.AcceptNegative = false;
      this.NumericTextBox1.Format = StringTable.StringTable.GetText(34058);
      this.NumericTextBox1.HasDecimal = false;
      this.NumericTextBox1.Location = new System.Drawing.Point(28, 43);
      this.NumericTextBox1.Name = StringTable.StringTable.GetText(33900);
      this.ValidatorExtender1.SetRequired(this.NumericTextBox1, true);
      this.NumericTextBox1.Size = new System.Drawing.Size(190, 21);
      this.NumericTextBox1.TabIndex = 5;
      // 
      // Label6
      // 
      this.Label6.AutoSize = true;
      this.Label6.Location = new System.Drawing.Point(224, 46);
      this.Label6.Name = StringTable.StringTable.GetText(2904);
      this.Label6.Size = new System.Drawing.Size(70, 13);
      this.Label6.TabIndex = 3;
      this.Label6.Text = StringTable.StringTable.GetText(34068);
      // 
      // ValidatorExtender1
      // 
      this.ValidatorExtender1.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.ValidatorExtender1_ValidatePro);
      // 
      // ActivationAgentForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(340, 150);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.GroupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.StringTable.GetText(34098);
      this.ShowInTaskbar = true;
      this.Text = StringTable.StringTable.GetText(34140);
      this.GroupBox1.ResumeLayout(false);
      this.GroupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Only an exception from server 1 triggers the server 2 attempt; a normal failure response
    /// from server 1 ends here. If both throw, the error text depends on whether an internet
    /// connection is detected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ActivateAgent() {

      try
      {
        SendAgentCode(1);
      }
      catch
      {
        try
        {
          SendAgentCode(2);
        }
        catch
        {
          ValdaLor.Controls.MessageBoxFa.Show(ValdaLor.Code.Utils.IsConnectedtoInternet() ?
                  StringTable.StringTable.GetText(19138) :
                  StringTable.StringTable.GetText(19072),
              StringTable.StringTable.GetText(2208),
          ValdaLor.Controls.MessageBoxFaButtons.OK,
          ValdaLor.Controls.MessageBoxFaIcon.Error);
        }

      }


    }

    private ValdaLor.Controls.ValidatorExtender ValidatorExtender1;

    private ValdaLor.Controls.NumericTextBox NumericTextBox1;

    private System.Windows.Forms.Button btnOk;

    private System.Windows.Forms.Button btnCancel;

    private System.Windows.Forms.GroupBox GroupBox1;

    private System.Windows.Forms.Label Label6;


  }
}
