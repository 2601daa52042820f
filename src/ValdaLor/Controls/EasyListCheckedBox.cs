using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A checked list with a search box above it. The list shows the items of SetData whose text
    /// contains the search text (all of them for an empty search), in SetData order; an item keeps
    /// its check mark while the search hides it. Clearing TxtSearch therefore brings back the
    /// whole list with its marks, so list index i is item i of SetData again.
    /// </summary>
    public class EasyListCheckedBox : UserControl
    {
        private string[] items = new string[0];
        private bool[] checkedItems = new bool[0];
        private readonly List<int> shown = new List<int>();
        private bool filling;

        public EasyListCheckedBox()
        {
            TxtSearch = new TextBox { Dock = DockStyle.Top };
            CheckedList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            Controls.Add(CheckedList);
            Controls.Add(TxtSearch);
            TxtSearch.TextChanged += (sender, e) => Fill();
            CheckedList.ItemCheck += (sender, e) =>
            {
                if (!filling)
                {
                    checkedItems[shown[e.Index]] = e.NewValue == CheckState.Checked;
                }
            };
            Size = new Size(200, 150);
        }

        public TextBox TxtSearch { get; private set; }

        public CheckedListBox CheckedList { get; private set; }

        /// <summary>
        /// Replaces the items; none is checked.
        /// </summary>
        public void SetData(string[] data)
        {
            items = data ?? new string[0];
            checkedItems = new bool[items.Length];
            Fill();
        }

        private void Fill()
        {
            string search = TxtSearch.Text.Trim();
            filling = true;
            CheckedList.BeginUpdate();
            CheckedList.Items.Clear();
            shown.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                if (search == "" || (items[i] ?? "").IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    shown.Add(i);
                    CheckedList.Items.Add(items[i], checkedItems[i]);
                }
            }
            CheckedList.EndUpdate();
            filling = false;
        }
    }
}
