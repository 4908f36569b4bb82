// Stand-in for the Administration add-in's module and commands
// (BrariVan.Application.TechnicianClient.AddIn.Administration): the administration console command and the
// commands that open or add base data (users, technicians, departments, locations).
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The Administration module.
    /// </summary>
    public class AdministrationModule : ApplicationModule
    {
        public static readonly string ModuleKey = typeof(AdministrationModule).FullName;

        private readonly AdministrationModuleEvents _events = new AdministrationModuleEvents();
        private BrariVan.Business.Administration.Administration _service;
        private BrariVan.Core.Credential.Credentials _serviceCredentials;

        public AdministrationModule(ApplicationAddIn addIn)
            : base(ModuleKey, addIn)
        {
            // The module's commands are there as soon as the add-in exists: other add-ins look them up
            // while they initialize.
            LoadAdministrationCommands();
            IsVisible = false;
        }

        public AdministrationModuleEvents Events
        {
            get { return _events; }
        }

        /// <summary>
        /// The administration service of the signed-in user.
        /// </summary>
        public BrariVan.Business.Administration.Administration Service
        {
            get
            {
                if (_service == null || !ReferenceEquals(_serviceCredentials, TDE.Credentials))
                {
                    _serviceCredentials = TDE.Credentials;
                    _service = BrariVan.Business.Administration.AdministrationFactory.GetInstance(TDE.Credentials);
                }
                return _service;
            }
        }

        public override int NameMetadataId
        {
            get { return AdministrationMetadataIds.AdministrationModuleName; }
        }

        public override void RegisterSecureableOperations()
        {
            SecureableOperations = AdministrationSecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
            TDE.Security.RegisterSecurableOperations(BrariVan.Core.Security.SecuritySecurableOperations.Instance.Operations);
        }

        private void LoadAdministrationCommands()
        {
            Commands.Add(new DisplayAdministrationConsole(this));
            Commands.Add(new OpenUserCommand(this));
            Commands.Add(new OpenTechnicianCommand(this));
            Commands.Add(new OpenDepartmentCommand(this));
            Commands.Add(new OpenLocationCommand(this));
            Commands.Add(new NewTechnicianCommand(this));
            Commands.Add(new NewDepartmentCommand(this));
            Commands.Add(new NewLocationCommand(this));
            Commands.Add(new SearchUsersCommand(this));
            Commands.Add(new SearchTechniciansCommand(this));
            Commands.Add(new GetUserFromDataRowCommand(this));
            Commands.Add(new GetTechnicianFromDataRowCommand(this));
        }
    }

    /// <summary>
    /// Error codes of the Administration add-in.
    /// </summary>
    public sealed class AdministrationErrorCode : ErrorCode
    {
        [DefaultErrorMessage("Could not open the administration console.")]
        public static readonly AdministrationErrorCode DisplayAdministrationConsole = new AdministrationErrorCode("Module.Administration.001");

        [DefaultErrorMessage("Could not open the record.")]
        public static readonly AdministrationErrorCode OpenBaseData = new AdministrationErrorCode("Module.Administration.002");

        [DefaultErrorMessage("Could not add the record.")]
        public static readonly AdministrationErrorCode NewBaseData = new AdministrationErrorCode("Module.Administration.003");

        [DefaultErrorMessage("Could not print the report {0}.")]
        public static readonly AdministrationErrorCode PrintReport = new AdministrationErrorCode("Module.Administration.004");

        [DefaultErrorMessage("Could not delete the record.")]
        public static readonly AdministrationErrorCode DeleteBaseData = new AdministrationErrorCode("Module.Administration.006");

        [DefaultErrorMessage("The search failed.")]
        public static readonly AdministrationErrorCode Search = new AdministrationErrorCode("Module.Administration.007");

        [DefaultErrorMessage("Could not open the notification template.")]
        public static readonly AdministrationErrorCode OpenNotificationTemplate = new AdministrationErrorCode("Module.Administration.005");

        private AdministrationErrorCode(string code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// Opens the administration console, showing the panel named by PanelToOpenName when it is set.
    /// </summary>
    [CommandHandler("DisplayAdministrationConsole")]
    public class DisplayAdministrationConsole : ApplicationCommand
    {
        public DisplayAdministrationConsole(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// The panel to select when the console opens.
        /// </summary>
        public string PanelToOpenName { get; set; }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DisplayAdministrationConsole; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            AdministrationConsoleShell console = AdministrationConsoleShell.Open();
            if (!string.IsNullOrEmpty(PanelToOpenName))
            {
                console.ShowPanel(PanelToOpenName);
            }
            PanelToOpenName = null;
        }

        public override object Clone()
        {
            var command = new DisplayAdministrationConsole(Module);
            CloneProperties(command);
            command.PanelToOpenName = PanelToOpenName;
            return command;
        }
    }

    /// <summary>
    /// Opens a base data record in a read-only property window.
    /// </summary>
    public abstract class OpenBaseDataCommand : OpenLookupTableEntityCommand
    {
        protected OpenBaseDataCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenBaseData; }
        }

        /// <summary>
        /// The record to show: the command's InfoObject, else its first argument.
        /// </summary>
        protected virtual object Record
        {
            get
            {
                if (InfoObject != null)
                {
                    return InfoObject;
                }
                return ArgumentList != null && ArgumentList.Count > 0 ? ArgumentList[0] : null;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            object record = Record;
            if (record == null)
            {
                args.Cancel = true;
                return;
            }
            using (var form = new Form())
            {
                form.Text = Name;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Size = new System.Drawing.Size(400, 480);
                form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = record, ToolbarVisible = false, Enabled = true });
                form.ShowDialog(sender as IWin32Window);
            }
        }
    }

    [CommandHandler("OpenUser")]
    public class OpenUserCommand : OpenBaseDataCommand
    {
        public OpenUserCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// The user to open (instead of InfoObject).
        /// </summary>
        public User User { get; set; }

        protected override object Record
        {
            get { return (object)User ?? base.Record; }
        }

        public override object Clone()
        {
            var command = new OpenUserCommand(Module);
            CloneProperties(command);
            command.User = User;
            return command;
        }
    }

    [CommandHandler("OpenTechnician")]
    public class OpenTechnicianCommand : OpenBaseDataCommand
    {
        public OpenTechnicianCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new OpenTechnicianCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenDepartment")]
    public class OpenDepartmentCommand : OpenBaseDataCommand
    {
        public OpenDepartmentCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new OpenDepartmentCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("OpenLocation")]
    public class OpenLocationCommand : OpenBaseDataCommand
    {
        public OpenLocationCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new OpenLocationCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    /// <summary>
    /// Adds a base data record. Base data other than the help desk's own is kept by the Administration
    /// add-in's own screens, which this client does not have: the command tells the user so and adds nothing.
    /// </summary>
    public abstract class NewBaseDataCommand : CreateEntityCommand
    {
        protected NewBaseDataCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewBaseData; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            NewEntity = null;
            NewEntityInfo = null;
            args.Cancel = true;
            TDE.ShowStatus(Name + ": not available in this client.");
        }
    }

    [CommandHandler("NewTechnician")]
    public class NewTechnicianCommand : NewBaseDataCommand
    {
        public NewTechnicianCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new NewTechnicianCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewDepartment")]
    public class NewDepartmentCommand : NewBaseDataCommand
    {
        public NewDepartmentCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new NewDepartmentCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    [CommandHandler("NewLocation")]
    public class NewLocationCommand : NewBaseDataCommand
    {
        public NewLocationCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var command = new NewLocationCommand(Module);
            CloneProperties(command);
            return command;
        }
    }
}
