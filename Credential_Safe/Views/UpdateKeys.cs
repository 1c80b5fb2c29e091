/*
 * Collects a new authentication key, typed twice, and closes with OK after filling
 * CryptographicKeys. When the box is ticked, it also gets an image-sequence key from a nested
 * SequenceForm. Validation runs through the SmartForm's ValidateControls before the two entries
 * are compared. Any failure is reported through the shared MessageHandler and an ErrorDialog, and
 * the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ErrorHandler;
using ImageSequence;
using Security;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Takes a new key, typed twice, and optionally an image sequence as a second key.
    /// CryptographicKeys holds the key's SHA-256 hash, then the sequence key if one was chosen.
    /// </summary>
    public class UpdateKeys : SmartForm {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private SmartField pwField;
        private SmartField pwConfirmField;
        private CheckBox cbSequence;
        private SmartButton btnOK;
        private SmartButton btnCancel;
        public string[] CryptographicKeys { get; set; }
        public UpdateKeys() {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            ProcessAndAssignControlActions();
            pwField.Select();
        }
        private void btnOK_Click(object sender, EventArgs e) {
            bool valid = ValidateControls();
            // The match check runs only when the fields already passed validation, so a mismatch
            // is reported only once both fields are otherwise valid.
            if (valid && pwField.Text != pwConfirmField.Text) {
                MessageHandler.AppendToErrorMessage("The two keys do not match.");
                pwConfirmField.MarkInvalid();
                valid = false;
            }
            if (!valid) {
                // ErrorDialog shows itself modally from its constructor and empties the gathered
                // messages; returning keeps this dialog open for another try.
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            string key = Cryptographer.SHA256HashPassPhrase(pwField.Text);
            if (cbSequence.Checked) {
                using (SequenceForm sf = new SequenceForm()) {
                    // Cancelling the sequence leaves this dialog open.
                    if (sf.ShowDialog() != DialogResult.OK) return;
                    CryptographicKeys = new string[] { key, sf.SequenceKey };
                }
            } else {
                CryptographicKeys = new string[] { key };
            }
            // btnOK carries no DialogResult of its own, so the form closes only here, after
            // CryptographicKeys has one or two entries.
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
            label2 = new Label();
            pwField = new SmartField();
            pwConfirmField = new SmartField();
            cbSequence = new CheckBox();
            btnOK = new SmartButton();
            btnCancel = new SmartButton();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(13, 6);
            label1.Name = "label1";
            label1.Text = "New Authentication Key";
            // pwField
            pwField.Descriptor = "Key";
            pwField.Location = new Point(13, 27);
            pwField.MaxLength = 32;
            pwField.Name = "pwField";
            pwField.PasswordChar = '*';
            pwField.Required = true;
            pwField.Size = new Size(280, 25);
            pwField.TabIndex = 1;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(13, 58);
            label2.Name = "label2";
            label2.Text = "Confirm Key";
            // pwConfirmField
            pwConfirmField.Descriptor = "Confirm Key";
            pwConfirmField.Location = new Point(13, 79);
            pwConfirmField.MaxLength = 32;
            pwConfirmField.Name = "pwConfirmField";
            pwConfirmField.PasswordChar = '*';
            pwConfirmField.Required = true;
            pwConfirmField.Size = new Size(280, 25);
            pwConfirmField.TabIndex = 2;
            // cbSequence
            cbSequence.AutoSize = true;
            cbSequence.Location = new Point(13, 112);
            cbSequence.Name = "cbSequence";
            cbSequence.TabIndex = 3;
            cbSequence.Text = "Add an image sequence as a second key";
            // btnOK
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = Properties.Resources.Apply_32x32;
            btnOK.ImageAlign = ContentAlignment.MiddleRight;
            btnOK.Location = new Point(174, 142);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 38);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOK.Click += btnOK_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Image = Properties.Resources.Delete_32x32;
            btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            btnCancel.Location = new Point(43, 142);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 38);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // UpdateKeys
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(305, 188);
            Controls.Add(label1);
            Controls.Add(pwField);
            Controls.Add(label2);
            Controls.Add(pwConfirmField);
            Controls.Add(cbSequence);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdateKeys";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Authentication Keys";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
