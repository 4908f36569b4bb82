using System;
using System.Data;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// <see cref="BrariVanPanel"/> for adding auto log feature in the admin console inside
    /// the help desk add-in.
    /// </summary>
    public class HelpDeskAutoLogAdminConsolePanel : AutoLogAdminConsolePanel
    {
        #region Fields

        // Performance caching.
        private static readonly String _helpDeskAutoLogTableName = "vDBChangeLog$WorkOrderSummary";
        /// <summary>
        /// Help topic shown for this panel, returned through PanelHelpContextId.
        /// </summary>
        private const int _panelHelpContextId = 1089;

        // Localized text metadata IDs.
        private const int _panelTitleMetadataId = 4834;
        /// <summary>
        /// Title and description IDs are read by the base panel through the overridden properties
        /// below; the title ID is also given to the descriptor in GetDescriptor.
        /// </summary>
        private const int _panelDescriptionMetadataId = 4839;
        private const int _detailViewerDescriptionMetadataId = 4836;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance, setting up metadata, including designer-specific metadata.
        /// </summary>
        public HelpDeskAutoLogAdminConsolePanel() : base()
        {
            // Initialize Audit Trail license information.
            this._isAuditTrailLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.WorkOrderAuditTrail);

            // Set meta-data.
            this.Name = "HelpDeskAutoLogPanel";

            // Metadata for designer hosting.
            this.LargeImage = Properties.Resources.AuditTrailHelpDesk_48x48;
            // The 16x16 icon here and the one given to the descriptor in GetDescriptor come from
            // the same resource and should be kept the same.
            this.SmallIcon = Properties.Resources.AuditTrailHelpDesk_16x16;
        }
        #endregion

        #region Protected Properties

        /// <summary>
        /// The resource ID for the <see cref="BrariVanPanel"/>'s title.
        /// </summary>
        protected override Int32 PanelTitleMetadataId
        {
            get { return _panelTitleMetadataId; }
        }

        /// <summary>
        /// The resource ID for the <see cref="BrariVanPanel"/>'s description.
        /// </summary>
        protected override Int32 PanelDescriptionMetadataId
        {
            get { return _panelDescriptionMetadataId; }
        }

        /// <summary>
        /// The id of the context-specific Help Desk auto log help document.
        /// </summary>
        protected override Int32 PanelHelpContextId
        {
            get { return _panelHelpContextId; }
        }

        /// <summary>
        /// Gets the name of the auto log table name for the control to create an <see cref="DataView"/>.
        /// </summary>
        protected override String TableName
        {
            // The base panel builds its DataView from this view name, so it must match a view that
            // the database has.
            get { return _helpDeskAutoLogTableName; }
        }

        /// <summary>
        /// The resource ID for the detail viewer's description.
        /// </summary>
        protected override int DetailViewerDescriptionMetadataId
        {
            get { return _detailViewerDescriptionMetadataId; }
        }

        #endregion

        #region Private & Protected Methods

        /// <summary>
        /// Creates an instance of an auto log panel.
        /// </summary>
        /// <param name="autologDetailViewer">The <see cref="AutoLogDetailViewerDialog"/> control.</param>
        /// <param name="entityId">The <see cref="System.Int32"/> entity Id.</param>
        /// <returns>an instance of an auto log panel.</returns>
        protected override BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId)
        {
            // Called by the base panel with the entity chosen in the log; only work order entities
            // are shown by this panel.
            return new WorkOrderAutoLogPanel(autologDetailViewer, entityId);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the <see cref="ConfigurationPanelDescriptor"/> for this <see cref="HelpDeskAutoLogAdminConsolePanel"/>.
        /// </summary>
        /// <returns>the <see cref="ConfigurationPanelDescriptor"/> for this <see cref="HelpDeskAutoLogAdminConsolePanel"/>.</returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The name given here must match this.Name from the constructor,
            // "HelpDeskAutoLogPanel", so the descriptor and the panel refer to the same thing.
            return new ConfigurationPanelDescriptor(HelpDeskConfigurationPanelFactory.Instance,
            "HelpDeskAutoLogPanel",
            _panelTitleMetadataId,
            Properties.Resources.AuditTrailHelpDesk_16x16);
        }

        #endregion
    }
}
