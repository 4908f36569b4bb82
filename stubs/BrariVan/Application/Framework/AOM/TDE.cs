// Stand-in for the running client (BrariVan.Application.Framework.AOM.TDE): the signed-in technician, the
// loaded add-ins and modules, the open windows, and the dialogs and status bar of the main window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BrariVan.Core.Credential;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// The client as add-ins see it.
    /// </summary>
    public static class TDE
    {
        private static readonly AddInCollection _addIns = new AddInCollection();
        private static readonly ModuleCollection _modules = new ModuleCollection();
        private static readonly EditorCollection _editors = new EditorCollection();
        private static readonly LicenseManager _licensing = new LicenseManager();
        private static readonly ClientSecurity _security = new ClientSecurity();
        private static readonly IntegrationServices _integration = new IntegrationServices();
        private static ClientUser _user = ClientUser.CreateDefaultAdministrator();
        private static ClientSession _session = new ClientSession(_user);
        private static IExplorer _activeExplorer;
        private static IEditor _activeEditor;
        private static ProductDeploymentInfo _deploymentValues;

        /// <summary>
        /// True once the host has started the client.
        /// </summary>
        public static bool IsRunning { get; private set; }

        /// <summary>
        /// True when the client runs on the machine that also hosts the server.
        /// </summary>
        public static bool IsClientRunningOnServerHost { get; set; }

        public static Credentials Credentials
        {
            get { return _session.Credentials; }
        }

        public static ClientSession Session
        {
            get { return _session; }
        }

        /// <summary>
        /// The signed-in user, whose rights TDE.Security answers from.
        /// </summary>
        public static ClientUser User
        {
            get { return _user; }
        }

        public static ClientSecurity Security
        {
            get { return _security; }
        }

        /// <summary>
        /// The licence server stand-in: it refuses every item.
        /// </summary>
        public static LicenseManager Licensing
        {
            get { return _licensing; }
        }

        public static AddInCollection AddIns
        {
            get { return _addIns; }
        }

        public static ModuleCollection Modules
        {
            get { return _modules; }
        }

        public static EditorCollection Editors
        {
            get { return _editors; }
        }

        public static IntegrationServices Integration
        {
            get { return _integration; }
        }

        public static ProductDeploymentInfo ProductDeploymentValues
        {
            get
            {
                if (_deploymentValues == null)
                {
                    _deploymentValues = new ProductDeploymentInfo();
                }
                return _deploymentValues;
            }
        }

        /// <summary>
        /// The console (main window) that is active; its identifier keys per-console menu commands.
        /// </summary>
        public static IApplicationConsole ActiveApplicationConsole { get; set; }

        public static IExplorer ActiveExplorer
        {
            get { return _activeExplorer; }
        }

        public static IEditor ActiveEditor
        {
            get { return _activeEditor; }
        }

        /// <summary>
        /// The window in front: the active editor, else the active explorer.
        /// </summary>
        public static IWindow ActiveWindow
        {
            get { return (IWindow)_activeEditor ?? _activeExplorer; }
        }

        public static event EventHandler<ExplorerEventArgs> BeforeActiveExplorerChanged;

        public static event EventHandler<ExplorerEventArgs> ActiveExplorerChanged;

        public static event EventHandler<CancelableEventArgs> ApplicationExiting;

        /// <summary>
        /// Raised when ShowStatus writes a text, for the main window's status bar.
        /// </summary>
        public static event EventHandler<StatusEventArgs> StatusChanged;

        /// <summary>
        /// Raised when an error dialog is about to be shown; a handler that sets Handled keeps the dialog
        /// from appearing (hosts without a display, tests).
        /// </summary>
        public static event EventHandler<ErrorDialogEventArgs> ErrorDialogShowing;

        /// <summary>
        /// Raised when a message dialog is about to be shown; a handler that sets Result answers it instead
        /// of the user (hosts without a display, tests).
        /// </summary>
        public static event EventHandler<MessageDialogEventArgs> MessageDialogShowing;

        /// <summary>
        /// Starts the client: loads the Administration add-in's stand-in first, then the given add-ins, and
        /// initializes their modules.
        /// </summary>
        public static void Start(params ApplicationAddIn[] addIns)
        {
            IsRunning = true;
            foreach (ApplicationAddIn addIn in addIns)
            {
                LoadAddIn(addIn);
            }
        }

        /// <summary>
        /// Registers an add-in, lets it create its modules and initializes each of them.
        /// </summary>
        public static void LoadAddIn(ApplicationAddIn addIn)
        {
            if (addIn == null || _addIns.Contains(addIn.Key))
            {
                return;
            }
            _addIns.Add(addIn);
            addIn.Load();
            foreach (ApplicationModule module in addIn.Modules)
            {
                if (!_modules.Contains(module.Key))
                {
                    _modules.Add(module);
                }
            }
            foreach (ApplicationModule module in addIn.Modules)
            {
                module.Initialize();
            }
        }

        /// <summary>
        /// Closes the client: asks ApplicationExiting, then disposes the add-ins. Returns false if cancelled.
        /// </summary>
        public static bool Exit()
        {
            var args = new CancelableEventArgs();
            EventHandler<CancelableEventArgs> handler = ApplicationExiting;
            if (handler != null)
            {
                handler(null, args);
            }
            if (args.Cancel)
            {
                return false;
            }
            for (int i = _addIns.Count - 1; i >= 0; i--)
            {
                _addIns[i].Unload();
            }
            _addIns.Clear();
            _modules.Clear();
            _editors.Clear();
            _activeEditor = null;
            _activeExplorer = null;
            IsRunning = false;
            return true;
        }

        /// <summary>
        /// Signs in another user (for example one without rights); services and sessions use the new credentials.
        /// </summary>
        public static void SignIn(ClientUser user)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }
            _user = user;
            _session = new ClientSession(user);
        }

        /// <summary>
        /// Makes an explorer the active one, raising BeforeActiveExplorerChanged and ActiveExplorerChanged.
        /// </summary>
        public static void SetActiveExplorer(IExplorer explorer)
        {
            if (ReferenceEquals(explorer, _activeExplorer))
            {
                return;
            }
            EventHandler<ExplorerEventArgs> before = BeforeActiveExplorerChanged;
            if (before != null)
            {
                before(null, new ExplorerEventArgs(_activeExplorer));
            }
            _activeExplorer = explorer;
            EventHandler<ExplorerEventArgs> after = ActiveExplorerChanged;
            if (after != null)
            {
                after(null, new ExplorerEventArgs(explorer));
            }
        }

        /// <summary>
        /// Records an editor as open (if new) and active.
        /// </summary>
        public static void RegisterEditor(IEditor editor)
        {
            if (editor == null)
            {
                return;
            }
            if (!_editors.Contains(editor))
            {
                _editors.Add(editor);
            }
            _activeEditor = editor;
        }

        /// <summary>
        /// Records an editor as the active one.
        /// </summary>
        public static void SetActiveEditor(IEditor editor)
        {
            if (editor != null && !_editors.Contains(editor))
            {
                _editors.Add(editor);
            }
            _activeEditor = editor;
        }

        /// <summary>
        /// Forgets a closed editor.
        /// </summary>
        public static void UnregisterEditor(IEditor editor)
        {
            _editors.Remove(editor);
            if (ReferenceEquals(_activeEditor, editor))
            {
                // The window that gets the focus next makes itself the active one.
                _activeEditor = null;
            }
        }

        /// <summary>
        /// The open editor with the given identifier, or null.
        /// </summary>
        public static IEditor FindOpenedEditor(string identifier)
        {
            return _editors.Find(editor => editor != null && editor.Identifier == identifier);
        }

        /// <summary>
        /// Writes a text to the main window's status bar.
        /// </summary>
        public static void ShowStatus(string text)
        {
            EventHandler<StatusEventArgs> handler = StatusChanged;
            if (handler != null)
            {
                handler(null, new StatusEventArgs(text));
            }
        }

        public static DialogResult ShowDialog(string message, string caption)
        {
            return ShowDialog(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Shows a message modally over the active window.
        /// </summary>
        public static DialogResult ShowDialog(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var args = new MessageDialogEventArgs(message, caption, buttons, icon);
            EventHandler<MessageDialogEventArgs> handler = MessageDialogShowing;
            if (handler != null)
            {
                handler(null, args);
            }
            if (args.Result.HasValue)
            {
                return args.Result.Value;
            }
            return MessageBox.Show(ActiveWindow as IWin32Window, message, caption, buttons, icon);
        }

        public static void ShowErrorDialog(ErrorCode code, params object[] parameters)
        {
            ShowErrorDialog(null, code, parameters);
        }

        /// <summary>
        /// Shows the error code's message (with its parameters) and, when given, the exception's details.
        /// </summary>
        public static void ShowErrorDialog(Exception exception, ErrorCode code, params object[] parameters)
        {
            string message = code == null ? (exception == null ? string.Empty : exception.Message) : code.FormatMessage(parameters);
            var args = new ErrorDialogEventArgs(exception, code, message);
            EventHandler<ErrorDialogEventArgs> handler = ErrorDialogShowing;
            if (handler != null)
            {
                handler(null, args);
            }
            if (args.Handled)
            {
                return;
            }
            string text = message;
            if (exception != null && !string.IsNullOrEmpty(exception.Message) && exception.Message != message)
            {
                text += Environment.NewLine + Environment.NewLine + exception.Message;
            }
            string caption = code == null ? "Error" : "Error " + code.Code;
            MessageBox.Show(ActiveWindow as IWin32Window, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// The signed-in user and the rights the user holds.
    /// </summary>
    public sealed class ClientUser
    {
        /// <summary>
        /// The login of the technician that a fresh client signs in.
        /// </summary>
        public const string DefaultLoginName = "HELPDESK\\administrator";

        private readonly HashSet<string> _rights;

        /// <param name="loginName">"DOMAIN\\user".</param>
        /// <param name="fullName">The user's display name.</param>
        /// <param name="isAdministrator">An administrator holds every right.</param>
        /// <param name="rights">Keys ("Domain.Name") or names of the securable operations the user may perform.</param>
        public ClientUser(string loginName, string fullName, bool isAdministrator, params string[] rights)
        {
            LoginName = loginName;
            FullName = fullName;
            IsAdministrator = isAdministrator;
            _rights = new HashSet<string>(rights ?? new string[0], StringComparer.OrdinalIgnoreCase);
        }

        public string LoginName { get; private set; }

        public string FullName { get; private set; }

        public bool IsAdministrator { get; private set; }

        public bool HoldsRight(BrariVan.Core.Security.SecurableOperation operation)
        {
            if (IsAdministrator)
            {
                return true;
            }
            return operation != null && (_rights.Contains(operation.Key) || _rights.Contains(operation.Name));
        }

        /// <summary>
        /// The technician that a fresh client signs in: an administrator holding every right.
        /// </summary>
        public static ClientUser CreateDefaultAdministrator()
        {
            return new ClientUser(DefaultLoginName, "Administrator", true);
        }
    }

    /// <summary>
    /// The signed-in session: who and from where.
    /// </summary>
    public sealed class ClientSession
    {
        internal ClientSession(ClientUser user)
        {
            ClientLoginName = user.LoginName;
            PrincipalName = user.LoginName;
            Credentials = new Credentials { PrincipalName = user.LoginName, FullName = user.FullName, Token = Guid.NewGuid().ToString("N") };
        }

        public string ClientLoginName { get; private set; }

        public string PrincipalName { get; private set; }

        /// <summary>
        /// The id of the signed-in technician's record on the server.
        /// </summary>
        public int ClientIdentifier
        {
            get { return BrariVan.Business.ServerSeed.TechnicianIdOf(Credentials); }
        }

        public Credentials Credentials { get; private set; }
    }

    /// <summary>
    /// Answers from the signed-in user's rights.
    /// </summary>
    public sealed class ClientSecurity
    {
        private readonly BrariVan.Core.Security.SecurableOperationCollection _registered = new BrariVan.Core.Security.SecurableOperationCollection();

        public bool IsAdministrator()
        {
            return TDE.User.IsAdministrator;
        }

        public bool IsAuthorizedForExecution(BrariVan.Core.Security.SecurableOperation operation)
        {
            return TDE.User.HoldsRight(operation);
        }

        public void RegisterSecurableOperations(IEnumerable<BrariVan.Core.Security.SecurableOperation> operations)
        {
            if (operations == null)
            {
                return;
            }
            foreach (BrariVan.Core.Security.SecurableOperation operation in operations)
            {
                if (operation != null && !_registered.Contains(operation))
                {
                    _registered.Add(operation);
                }
            }
        }
    }

    /// <summary>
    /// Folders of the installed product.
    /// </summary>
    public sealed class ProductDeploymentInfo
    {
        internal ProductDeploymentInfo()
        {
            CommonFilesFolder = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "BrariVan", "Common Files"));
        }

        public DirectoryInfo CommonFilesFolder { get; private set; }
    }

    /// <summary>
    /// What other add-ins offer this one (inventory, remote control, help). None of them is loaded in this
    /// client, so the module is null, the commands are null and the help window shows the product name.
    /// </summary>
    public sealed class IntegrationServices
    {
        internal IntegrationServices()
        {
        }

        public ApplicationModule InventoryModule { get; set; }

        public ApplicationCommand NewAssetByIdentifierCommand { get; set; }

        public ApplicationCommand OpenLookupAssetCommand { get; set; }

        public ApplicationCommand TakeControlCommand { get; set; }

        public void ShowHelpAboutDialog()
        {
            TDE.ShowDialog("Technician client", "About");
        }
    }

    /// <summary>
    /// Arguments of an event that a handler may cancel.
    /// </summary>
    public class CancelableEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ExplorerEventArgs : EventArgs
    {
        public ExplorerEventArgs(IExplorer explorer)
        {
            Explorer = explorer;
        }

        public IExplorer Explorer { get; private set; }
    }

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    public class ErrorDialogEventArgs : EventArgs
    {
        public ErrorDialogEventArgs(Exception exception, ErrorCode errorCode, string message)
        {
            Exception = exception;
            ErrorCode = errorCode;
            Message = message;
        }

        public Exception Exception { get; private set; }

        public ErrorCode ErrorCode { get; private set; }

        public string Message { get; private set; }

        public bool Handled { get; set; }
    }

    public class MessageDialogEventArgs : EventArgs
    {
        public MessageDialogEventArgs(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Message = message;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
        }

        public string Message { get; private set; }

        public string Caption { get; private set; }

        public MessageBoxButtons Buttons { get; private set; }

        public MessageBoxIcon Icon { get; private set; }

        public DialogResult? Result { get; set; }
    }
}
