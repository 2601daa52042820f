/*
 * Shows a fixed help dialog in which every link label and both image buttons open the same web
 * address through Process.Start. The OK button, which is also the form's cancel button, just
 * closes it. Every link handler except lblRemind's also closes the form after the launch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Data.SqlClient;
using ValdaLor.Forms;

namespace DalroTor.Tools
{
	public class GameForm : LocalProForm
	{
		#region Constructer

		public GameForm()
			: base()
		{
			InitializeComponent();
			Init();
		}

		#endregion

		#region Event Handle

		private void GameForm_Load(object sender, EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lblRemind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ProcessStartInfo s_psiStart = new ProcessStartInfo("https://project.example/cc");
				Process.Start(s_psiStart); 
			}
			catch
			{
				
			}
		}

		private void lblXFTips_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
                // If launching throws, the error is swallowed and Close is skipped, so the dialog
                // stays open.
                Process.Start("https://project.example/cc");
				this.Close();
			}
			catch
			{
				
			}
		}

		private void lblTdTips_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
                Process.Start("https://project.example/cc");
				this.Close();
			}
			catch
			{
				
			}
		}

		private void btnQRCode1_Click(object sender, EventArgs e)
		{
			try
			{
                Process.Start("https://project.example/cc");
				this.Close();
			}
			catch
			{
				
			}
		}

		private void btnQRCode2_Click(object sender, EventArgs e)
		{
			try
			{
                Process.Start("https://project.example/cc");
				this.Close();
			}
			catch
			{
				
			}
		}

		#endregion

		#region Plugin
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnOk has DialogResult.Cancel and is the CancelButton, so pressing Escape acts like
		/// clicking it. Each picture box is wired to the other's click handler, and the two
		/// handlers do the same thing.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblRemind = new System.Windows.Forms.LinkLabel();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblXFTips = new System.Windows.Forms.LinkLabel();
            this.lblTdTips = new System.Windows.Forms.LinkLabel();
            this.btnQRCode1 = new System.Windows.Forms.PictureBox();
            this.btnQRCode2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnQRCode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQRCode2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // lblRemind
            // 
            this.lblRemind.AutoSize = true;
            this.lblRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblRemind.Location = new System.Drawing.Point(12, 240);
            this.lblRemind.Name = "lblRemind";
            this.lblRemind.Size = new System.Drawing.Size(117, 13);
            this.lblRemind.TabIndex = 2;
            this.lblRemind.TabStop = true;
            this.lblRemind.Text = "https://project.example/cc";
            this.lblRemind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRemind_LinkClicked);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(313, 235);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "我知道了";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblXFTips
            // 
            this.lblXFTips.AutoSize = true;
            this.lblXFTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblXFTips.Location = new System.Drawing.Point(252, 167);
            this.lblXFTips.Name = "lblXFTips";
            this.lblXFTips.Size = new System.Drawing.Size(105, 13);
            this.lblXFTips.TabIndex = 1;
            this.lblXFTips.TabStop = true;
            this.lblXFTips.Text = "版本获取";
            this.lblXFTips.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblXFTips_LinkClicked);
            // 
            // lblTdTips
            // 
            this.lblTdTips.AutoSize = true;
            this.lblTdTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTdTips.Location = new System.Drawing.Point(68, 167);
            this.lblTdTips.Name = "lblTdTips";
            this.lblTdTips.Size = new System.Drawing.Size(81, 13);
            this.lblTdTips.TabIndex = 0;
            this.lblTdTips.TabStop = true;
            this.lblTdTips.Text = "GitHub社区";
            this.lblTdTips.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTdTips_LinkClicked);
            // 
            // btnQRCode1
            // 
            this.btnQRCode1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQRCode1.Image = global::DalroTor.Properties.Resources.QRCode;
            this.btnQRCode1.Location = new System.Drawing.Point(272, 90);
            this.btnQRCode1.Name = "btnQRCode1";
            this.btnQRCode1.Size = new System.Drawing.Size(64, 64);
            this.btnQRCode1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnQRCode1.TabIndex = 17;
            this.btnQRCode1.TabStop = false;
            this.btnQRCode1.Click += new System.EventHandler(this.btnQRCode2_Click);
            // 
            // btnQRCode2
            // 
            this.btnQRCode2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQRCode2.Image = global::DalroTor.Properties.Resources.BTCQRCode;
            this.btnQRCode2.Location = new System.Drawing.Point(76, 90);
            this.btnQRCode2.Name = "btnQRCode2";
            this.btnQRCode2.Size = new System.Drawing.Size(64, 64);
            this.btnQRCode2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnQRCode2.TabIndex = 18;
            this.btnQRCode2.TabStop = false;
            this.btnQRCode2.Click += new System.EventHandler(this.btnQRCode1_Click);
            // 
            // GameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.lblXFTips);
            this.Controls.Add(this.lblTdTips);
            this.Controls.Add(this.btnQRCode1);
            this.Controls.Add(this.btnQRCode2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRemind);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameForm";
            this.Text = "使用帮助";
            this.Load += new System.EventHandler(this.GameForm_Load);
            this.Controls.SetChildIndex(this.lblRemind, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.Controls.SetChildIndex(this.btnQRCode2, 0);
            this.Controls.SetChildIndex(this.btnQRCode1, 0);
            this.Controls.SetChildIndex(this.lblTdTips, 0);
            this.Controls.SetChildIndex(this.lblXFTips, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnQRCode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQRCode2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components = null;

        private LinkLabel lblRemind;
		private Button btnOk;
        private LinkLabel lblXFTips;
        private LinkLabel lblTdTips;
        private PictureBox btnQRCode1;
        private PictureBox btnQRCode2;

    }
}
