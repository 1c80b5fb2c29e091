/*
 * Fills its fields from the given card, makes them read-only for viewing, and on Apply validates
 * the fields, writes them back into the card and saves it with UpdateRecord. A successful save
 * refreshes the dashboard's lists when the file has a dashboard, then closes the dialog with an OK
 * result. A failed check or save shows an error and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Credential_Safe.Controls;
using Credential_Safe.Models;
using ErrorHandler;
using SmartControls;
namespace Credential_Safe.Views {
    /// <summary>
    /// Adds, edits or views a card with its type and issuer's phone number; a save goes straight
    /// into the credential file.
    /// </summary>
    public class AECard : SmartForm {
        private Card _card;
        private CredentialFile _credentialFile;
        private RelatedRadioButtons _cardTypes;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private SmartField tbDescriptor;
        private SmartField tbCardNumber;
        private SmartField tbExpiration;
        private SmartField tbCVV;
        private GroupBox gbCardType;
        private RadioButton rbVisa;
        private RadioButton rbMasterCard;
        private RadioButton rbAmex;
        private RadioButton rbDiscover;
        private RadioButton rbOther;
        private PhoneNumberEntry phoneNumber;
        private SmartButton btnApply;
        private SmartButton btnCancel;
        public AECard(Card card, bool readOnly, CredentialFile credentialFile) {
            InitializeComponent();
            Icon = Dashboard.programIcon;
            _card = card;
            _credentialFile = credentialFile;
            _cardTypes = new RelatedRadioButtons(new RadioButton[] { rbVisa, rbMasterCard, rbAmex, rbDiscover, rbOther });
            tbDescriptor.Text = card.Descriptor;
            tbCardNumber.Text = card.CardNumber;
            tbExpiration.Text = card.Expiration;
            tbCVV.Text = card.CVV;
            // An empty type leaves the designer default, Other, checked. A stored type is the text
            // of the button that Apply recorded.
            if (card.CardType != "") _cardTypes.ButtonCheck(card.CardType);
            phoneNumber.PhoneNumber = card.PhoneNumber;
            foreach (SmartField field in new SmartField[] { tbDescriptor, tbCardNumber, tbExpiration, tbCVV })
                field.ReadOnly = readOnly;
            if (readOnly) {
                _cardTypes.DisableUnchecked();
                phoneNumber.ReadOnly = true;
            }
            btnApply.Visible = !readOnly;
            // A card that is neither read-only nor already in the file was made for adding, so it
            // is titled Add Card.
            Text = readOnly ? "View Card" : credentialFile.ContainsKey(card.RecordKey) ? "Edit Card" : "Add Card";
            ProcessAndAssignControlActions();
            FormClosing += CheckUnsaved;
            // The snapshot is taken only after every field holds the card's values.
            _originalText = GetText();
        }
        private void btnApply_Click(object sender, EventArgs e) {
            if (!ValidateControls()) {
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
                return;
            }
            _card.Descriptor = tbDescriptor.Text;
            _card.CardNumber = tbCardNumber.Text;
            _card.Expiration = tbExpiration.Text;
            _card.CVV = tbCVV.Text;
            // With no button selected, the type is stored as an empty string.
            _card.CardType = _cardTypes.SelectedButton == null ? "" : _cardTypes.SelectedButton.Text;
            _card.PhoneNumber = phoneNumber.PhoneNumber;
            if (!_credentialFile.UpdateRecord(_card, true)) {
                new ErrorDialog("Card Not Saved", Dashboard.programIcon);
                return;
            }
            if (_credentialFile.Dashboard != null) _credentialFile.Dashboard.UpdateLists(null, null);
            _saved = true;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Sets the layout and the field checks. The card number is required, with 12 to 23 digits
        /// or spaces. The expiration is two digits for a month from 01 to 12, a slash and two
        /// digits, so a month of 13 fails. The CSC takes 3 or 4 digits. The descriptor is required
        /// and holds up to 100 characters.
        /// </summary>
        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            tbDescriptor = new SmartField();
            tbCardNumber = new SmartField();
            tbExpiration = new SmartField();
            tbCVV = new SmartField();
            gbCardType = new GroupBox();
            rbVisa = new RadioButton();
            rbMasterCard = new RadioButton();
            rbAmex = new RadioButton();
            rbDiscover = new RadioButton();
            rbOther = new RadioButton();
            phoneNumber = new PhoneNumberEntry();
            btnApply = new SmartButton();
            btnCancel = new SmartButton();
            gbCardType.SuspendLayout();
            SuspendLayout();
            // labels
            label1.Location = new Point(13, 15);
            label1.Name = "label1";
            label1.Size = new Size(100, 20);
            label1.Text = "Descriptor";
            label2.Location = new Point(13, 47);
            label2.Name = "label2";
            label2.Size = new Size(100, 20);
            label2.Text = "Card Number";
            label3.Location = new Point(13, 79);
            label3.Name = "label3";
            label3.Size = new Size(100, 20);
            label3.Text = "Expiration";
            label4.Location = new Point(230, 79);
            label4.Name = "label4";
            label4.Size = new Size(40, 20);
            label4.Text = "CSC";
            label5.Location = new Point(13, 183);
            label5.Name = "label5";
            label5.Size = new Size(100, 20);
            label5.Text = "Issuer Phone";
            // tbDescriptor
            tbDescriptor.Descriptor = "Descriptor";
            tbDescriptor.Location = new Point(120, 12);
            tbDescriptor.MaxLength = 100;
            tbDescriptor.Name = "tbDescriptor";
            tbDescriptor.Required = true;
            tbDescriptor.Size = new Size(280, 25);
            tbDescriptor.TabIndex = 1;
            // tbCardNumber
            tbCardNumber.Descriptor = "Card Number";
            tbCardNumber.Location = new Point(120, 44);
            tbCardNumber.MaxLength = 23;
            tbCardNumber.MinLength = 12;
            tbCardNumber.Name = "tbCardNumber";
            tbCardNumber.RegexPattern = "^[0-9 ]+$";
            tbCardNumber.Required = true;
            tbCardNumber.Size = new Size(280, 25);
            tbCardNumber.TabIndex = 2;
            // tbExpiration
            tbExpiration.Descriptor = "Expiration (MM/YY)";
            tbExpiration.Location = new Point(120, 76);
            tbExpiration.MaxLength = 5;
            tbExpiration.Name = "tbExpiration";
            tbExpiration.RegexPattern = "^(0[1-9]|1[0-2])/[0-9]{2}$";
            tbExpiration.Size = new Size(80, 25);
            tbExpiration.TabIndex = 3;
            // tbCVV
            tbCVV.Descriptor = "CSC";
            tbCVV.Location = new Point(280, 76);
            tbCVV.MaxLength = 4;
            tbCVV.MinLength = 3;
            tbCVV.Name = "tbCVV";
            tbCVV.RegexPattern = "^[0-9]+$";
            tbCVV.Size = new Size(60, 25);
            tbCVV.TabIndex = 4;
            // gbCardType
            gbCardType.Controls.AddRange(new Control[] { rbVisa, rbMasterCard, rbAmex, rbDiscover, rbOther });
            gbCardType.Location = new Point(13, 108);
            gbCardType.Name = "gbCardType";
            gbCardType.Size = new Size(387, 66);
            gbCardType.TabIndex = 5;
            gbCardType.TabStop = false;
            gbCardType.Text = "Card Type";
            rbVisa.Location = new Point(10, 20);
            rbVisa.Name = "rbVisa";
            rbVisa.Size = new Size(70, 20);
            rbVisa.Text = "Visa";
            rbMasterCard.Location = new Point(90, 20);
            rbMasterCard.Name = "rbMasterCard";
            rbMasterCard.Size = new Size(100, 20);
            rbMasterCard.Text = "MasterCard";
            rbAmex.Location = new Point(200, 20);
            rbAmex.Name = "rbAmex";
            rbAmex.Size = new Size(150, 20);
            rbAmex.Text = "American Express";
            rbDiscover.Location = new Point(10, 42);
            rbDiscover.Name = "rbDiscover";
            rbDiscover.Size = new Size(90, 20);
            rbDiscover.Text = "Discover";
            rbOther.Checked = true;
            rbOther.Location = new Point(110, 42);
            rbOther.Name = "rbOther";
            rbOther.Size = new Size(80, 20);
            rbOther.Text = "Other";
            // phoneNumber
            phoneNumber.Location = new Point(120, 178);
            phoneNumber.Name = "phoneNumber";
            phoneNumber.TabIndex = 6;
            // btnApply
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.FlatStyle = FlatStyle.Flat;
            btnApply.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.Image = Properties.Resources.Apply_32x32;
            btnApply.ImageAlign = ContentAlignment.MiddleRight;
            btnApply.Location = new Point(304, 218);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(96, 38);
            btnApply.TabIndex = 8;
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
            btnCancel.Location = new Point(13, 218);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 38);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Close";
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // AECard
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(414, 266);
            Controls.AddRange(new Control[] { label1, label2, label3, label4, label5, tbDescriptor, tbCardNumber, tbExpiration, tbCVV, gbCardType, phoneNumber, btnCancel, btnApply });
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AECard";
            StartPosition = FormStartPosition.CenterParent;
            gbCardType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
