/*
 * Fills the read-only product ID from Licensing and, for a copy already registered, the licensee's
 * name and a status line. Register validates the fields and tries the trimmed name and key against
 * the licence file. On success it updates Licensing's state and closes with OK; otherwise it shows
 * a status message and stays open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ErrorHandler;
using SmartControls;

namespace ProductRegistration
{
	/// <summary>
	/// Takes the name and licence key for this copy's ProductID; the product is registered only
	/// when the key matches, and the link opens the page where keys are had.
	/// </summary>
	public class RegisterProduct : SmartForm
	{
		readonly string _registerUrl;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label lblStatus;
		private TextBox tbProductID;
		private SmartField tbName;
		private SmartField tbKey;
		private LinkLabel llRegister;
		private SmartButton btnRegister;
		private SmartButton btnCancel;

		public RegisterProduct(string registerUrl)
		{
			InitializeComponent();
			_registerUrl = registerUrl;
			tbProductID.Text = Licensing.ProductID;
			if (Licensing.Registered)
			{
				tbName.Text = Licensing.LicensedTo;
				lblStatus.Text = "This copy is registered.";
			}
			ProcessAndAssignControlActions();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			if (!ValidateControls())
			{
				new ErrorDialog("Registration", Icon);
				return;
			}
			// The licence held before this attempt is kept so it can be given back to the file if
			// the new key is refused.
			LicenseFile file = Licensing.LicenseFile;
			License previous = file.GetLicense();
			License license = new License(Licensing.ProductID, Licensing.ProductName, tbName.Text.Trim());
			license.LicenseKey = tbKey.Text.Trim();
			file.UpdateRecord(license, false);
			// SaveRecords runs only after IncludesValidLicense returns true, so a refused key is
			// never saved.
			if (file.IncludesValidLicense() && file.SaveRecords())
			{
				Licensing.Registered = true;
				Licensing.LicensedTo = license.FullName;
				Licensing.ProductLicense = license;
				lblStatus.Text = "Thank you for registering.";
				DialogResult = DialogResult.OK;
			}
			else
			{
				if (previous != null)
					file.UpdateRecord(previous, false);
				lblStatus.Text = "The licence key is not valid for this name and product ID.";
			}
		}

		private void llRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(_registerUrl);
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			lblStatus = new Label();
			tbProductID = new TextBox();
			tbName = new SmartField();
			tbKey = new SmartField();
			llRegister = new LinkLabel();
			btnRegister = new SmartButton();
			btnCancel = new SmartButton();
			SuspendLayout();
			// label1
			label1.Location = new Point(12, 15);
			label1.Name = "label1";
			label1.Size = new Size(90, 20);
			label1.Text = "Product ID";
			// tbProductID
			tbProductID.Location = new Point(108, 12);
			tbProductID.Name = "tbProductID";
			tbProductID.ReadOnly = true;
			tbProductID.Size = new Size(250, 25);
			tbProductID.TabStop = false;
			// label2
			label2.Location = new Point(12, 47);
			label2.Name = "label2";
			label2.Size = new Size(90, 20);
			label2.Text = "Name";
			// tbName
			tbName.Descriptor = "Name";
			tbName.Location = new Point(108, 44);
			tbName.MaxLength = 64;
			tbName.Name = "tbName";
			tbName.Required = true;
			tbName.Size = new Size(250, 25);
			tbName.TabIndex = 1;
			// label3
			label3.Location = new Point(12, 79);
			label3.Name = "label3";
			label3.Size = new Size(90, 20);
			label3.Text = "Licence Key";
			// tbKey
			tbKey.Descriptor = "Licence Key";
			tbKey.Location = new Point(108, 76);
			tbKey.MaxLength = 20;
			tbKey.Name = "tbKey";
			tbKey.Required = true;
			tbKey.Size = new Size(250, 25);
			tbKey.TabIndex = 2;
			// lblStatus
			lblStatus.Location = new Point(12, 108);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(346, 36);
			// llRegister
			llRegister.Location = new Point(12, 150);
			llRegister.Name = "llRegister";
			llRegister.Size = new Size(150, 20);
			llRegister.TabIndex = 5;
			llRegister.Text = "Get a licence key";
			llRegister.LinkClicked += llRegister_LinkClicked;
			// btnCancel
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(188, 146);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(80, 30);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Cancel";
			// btnRegister
			btnRegister.Location = new Point(278, 146);
			btnRegister.Name = "btnRegister";
			btnRegister.Size = new Size(80, 30);
			btnRegister.TabIndex = 3;
			btnRegister.Text = "Register";
			btnRegister.Click += btnRegister_Click;
			// RegisterProduct
			AcceptButton = btnRegister;
			CancelButton = btnCancel;
			ClientSize = new Size(370, 186);
			Controls.Add(label1);
			Controls.Add(tbProductID);
			Controls.Add(label2);
			Controls.Add(tbName);
			Controls.Add(label3);
			Controls.Add(tbKey);
			Controls.Add(lblStatus);
			Controls.Add(llRegister);
			Controls.Add(btnCancel);
			Controls.Add(btnRegister);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RegisterProduct";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Register";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
