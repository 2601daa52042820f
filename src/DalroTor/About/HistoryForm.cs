using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace DalroTor.About
{
    /// <summary>
    /// The history of the program's versions ("what's new"), newest first, with the running
    /// version named at the top. MainForm opens it from the menu, and at start-up when
    /// AccessDatabase.CheckAppVersionAndLog finds the program newer than the data.
    /// </summary>
    public class HistoryForm : LocalForm
    {
        /// <summary>
        /// Each version the program has had, oldest first, with what it brought.
        /// </summary>
        internal static readonly string[][] Versions =
        {
            new[] { "1.0.0.0", "نخستین نسخه: اشخاص و گروه ها، حساب های بانکی، کاربران، محصولات (ارز و سکه)، فاکتورهای خرید، فروش و انتقال، دریافت و پرداخت، موجودی ها، گزارش ها و نمودارها، یادآوری ها، پشتیبان گیری و بازگردانی، تنظیمات." },
        };

        private TextBox txtHistory;

        public HistoryForm()
        {
            InitializeComponent();
            txtHistory.Text = BuildHistory(typeof(HistoryForm).Assembly.GetName().Version);
        }

        /// <summary>
        /// The running version, then each version up to it, newest first.
        /// </summary>
        private static string BuildHistory(Version current)
        {
            var text = new StringBuilder();
            text.AppendLine("نسخه فعلی: " + current);
            foreach (var version in Versions.Where(v => new Version(v[0]) <= current).Reverse())
            {
                text.AppendLine();
                text.AppendLine("نسخه " + version[0]);
                text.AppendLine(version[1]);
            }
            return text.ToString();
        }

        private void InitializeComponent()
        {
            txtHistory = new TextBox();
            SuspendLayout();

            txtHistory.BackColor = Color.White;
            txtHistory.Dock = DockStyle.Fill;
            txtHistory.Multiline = true;
            txtHistory.ReadOnly = true;
            txtHistory.ScrollBars = ScrollBars.Vertical;

            ClientSize = new Size(600, 400);
            Controls.Add(txtHistory);
            Font = new Font("Tahoma", 10F);
            Name = StringTable.StringTable.GetText(410082);
            Text = "تاریخچه نسخه ها";
            ResumeLayout(false);
        }
    }
}
