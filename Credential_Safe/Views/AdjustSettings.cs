/*
 * A settings dialog bound to the Dashboard's current Setting object. The constructor copies each
 * value into a check box, an integer field or the delimiter list. Save writes the values back into
 * that same object and then asks its settings file to save all records. The delimiter list pairs
 * display names with stored strings by index, and GetText adds the delimiter choice to the base
 * snapshot so that changing only the delimiter is noticed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Credential_Safe.Models;
using ErrorHandler;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Edits the current settings, one control each, and saves them to the settings file.
    /// </summary>
    public class AdjustSettings : SmartForm {
        private System.ComponentModel.IContainer components;
        private CheckBox cbCheckInactivity;
        private Label label1;
        private SmartIntegerField tbInactivityTimer;
        private CheckBox cbCheckUpdate;
        private CheckBox cbCheckBeforeQuit;
        private CheckBox cbKeepInForeground;
        private CheckBox cbRecentFiles;
        private CheckBox cbLastSave;
        private Label label2;
        private SmartIntegerField tbEncryptionStrength;
        private Label label3;
        private ComboBox cbDelimiter;
        private SmartButton btnSave;
        private SmartButton btnCancel;
        // The export delimiters offered, as shown and as stored.
        private static string[] DelimiterNames = { "Tab", "Comma", "Semicolon", "Pipe" };
        /// <summary>
        /// Must stay parallel to DelimiterNames: the name at index i describes the string at index
        /// i here.
        /// </summary>
        private static string[] Delimiters = { "\t", ",", ";", "|" };
        public AdjustSettings() {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            Setting setting = Dashboard.CurrentSetting;
            cbCheckInactivity.Checked = setting.CheckInactivity;
            tbInactivityTimer.Text = setting.InactivityTimer.ToString();
            cbCheckUpdate.Checked = setting.CheckUpdate;
            cbCheckBeforeQuit.Checked = setting.CheckBeforeQuit;
            cbKeepInForeground.Checked = setting.KeepInForeground;
            cbRecentFiles.Checked = setting.RecentFilesEnabled;
            cbLastSave.Checked = setting.LastSaveEnabled;
            tbEncryptionStrength.Text = setting.EncryptionStrength.ToString();
            cbDelimiter.Items.AddRange(DelimiterNames);
            // A stored delimiter that is not in the list gives IndexOf -1 and falls back to index
            // 0, Tab; for example ";" maps to 2, Semicolon.
            cbDelimiter.SelectedIndex = Math.Max(0, Array.IndexOf(Delimiters, setting.ExportDelimeter));
            ProcessAndAssignControlActions();
            FormClosing += CheckUnsaved;
            _originalText = GetText();
        }
        private void btnSave_Click(object sender, EventArgs e) {
            if (!ValidateControls()) {
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            Setting setting = Dashboard.CurrentSetting;
            setting.CheckInactivity = cbCheckInactivity.Checked;
            // Parsing relies on ValidateControls having passed; the field is set for 30 to 86400
            // seconds, which is at most one day.
            setting.InactivityTimer = int.Parse(tbInactivityTimer.Text);
            setting.CheckUpdate = cbCheckUpdate.Checked;
            setting.CheckBeforeQuit = cbCheckBeforeQuit.Checked;
            setting.KeepInForeground = cbKeepInForeground.Checked;
            setting.RecentFilesEnabled = cbRecentFiles.Checked;
            setting.LastSaveEnabled = cbLastSave.Checked;
            setting.EncryptionStrength = int.Parse(tbEncryptionStrength.Text);
            // The list is a DropDownList and the constructor always selects an item, so the index
            // stays within 0 to 3.
            setting.ExportDelimeter = Delimiters[cbDelimiter.SelectedIndex];
            if (!setting.SettingsFile.SaveRecords()) {
                new ErrorDialog("Settings Not Saved", Dashboard.programIcon);
                return;
            }
            _saved = true;
            DialogResult = DialogResult.OK;
        }
        public override string GetText() {
            // The index is appended as a number; for example, Comma adds "1".
            return base.GetText() + cbDelimiter.SelectedIndex;
        }
        protected override void Dispose(bool disposing) {
            // components holds the designer-created items and is disposed only on an explicit
            // dispose, not from a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            cbCheckInactivity = new CheckBox();
            label1 = new Label();
            tbInactivityTimer = new SmartIntegerField();
            cbCheckUpdate = new CheckBox();
            cbCheckBeforeQuit = new CheckBox();
            cbKeepInForeground = new CheckBox();
            cbRecentFiles = new CheckBox();
            cbLastSave = new CheckBox();
            label2 = new Label();
            tbEncryptionStrength = new SmartIntegerField();
            label3 = new Label();
            cbDelimiter = new ComboBox();
            btnSave = new SmartButton();
            btnCancel = new SmartButton();
            SuspendLayout();
            // cbCheckInactivity
            cbCheckInactivity.AutoSize = true;
            cbCheckInactivity.Location = new Point(13, 12);
            cbCheckInactivity.Name = "cbCheckInactivity";
            cbCheckInactivity.TabIndex = 1;
            cbCheckInactivity.Text = "Close the file after inactivity";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(32, 40);
            label1.Name = "label1";
            label1.Text = "Seconds of inactivity";
            // tbInactivityTimer
            tbInactivityTimer.Descriptor = "Seconds of inactivity";
            tbInactivityTimer.Location = new Point(240, 37);
            tbInactivityTimer.MaxValue = 86400;
            tbInactivityTimer.MinValue = 30;
            tbInactivityTimer.Name = "tbInactivityTimer";
            tbInactivityTimer.Required = true;
            tbInactivityTimer.Size = new Size(80, 25);
            tbInactivityTimer.TabIndex = 2;
            tbInactivityTimer.ToolTipText = "Takes effect at the next start.";
            // cbCheckUpdate
            cbCheckUpdate.AutoSize = true;
            cbCheckUpdate.Location = new Point(13, 70);
            cbCheckUpdate.Name = "cbCheckUpdate";
            cbCheckUpdate.TabIndex = 3;
            cbCheckUpdate.Text = "Check for updates at start";
            // cbCheckBeforeQuit
            cbCheckBeforeQuit.AutoSize = true;
            cbCheckBeforeQuit.Location = new Point(13, 98);
            cbCheckBeforeQuit.Name = "cbCheckBeforeQuit";
            cbCheckBeforeQuit.TabIndex = 4;
            cbCheckBeforeQuit.Text = "Ask before quitting";
            // cbKeepInForeground
            cbKeepInForeground.AutoSize = true;
            cbKeepInForeground.Location = new Point(13, 126);
            cbKeepInForeground.Name = "cbKeepInForeground";
            cbKeepInForeground.TabIndex = 5;
            cbKeepInForeground.Text = "Keep the window in the foreground";
            // cbRecentFiles
            cbRecentFiles.AutoSize = true;
            cbRecentFiles.Location = new Point(13, 154);
            cbRecentFiles.Name = "cbRecentFiles";
            cbRecentFiles.TabIndex = 6;
            cbRecentFiles.Text = "Show recent files";
            // cbLastSave
            cbLastSave.AutoSize = true;
            cbLastSave.Location = new Point(13, 182);
            cbLastSave.Name = "cbLastSave";
            cbLastSave.TabIndex = 7;
            cbLastSave.Text = "Open dialogs in the last used folder";
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(13, 213);
            label2.Name = "label2";
            label2.Text = "Encryption strength (1 - 10)";
            // tbEncryptionStrength
            tbEncryptionStrength.Descriptor = "Encryption strength";
            tbEncryptionStrength.Location = new Point(240, 210);
            tbEncryptionStrength.MaxValue = 10;
            tbEncryptionStrength.MinValue = 1;
            tbEncryptionStrength.Name = "tbEncryptionStrength";
            tbEncryptionStrength.Required = true;
            tbEncryptionStrength.Size = new Size(80, 25);
            tbEncryptionStrength.TabIndex = 8;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(13, 244);
            label3.Name = "label3";
            label3.Text = "Export delimiter";
            // cbDelimiter
            cbDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDelimiter.Location = new Point(200, 241);
            cbDelimiter.Name = "cbDelimiter";
            cbDelimiter.Size = new Size(120, 25);
            cbDelimiter.TabIndex = 9;
            // btnSave
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.Image = Properties.Resources.Apply_32x32;
            btnSave.ImageAlign = ContentAlignment.MiddleRight;
            btnSave.Location = new Point(224, 278);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(96, 38);
            btnSave.TabIndex = 11;
            btnSave.Text = "Save";
            btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSave.Click += btnSave_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Image = Properties.Resources.Delete_32x32;
            btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            btnCancel.Location = new Point(13, 278);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 38);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // AdjustSettings
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(334, 324);
            Controls.Add(cbCheckInactivity);
            Controls.Add(label1);
            Controls.Add(tbInactivityTimer);
            Controls.Add(cbCheckUpdate);
            Controls.Add(cbCheckBeforeQuit);
            Controls.Add(cbKeepInForeground);
            Controls.Add(cbRecentFiles);
            Controls.Add(cbLastSave);
            Controls.Add(label2);
            Controls.Add(tbEncryptionStrength);
            Controls.Add(label3);
            Controls.Add(cbDelimiter);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AdjustSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
