using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// Compacts the database file (VACUUM, the engine's compact and repair): the space of deleted
    /// rows is given back and the file is rebuilt; no row is changed.
    /// </summary>
    public class DatabaseOptimiseForm : LocalForm
    {
        private Label lblInfo;
        private Label lblSize;
        private Button btnOptimise;
        private Button btnClose;

        public DatabaseOptimiseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the size of the database file in kilobytes, rounded to a whole number with group
        /// separators: 1,536,000 bytes gives "1,500".
        /// </summary>
        private static string FileSize()
        {
            return (new FileInfo(AccessDatabase.connection.DataSource).Length / 1024.0).ToString("N0") + " کیلوبایت";
        }

        private void DatabaseOptimiseForm_Load(object sender, EventArgs e)
        {
            lblSize.Text = "حجم فعلی فایل: " + FileSize();
        }

        private void btnOptimise_Click(object sender, EventArgs e)
        {
            // The size is read before VACUUM so the label can show it before and after.
            string before = FileSize();
            Cursor = Cursors.WaitCursor;
            try
            {
                AccessDatabase.ExecuteNonQuery2("VACUUM");
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("بهینه سازی انجام نشد." + "\r\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            finally
            {
                // The finally restores the cursor both on success and on the early return after an
                // error.
                Cursor = Cursors.Default;
            }
            lblSize.Text = "حجم فایل: " + before + " ← " + FileSize();
            // The button is disabled after a successful run, and reopening the form enables it
            // again.
            btnOptimise.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblInfo = new Label { Text = "بهینه سازی، فضای اطلاعات حذف شده را از فایل بانک اطلاعات آزاد کرده و فایل را بازسازی می کند. اطلاعات تغییری نمی کند.", Location = new Point(12, 12), Size = new Size(356, 44) };
            lblSize = new Label { Name = "lblSize", AutoSize = true, Location = new Point(12, 62) };
            btnOptimise = new Button { Name = "btnOptimise", Text = "بهینه سازی", Location = new Point(268, 92), Size = new Size(100, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(162, 92), Size = new Size(100, 26) };
            btnOptimise.Click += new EventHandler(btnOptimise_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lblInfo, lblSize, btnOptimise, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(380, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DatabaseOptimiseForm";
            Text = "بهینه سازی بانک اطلاعات";
            Load += new EventHandler(DatabaseOptimiseForm_Load);
        }
    }
}
