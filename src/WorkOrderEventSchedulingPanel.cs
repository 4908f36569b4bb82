/*
 * Shows the work order monitor's schedule settings as a configuration panel by filling it with one
 * MonitorScheduleControl. Each DataChanged event from the control is passed on to the host as a
 * Dirtied change. Save asks the control to write its changes only when the base class reports
 * IsDirty, then raises Saved. Cancel does nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Core.Localization;
using BrariVan.Core.ServiceManagement;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class WorkOrderEventSchedulingPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Private members

        private const int PanelTitleMetadataId = 5147;
        private const int PanelHelpContextId = 1045;

        private IContainer components;
        private MonitorScheduleControl monitorScheduleControl;

        #endregion

        #region Constructors

        public WorkOrderEventSchedulingPanel()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because the control is created there.
            this.monitorScheduleControl.MonitorName = ServicesNames.WorkOrderMonitor;
            this.monitorScheduleControl.MinimumInterval = 1;
            this.Name = "WorkOrderEventSchedulingPanel";

            this._smallIcon = Resources.automated_schedule_small;
            this._largeImage = Resources.automated_schedule;
            this._helpContextId = PanelHelpContextId;
            // The panel title is looked up through the same metadata id that GetDescriptor passes
            // to the factory.
            this._title =
                HelpDeskAddIn.Instance.Localizer.GetLocalizedString(PanelTitleMetadataId, LocalizerDataType.Metadata);
        }

        #endregion

        #region Public methods
        
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The name string here is the same one the constructor assigns to Name.
            return new ConfigurationPanelDescriptor(
                HelpDeskConfigurationPanelFactory.Instance,
                "WorkOrderEventSchedulingPanel",
                PanelTitleMetadataId,
                Properties.Resources.automated_schedule_small);
        }

        public void Save()
        {
            // When the panel is not dirty, nothing is written and no Saved notification is raised.
            if (this.IsDirty)
            {
                // The using block keeps the wait cursor only around SaveChanges. If SaveChanges
                // throws, Saved is never raised.
                using (new WaitCursor())
                {
                    this.monitorScheduleControl.SaveChanges();
                }
                DoPanelChanged(ConfigurationPanelChangeType.Saved);
            }
        }

        public void Cancel()
        {
        }

        #endregion

        #region IConfigurationPanel members

        string IConfigurationPanel.Name
        {
            // The interface exposes the control's Name, which the constructor sets to
            // "WorkOrderEventSchedulingPanel".
            get { return base.Name; }
        }

        #endregion

        #region Private methods

        private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
        {
            // Every change reported by the schedule control marks the panel as Dirtied, with no
            // comparison to earlier values.
            DoPanelChanged(ConfigurationPanelChangeType.Dirtied);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            MetadataLeaf scheduleGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf doNotCheckRadioButtonMetadata = new MetadataLeaf();
            MetadataLeaf checkIntervalLabelMetadata = new MetadataLeaf();
            MetadataLeaf checkDailyRadioButtonMetadata = new MetadataLeaf();
            MetadataLeaf checkIntervalRadioButtonMetadata = new MetadataLeaf();
            MetadataLeaf checkNowButtonMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataContainer systemLogViewerMetadata = new MetadataContainer();
            MetadataContainer systemLogGridMetadata = new MetadataContainer();
            MetadataContainer internalMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer menuLinkMetadata = new MetadataLinkableContainer();
            MetadataLeaf purgeSystemLogButtonMetadata = new MetadataLeaf();
            MetadataLeaf detailsButtonMetadata = new MetadataLeaf();
            MetadataLeaf refreshButtonMetadata = new MetadataLeaf();
            MetadataLeaf systemLogGridLabelMetadata = new MetadataLeaf();
            MetadataContainer monitorScheduleControlMetadata = new MetadataContainer();
            this.monitorScheduleControl = new MonitorScheduleControl();
            this.SuspendLayout();
            // 
            // monitorScheduleControl
            // 
            this.monitorScheduleControl.Dock = DockStyle.Fill;
            this.monitorScheduleControl.Location = new Point(0, 0);
            scheduleGroupBoxMetadata.ComponentName = "scheduleGroupBox";
            scheduleGroupBoxMetadata.Id = 7383;
            doNotCheckRadioButtonMetadata.ComponentName = "doNotCheckRadioButton";
            doNotCheckRadioButtonMetadata.Id = 7384;
            checkIntervalLabelMetadata.ComponentName = "checkIntervalLabel";
            checkIntervalLabelMetadata.Id = 7390;
            checkDailyRadioButtonMetadata.ComponentName = "checkDailyRadioButton";
            checkDailyRadioButtonMetadata.Id = 7385;
            checkIntervalRadioButtonMetadata.ComponentName = "checkIntervalRadioButton";
            checkIntervalRadioButtonMetadata.Id = 7389;
            checkNowButtonMetadata.ComponentName = "checkNowButton";
            checkNowButtonMetadata.Id = 5152;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 5148;
            systemLogViewerMetadata.ComponentName = "systemLogViewer";
            systemLogGridMetadata.ComponentName = "systemLogGrid";
            internalMenuStripMetadata.ComponentName = "internalMenuStrip";
            menuLinkMetadata.ComponentName = null;
            menuLinkMetadata.Id = -1;
            internalMenuStripMetadata.MetadataIds.Add(menuLinkMetadata);
            systemLogGridMetadata.MetadataIds.Add(internalMenuStripMetadata);
            purgeSystemLogButtonMetadata.ComponentName = "purgeSystemLogButton";
            purgeSystemLogButtonMetadata.Id = 5154;
            detailsButtonMetadata.ComponentName = "detailsButton";
            detailsButtonMetadata.Id = 7393;
            refreshButtonMetadata.ComponentName = "refreshButton";
            refreshButtonMetadata.Id = 6865;
            systemLogGridLabelMetadata.ComponentName = "systemLogGridLabel";
            systemLogGridLabelMetadata.Id = -1;
            systemLogViewerMetadata.MetadataIds.Add(systemLogGridMetadata);
            systemLogViewerMetadata.MetadataIds.Add(purgeSystemLogButtonMetadata);
            systemLogViewerMetadata.MetadataIds.Add(detailsButtonMetadata);
            systemLogViewerMetadata.MetadataIds.Add(refreshButtonMetadata);
            systemLogViewerMetadata.MetadataIds.Add(systemLogGridLabelMetadata);
            this.monitorScheduleControl.MetadataIds.Add(scheduleGroupBoxMetadata);
            this.monitorScheduleControl.MetadataIds.Add(doNotCheckRadioButtonMetadata);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalLabelMetadata);
            this.monitorScheduleControl.MetadataIds.Add(checkDailyRadioButtonMetadata);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalRadioButtonMetadata);
            this.monitorScheduleControl.MetadataIds.Add(checkNowButtonMetadata);
            this.monitorScheduleControl.MetadataIds.Add(descriptionLabelMetadata);
            this.monitorScheduleControl.MetadataIds.Add(systemLogViewerMetadata);
            this.monitorScheduleControl.MinimumInterval = 1;
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.Size = new Size(534, 525);
            this.monitorScheduleControl.TabIndex = 0;
            this.monitorScheduleControl.DataChanged += new EventHandler(this.monitorScheduleControl_DataChanged);
            this.monitorScheduleControl.ConsolidateMetadataIds();
            // 
            // WorkOrderEventSchedulingPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.monitorScheduleControl);
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            monitorScheduleControlMetadata.ComponentName = "MonitorScheduleControl";
            monitorScheduleControlMetadata.MetadataIds.Add(scheduleGroupBoxMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(doNotCheckRadioButtonMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(checkIntervalLabelMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(checkDailyRadioButtonMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(checkIntervalRadioButtonMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(checkNowButtonMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(descriptionLabelMetadata);
            monitorScheduleControlMetadata.MetadataIds.Add(systemLogViewerMetadata);
            monitorScheduleControlMetadata.ThisComponent = this.monitorScheduleControl;
            this.MetadataIds.Add(monitorScheduleControlMetadata);
            this.Name = "WorkOrderEventSchedulingPanel";
            this.Size = new Size(534, 525);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
