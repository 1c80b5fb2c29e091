using System;
using System.Windows.Forms;
using Credential_Safe.Views;
using ErrorHandler;

namespace Credential_Safe
{
    static class Program
    {
        /// <summary>
        /// Starts the Dashboard, with the credential file given on the command line if any.
        /// An error left unhandled by a window is shown, and the program goes on.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.ThreadException += (sender, e) =>
            {
                MessageHandler.AppendToErrorMessage(e.Exception.Message);
                new ErrorDialog("Credential Safe", Dashboard.programIcon);
            };
            Application.Run(args.Length > 0 ? new Dashboard(args[0]) : new Dashboard());
        }
    }
}
