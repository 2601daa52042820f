using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DropDownHosting;

namespace ValdaLor.Controls
{
    /// <summary>
    /// The completion of EasyCompletionComboBox and EasyCompletionToolStripComboBox. While the
    /// user types in the combo box, a ControlDropDown under it lists the items that match the
    /// text (StringMatcher). Up and Down move in that list; Enter, Tab or a click picks the item,
    /// which becomes the combo box's selected item; Escape closes the list. The combo box's Items
    /// stay whole, so SelectedIndex always counts in the full list.
    /// </summary>
    internal sealed class ComboCompletion
    {
        private const int MaxRows = 10;

        private static readonly PropertyInfo MonoKeyboardActive = Type.GetType("Mono.Runtime") == null ? null : typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly ComboBox combo;
        private readonly Action<ControlDropDown, Size> show;
        private readonly ListBox list;
        private readonly ControlDropDown dropDown;
        private readonly List<int> itemIndexes = new List<int>();
        private bool typing;

        public bool HighlightMatches = true;
        public StringMatchingMethod MatchingMethod = StringMatchingMethod.NoWildcards;

        /// <param name="show">Shows the drop-down at the combo box with the given size.</param>
        public ComboCompletion(ComboBox combo, Action<ControlDropDown, Size> show)
        {
            this.combo = combo;
            this.show = show;
            list = new ListBox { IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed, Size = new Size(120, 100) };
            list.DrawItem += OnDrawItem;
            list.MouseClick += (sender, e) => Choose();
            dropDown = new ControlDropDown(list);
            combo.KeyPress += (sender, e) => typing = true;
            combo.KeyDown += OnKeyDown;
            combo.PreviewKeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Tab && dropDown.Visible)
                {
                    Choose();
                }
            };
            combo.TextChanged += (sender, e) =>
            {
                if (typing)
                {
                    typing = false;
                    Filter();
                }
            };
            combo.Leave += (sender, e) => combo.BeginInvoke(new Action(() =>
            {
                if (!combo.Focused && !list.Focused)
                {
                    dropDown.Close();
                }
            }));
            combo.Disposed += (sender, e) => dropDown.Dispose();
        }

        /// <summary>
        /// Fills the list with the items that match the combo box's text and shows it, or closes
        /// it when nothing matches.
        /// </summary>
        internal void Filter()
        {
            Regex regex = StringMatcher.CreateRegex(combo.Text, MatchingMethod);
            list.BeginUpdate();
            list.Items.Clear();
            itemIndexes.Clear();
            for (int i = 0; regex != null && i < combo.Items.Count; i++)
            {
                StringMatch match = StringMatcher.Match(combo.GetItemText(combo.Items[i]), regex);
                if (match != null)
                {
                    itemIndexes.Add(i);
                    list.Items.Add(match);
                }
            }
            list.EndUpdate();
            if (list.Items.Count == 0)
            {
                dropDown.Close();
                return;
            }
            list.SelectedIndex = 0;
            list.Font = combo.Font;
            list.RightToLeft = combo.RightToLeft;
            list.ItemHeight = combo.Font.Height + 2;
            int height = Math.Min(list.Items.Count, MaxRows) * list.ItemHeight + 4;
            if (!combo.IntegralHeight)
            {
                height = Math.Min(combo.DropDownHeight, list.Items.Count * list.ItemHeight + 4);
            }
            show(dropDown, new Size(Math.Max(combo.DropDownWidth, combo.Width), height));
            if (MonoKeyboardActive != null)
            {
                // Mono's ToolStripDropDown takes the keyboard when it opens (as a menu does) and
                // drops the keys meant for controls off tool strips, so the typing would stop.
                // The list is driven from the combo box; the keyboard is given back to it.
                MonoKeyboardActive.SetValue(dropDown, false, null);
            }
            combo.Focus();
        }

        /// <summary>
        /// The item of the full list that the highlighted row stands for; -1 when none.
        /// </summary>
        internal int HighlightedItemIndex
        {
            get { return list.SelectedIndex < 0 ? -1 : itemIndexes[list.SelectedIndex]; }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || (e.Control && e.KeyCode == Keys.V))
            {
                typing = true;
            }
            if (!dropDown.Visible)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                    int row = list.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                    list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, row));
                    break;
                case Keys.Enter:
                    Choose();
                    break;
                case Keys.Escape:
                    dropDown.Close();
                    break;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void Choose()
        {
            int index = HighlightedItemIndex;
            dropDown.Close();
            if (index < 0)
            {
                return;
            }
            if (combo.SelectedIndex == index)
            {
                combo.Text = combo.GetItemText(combo.Items[index]);
            }
            else
            {
                combo.SelectedIndex = index;
            }
            combo.Focus();
            combo.SelectionStart = combo.Text.Length;
        }

        /// <summary>
        /// Draws a row; with HighlightMatches the matched segments are bold.
        /// </summary>
        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            StringMatch match = (StringMatch)list.Items[e.Index];
            bool rtl = list.RightToLeft == RightToLeft.Yes;
            Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : list.ForeColor;
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | (rtl ? TextFormatFlags.RightToLeft : 0);
            if (!HighlightMatches)
            {
                TextRenderer.DrawText(e.Graphics, match.Text, e.Font, e.Bounds, color, flags | (rtl ? TextFormatFlags.Right : 0));
                return;
            }
            using (Font bold = new Font(e.Font, FontStyle.Bold))
            {
                // The segments run in the text's own direction (right to left when it holds
                // Persian or Arabic letters), as one block aligned to the list's reading side.
                bool rtlText = false;
                foreach (char c in match.Text)
                {
                    rtlText |= c >= '\u0590' && c <= '\u08FF';
                }
                int[] widths = new int[match.Segments.Count];
                int total = 0;
                bool matched = match.StartsOnMatch;
                for (int i = 0; i < widths.Length; i++, matched = !matched)
                {
                    widths[i] = TextRenderer.MeasureText(e.Graphics, match.Segments[i], matched ? bold : e.Font, e.Bounds.Size, flags).Width;
                    total += widths[i];
                }
                int x = rtl ? e.Bounds.Right - 2 - total : e.Bounds.Left + 2;
                if (rtlText)
                {
                    x += total;
                }
                matched = match.StartsOnMatch;
                for (int i = 0; i < widths.Length; i++, matched = !matched)
                {
                    Rectangle box = new Rectangle(rtlText ? x - widths[i] : x, e.Bounds.Top, widths[i], e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, match.Segments[i], matched ? bold : e.Font, box, color, flags);
                    x += rtlText ? -widths[i] : widths[i];
                }
            }
        }
    }
}
