/*
 * Hosts a multi-column combo box as a ToolStrip, MenuStrip or ContextMenuStrip item. The ComboBox
 * property casts the hosted control, and SelectedIndex, SelectedItem, SelectedText,
 * SelectedIndexChanged and SetData all pass straight through it. DropDown and DropDownClosed keep
 * their handlers in the component's Events list under static keys created once in the static
 * constructor. InnerComboBox is the combo box type built by CreateInnerComboBox: it keeps an owner
 * reference, lets Alt key combinations through as input and repaints immediately after its list
 * closes.
 */
using ValdaLor.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DropDownHosting2;

namespace ValdaLor.Controls
{
    [DefaultProperty("Items")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]
    public partial class EasyMultiColumnToolStripComboBox : ToolStripControlHost
    {
        /// <summary>
        /// Chains to the parameterless constructor, then sets Name.
        /// </summary>
        public EasyMultiColumnToolStripComboBox(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Hidden from editors and always throws, so the item cannot be built around an arbitrary
        /// control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EasyMultiColumnToolStripComboBox(Control c) : base(c)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns a new InnerComboBox typed as Control, the type the ToolStripControlHost base
        /// constructor takes.
        /// </summary>
        private static Control CreateInnerComboBox()
        {
            EasyMultiColumnComboBox c = new InnerComboBox();

            return c;
        }

        internal class InnerComboBox : EasyMultiColumnComboBox
        {
            /// <summary>
            /// Read and written only through GetOwner and SetOwner; the constructor leaves it null.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private EasyMultiColumnToolStripComboBox owner;

            public InnerComboBox()
            {
                FlatStyle = FlatStyle.Standard;
            }

            public EasyMultiColumnToolStripComboBox GetOwner() => owner;

            public void SetOwner(EasyMultiColumnToolStripComboBox value) => owner = value;

            /// <summary>
            /// When Alt is held and either of the two tested bit patterns is present in the key
            /// data, the key is reported as an input key, so the combo box receives it instead of
            /// it being preprocessed as a dialog key. Any other key follows the base rules.
            /// </summary>
            protected override bool IsInputKey(Keys keys)
            {
                if (((int)keys & (int)Keys.Alt) == (int)Keys.Alt && (((int)keys & 40) == 40 || ((int)keys & 38) == 38))
                {
                    return true;
                }
                else
                {
                    return base.IsInputKey(keys);
                }
            }

            /// <summary>
            /// Invalidate marks the whole control for repaint and Update paints it at once, so the
            /// closed state shows without waiting for the next paint message.
            /// </summary>
            protected override void OnDropDownClosed(EventArgs e)
            {
                base.OnDropDownClosed(e);
                Invalidate();
                Update();
            }

        }

        /// <summary>
        /// Forwards the titles, widths and row data unchanged to the hosted combo box, so ComboBox
        /// must be non-null.
        /// </summary>
        public void SetData(string[] titles, string[] widths, string[,] data)
        {
            ComboBox.SetData(titles, widths, data);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EasyMultiColumnComboBox ComboBox
        {
            // Returns null when the hosted control is not an EasyMultiColumnComboBox. The members
            // below dereference it without a check, so they need the hosted control to be of that
            // type.
            get
            {
                return ((base.Control) is EasyMultiColumnComboBox) ? (EasyMultiColumnComboBox)base.Control : null;
            }
        }

        /// <summary>
        /// Re-declared only to hide the event from the property grid and editors; handlers still go
        /// to the base event.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler DoubleClick
        {
            add
            {
                base.DoubleClick += value;
            }
            remove
            {
                base.DoubleClick -= value;
            }
        }


        /// <summary>
        /// Handlers are stored under DropDownEventKey, so whatever raises this event must read the
        /// Events list with that same key.
        /// </summary>
        public event EventHandler DropDown
        {
            add
            {
                Events.AddHandler(DropDownEventKey, value);
            }
            remove
            {
                Events.RemoveHandler(DropDownEventKey, value);
            }
        }

        public event EventHandler DropDownClosed
        {
            add
            {
                Events.AddHandler(DropDownClosedEventKey, value);
            }
            remove
            {
                Events.RemoveHandler(DropDownClosedEventKey, value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return ComboBox.SelectedIndex;
            }

            set
            {
                ComboBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Handlers are attached to the hosted combo box itself, so removing one only works while
        /// that same combo box is hosted.
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add
            {
                ComboBox.SelectedIndexChanged += value;
            }
            remove
            {
                ComboBox.SelectedIndexChanged -= value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        public ComboBoxItem SelectedItem
        {
            get
            {
                return ComboBox.SelectedItem;
            }
            set
            {
                ComboBox.SelectedItem = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string SelectedText
        {
            get
            {
                return ComboBox.SelectedText;
            }
            set
            {
                ComboBox.SelectedText=value;
            }
        }

        internal static readonly object DropDownEventKey;
        internal static readonly object DropDownClosedEventKey;
        internal static readonly object SelectionEventKey;

        /// <summary>
        /// Each key is a distinct new object, so the handler lists of different events cannot mix.
        /// Being static, the keys are shared by all instances.
        /// </summary>
        static EasyMultiColumnToolStripComboBox()
        {
            DropDownEventKey = new object();
            DropDownClosedEventKey = new object();
            SelectionEventKey = new object();
        }
    }
}
