/*
 * Shows and saves the polling schedule for the request-for-change monitor by hosting a single
 * MonitorScheduleControl that fills a configuration panel. Edits made in the control reach the
 * host as Modified panel changes. Save writes them through the control and then reports a Save
 * change, but only while the panel is dirty. GetDescriptor gives the panel factory the same name
 * string and title metadata id that the constructor uses.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class ChangeManagementSchedulingPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Shared by the constructor, which localizes it into the panel title, and by
        /// GetDescriptor, so the panel caption and its descriptor entry come from one label.
        /// </summary>
        private const Int32 PanelTitleMetadataId = 5966;
        const Int32 PanelHelpContextId = 8090;

        private System.ComponentModel.IContainer components;
        private MonitorScheduleControl monitorScheduleControl;

        public ChangeManagementSchedulingPanel()
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because the schedule control is created there;
            // it selects which monitor's schedule the control loads and saves.
            this.monitorScheduleControl.MonitorName = ServicesNames.RequestForChangeMonitor;
            this.monitorScheduleControl.MinimumInterval = 1;
            this.Name = "ChangeManagementSchedulingPanel";

            // Set visual properties for Configuration Panel
            this._smallIcon = Resources.automated_schedule_small;
            this._largeImage = Resources.automated_schedule;
            this._helpContextId = PanelHelpContextId;
            this._title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetadataId);
        }

        /// <summary>
        /// Pairs the change-management panel factory with this panel's name, title metadata id and
        /// small icon.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(ChangeManagementConfigurationPanelFactory.Instance,
                "ChangeManagementSchedulingPanel",
                PanelTitleMetadataId,
                Resources.automated_schedule_small);
        }

        #region IConfigurationPanel Members and helper methods

        /// <summary>
        /// Explicit interface member that exposes the control's own Name, which the constructor
        /// sets to "ChangeManagementSchedulingPanel".
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        public void Save()
        {
            // With no pending edits, nothing is written and no Save notification is raised.
            if (this.IsDirty)
            {
                // Show wait cursor
                using (new WaitCursor())
                {
                    // Changes are persisted before the Save notification, so listeners are told
                    // only after SaveChanges returns without throwing.
                    this.monitorScheduleControl.SaveChanges();
                    this.DoPanelChanged(ConfigurationPanelChangeType.Save);
                }
            }
        }

        /// <summary>
        /// Empty: edits held in the schedule control are neither reverted nor saved here.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// The only place in this panel that reports a Modified change, so every edit inside the
        /// schedule control reaches the host through this relay.
        /// </summary>
        private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
        {
            this.DoPanelChanged(ConfigurationPanelChangeType.Modified);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf scheduleGroupBoxMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf doNotCheckRadioButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf checkIntervalLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf checkDailyRadioButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf checkIntervalRadioButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf checkNowButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer systemLogViewerMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer systemLogGridMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer internalMenuStripMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer internalMenuStripLinkableContainer = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf purgeSystemLogButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf detailsButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf refreshButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf systemLogGridLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer monitorScheduleControlMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.monitorScheduleControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.MonitorScheduleControl();
            this.SuspendLayout();
            // 
            // monitorScheduleControl
            // 
            this.monitorScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorScheduleControl.Location = new System.Drawing.Point(0, 0);
            scheduleGroupBoxMetadataLeaf.ComponentName = "scheduleGroupBox";
            scheduleGroupBoxMetadataLeaf.Id = 7376;
            doNotCheckRadioButtonMetadataLeaf.ComponentName = "doNotCheckRadioButton";
            doNotCheckRadioButtonMetadataLeaf.Id = 7377;
            checkIntervalLabelMetadataLeaf.ComponentName = "checkIntervalLabel";
            checkIntervalLabelMetadataLeaf.Id = 7391;
            checkDailyRadioButtonMetadataLeaf.ComponentName = "checkDailyRadioButton";
            checkDailyRadioButtonMetadataLeaf.Id = 7378;
            checkIntervalRadioButtonMetadataLeaf.ComponentName = "checkIntervalRadioButton";
            checkIntervalRadioButtonMetadataLeaf.Id = 7379;
            checkNowButtonMetadataLeaf.ComponentName = "checkNowButton";
            checkNowButtonMetadataLeaf.Id = 5969;
            descriptionLabelMetadataLeaf.ComponentName = "descriptionLabel";
            descriptionLabelMetadataLeaf.Id = 5973;
            systemLogViewerMetadataContainer.ComponentName = "systemLogViewer";
            systemLogGridMetadataContainer.ComponentName = "systemLogGrid";
            internalMenuStripMetadataContainer.ComponentName = "internalMenuStrip";
            internalMenuStripLinkableContainer.ComponentName = null;
            internalMenuStripLinkableContainer.Id = -1;
            internalMenuStripMetadataContainer.MetadataIds.Add(internalMenuStripLinkableContainer);
            systemLogGridMetadataContainer.MetadataIds.Add(internalMenuStripMetadataContainer);
            purgeSystemLogButtonMetadataLeaf.ComponentName = "purgeSystemLogButton";
            purgeSystemLogButtonMetadataLeaf.Id = 5967;
            detailsButtonMetadataLeaf.ComponentName = "detailsButton";
            detailsButtonMetadataLeaf.Id = 7381;
            refreshButtonMetadataLeaf.ComponentName = "refreshButton";
            refreshButtonMetadataLeaf.Id = 7382;
            systemLogGridLabelMetadataLeaf.ComponentName = "systemLogGridLabel";
            systemLogGridLabelMetadataLeaf.Id = -1;
            systemLogViewerMetadataContainer.MetadataIds.Add(systemLogGridMetadataContainer);
            systemLogViewerMetadataContainer.MetadataIds.Add(purgeSystemLogButtonMetadataLeaf);
            systemLogViewerMetadataContainer.MetadataIds.Add(detailsButtonMetadataLeaf);
            systemLogViewerMetadataContainer.MetadataIds.Add(refreshButtonMetadataLeaf);
            systemLogViewerMetadataContainer.MetadataIds.Add(systemLogGridLabelMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(scheduleGroupBoxMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(doNotCheckRadioButtonMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalLabelMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkDailyRadioButtonMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkIntervalRadioButtonMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(checkNowButtonMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(descriptionLabelMetadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(systemLogViewerMetadataContainer);
            this.monitorScheduleControl.MinimumInterval = 1;
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.Size = new System.Drawing.Size(521, 464);
            this.monitorScheduleControl.TabIndex = 0;
            this.monitorScheduleControl.DataChanged += this.monitorScheduleControl_DataChanged;
            this.monitorScheduleControl.ConsolidateMetadataIds();
            // 
            // ChangeManagementSchedulingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.monitorScheduleControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            monitorScheduleControlMetadataContainer.ComponentName = "MonitorScheduleControl";
            monitorScheduleControlMetadataContainer.MetadataIds.Add(scheduleGroupBoxMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(doNotCheckRadioButtonMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(checkIntervalLabelMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(checkDailyRadioButtonMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(checkIntervalRadioButtonMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(checkNowButtonMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(descriptionLabelMetadataLeaf);
            monitorScheduleControlMetadataContainer.MetadataIds.Add(systemLogViewerMetadataContainer);
            monitorScheduleControlMetadataContainer.ThisComponent = this.monitorScheduleControl;
            this.MetadataIds.Add(monitorScheduleControlMetadataContainer);
            this.Name = "ChangeManagementSchedulingPanel";
            this.Size = new System.Drawing.Size(521, 464);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
