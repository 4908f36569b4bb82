using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// The Change Management module.
    /// </summary>
    public sealed class ChangeManagementModule : ApplicationModule
    {
        /// <summary>
        /// The key used to reference this module.
        /// </summary>
        public static readonly string Key = typeof(ChangeManagementModule).FullName;
        /// <summary>
        /// The same metadata id serves both the module name and its main-menu name, so changing one
        /// constant alone makes the two labels differ.
        /// </summary>
        private const int MenuNameMetadataIdValue = 5989;
        private const int NameMetadataIdValue = 5989;
        private ChangeManagementModuleEvents _moduleEvents;
        private ChangeManagement _service;
		#region Methods
        #region Public

        #region Property

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <value>The service.</value>
        public ChangeManagement Service
        {
            // Created on first access with the current credentials and then reused for the life of
            // the module; later credential changes are not picked up.
            [DebuggerNonUserCode]
            get
            {
                if (_service == null)
                {
                    _service = ChangeManagementFactory.GetInstance(TDE.Credentials);
                }
                return _service;
            }
        }

        /// <summary>
        /// Gets the identifier of the metadata for the module's name.
        /// </summary>
        /// <returns>The metadata identifier for the name.</returns>
        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        /// <summary>
        /// Gets the id of the metadata used to display the name
        /// of the module in the main menu.  Modules should override
        /// this property if the module needs its menu name to be different
        /// than the value used for Module.NameMetadataId.
        /// </summary>
        /// <returns>Default is Module.NameMetadataId.</returns>
        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        /// <summary>
        /// The events for the module.
        /// </summary>
        public ChangeManagementModuleEvents Events
        {
            [DebuggerNonUserCode]
            get
            {
                if (_moduleEvents == null)
                {
                    _moduleEvents = new ChangeManagementModuleEvents();
                }
                return _moduleEvents;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Initializes a new instance of the module for the given add-in.
        /// </summary>
        public ChangeManagementModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }

        /// <summary>
        /// Initializes the object when it is first loaded.  Subclasses should override either this parameterless
        /// method or the InitializeCore(object) method to perform any necessary initialization tasks.
        /// This method should never be called directly by subclasses or clients (other than ApplicationContext).
        /// </summary>
        protected override void InitializeCore()
        {
            // Visibility is fixed once at initialization from the view permission; the search item
            // and the explorer both depend on this value.
            base.IsVisible = TDE.Security.IsAuthorizedForExecution(ChangeManagementSecurableOperations.ViewRequestForChange);

            if (IsVisible)
            {
                // The search item is only registered for users allowed to view requests for
                // change, so the search dialog never offers it otherwise.
                LoadEntitySearchItems();
            }

            // Subscribed regardless of visibility so the admin panels are registered even when the
            // module itself is hidden; DisposeCore removes this handler.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad +=
                Events_AdministrationConsoleLoad;
        }

        private void LoadEntitySearchItems()
        {
            EntitySearchItems.Add(ChangeManagementSearchItems.CreateChangeRequestSearchItem(this, true));
        }

        /// <summary>
        /// Loads the commands supported by this module.  Subclasses should override
        /// this method to when loading commands.
        /// </summary>
        protected override void LoadCommands()
        {
            // Each command's type name is its lookup key, so AddCommonMenuItems and the search
            // item command names rely on these being present.
            Commands.Add(new OpenChangeManagementPolicyCommand(this));
            Commands.Add(new NewChangeManagementPolicyCommand(this));
            Commands.Add(new EmailAllActiveDecisionReviewersCommand(this));
            Commands.Add(new EmailDecisionReviewerCommand(this));
            Commands.Add(new GetRequestForChangeFromDataRowCommand(this));
            Commands.Add(new NewRequestForChangeCommand(this));
            Commands.Add(new OpenRelatedWorkOrderCommand(this));
            Commands.Add(new OpenRequestForChangeCommand(this));
            Commands.Add(new PrintRequestForChangeCommand(this));
			Commands.Add(new ReassignDecisionReviewerCommand(this));
			Commands.Add(new RespondToInformationRequestCommand(this));
            Commands.Add(new SearchRequestForChangesCommand(this));
            Commands.Add(new ShowRequestForChangePreviewCommand(this));
        }

        /// <summary>
        /// Adds any common menu items that should appear when the BrariVan Technician Client console is active.
        /// Subclasses should override this method to add common menu items for the module.  For instance, the
        /// helpdesk module adds a New Request menu item to the File.New menu.
        /// </summary>
        /// <param name="commandBars">The collection of command bars that can be modified by this module</param>
        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
            // Assumes the main menu already contains File and File.New items; the cast and
            // indexers give no fallback if they are missing.
            MainMenuBar menu = (MainMenuBar)commandBars[CommandBarName.MainMenu];

            MenuBarItem fileItem = menu["File"];
            MenuBarItem fileNewItem = fileItem["File.New"];

            MenuBarItem fileNewRFCItem = fileNewItem.Add("File.New.RequestForChange", AddIn.Localizer[5986], Resources.NewRFC16x16);
            // Ctrl+Shift+R opens a new request for change from any console.
            fileNewRFCItem.ShortcutKeys = Keys.Shift | Keys.Control | Keys.R;
            fileNewRFCItem.Click += NewRFCMenuItemClicked;

            // Must run after LoadCommands, since the command is looked up by its name
            // "NewRequestForChangeCommand".
            ApplicationCommand newRFFCommand = this.Commands["NewRequestForChangeCommand"];
            CommandObserver newRFCCommandObserver = new CommandObserver(newRFFCommand);
            newRFCCommandObserver.Add(fileNewRFCItem.CommandObserver);

            // The key includes the console identifier so each console keeps its own command and
            // observer; adding the same console twice would hit a duplicate key.
            string newRFCCommandKey = this.FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewRequestForChangeCommand");

            this.MenuItemsCommands.Add(newRFCCommandKey, newRFFCommand);
            this.MenuItemsCommandObservers.Add(newRFCCommandKey, newRFCCommandObserver);
        }

        private void NewRFCMenuItemClicked(object sender, ItemEventArgs e)
        {
            // Get the command key to look up the command
            string commandKey = this.FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewRequestForChangeCommand");
            this.MenuItemsCommands[commandKey].Execute(null);
        }

        /// <summary>
        /// Registers any secureable operations provided by this module.
        /// </summary>
        public override void RegisterSecureableOperations()
        {
            // Stores the operation set on the module before registering it with security, so both
            // hold the same collection.
            base.SecureableOperations = ChangeManagementModuleSecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
        }

        /// <summary>
        /// Runs on every administration console load, so the panel descriptors are added again each
        /// time the console loads.
        /// </summary>
        private void Events_AdministrationConsoleLoad(object sender, EventArgs e)
        {
            RegisterConfigurationPanels();
        }

        private void RegisterConfigurationPanels()
        {
            // The landing panel hangs under the shared modules root and uses the module name
            // metadata id for its caption.
            ConfigurationPanelDescriptor modulesRoot =
                AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];

            ConfigurationPanelDescriptor changeManagementLanding =
                new ConfigurationPanelDescriptor(
                    ChangeManagementConfigurationPanelFactory.Instance,
                    "ChangeManagementLandingConfigurationPanel",
                    NameMetadataIdValue,
                    Resources.CM_Icon16x16);

            modulesRoot.ChildConfigurationPanelDescriptors.Add(changeManagementLanding);

            changeManagementLanding.ChildConfigurationPanelDescriptors.Add(
                new ConfigurationPanelDescriptor(
                    ChangeManagementConfigurationPanelFactory.Instance,
                    "ChangeManagementPoliciesBaseDataPanel",
                    5840,
                    Resources.ChangeManagementPolicies_16x16));

            //Check for enhanced notifications license.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyReviewers) || TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyTechnician))
            {
                changeManagementLanding.ChildConfigurationPanelDescriptors.Add(
                    ChangeManagementNotificationsPanel.GetDescriptor());
            }

            changeManagementLanding.ChildConfigurationPanelDescriptors.Add(
                ChangeManagementSchedulingPanel.GetDescriptor());

            changeManagementLanding.ChildConfigurationPanelDescriptors.Add(
                RequestForChangePrintOutputConfigurationPanel.GetDescriptor());
        }

        /// <summary>
        /// Creates the explorer.
        /// </summary>
        /// <param name="commandBars">The command bars.</param>
        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            // Hidden modules return no explorer, so callers must accept null.
            if (!IsVisible)
            {
                return null;
            }

            ChangeManagementExplorer explorer = new ChangeManagementExplorer(this, commandBars);
            return explorer;
        }

        /// <summary>
        /// Creates the navigation bar item that represents this module when the module
        /// should be visible on the navigation bar when displaying detail pages for a
        /// People, Calendar, or Primary Assets.
        /// </summary>
        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem(this, Resources.CM_Icon24x24);
        }

        /// <summary>
        /// Performs any class termination steps common to all addins.
        /// </summary>
        protected override void DisposeCore()
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -=
                Events_AdministrationConsoleLoad;
        }

        /// <summary>
        /// Gets the request for change.
        /// </summary>
        /// <param name="rfcId">The rfc id.</param>
        public static RequestForChange GetRequestForChange(int rfcId)
        {
            RequestForChange rfc;

            // Each static lookup opens its own session and always closes it in finally, even if
            // Connect or the service call throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    rfc = HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetRequestForChange(session, rfcId);
                    // Detaches the result from the session before closing so the returned object
                    // can be used after the session ends.
                    session.Detach(rfc);
                }
            }
            finally
            {
                session.Close();
            }

            return rfc;
        }

        /// <summary>
        /// Gets the request for change.
        /// </summary>
        /// <param name="workOrder">The work order.</param>
        public static RequestForChange GetRequestForChange(BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder)
        {
            RequestForChange rfc;

            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    rfc = HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetRequestForChange(session, workOrder);
                    session.Detach(rfc);
                }
            }
            finally
            {
                session.Close();
            }

            return rfc;
        }

        /// <summary>
        /// Determines whether the specified work order is change controlled.
        /// </summary>
        /// <param name="workOrder">The work order.</param>
        /// <param name="requestForChange">The request for change.</param>
        /// <returns>
        /// 	<c>true</c> if the specified work order is change controlled; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsChangeControlled(BrariVan.Core.BOM.HelpDesk.WorkOrder workOrder, out RequestForChange requestForChange)
        {
            bool isChangeControlled;

            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            { 
                using (session = session.Connect())
                {
                    isChangeControlled = HelpDeskAddIn.Instance.ChangeManagementModule.Service.IsChangeControlled(session, workOrder, out requestForChange);
                    // The out value is detached even when the work order is not change controlled,
                    // so Detach must accept whatever the service returns.
                    session.Detach(requestForChange);
                }
            }
            finally
            {
                session.Close();
            }

            return isChangeControlled;
        }

        /// <summary>
        /// Finds the request for changes by work order id list.
        /// </summary>
        /// <param name="woIds">The wo ids.</param>
        public static System.Collections.IList FindRequestForChangesByWorkOrderIdList(BrariVan.Core.BOM.IdCollection woIds)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    // Unlike the other lookups, the returned list is not detached from the
                    // session.
                    return HelpDeskAddIn.Instance.ChangeManagementModule.Service.FindRequestForChangesByWorkOrderIdList(session, woIds);
                }
            }
            finally
            {
                session.Close();
            }
        }
        #endregion

        #region Event

        #endregion

        #endregion

        #region Protected

        #region Property

        #endregion

        #region Method

        #endregion

        #region Event

        #endregion

        #endregion

        #region Private

        #region Property

        #endregion

        #region Method

        #endregion

        #region Event

        #endregion

        #endregion

        #endregion

        #region Nested Types

        #endregion
    }
}
