/*
 * Shows rows in a list view that draws its own header and cells in Details view and sorts when a
 * column is clicked. One LVISorter serves as both Sorter and the list view's ListViewItemSorter,
 * so SortByColumn changes that sorter's column and order and then calls Sort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SmartControls
{
	/// <summary>
	/// An owner-drawn list view with coloured header and rows that sorts by the clicked column.
	/// The first cell of each row holds the row's key.
	/// </summary>
	public class SmartListView : ListView
	{
		LVISorter _sorter;
		readonly ToolTip _toolTip = new ToolTip();
		string _toolTipText;

		public bool AtLeastOneItemRequired { get; set; }
		public Color ColumnHeaderColor { get; set; }
		public int[] ColumnSizes { get; set; }
		public Color EvenRowColor { get; set; }
		public Color OddRowColor { get; set; }
		public string FieldDescriptor { get; set; }
		public Color InvalidColor { get; set; }
		public bool SelectionRequired { get; set; }
		public bool SortOnAdd { get; set; }
		public bool UniqueKeys { get; set; }

		public string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				_toolTipText = value;
				_toolTip.SetToolTip(this, value);
			}
		}

		public LVISorter Sorter
		{
			get { return _sorter; }
			set
			{
				// Both references point to the same sorter, so changes made through Sorter apply
				// to the next Sort.
				_sorter = value;
				ListViewItemSorter = value;
			}
		}

		public SmartListView()
		{
			Sorter = new LVISorter();
			OwnerDraw = true;
			DrawColumnHeader += DrawHeader;
			// In Details view DrawCell paints the rows; other views use the default drawing.
			DrawItem += (s, e) => e.DrawDefault = View != View.Details;
			DrawSubItem += DrawCell;
			ColumnClick += SortByColumn;
		}

		public ListViewItem GenerateLVI(string[] cells)
		{
			return new ListViewItem(cells);
		}

		public void AddLVIs(List<ListViewItem> items)
		{
			Items.AddRange(items.ToArray());
			if (SortOnAdd)
				Sort();
		}

		/// <summary>
		/// The key in the first cell of the selected row, or -1 when none is selected.
		/// </summary>
		public int GetSelectedItemKey()
		{
			int key;
			// Returns -1 also when the first cell does not parse as an integer.
			return SelectedItems.Count > 0 && int.TryParse(SelectedItems[0].Text, out key) ? key : -1;
		}

		public string GetText()
		{
			string text = "";
			foreach (ListViewItem item in Items)
				foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
					text += cell.Text + "\t";
			return text;
		}

		void SortByColumn(object sender, ColumnClickEventArgs e)
		{
			// Only a second click on the column already sorted ascending turns to descending;
			// every other click sorts ascending. Example: column 2 clicked three times gives
			// ascending, descending, ascending.
			Sorter.Order = e.Column == Sorter.SortingColumn && Sorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			Sorter.SortingColumn = e.Column;
			Sort();
		}

		void DrawHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			using (Brush back = new SolidBrush(ColumnHeaderColor.IsEmpty ? SystemColors.Control : ColumnHeaderColor))
				e.Graphics.FillRectangle(back, e.Bounds);
			// Width and height less one keep the right and bottom edges inside the header's
			// bounds.
			e.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
			TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		void DrawCell(object sender, DrawListViewSubItemEventArgs e)
		{
			// Rows with an odd index use OddRowColor, so the first row, index 0, takes
			// EvenRowColor; an unset colour falls back to the list's BackColor.
			Color back = e.Item.Selected ? SystemColors.Highlight : e.ItemIndex % 2 == 1 ? OddRowColor : EvenRowColor;
			using (Brush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
				e.Graphics.FillRectangle(brush, e.Bounds);
			Color fore = e.Item.Selected ? SystemColors.HighlightText : ForeColor;
			TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
