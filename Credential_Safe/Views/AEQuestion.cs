/*
 * A dialog that edits one challenge question's text and answer without changing the question it
 * was given. Apply validates the fields and builds a new ChallengeQuestion under the key the
 * dialog was opened with, and the caller reads it after an OK result. The key-only constructor
 * sets up an empty Add form; the question constructor chains to it, then loads, locks and retitles
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Credential_Safe.Models;
using ErrorHandler;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Adds, edits or views one challenge question. After an OK result ChallengeQuestion holds
    /// the question as entered, under the key it was opened with.
    /// </summary>
    public class AEQuestion : SmartForm {
        public ChallengeQuestion ChallengeQuestion;
        private CredentialFile _credentialFile;
        private int _key;
        private Label label1;
        private Label label2;
        private SmartField tbQuestion;
        private SmartField tbAnswer;
        private SmartButton btnApply;
        private SmartButton btnCancel;
        public AEQuestion(ChallengeQuestion question, bool readOnly, CredentialFile credentialFile) : this(question.RecordKey, credentialFile) {
            tbQuestion.Text = question.Question;
            tbAnswer.Text = question.Answer;
            tbQuestion.ReadOnly = tbAnswer.ReadOnly = readOnly;
            btnApply.Visible = !readOnly;
            Text = readOnly ? "View Question" : "Edit Question";
            // Taken again because the chained constructor already took a snapshot while the fields
            // were still empty.
            _originalText = GetText();
        }
        public AEQuestion(int key, CredentialFile credentialFile) {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            _key = key;
            _credentialFile = credentialFile;
            ProcessAndAssignControlActions();
            FormClosing += CheckUnsaved;
            _originalText = GetText();
        }
        private void btnApply_Click(object sender, EventArgs e) {
            if (!ValidateControls()) {
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            // A new object is built rather than editing the one passed in, so a cancelled dialog
            // leaves the original question unchanged.
            ChallengeQuestion = new ChallengeQuestion(_key, _credentialFile);
            ChallengeQuestion.Question = tbQuestion.Text;
            ChallengeQuestion.Answer = tbAnswer.Text;
            _saved = true;
            DialogResult = DialogResult.OK;
        }
        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            tbQuestion = new SmartField();
            tbAnswer = new SmartField();
            btnApply = new SmartButton();
            btnCancel = new SmartButton();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(13, 9);
            label1.Name = "label1";
            label1.Text = "Question";
            // tbQuestion
            tbQuestion.Descriptor = "Question";
            tbQuestion.Location = new Point(13, 30);
            tbQuestion.MaxLength = 200;
            tbQuestion.Name = "tbQuestion";
            tbQuestion.Required = true;
            tbQuestion.Size = new Size(380, 25);
            tbQuestion.TabIndex = 1;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(13, 62);
            label2.Name = "label2";
            label2.Text = "Answer";
            // tbAnswer
            tbAnswer.Descriptor = "Answer";
            tbAnswer.Location = new Point(13, 83);
            tbAnswer.MaxLength = 200;
            tbAnswer.Name = "tbAnswer";
            tbAnswer.Required = true;
            tbAnswer.Size = new Size(380, 25);
            tbAnswer.TabIndex = 2;
            // btnApply
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.FlatStyle = FlatStyle.Flat;
            btnApply.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.Image = Properties.Resources.Apply_32x32;
            btnApply.ImageAlign = ContentAlignment.MiddleRight;
            btnApply.Location = new Point(297, 118);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(96, 38);
            btnApply.TabIndex = 4;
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
            btnCancel.Location = new Point(13, 118);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 38);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Close";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // AEQuestion
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(406, 164);
            Controls.Add(label1);
            Controls.Add(tbQuestion);
            Controls.Add(label2);
            Controls.Add(tbAnswer);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AEQuestion";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Question";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
