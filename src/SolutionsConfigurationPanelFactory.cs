/*
 * Builds configuration panels for the Solutions area by panel name, through one lazily created
 * shared factory instance. GetPanel picks the panel from the descriptor's name; the landing panel
 * takes its title, small icon and child panels from the descriptor and its description texts from
 * the help desk add-in's localizer.
 */
using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Administration;
using BrariVan.Business.Administration.Security;
using BrariVan.Business.Administration.Events;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionsConfigurationPanelFactory : ConfigurationPanelFactory
    {
        /// <summary>
        /// Fixed identifiers passed to the landing panel: a help context id and two metadata ids
        /// resolved through the localizer.
        /// </summary>
        private const int SolutionsLandingPanelHelpContextID = -1;
        private const Int32 SolutionsLandingPanelDescriptionMetaDataID = 0x00001ae7;
        private const Int32 SolutionsLandingPanelUsageDescriptionMetaDataID = 0x00000bf1;

        private static SolutionsConfigurationPanelFactory _instance = null;
        /// <summary>
        /// Private so the Instance property is the only way to obtain the factory.
        /// </summary>
        private SolutionsConfigurationPanelFactory()
        {
        }

        internal static SolutionsConfigurationPanelFactory Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (_instance == null)
                {
                    _instance = new SolutionsConfigurationPanelFactory();
                }
                return _instance;
            }
        }

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            IConfigurationPanel newPanel = null;

            // Names are matched exactly, case included; any other name, including an empty or null
            // one, throws NotSupportedException naming the panel.
            switch (configurationPanelDescriptor.PanelName)
            {
                case "SolutionsLandingConfigurationPanel":
                    newPanel = CreateSolutionsLandingConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SolutionPrintOutputConfigurationPanel":
                    // Unlike the landing panel, the print output panel is built without any data
                    // from the descriptor.
                    newPanel = new SolutionPrintOutputConfigurationPanel();
                    break;

                default:
                    throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
            }
            return newPanel;
        }

        private static IConfigurationPanel CreateSolutionsLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The large icon comes from the add-in's resources while the small icon comes from the
            // descriptor.
            return new LandingConfigurationPanel(
                    configurationPanelDescriptor.PanelName,
                    configurationPanelDescriptor.Title,
                    SolutionsLandingPanelHelpContextID,
                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(SolutionsLandingPanelDescriptionMetaDataID),
                    HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(SolutionsLandingPanelUsageDescriptionMetaDataID),
                    Properties.Resources.solutions_48x48, configurationPanelDescriptor.SmallIcon,
                    configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }
    }
}
