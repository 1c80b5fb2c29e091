/*
 * A countdown dialog that ticks once a second, starting from the given number of seconds. When it
 * reaches zero, it cancels every other modal form, has the Dashboard unload the credential file
 * and closes itself. Any earlier close, whether by the Stay button, Enter or Esc, stops the
 * countdown and relaunches the inactivity listener's timer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Counts down the last seconds of inactivity. At zero the dialogs open over the file are cancelled and the
    /// Dashboard unloads it;
    /// staying, or closing this warning, starts the inactivity count again.
    /// </summary>
    public class InactivityWarning : SmartForm {
        private System.ComponentModel.IContainer components;
        private Label lblWarning;
        private SmartButton btnStay;
        private Timer countdown;
        private Dashboard _dashboard;
        private int _seconds;
        public InactivityWarning(Dashboard dashboard, int seconds) {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            _dashboard = dashboard;
            _seconds = seconds;
            ShowRemaining();
            FormClosing += StayUnlessExpired;
            countdown.Start();
        }
        void ShowRemaining() {
            lblWarning.Text = "No activity was seen. The credential file will be closed in " + _seconds + " second(s).";
        }
        private void countdown_Tick(object sender, EventArgs e) {
            // Starting from 3 seconds, the ticks show 2, 1 and 0, and the third tick takes the
            // expiry branch.
            _seconds--;
            ShowRemaining();
            if (_seconds <= 0) {
                // ToList snapshots the open forms first, because cancelling a modal form closes it
                // and changes Application.OpenForms during the loop.
                countdown.Stop();
                // Windows opened over the file (records, questions) are cancelled with it.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != _dashboard && f != this && f.Modal).ToList())
                    form.DialogResult = DialogResult.Cancel;
                _dashboard.UnloadCredentialFile();
                Close();
            }
        }
        private void StayUnlessExpired(object sender, FormClosingEventArgs e) {
            countdown.Stop();
            // At expiry _seconds is 0, so the close that comes from the tick does not restart the
            // listener.
            if (_seconds > 0) InactivityListener.LaunchTimer();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            lblWarning = new Label();
            btnStay = new SmartButton();
            countdown = new Timer(components);
            SuspendLayout();
            // lblWarning
            lblWarning.Location = new Point(13, 9);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new Size(330, 44);
            // btnStay
            btnStay.DialogResult = DialogResult.Cancel;
            btnStay.FlatAppearance.BorderSize = 0;
            btnStay.FlatStyle = FlatStyle.Flat;
            btnStay.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnStay.Image = Properties.Resources.Apply_32x32;
            btnStay.ImageAlign = ContentAlignment.MiddleRight;
            btnStay.Location = new Point(98, 58);
            btnStay.Name = "btnStay";
            btnStay.Size = new Size(160, 38);
            btnStay.TabIndex = 1;
            btnStay.Text = "Stay Logged In";
            btnStay.TextImageRelation = TextImageRelation.ImageBeforeText;
            // countdown
            countdown.Interval = 1000;
            countdown.Tick += countdown_Tick;
            // InactivityWarning
            AcceptButton = btnStay;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnStay;
            ClientSize = new Size(356, 104);
            Controls.Add(lblWarning);
            Controls.Add(btnStay);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InactivityWarning";
            Text = "Inactivity";
            ResumeLayout(false);
        }
    }
}
