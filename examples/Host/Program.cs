using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Shell;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;

namespace BrariVan.Examples.Host
{
    /// <summary>
    /// Does the client's part: signs in the default technician, starts the client stand-in with the
    /// Administration add-in and the help desk add-in, and runs the main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            TDE.SignIn(ClientUser.CreateDefaultAdministrator());
            ClientShell.Run(new HelpDeskAddIn());
        }
    }
}
