/*
 * Tests the smart controls on their own. A form's validation collects the errors of every field,
 * including fields nested inside containers, and marks failing fields by colour. A field applies
 * both length and pattern rules, and the list sorter orders columns as numbers or text according
 * to DataTypes.
 */
using System.Drawing;
using System.Windows.Forms;
using ErrorHandler;
using SmartControls;
using Xunit;

namespace Tests
{
	public class SmartControlsTests
	{
		[Fact]
		public void ValidateControlsGathersEveryErrorOnTheForm()
		{
			var name = new SmartField { Descriptor = "Name", Required = true };
			// 50 lies outside 1 to 10, so Age fails.
			var age = new SmartIntegerField { Descriptor = "Age", MinValue = 1, MaxValue = 10, Text = "50" };
			var panel = new Panel();
			// Age sits inside a panel, so validation has to reach nested controls.
			panel.Controls.Add(age);
			using (var form = new SmartForm())
			{
				form.Controls.Add(name);
				form.Controls.Add(panel);
				MessageHandler.GetErrorMessage();

				Assert.False(form.ValidateControls());
				string errors = MessageHandler.GetErrorMessage();
				Assert.Contains("Name", errors);
				Assert.Contains("Age", errors);
				// A failing field's back colour differs from its container's, which is how the
				// field is marked.
				Assert.NotEqual(name.BackColor, age.Parent.BackColor);

				name.Text = "Ann";
				age.Text = "5";
				Assert.True(form.ValidateControls());
				Assert.Equal("", MessageHandler.GetErrorMessage());
			}
		}

		[Fact]
		public void SmartFieldLengthAndPattern()
		{
			var field = new SmartField { MinLength = 3, RegexPattern = "^[a-z]+$" };
			// Empty text passes despite MinLength 3, because the field is not required.
			Assert.True(field.ValidateSC());
			field.Text = "ab";
			Assert.False(field.ValidateSC());
			field.Text = "abc";
			Assert.True(field.ValidateSC());
			field.Text = "abc1";
			Assert.False(field.ValidateSC());
		}

		[Fact]
		public void SorterOrdersNumbersAndTextBothWays()
		{
			var list = new SmartListView();
			Assert.NotEqual(System.IntPtr.Zero, list.Handle);
			list.Columns.Add("Key");
			list.Columns.Add("Name");
			// From the results below, type 1 sorts column 0 as numbers and type 0 sorts column 1
			// as text. As strings, "10,100,9" would come first instead of "9,10,100".
			list.Sorter.DataTypes = new[] { 1, 0 };
			foreach (var cells in new[] { new[] { "10", "b" }, new[] { "9", "C" }, new[] { "100", "a" } })
				list.Items.Add(list.GenerateLVI(cells));

			string Column(int col) => string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ListViewItem>(list.Items), i => i.SubItems[col].Text));
			void SortBy(int col, SortOrder order)
			{
				list.Sorter.SortingColumn = col;
				list.Sorter.Order = order;
				list.Sort();
			}
			SortBy(0, SortOrder.Ascending);
			Assert.Equal("9,10,100", Column(0));
			SortBy(0, SortOrder.Descending);
			Assert.Equal("100,10,9", Column(0));
			SortBy(1, SortOrder.Ascending);
			// "a,b,C" shows that text sorting ignores case; an ordinal sort would put "C" first.
			Assert.Equal("a,b,C", Column(1));
			SortBy(1, SortOrder.Descending);
			Assert.Equal("C,b,a", Column(1));
			// With no item selected, the key is -1.
			Assert.Equal(-1, list.GetSelectedItemKey());
		}
	}
}
