/*
 * A form that shows one credential's six text fields and saves them back into the credential file.
 * The constructor copies the record into the fields and locks them when the form is read-only. The
 * Questions button takes an edited question set from ViewQuestions only when that dialog returns
 * OK. Apply validates the fields, writes them and the question set onto the same Credential
 * object, saves it through the file and refreshes the Dashboard lists.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Credential_Safe.Models;
using ErrorHandler;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Adds, edits or views a credential and its challenge questions; a save goes straight into
    /// the credential file.
    /// </summary>
    public class AECredential : SmartForm {
        private Credential _credential;
        private CredentialFile _credentialFile;
        /// <summary>
        /// Starts as the credential's own container and is replaced only when the questions dialog
        /// returns OK; it reaches the credential only on Apply.
        /// </summary>
        private QuestionContainer _questions;
        private bool _readOnly;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private SmartField tbDescriptor;
        private SmartField tbUserName;
        private SmartField tbPassword;
        private CheckBox cbShowPassword;
        private SmartField tbURL;
        private SmartField tbEmail;
        private SmartField tbNotes;
        private SmartButton btnQuestions;
        private SmartButton btnApply;
        private SmartButton btnCancel;
        public AECredential(Credential credential, bool readOnly, CredentialFile credentialFile) {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            _credential = credential;
            _credentialFile = credentialFile;
            _readOnly = readOnly;
            _questions = credential.Questions;
            tbDescriptor.Text = credential.Descriptor;
            tbUserName.Text = credential.UserName;
            tbPassword.Text = credential.Password;
            tbURL.Text = credential.URL;
            tbEmail.Text = credential.Email;
            tbNotes.Text = credential.Notes;
            foreach (SmartField field in new SmartField[] { tbDescriptor, tbUserName, tbPassword, tbURL, tbEmail, tbNotes })
                field.ReadOnly = readOnly;
            btnApply.Visible = !readOnly;
            // A key already in the file with readOnly false gives Edit Credential, and a key not
            // yet in the file gives Add Credential; readOnly wins over both.
            Text = readOnly ? "View Credential" : credentialFile.ContainsKey(credential.RecordKey) ? "Edit Credential" : "Add Credential";
            ProcessAndAssignControlActions();
            FormClosing += CheckUnsaved;
            // Taken last, after every field and the questions are loaded, so the snapshot holds
            // the record as it was opened.
            _originalText = GetText();
        }
        /// <summary>
        /// The fields and questions; the Show box only changes how the password is displayed.
        /// </summary>
        public override string GetText() {
            // The order follows the Controls collection, so the six fields come in AddRange order;
            // each question adds one line of key, question and answer run together.
            return string.Join("\n", Controls.OfType<SmartField>().Select(field => field.Text).Concat(_questions.Questions.Values.Select(q => q.RecordKey + q.Question + q.Answer)));
        }
        private void cbShowPassword_CheckedChanged(object sender, EventArgs e) {
            // The value '\0' turns masking off and shows the plain text.
            tbPassword.PasswordChar = cbShowPassword.Checked ? '\0' : '*';
        }
        private void btnQuestions_Click(object sender, EventArgs e) {
            using (ViewQuestions vq = new ViewQuestions(_questions, _readOnly, this)) {
                if (vq.ShowDialog() == DialogResult.OK) _questions = vq.QuestionContainer;
            }
        }
        private void btnApply_Click(object sender, EventArgs e) {
            if (!ValidateControls()) {
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            _credential.Descriptor = tbDescriptor.Text;
            _credential.UserName = tbUserName.Text;
            _credential.Password = tbPassword.Text;
            _credential.URL = tbURL.Text;
            _credential.Email = tbEmail.Text;
            _credential.Notes = tbNotes.Text;
            _credential.Questions = _questions;
            if (!_credentialFile.UpdateRecord(_credential, true)) {
                new ErrorDialog("Credential Not Saved", Dashboard.programIcon);
                return;
            }
            if (_credentialFile.Dashboard != null) _credentialFile.Dashboard.UpdateLists(null, null);
            // This is set before DialogResult because setting DialogResult closes the modal form
            // and raises FormClosing, where CheckUnsaved is hooked.
            _saved = true;
            DialogResult = DialogResult.OK;
        }
        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            tbDescriptor = new SmartField();
            tbUserName = new SmartField();
            tbPassword = new SmartField();
            cbShowPassword = new CheckBox();
            tbURL = new SmartField();
            tbEmail = new SmartField();
            tbNotes = new SmartField();
            btnQuestions = new SmartButton();
            btnApply = new SmartButton();
            btnCancel = new SmartButton();
            SuspendLayout();
            // labels
            label1.Location = new Point(13, 15);
            label1.Name = "label1";
            label1.Size = new Size(90, 20);
            label1.Text = "Descriptor";
            label2.Location = new Point(13, 47);
            label2.Name = "label2";
            label2.Size = new Size(90, 20);
            label2.Text = "User Name";
            label3.Location = new Point(13, 79);
            label3.Name = "label3";
            label3.Size = new Size(90, 20);
            label3.Text = "Password";
            label4.Location = new Point(13, 111);
            label4.Name = "label4";
            label4.Size = new Size(90, 20);
            label4.Text = "URL";
            label5.Location = new Point(13, 143);
            label5.Name = "label5";
            label5.Size = new Size(90, 20);
            label5.Text = "Email";
            label6.Location = new Point(13, 175);
            label6.Name = "label6";
            label6.Size = new Size(90, 20);
            label6.Text = "Notes";
            // tbDescriptor
            tbDescriptor.Descriptor = "Descriptor";
            tbDescriptor.Location = new Point(110, 12);
            tbDescriptor.MaxLength = 100;
            tbDescriptor.Name = "tbDescriptor";
            tbDescriptor.Required = true;
            tbDescriptor.Size = new Size(330, 25);
            tbDescriptor.TabIndex = 1;
            // tbUserName
            tbUserName.Descriptor = "User Name";
            tbUserName.Location = new Point(110, 44);
            tbUserName.MaxLength = 100;
            tbUserName.Name = "tbUserName";
            tbUserName.Size = new Size(330, 25);
            tbUserName.TabIndex = 2;
            // tbPassword
            tbPassword.Descriptor = "Password";
            tbPassword.Location = new Point(110, 76);
            tbPassword.MaxLength = 100;
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new Size(250, 25);
            tbPassword.TabIndex = 3;
            // cbShowPassword
            cbShowPassword.Location = new Point(370, 78);
            cbShowPassword.Name = "cbShowPassword";
            cbShowPassword.Size = new Size(70, 22);
            cbShowPassword.TabIndex = 4;
            cbShowPassword.Text = "Show";
            cbShowPassword.CheckedChanged += cbShowPassword_CheckedChanged;
            // tbURL
            tbURL.Descriptor = "URL";
            tbURL.Location = new Point(110, 108);
            tbURL.MaxLength = 300;
            tbURL.Name = "tbURL";
            tbURL.Size = new Size(330, 25);
            tbURL.TabIndex = 5;
            // tbEmail
            tbEmail.Descriptor = "Email";
            tbEmail.Location = new Point(110, 140);
            tbEmail.MaxLength = 100;
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new Size(330, 25);
            tbEmail.TabIndex = 6;
            // tbNotes
            tbNotes.Descriptor = "Notes";
            tbNotes.Location = new Point(110, 172);
            tbNotes.MaxLength = 500;
            tbNotes.Name = "tbNotes";
            tbNotes.Size = new Size(330, 25);
            tbNotes.TabIndex = 7;
            // btnQuestions
            btnQuestions.FlatAppearance.BorderSize = 0;
            btnQuestions.FlatStyle = FlatStyle.Flat;
            btnQuestions.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnQuestions.Image = Properties.Resources.ViewFile_32x32;
            btnQuestions.ImageAlign = ContentAlignment.MiddleRight;
            btnQuestions.Location = new Point(150, 210);
            btnQuestions.Name = "btnQuestions";
            btnQuestions.Size = new Size(150, 38);
            btnQuestions.TabIndex = 8;
            btnQuestions.Text = "Questions";
            btnQuestions.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnQuestions.ToolTipText = "Challenge Questions";
            btnQuestions.Click += btnQuestions_Click;
            // btnApply
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.FlatStyle = FlatStyle.Flat;
            btnApply.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.Image = Properties.Resources.Apply_32x32;
            btnApply.ImageAlign = ContentAlignment.MiddleRight;
            btnApply.Location = new Point(344, 210);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(96, 38);
            btnApply.TabIndex = 10;
            btnApply.Text = "Apply";
            btnApply.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnApply.Click += btnApply_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Image = Properties.Resources.Delete_32x32;
            btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            btnCancel.Location = new Point(13, 210);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 38);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Close";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // AECredential
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(454, 258);
            Controls.AddRange(new Control[] { label1, label2, label3, label4, label5, label6, tbDescriptor, tbUserName, tbPassword, cbShowPassword, tbURL, tbEmail, tbNotes, btnQuestions, btnCancel, btnApply });
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AECredential";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
