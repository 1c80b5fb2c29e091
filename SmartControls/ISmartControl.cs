using System;

namespace SmartControls
{
	/// <summary>
	/// A control that checks its own input for a SmartForm.
	/// </summary>
	public interface ISmartControl
	{
		bool ValidateSC();
		string GetValidationError();
		void MarkInvalid();
		void ShowToolTip(object sender, EventArgs e);
	}
}
