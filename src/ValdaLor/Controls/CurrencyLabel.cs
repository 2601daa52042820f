/*
 * Shows one currency string that is shared by every instance of this label. The static Currency
 * setter stores the value in _Currency and raises the static SetTextEvent delegate. Each
 * constructor subscribes its instance's SetCurrency to that delegate, so one assignment updates
 * the Text of every live label. Each instance unsubscribes when its Disposed event fires. Every
 * Paint also copies _Currency back into Text, so a painted label matches the shared value even if
 * its Text was assigned directly.
 */
namespace ValdaLor.Controls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Derived class for a standard label control.
    /// </summary>
    public class CurrencyLabel : Label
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
                            StringTable.StringTable.GetText(69134),
                            StringTable.StringTable.GetText(69150),
                            StringTable.StringTable.GetText(69166),
                            StringTable.StringTable.GetText(69182), 
                            StringTable.StringTable.GetText(69192),
                            StringTable.StringTable.GetText(69208),
                            StringTable.StringTable.GetText(69226), 
                            StringTable.StringTable.GetText(69248), 
                            StringTable.StringTable.GetText(69260), 
                            StringTable.StringTable.GetText(69276), 
                            StringTable.StringTable.GetText(69286), 
                            StringTable.StringTable.GetText(69298), 
                            StringTable.StringTable.GetText(69310), 
                            StringTable.StringTable.GetText(69322), 
                            StringTable.StringTable.GetText(69334), 
                            StringTable.StringTable.GetText(69350), 
                            StringTable.StringTable.GetText(69364), 
                            StringTable.StringTable.GetText(69380), 
                            StringTable.StringTable.GetText(69392), 
                            StringTable.StringTable.GetText(69404), 
                            StringTable.StringTable.GetText(69416), 
                            StringTable.StringTable.GetText(69430), 
                            StringTable.StringTable.GetText(69442), 
                            StringTable.StringTable.GetText(69456), 
                            StringTable.StringTable.GetText(69468), 
                            StringTable.StringTable.GetText(69480), 
                            StringTable.StringTable.GetText(69494),
                            StringTable.StringTable.GetText(69096), 
                            StringTable.StringTable.GetText(69508), 
                            StringTable.StringTable.GetText(69524), 
                            StringTable.StringTable.GetText(69536),
                            StringTable.StringTable.GetText(69550), 
                            StringTable.StringTable.GetText(69560),
                            StringTable.StringTable.GetText(69576), 
                            StringTable.StringTable.GetText(69586),
                            StringTable.StringTable.GetText(69596), 
                            StringTable.StringTable.GetText(69610),
                            StringTable.StringTable.GetText(69626), 
                            StringTable.StringTable.GetText(69642),
                            StringTable.StringTable.GetText(69652),
                            StringTable.StringTable.GetText(69666), 
                            StringTable.StringTable.GetText(69682),
                            StringTable.StringTable.GetText(69694), 
                            StringTable.StringTable.GetText(69708), 
                            StringTable.StringTable.GetText(69722), 
                            StringTable.StringTable.GetText(69738),
                            StringTable.StringTable.GetText(69754), 
                            StringTable.StringTable.GetText(69770), 
                            StringTable.StringTable.GetText(69788), 
                            StringTable.StringTable.GetText(69802),
                            StringTable.StringTable.GetText(69814), 
                            StringTable.StringTable.GetText(69826), 
                            StringTable.StringTable.GetText(69836), 
                            StringTable.StringTable.GetText(69852),
                            StringTable.StringTable.GetText(69870), 
                            StringTable.StringTable.GetText(69882),
                            StringTable.StringTable.GetText(69896),
                            StringTable.StringTable.GetText(69906),
                            StringTable.StringTable.GetText(69918), 
                            StringTable.StringTable.GetText(69934), 
                            StringTable.StringTable.GetText(69942), 
                            StringTable.StringTable.GetText(69954), 
                            StringTable.StringTable.GetText(69966), 
                            StringTable.StringTable.GetText(69986), 
                            StringTable.StringTable.GetText(69996), 
                            StringTable.StringTable.GetText(70008), 
                            StringTable.StringTable.GetText(70024), 
                            StringTable.StringTable.GetText(70036), 
                            StringTable.StringTable.GetText(70050), 
                            StringTable.StringTable.GetText(70062), 
                            StringTable.StringTable.GetText(70072), 
                            StringTable.StringTable.GetText(70080), 
                            StringTable.StringTable.GetText(70092), 
                            StringTable.StringTable.GetText(70104), 
                            StringTable.StringTable.GetText(70120), 
                            StringTable.StringTable.GetText(70136), 
                            StringTable.StringTable.GetText(69322),
                            StringTable.StringTable.GetText(70148), 
                            StringTable.StringTable.GetText(70158), 
                            StringTable.StringTable.GetText(70168), 
                            StringTable.StringTable.GetText(70184),
                            StringTable.StringTable.GetText(70192),
                            StringTable.StringTable.GetText(70202), 
                            StringTable.StringTable.GetText(70218), 
                            StringTable.StringTable.GetText(70228),
                            StringTable.StringTable.GetText(70238), 
                            StringTable.StringTable.GetText(70250), 
                            StringTable.StringTable.GetText(70262),
                            StringTable.StringTable.GetText(70274), 
                            StringTable.StringTable.GetText(70286)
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
            // Reads the static field, so every instance, and code with no instance at all, sees
            // the same value.
            get
            {
                return _Currency;
            }

            // The property is static, so one assignment changes what every CurrencyLabel shows.
            // The value is not checked before it is stored and broadcast.
            set
            {
                // The field is stored before the delegate is raised, so any label that paints
                // while the handlers run reads the same value the handlers assign.
                _Currency = value;
                // SetTextEvent is null until the first instance is constructed, and it becomes
                // null again after the last subscriber removes itself. Invoking it while it is
                // null would throw a NullReferenceException, so the check is needed.
                if (SetTextEvent != null)
                {
                    // Calls each subscribed SetCurrency in order on the calling thread. With three
                    // live labels, one assignment runs three Text assignments, one per label.
                    SetTextEvent(_Currency);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyLabel"/> class.
        /// </summary>
        public CurrencyLabel()
        {
            // Sets the font, the 55x13 size, and an initial Text from the same string table entry
            // used for _Currency. It also hooks the Paint handler. This happens before the
            // instance joins the shared delegate.
            this.InitializeComponent();
            // The static delegate now holds a reference to this instance. That keeps the instance
            // reachable, and receiving updates, until the handler is removed again.
            SetTextEvent += SetCurrency;
            // Ties unsubscription to disposal. Without this, a disposed label would stay in the
            // static delegate and would still have its Text assigned on every later change.
            this.Disposed += this.CurrencyLabel_Disposed;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // CurrencyLabel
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
            // The container is released only on the explicit disposing path. A finalizer call,
            // where disposing is false, skips it and goes straight to the base.
            if (disposing && (this._currency != null))
            {
                this._currency.Dispose();
            }

            // Component's disposing path raises the Disposed event. That runs
            // CurrencyLabel_Disposed and removes this instance from SetTextEvent, so the base call
            // must not be dropped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the currency.
        /// </summary>
        /// <param name="a">The currency string.</param>
        private void SetCurrency(string a)
        {
            // This is the target of SetTextEvent. It receives the value just stored in _Currency
            // and assigns it to this instance's Text. Assigning Text lets the label redraw with
            // the new string.
            this.Text = a;
        }

        /// <summary>
        /// Handles the Paint event of the CurrencyLabel control.
        /// </summary>
        /// <param name="a">The sender.</param>
        /// <param name="c">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void CurrencyLabel_Paint(object a, PaintEventArgs c)
        {
            // Every paint copies the shared value back into Text. This overrides any value
            // assigned directly to this instance, so on screen the label follows Currency rather
            // than its own Text.
            this.Text = _Currency;
            // Turns off AutoSize on each paint. The label then keeps a fixed size, such as the
            // 55x13 from InitializeComponent, no matter how long the currency string is.
            this.AutoSize = false;
        }

        /// <summary>
        /// Handles the Disposed event of the CurrencyLabel control.
        /// </summary>
        /// <param name="a">The sender.</param>
        /// <param name="c">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CurrencyLabel_Disposed(object a, EventArgs c)
        {
            // Delegate removal matches on both the target instance and the method. Only this
            // label's entry is removed; other labels keep receiving updates. Removing the last
            // entry sets SetTextEvent back to null, which the setter's null check handles.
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
