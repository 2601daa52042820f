namespace ValdaLor.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Derived class for a standard label control.
    /// </summary>
    public class CoinCurrencyLable : Label
    {
        /// <summary>
        /// The currency.
        /// </summary>
        private static string _Currency = StringTable.StringTable.GetText(69096);

        /// <summary>
        /// The set text event.
        /// </summary>
        private static SetText SetTextEvent;
        
        /// <summary>
        /// The all currency.
        /// </summary>
        public static string[] AllCurrency = new[]
                        {
                            StringTable.StringTable.GetText(69108), 
                            StringTable.StringTable.GetText(69120)
                        };

        /// <summary>
        /// The component container.
        /// </summary>
        private IContainer _currency = null;

        /// <summary>
        /// Gets or sets Currency.
        /// </summary>
        /// <value>
        /// The currency.
        /// </value>
        public static string Currency
        {
            // Returns the one value shared by every CoinCurrencyLable instance, not a per-label
            // value.
            get
            {
                return _Currency;
            }

            // Assigning stores the value and then pushes it to every live label through the static
            // delegate chain.
            set
            {
                _Currency = value;
                // The chain is null until the first label is constructed, and again after every
                // label has been disposed.
                if (SetTextEvent != null)
                {
                    SetTextEvent(_Currency);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoinCurrencyLable"/> class.
        /// </summary>
        public CoinCurrencyLable()
        {
            this.InitializeComponent();
            // Subscribes this instance to the static delegate, so the static chain holds a
            // reference to the label until it is disposed.
            SetTextEvent += SetCurrency;
            // Unsubscribing on Disposed drops that reference; without it, a disposed label would
            // stay reachable and still receive text updates.
            this.Disposed += this.CurrencyLabel_Disposed;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // CoinCurrencyLable
            // 
            this.Font = new Font(StringTable.StringTable.GetText(3106), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Size = new Size(55, 13);
            this.Text = StringTable.StringTable.GetText(69096);
            this.Paint += this.CurrencyLabel_Paint;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is only released on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (this._currency != null))
            {
                this._currency.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the currency.
        /// </summary>
        /// <param name="a">
        /// The currency string.
        /// </param>
        private void SetCurrency(string a)
        {
            this.Text = a;
        }

        /// <summary>
        /// Handles the Paint event of the CoinCurrencyLable control.
        /// </summary>
        /// <param name="a">
        /// The sender.
        /// </param>
        /// <param name="c">
        /// The <see cref="PaintEventArgs"/> instance containing the event data.
        /// </param>
        private void CurrencyLabel_Paint(object a, PaintEventArgs c)
        {
            // Each repaint reapplies the shared currency, so a label made before the last change
            // still shows the current value.
            this.Text = _Currency;
            this.AutoSize = false;
        }

        /// <summary>
        /// Handles the Disposed event of the CoinCurrencyLable control.
        /// </summary>
        /// <param name="a">
        /// The sender.
        /// </param>
        /// <param name="c">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void CurrencyLabel_Disposed(object a, EventArgs c)
        {
            // Must remove the same method that the constructor added, or this label stays in the
            // static chain.
            SetTextEvent -= this.SetCurrency;
        }

        /// <summary>
        /// The set text delegate.
        /// </summary>
        /// <param name="txt">
        /// The txt.
        /// </param>
        public delegate void SetText(string txt);
    }
}
