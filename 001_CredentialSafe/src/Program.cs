using System;
using System.Windows.Forms;
using Credential_Safe.Views;

namespace Credential_Safe
{
    static class Program
    {
        /// <summary>
        /// Starts the Dashboard, with the credential file given on the command line if any.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(args.Length > 0 ? new Dashboard(args[0]) : new Dashboard());
        }
    }
}
