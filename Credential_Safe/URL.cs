/*
 * Reads each address from the appSettings section on every access; a key absent from the config
 * file yields null.
 */
using System.Configuration;

namespace Credential_Safe
{
    /// <summary>
    /// The program's web addresses, read from its App.config.
    /// </summary>
    public static class URL
    {
        public static string VersionCheck { get { return ConfigurationManager.AppSettings["VersionCheck"]; } }
        public static string Download { get { return ConfigurationManager.AppSettings["Download"]; } }
        public static string Help { get { return ConfigurationManager.AppSettings["Help"]; } }
        public static string Register { get { return ConfigurationManager.AppSettings["Register"]; } }
    }
}
