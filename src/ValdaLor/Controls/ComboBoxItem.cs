/*
 * Holds one combo box entry: a display text, a value string and a list of extra strings. ToString
 * returns the text, so controls that show an item's ToString display Text.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace ValdaLor.Controls
{
    public class ComboBoxItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string text;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string value;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> itemData;

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// The setter stores the list reference as given, so later changes made through either
        /// reference are shared.
        /// </summary>
        public List<string> ItemData
        {
            get
            {
                return this.itemData;
            }
            set
            {
                this.itemData = value;
            }
        }

        /// <summary>
        /// Starts with empty strings and an empty list, so none of the three is null unless a
        /// caller assigns null.
        /// </summary>
        public ComboBoxItem()
        {
            this.Text = "";
            this.Value = "";
            this.ItemData = new List<string>();
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
