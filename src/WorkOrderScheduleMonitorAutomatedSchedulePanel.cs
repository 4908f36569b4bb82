/*
 * Wraps a MonitorScheduleControl as a configuration panel for the work order schedule monitor
 * service. The constructor binds the control to that monitor with a minimum interval of 1 and sets
 * the localized title, images and help context. Edits in the control are reported to the host as
 * DataChanged panel changes. Save writes them through the control under a wait cursor and then
 * reports DataSaved, while Cancel does no work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class WorkOrderScheduleMonitorAutomatedSchedulePanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		private const int PanelHelpContextId = 1205;
		private const int PanelTitleMetadataId = 8421;

		#region Constructors
		public WorkOrderScheduleMonitorAutomatedSchedulePanel()
		{
			InitializeComponent();

			monitorScheduleControl.MonitorName = ServicesNames.WorkOrderScheduleMonitor;
			monitorScheduleControl.MinimumInterval = 1;

			// The title is looked up by PanelTitleMetadataId, the same id that GetDescriptor
			// passes, so the descriptor and the panel share one title source.
			this.Title = HelpDeskAddIn.Instance.Localizer[PanelTitleMetadataId];
            this.Name = "WorkOrderScheduleMonitorAutomatedSchedulePanel";
            this.LargeImage = Resources.automated_schedule;
            this.SmallIcon = Resources.automated_schedule_small;
            this.HelpContextId = PanelHelpContextId;
		}

		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			// The name string matches the Name set in the constructor and returned through
			// IConfigurationPanel.Name.
			return new ConfigurationPanelDescriptor(
				HelpDeskConfigurationPanelFactory.Instance,
				"WorkOrderScheduleMonitorAutomatedSchedulePanel",
				PanelTitleMetadataId,
				HelpDesk.Properties.Resources.automated_schedule_small);
		}
		#endregion

		#region IConfigurationPanel Members
		public void Save()
		{
			// A clean panel saves nothing and raises no DataSaved notification.
			if (IsDirty)
			{
				// The wait cursor is disposed whether SaveChanges returns or throws. An exception
				// skips the DataSaved notification.
				using (new WaitCursor())
				{
					monitorScheduleControl.SaveChanges();
				}

				DoPanelChanged(ConfigurationPanelChangeType.DataSaved);
			}
		}

		public void Cancel()
		{
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Forwards each edit from the schedule control to the host as a DataChanged panel change.
		/// </summary>
		private void monitorScheduleControl_DataChanged(object sender, EventArgs e)
		{
			DoPanelChanged(ConfigurationPanelChangeType.DataChanged);
		}
		#endregion Event Handlers

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Implementation
		private System.ComponentModel.IContainer components;
		private BrariVan.Application.TechnicianClient.AddIn.Administration.MonitorScheduleControl monitorScheduleControl;

		/// <summary>
		/// The explicit interface implementation returns the control's own Name property to the
		/// configuration host.
		/// </summary>
		string IConfigurationPanel.Name
		{
			get { return base.Name; }
		}

		private void InitializeComponent()
		{
            Framework.WinForms.MetadataLeaf metadataLeaf = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf2 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf3 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf4 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf5 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf6 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf7 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataContainer metadataContainer = new Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataContainer metadataContainer2 = new Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataContainer metadataContainer3 = new Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer = new Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.MetadataLeaf metadataLeaf8 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf9 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf10 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf11 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataContainer metadataContainer4 = new Framework.WinForms.MetadataContainer();
            this.monitorScheduleControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.MonitorScheduleControl();
            base.SuspendLayout();
            this.monitorScheduleControl.AutoSize = true;
            this.monitorScheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorScheduleControl.Location = new System.Drawing.Point(0, 0);
            this.monitorScheduleControl.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf.ComponentName = "scheduleGroupBox";
            metadataLeaf.Id = 8416;
            metadataLeaf2.ComponentName = "doNotCheckRadioButton";
            metadataLeaf2.Id = 8417;
            metadataLeaf3.ComponentName = "checkIntervalLabel";
            metadataLeaf3.Id = 8420;
            metadataLeaf4.ComponentName = "checkDailyRadioButton";
            metadataLeaf4.Id = 8419;
            metadataLeaf5.ComponentName = "checkIntervalRadioButton";
            metadataLeaf5.Id = 8418;
            metadataLeaf6.ComponentName = "checkNowButton";
            metadataLeaf6.Id = 8422;
            metadataLeaf7.ComponentName = "descriptionLabel";
            metadataLeaf7.Id = 8415;
            metadataContainer.ComponentName = "systemLogViewer";
            metadataContainer2.ComponentName = "systemLogGrid";
            metadataContainer3.ComponentName = "internalMenuStrip";
            metadataLinkableContainer.ComponentName = null;
            metadataLinkableContainer.Id = -1;
            metadataContainer3.MetadataIds.Add(metadataLinkableContainer);
            metadataContainer2.MetadataIds.Add(metadataContainer3);
            metadataLeaf8.ComponentName = "purgeSystemLogButton";
            metadataLeaf8.Id = 8427;
            metadataLeaf9.ComponentName = "detailsButton";
            metadataLeaf9.Id = 8424;
            metadataLeaf10.ComponentName = "refreshButton";
            metadataLeaf10.Id = 8428;
            metadataLeaf11.ComponentName = "systemLogGridLabel";
            metadataLeaf11.Id = -1;
            metadataContainer.MetadataIds.Add(metadataContainer2);
            metadataContainer.MetadataIds.Add(metadataLeaf8);
            metadataContainer.MetadataIds.Add(metadataLeaf9);
            metadataContainer.MetadataIds.Add(metadataLeaf10);
            metadataContainer.MetadataIds.Add(metadataLeaf11);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf2);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf3);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf4);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf5);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf6);
            this.monitorScheduleControl.MetadataIds.Add(metadataLeaf7);
            this.monitorScheduleControl.MetadataIds.Add(metadataContainer);
            this.monitorScheduleControl.MinimumInterval = 1;
            this.monitorScheduleControl.Name = "monitorScheduleControl";
            this.monitorScheduleControl.Size = new System.Drawing.Size(562, 528);
            this.monitorScheduleControl.TabIndex = 1;
            this.monitorScheduleControl.TabStop = true;
            this.monitorScheduleControl.DataChanged += new System.EventHandler(this.monitorScheduleControl_DataChanged);
            this.monitorScheduleControl.ConsolidateMetadataIds();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Controls.Add(this.monitorScheduleControl);
            metadataContainer4.ComponentName = "MonitorScheduleControl";
            metadataContainer4.MetadataIds.Add(metadataLeaf);
            metadataContainer4.MetadataIds.Add(metadataLeaf2);
            metadataContainer4.MetadataIds.Add(metadataLeaf3);
            metadataContainer4.MetadataIds.Add(metadataLeaf4);
            metadataContainer4.MetadataIds.Add(metadataLeaf5);
            metadataContainer4.MetadataIds.Add(metadataLeaf6);
            metadataContainer4.MetadataIds.Add(metadataLeaf7);
            metadataContainer4.MetadataIds.Add(metadataContainer);
            metadataContainer4.ThisComponent = this.monitorScheduleControl;
            base.MetadataIds.Add(metadataContainer4);
            base.Name = "WorkOrderScheduleMonitorAutomatedSchedulePanel";
            base.Size = new System.Drawing.Size(562, 528);
            this.ConsolidateMetadataIds();
            base.ResumeLayout(false);
            base.PerformLayout();
		}
		#endregion
	}
}
