/*
 * Maps a panel name from a configuration descriptor to a ready-built administration console panel
 * for the help desk add-in. GetPanel, reached through the lazily created Instance, switches on
 * that name. For each name it either constructs a panel class directly or calls a private Create
 * method. Those methods build either landing panels that list child descriptors, or base-data grid
 * panels made of a ViewDefinition (table, row filter, hidden columns), create/open/delete
 * commands, a key column, icons and a help context. Several delete commands are built here and
 * wired to BaseDataDeletedHandler. That handler raises the matching HelpDesk or Administration
 * module change event with a Deleted change type.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Environment;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Creates configuration panels for the administration console.
    /// </summary>
    public class HelpDeskConfigurationPanelFactory : ConfigurationPanelFactory
    {
        #region Fields
        
        /// <summary>
        /// Help context passed by both the help desk landing panel and the help desk base data
        /// landing panel. The two panels also share the helpdesk_48x48 icon, so changing this value
        /// changes both.
        /// </summary>
        private const int HelpDeskLandingPanelHelpContextID = -1;

        /// <summary>
        /// Label id passed to GetLabelLocalized for the main help desk landing panel's description
        /// text.
        /// </summary>
        private const int PanelDescriptionMetaDataID = 3060;
        /// <summary>
        /// Label id for the usage text. All six landing panels built below end up passing 3057 for
        /// usage, either through this constant or through a per-panel constant holding the same
        /// value.
        /// </summary>
        private const int PanelUsageDescriptionMetaDataID = 3057;

        /// <summary>
        /// Help context for the e-mail monitor landing panel. It holds the same value as the help
        /// desk landing panel's context.
        /// </summary>
        private const int EMailMonitorPanelHelpContextID = -1;
        /// <summary>
        /// Description label id for the e-mail monitor landing panel, resolved through
        /// GetLabelLocalized when the panel is created.
        /// </summary>
        private const int EMailMonitorPanelDescriptionMetaDataID = 4812;
        private const int EMailMonitorPanelUsageDescriptionMetaDataID = 3057;

        /// <summary>
        /// Help context for the work order events landing panel. Apart from this number and the
        /// descriptor's own data, that panel is built exactly like the notification templates
        /// landing panel, with the same description label and icon.
        /// </summary>
        private const int WorkOrderEventsPanelHelpContextID = 1040;
        /// <summary>
        /// Holds the same label id as the notification templates description constant, so both
        /// landing panels show the same description text.
        /// </summary>
        private const int WorkOrderEventsPanelDescriptionMetaDataID = 3061;
        private const int WorkOrderEventsPanelUsageDescriptionMetaDataID = 3057;

        /// <summary>
        /// Help context for the work order notification templates landing panel. It is the only
        /// setting that tells this panel apart from the work order events panel.
        /// </summary>
        private const int WorkOrderNotificationTemplatesPanelHelpContextID = 1014;
        private const int WorkOrderNotificationTemplatesPanelDescriptionMetaDataID = 3061;
        private const int WorkOrderNotificationTemplatesPanelUsageDescriptionMetaDataID = 3057;
        private const string ManualNotificationRuleName = "ManualNotification";

        /// <summary>
        /// Table read by the three work order note category grids. Each grid narrows the rows with
        /// its own TaskNoteTypeId filter.
        /// </summary>
        private const string TaskNoteCategoryTableName = "TaskNoteCategory";
        /// <summary>
        /// Key column the note category grids pass to BaseDataConfigurationPanel. It holds the same
        /// column name as TaskNoteCategoryViewId, so the key column is also in the hidden list.
        /// </summary>
        private const string TaskNoteCategoryId = "TaskNoteCategoryId";
        /// <summary>
        /// Column that the note category grids filter on (0, 1 or 2) and then hide, since every
        /// visible row already has the same value.
        /// </summary>
        private const string TaskNoteCategoryViewDiscriminator = "TaskNoteTypeId";
        private const string TaskNoteCategoryViewId = "TaskNoteCategoryId";
        /// <summary>
        /// The description column and its _SRKey companion are both hidden in the note category
        /// grids.
        /// </summary>
        private const string TaskNoteCategoryDescription = "TaskNoteCategoryDescr";
        private const string TaskNoteCategoryDescription_SRKey = "TaskNoteCategoryDescr_SRKey";

        /// <summary>
        /// Table behind the e-mail request, lifecycle and skill routing policy grids. Each grid
        /// picks rows by PolicyComponentTypeId and IsDeleted = 0.
        /// </summary>
        private const string PolicyComponentTable = "PolicyComponent";
        /// <summary>
        /// Key column for the three policy grids built on PolicyComponent.
        /// </summary>
        private const string PolicyComponentPK = "PolicyComponentId";
        private const string PolicyParentId = "ParentPolicyComponentId";
        /// <summary>
        /// Hidden in the policy grids, and also used as the key column of the SLA grid, which reads
        /// the SLADEF table.
        /// </summary>
        private const string PolicySLAKey = "SLAKEY";
        private const string PolicyTypeId = "PolicyComponentTypeId";
        private const string PolicyIsDeleted = "IsDeleted";
        /// <summary>
        /// Last of the five columns that every PolicyComponent grid adds to its hidden list.
        /// </summary>
        private const string PolicyContext = "Context";

        // UserLookup-related constants
        private const string UnformattedUserLookup = "USERLOOKUP{0}";
        /// <summary>
        /// Table name pattern used for lookups 3 through 8. With digit 5 it formats to
        /// "TASKLOOKUP5", while lookups 1 and 2 format UnformattedUserLookup to "USERLOOKUP1" and
        /// "USERLOOKUP2".
        /// </summary>
        private const string UnformattedTaskLookup = "TASKLOOKUP{0}";
        /// <summary>
        /// Key column name shared by all eight user lookup grids.
        /// </summary>
        private const string IdFieldName = "ID";
        /// <summary>
        /// Method name patterns handed to DeleteBaseDataCommand. Digit 4 gives "GetUserLookup4" and
        /// "DeleteUserLookup4" for every lookup, including those whose table uses the TASKLOOKUP
        /// pattern.
        /// </summary>
        private const string UnformattedGetUserLookup = "GetUserLookup{0}";
        private const string UnformattedDeleteUserLookup = "DeleteUserLookup{0}";
        /// <summary>
        /// ViewKey pattern for the user lookup grids. Digit 7 gives "BaseDataGrid.UserLookup7".
        /// </summary>
        private const string UnformattedViewKeyUserLookup = "BaseDataGrid.UserLookup{0}";

        /// <summary>
        /// SLADEF columns hidden in the SLA grid. All eight are added to HiddenFields in
        /// CreateSLAPanel.
        /// </summary>
        private const string SlaDueBy = "DUEBY";
        private const string SlaEscalateAfter = "ESCAFTER";
        private const string SlaAwsNum = "AWS_NUM";
        private const string SlaType = "TYPE";
        private const string SlaId = "SLAID";
        private const string SlaNotes = "NOTES";
        private const string SlaEscalateTo = "ESCTO";
        private const string SlaDefaultPriority = "DEFPRI";

        /// <summary>
        /// Digits fed to the string.Format patterns above. Each value equals the number in the
        /// constant's name, so lookup N always formats with N.
        /// </summary>
        private const int UserLookup1Digit = 1;
        private const int UserLookup2Digit = 2;
        private const int UserLookup3Digit = 3;
        private const int UserLookup4Digit = 4;
        private const int UserLookup5Digit = 5;
        private const int UserLookup6Digit = 6;
        private const int UserLookup7Digit = 7;
        private const int UserLookup8Digit = 8;
        /// <summary>
        /// Help context shared by all eight user lookup grids.
        /// </summary>
        private const int UserLookupHelpContextId = 1071;

        /// <summary>
        /// Backing field for Instance. It stays null until the property is first read.
        /// </summary>
        private static HelpDeskConfigurationPanelFactory _instance;
        #endregion

        #region Properties

        /// <summary>
        /// Single factory object used by the add-in. It is the only way to obtain one, because the
        /// constructor is private.
        /// </summary>
        internal static HelpDeskConfigurationPanelFactory Instance
        {
            get
            {
                // Creates the factory on the first read. Every later read returns that same
                // object.
                if (_instance == null)
                    _instance = new HelpDeskConfigurationPanelFactory();

                return _instance;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so instances come only from the Instance property. The factory holds no
        /// per-instance state; only the static _instance field exists.
        /// </summary>
        private HelpDeskConfigurationPanelFactory()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new panel object on every call, even for the same descriptor, since each case
        /// constructs one. The string switch compares case-sensitively, so "slapanel" does not
        /// match "SLAPanel". A null PanelName matches no case and reaches the default branch.
        /// </summary>
        public override IConfigurationPanel GetPanel( ConfigurationPanelDescriptor configurationPanelDescriptor ) 
        {
			// Every case below either assigns a panel or throws, so the method never returns this
			// initial null.
			IConfigurationPanel panel = null;

            switch ( configurationPanelDescriptor.PanelName )
            {
                // Landing panels receive the descriptor's ChildConfigurationPanelDescriptors. The
                // e-mail monitor, work order events, scheduled work orders, notification templates
                // and base data cases follow the same path.
                case "HelpDeskLandingConfigurationPanel":
                    panel = CreateHelpDeskLandingConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "EMailMonitorConfigurationPanel":
                    panel = CreateEMailMonitorConfigurationPanel( configurationPanelDescriptor );
                    break;
                
                // Base data grid for e-mail request policies. Its delete command comes from the
                // module's command registry, not from this class.
                case "EmailRequestPolicyConfigurationPanel":
                    panel = CreateEmailRequestPolicyConfigurationPanel( configurationPanelDescriptor );
                    break;

                // Cases that construct a panel with no arguments ignore the descriptor entirely,
                // so its title, icon and children play no part in building that panel here.
                case "EmailMonitorMailTypeSelectionPanel":
                    panel = new EmailMonitorMailTypeSelectionPanel();
                    break;

                case "EMailMonitorRulesConfigurationPanel":
                    panel = new RulesConfigurationPanel();
                    break;

                case "EMailMonitorSettingsConfigurationPanel":
                    panel = new EmailMonitorConfigurationPanel();
                    break;

                case "EMailMonitorStatusConfigurationPanel": 
                    panel = new EmailMonitorStatusConfigurationPanel();
                    break;

                case "HelpDeskNotesConfigurationPanel":
                    panel = new NotesConfigurationPanel();
                    break;

                case "WorkOrderEventsPanel":
                    panel = CreateWorkOrderEventsPanel( configurationPanelDescriptor );
                    break;

                case "WorkOrderEventSchedulingPanel":
                    panel = new WorkOrderEventSchedulingPanel();
                    break;

                case "WorkOrderNotificationTemplatesPanel":
                    panel = CreateWorkOrderNotificationTemplatesPanel( configurationPanelDescriptor );
                    break;

                case "ScheduledWorkOrdersPanel":
                    panel = CreateScheduledWorkOrdersPanel( configurationPanelDescriptor );
                    break;

                case "WorkOrderScheduleMonitorAutomatedSchedulePanel":
                    panel = new WorkOrderScheduleMonitorAutomatedSchedulePanel();
                    break;

                case "WorkOrderSchedulesPanel":
					panel = new WorkOrderSchedulesPanel();
                    break;

                case "WorkOrderPrintOutputConfigurationPanel":
                    panel = new WorkOrderPrintOutputConfigurationPanel();
                    break;

                case "HelpDeskBaseDataPanel":
                    panel = CreateHelpDeskBaseDataPanel( configurationPanelDescriptor );
                    break;

                case "IssueDescriptionWorkOrderNoteCategoryPanel":
                    panel = CreateIssueDescriptionWorkOrderNoteCategoryPanel( configurationPanelDescriptor );
                    break;

                // This name ends in "View" rather than "Panel", unlike its two sibling note
                // category cases. The descriptor must carry exactly this string to reach the
                // resolution category grid.
                case "ResolutionWorkOrderNoteCategoryView":
                    panel = CreateResolutionWorkOrderNoteCategoryPanel( configurationPanelDescriptor );
                    break;

                case "TechnicianWorkOrderNoteCategoryPanel":
                    panel = CreateTechnicianWorkOrderNoteCategoryPanel( configurationPanelDescriptor );
                    break;

                case "LifeCycleBaseDataPanel":
                    panel = CreateLifeCycleBaseDataPanel( configurationPanelDescriptor );
                    break;

                // Both recipient template names go to the same creator. What tells them apart is
                // the descriptor's Tag, which is unboxed to RecipientType there.
                case "TechnicianNotificationTemplatesPanel":
                    panel = CreateRecipientNotificationTemplatesPanel(configurationPanelDescriptor);
                    break;

                case "UserNotificationTemplatesPanel":
                    panel = CreateRecipientNotificationTemplatesPanel(configurationPanelDescriptor);
                    break;

                // Each of the eight user lookup names has its own creator. The creators differ
                // only in the digit, the command names, the icon and the table pattern.
                case "UserLookup1BaseDataConfigurationPanel":
                    panel = CreateUserLookup1BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup2BaseDataConfigurationPanel":
                    panel = CreateUserLookup2BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup3BaseDataConfigurationPanel":
                    panel = CreateUserLookup3BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup4BaseDataConfigurationPanel":
                    panel = CreateUserLookup4BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup5BaseDataConfigurationPanel":
                    panel = CreateUserLookup5BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup6BaseDataConfigurationPanel":
                    panel = CreateUserLookup6BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup7BaseDataConfigurationPanel":
                    panel = CreateUserLookup7BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                case "UserLookup8BaseDataConfigurationPanel":
                    panel = CreateUserLookup8BaseDataConfigurationPanel( configurationPanelDescriptor );
                    break;

                // Work order template and work order type panels take no descriptor data.
                case "WorkOrderTemplateBaseDataPanel":
                    panel = new WorkOrderTemplateBaseDataPanel();
                    break;

                case "SkillRoutingBaseDataPanel":
                    panel = CreateSkillRoutingBaseDataPanel( configurationPanelDescriptor );
                    break;

                case "SLAPanel":
                    panel = CreateSLAPanel( configurationPanelDescriptor );
                    break;

                case "PriorityBaseDataPanel":
                    panel = CreatePriorityBaseDataPanel( configurationPanelDescriptor );
                    break;

                case "WorkOrderStatusBaseDataPanel":
                    panel = CreateWorkOrderStatusBaseDataPanel( configurationPanelDescriptor );
                    break;

                case "EmailMonitorAddressPanel":
                    panel = CreateEmailMonitorAddressPanel( configurationPanelDescriptor );
                    break;

                case "WorkOrderTypesPanel":
                    panel = new WorkOrderTypesPanel();
                    break;

                case "HelpDeskAutoLogPanel":
                    panel = new HelpDeskAutoLogAdminConsolePanel();
                    break;

                // An unrecognised or null name throws. With a null name the message reads "Unknown
                // panel name: " followed by nothing.
                default:
                    throw new System.NotSupportedException( "Unknown panel name: " + configurationPanelDescriptor.PanelName );
            }

			return panel;
		}
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the e-mail request policy grid over PolicyComponent rows with type 5 that are not
        /// deleted. All three commands are fetched from the HelpDesk module's Commands collection
        /// and cast, so a registered command of another type throws InvalidCastException. Because
        /// the delete command is not built here, BaseDataDeletedHandler is not attached by this
        /// method.
        /// </summary>
        private static IConfigurationPanel CreateEmailRequestPolicyConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            // The filter string is fixed, so only rows with PolicyComponentTypeId 5 and IsDeleted
            // 0 appear in this grid.
            var viewDefinition = new ViewDefinition
            {
                TableName = PolicyComponentTable,
                Filter = "PolicyComponentTypeId = 5 And IsDeleted = 0"
            };

            // The parent id, type id, SLA key, deletion flag and context columns stay out of the
            // visible grid. The same five columns are hidden in the lifecycle and skill routing
            // grids.
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyParentId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyTypeId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicySLAKey ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyIsDeleted ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyContext ) );

            // Arguments in order: descriptor name, descriptor title, the text from label 5098, the
            // view, create, open and delete commands, the key column, the large icon, the
            // descriptor's small icon, and help context 1100.
            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 5098 ),
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewEmailRequestPolicy" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenEmailRequestPolicy" ],
                (DeleteBaseDataCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "DeleteEmailRequestPolicy" ],
                PolicyComponentPK,
                Properties.Resources.EmailMonitorPolicies_48x48,
                configurationPanelDescriptor.SmallIcon,
                1100 )
            {
                ViewKey = "BaseDataGrid.EmailRequestPolicy",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Builds the top help desk landing panel. Its description and usage texts come from labels
        /// 3060 and 3057, and it lists the descriptor's child panels.
        /// </summary>
        private static IConfigurationPanel CreateHelpDeskLandingConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskLandingPanelHelpContextID,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( PanelDescriptionMetaDataID ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( PanelUsageDescriptionMetaDataID ),
                Properties.Resources.helpdesk_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Landing panel for the e-mail monitor section. It has the same shape as the help desk
        /// landing panel, with the e-mail monitor icon and description label 4812.
        /// </summary>
        private static IConfigurationPanel CreateEMailMonitorConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                EMailMonitorPanelHelpContextID,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( EMailMonitorPanelDescriptionMetaDataID ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( EMailMonitorPanelUsageDescriptionMetaDataID ),
                Properties.Resources.EmailMonitor_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Landing panel for work order events. It shares its description label and icon with the
        /// notification templates landing panel, and differs only by help context 1040.
        /// </summary>
        private static IConfigurationPanel CreateWorkOrderEventsPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                WorkOrderEventsPanelHelpContextID,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( WorkOrderEventsPanelDescriptionMetaDataID ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( WorkOrderEventsPanelUsageDescriptionMetaDataID ),
                Properties.Resources.workordernottemp_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Landing panel for scheduled work orders. Unlike the other landing panels, it writes its
        /// help context (1200) and description label (8414) as literals instead of named constants.
        /// </summary>
        private static IConfigurationPanel CreateScheduledWorkOrdersPanel( ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
             return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                1200,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 8414 ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( PanelUsageDescriptionMetaDataID ),
                Properties.Resources.ScheduledWorkOrder_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Landing panel for work order notification templates, with help context 1014.
        /// </summary>
        private static IConfigurationPanel CreateWorkOrderNotificationTemplatesPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                WorkOrderNotificationTemplatesPanelHelpContextID,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( WorkOrderNotificationTemplatesPanelDescriptionMetaDataID ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( WorkOrderNotificationTemplatesPanelUsageDescriptionMetaDataID ),
                Properties.Resources.workordernottemp_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Landing panel for help desk base data. It reuses the main landing panel's help context
        /// and icon, and takes its description from label 3080.
        /// </summary>
        private static IConfigurationPanel CreateHelpDeskBaseDataPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            return new LandingConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskLandingPanelHelpContextID,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 3080 ),
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( PanelUsageDescriptionMetaDataID ),
                Properties.Resources.helpdesk_48x48,
                configurationPanelDescriptor.SmallIcon,
                configurationPanelDescriptor.ChildConfigurationPanelDescriptors );
        }

        /// <summary>
        /// Grid of issue description note categories, meaning TaskNoteCategory rows with
        /// TaskNoteTypeId 0. The resolution (1) and technician (2) creators repeat this method and
        /// differ only in the filter value, label, commands, icon, help context and ViewKey.
        /// </summary>
        private static IConfigurationPanel CreateIssueDescriptionWorkOrderNoteCategoryPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = TaskNoteCategoryTableName,
                Filter = "TaskNoteTypeId = 0"
            };

            // The discriminator, id, description and _SRKey columns are all hidden. The id column
            // is still passed as the key, since TaskNoteCategoryId and TaskNoteCategoryViewId hold
            // the same string.
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewDiscriminator ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription_SRKey ) );

            // The caption here comes from the Localizer indexer with 3857, while other creators
            // call GetLabelLocalized. Both forms appear in this class.
            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer[ 3857 ],
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewIssueDescriptionCategory" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenIssueDescriptionCategoryCommand" ],
                (DeleteBaseDataCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "DeleteIssueDescriptionWorkOrderNoteCategory" ],
                TaskNoteCategoryId,
                Properties.Resources.WorkOrderDescriptionActivityCodes_48x48,
                configurationPanelDescriptor.SmallIcon,
                1054 )
            {
                ViewKey = "BaseDataGrid.IssueDescriptionWorkOrderNoteCategory",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Resolution note category grid: TaskNoteCategory rows with TaskNoteTypeId 1, label 3859
        /// and help context 1056.
        /// </summary>
        private static IConfigurationPanel CreateResolutionWorkOrderNoteCategoryPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = TaskNoteCategoryTableName,
                Filter = "TaskNoteTypeId = 1"
            };

            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewDiscriminator ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription_SRKey ) );

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer[ 3859 ],
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewResolutionCategory" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenResolutionCategoryCommand" ],
                (DeleteBaseDataCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "DeleteResolutionWorkOrderNoteCategory" ],
                TaskNoteCategoryId,
                Properties.Resources.ResolutionCodes_48x48,
                configurationPanelDescriptor.SmallIcon,
                1056 )
            {
                ViewKey = "BaseDataGrid.ResolutionWorkOrderNoteCategory",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Technician note category grid: TaskNoteCategory rows with TaskNoteTypeId 2, label 3855
        /// and help context 1058.
        /// </summary>
        private static IConfigurationPanel CreateTechnicianWorkOrderNoteCategoryPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = TaskNoteCategoryTableName,
                Filter = "TaskNoteTypeId = 2"
            };

            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewDiscriminator ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryViewId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription ) );
            viewDefinition.HiddenFields.Add( new FieldObject( TaskNoteCategoryDescription_SRKey ) );

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer[ 3855 ],
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewTechnicianNotesCategory" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenTechnicianWorkOrderNoteCategoryCommand" ],
                (DeleteBaseDataCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "DeleteTechnicianWorkOrderNoteCategory" ],
                TaskNoteCategoryId,
                Properties.Resources.TechnicianNoteActivityCodes_48x48,
                configurationPanelDescriptor.SmallIcon,
                1058 )
            {
                ViewKey = "BaseDataGrid.TechnicianWorkOrderNoteCategory",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Builds the lifecycle policy grid over PolicyComponent rows of type 3 that are not
        /// deleted. Unlike the e-mail request policy grid, it creates its own delete command and
        /// subscribes BaseDataDeletedHandler to it. A deletion from this grid therefore raises
        /// LifecyclePolicyChanged.
        /// </summary>
        private static IConfigurationPanel CreateLifeCycleBaseDataPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = PolicyComponentTable,
                Filter = "PolicyComponentTypeId = 3 And IsDeleted = 0"
            };

            viewDefinition.HiddenFields.Add( new FieldObject( PolicyParentId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyTypeId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicySLAKey ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyIsDeleted ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyContext ) );

            // The command is identified by the HelpDeskFactory type and two method names passed as
            // strings. A rename on the factory side is not caught at compile time.
            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( HelpDeskFactory ),
                "GetWorkOrderLifecyclePolicy",
                "DeleteWorkOrderLifecyclePolicy" );

            // Subscribing before the panel is built means the handler is in place before the panel
            // can run a delete. The handler is static, so the subscription keeps no reference to
            // this factory.
            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer[ 2754 ],
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewLifecyclePolicy" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenLifecyclePolicy" ],
                deleteCommand,
                PolicyComponentPK,
                Properties.Resources.EventPolicies_48x48,
                configurationPanelDescriptor.SmallIcon,
                1070 )
            {
                ViewKey = "BaseDataGrid.LifeCyclePolicy",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Instance method, unlike the other creators, though it reads no instance state. Tag must
        /// hold a boxed RecipientType or a value of its underlying type. A null Tag throws
        /// NullReferenceException on unboxing, and any other type throws InvalidCastException.
        /// </summary>
        private IConfigurationPanel CreateRecipientNotificationTemplatesPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new RecipientsNotificationTemplatesPanel((RecipientType)configurationPanelDescriptor.Tag);
        }

        /// <summary>
        /// User lookup 1 grid over table "USERLOOKUP1", with no filter and no hidden columns. The
        /// delete command names "GetUserLookup1" and "DeleteUserLookup1" on AdministrationFactory.
        /// The descriptor title is passed for both the title and the caption. The key column is
        /// "ID" and the ViewKey is "BaseDataGrid.UserLookup1".
        /// </summary>
        private static IConfigurationPanel CreateUserLookup1BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedUserLookup, UserLookup1Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup1Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup1Digit ) );

            // Hooks the handler so a deleted UserLookup1 entity is reported through the
            // Administration module's UserLookup1Changed event.
            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            // The title is passed twice, in the positions where other creators pass a separate
            // localized caption.
            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup1" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup1" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable1_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup1Digit )
            };

            return configurationPanel;
        }

        /// <summary>
        /// Same as lookup 1 with digit 2: table "USERLOOKUP2", methods "GetUserLookup2" and
        /// "DeleteUserLookup2", ViewKey "BaseDataGrid.UserLookup2" and the LookupTable2 icon.
        /// </summary>
        private static IConfigurationPanel CreateUserLookup2BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedUserLookup, UserLookup2Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup2Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup2Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup2" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup2" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable2_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup2Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 3 formats its table from the TASKLOOKUP pattern, giving "TASKLOOKUP3". Its delete
        /// methods, "GetUserLookup3" and "DeleteUserLookup3", and its ViewKey,
        /// "BaseDataGrid.UserLookup3", still come from the UserLookup patterns.
        /// </summary>
        private static IConfigurationPanel CreateUserLookup3BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup3Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup3Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup3Digit ) );

            // Deleted UserLookup3 entities are routed by BaseDataDeletedHandler to
            // UserLookup3Changed.
            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup3" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup3" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable3_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup3Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 4: table "TASKLOOKUP4", methods "GetUserLookup4" and "DeleteUserLookup4", and
        /// commands "NewUserLookup4" and "OpenUserLookup4" from the module registry.
        /// </summary>
        private static IConfigurationPanel CreateUserLookup4BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup4Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup4Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup4Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup4" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup4" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable4_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup4Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 5: table "TASKLOOKUP5", delete methods formatted with digit 5 and the
        /// LookupTable5 icon. It uses the same shared help context 1071.
        /// </summary>
        private static IConfigurationPanel CreateUserLookup5BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup5Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup5Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup5Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup5" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup5" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable5_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup5Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 6: table "TASKLOOKUP6", ViewKey "BaseDataGrid.UserLookup6" and key column "ID".
        /// </summary>
        private static IConfigurationPanel CreateUserLookup6BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup6Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup6Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup6Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup6" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup6" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable6_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup6Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 7: table "TASKLOOKUP7", methods "GetUserLookup7" and "DeleteUserLookup7", with
        /// the handler attached the same way as for the other lookups.
        /// </summary>
        private static IConfigurationPanel CreateUserLookup7BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup7Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup7Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup7Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup7" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup7" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable7_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup7Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Lookup 8, the last of the series: table "TASKLOOKUP8", commands "NewUserLookup8" and
        /// "OpenUserLookup8", and ViewKey "BaseDataGrid.UserLookup8".
        /// </summary>
        private static IConfigurationPanel CreateUserLookup8BaseDataConfigurationPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = string.Format( UnformattedTaskLookup, UserLookup8Digit ) };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                string.Format( UnformattedGetUserLookup, UserLookup8Digit ),
                string.Format( UnformattedDeleteUserLookup, UserLookup8Digit ) );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                configurationPanelDescriptor.Title,
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewUserLookup8" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenUserLookup8" ],
                deleteCommand,
                IdFieldName,
                Properties.Resources.LookupTable8_48x48,
                configurationPanelDescriptor.SmallIcon,
                UserLookupHelpContextId )
            {
                ViewKey = string.Format( UnformattedViewKeyUserLookup, UserLookup8Digit ),
            };

            return configurationPanel;
        }

        /// <summary>
        /// Skill routing policy grid over PolicyComponent rows of type 4 that are not deleted. It
        /// builds its own HelpDeskFactory delete command, so deletions raise
        /// SkillRoutingPolicyChanged.
        /// </summary>
        private static IConfigurationPanel CreateSkillRoutingBaseDataPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = PolicyComponentTable,
                Filter = "PolicyComponentTypeId = 4 And IsDeleted = 0"
            };

            viewDefinition.HiddenFields.Add( new FieldObject( PolicyParentId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyTypeId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicySLAKey ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyIsDeleted ) );
            viewDefinition.HiddenFields.Add( new FieldObject( PolicyContext ) );

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( HelpDeskFactory ),
                "GetSkillRoutingPolicy",
                "DeleteSkillRoutingPolicy" );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            // Caption from label 2755, key column PolicyComponentId, help context 1061.
            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 2755 ),
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewSkillRoutingPolicy" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenSkillRoutingPolicy" ],
                deleteCommand,
                PolicyComponentPK,
                Properties.Resources.SkillRoutingPolicies_48x48,
                configurationPanelDescriptor.SmallIcon,
                1061 )
            {
                ViewKey = "BaseDataGrid.SkillRoutingPolicy",
            };

            return configurationPanel;
        }

        /// <summary>
        /// SLA grid over the SLADEF table, with no row filter. Eight columns are hidden, and
        /// SLAKEY, the same string as PolicySLAKey, is used as the key column.
        /// </summary>
        private static IConfigurationPanel CreateSLAPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = "SLADEF" };

            viewDefinition.HiddenFields.Add( new FieldObject( SlaDueBy ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaEscalateAfter ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaAwsNum ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaType ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaId ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaNotes ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaEscalateTo ) );
            viewDefinition.HiddenFields.Add( new FieldObject( SlaDefaultPriority ) );

            // This delete command receives two extra integer arguments, 3891 and 3892, which no
            // other delete command in this class passes.
            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( HelpDeskFactory ),
                "GetServiceLevelAgreement",
                "DeleteServiceLevelAgreement", 3891, 3892 );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer[ 2753 ],
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewServiceLevelAgreement" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenServiceLevelAgreement" ],
                deleteCommand,
                PolicySLAKey,
                Properties.Resources.ServiceLevelAgreements_48x48,
                configurationPanelDescriptor.SmallIcon,
                1062 )
            {
                ViewKey = "BaseData.SLAViewKey"
            };

            return configurationPanel;
        }

        /// <summary>
        /// Priority grid over the PRIORITY table. Priority_Id is both hidden and used as the key
        /// column. The delete command targets AdministrationFactory, so deletions raise the
        /// Administration module's PriorityChanged event.
        /// </summary>
        private static IConfigurationPanel CreatePriorityBaseDataPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = "PRIORITY" };

            viewDefinition.HiddenFields.Add( new FieldObject( "Priority_Id" ) );
            viewDefinition.HiddenFields.Add( new FieldObject( "Minutes" ) );
            viewDefinition.HiddenFields.Add( new FieldObject( "Override" ) );

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( Business.Administration.AdministrationFactory ),
                "GetPriority",
                "DeletePriority" );

            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 2761 ),
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewPriority" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenPriority" ],
                deleteCommand,
                "Priority_Id",
                Properties.Resources.WorkOrderPriorities_48x48,
                configurationPanelDescriptor.SmallIcon,
                1065 )
            {
                ViewKey = "BaseDataGrid.Priority",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Work order status grid showing only rows with UserCanChooseFlag = 1. Rows with any other
        /// flag value cannot be opened or deleted from this panel. No columns are hidden, and
        /// WorkOrderStatusId is the key.
        /// </summary>
        private static IConfigurationPanel CreateWorkOrderStatusBaseDataPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition
            {
                TableName = "WorkOrderStatus",
                Filter = "UserCanChooseFlag = 1"
            };

            var deleteCommand = new DeleteBaseDataCommand(
                HelpDeskAddIn.Instance.HelpDeskModule,
                typeof( HelpDeskFactory ),
                "GetWorkOrderStatus",
                "DeleteWorkOrderStatus" );

            // The handler is attached, but BaseDataDeletedHandler has no branch for work order
            // statuses, so a deletion here raises no change event.
            deleteCommand.BaseDataDeleted += BaseDataDeletedHandler;

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 3254 ),
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewWorkOrderStatus" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenWorkOrderStatus" ],
                deleteCommand,
                "WorkOrderStatusId",
                Properties.Resources.WorkOrderStatuses_48x48,
                configurationPanelDescriptor.SmallIcon,
                1069 )
            {
                ViewKey = "BaseDataGrid.WorkOrderStatus",
            };

            return configurationPanel;
        }

        /// <summary>
        /// E-mail monitor address grid over the EmailMonitorAddress table. Its id column is hidden
        /// and used as the key, and its delete command is taken from the module's registry.
        /// </summary>
        private static IConfigurationPanel CreateEmailMonitorAddressPanel( ConfigurationPanelDescriptor configurationPanelDescriptor )
        {
            var viewDefinition = new ViewDefinition { TableName = "EmailMonitorAddress" };

            viewDefinition.HiddenFields.Add( new FieldObject( "EmailMonitorAddressId" ) );

            var configurationPanel = new BaseDataConfigurationPanel(
                configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 5126 ),
                viewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewEmailMonitorAddress" ],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenEmailMonitorAddress" ],
                (DeleteBaseDataCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "DeleteEmailMonitorAddress" ],
                "EmailMonitorAddressId",
                Properties.Resources.EmailMonitorAddresses_48x48,
                configurationPanelDescriptor.SmallIcon,
                1101 )
            {
                ViewKey = "BaseDataGrid.EmailMonitorAddress",
            };

            return configurationPanel;
        }

        /// <summary>
        /// Static handler shared by every delete command built in this class. It tests the deleted
        /// entity's runtime type in order, and the first match raises that type's Changed event
        /// with EditableObjectChangeType.Deleted. A null Entity fails every is test, as does any
        /// unlisted type, and both cases raise nothing. Lifecycle, skill routing, SLA, e-mail
        /// monitor address and e-mail request policy events go to the HelpDesk module, while lookup
        /// and priority events go to the Administration module.
        /// </summary>
        private static void BaseDataDeletedHandler( object sender, BaseDataDeleteEventArgs e )
        {
            // The lifecycle and skill routing branches come first. Their events live on the
            // HelpDesk module, and sender is passed through unchanged.
            if ( e.Entity is WorkOrderLifecyclePolicy )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.LifecyclePolicyChanged( sender, new LifecyclePolicyChangeEventArgs( (WorkOrderLifecyclePolicy)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is SkillRoutingPolicy )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.SkillRoutingPolicyChanged( sender, new SkillRoutingPolicyChangeEventArgs( (SkillRoutingPolicy)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup1 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup1Changed( sender, new UserLookup1ChangeEventArgs( (UserLookup1)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup2 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup2Changed( sender, new UserLookup2ChangeEventArgs( (UserLookup2)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup3 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup3Changed( sender, new UserLookup3ChangeEventArgs( (UserLookup3)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup4 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup4Changed( sender, new UserLookup4ChangeEventArgs( (UserLookup4)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup5 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup5Changed( sender, new UserLookup5ChangeEventArgs( (UserLookup5)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup6 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup6Changed( sender, new UserLookup6ChangeEventArgs( (UserLookup6)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup7 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup7Changed( sender, new UserLookup7ChangeEventArgs( (UserLookup7)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is UserLookup8 )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.UserLookup8Changed( sender, new UserLookup8ChangeEventArgs( (UserLookup8)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is Priority )
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Events.PriorityChanged( sender, new PriorityChangeEventArgs( (Priority)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is ServiceLevelAgreement )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.ServiceLevelAgreementChanged( sender, new ServiceLevelAgreementChangeEventArgs( (ServiceLevelAgreement)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is EmailMonitorAddress )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailMonitorAddressChanged( sender, new EmailMonitorAddressChangeEventArgs( (EmailMonitorAddress)e.Entity, EditableObjectChangeType.Deleted ) );
            }
            else if ( e.Entity is EmailRequestPolicy )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailRequestPolicyChanged( sender, new EmailRequestPolicyChangeEventArgs( (EmailRequestPolicy)e.Entity, EditableObjectChangeType.Deleted ) );
            }
        }
        #endregion
    }
}
