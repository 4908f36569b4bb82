/*
 * Provides the help desk application module. It creates the help desk and inventory business
 * services from the session credentials on first use, and registers the module's commands, File >
 * New menu items, search items, secured operations, explorer and navigation bar item. Each time
 * the administration console loads, it adds a tree of configuration panels, many of them gated by
 * license items. Opening a work order reuses an editor already open for the same id. Otherwise the
 * order comes from a background prefetch started by PreFetchWorkOrder, which the next GetWorkOrder
 * call for that id uses once, or is loaded with a lock through a short-lived DB session.
 * InitializeCore subscribes to administration module events and DisposeCore unsubscribes them, so
 * the two must stay paired.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.Drawing;
    using System.Security.AccessControl;
    using System.Threading;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms.Controls;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Business.Inventory;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.BOM.EvMgmt;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.BOM.Notification;
    using BrariVan.Core.BOM.SLA;
    using BrariVan.Core.BOM.SysMgmt;
    using BrariVan.Core.Configuration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Localization;
    using BrariVan.Core.Security;
    using BrariVan.Utility.Common;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Utility.Threading;

    /// <summary>
    /// Module for work orders. It is built only through the internal constructor under the fixed
    /// Key, and it exposes work orders as its entity type for generic framework features such as
    /// entity lookup and custom command argument binding.
    /// </summary>
    public class HelpDeskModule : ApplicationModule
    {
        #region Instance fields

        /// <summary>
        /// The module key passed to the base constructor is the type's full name, so it stays
        /// unique among modules as long as no other module reuses this type.
        /// </summary>
        public static readonly string Key = typeof(HelpDeskModule).FullName;

        /// <summary>
        /// Backing field for Events; it is created on first read, so subscribers never see a null
        /// events object.
        /// </summary>
        private HelpDeskModuleEvents _moduleEvents;

        /// <summary>
        /// The work order that callers set as current. This class only stores it and never reads or
        /// clears it itself.
        /// </summary>
        private WorkOrder _activeWorkOrder;
        /// <summary>
        /// Argument bindings loaded from configuration and cached by EntityArgumentBindings after
        /// the first successful load.
        /// </summary>
        private CustomCommandArgumentBinding[] _entityArgumentBindings;

        /// <summary>
        /// Background retriever for one work order. PreFetchWorkOrder sets it and GetWorkOrder
        /// always clears it, so a prefetched result is used at most once.
        /// </summary>
        private WorkOrderRetriever _workOrderRetriever;
        /// <summary>
        /// Wait handles of the thread that runs _workOrderRetriever. GetWorkOrder waits on them
        /// when the prefetched order has not arrived yet.
        /// </summary>
        private WaitHandle[] _retrieverWaitHandle;
        #endregion

        /// <summary>
        /// Metadata ids that supply the localized titles of the configuration panels created in
        /// RegisterConfigurationPanels.
        /// </summary>
        private const int HelpDeskLandingPanelTitleMetaDataID = 2791;
        private const int EMailMonitorPanelTitleMetaDataID = 3214;
        private const int WorkOrderEventsPanelTitleMetaDataID = 5146;
        private const int WorkOrderNotificationTemplatesPanelTitleMetaDataID = 3204;
        /// <summary>
        /// Title metadata id for the email request policy panel, which is added only when the email
        /// request policy license check passes.
        /// </summary>
        private const int EmailRequestPolicyBaseDataMetaDataId = 5097;
        /// <summary>
        /// Metadata ids returned by NameMetadataId and MenuNameMetadataId for the module's display
        /// and menu names.
        /// </summary>
        private const int NameMetadataIdValue = 1362;
        private const int MenuNameMetadataIdValue = 542;
        /// <summary>
        /// Name of the configuration subsection from which EntityArgumentBindings reads its
        /// bindings.
        /// </summary>
        private const string ArgumentBindingSectionName = "CustomCommandArgumentBinding";

        /// <summary>
        /// Title metadata id for the scheduled work orders panel, which is added only when
        /// ScheduledWorkOrders is licensed.
        /// </summary>
        private const int ScheduledWorkOrdersPanelTitleMetadataId = 8413;

        /// <summary>
        /// Inventory business service for the current credentials, created on first access.
        /// GetAsset uses it to resolve asset names.
        /// </summary>
        public Inventory InventoryService
        {
            get
            {
                if (_inventoryService == null)
                {
                    // The factory is given TDE.Credentials as they are at first access; later
                    // changes to the credentials do not rebuild the cached service.
                    _inventoryService = InventoryFactory.GetInstance(TDE.Credentials);
                }

                return _inventoryService;
            }
        }

        private Inventory _inventoryService;
        private HelpDesk _service;

        /// <summary>
        /// Help desk business service, created on first access and shared by the work order load
        /// and unlock paths below. DisposeCore disposes it and resets the field, so a later read
        /// creates a fresh instance.
        /// </summary>
        public HelpDesk Service
        {
            get
            {
                if (_service == null)
                {
                    _service = HelpDeskFactory.GetInstance(TDE.Credentials);
                }

                return _service;
            }
        }

        /// <summary>
        /// Module event hub. It is lazily created, so handlers can subscribe before anything else
        /// touches the module.
        /// </summary>
        public HelpDeskModuleEvents Events
        {
            get
            {
                if (_moduleEvents == null)
                {
                    _moduleEvents = new HelpDeskModuleEvents();
                }

                return _moduleEvents;
            }
        }

        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        /// <summary>
        /// Plain property over _activeWorkOrder with no validation and no change notification.
        /// </summary>
        public WorkOrder ActiveWorkOrder
        {
            get { return _activeWorkOrder; }
            set { _activeWorkOrder = value; }
        }

        /// <summary>
        /// Tells the framework that this module's entities are work orders; EntityObject returns
        /// objects of this type.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(WorkOrder); }
        }

        /// <summary>
        /// Finds the work order the user is looking at. It runs the registered GetCurrentEntity
        /// command against the active editor, or the active explorer when no editor is active, and
        /// returns the command's result. It returns null if that command was not registered by
        /// LoadCommands.
        /// </summary>
        public override object EntityObject
        {
            get
            {
                WorkOrder entity = null;
                GetCurrentEntityCommand command = Commands["GetCurrentEntity"] as GetCurrentEntityCommand;
                if (command != null)
                {
                    // An open editor takes precedence, so a work order being edited wins over the
                    // explorer's selection.
                    command.ApplicationWindow = (TDE.ActiveEditor != null) ? (IWindow)TDE.ActiveEditor : TDE.ActiveExplorer;
                    command.Execute(this);
                    entity = command.Result;
                }

                return entity;
            }
        }

        /// <summary>
        /// Custom command argument bindings read from the add-in configuration's
        /// CustomCommandArgumentBinding subsection. They are loaded once and then served from
        /// _entityArgumentBindings.
        /// </summary>
        public override CustomCommandArgumentBinding[] EntityArgumentBindings
        {
            get
            {
                if (_entityArgumentBindings == null)
                {
                    ConfigurationSection section = HelpDeskAddIn.Instance.Configuration.GetSubsection(ArgumentBindingSectionName);
                    _entityArgumentBindings = LoadEntityArgumentBindings(section);
                }

                return _entityArgumentBindings;
            }
        }

        /// <summary>
        /// Internal so that only code in this assembly can create the module; it registers under
        /// the static Key.
        /// </summary>
        internal HelpDeskModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {}

        /// <summary>
        /// Decides visibility from the ViewWorkOrder permission and adds search items only for
        /// users who can see the module. It hooks the administration events regardless of
        /// visibility, so configuration panels are still contributed for users without that
        /// permission.
        /// </summary>
        protected override void InitializeCore()
        {
            // Only do work if user has the right to see this module.
            IsVisible = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ViewWorkOrder);
            if (IsVisible)
            {
                LoadEntitySearchItems();
            }

            // Hook module to AdministrationModule events
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += Events_AdministrationConsoleLoad;
            // These subscriptions are the only path into RegisterConfigurationPanels and the
            // wizard panel; DisposeCore removes both.
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoad += Events_ConfigurationWizardLoad;
        }

        /// <summary>
        /// Each time the configuration wizard loads, this adds a new mail type selection panel
        /// instance to the wizard's panel list.
        /// </summary>
        void Events_ConfigurationWizardLoad(object sender, EventArgs e)
        {
            // Add configuration wizard screen for Mail Type Selection
            AdministrationAddIn.Instance.ConfigurationWizardPanels.Add(new EmailMonitorMailTypeSelectionPanel());
        }

        /// <summary>
        /// Builds and attaches the help desk configuration panel tree each time the administration
        /// console raises its load event.
        /// </summary>
        void Events_AdministrationConsoleLoad(object sender, EventArgs e)
        {
            RegisterConfigurationPanels();
        }

        /// <summary>
        /// Attaches the help desk auto-log panel under the administration add-in's existing
        /// AutoLogDataPanel descriptor. That descriptor must already be registered under that key.
        /// </summary>
        private void RegisterAutoLogPanels()
        {
            // Get a reference to the AutoLog Data Panel
            ConfigurationPanelDescriptor parent = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["AutoLogDataPanel"];

            // Add panel for HelpDesk
            parent.ChildConfigurationPanelDescriptors.Add(HelpDeskAutoLogAdminConsolePanel.GetDescriptor());
        }

        /// <summary>
        /// Builds a fresh help desk panel tree and hangs it under ModuleRootConfigurationPanel,
        /// then adds the base data and auto-log panels. Nodes are added according to license items;
        /// for example, with Receive licensed but not the email request policy license, the email
        /// monitor node gets exactly its four fixed children.
        /// </summary>
        private void RegisterConfigurationPanels()
        {
            ConfigurationPanelDescriptor rootHelpDesk = new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                "HelpDeskLandingConfigurationPanel",
                HelpDeskLandingPanelTitleMetaDataID,
                Resources.helpdesk_16x16);

            // The whole email monitor branch, with all of its child panels, exists only when the
            // Receive item is licensed.
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.Receive))
            {
                ConfigurationPanelDescriptor emailMonitorDescriptor = new ConfigurationPanelDescriptor(
                    HelpDeskConfigurationPanelFactory.Instance,
                    "EMailMonitorConfigurationPanel",
                    EMailMonitorPanelTitleMetaDataID,
                    Resources.EmailMonitor_16x16);

                emailMonitorDescriptor.ChildConfigurationPanelDescriptors.Add(EmailMonitorConfigurationPanel.GetDescriptor());
                emailMonitorDescriptor.ChildConfigurationPanelDescriptors.Add(EmailMonitorMailTypeSelectionPanel.GetDescriptor());
                emailMonitorDescriptor.ChildConfigurationPanelDescriptors.Add(EmailMonitorStatusConfigurationPanel.GetDescriptor());
                emailMonitorDescriptor.ChildConfigurationPanelDescriptors.Add(RulesConfigurationPanel.GetDescriptor());

                // Policy panel nested inside the email monitor branch, so it also requires
                // Receive.
                if (HelpDeskCommon.IsLicensedForERMPolicies)
                {
                    emailMonitorDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "EmailRequestPolicyConfigurationPanel",
                        EmailRequestPolicyBaseDataMetaDataId,
                        Resources.EmailMonitorPolicies_16x16));
                }

                rootHelpDesk.ChildConfigurationPanelDescriptors.Add(emailMonitorDescriptor);
            }

            // Notes configuration is a direct child of the help desk root and depends only on the
            // Journal license.
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.Journal))
            {
                rootHelpDesk.ChildConfigurationPanelDescriptors.Add(
                    NotesConfigurationPanel.GetDescriptor());
            }

            // The work order events node is always added; the notification templates node further
            // down is attached under it, not under the root.
            ConfigurationPanelDescriptor helpDeskWorkOrderEventsDescriptor = new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                "WorkOrderEventsPanel",
                WorkOrderEventsPanelTitleMetaDataID,
                Resources.workordernottemp_16);
            rootHelpDesk.ChildConfigurationPanelDescriptors.Add(helpDeskWorkOrderEventsDescriptor);
            helpDeskWorkOrderEventsDescriptor.ChildConfigurationPanelDescriptors.Add(WorkOrderEventSchedulingPanel.GetDescriptor());

            // Requestor templates need their own license, while technician templates accept either
            // the technician or the backup technician license. For example, with only the backup
            // technician license licensed, the tech flag is true and the templates panel gets just
            // the Technician child.
            bool recipientsNotificationTemplatesRequestorLicensed = TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.EventPolicyNotifyRequestor);
            bool recipientsNotificationTemplatesTechLicensed = TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.EventPolicyNotifyTechnician) ||
                                                               TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.EventPolicyNotifyBackupTech);
            ConfigurationPanelDescriptor workOrderNotificationTemplatesPanel;
            // The templates container is created only when at least one recipient type is
            // licensed, so it is never shown empty.
            if (recipientsNotificationTemplatesRequestorLicensed || recipientsNotificationTemplatesTechLicensed)
            {
                workOrderNotificationTemplatesPanel = new ConfigurationPanelDescriptor(
                    HelpDeskConfigurationPanelFactory.Instance,
                    "WorkOrderNotificationTemplatesPanel",
                    WorkOrderNotificationTemplatesPanelTitleMetaDataID,
                    Resources.workordernottemp_16);
                if (recipientsNotificationTemplatesRequestorLicensed)
                {
                    workOrderNotificationTemplatesPanel.ChildConfigurationPanelDescriptors.Add(RecipientsNotificationTemplatesPanel.GetDescriptor(RecipientType.Requestor));
                }

                if (recipientsNotificationTemplatesTechLicensed)
                {
                    workOrderNotificationTemplatesPanel.ChildConfigurationPanelDescriptors.Add(RecipientsNotificationTemplatesPanel.GetDescriptor(RecipientType.Technician));
                }
                helpDeskWorkOrderEventsDescriptor.ChildConfigurationPanelDescriptors.Add(workOrderNotificationTemplatesPanel);
            }

            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ScheduledWorkOrders))
            {
                // The icon is built from a bitmap resource's icon handle, unlike the other
                // descriptors, which take their resource directly.
                ConfigurationPanelDescriptor helpDeskScheduledWorkOrdersDescriptor = new ConfigurationPanelDescriptor(
                    HelpDeskConfigurationPanelFactory.Instance,
                    "ScheduledWorkOrdersPanel",
                    ScheduledWorkOrdersPanelTitleMetadataId,
                    System.Drawing.Icon.FromHandle(Resources.ScheduledWorkOrder_16x16.GetHicon()));
                rootHelpDesk.ChildConfigurationPanelDescriptors.Add(helpDeskScheduledWorkOrdersDescriptor);
                helpDeskScheduledWorkOrdersDescriptor.ChildConfigurationPanelDescriptors.Add(WorkOrderScheduleMonitorAutomatedSchedulePanel.GetDescriptor());
                helpDeskScheduledWorkOrdersDescriptor.ChildConfigurationPanelDescriptors.Add(WorkOrderSchedulesPanel.GetDescriptor());
            }


            //Work order print output
            rootHelpDesk.ChildConfigurationPanelDescriptors.Add(WorkOrderPrintOutputConfigurationPanel.GetDescriptor());
            // Depends on the administration add-in having registered ModuleRootConfigurationPanel;
            // the help desk root is attached there only after all its children are in place.
            ConfigurationPanelDescriptor rootCollection = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
            rootCollection.ChildConfigurationPanelDescriptors.Add(rootHelpDesk);

            // Register domain specific panels (General Administration, Base Data)
            RegisterBaseDataPanels();
            RegisterAutoLogPanels();
        }

        /// <summary>
        /// Builds the help desk node under the administration add-in's
        /// BaseDataRootConfigurationPanel. The lookup table, event policy, skill routing, priority,
        /// status and work order type panels are always added; the rest depend on license items.
        /// ActivityCodes gates two separate panels.
        /// </summary>
        private void RegisterBaseDataPanels()
        {
            // Get a reference to the Base Data Root Panel
            ConfigurationPanelDescriptor parent = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["BaseDataRootConfigurationPanel"];

            // Create the root for this module
            ConfigurationPanelDescriptor baseDataRoot = new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                "HelpDeskBaseDataPanel",
                2803,
                Resources.helpdesk_16x16);

            // Root - HelpDesk - IssueDescriptionWorkOrderNoteCategoryPanel
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ActivityCodes))
            {
                // Hook in View to Root panel
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                    new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "IssueDescriptionWorkOrderNoteCategoryPanel",
                        3856,                                                          // Meta Data Id of 3856 represents "Issue Description Activity Codes"
                        Resources.WorkOrderDescriptionActivityCodes_16x16));
            }

            // Root - HelpDesk - ResolutionWorkOrderNoteCategoryView
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ResolutionCodes))
            {
                // Hook in View to Root panel
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                    new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "ResolutionWorkOrderNoteCategoryView",
                        3858,                                                          // Meta Data Id of 3858 represents " Resolution Codes"
                        Resources.ResolutionCodes_16x16));
            }

            // Root - HelpDesk - TechnicianWorkOrderNoteCategoryPanel
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.ActivityCodes))
            {
                // Hook in View to Root panel
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                    new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "TechnicianWorkOrderNoteCategoryPanel",
                        3854,                                                          // Meta Data Id of 3854 represents "Technician Note Activity Codes"
                        Resources.TechnicianNoteActivityCodes_16x16));
           }

            // Root - HelpDesk - LifeCycleBaseDataPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                new ConfigurationPanelDescriptor(
                    HelpDeskConfigurationPanelFactory.Instance,
                    "LifeCycleBaseDataPanel",
                    2732,          // Event Policies
                    Resources.EventPolicies_16x16));

            // Root - HelpDesk - UserLookup1BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                    new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "UserLookup1BaseDataConfigurationPanel",
                        2757,                                           // Lookup Tables 1
                        Resources.LookupTables1_16x16));

            // Root - HelpDesk - UserLookup2BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup2BaseDataConfigurationPanel",
                     2758,                                           // Lookup Tables 2
                     Resources.LookupTables2_16x16));

            // Root - HelpDesk - UserLookup3BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup3BaseDataConfigurationPanel",
                     2847,                                           // Lookup Tables 3
                     Resources.LookupTables3_16x16));

            // Root - HelpDesk - UserLookup4BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup4BaseDataConfigurationPanel",
                     2848,                                           // Lookup Tables 4
                     Resources.LookupTables4_16x16));

            // Root - HelpDesk - UserLookup5BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup5BaseDataConfigurationPanel",
                     2849,                                           // Lookup Tables 5
                     Resources.LookupTables5_16x16));

            // Root - HelpDesk - UserLookup6BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup6BaseDataConfigurationPanel",
                     2850,                                           // Lookup Tables 6
                     Resources.LookupTables6_16x16));

            // Root - HelpDesk - UserLookup7BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup7BaseDataConfigurationPanel",
                     2851,                                           // Lookup Tables 7
                     Resources.LookupTables7_16x16));

            // Root - HelpDesk - UserLookup8BaseDataConfigurationPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "UserLookup8BaseDataConfigurationPanel",
                     2852,                                           // Lookup Tables 8
                     Resources.LookupTables8_16x16));

            // Root - HelpDesk - WorkOrderTemplateBaseDataPanel
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.Templates))
            {
                // Templates panel, added only when the Templates item is licensed.
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(WorkOrderTemplateBaseDataPanel.GetDescriptor());
            }

            // Root - HelpDesk -Skill Routing Rules
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "SkillRoutingBaseDataPanel",
                     2733,          // Skill Routing Rules
                     Resources.SkillRoutingPolicies_16x16));

            // Root - HelpDesk - SLAPanel
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.Sla))
            {
                // SLA panel, added only when the Sla item is licensed.
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                     new ConfigurationPanelDescriptor(
                         HelpDeskConfigurationPanelFactory.Instance,
                         "SLAPanel",
                         2731,                          // Service Level Agreements
                         Resources.ServiceLevelAgreements_16x16));
            }

            // Root - HelpDesk - PriorityBaseDataPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "PriorityBaseDataPanel",
                     2739,                          // Priorities
                     Resources.WorkOrderPriorities_16x16));

            // Root - HelpDesk - WorkOrderStatusBaseDataPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                 new ConfigurationPanelDescriptor(
                     HelpDeskConfigurationPanelFactory.Instance,
                     "WorkOrderStatusBaseDataPanel",
                     3255,                          // Work Order Statuses
                     Resources.WorkOrderStatuses_16x16));

            // Root - HelpDesk - WorkOrderTypesPanel
            baseDataRoot.ChildConfigurationPanelDescriptors.Add(WorkOrderTypesPanel.GetDescriptor());

            // Root - HelpDesk - EmailMonitorAddressPanel
            if (TDE.Licensing.IsItemLicensed(Core.Licensing.LicenseItemName.Receive) && HelpDeskCommon.IsLicensedForMultipleERMPolicies)
            {
                // Needs both the Receive license and the multiple email request policy license; a
                // single policy alone does not add this panel.
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(
                    new ConfigurationPanelDescriptor(
                        HelpDeskConfigurationPanelFactory.Instance,
                        "EmailMonitorAddressPanel",
                        5125,                          // Email Addresses
                        Resources.EmailMonitorAddresses_16x16));
            }

            // Hook in the root
            parent.ChildConfigurationPanelDescriptors.Add(baseDataRoot);
        }

        /// <summary>
        /// Registers every command this module offers. Lookups by name elsewhere in this class,
        /// namely GetCurrentEntity in EntityObject and NewWorkOrder and NewAssignment in
        /// AddCommonMenuItems, depend on these registrations.
        /// </summary>
        protected override void LoadCommands()
        {
            Commands.Add(new NewWorkOrderCommand(this));
            Commands.Add(new NewAssignmentCommand(this));
            Commands.Add(new OpenWorkOrderCommand(this));
            Commands.Add(new GoToWorkOrderCommand(this));
            Commands.Add(new CopyWorkOrderCommand(this));
            Commands.Add(new DeleteWorkOrderCommand(this));
            Commands.Add(new DeleteIssueDescriptionWorkOrderNoteCategoryCommand(this));
            Commands.Add(new DeleteResolutionWorkOrderNoteCategoryCommand(this));
            Commands.Add(new DeleteTechnicianWorkOrderNoteCategoryCommand(this));
            Commands.Add(new PrintWorkOrderCommand(this));
            Commands.Add(new SaveWorkOrderCommand(this));
            Commands.Add(new AssignToIncidentCommand(this));
            Commands.Add(new PromoteAssignmentCommand(this));
            Commands.Add(new EmailRequestorCommand(this));
            Commands.Add(new EmailTechnicianCommand(this));
            Commands.Add(new TextMessageTechnicianCommand(this));
            Commands.Add(new NewWorkOrderTypeCommand(this));
            Commands.Add(new SearchWorkOrdersCommand(this));
            Commands.Add(new SearchIncidentsCommand(this));
            Commands.Add(new OpenWorkOrderTypeCommand(this));
            Commands.Add(new NewWorkOrderStatusCommand(this));
            Commands.Add(new OpenWorkOrderStatusCommand(this));
            Commands.Add(new GetWorkOrderFromDataRowCommand(this));
            Commands.Add(new AssignTechnicianCommand(this));
            Commands.Add(new ChangeWorkOrderStatusCommand(this));
            Commands.Add(new SelectTemplateCommand(this));
            Commands.Add(new SelectTemplateForEmailRequestPolicyCommand(this));
            Commands.Add(new ApplyTemplateCommand(this));
            Commands.Add(new NewIssueDescriptionCategoryCommand(this));
            Commands.Add(new NewTechnicianNotesCategoryCommand(this));
            Commands.Add(new NewResolutionCategoryCommand(this));
            Commands.Add(new OpenWorkOrderNoteCategoryCommand(this));
            Commands.Add(new InsertSolutionCommand(this));
            Commands.Add(new InsertKnowledgeBaseArticleCommand(this));
            Commands.Add(new GetKnowledgeBaseURLFromDataRowCommand(this));
            Commands.Add(new SearchKnowledgeBaseCommand(this));
            Commands.Add(new ShowKnowledgeBasePreviewCommand(this));
            Commands.Add(new NewServiceLevelAgreementCommand(this));
            Commands.Add(new OpenServiceLevelAgreementCommand(this));
            Commands.Add(new NewPriorityCommand(this));
            Commands.Add(new OpenPriorityCommand(this));
            Commands.Add(new NewLifecyclePolicyCommand(this));
            Commands.Add(new OpenLifecyclePolicyCommand(this));
            Commands.Add(new NewSkillRoutingPolicyCommand(this));
            Commands.Add(new OpenSkillRoutingPolicyCommand(this));
            Commands.Add(new OpenIssueDescriptionCategoryCommand(this));
            Commands.Add(new OpenResolutionCategoryCommand(this));
            Commands.Add(new OpenTechnicianWorkOrderNoteCategoryCommand(this));
            Commands.Add(new NewUserLookup1Command(this));
            Commands.Add(new NewUserLookup2Command(this));
            Commands.Add(new NewUserLookup3Command(this));
            Commands.Add(new NewUserLookup4Command(this));
            Commands.Add(new NewUserLookup5Command(this));
            Commands.Add(new NewUserLookup6Command(this));
            Commands.Add(new NewUserLookup7Command(this));
            Commands.Add(new NewUserLookup8Command(this));
            Commands.Add(new OpenUserLookup1Command(this));
            Commands.Add(new OpenUserLookup2Command(this));
            Commands.Add(new OpenUserLookup3Command(this));
            Commands.Add(new OpenUserLookup4Command(this));
            Commands.Add(new OpenUserLookup5Command(this));
            Commands.Add(new OpenUserLookup6Command(this));
            Commands.Add(new OpenUserLookup7Command(this));
            Commands.Add(new OpenUserLookup8Command(this));
            Commands.Add(new GetCurrentEntityCommand(this));
            Commands.Add(new NewWorkOrderTemplateCommand(this));
            Commands.Add(new ShowWorkOrderPreviewCommand(this));
            Commands.Add(new NewEmailMonitorAddressCommand(this));
            Commands.Add(new OpenEmailMonitorAddressCommand(this));
            Commands.Add(new DeleteEmailMonitorAddressCommand(this));
            Commands.Add(new NewEmailRequestPolicyCommand(this));
            Commands.Add(new OpenEmailRequestPolicyCommand(this));
            Commands.Add(new DeleteEmailRequestPolicyCommand(this));
            Commands.Add(new NewWorkOrderScheduleCommand(this));
            Commands.Add(new OpenWorkOrderScheduleCommand(this));
            Commands.Add(new PrintWorkOrderTypesCommand(this));
        }

        /// <summary>
        /// Adds New Work Order (Ctrl+W) and New Assignment (Ctrl+J) under File &gt; New for one
        /// console. Each item is tied to its command through a CommandObserver, and the command and
        /// observer are stored under a key that combines the console identifier and the command
        /// name. This lets several consoles each hold their own menu items, and lets the click
        /// handlers find the right pair.
        /// </summary>
        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
            // Gather the main menu bar
            MainMenuBar mainMenu = (MainMenuBar)commandBars[CommandBarName.Main];

            // Add HelpDesk items to File --> New menu.
            MenuBarItem fileMenu = mainMenu["File"];
            MenuBarItem newMenu = fileMenu["File.New"];
            MenuBarItem newWorkOrder = newMenu.Add("File.New.WorkOrder", 1880, Resources.newincident_16_16x16);
            newWorkOrder.Click += HelpDeskMenu_NewWorkOrderClicked;
            newWorkOrder.ShortcutKeys = Keys.W | Keys.Control;

            ApplicationCommand newWorkOrderCommand = Commands["NewWorkOrder"];
            CommandObserver newWorkOrderObserver = new CommandObserver(newWorkOrderCommand);
            // The observer forwards the command's state to the menu item's observer, so enabling
            // the command later enables the menu entry.
            newWorkOrderObserver.Add(newWorkOrder.CommandObserver);

            string commandKey = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewWorkOrder");
            // These keyed adds fail if the same console identifier is registered twice with the
            // same command name.
            MenuItemsCommands.Add(commandKey, newWorkOrderCommand);
            MenuItemsCommandObservers.Add(commandKey, newWorkOrderObserver);

            MenuBarItem newAssingment = newMenu.Add("File.New.Assignment", 1881, Resources.newassignment_16_16x16);
            newAssingment.Click += HelpDeskMenu_NewAssignmentClicked;
            newAssingment.ShortcutKeys = Keys.J | Keys.Control;
            // New Assignment starts disabled on both the menu item and the command; something
            // outside this method has to enable the command before the item becomes usable.
            newAssingment.Enabled = false;

            ApplicationCommand newAssignmentCommand = Commands["NewAssignment"];
            CommandObserver newAssignmentObserver = new CommandObserver(newAssignmentCommand);
            newAssignmentObserver.Add(newAssingment.CommandObserver);
            newAssignmentCommand.Enabled = false;

            commandKey = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewAssignment");
            MenuItemsCommands.Add(commandKey, newAssignmentCommand);
            MenuItemsCommandObservers.Add(commandKey, newAssignmentObserver);
        }

        /// <summary>
        /// Resolves the command by the active console's identifier, not the console the menu
        /// belonged to, then executes it with no argument.
        /// </summary>
        void HelpDeskMenu_NewWorkOrderClicked(object sender, EventArgs e)
        {
            // Get the key and invoke the command for it.
            string key = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewWorkOrder");
            MenuItemsCommands[key].Execute(null);
        }

        /// <summary>
        /// Same lookup as the work order handler, using the NewAssignment key for the active
        /// console.
        /// </summary>
        void HelpDeskMenu_NewAssignmentClicked(object sender, EventArgs e)
        {
            string key = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewAssignment");
            MenuItemsCommands[key].Execute(null);
        }

        /// <summary>
        /// Adds three entity searches: work orders by id, incidents and knowledge base articles.
        /// Only the work order search is created with the flag set to true.
        /// </summary>
        void LoadEntitySearchItems()
        {
            // Add search for IWorkOrder by Id
            EntitySearchItems.Add(HelpDeskSearchItems.CreateWorkOrderSearchItem(this, true));

            // Add search for Incidents
            EntitySearchItems.Add(HelpDeskSearchItems.CreateIncidentSearchItem(this, false));

            // Add search for Knowledge Base Articles
            EntitySearchItems.Add(HelpDeskSearchItems.CreateKnowledgeBaseSearchItem(this, false));
        }

        /// <summary>
        /// Registers the secureable operations.
        /// </summary>
        public override void RegisterSecureableOperations()
        {
            // The same operation set is kept on the module and registered with the security
            // service, so permission checks such as ViewWorkOrder in InitializeCore can resolve.
            this.SecureableOperations = HelpDeskSecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(HelpDeskSecurableOperations.Instance.Operations);
        }

        /// <summary>
        /// Returns no explorer for users without view rights, as decided in InitializeCore, so
        /// callers must handle null.
        /// </summary>
        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            if (!IsVisible)
            {
                return null;
            }

            return new HelpDeskExplorer(this, commandBars);
        }

        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem(this, Resources.helpdesk_24x24);
        }

        /// <summary>
        /// Unsubscribes both administration handlers that InitializeCore attached, then disposes
        /// the help desk service if it was ever created.
        /// </summary>
        protected override void DisposeCore()
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -= Events_AdministrationConsoleLoad;
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoad -= Events_ConfigurationWizardLoad;
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }

        /// <summary>
        /// Opens a work order by id. If an editor window for that id is already open it is brought
        /// to the front and nothing is loaded. Otherwise the order is fetched through GetWorkOrder,
        /// wrapped in an entity in modify mode and activated. Timing is logged and shown in the
        /// status bar only when timing logging is enabled.
        /// </summary>
        public void OpenWorkOrder(int workOrderId)
        {
            IEditor editor = TDE.FindOpenedEditor(WorkOrderDetailWindow.BuildWindowIdentifier(workOrderId));
            if (editor != null)
            {
                editor.Activate();
                return;
            }

            Stopwatch watch = new Stopwatch();
       
            // Uses a matching prefetched order when there is one; otherwise it loads the order
            // with a lock.
            WorkOrder workOrder = GetWorkOrder(workOrderId);
            WorkOrderEntity templateEntity = new WorkOrderEntity(workOrder, EditableObjectChangeType.Modify);
            templateEntity.Activate();
            watch.Stop();

            if (Log.IsTimingLoggingEnabled)
            {
                string message = string.Format("Opened work order {0} by id", workOrderId);
                Log.Timing(watch, message);

                TDE.ShowStatus(message + " in " + watch.ElapsedSeconds() + " secs.");
            }
        }

        /// <summary>
        /// Opens an already loaded work order, reusing any editor open for its Id. A null work
        /// order does nothing, and no database fetch or lock is done here.
        /// </summary>
        public void OpenWorkOrder(WorkOrder workOrder)
        {
            if (workOrder != null)
            {
                IEditor editor = TDE.FindOpenedEditor(WorkOrderDetailWindow.BuildWindowIdentifier(workOrder.Id));
                if (editor != null)
                {
                    editor.Activate();
                    return;
                }

                Stopwatch watch = new Stopwatch();

                WorkOrderEntity templateEntity = new WorkOrderEntity(workOrder, EditableObjectChangeType.Modify);
                templateEntity.Activate();
                watch.Stop();

                if (Log.IsTimingLoggingEnabled)
                {
                    string message = string.Format("Opened work order {0} by reference", workOrder.Id);
                    Log.Timing(watch, message);

                    TDE.ShowStatus(message + " in " + watch.ElapsedSeconds() + " secs.");
                }
            }
        }

        /// <summary>
        /// Returns the prefetched order if the pending retriever is for the same id. If the order
        /// has not arrived yet, it blocks until all retriever handles are signalled. For any other
        /// id it loads the order with a lock. The finally block clears the retriever on every path,
        /// including exceptions and mismatched ids, so a prefetch is consumed or dropped after a
        /// single call.
        /// </summary>
        private WorkOrder GetWorkOrder(int workOrderId)
        {
            try
            {
                //In event we pre-fetched the work order -- probably from the dataview search -- show the pre-fetched version
                if (_workOrderRetriever != null && _workOrderRetriever.WorkOrderId == workOrderId)
                {
                    if (_workOrderRetriever.WorkOrder == null)
                    {
                        // Blocks the calling thread, usually the UI thread, until the background
                        // retrieval signals completion.
                        WaitHandle.WaitAll(_retrieverWaitHandle);
                    }

                    return _workOrderRetriever.WorkOrder;
                }

                return RetrieveWorkOrder(workOrderId, true);
            }
            finally
            {
                _workOrderRetriever = null;
            }
        }

        /// <summary>
        /// Loads one work order in a new connected session, optionally locking it, and detaches it
        /// so it can be used after the session is closed in the finally block.
        /// </summary>
        internal WorkOrder RetrieveWorkOrder(int workOrderId, bool lockWorkOrder)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession connectedSession = session.Connect())
                {
                    WorkOrder workOrder = this.Service.GetWorkOrder(session, workOrderId, lockWorkOrder);
                    // Detach happens before the session closes; the work order is then edited
                    // outside any session.
                    session.Detach(workOrder);
                    return workOrder;
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Unlocks inside a session the caller already has open and connected. The caller owns that
        /// session's lifetime.
        /// </summary>
        internal void Unlock(DBSession session, WorkOrder workOrder)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(session, workOrder);
        }

        /// <summary>
        /// Unlocks using a session of its own that it opens, connects and always closes, even when
        /// the unlock throws.
        /// </summary>
        internal void Unlock(WorkOrder workOrder)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(session, workOrder);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Resolves a work order property to the text used as a custom command argument. Only
        /// AssetId is handled; it maps to the asset's name. Any other property name, a
        /// non-work-order object or an empty name gives null. For example, AssetId 0 gives null
        /// because GetAsset returns before touching the database.
        /// </summary>
        public override string ResolveCustomCommandArgumentBinding(object obj, string propertyName)
        {
            WorkOrder workOrder = obj as WorkOrder;
            if (workOrder == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            string answer = null;
            switch (propertyName)
            {
                case "AssetId":
                    // A missing asset, or any failure during the lookup, yields null here rather
                    // than an exception.
                    Asset asset = GetAsset(workOrder.AssetId);
                    if (asset != null)
                    {
                        answer = asset.Name;
                    }

                    break;
            }

            return answer;
        }

        /// <summary>
        /// Looks up an asset by id through the inventory service in a short-lived session. It
        /// returns null without any database access when the id is null, zero or negative, and any
        /// exception raised during the lookup is swallowed, leaving the result null.
        /// </summary>
        private Asset GetAsset(int? id)
        {
            if (!id.HasValue || id.Value <= 0)
            {
                return null;
            }

            Asset asset = null;
            DBSession session = null;
            try
            {
                session = DBSession.OpenNew(TDE.Credentials);
                // The connected session is assigned back to the same variable, so the finally
                // block closes that object.
                using (session = session.Connect())
                {
                    asset = InventoryService.GetAsset(session, id);
                }
            }
            catch { }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }

            return asset;
        }

        /// <summary>
        /// Starts loading a work order on a below-normal-priority background thread and returns the
        /// thread's wait handles. Any earlier pending prefetch is replaced, so only the most recent
        /// id can be picked up by GetWorkOrder.
        /// </summary>
        public WaitHandle[] PreFetchWorkOrder(int workOrderId)
        {
            _workOrderRetriever = new WorkOrderRetriever(workOrderId);

            ThreadWorker worker = new ThreadWorker("WorkOrder Retriever", _workOrderRetriever);
            // Lower priority keeps the prefetch from competing with the UI thread while the user
            // is still choosing.
            worker.Priority = ThreadPriority.BelowNormal;
            // The handles are stored for GetWorkOrder and also returned, so the caller can wait on
            // them too.
            _retrieverWaitHandle = worker.StartThread();

            return _retrieverWaitHandle;
        }
    }
}
