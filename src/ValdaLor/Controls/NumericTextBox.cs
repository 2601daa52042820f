/*
 * A WinForms text box rewrites its own text after every change into a formatted number, for
 * example with digit grouping. At the same time it keeps the parsed decimal in ntbValue, which
 * GetValue returns. KeyPress blocks a second '-' or '.' as it is typed. TextChanged handles
 * anything that still gets in, such as pasted text: it strips disallowed signs and decimals,
 * rebuilds the digits, reformats the integer part with Format, and moves the caret to make up for
 * the added or removed characters. AcceptNegative, HasDecimal and Format are read on every change,
 * so setting them affects the next edit rather than the text already shown.
 */
using System.Runtime.CompilerServices;
using SD = System.ComponentModel;
using SW = System.Windows.Forms;

#pragma warning disable 1591

namespace ValdaLor.Controls
{
    /// <summary>
    /// 某些数字都有千米位, 创建这个类减轻调试数字千米位的负担
    /// </summary>
    public class NumericTextBox : SW::TextBox
    {
        #region private fields

        private SD::IContainer components;
        private System.String format;
        private System.Boolean acceptNegative;
        private System.Boolean hasDecimal;

        /// <summary>
        /// 保存数据, 在每次修改文本框的时候保存, 这样用户无感觉
        /// </summary>
        private decimal ntbValue;

        #endregion

        /// <summary>
        /// 初始化一个新的NumericTextBox
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumericTextBox()
        {
            #region 变量

            // An empty format makes Int64.ToString print plain digits with no separators, so
            // grouping appears only once Format is set, for example to "#,##0".
            this.format = "";

            #endregion

            this.InitializeComponent();
            // The limit applies to typed input. Text assigned by the handler is checked against it
            // at the end of TextChanged.
            this.MaxLength = 17;

            // 事件
            this.TextChanged += this.NumericTextBox_TextChanged;
            // KeyPress filters only typed characters, which is why TextChanged repeats the same
            // sign and decimal checks.
            this.KeyPress += this.NumericTextBox_KeyPress;
        }

        #region private

