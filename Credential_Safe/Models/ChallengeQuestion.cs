/*
 * Keeps one question and its answer as record data, and each getter returns an empty string when
 * its value was never set. The constructor attaches the question to its credential file and marks
 * the answer as a secure field.
 */
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// A challenge question of a credential; the answer is held as a secure field.
    /// </summary>
    public class ChallengeQuestion : Record
    {
        static string att_Question = "Question";
        static string att_Answer = "Answer";

        public ChallengeQuestion(int recordKey, CredentialFile credentialFile) : base(recordKey)
        {
            RecordSet = credentialFile;
            SecureFields.Add(att_Answer);
        }

        public string Question
        {
            get { return RecordData.ContainsKey(att_Question) ? GetRecordData(att_Question).ToString() : ""; }
            set { AddRecordData(att_Question, value); }
        }

        public string Answer
        {
            get { return RecordData.ContainsKey(att_Answer) ? GetRecordData(att_Answer).ToString() : ""; }
            set { AddRecordData(att_Answer, value); }
        }
    }
}
