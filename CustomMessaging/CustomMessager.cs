/*
 * Builds a small modal dialog whose button captions and results depend on the category, and shows
 * it through the static ShowMessage, which disposes the form once ShowDialog returns. YesNo
 * returns Yes or No; Notice hides the second button and returns OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CustomMessaging
{
	public enum MessageCategory { YesNo, Notice }

	/// <summary>
	/// A modal message with Yes/No or OK buttons under the caller's window icon.
	/// </summary>
	public class CustomMessager : Form
	{
		private Label lblMessage;
		private Button btnFirst;
		private Button btnSecond;

		CustomMessager(MessageCategory category, string title, string message, Icon icon)
		{
			InitializeComponent();
			// Stays above other windows whenever any open form is topmost, so the message is not
			// hidden behind it.
			TopMost = Application.OpenForms.Cast<Form>().Any(form => form.TopMost);
			Text = title;
			lblMessage.Text = message;
			if (icon != null)
				Icon = icon;
			if (category == MessageCategory.YesNo)
			{
				btnFirst.Text = "Yes";
				btnFirst.DialogResult = DialogResult.Yes;
				btnSecond.Text = "No";
				btnSecond.DialogResult = DialogResult.No;
				CancelButton = btnSecond;
			}
			else
			{
				btnSecond.Visible = false;
				CancelButton = btnFirst;
			}
		}

		public static DialogResult ShowMessage(MessageCategory category, string title, string message, Icon icon)
		{
			using (CustomMessager messager = new CustomMessager(category, title, message, icon))
				return messager.ShowDialog();
		}

		private void InitializeComponent()
		{
			lblMessage = new Label();
			btnFirst = new Button();
			btnSecond = new Button();
			SuspendLayout();
			// lblMessage
			lblMessage.Location = new Point(12, 12);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(360, 70);
			// btnFirst
			btnFirst.DialogResult = DialogResult.OK;
			btnFirst.Location = new Point(216, 88);
			btnFirst.Name = "btnFirst";
			btnFirst.Size = new Size(75, 28);
			btnFirst.Text = "OK";
			// btnSecond
			btnSecond.Location = new Point(297, 88);
			btnSecond.Name = "btnSecond";
			btnSecond.Size = new Size(75, 28);
			// CustomMessager
			AcceptButton = btnFirst;
			ClientSize = new Size(384, 124);
			Controls.Add(lblMessage);
			Controls.Add(btnFirst);
			Controls.Add(btnSecond);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CustomMessager";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
	}
}
