/*
 * Lets the user add, view, edit, copy and delete challenge questions held in a QuestionContainer
 * built from the one passed in. Each action is reached through a button or a context menu item,
 * paired through RelatedControls with one click handler. Add, view and edit open an AEQuestion
 * dialog and, on OK, write the result back and rebuild the list. Apply marks the form saved and
 * closes it with OK. CheckUnsaved is hooked to FormClosing, and the text snapshot it can compare
 * against is taken at the end of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Credential_Safe.Models;
using SmartControls;
using CustomMessaging;
using ErrorHandler;
using ProductRegistration;
namespace Credential_Safe.Views {
    public class ViewQuestions : SmartForm {
        /// <summary>
        /// Every add, edit and delete in this form changes this instance, not the qc argument.
        /// </summary>
        public QuestionContainer QuestionContainer;
        Controls.RelatedControls _Add = null;
        Controls.RelatedControls _Edit = null;
        Controls.RelatedControls _View = null;
        Controls.RelatedControls _Delete = null;
        Controls.RelatedControls _Copy = null;
        private System.ComponentModel.IContainer components;
        private SmartButton btnEdit;
        private SmartButton btnDelete;
        private SmartButton btnAdd;
        private SmartButton btnApply;
        private SmartButton btnCancel;
        private SmartButton btnCopy;
        private Controls.RecordList lvQuestions;
        private ContextMenuStrip LVContextMenu;
        private ToolStripMenuItem ctViewTSMI;
        private ToolStripMenuItem ctEditTSMI;
        private ToolStripMenuItem ctCopyTSMI;
        private ToolStripMenuItem ctAddTSMI;
        private ToolStripMenuItem ctDeleteTSMI;
        private SmartButton btnView;
        public ViewQuestions(QuestionContainer qc, bool readOnly, SmartForm parent) {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            QuestionContainer = new QuestionContainer(qc);
            // The zero-width first column holds each question's RecordKey as text, written by
            // FillLV but hidden from view.
            lvQuestions.Columns.Add("Key", 0);
            lvQuestions.Columns.Add("  Question", -2);
			_Add = new Controls.RelatedControls(new ToolStripMenuItem(), ctAddTSMI, btnAdd, btnAdd_Click);
            _Add.Enabled = !readOnly;
			// In read-only mode a selected item offers only View; otherwise it also offers Edit,
			// Delete and Copy.
			lvQuestions.AssociatedItemControls = readOnly ? new Control[] { btnView } : new Control[] { btnEdit, btnDelete, btnView, btnCopy };
			lvQuestions.AssociatedItemTSMI = readOnly ? new ToolStripMenuItem[] { ctViewTSMI } : new ToolStripMenuItem[] { ctViewTSMI, ctEditTSMI, ctDeleteTSMI, ctCopyTSMI };
			lvQuestions.AssociatedTSMI = lvQuestions.AssociatedItemTSMI;
            if (readOnly) {
                lvQuestions.MouseDoubleClick += btnView_Click;
            } else {
                lvQuestions.MouseDoubleClick += btnEdit_Click;
            }
			_Edit = new Controls.RelatedControls(new ToolStripMenuItem(), ctEditTSMI, btnEdit, btnEdit_Click);
			_Delete = new Controls.RelatedControls(new ToolStripMenuItem(), ctDeleteTSMI, btnDelete, btnDelete_Click);
			_View = new Controls.RelatedControls(new ToolStripMenuItem(), ctViewTSMI, btnView, btnView_Click);
			_Copy = new Controls.RelatedControls(new ToolStripMenuItem(), ctCopyTSMI, btnCopy, btnCopy_Click);
			// These start disabled because the list has not been filled and nothing is selected
			// yet.
			_View.Enabled = _Copy.Enabled = _Edit.Enabled = _Delete.Enabled = false;
			lvQuestions.ContextMenu = LVContextMenu;
            FormClosing += CheckUnsaved;
            FillLV();
            RelocateCenterParent(parent);
            // Taken last, after FillLV, so the snapshot already includes the list's initial rows
            // through GetText.
            _originalText = GetText();
        }
        /// <summary>
        /// Appending the list's text makes changes to the questions count as changes to the form's
        /// text.
        /// </summary>
        public override string GetText() {
            return base.GetText() + lvQuestions.GetText();
        }
        /// <summary>
        /// Clears and rebuilds the whole list from Questions.Values, adding all rows in a single
        /// AddLVIs call.
        /// </summary>
        void FillLV() {
            lvQuestions.Items.Clear();
            var list = new List<ListViewItem>();
            foreach (var qe in QuestionContainer.Questions.Values) {
                var LVI = new ListViewItem(qe.RecordKey.ToString());
                LVI.SubItems.Add(qe.Question);
                list.Add(LVI);
            }
            lvQuestions.AddLVIs(list);
        }
        private void btnCopy_Click(object sender, EventArgs e) {
            int key = lvQuestions.GetSelectedItemKey();
            // A key of -1 means nothing is selected. The stored answer, not the question text,
            // goes to the clipboard.
            if (key != -1) Clipboard.SetText(QuestionContainer.Questions[key].Answer);
        }
        private void btnView_Click(object sender, EventArgs e) {
            ViewOrEdit(true);
        }
        void ViewOrEdit(bool readOnly) {
            // On OK, the returned question replaces the entry under its own RecordKey and the list
            // is rebuilt. The using block disposes the dialog after the explicit Close.
            using (var f = new AEQuestion(QuestionContainer.Questions[lvQuestions.GetSelectedItemKey()], readOnly, QuestionContainer.CredentialFile)) {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    QuestionContainer.Questions[f.ChallengeQuestion.RecordKey] = f.ChallengeQuestion;
                    FillLV();
                }
                f.Close();
            }
        }
        private void btnAdd_Click(object sender, EventArgs e) {
            // Unregistered copies may hold one question, so with Count at 1 or more the add is
            // refused with a notice.
            if (!Licensing.Registered && QuestionContainer.Questions.Count >= 1) {
                CustomMessager.ShowMessage(MessageCategory.Notice, "Please Register", "The unregistered version of this product can store up to one challenge question. Register the product to store as many challenge questions as you want. ", Icon);
                return;
            }
            // A new question's key is the current count, or the next free key above it once a
            // question was deleted. For example, with keys 1 and 2 stored, the new key is 3.
            int key = QuestionContainer.Questions.Count;
            while (QuestionContainer.Questions.ContainsKey(key)) key++;
            // On OK, the new question is stored under the RecordKey the dialog returns, and the
            // list is rebuilt.
            using (var f = new AEQuestion(key, QuestionContainer.CredentialFile)) {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    QuestionContainer.Questions.Add(f.ChallengeQuestion.RecordKey, f.ChallengeQuestion);
                    FillLV();
                }
                f.Close();
            }
        }
        private void btnEdit_Click(object sender, EventArgs e) {
            ViewOrEdit(false);
        }
        private void btnApply_Click(object sender, EventArgs e) {
            // The form closes only after this handler returns, so FormClosing handlers such as
            // CheckUnsaved already see _saved as true.
            DialogResult = DialogResult.OK;
            _saved = true;
        }
        private void btnDelete_Click(object sender, EventArgs e) {
            var key = lvQuestions.GetSelectedItemKey();
            // Deletion needs both a selected row and a Yes answer to the confirmation.
            if (key != -1 && CustomMessager.ShowMessage(MessageCategory.YesNo, "Are you sure?", "Are you sure that you want to delete the selected question?", Icon) == System.Windows.Forms.DialogResult.Yes) {
                QuestionContainer.Questions.Remove(key);
                FillLV();
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var lvSorter = new LVISorter();
            lvQuestions = new Controls.RecordList();
            LVContextMenu = new ContextMenuStrip(components);
            ctAddTSMI = new ToolStripMenuItem();
            ctEditTSMI = new ToolStripMenuItem();
            ctViewTSMI = new ToolStripMenuItem();
            ctCopyTSMI = new ToolStripMenuItem();
            ctDeleteTSMI = new ToolStripMenuItem();
            btnView = new SmartButton();
            btnCopy = new SmartButton();
            btnApply = new SmartButton();
            btnCancel = new SmartButton();
            btnEdit = new SmartButton();
            btnDelete = new SmartButton();
            btnAdd = new SmartButton();
            LVContextMenu.SuspendLayout();
            SuspendLayout();
            // lvQuestions
            lvQuestions.AssociatedControls = null;
            lvQuestions.AssociatedItemControls = null;
            lvQuestions.AssociatedItemTSMI = null;
            lvQuestions.AssociatedTSMI = null;
            lvQuestions.AtLeastOneItemRequired = false;
            lvQuestions.ColumnHeaderColor = Color.Empty;
            lvQuestions.ColumnSizes = null;
            lvQuestions.EvenRowColor = Color.Empty;
            lvQuestions.FieldDescriptor = null;
            lvQuestions.FullRowSelect = true;
            lvQuestions.GridLines = true;
            lvQuestions.HideSelection = false;
            lvQuestions.InvalidColor = Color.Empty;
            lvQuestions.Location = new Point(12, 12);
            lvQuestions.Name = "lvQuestions";
            lvQuestions.OddRowColor = Color.LightGray;
            lvQuestions.OwnerDraw = true;
            lvQuestions.RecordType = 0;
            lvQuestions.SelectionRequired = false;
            lvQuestions.Size = new Size(447, 204);
            lvSorter.DataTypes = null;
            lvSorter.Order = SortOrder.Ascending;
            lvSorter.SortingColumn = 0;
            lvQuestions.Sorter = lvSorter;
            lvQuestions.SortOnAdd = true;
            lvQuestions.TabIndex = 11;
            lvQuestions.ToolTipText = null;
            lvQuestions.UniqueKeys = false;
            lvQuestions.UseCompatibleStateImageBehavior = false;
            lvQuestions.View = View.Details;
            // LVContextMenu
            LVContextMenu.Items.AddRange(new ToolStripItem[] { ctAddTSMI, ctEditTSMI, ctViewTSMI, ctCopyTSMI, ctDeleteTSMI });
            LVContextMenu.Name = "LVContextMenu";
            LVContextMenu.Size = new Size(159, 114);
            // ctAddTSMI
            ctAddTSMI.Image = Properties.Resources.Add_32x32;
            ctAddTSMI.Name = "ctAddTSMI";
            ctAddTSMI.Size = new Size(158, 22);
            ctAddTSMI.Text = "Add Question";
            // ctEditTSMI
            ctEditTSMI.Image = Properties.Resources.Edit_32x32;
            ctEditTSMI.Name = "ctEditTSMI";
            ctEditTSMI.Size = new Size(158, 22);
            ctEditTSMI.Text = "Edit Question";
            // ctViewTSMI
            ctViewTSMI.Image = Properties.Resources.ViewFile_32x32;
            ctViewTSMI.Name = "ctViewTSMI";
            ctViewTSMI.Size = new Size(158, 22);
            ctViewTSMI.Text = "View Question";
            // ctCopyTSMI
            ctCopyTSMI.Image = Properties.Resources.CopyA_32x32;
            ctCopyTSMI.Name = "ctCopyTSMI";
            ctCopyTSMI.Size = new Size(158, 22);
            ctCopyTSMI.Text = "Copy Answer";
            // ctDeleteTSMI
            ctDeleteTSMI.Image = Properties.Resources.trash_32x32;
            ctDeleteTSMI.Name = "ctDeleteTSMI";
            ctDeleteTSMI.Size = new Size(158, 22);
            ctDeleteTSMI.Text = "Delete Question";
            // btnView
            btnView.BGImageColor = null;
            btnView.BGImageGray = null;
            btnView.FlatAppearance.BorderSize = 0;
            btnView.FlatStyle = FlatStyle.Flat;
            btnView.Image = Properties.Resources.ViewFile_28x28;
            btnView.Location = new Point(465, 96);
            btnView.Name = "btnView";
            btnView.Size = new Size(36, 36);
            btnView.TabIndex = 13;
            btnView.ToolTipText = null;
            btnView.UseVisualStyleBackColor = true;
            // btnCopy
            btnCopy.BGImageColor = null;
            btnCopy.BGImageGray = null;
            btnCopy.FlatAppearance.BorderSize = 0;
            btnCopy.FlatStyle = FlatStyle.Flat;
            btnCopy.Image = Properties.Resources.CopyA_28x28;
            btnCopy.Location = new Point(463, 180);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(36, 36);
            btnCopy.TabIndex = 10;
            btnCopy.ToolTipText = null;
            btnCopy.UseVisualStyleBackColor = true;
            btnCopy.Click += btnCopy_Click;
            // btnApply
            btnApply.BackgroundImageLayout = ImageLayout.Zoom;
            btnApply.BGImageColor = null;
            btnApply.BGImageGray = null;
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.FlatStyle = FlatStyle.Flat;
            btnApply.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.Image = Properties.Resources.Apply_32x32;
            btnApply.ImageAlign = ContentAlignment.MiddleRight;
            btnApply.Location = new Point(341, 220);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(86, 38);
            btnApply.TabIndex = 9;
            btnApply.Text = "Apply";
            btnApply.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnApply.ToolTipText = null;
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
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
            btnCancel.Location = new Point(76, 220);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 38);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancel.ToolTipText = null;
            btnCancel.UseVisualStyleBackColor = true;
            // btnEdit
            btnEdit.BGImageColor = null;
            btnEdit.BGImageGray = null;
            btnEdit.FlatAppearance.BorderSize = 0;
            btnEdit.FlatStyle = FlatStyle.Flat;
            btnEdit.Image = Properties.Resources.Edit_32x32;
            btnEdit.Location = new Point(463, 54);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(36, 36);
            btnEdit.TabIndex = 6;
            btnEdit.ToolTipText = null;
            btnEdit.UseVisualStyleBackColor = true;
            // btnDelete
            btnDelete.BGImageColor = null;
            btnDelete.BGImageGray = null;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Image = Properties.Resources.trash_32x32;
            btnDelete.Location = new Point(463, 138);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(36, 36);
            btnDelete.TabIndex = 5;
            btnDelete.ToolTipText = null;
            btnDelete.UseVisualStyleBackColor = true;
            // btnAdd
            btnAdd.BGImageColor = null;
            btnAdd.BGImageGray = null;
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Image = Properties.Resources.Add_32x32;
            btnAdd.Location = new Point(463, 12);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(36, 36);
            btnAdd.TabIndex = 4;
            btnAdd.ToolTipText = null;
            btnAdd.UseVisualStyleBackColor = true;
            // ViewQuestions
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(506, 262);
            Controls.Add(btnView);
            Controls.Add(lvQuestions);
            Controls.Add(btnCopy);
            Controls.Add(btnApply);
            Controls.Add(btnCancel);
            Controls.Add(btnEdit);
            Controls.Add(btnDelete);
            Controls.Add(btnAdd);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            Name = "ViewQuestions";
            Text = "Challenge Questions";
            Controls.SetChildIndex(btnAdd, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(btnEdit, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(btnApply, 0);
            Controls.SetChildIndex(btnCopy, 0);
            Controls.SetChildIndex(lvQuestions, 0);
            Controls.SetChildIndex(btnView, 0);
            LVContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
