/*
 * Holds a login as named values in its record data, with any number of challenge questions stored
 * flat beside them under numbered names. Questions reads those pairs into a fresh
 * QuestionContainer, and its setter writes a container back, so edits to a container reach the
 * record only when it is assigned. The password and every stored answer are secure fields.
 * Viewing, editing and adding open an AECredential dialog modally with the credential file from
 * args[0], and ToExportLine flattens the main fields for export.
 */
using System.Linq;
using Credential_Safe.Views;
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// A login record; the password and the answers of its challenge questions are secure fields.
    /// Each question n is kept in the record as Question{n} and Answer{n}.
    /// </summary>
    public class Credential : BaseRecord
    {
        public static string att_UserName = "UserName";
        public static string att_Password = "Password";
        public static string att_URL = "URL";
        public static string att_Email = "Email";
        public static string att_Notes = "Notes";
        static string att_Question = "Question";
        static string att_Answer = "Answer";

        public static string[] Columns = { "Key", "Descriptor", "User Name", "URL" };
        public static int[] ColumnSizes = { 0, 220, 200, 260 };
        public static int[] DataTypes = { 1, 0, 0, 0 };

        public Credential(Record record) : base(record)
        {
            MarkSecureFields();
        }

        public Credential(int recordKey, string descriptor, string userName, string password, string url, string email, string notes, CredentialFile credentialFile)
            : base(recordKey, RecordTypes.CredentialRecordType, credentialFile)
        {
            MarkSecureFields();
            Descriptor = descriptor;
            UserName = userName;
            Password = password;
            URL = url;
            Email = email;
            Notes = notes;
        }

        /// <summary>
        /// Marks any key already present whose name begins with Answer, which covers the answers of
        /// a record read from file. Answers added later are marked by the Questions setter.
        /// </summary>
        void MarkSecureFields()
        {
            SecureFields.Add(att_Password);
            foreach (object key in RecordData.Keys)
            {
                if (key.ToString().StartsWith(att_Answer))
                    SecureFields.Add(key.ToString());
            }
        }

        public string UserName { get { return GetText(att_UserName); } set { AddRecordData(att_UserName, value); } }
        public string Password { get { return GetText(att_Password); } set { AddRecordData(att_Password, value); } }
        public string URL { get { return GetText(att_URL); } set { AddRecordData(att_URL, value); } }
        public string Email { get { return GetText(att_Email); } set { AddRecordData(att_Email, value); } }
        public string Notes { get { return GetText(att_Notes); } set { AddRecordData(att_Notes, value); } }

        public QuestionContainer Questions
        {
            get
            {
                QuestionContainer container = new QuestionContainer((CredentialFile)RecordSet);
                // Each key beginning with Question gives a number after the prefix: Question3
                // yields question key 3, whose answer is read from Answer3. int.Parse throws
                // FormatException if that remainder isn't a number.
                foreach (string key in RecordData.Keys.Select(k => k.ToString()).Where(k => k.StartsWith(att_Question)))
                {
                    int questionKey = int.Parse(key.Substring(att_Question.Length));
                    ChallengeQuestion question = new ChallengeQuestion(questionKey, container.CredentialFile);
                    question.Question = GetText(key);
                    question.Answer = GetText(att_Answer + questionKey);
                    container.Questions[questionKey] = question;
                }
                return container;
            }
            set
            {
                // The matching keys are copied with ToList before removal, because removing from
                // the key collection while enumerating it would throw. Clearing every old pair
                // first keeps questions deleted from the container from surviving in the record.
                foreach (object key in RecordData.Keys.Where(k => k.ToString().StartsWith(att_Question) || k.ToString().StartsWith(att_Answer)).ToList())
                    RecordData.Remove(key);
                foreach (ChallengeQuestion question in value.Questions.Values)
                {
                    SecureFields.Add(att_Answer + question.RecordKey);
                    AddRecordData(att_Question + question.RecordKey, question.Question);
                    AddRecordData(att_Answer + question.RecordKey, question.Answer);
                }
            }
        }

        public override string[] ToStringArray()
        {
            return new string[] { RecordKey.ToString(), Descriptor, UserName, URL };
        }

        /// <summary>
        /// One export line: the fields in the order the import handler reads them back.
        /// </summary>
        public string ToExportLine(string delimiter)
        {
            // Six fields are joined by the delimiter, so empty ones still leave their separators.
            // For example, UserName u1 and Descriptor Mail with the rest empty give u1, Mail and
            // four empty fields, with five delimiters in all.
            return string.Join(delimiter, UserName, Descriptor, Email, Password, URL, Notes);
        }

        public override void ViewRecord(object[] args)
        {
            using (AECredential form = new AECredential(this, true, (CredentialFile)args[0]))
                form.ShowDialog();
        }

        public override void EditRecord(object[] args)
        {
            using (AECredential form = new AECredential(this, false, (CredentialFile)args[0]))
                form.ShowDialog();
        }

        public override void AddRecord(object[] args)
        {
            CredentialFile credentialFile = (CredentialFile)args[0];
            // The new credential starts with every field empty and is keyed by the file's NextKey.
            using (AECredential form = new AECredential(new Credential(credentialFile.NextKey, "", "", "", "", "", "", credentialFile), false, credentialFile))
                form.ShowDialog();
        }
    }
}
