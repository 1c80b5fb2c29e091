/*
 * Wraps a record set whose records Typed turns into Card or Credential objects, once after loading
 * and again whenever a listing is taken. Any record type other than the card type becomes a
 * Credential. The encryption strength comes from the Dashboard's current setting at construction,
 * and the export delimiter comes from it at export time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Credential_Safe.Views;
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// The encrypted file of credentials and cards. Its records are kept typed, so their secure
    /// fields read back plain; the Dashboard it keeps shows them.
    /// </summary>
    public class CredentialFile : RecordSet
    {
        public Dashboard Dashboard { get; set; }

        public CredentialFile(string path, string[] keys, Dashboard dashboard)
            : base(path, keys, (byte)Dashboard.CurrentSetting.EncryptionStrength)
        {
            Dashboard = dashboard;
        }

        public override bool LoadRecords()
        {
            bool success = base.LoadRecords();
            // The values are copied with ToList first, because writing into Records while
            // enumerating its Values would throw.
            foreach (Record record in Records.Values.ToList())
                Records[record.RecordKey] = Typed(record);
            return success;
        }

        public List<Record> GetRecordListing(int recordType)
        {
            return Records.Values.Where(r => r.RecordType == recordType).Select(Typed).ToList();
        }

        public string GetExportText()
        {
            string delimiter = Dashboard.CurrentSetting.ExportDelimeter;
            return string.Join(Environment.NewLine, GetRecordListing(RecordTypes.CredentialRecordType).Select(r => ((Credential)r).ToExportLine(delimiter)));
        }

        static Record Typed(Record record)
        {
            return record.RecordType == RecordTypes.CardRecordType ? (Record)new Card(record) : new Credential(record);
        }
    }
}
