using System;
using System.Drawing;
using System.Windows.Forms;
using CustomMessaging;
using ErrorHandler;

namespace SmartControls
{
	/// <summary>
	/// A form that validates its smart controls and asks before unsaved changes are dropped.
	/// </summary>
	public class SmartForm : Form
	{
		protected string _originalText = "";
		protected bool _saved;

		/// <summary>
		/// Joins the tooltips of the smart controls to their hover and follows the shared
		/// TopMost setting.
		/// </summary>
		public void ProcessAndAssignControlActions()
		{
			TopMost = SmartFormManager.TopMost;
			foreach (Control c in AllControls(this))
			{
				if (c is ISmartControl)
					c.MouseHover += ((ISmartControl)c).ShowToolTip;
			}
		}

		/// <summary>
		/// Asks every smart control on the form, children included; each error goes to the
		/// MessageHandler and its control is marked.
		/// </summary>
		public bool ValidateControls()
		{
			bool valid = true;
			foreach (Control c in AllControls(this))
			{
				ISmartControl sc = c as ISmartControl;
				if (sc != null && !sc.ValidateSC())
				{
					string error = sc.GetValidationError();
					if (error != "")
						MessageHandler.AppendToErrorMessage(error);
					sc.MarkInvalid();
					valid = false;
				}
			}
			return valid;
		}

		/// <summary>
		/// The state of the form's inputs, to tell whether anything changed.
		/// </summary>
		public virtual string GetText()
		{
			string text = "";
			foreach (Control c in AllControls(this))
			{
				if (c is TextBoxBase)
					text += c.Text + "\n";
				else if (c is CheckBox)
					text += ((CheckBox)c).Checked + "\n";
				else if (c is RadioButton)
					text += ((RadioButton)c).Checked + "\n";
			}
			return text;
		}

		/// <summary>
		/// Closing with OK hands the changes to the caller, so only other closings ask.
		/// </summary>
		public void CheckUnsaved(object sender, FormClosingEventArgs e)
		{
			if (!_saved && DialogResult != DialogResult.OK && GetText() != _originalText)
				e.Cancel = CustomMessager.ShowMessage(MessageCategory.YesNo, "Unsaved Changes", "Your changes have not been saved. Do you want to close without saving them?", Icon) != DialogResult.Yes;
		}

		public void RelocateCenterParent(Form parent)
		{
			StartPosition = FormStartPosition.Manual;
			Location = new Point(parent.Left + (parent.Width - Width) / 2, parent.Top + (parent.Height - Height) / 2);
		}

		public virtual void InactivityNotification()
		{ }

		static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in AllControls(c))
					yield return child;
			}
		}
	}
}
