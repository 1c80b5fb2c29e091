using System.Windows.Forms;
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// A record of a credential file with a descriptor; the typed records build on it.
    /// </summary>
    public class BaseRecord : Record
    {
        public static string att_Descriptor = "Descriptor";

        public BaseRecord(Record record) : base(record) { }

        protected BaseRecord(int recordKey, int recordType, CredentialFile credentialFile) : base(recordKey)
        {
            RecordSet = credentialFile;
            RecordType = recordType;
        }

        public string Descriptor
        {
            get { return GetText(att_Descriptor); }
            set { AddRecordData(att_Descriptor, value); }
        }

        /// <summary>
        /// The cells of the record's list row; cell 0 is the RecordKey.
        /// </summary>
        public virtual string[] ToStringArray()
        {
            return new string[] { RecordKey.ToString(), Descriptor };
        }

        public void CopyAttribute(string attribute)
        {
            string value = GetText(attribute);
            if (value != "")
                Clipboard.SetText(value);
        }

        protected string GetText(string attribute)
        {
            return RecordData.ContainsKey(attribute) ? GetRecordData(attribute).ToString() : "";
        }
    }
}
