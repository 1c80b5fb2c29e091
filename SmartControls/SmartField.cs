/*
 * Checks a text box's input on request: ValidateSC decides whether it passes, GetValidationError
 * words the failure, and MarkInvalid tints the box until the next edit. SmartIntegerField adds a
 * whole-number range check after the base rules and keeps the base messages for the failures those
 * rules catch.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SmartControls
{
	/// <summary>
	/// A text box that checks that required text is there, long enough and of the right form.
	/// </summary>
	public class SmartField : TextBox, ISmartControl
	{
		readonly ToolTip _toolTip = new ToolTip();
		Color _normalColor;

		public string Descriptor { get; set; }
		public Color InvalidColor { get; set; }
		public int MinLength { get; set; }
		public bool Required { get; set; }
		public bool Resizeable { get; set; }
		public string ToolTipText { get; set; }
		public double XSizePercentage { get; set; }
		public double YSizePercentage { get; set; }
		public string RegexPattern { get; set; }

		public SmartField()
		{
			_normalColor = BackColor;
			// Any edit clears the mark left by MarkInvalid and puts back the colour read here in
			// the constructor.
			TextChanged += (s, e) => BackColor = _normalColor;
		}

		public virtual bool ValidateSC()
		{
			if (Text == "")
				return !Required;
			return Text.Length >= MinLength && (string.IsNullOrEmpty(RegexPattern) || Regex.IsMatch(Text, RegexPattern));
		}

		public virtual string GetValidationError()
		{
			if (Text == "")
				return Descriptor + " is required.";
			if (Text.Length < MinLength)
				return Descriptor + " needs at least " + MinLength + " characters.";
			return Descriptor + " is not in the expected format.";
		}

		public void MarkInvalid()
		{
			// An unset InvalidColor is Color.Empty, which falls back to MistyRose.
			BackColor = InvalidColor.IsEmpty ? Color.MistyRose : InvalidColor;
		}

		public void ShowToolTip(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(ToolTipText))
				_toolTip.Show(ToolTipText, this, 0, Height, 3000);
		}
	}

	/// <summary>
	/// A smart field that takes a whole number from MinValue to MaxValue.
	/// </summary>
	public class SmartIntegerField : SmartField
	{
		public int MinValue { get; set; }
		public int MaxValue { get; set; }

		public override bool ValidateSC()
		{
			int value;
			// Example with MinValue 1 and MaxValue 10: "12" parses but is over 10, so it fails;
			// empty text is left to the base Required rule.
			return base.ValidateSC() && (Text == "" || (int.TryParse(Text, out value) && value >= MinValue && value <= MaxValue));
		}

		public override string GetValidationError()
		{
			// When the base rules pass, the failure can only be the number or its range.
			return base.ValidateSC() ? Descriptor + " must be a whole number from " + MinValue + " to " + MaxValue + "." : base.GetValidationError();
		}
	}
}
