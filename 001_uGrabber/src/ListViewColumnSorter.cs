using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Sorts ListView items by the text of one column (SortColumn) in the direction Order. Two
    /// numbers compare as numbers, two dates as dates, anything else as text without case.
    /// SortOrder.None keeps the items in their current order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort = 0;
        private SortOrder OrderOfSort = SortOrder.None;

        public ListViewColumnSorter()
        {
        }

        public int SortColumn
        {
            get { return ColumnToSort; }
            set { ColumnToSort = value; }
        }

        public SortOrder Order
        {
            get { return OrderOfSort; }
            set { OrderOfSort = value; }
        }

        public int Compare(object x, object y)
        {
            if (OrderOfSort == SortOrder.None)
                return ((ListViewItem)x).Index.CompareTo(((ListViewItem)y).Index);
            string TextX = GetText((ListViewItem)x);
            string TextY = GetText((ListViewItem)y);
            int Result;
            double NumX, NumY;
            DateTime DateX, DateY;
            if (double.TryParse(TextX, NumberStyles.Float, CultureInfo.CurrentCulture, out NumX) && double.TryParse(TextY, NumberStyles.Float, CultureInfo.CurrentCulture, out NumY))
                Result = NumX.CompareTo(NumY);
            else if (DateTime.TryParse(TextX, out DateX) && DateTime.TryParse(TextY, out DateY))
                Result = DateX.CompareTo(DateY);
            else
                Result = string.Compare(TextX, TextY, StringComparison.CurrentCultureIgnoreCase);
            return OrderOfSort == SortOrder.Ascending ? Result : -Result;
        }

        private string GetText(ListViewItem Item)
        {
            return ColumnToSort < Item.SubItems.Count ? Item.SubItems[ColumnToSort].Text : string.Empty;
        }
    }
}
