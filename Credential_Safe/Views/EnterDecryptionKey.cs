/*
 * Asks for a decryption key in a masked field. On OK it stores the SHA-256 hash of the typed text
 * from Cryptographer in Key, never the text itself. Key is set only when input passes validation,
 * and setting OK then ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ErrorHandler;
using Security;
using SmartControls;
namespace Credential_Safe.Views {
    public class EnterDecryptionKey : SmartForm {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private SmartField pwField;
        private ToolTip toolTip1;
        private SmartButton btnOK;
        private SmartButton btnCancel;
        public string Key { get; set; }
		public EnterDecryptionKey() {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            ProcessAndAssignControlActions();
            pwField.Select();
        }
        private void btnCancel_Click_1(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnOK_Click_1(object sender, EventArgs e) {
            // When validation fails, an error dialog is shown, the form stays open and Key keeps
            // its previous value.
            if (!ValidateControls()) {
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            Key = Cryptographer.SHA256HashPassPhrase(pwField.Text);
            // Setting DialogResult on a modally shown form closes it once this handler returns, so
            // no Close call is needed here.
            DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            label1 = new Label();
            pwField = new SmartField();
            toolTip1 = new ToolTip(components);
            btnOK = new SmartButton();
            btnCancel = new SmartButton();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(13, 6);
            label1.Name = "label1";
            label1.Size = new Size(230, 17);
            label1.TabIndex = 0;
            label1.Text = "Please provide the Authentication Key.";
            // pwField
            pwField.Descriptor = "Decryption Key";
            pwField.InvalidColor = Color.Empty;
            pwField.Location = new Point(13, 27);
            pwField.MaxLength = 32;
            pwField.MinLength = 0;
            pwField.Name = "pwField";
            pwField.PasswordChar = '*';
            pwField.RegexPattern = null;
            pwField.Required = false;
            pwField.Resizeable = false;
            pwField.Size = new Size(280, 25);
            pwField.TabIndex = 1;
            toolTip1.SetToolTip(pwField, "Enter in your decryption key.");
            pwField.ToolTipText = null;
            pwField.XSizePercentage = 0D;
            pwField.YSizePercentage = 0D;
            // btnOK
            btnOK.BackgroundImageLayout = ImageLayout.Zoom;
            btnOK.BGImageColor = null;
            btnOK.BGImageGray = null;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = Properties.Resources.Apply_32x32;
            btnOK.ImageAlign = ContentAlignment.MiddleRight;
            btnOK.Location = new Point(174, 58);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 38);
            btnOK.TabIndex = 18;
            btnOK.Text = "OK";
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(btnOK, "Save Changes");
            btnOK.ToolTipText = null;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click_1;
            // btnCancel
            btnCancel.BackgroundImageLayout = ImageLayout.Zoom;
            btnCancel.BGImageColor = null;
            btnCancel.BGImageGray = null;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Image = Properties.Resources.Delete_32x32;
            btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            btnCancel.Location = new Point(43, 58);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 38);
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Cancel";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(btnCancel, "OK");
            btnCancel.ToolTipText = null;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click_1;
            // EnterDecryptionKey
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(305, 101);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(pwField);
            Controls.Add(label1);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterDecryptionKey";
            Text = "Enter Key";
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(pwField, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(btnOK, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
