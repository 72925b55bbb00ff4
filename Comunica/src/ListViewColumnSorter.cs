using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Comunica
{
    /// <summary>
    /// Compares two ListView items by the text of the column SortColumn, as text or as a pt-BR
    /// date (dd/MM/yyyy HH:mm), in the direction Order. SortOrder.None leaves the order as it is.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public enum ColumnDataType
        {
            LCString,
            LCDate
        }

        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private ColumnDataType DataTypeOfSort;
        private CaseInsensitiveComparer ObjectCompare;
        private static readonly CultureInfo culturaBR = new CultureInfo("pt-BR");

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            DataTypeOfSort = ColumnDataType.LCString;
            ObjectCompare = new CaseInsensitiveComparer(culturaBR);
        }

        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            if (OrderOfSort == SortOrder.None)
                return 0;

            // An item is sorted on Add, before its subitems: a column it doesn't have yet is empty text.
            string textoX = ColumnToSort < itemX.SubItems.Count ? itemX.SubItems[ColumnToSort].Text : "";
            string textoY = ColumnToSort < itemY.SubItems.Count ? itemY.SubItems[ColumnToSort].Text : "";

            DateTime dataX, dataY;
            // A text that is not a date falls back to the text comparison.
            if (DataTypeOfSort == ColumnDataType.LCDate
                && DateTime.TryParse(textoX, culturaBR, DateTimeStyles.None, out dataX)
                && DateTime.TryParse(textoY, culturaBR, DateTimeStyles.None, out dataY))
            {
                compareResult = DateTime.Compare(dataX, dataY);
            }
            else
            {
                compareResult = ObjectCompare.Compare(textoX, textoY);
            }

            if (OrderOfSort == SortOrder.Ascending)
                return compareResult;

            return (-compareResult);
        }

        public int SortColumn
        {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }

        public SortOrder Order
        {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }

        public ColumnDataType SortDataType
        {
            set { DataTypeOfSort = value; }
            get { return DataTypeOfSort; }
        }
    }
}
