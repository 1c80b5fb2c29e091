/*
 * Groups the challenge questions of one credential by question key, together with the credential
 * file they belong to.
 */
using System.Collections.Generic;

namespace Credential_Safe.Models
{
    /// <summary>
    /// The challenge questions of one credential, by their keys.
    /// </summary>
    public class QuestionContainer
    {
        public Dictionary<int, ChallengeQuestion> Questions { get; set; }
        public CredentialFile CredentialFile { get; set; }

        public QuestionContainer(CredentialFile credentialFile)
        {
            Questions = new Dictionary<int, ChallengeQuestion>();
            CredentialFile = credentialFile;
        }

        public QuestionContainer(QuestionContainer container)
        {
            // The dictionary is copied, so adding or removing a question in the copy leaves the
            // original alone, but both share the same ChallengeQuestion objects.
            Questions = new Dictionary<int, ChallengeQuestion>(container.Questions);
            CredentialFile = container.CredentialFile;
        }
    }
}
