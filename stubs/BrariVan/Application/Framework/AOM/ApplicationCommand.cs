// Stand-in for the client's command model (BrariVan.Application.Framework.AOM): a command checks the user's
// authorization and its enabling prerequisite, runs ExecuteCore, and turns an exception into an error dialog
// with its ErrorCode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// Names the command that a class implements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public CommandHandlerAttribute(string commandName, string description)
        {
            CommandName = commandName;
            Description = description;
        }

        public string CommandName { get; private set; }

        public string Description { get; private set; }
    }

    /// <summary>
    /// The arguments of one execution of a command; a handler may cancel it.
    /// </summary>
    public class CommandExecutionEventArgs : CancelableEventArgs
    {
        public CommandExecutionEventArgs(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }

    /// <summary>
    /// Error codes of the command model.
    /// </summary>
    public sealed class CommandErrorCode : ErrorCode
    {
        [DefaultErrorMessage("Invalid property value: {0}")]
        public static readonly CommandErrorCode InvalidPropertyValue = new CommandErrorCode("AOM.Command.001");

        [DefaultErrorMessage("You are not authorized to run this command: {0}")]
        public static readonly CommandErrorCode NotAuthorized = new CommandErrorCode("AOM.Command.002");

        [DefaultErrorMessage("This feature is not licensed: {0}")]
        public static readonly CommandErrorCode NotLicensed = new CommandErrorCode("AOM.Command.004");

        [DefaultErrorMessage("The command {0} failed.")]
        public static readonly CommandErrorCode ExecutionFailed = new CommandErrorCode("AOM.Command.003");

        private CommandErrorCode(string code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// An error raised by client code, carrying an error code.
    /// </summary>
    [Serializable]
    public class ApplicationErrorException : BaseException
    {
        public ApplicationErrorException()
        {
        }

        public ApplicationErrorException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public ApplicationErrorException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public ApplicationErrorException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        protected ApplicationErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Base of every command that a module offers.
    /// </summary>
    public abstract class ApplicationCommand : ICloneable
    {
        private bool _enabled = true;
        private bool _visible = true;
        private bool _isAuthorized = true;
        private bool _authorizing;
        private AuthorizationException _refusal;

        /// <summary>
        /// Holds the result of the last execution; subclasses expose it typed.
        /// </summary>
        protected object _result;

        /// <summary>
        /// Holds Data.
        /// </summary>
        protected object _data;

        protected ApplicationCommand(ApplicationModule module)
        {
            Module = module;
        }

        public ApplicationModule Module { get; private set; }

        /// <summary>
        /// The command's name: its CommandHandler attribute, else its type name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                var attribute = (CommandHandlerAttribute)Attribute.GetCustomAttribute(GetType(), typeof(CommandHandlerAttribute));
                return attribute != null ? attribute.CommandName : GetType().Name;
            }
        }

        /// <summary>
        /// The window the command runs for (an explorer or an editor).
        /// </summary>
        public IWindow ApplicationWindow { get; set; }

        /// <summary>
        /// What the command works on, set by its caller.
        /// </summary>
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public IList ArgumentList { get; set; }

        public object Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Whether the command can run: its own flag and its enabling prerequisite.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled && IsPrerequisiteMetSafely(); }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    OnEnabledChanged();
                }
            }
        }

        /// <summary>
        /// Whether items bound to the command are shown.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    OnEnabledChanged();
                }
            }
        }

        /// <summary>
        /// Raised when Enabled or Visible may have changed; bound menu and tool strip items follow them.
        /// </summary>
        public event EventHandler EnabledChanged;

        /// <summary>
        /// Raised after the command ran without error.
        /// </summary>
        public event EventHandler<CommandExecutionEventArgs> Executed;

        /// <summary>
        /// The last error that Execute reported, or null.
        /// </summary>
        public Exception LastError { get; private set; }

        protected abstract ErrorCode ErrorCode { get; }

        protected virtual bool IsEnablingPrerequisiteMet
        {
            get { return true; }
        }

        /// <summary>
        /// The enabling prerequisite; false while it cannot be evaluated yet (for example before the window
        /// that it looks at has built its controls).
        /// </summary>
        private bool IsPrerequisiteMetSafely()
        {
            try
            {
                return IsEnablingPrerequisiteMet;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks bound items to read Enabled again.
        /// </summary>
        public void RefreshEnabledState()
        {
            OnEnabledChanged();
        }

        /// <summary>
        /// Re-evaluates the enabling prerequisite and updates the bound items.
        /// </summary>
        public void ValidateCommandState()
        {
            OnEnabledChanged();
        }

        protected virtual void OnEnabledChanged()
        {
            EventHandler handler = EnabledChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Execute()
        {
            Execute(null, null);
        }

        public void Execute(object sender)
        {
            Execute(sender, null);
        }

        /// <summary>
        /// Authorizes, then runs PreExecuteAction and ExecuteCore; an error is shown with the command's
        /// ErrorCode. The enabling prerequisite only enables the items bound to the command: the add-in tests
        /// Enabled before it executes a command (WorkOrdersBrowsePanel), and its commands handle running with
        /// nothing selected (ShowWorkOrderPreviewCommand).
        /// </summary>
        public void Execute(object sender, CommandExecutionEventArgs args)
        {
            if (args == null)
            {
                args = new CommandExecutionEventArgs(Name);
            }
            LastError = null;
            try
            {
                if (!RunAuthorization())
                {
                    throw _refusal ?? new AuthorizationException(CommandErrorCode.NotAuthorized, Name);
                }
                PreExecuteAction(sender, args);
                if (args.Cancel)
                {
                    return;
                }
                ExecuteCore(sender, args);
            }
            catch (Exception ex)
            {
                LastError = ex;
                args.Cancel = true;
                TDE.ShowErrorDialog(ex, ErrorCode ?? CommandErrorCode.ExecutionFailed, ex.Message);
                return;
            }
            EventHandler<CommandExecutionEventArgs> executed = Executed;
            if (executed != null && !args.Cancel)
            {
                executed(this, args);
            }
        }

        /// <summary>
        /// Checks whether the signed-in user may run the command, through the Validate... methods; a refused
        /// check makes IsAuthorized false.
        /// </summary>
        protected virtual void AuthorizeCommand()
        {
        }

        protected virtual void PreExecuteAction(object sender, CommandExecutionEventArgs args)
        {
        }

        protected abstract void ExecuteCore(object sender, CommandExecutionEventArgs args);

        /// <summary>
        /// Whether the signed-in user may run the command (and its licence items are licensed). Read inside
        /// AuthorizeCommand, it tells whether the checks made so far passed.
        /// </summary>
        public bool IsAuthorized
        {
            get { return _authorizing ? _isAuthorized : RunAuthorization(); }
        }

        private bool RunAuthorization()
        {
            _isAuthorized = true;
            _refusal = null;
            _authorizing = true;
            try
            {
                AuthorizeCommand();
            }
            catch (AuthorizationException ex)
            {
                Refuse(ex);
            }
            finally
            {
                _authorizing = false;
            }
            return _isAuthorized;
        }

        private void Refuse(AuthorizationException reason)
        {
            _isAuthorized = false;
            if (_refusal == null)
            {
                _refusal = reason;
            }
        }

        protected void ValidateExecutionAuthorization(SecurableOperation operation)
        {
            if (!TDE.Security.IsAuthorizedForExecution(operation))
            {
                Refuse(new AuthorizationException(operation));
            }
        }

        /// <summary>
        /// Refuses the command when the licence does not include the item.
        /// </summary>
        protected void ValidateLicense(BrariVan.Core.Licensing.LicenseItemName item)
        {
            if (!TDE.Licensing.IsItemLicensed(item))
            {
                Refuse(new AuthorizationException(CommandErrorCode.NotLicensed, item.ToString()));
            }
        }

        protected void ValidateAdministratorAuthorization()
        {
            if (!TDE.Security.IsAdministrator())
            {
                Refuse(new AuthorizationException(SecurityErrorCode.AdministratorRequired));
            }
        }

        protected void ValidateAdministratorAuthorizationOrOperation(SecurableOperation operation)
        {
            if (!TDE.Security.IsAdministrator() && !TDE.Security.IsAuthorizedForExecution(operation))
            {
                Refuse(new AuthorizationException(operation));
            }
        }

        public abstract object Clone();

        /// <summary>
        /// Copies what a caller set on this command onto a clone.
        /// </summary>
        protected void CloneProperties(ApplicationCommand clone)
        {
            clone.ApplicationWindow = ApplicationWindow;
            clone.Data = Data;
            clone.ArgumentList = ArgumentList;
            clone._enabled = _enabled;
            clone._visible = _visible;
        }
    }

    /// <summary>
    /// The commands of a module, found by name (the CommandHandler name or the type name). Each lookup hands
    /// out a new instance of the command (its Clone), which the window or panel that asked binds to itself.
    /// </summary>
    public class CommandCollection : Collection<ApplicationCommand>
    {
        public ApplicationCommand this[string name]
        {
            get
            {
                ApplicationCommand command = Find(name);
                return command == null ? null : (ApplicationCommand)command.Clone();
            }
        }

        /// <summary>
        /// The command of that name held in this collection, or null.
        /// </summary>
        protected ApplicationCommand Find(string name)
        {
            foreach (ApplicationCommand command in this)
            {
                if (command.Name == name || command.GetType().Name == name)
                {
                    return command;
                }
            }
            return null;
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }
    }

    /// <summary>
    /// A command that only has a name and a state: windows bind items to it so that the items follow one
    /// enabled and visible state; the items' own handlers do the work.
    /// </summary>
    public class BasicCommand : ApplicationCommand
    {
        private readonly string _name;

        public BasicCommand(string name)
            : this(name, null)
        {
        }

        public BasicCommand(string name, ApplicationModule module)
            : base(module)
        {
            _name = name;
        }

        public override string Name
        {
            get { return _name; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return CommandErrorCode.ExecutionFailed; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
        }

        public override object Clone()
        {
            var command = new BasicCommand(_name, Module);
            CloneProperties(command);
            return command;
        }
    }

    /// <summary>
    /// A command that searches; Data is the search text and Result the found rows.
    /// </summary>
    public abstract class SearchCommand : ApplicationCommand
    {
        protected SearchCommand(ApplicationModule module)
            : base(module)
        {
        }
    }
}
