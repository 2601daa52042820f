using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace DalroTor.Help
{
    /// <summary>
    /// Help on the figures of the current holdings and watch lists (CurrentECListForm,
    /// FilterListForm): average cost, current value, profit, margin and its colours. The status
    /// list's help (CalcCoinHelpForm) is the same window with its own text.
    /// </summary>
    public class CalcCCoinHelpForm : LocalForm
    {
        private TextBox txtHelp;
        private Button btnClose;

        public CalcCCoinHelpForm()
            : this(HoldingsHelp)
        {
        }

        /// <summary>
        /// Protected so a subclass can reuse this window with its own text.
        /// </summary>
        protected CalcCCoinHelpForm(string help)
        {
            InitializeComponent();
            txtHelp.Text = help;
        }

        /// <summary>
        /// Lines are joined with "\r\n" because a multiline TextBox breaks lines only on CR LF; a
        /// bare "\n" would not start a new line.
        /// </summary>
        private const string HoldingsHelp = "محاسبات فهرست دارایی ها" + "\r\n\r\n"
            + "مقدار: جمع مقدار خرید شده منهای مقدار فروخته شده هر ارز." + "\r\n"
            + "بهای تمام شده: جمع مبلغ پرداخت شده برای مقدار باقی مانده." + "\r\n"
            + "میانگین خرید: بهای تمام شده تقسیم بر مقدار." + "\r\n"
            + "ارزش روز: مقدار ضرب در آخرین قیمت به روز شده ارز." + "\r\n"
            + "سود / زیان: ارزش روز منهای بهای تمام شده." + "\r\n"
            + "درصد سود: سود تقسیم بر بهای تمام شده، ضرب در ۱۰۰ (برای بهای صفر «----» نمایش داده می شود)." + "\r\n\r\n"
            + "رنگ ردیف ها (در صورت فعال بودن در تنظیمات محاسبات):" + "\r\n"
            + "سبز پررنگ: درصد سود از ۱٫۵ برابر حد اول بیشتر است." + "\r\n"
            + "سبز روشن: درصد سود به حد اول رسیده است." + "\r\n"
            + "قرمز پررنگ: درصد سود از ۱٫۵ برابر حد دوم کمتر است." + "\r\n"
            + "قرمز روشن: درصد سود به حد دوم رسیده است." + "\r\n\r\n"
            + "حدها و نحوه محاسبه بهای تمام شده در تنظیمات محاسبات تعیین می شوند.";

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter and Escape both close the window through btnClose.
        /// </summary>
        private void InitializeComponent()
        {
            txtHelp = new TextBox
            {
                Name = "txtHelp",
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 12),
                Size = new Size(456, 250)
            };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(12, 272), Size = new Size(90, 26) };
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { txtHelp, btnClose });
            AcceptButton = CancelButton = btnClose;
            ClientSize = new Size(480, 310);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = GetType().Name;
            Text = "راهنمای محاسبات";
        }
    }
}
