using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Shell;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Tests
{
    /// <summary>
    /// The client started as the host example starts it, over a fresh store, with the default technician
    /// signed in. Message and error dialogs are answered (OK) and recorded instead of waiting for a user.
    /// </summary>
    internal sealed class ClientSession : IDisposable
    {
        public readonly List<string> Dialogs = new List<string>();
        public readonly MainWindow Window;

        public ClientSession()
        {
            TDE.ErrorDialogShowing += OnErrorDialog;
            TDE.MessageDialogShowing += OnMessageDialog;
            DataStore.Reset();
            TDE.SignIn(ClientUser.CreateDefaultAdministrator());
            Window = ClientShell.Start(new HelpDeskAddIn());
        }

        /// <summary>
        /// Fails with the text of every dialog that was shown.
        /// </summary>
        public void AssertNoDialogs()
        {
            Xunit.Assert.True(Dialogs.Count == 0, string.Join(Environment.NewLine, Dialogs));
        }

        public HelpDeskAddIn AddIn
        {
            get { return HelpDeskAddIn.Instance; }
        }

        public void Dispose()
        {
            foreach (IEditor editor in TDE.Editors.ToArray())
            {
                ((Form)editor).Close();
            }
            Window.Dispose();
            TDE.Exit();
            TDE.ErrorDialogShowing -= OnErrorDialog;
            TDE.MessageDialogShowing -= OnMessageDialog;
        }

        private void OnErrorDialog(object sender, ErrorDialogEventArgs e)
        {
            Dialogs.Add(e.Message + (e.Exception == null ? "" : Environment.NewLine + e.Exception));
            e.Handled = true;
        }

        private void OnMessageDialog(object sender, MessageDialogEventArgs e)
        {
            Dialogs.Add(e.Message);
            e.Result = DialogResult.OK;
        }
    }
}
