/*
 * Builds the configuration panels for the change management area, choosing each one by the panel
 * name carried in a descriptor. Instance hands out one shared factory. GetPanel sends each known
 * name either to a helper that builds a panel from descriptor data, localized labels and module
 * commands, or straight to a parameterless constructor. The policies panel forwards each completed
 * deletion, through a static handler, as a policy-changed event on the module.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.ChangeManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class ChangeManagementConfigurationPanelFactory : ConfigurationPanelFactory
	{
		/// <summary>
		/// Holds the single instance that Instance creates on first read; the private constructor
		/// keeps other code from creating more.
		/// </summary>
		private static ChangeManagementConfigurationPanelFactory _instance;

		private ChangeManagementConfigurationPanelFactory()
		{
		}

		internal static ChangeManagementConfigurationPanelFactory Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new ChangeManagementConfigurationPanelFactory();
				}
				return _instance;
			}
		}


		public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
		{
			IConfigurationPanel configurationPanel = null;
		    // Matching is on the exact name string, and an unlisted or null name ends in
		    // NotSupportedException, so a returned panel is never null.
		    switch (configurationPanelDescriptor.PanelName)
		    {
		        case "ChangeManagementLandingConfigurationPanel":
		            configurationPanel = CreateChangeManagementLandingConfigurationPanel(configurationPanelDescriptor);
		            break;
                case "ChangeManagementPoliciesBaseDataPanel":
		            configurationPanel = CreateChangeManagementPoliciesBaseDataPanel(configurationPanelDescriptor);
		            break;
		        // These three panels take nothing from the descriptor.
		        case "ChangeManagementSchedulingPanel":
		            configurationPanel = new ChangeManagementSchedulingPanel();
		            break;
                case "ChangeManagementNotificationsPanel":
                    configurationPanel = new ChangeManagementNotificationsPanel();
		            break;
                case "RequestForChangePrintOutputConfigurationPanel":
                    configurationPanel = new RequestForChangePrintOutputConfigurationPanel();
		            break;
                default:
		            throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
		    }

            return configurationPanel;
		}

        /// <summary>
        /// Combines the descriptor's name, title, small icon and child descriptors with two
        /// localizer labels fetched by number and a fixed large image; the numbers are passed
        /// through as given.
        /// </summary>
        private IConfigurationPanel CreateChangeManagementLandingConfigurationPanel(
            ConfigurationPanelDescriptor configurationPanelDescriptor)
		{
			return new LandingConfigurationPanel(
		       configurationPanelDescriptor.PanelName,
		       configurationPanelDescriptor.Title,
		       8010,
		       HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6062),
		       HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(3057),
		       Properties.Resources.CM_Image48x48,
		       configurationPanelDescriptor.SmallIcon,
		       configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
		}

        private IConfigurationPanel CreateChangeManagementPoliciesBaseDataPanel(
            ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The grid shows PolicyComponent rows limited by the filter to one component type and
            // to rows not flagged deleted; the listed columns stay hidden.
            ViewDefinition baseViewDefinition = new ViewDefinition();
            baseViewDefinition.TableName = "PolicyComponent";
            baseViewDefinition.Filter = "PolicyComponentTypeId = 6 And IsDeleted = 0";
			baseViewDefinition.HiddenFields.Add(new FieldObject("ParentPolicyComponentId"));
			baseViewDefinition.HiddenFields.Add(new FieldObject("PolicyComponentTypeId"));
			baseViewDefinition.HiddenFields.Add(new FieldObject("SLAKEY"));
			baseViewDefinition.HiddenFields.Add(new FieldObject("IsDeleted"));
			baseViewDefinition.HiddenFields.Add(new FieldObject("Context"));

	        // The factory type and the names of its get and delete methods are handed over as
	        // plain strings.
	        DeleteBaseDataCommand deleteBaseDataCommand = new DeleteBaseDataCommand(
	            HelpDeskAddIn.Instance.ChangeManagementModule, typeof(ChangeManagementFactory), "GetChangeManagementPolicy",
	            "DeleteChangeManagementPolicy");
            deleteBaseDataCommand.BaseDataDeleted += BaseDataDeletedHandler;

            // PolicyComponentId names the key column; the new and open commands are looked up by
            // name, and the casts throw if those entries have another type.
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName,
                configurationPanelDescriptor.Title,
                HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(5840),
                baseViewDefinition,
                (CreateEntityCommand)HelpDeskAddIn.Instance.ChangeManagementModule.Commands["NewChangeManagementPolicy"],
                (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.ChangeManagementModule.Commands["OpenChangeManagementPolicy"],
                deleteBaseDataCommand,
                "PolicyComponentId",
                Properties.Resources.ChangeManagementPolicies_48x48,
                configurationPanelDescriptor.SmallIcon,
                8080 )
            { ViewKey =  "BaseDataGrid.ChangeManagementPolicy" } ;
        }

        /// <summary>
        /// Deletions of any other entity type are ignored; a policy is reported with the Deleted
        /// change type and the original sender.
        /// </summary>
        private static void BaseDataDeletedHandler(object sender, BaseDataDeleteEventArgs e)
        {
            if (e.Entity is ChangeManagementPolicy)
            {
                HelpDeskAddIn.Instance.ChangeManagementModule.Events.ChangeManagementPolicyChanged(sender,
                    new ChangeManagementPolicyChangeEventArgs(e.Entity as ChangeManagementPolicy,
                        EditableObjectChangeType.Deleted));
            }
        }
	}
}
