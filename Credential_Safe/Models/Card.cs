/*
 * Holds a payment card as named values in its record data, read through BaseRecord's GetText, so
 * an unset value reads as an empty string. Both constructors mark the card number and CSC as
 * secure fields, whether the card comes from a loaded record or is new. Viewing, editing and
 * adding each open an AECard dialog modally, taking the credential file from args[0]. Adding hands
 * the dialog a fresh card keyed by the file's NextKey.
 */
using Credential_Safe.Views;
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// A payment card record; the card number and the CSC are secure fields.
    /// </summary>
    public class Card : BaseRecord
    {
        public static string att_CardNumber = "CardNumber";
        public static string att_CVV = "CVV";
        public static string att_Expiration = "Expiration";
        public static string att_CardType = "CardType";
        public static string att_PhoneNumber = "PhoneNumber";

        /// <summary>
        /// Columns, ColumnSizes and DataTypes run in parallel, with one entry for each cell that
        /// ToStringArray returns, in the same order. The key column is given width 0.
        /// </summary>
        public static string[] Columns = { "Key", "Descriptor", "Card Type", "Expiration" };
        public static int[] ColumnSizes = { 0, 300, 200, 180 };
        public static int[] DataTypes = { 1, 0, 0, 0 };

        public Card(Record record) : base(record)
        {
            MarkSecureFields();
        }

        public Card(int recordKey, CredentialFile credentialFile) : base(recordKey, RecordTypes.CardRecordType, credentialFile)
        {
            MarkSecureFields();
        }

        void MarkSecureFields()
        {
            SecureFields.Add(att_CardNumber);
            SecureFields.Add(att_CVV);
        }

        public string CardNumber { get { return GetText(att_CardNumber); } set { AddRecordData(att_CardNumber, value); } }
        public string CVV { get { return GetText(att_CVV); } set { AddRecordData(att_CVV, value); } }
        public string Expiration { get { return GetText(att_Expiration); } set { AddRecordData(att_Expiration, value); } }
        public string CardType { get { return GetText(att_CardType); } set { AddRecordData(att_CardType, value); } }
        public string PhoneNumber { get { return GetText(att_PhoneNumber); } set { AddRecordData(att_PhoneNumber, value); } }

        public override string[] ToStringArray()
        {
            return new string[] { RecordKey.ToString(), Descriptor, CardType, Expiration };
        }

        public override void ViewRecord(object[] args)
        {
            using (AECard form = new AECard(this, true, (CredentialFile)args[0]))
                form.ShowDialog();
        }

        public override void EditRecord(object[] args)
        {
            using (AECard form = new AECard(this, false, (CredentialFile)args[0]))
                form.ShowDialog();
        }

        public override void AddRecord(object[] args)
        {
            CredentialFile credentialFile = (CredentialFile)args[0];
            // The new card is only built here; it enters the file when the dialog's Apply saves
            // it, which is also why the dialog titles it Add Card rather than Edit Card.
            using (AECard form = new AECard(new Card(credentialFile.NextKey, credentialFile), false, credentialFile))
                form.ShowDialog();
        }
    }
}
