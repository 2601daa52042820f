/*
 * Sorts ListView rows by the text of one subitem column, as numbers when both cells parse as
 * doubles and otherwise as strings. UpdateComparer sets the column and direction before a sort,
 * and Compare then uses that state for every pair of rows.
 */
namespace ValdaLor.Code
{
    using System.Collections;
    using System.Windows.Forms;

    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index into each item's SubItems, used for both compared items.
        /// </summary>
        private int column;
        /// <summary>
        /// True for ascending order; Compare negates its result when false.
        /// </summary>
        private bool asc;

        public ListViewItemComparer()
        {
            this.asc = true;
            this.column = 0;
        }

        public ListViewItemComparer(int column)
        {
            this.asc = true;
            this.asc = true;
            this.column = column;
        }

        /// <summary>
        /// Choosing the same column again flips the direction, and a new column starts ascending:
        /// column 2 then 2 gives descending, then 3 gives ascending.
        /// </summary>
        public void UpdateComparer(int column)
        {
            if (this.column == column)
            {
                this.asc = !this.asc;
            }
            else
            {
                this.asc = true;
            }
            this.column = column;
        }

        public int Compare(object x, object y)
        {
            // In ascending order null items sort before non-null ones, and in descending order
            // after them.
            if ((x == null) && (y == null))
            {
                return 0;
            }
            if (x == null)
            {
                return (this.asc ? -1 : 1);
            }
            if (y == null)
            {
                return (this.asc ? 1 : -1);
            }
            string str = ((ListViewItem)x).SubItems[this.column].Text;
            string str2 = ((ListViewItem)y).SubItems[this.column].Text;
            // A trailing minus sign is moved to the front, so "12-" is parsed as -12.
            if ((str.Length > 0) && (str[str.Length - 1] == '-'))
            {
                str = "-" + str.Remove(str.Length - 1);
            }
            if ((str2.Length > 0) && (str2[str2.Length - 1] == '-'))
            {
                str2 = "-" + str2.Remove(str2.Length - 1);
            }
            double num = 0.0;
            double num2 = 0.0;
            // Both cells must parse; if either fails, the unmodified texts are compared as strings
            // below.
            if (double.TryParse(str, out num) && double.TryParse(str2, out num2))
            {
                // The result starts at -1 and is changed only when the values are equal (0) or the
                // first is larger (1).
                int num3 = -1;
                if (num == num2)
                {
                    num3 = 0;
                }
                if (num > num2)
                {
                    num3 = 1;
                }
                return (this.asc ? num3 : (num3 * -1));
            }
            int num4 = string.Compare(((ListViewItem)x).SubItems[this.column].Text, ((ListViewItem)y).SubItems[this.column].Text);
            return (this.asc ? num4 : (num4 * -1));
        }
    }
}
