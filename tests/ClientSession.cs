using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Shell;
using BrariVan.Application.Framework.WinForms;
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
        private readonly Timer _watchdog = new Timer { Interval = 1000 };
        private readonly Dictionary<Form, DateTime> _modalSince = new Dictionary<Form, DateTime>();

        public ClientSession()
        {
            TDE.ErrorDialogShowing += OnErrorDialog;
            TDE.MessageDialogShowing += OnMessageDialog;
            DataStore.Reset();
            TDE.SignIn(ClientUser.CreateDefaultAdministrator());
            Window = ClientShell.Start(new HelpDeskAddIn());
            Window.Show();
            _watchdog.Tick += CloseForgottenModalWindows;
            _watchdog.Start();
        }

        /// <summary>
        /// A modal window that no test answers would wait for a user for ever: after ten seconds it is
        /// recorded as a dialog (which fails the test) and closed.
        /// </summary>
        private void CloseForgottenModalWindows(object sender, EventArgs e)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            {
                DateTime since;
                if (!_modalSince.TryGetValue(form, out since))
                {
                    _modalSince[form] = DateTime.Now;
                }
                else if (DateTime.Now - since > TimeSpan.FromSeconds(10))
                {
                    Dialogs.Add(form.GetType().Name + " was left open: " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Fails with the text of every dialog that was shown.
        /// </summary>
        public void AssertNoDialogs()
        {
            Xunit.Assert.True(Dialogs.Count == 0, string.Join(Environment.NewLine, Dialogs));
        }

        /// <summary>
        /// Answers the next window of type T that opens (a modal dialog that the code under test shows):
        /// the answer fills it in and closes it. A window that has not opened within ten seconds fails the
        /// test instead of waiting.
        /// </summary>
        public void AnswerNext<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(10);
            timer.Tick += (sender, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null || DateTime.Now > deadline)
                {
                    timer.Dispose();
                    if (form == null)
                    {
                        Dialogs.Add(typeof(T).Name + " did not open");
                        return;
                    }
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>Types the text into the window's control of that name.</summary>
        public static void Type(Control window, string controlName, string text)
        {
            window.Controls.Find(controlName, true).Single().Text = text;
        }

        /// <summary>Clicks the window's accept (OK) button.</summary>
        public static void Accept(Form window)
        {
            ((Button)window.AcceptButton).PerformClick();
        }

        /// <summary>Changes the window's labeled box of that name as a user does: its editor takes the focus first.</summary>
        public static void Edit<T>(Control window, string controlName, Action<T> change) where T : BrariVanLabeledControl
        {
            T box = (T)window.Controls.Find(controlName, true).Single();
            box.Control.Focus();
            Xunit.Assert.True(box.ContainsFocus);
            change(box);
        }

        /// <summary>Clicks OK on the window's dialog button bar of that name, which takes the focus first as a click does.</summary>
        public static void ClickOk(Control window, string barName)
        {
            Button ok = ((DialogButtonBar)window.Controls.Find(barName, true).Single()).AcceptButton;
            Xunit.Assert.True(ok.Focus());
            ok.PerformClick();
        }

        public HelpDeskAddIn AddIn
        {
            get { return HelpDeskAddIn.Instance; }
        }

        public void Dispose()
        {
            _watchdog.Dispose();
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
