/*
 * Shows a fixed-size window with no control box that holds only a progress bar. A caller sets its
 * range through ProgressMax and advances it one call at a time with IncreaseProgress. Title and
 * ProgressCount are only stored: nothing here puts them into the bar or the window text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Forms;
using XXeDvm30cSyS2HoDFQ;

namespace DalroTor.Tools
{
	public class ProgressForm : LocalForm
	{
		#region Properties

		private string _title = "";

		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		private int _progressMax = 0;
		public int ProgressMax
		{
			get { return _progressMax; }
			// This setter also writes pgbMain.Maximum, so setting it before InitializeComponent
			// has created pgbMain would fail; the constructor assigns the backing field instead.
			set { this.pgbMain.Maximum = _progressMax = value; }
		}

		private int _progressCount = 0;
		public int ProgressCount
		{
			get { return _progressCount; }
			set { _progressCount = value; }
		}
		#endregion

		#region Constructer

		public ProgressForm()
			: base()
		{
			this._title = "导入EXCEL进度窗口：";
			this._progressMax = 0;
			InitializeComponent();
		}

		#endregion

		#region Event Handle

		private void ProgressForm_Load(object sender, EventArgs e)
		{
			this.pgbMain.Value = 0;
			this.pgbMain.Maximum = this.ProgressMax;
		}

		#endregion

		#region Public Method

		public void IncreaseProgress()
		{
			UiHelper.IncrementProgress(this.pgbMain);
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
			this.pgbMain = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			
			// 
			// pgbMain
			// 
			this.pgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgbMain.Location = new System.Drawing.Point(0, 0);
			this.pgbMain.Name = "pgbMain";
			this.pgbMain.Size = new System.Drawing.Size(494, 42);
			this.pgbMain.Step = 1;
			this.pgbMain.TabIndex = 2;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 42);
			this.ControlBox = false;
			this.Controls.Add(this.pgbMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.Text = "导入EXCEL进度窗口：";
			this.Load += new System.EventHandler(this.ProgressForm_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private ProgressBar pgbMain;

	}
}