        /// <summary>
        /// 初始化组件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new SD::Container();
        }

        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(System.Boolean disposing)
        {
            // components is created in InitializeComponent, so it is disposed only on an explicit
            // Dispose call and not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 文本内容变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NumericTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            // An empty box means zero. This return happens before the handler unsubscribes, so it
            // stays attached.
            if (System.String.IsNullOrEmpty(this.Text))
            {
                this.ntbValue = default(decimal);
                return;
            }

            // The handler detaches itself because every Text assignment below would otherwise fire
            // TextChanged again and re-enter it. Each path out must reattach it, as at the early
            // return and after the try block.
            this.TextChanged -= this.NumericTextBox_TextChanged;

            if (!this.acceptNegative && this.Text.Contains( "-" ))
                this.Text = this.Text.Replace( "-", "" );

            // Without decimals, everything from the first point onward is dropped, so "12.5"
            // becomes "12".
            if (!this.hasDecimal && this.Text.Contains( "." ))
                this.Text = this.Text.Remove( this.Text.IndexOf( '.' ) );

            // A lone minus sign is left as typed so the user can go on to enter digits. ntbValue
            // keeps its previous value.
            if (this.Text == "-")
            {
                this.TextChanged += this.NumericTextBox_TextChanged;
                return;
            }

            try
            {
                // Length and caret are captured before commas are removed, so the caret shift
                // computed later covers both the removed and the newly added separators.
                var textCountBeforeChange = this.Text.Length;
                var selectStartBeforeChange = this.SelectionStart;
                this.Text = this.Text.Replace( ",", "" );

                System.String strDecimal = "", strInt = "";
                var isDecimal = false;
                var isNegative = false;
                // 查找数字当中的小数
                foreach (var item in this.Text)
                {
                    // Each character goes through ToLatinDigit before the '0'..'9' tests, so the
                    // digit tests are done on the converted character. Characters that are neither
                    // digits, a point nor an accepted leading sign are dropped.
                    var ch = PersianDateUtilities.DateFormatter.ToLatinDigit( item );
                    if (isDecimal)
                    {
                        if (ch >= '0' && ch <= '9')
                            strDecimal += ch.ToString();
                    }
                    else
                    {
                        // Only the first point switches to the decimal part, and later points are
                        // ignored. A '-' counts only if it is the very first character of the
                        // text.
                        if (ch == '.')
                            isDecimal = true;
                        else if (ch >= '0' && ch <= '9')
                            strInt += ch.ToString();
                        else if (ch == '-' && !isNegative && this.Text.IndexOf( '-' ) == 0)
                            isNegative = true;
                    }
                }

                // 需要时给整数部分加上负号
                var numeric = strInt;
                if (this.acceptNegative && isNegative)
                    numeric = "-" + strInt;

                // 加上小数位
                if (this.hasDecimal && isDecimal)
                    numeric = numeric + "." + strDecimal;

                // These strings cannot be parsed, so the value becomes zero and the partial input
                // is kept for further typing.
                if (numeric == "" || numeric == "." || numeric == "-")
                {
                    this.ntbValue = default(decimal);
                    this.Text = numeric;
                }

                // 转换类型
                else
                {
                    // Invariant culture makes '.' the decimal separator whatever the machine's
                    // locale is.
                    this.ntbValue = decimal.Parse( numeric, System.Globalization.CultureInfo.InvariantCulture );
                    // Only the whole part is formatted, and the typed decimal digits are appended
                    // unchanged, so trailing zeros like "1.50" survive. Example with Format
                    // "#,##0": "1234567.5" shows as "1,234,567.5".
                    System.Int64 numericInt = (System.Int64)System.Math.Floor( System.Math.Abs( this.ntbValue ) );
                    this.Text = "";

                    // 把负号加上, 这时要确认需要添加负号的条件
                    if (this.acceptNegative && isNegative)
                        this.Text = this.Text + "-";

                    // 添加千位符
                    this.Text = this.Text + numericInt.ToString( this.format );

                    // 把小数加上, 这里要确认需要添加小数的条件
                    if (this.hasDecimal && isDecimal)
                        this.Text = this.Text + "." + strDecimal;
                }
                var textCount = this.Text.Length;
                // Example: typing 7 at the end of "123,456" gives length 8, caret 8. Reformatting
                // to "1,234,567" gives length 9, so the caret moves to 9 and stays after the new
                // digit.
                var selectStart = selectStartBeforeChange + (textCount - textCountBeforeChange);

                // 当选择开始的位置大于零并且不大于文本的长度时
                if (selectStart > 0 && selectStart <= this.Text.Length)
                    this.SelectionStart = selectStart;

                // 当开始的位置小于等于零, 把选择开始位置赋为零
                else if (!(selectStart > 0))
                    this.SelectionStart = 0;

                // 当大于文本的长度, 这时我们进行倒后选择
                else
                    this.SelectionStart = selectStart - 1;

            }
            catch
            {
            }
            // The catch swallows any parse or format error, for example a value too large for
            // decimal. The handler is then reattached whether or not reformatting finished.
            this.TextChanged += this.NumericTextBox_TextChanged;

            // Added separators can push the text past MaxLength. It is cut and the handler runs
            // again so the shorter text is regrouped and the value parsed again.
            if (this.Text.Length > this.MaxLength)
            {
                this.Text = this.Text.Substring( 0, this.MaxLength );
                NumericTextBox_TextChanged( this, System.EventArgs.Empty );
            }
        }

        #endregion

        #region attributes * 外部属性

        /// <summary>
        /// 返回或设置千米位数字格式化
        /// </summary>
        public System.String Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.format;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.format = value;
        }

        /// <summary>
        /// 指示是否接受负数输入
        /// </summary>
        public System.Boolean AcceptNegative
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.acceptNegative;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.acceptNegative = value;
        }

        /// <summary>
        /// 指示是否有小数
        /// </summary>
        public System.Boolean HasDecimal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.hasDecimal;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.hasDecimal = value;
        }

        #endregion

        #region methods * 方法

        /// <summary>
        /// 使用GetValue() 方法可以获得当前栏位中的值
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Double GetValue()
        {
            // The value is the last one parsed by TextChanged, converted from decimal to double.
            // It is zero after empty text or a bare "-" or "." when no earlier number was parsed.
            return (System.Double)this.ntbValue;
        }

        /// <summary>
        /// 按键触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NumericTextBox_KeyPress(System.Object sender, SW::KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                // A minus is refused when negatives are off or the text already holds one, even if
                // part of the text is selected and would be replaced.
                if (!this.acceptNegative || this.Text.IndexOf( '-' ) >= 0)
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '.')
            {
                // The point follows the same rule: at most one, and only when HasDecimal is set.
                if (!this.hasDecimal || this.Text.IndexOf( '.' ) >= 0)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}
