/*
 * A modal About box that fills its labels from Licensing and shows itself from inside the
 * constructor, so creating it blocks until it is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProductRegistration;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Shows the product's details from Licensing, as a modal dialog opened by its constructor.
    /// </summary>
    public class About : SmartForm {
        private PictureBox pbImage;
        private Label lblProduct;
        private Label lblDetails;
        private SmartButton btnOK;
        public About(Image image, Icon icon) {
            InitializeComponent();
            Icon = icon;
            pbImage.Image = image;
            lblProduct.Text = Licensing.ProductName + " " + Licensing.ProductVersion;
            lblDetails.Text = "Build: " + Licensing.BuildDate
                + "\nLicensed to: " + Licensing.LicensedTo
                + "\nProduct ID: " + Licensing.ProductID
                + "\nCopyright " + Licensing.CopyrightStart + " - " + DateTime.Now.Year;
            ProcessAndAssignControlActions();
            // Enter and Esc both close it with OK, because btnOK is both the accept button and the
            // cancel button.
            ShowDialog();
        }
        private void InitializeComponent() {
            pbImage = new PictureBox();
            lblProduct = new Label();
            lblDetails = new Label();
            btnOK = new SmartButton();
            SuspendLayout();
            // pbImage
            pbImage.Location = new Point(12, 12);
            pbImage.Name = "pbImage";
            pbImage.Size = new Size(128, 128);
            pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            // lblProduct
            lblProduct.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProduct.Location = new Point(150, 12);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(250, 28);
            // lblDetails
            lblDetails.Location = new Point(150, 44);
            lblDetails.Name = "lblDetails";
            lblDetails.Size = new Size(250, 96);
            // btnOK
            btnOK.DialogResult = DialogResult.OK;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = Properties.Resources.Apply_32x32;
            btnOK.ImageAlign = ContentAlignment.MiddleRight;
            btnOK.Location = new Point(314, 146);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 38);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            // About
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnOK;
            ClientSize = new Size(412, 192);
            Controls.Add(pbImage);
            Controls.Add(lblProduct);
            Controls.Add(lblDetails);
            Controls.Add(btnOK);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            ResumeLayout(false);
        }
    }
}
