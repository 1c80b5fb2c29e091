using System;
using System.Collections;
using System.Windows.Forms;

namespace SmartControls
{
	/// <summary>
	/// Orders list view rows by one column; DataTypes gives each column's kind
	/// (1 sorts as a number, anything else as text).
	/// </summary>
	public class LVISorter : IComparer
	{
		public int[] DataTypes { get; set; }
		public SortOrder Order { get; set; }
		public int SortingColumn { get; set; }

		public int Compare(object x, object y)
		{
			if (Order == SortOrder.None)
				return 0;
			string a = Cell((ListViewItem)x), b = Cell((ListViewItem)y);
			int result;
			double da, db;
			if (DataTypes != null && SortingColumn < DataTypes.Length && DataTypes[SortingColumn] == 1 && double.TryParse(a, out da) && double.TryParse(b, out db))
				result = da.CompareTo(db);
			else
				result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
			return Order == SortOrder.Descending ? -result : result;
		}

		string Cell(ListViewItem item)
		{
			return SortingColumn < item.SubItems.Count ? item.SubItems[SortingColumn].Text : "";
		}
	}
}
