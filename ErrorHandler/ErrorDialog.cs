/*
 * Constructing the dialog both shows it modally and takes all messages gathered in MessageHandler,
 * leaving it empty, so callers only need new ErrorDialog(title, icon).
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ErrorHandler
{
	/// <summary>
	/// Shows the gathered error messages in a modal dialog under the given title.
	/// </summary>
	public class ErrorDialog : Form
	{
		private TextBox tbMessage;
		private Button btnOK;

		public ErrorDialog(string title, Icon icon)
		{
			InitializeComponent();
			TopMost = Application.OpenForms.Cast<Form>().Any(form => form.TopMost);
			Text = title;
			if (icon != null)
				Icon = icon;
			tbMessage.Text = MessageHandler.GetErrorMessage();
			ShowDialog();
		}

		private void InitializeComponent()
		{
			tbMessage = new TextBox();
			btnOK = new Button();
			SuspendLayout();
			// tbMessage
			tbMessage.Location = new Point(12, 12);
			tbMessage.Multiline = true;
			tbMessage.Name = "tbMessage";
			tbMessage.ReadOnly = true;
			tbMessage.ScrollBars = ScrollBars.Vertical;
			tbMessage.Size = new Size(360, 100);
			tbMessage.TabStop = false;
			// btnOK
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(297, 120);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 28);
			btnOK.Text = "OK";
			// ErrorDialog
			AcceptButton = btnOK;
			CancelButton = btnOK;
			ClientSize = new Size(384, 156);
			Controls.Add(tbMessage);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ErrorDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
