namespace Credential_Safe.Models
{
    /// <summary>
    /// The kinds of record a credential file holds; each equals the index of its Dashboard tab.
    /// </summary>
    public static class RecordTypes
    {
        public const int CredentialRecordType = 0;
        public const int CardRecordType = 1;
    }
}
