/*
 * Orders ListView rows by one column's text, trying numbers, then dates, then culture-aware text,
 * and flips the sign for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace H3.GUI
{
    // Compares two ListViewItems by the text of one column: as numbers or dates
    // where both texts are one, else as text.
    public class ListViewItemComparer : IComparer
    {
        private int _column;
        private SortOrder _order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            _column = column;
            _order = order;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[_column].Text;
            string b = ((ListViewItem)y).SubItems[_column].Text;
            double numberA, numberB;
            DateTime dateA, dateB;
            int result;

            // Both texts must parse for a typed comparison: "9" and "10" sort as 9 before 10,
            // where text order would put "10" first, while "5" against "abc" falls back to text.
            if (double.TryParse(a, out numberA) && double.TryParse(b, out numberB))
                result = numberA.CompareTo(numberB);
            else if (DateTime.TryParse(a, out dateA) && DateTime.TryParse(b, out dateB))
                result = dateA.CompareTo(dateB);
            else
                result = string.Compare(a, b, StringComparison.CurrentCulture);

            return _order == SortOrder.Descending ? -result : result;
        }
    }
}
