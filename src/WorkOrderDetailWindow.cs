/*
 * Hosts the editing window for one work order, which may be an incident, an assignment or a
 * template of either. The constructor runs lifecycle and skill-routing policies for real work
 * orders, decides the read-only state, builds the toolbars and fills the template menu. The
 * metadata hooks then create the tab panels allowed by the license, load the saved tab layout and
 * wire commands to menu and toolbar items. Save checks technician access, that the parent still
 * exists and any change-management policy, and releases the work order lock around the base save.
 * Persist handles a changed status, then writes the work order, pending assignments and
 * attachments inside a transaction. The IGuidedStepHost members attach and detach per-step
 * handlers so guided tasks can point balloons at controls and complete or cancel steps.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.Cache;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Metadata;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	/// <summary>
	/// This class represents the window for displaying and editing a work order.
	/// </summary>
	public partial class WorkOrderDetailWindow : BrariVanDetailWindow, IGuidedStepHost {
		#region Fields
		/// <summary>
		/// Ids of work orders whose status the status helper updated during
		/// HandleWorkOrderStatusChange; Persist raises WorkOrdersUpdated with them after the save
		/// and then resets the field to null.
		/// </summary>
		private IdCollection _statusUpdateCollection;
		private BrariVanSearchToolStripPanel _searchToolStripPanel;
		/// <summary>
		/// Owns the standard toolbar buttons (save split button, close/reopen, delete, template and
		/// the rest) that SetupCommands and the guided-task handlers reach into directly.
		/// </summary>
		private WorkOrderDetailWindowStandardToolStripPanel _standardToolStripPanel;
		private WorkOrderDetailWindowGlobalToolStripPanel _globalToolStripPanel;
		/// <summary>
		/// Builds the Toolbars menu from the three tool strip panels and is disposed in
		/// DisposeCore.
		/// </summary>
		private ToolbarManager _toolbarManager;
		private WorkOrder _workOrder;
		/// <summary>
		/// Cached by the WorkOrderPermission property on first read; nothing in this class clears
		/// it, so later reads return the same object.
		/// </summary>
		private WorkOrderPermission _workOrderPermission;
		/// <summary>
		/// Change-management policy chosen during Save and handed to PersistWorkOrder; it stays
		/// null when the work order is already change controlled or no policy applies.
		/// </summary>
		private ChangeManagementPolicy _cmPolicy;
		private AttachmentsPanel _attachmentsPanel;
		private ManageWorkOrderPanel _managePanel;
		private WorkOrderAutoLogPanel _autoLogPanel;
		private AssignmentsPanel _assignmentsPanel;
		private BrariVanTabPage _assignmentsPage;
		private ResolutionPanel _resolutionSummaryPanel;
		private DescriptionAndTechnicianNotesPanel _descriptionAndTechnicianNotes;
		private AdditionalCustomFieldsPanel _additionalCustomFieldsPanel;
		private RequestorPanel _requestorPanel;
		private AssetPanel _assetPanel;
		private RFCDetailPanel _cmPanel;
		private BrariVanTabPage _attachmentsPage;
		/// <summary>
		/// Change type passed to the constructor; SetupCommands uses it to decide which security
		/// operation enables the save command.
		/// </summary>
		private EditableObjectChangeType _editableObjectChangeType;
		/// <summary>
		/// True when the edited object is a WorkOrderTemplate; it disables policies,
		/// requestor/asset/change-management panels, the template menu, copying and the
		/// note-required validators.
		/// </summary>
		private bool _workOrderTemplateMode;
		/// <summary>
		/// Status as last loaded or committed; HandleWorkOrderStatusChange compares the current
		/// status with it to decide whether a status transition has to run.
		/// </summary>
		private WorkOrderStatus _lastSavedWorkOrderStatus;
		/// <summary>
		/// Template infos taken from the administration data cache and sorted by name before the
		/// template menu is built from them.
		/// </summary>
		private IncidentTemplateInfoCollection _templateInfos;
		/// <summary>
		/// Take-control command from the integration layer; it may be null, and UpdateAssetCommands
		/// then keeps the take-control items disabled.
		/// </summary>
		private ApplicationCommand _takeControlCommand;
		/// <summary>
		/// Caption strings are static, so each one is looked up from the localizer once and then
		/// shared by every instance of this window.
		/// </summary>
		private static string _incidentCaptionLocalized;
		private static string _assignmentCaptionLocalized;
		private static string _incidentTemplateCaptionLocalized;
		private static string _assignmentTemplateCaptionLocalized;
		#endregion

		#region GuidedStepHost Implementation
		#region Interface IGuidedStepHost Implementation
		/// <summary>
		/// Builds the balloon for a guided step. Cases that hand off to a child panel return that
		/// panel's descriptor directly; cases that end in break fall through to the descriptor
		/// built at the bottom from the locals. An unmatched step gets a descriptor with no anchor,
		/// a centred position and a left beak. Each subscription made here has a matching
		/// unsubscription in UnregisterStepHandlers for the same step name.
		/// </summary>
		BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep) {
			Control anchorObject = null;
			AnchorPosition anchorPosition = AnchorPosition.Center;
			Point offset = Point.Empty;
			BeakPosition beakPosition = BeakPosition.Left;
			BalloonDescriptor balloonDescriptor = null;

			// Steps are identified by their full name, so the constants from the four guided-task
			// classes can share one switch.
			switch(guidedStep.FullName) {
				#region Create Work Order
				case CreateWorkOrderGuidedTask.SelectRequestorId: {
					// Requestor selection happens in the header panel, so that panel builds the
					// balloon itself.
					return ((IGuidedStepHost)workOrderHeaderPanel).RegisterStepHandlers(guidedStep);
				}
				// The step ends when the window closes, so the target form is detached and
				// FormClosed completes the step; the balloon position is worked out in
				// OnCustomBalloonLocation.
				case CreateWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					GuidedTaskManager.Instance.DetachTargetForm();
					this.FormClosed += new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				#endregion

				#region Edit Work Order
				// Brings the Manage page forward before the manage panel builds its balloon, then
				// aims the beak at the side where the page ended up.
				case EditWorkOrderGuidedTask.ChangeTechnicianId: {
					tabControlPair.FindAndPopPage(ManageTabName);

					balloonDescriptor = ((IGuidedStepHost)this._managePanel).RegisterStepHandlers(guidedStep);
					balloonDescriptor.AnchorPosition = AnchorPosition.Left;

					// When the Manage page sits in the secondary tab control the balloon points
					// right toward it; otherwise it points up.
					if(tabControlPair.SecondaryTabControl.IsPageVisible(ManageTabName))
						balloonDescriptor.BeakPosition = BeakPosition.Right;
					else
						balloonDescriptor.BeakPosition = BeakPosition.Top;

					// Switching tabs or minimizing the secondary control hides the target, and
					// those handlers cancel the guided task.
					tabControlPair.MainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					tabControlPair.SecondaryTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					tabControlPair.SecondaryTabControl.Minimize += new EventHandler(SecondaryTabControl_Minimize);

					return balloonDescriptor;
				}
        // Same shape as the change-technician step but aimed at the description and notes page;
        // the tab handlers are attached before the child panel builds its descriptor.
        case EditWorkOrderGuidedTask.AddNoteId:
        {
          tabControlPair.FindAndPopPage("DescriptionAndTechnicianNotesTabName");

          tabControlPair.MainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
          tabControlPair.SecondaryTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
          tabControlPair.SecondaryTabControl.Minimize += new EventHandler(SecondaryTabControl_Minimize);

          balloonDescriptor = ((IGuidedStepHost)this._descriptionAndTechnicianNotes).RegisterStepHandlers(guidedStep);
          // A page in the secondary control gets a balloon below the target with a top-left beak;
          // in the main control it is centred with a top-right beak.
          if(tabControlPair.SecondaryTabControl.IsPageVisible("DescriptionAndTechnicianNotesTabName"))
          {
            balloonDescriptor.AnchorPosition = AnchorPosition.Bottom;
            balloonDescriptor.BeakPosition = BeakPosition.TopLeft;
          }
          else
          {
            balloonDescriptor.AnchorPosition = AnchorPosition.Center;
            balloonDescriptor.BeakPosition = BeakPosition.TopRight;
          }
          return balloonDescriptor;
        }
				case EditWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					GuidedTaskManager.Instance.DetachTargetForm();
					this.FormClosed += new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				#endregion

				#region Close Work Order
				// Completion is driven by the work order's Status property changing to closed,
				// watched through _workOrder_PropertyChanged.
				case CloseWorkOrderGuidedTask.ClickChangeStatusToClosedButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Right;

					this._workOrder.PropertyChanged += new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				case CloseWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					GuidedTaskManager.Instance.DetachTargetForm();
					this.FormClosed += new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				// A save is detected through the LastModifiedDate property change rather than
				// through the window closing.
				case CloseWorkOrderGuidedTask.ClickSaveButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					this._workOrder.PropertyChanged += new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				// Reading the audit trail has no event to detect, so the user may mark the step
				// done; minimize and maximize re-show the balloon because the panel moves.
				case CloseWorkOrderGuidedTask.ExamineAuditTrailId: {
					tabControlPair.FindAndPopPage(AutoLogTabName);

					anchorObject = this._autoLogPanel;
					guidedStep.AllowManualCompletion = true;

					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					tabControlPair.SecondaryTabControl.Minimize += new EventHandler(SecondaryTabControl_MinMax);
					tabControlPair.SecondaryTabControl.Maximize += new EventHandler(SecondaryTabControl_MinMax);
					break;
				}
				#endregion

				#region Create Request For Change
				// The change-management page is found by its literal name, the same text
				// LoadTabPanels gives that page.
				case CreateRequestForChangeGuidedTask.ReviewChangeManagementInformationId: {
					tabControlPair.FindAndPopPage("Change Management");

					anchorObject = _cmPanel;
					guidedStep.AllowManualCompletion = true;

					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					tabControlPair.SecondaryTabControl.Minimize += new EventHandler(SecondaryTabControl_MinMax);
					tabControlPair.SecondaryTabControl.Maximize += new EventHandler(SecondaryTabControl_MinMax);
					break;
				}
				// The manage panel builds the first balloon, while later repositioning comes from
				// OnCustomBalloonLocation via GetCustomBalloonDescriptor.
				case CreateRequestForChangeGuidedTask.SelectTypeSubtypeCategoryId: {
					tabControlPair.FindAndPopPage(ManageTabName);

					balloonDescriptor = ((IGuidedStepHost)this._managePanel).RegisterStepHandlers(guidedStep);

					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);

					tabControlPair.MainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					tabControlPair.SecondaryTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					tabControlPair.SecondaryTabControl.Minimize += new EventHandler(SecondaryTabControl_Minimize);

					return balloonDescriptor;
				}
				case CreateRequestForChangeGuidedTask.ClickSaveAndCloseButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					GuidedTaskManager.Instance.DetachTargetForm();
					this.FormClosed += new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				case CreateRequestForChangeGuidedTask.ClickSaveButtonId: {
					anchorObject = _standardToolStripPanel.ToolStrip;
					anchorPosition = AnchorPosition.Left;
					beakPosition = BeakPosition.Top;

					this._workOrder.PropertyChanged += new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation += new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				#endregion
			}

			// Reached only by cases that break; the toolbar steps anchor to the standard tool
			// strip and the tab steps to their panel.
			return new BalloonDescriptor(anchorObject, anchorPosition, offset, beakPosition);
		}

		/// <summary>
		/// Reverses the subscriptions made by RegisterStepHandlers and returns the host that should
		/// handle the next step, or null when none is named. Save-and-close steps return the
		/// console window because this window is about to close.
		/// </summary>
		IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep) {
			IGuidedStepHost host = null;

			switch(guidedStep.FullName) {
				#region Create Work Order
				case CreateWorkOrderGuidedTask.SelectRequestorId: {
					host = ((IGuidedStepHost)this.workOrderHeaderPanel).UnregisterStepHandlers(guidedStep);
					break;
				}
				case CreateWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					this.FormClosed -= new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					// The explicit cast requires the console window to implement IGuidedStepHost;
					// when no console window is open the result is null.
					host = (IGuidedStepHost)this.FindConsoleWindow();
					break;
				}
				#endregion

				#region Edit Work Order
				case EditWorkOrderGuidedTask.ChangeTechnicianId: {
					this.tabControlPair.MainTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					this.tabControlPair.SecondaryTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					this.tabControlPair.SecondaryTabControl.Minimize -= new EventHandler(SecondaryTabControl_Minimize);

					host = ((IGuidedStepHost)(this._managePanel)).UnregisterStepHandlers(guidedStep);
					break;
				}
				case CreateRequestForChangeGuidedTask.SelectTypeSubtypeCategoryId: {
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);

					this.tabControlPair.MainTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					this.tabControlPair.SecondaryTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
					this.tabControlPair.SecondaryTabControl.Minimize -= new EventHandler(SecondaryTabControl_Minimize);

					host = ((IGuidedStepHost)(this._managePanel)).UnregisterStepHandlers(guidedStep);
					break;
				}
        case EditWorkOrderGuidedTask.AddNoteId:
  			  {
            this.tabControlPair.MainTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
            this.tabControlPair.SecondaryTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
            this.tabControlPair.SecondaryTabControl.Minimize -= new EventHandler(SecondaryTabControl_Minimize);

            host = ((IGuidedStepHost)this._descriptionAndTechnicianNotes).UnregisterStepHandlers(guidedStep);
  			    break;
          }
				case EditWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					this.FormClosed -= new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					host = (IGuidedStepHost)this.FindConsoleWindow();
					break;
				}
				#endregion

				#region Close Work Order
				case CloseWorkOrderGuidedTask.ClickChangeStatusToClosedButtonId: {
					this._workOrder.PropertyChanged -= new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				case CloseWorkOrderGuidedTask.ClickSaveAndCloseButtonId: {
					this.FormClosed -= new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					host = (IGuidedStepHost)this.FindConsoleWindow();
					break;
				}
				case CloseWorkOrderGuidedTask.ClickSaveButtonId: {
					this._workOrder.PropertyChanged -= new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				case CloseWorkOrderGuidedTask.ExamineAuditTrailId: {
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					tabControlPair.SecondaryTabControl.Minimize -= new EventHandler(SecondaryTabControl_MinMax);
					tabControlPair.SecondaryTabControl.Maximize -= new EventHandler(SecondaryTabControl_MinMax);
					break;
				}
				#endregion

				#region Create Request For Change
				case CreateRequestForChangeGuidedTask.ReviewChangeManagementInformationId: {
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					tabControlPair.SecondaryTabControl.Minimize -= new EventHandler(SecondaryTabControl_MinMax);
					tabControlPair.SecondaryTabControl.Maximize -= new EventHandler(SecondaryTabControl_MinMax);
					break;
				}
				case CreateRequestForChangeGuidedTask.ClickSaveAndCloseButtonId: {
					this.FormClosed -= new FormClosedEventHandler(WorkOrderDetailWindow_FormClosed);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					host = (IGuidedStepHost)this.FindConsoleWindow();
					break;
				}
				case CreateRequestForChangeGuidedTask.ClickSaveButtonId: {
					this._workOrder.PropertyChanged -= new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					GuidedTaskManager.Instance.CustomBalloonLocation -= new EventHandler<CustomBalloonLocationEventArgs>(OnCustomBalloonLocation);
					break;
				}
				#endregion
			}

			return host;
		}

		/// <summary>
		/// Only the add-note step has an action to perform, and it is forwarded to the description
		/// and notes panel; other steps do nothing here.
		/// </summary>
		void IGuidedStepHost.PerformStep(GuidedStep guidedStep) {
			switch(guidedStep.FullName) {
        #region EditWorkOrder
        case EditWorkOrderGuidedTask.AddNoteId:
        {
          ((IGuidedStepHost)this._descriptionAndTechnicianNotes).PerformStep(guidedStep);
          break;
        }
        #endregion
      }
		}
		#endregion

		/// <summary>
		/// Matches open forms by full type name string, so no reference to the console window type
		/// is needed; returns the first match or null.
		/// </summary>
		private Form FindConsoleWindow() {
			string consoleWindowType = "BrariVan.Application.TechnicianClient.TechnicianClient.ConsoleWindow";
			foreach(Form form in System.Windows.Forms.Application.OpenForms) {
				if(form.GetType().FullName == consoleWindowType)
					return form;
			}
			return null;
		}

		/// <summary>
		/// Computes the point under the middle of a tool strip item by adding the widths of the
		/// items before it to the strip location. Example: with items 23 and 60 pixels wide and the
		/// target being the 60-pixel one, X grows by 23 + 30 and Y by the target height. An item
		/// not in the strip adds every width. Callers convert the result with PointToScreen.
		/// </summary>
		private Point GetToolStripItemBallonLocation(BrariVanToolStrip toolstrip, ToolStripItem toolstripItem) {
			Point anchorPoint = toolstrip.Location;

			foreach(ToolStripItem item in toolstrip.Items) {
				if(item == toolstripItem) {
					anchorPoint.X += item.Width / 2;
					break;
				}
				else
					anchorPoint.X += item.Width;
			}

			anchorPoint.Y += toolstripItem.Height;
			return anchorPoint;
		}

		/// <summary>
		/// Chooses where the balloon goes for a panel hosted on a tab page, using the page name
		/// taken from the panel's parent. Returns null when the page is visible in neither tab
		/// control.
		/// </summary>
		private BalloonDescriptor GetBalloonDescriptorForTabPanel(BrariVanPanel panel) {
			Point offset = new Point(0, 25);
			BalloonDescriptor balloonDescriptor = null;

			if(tabControlPair.MainTabControl.IsPageVisible(panel.Parent.Name)) {
				// The beak differs depending on whether the secondary control's selected page
				// container is visible.
				if(tabControlPair.SecondaryTabControl.SelectedTabPage.Parent.Visible)
					balloonDescriptor = new BalloonDescriptor(panel, AnchorPosition.Right, offset, BeakPosition.TopRight);
				else
					balloonDescriptor = new BalloonDescriptor(panel, AnchorPosition.Right, offset, BeakPosition.Right);
			}
			else if(tabControlPair.SecondaryTabControl.IsPageVisible(panel.Parent.Name)) {
				// If the secondary control is collapsed the panel cannot be seen, so the balloon
				// points at the secondary tab control itself from below.
				if(tabControlPair.SecondaryTabControl.SelectedTabPage.Parent.Visible)
					balloonDescriptor = new BalloonDescriptor(panel, AnchorPosition.Top, offset, BeakPosition.TopLeft);
				else
					balloonDescriptor = new BalloonDescriptor(tabControlPair.SecondaryTabControl, AnchorPosition.Bottom, Point.Empty, BeakPosition.BottomLeft);
			}

			return balloonDescriptor;
		}

		/// <summary>
		/// Completes the current step only when it is one of the save-and-close steps, since
		/// closing the window is how those steps finish.
		/// </summary>
		private void WorkOrderDetailWindow_FormClosed(object sender, FormClosedEventArgs e) {
			if(GuidedTaskManager.Instance.CurrentStep != null) {
				switch(GuidedTaskManager.Instance.CurrentStep.FullName) {
					case CreateWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case EditWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case CloseWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case CreateRequestForChangeGuidedTask.ClickSaveAndCloseButtonId: {
						GuidedTaskManager.Instance.CompleteCurrentStep();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Cancels the guided task when the secondary control is minimized while the step's target
		/// page sits there. The page name is chosen from the current step; other steps leave it
		/// empty.
		/// </summary>
		private void SecondaryTabControl_Minimize(object sender, EventArgs e) {
			if(GuidedTaskManager.Instance.CurrentStep != null) {
				String pageName = String.Empty;

				switch(GuidedTaskManager.Instance.CurrentStep.FullName) {
					case EditWorkOrderGuidedTask.ChangeTechnicianId:
					case CreateRequestForChangeGuidedTask.SelectTypeSubtypeCategoryId: {
						pageName = ManageTabName;
						break;
					}
          case EditWorkOrderGuidedTask.AddNoteId:
          {
            pageName = "DescriptionAndTechnicianNotesTabName";
            break;
          }
				}

				if(tabControlPair.SecondaryTabControl.IsPageVisible(pageName)) {
					GuidedTaskManager.Instance.CancelCurrentTask();
				}
			}
		}

		/// <summary>
		/// Cancels the task as soon as neither tab control shows the step's target page, e.g. the
		/// user picks Attachments during the change-technician step.
		/// </summary>
		private void OnSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			if(GuidedTaskManager.Instance.CurrentStep != null) {
				String pageName = String.Empty;

				switch(GuidedTaskManager.Instance.CurrentStep.FullName) {
					case EditWorkOrderGuidedTask.ChangeTechnicianId:
					case CreateRequestForChangeGuidedTask.SelectTypeSubtypeCategoryId: {
						pageName = ManageTabName;
						break;
					}
          case EditWorkOrderGuidedTask.AddNoteId:
          {
            pageName = "DescriptionAndTechnicianNotesTabName";
            break;
          }
				}

				if((this.tabControlPair.MainTabControl.SelectedTabPage.Name != pageName) && (this.tabControlPair.SecondaryTabControl.SelectedTabPage.Name != pageName))
					GuidedTaskManager.Instance.CancelCurrentTask();
			}
		}

		/// <summary>
		/// Completes the close and save guided steps from work order property changes. The sender
		/// must be a WorkOrder and a step must be active.
		/// </summary>
		private void _workOrder_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			WorkOrder workOrder = sender as WorkOrder;
			if(workOrder != null && GuidedTaskManager.Instance.CurrentStep != null) {
				switch(e.PropertyName) {
					case "Status": {
						// A status change counts only if the work order is now closed; changing to
						// some other status leaves the step open.
						if((GuidedTaskManager.Instance.CurrentStep.FullName == CloseWorkOrderGuidedTask.ClickChangeStatusToClosedButtonId) && workOrder.IsClosed) {
							GuidedTaskManager.Instance.CompleteCurrentStep();
						}
						break;
					}
					case "LastModifiedDate": {
						// A LastModifiedDate change is taken as the sign that a save went through,
						// completing either Save-button step.
						if(GuidedTaskManager.Instance.CurrentStep.FullName == CloseWorkOrderGuidedTask.ClickSaveButtonId ||
							GuidedTaskManager.Instance.CurrentStep.FullName == CreateRequestForChangeGuidedTask.ClickSaveButtonId)
							GuidedTaskManager.Instance.CompleteCurrentStep();

						break;
					}
				}
			}
		}

		/// <summary>
		/// Places the balloon for toolbar and tab steps when the guided task manager asks. For
		/// toolbar steps it makes sure the button is present and the strip visible even if the user
		/// customized it away, then anchors to the button centre in screen coordinates. Setting
		/// Handled tells the manager to use the values supplied here.
		/// </summary>
		private void OnCustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e) {
			BrariVanToolStrip standardBrariVanToolStrip = this._standardToolStripPanel.ToolStrip;
			BrariVanToolStripSplitButton saveButton = this._standardToolStripPanel.saveToolStripSplitButton;
			BrariVanToolStripButton closeReopenWorkOrderButton = this._standardToolStripPanel.closeReopenWorkOrderToolStripItem;

			if(GuidedTaskManager.Instance.CurrentStep != null) {
				switch(GuidedTaskManager.Instance.CurrentStep.FullName) {
					case CreateWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case EditWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case CloseWorkOrderGuidedTask.ClickSaveAndCloseButtonId:
					case CreateRequestForChangeGuidedTask.ClickSaveAndCloseButtonId: {
						// A user may have removed the save button from the strip; it is put back
						// at the front so the balloon has a target.
						if(!standardBrariVanToolStrip.Items.Contains(saveButton)) {
							standardBrariVanToolStrip.Items.Insert(0, saveButton);
							saveButton.Visible = true;
						}

						// The split button's default item is switched to save-and-close and its
						// text copied, so clicking the button performs the action the step asks
						// for.
						if(saveButton.DefaultItem != saveButton.DropDownItems["saveAndCloseToolStripMenuItem"]) {
							saveButton.DefaultItem = saveButton.DropDownItems["saveAndCloseToolStripMenuItem"];
							saveButton.Text = saveButton.DefaultItem.Text;
						}

						Point saveButtonLocation = GetToolStripItemBallonLocation(standardBrariVanToolStrip, saveButton);
						e.AnchorPoint = standardBrariVanToolStrip.PointToScreen(saveButtonLocation);
						e.Handled = true;

						// A hidden tool strip is shown and its settings saved, so the shown state
						// also becomes the user's stored layout.
						if(!standardBrariVanToolStrip.Visible) {
							standardBrariVanToolStrip.Visible = true;
							standardBrariVanToolStrip.SaveComponentSettings();
						}
						break;
					}
					case CloseWorkOrderGuidedTask.ClickChangeStatusToClosedButtonId: {
						if(!standardBrariVanToolStrip.Items.Contains(closeReopenWorkOrderButton)) {
							standardBrariVanToolStrip.Items.Insert(0, closeReopenWorkOrderButton);
							closeReopenWorkOrderButton.Visible = true;
						}

						Point closeReopenButtonLocation = GetToolStripItemBallonLocation(standardBrariVanToolStrip, closeReopenWorkOrderButton);
						e.AnchorPoint = standardBrariVanToolStrip.PointToScreen(closeReopenButtonLocation);
						e.Handled = true;

						if(!standardBrariVanToolStrip.Visible) {
							standardBrariVanToolStrip.Visible = true;
							standardBrariVanToolStrip.SaveComponentSettings();
						}
						break;
					}
					case CloseWorkOrderGuidedTask.ClickSaveButtonId:
					case CreateRequestForChangeGuidedTask.ClickSaveButtonId: {
						if(!standardBrariVanToolStrip.Items.Contains(saveButton)) {
							standardBrariVanToolStrip.Items.Insert(0, saveButton);
							saveButton.Visible = true;
						}
						// The save steps need plain Save as the split button's default, the
						// reverse of the save-and-close case above.
						if(saveButton.DefaultItem != saveButton.DropDownItems["saveToolStripMenuItem"]) {
							saveButton.DefaultItem = saveButton.DropDownItems["saveToolStripMenuItem"];
							saveButton.Text = saveButton.DefaultItem.Text;
						}
						Point saveButtonLocation = GetToolStripItemBallonLocation(standardBrariVanToolStrip, saveButton);
						e.AnchorPoint = standardBrariVanToolStrip.PointToScreen(saveButtonLocation);
						e.Handled = true;

						if(!standardBrariVanToolStrip.Visible) {
							standardBrariVanToolStrip.Visible = true;
							standardBrariVanToolStrip.SaveComponentSettings();
						}
						break;
					}
					case CloseWorkOrderGuidedTask.ExamineAuditTrailId: {
						e.Descriptor = GetBalloonDescriptorForTabPanel(this._autoLogPanel);
						e.Handled = true;
						break;
					}
					case CreateRequestForChangeGuidedTask.ReviewChangeManagementInformationId: {
						e.Descriptor = GetBalloonDescriptorForTabPanel(this._cmPanel);
						e.Handled = true;
						break;
					}
					case CreateRequestForChangeGuidedTask.SelectTypeSubtypeCategoryId: {
						if(this._managePanel != null) {
							// The manage panel decides placement, told whether its page is in the
							// secondary control.
							BalloonDescriptor description = this._managePanel.GetCustomBalloonDescriptor(this.tabControlPair.SecondaryTabControl.IsPageVisible(ManageTabName));
							e.Descriptor = description;
							e.Handled = true;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Re-shows the current balloon next to its target panel after the secondary control is
		/// minimized or maximized. For steps other than the two listed the reference stays null.
		/// </summary>
		private void SecondaryTabControl_MinMax(object sender, EventArgs e) {
			if(GuidedTaskManager.Instance.CurrentStep != null) {
				Control balloonPositionReference = null;

				switch(GuidedTaskManager.Instance.CurrentStep.FullName) {
					case CloseWorkOrderGuidedTask.ExamineAuditTrailId: {
						balloonPositionReference = this._autoLogPanel;
						break;
					}
					case CreateRequestForChangeGuidedTask.ReviewChangeManagementInformationId: {
						balloonPositionReference = this._cmPanel;
						break;
					}
				}

				if(GuidedTaskManager.Instance.BalloonForm != null)
					((BrariVanBalloonForm)GuidedTaskManager.Instance.BalloonForm).Show(balloonPositionReference);
			}
		}
		#endregion GuidedStepHost Implementation

		#region Constructor(s)
		/// <summary>
		/// Constructor used when opening a work order.
		/// </summary>
		public WorkOrderDetailWindow(WorkOrder workOrder, EditableObjectChangeType editableObjectChangeType) : base(workOrder, editableObjectChangeType) {
      // The base constructor stores the object; reading it back as EditableObject keeps this field
      // on the same instance the base class binds to.
      _workOrder = (WorkOrder)this.EditableObject;
			// Starting baseline for status comparison; Persist only runs a status transition when
			// the status differs from this.
			_lastSavedWorkOrderStatus = _workOrder.Status;

			_editableObjectChangeType = editableObjectChangeType;

      // Due to the typed nature of the List<Incident> (of TemplateDataItem) and List<Assignment> (of TemplateDataItem) cannot be directly assigned,
      // we must ascertain the WorkOrderTemplateMode by whether or not it can cast to the WorkOrderTemplate, for the template mode to appropriately work
      _workOrderTemplateMode = _workOrder is WorkOrderTemplate;

			// Policies run only for real work orders, not templates.
			if(!_workOrderTemplateMode && _workOrder != null) {
				using (DBSession dbSession = base.DBSession.Connect())
        {
					// Id 0 means the work order has never been saved, so the lifecycle policy runs
					// only on creation, while skill routing runs on every open.
					if(_workOrder.Id == 0)
						HelpDeskAddIn.Instance.HelpDeskModule.Service.ExecuteWorkOrderLifecyclePolicy(dbSession, _workOrder);

          HelpDeskAddIn.Instance.HelpDeskModule.Service.ExecuteSkillRoutingPolicy(dbSession, _workOrder);
        }
			}

			// Templates are always editable; real work orders depend on lock, security and
			// permission.
			if(_workOrderTemplateMode)
				ReadOnly = false;
			else
				//If is Read Only is either being duplicated or loaded from an existing object
				SetReadOnlyFlag(editableObjectChangeType);

			// Components are created after the read-only decision but before any code that touches
			// designer fields.
			InitializeComponent();

			// Templates and work orders use different help context ids.
			this.HelpContextId = _workOrderTemplateMode ? 1072 : 2000;

			// The toolbar panels must exist before BuildToolbar and before PopulateTemplateList,
			// which sets the drop-down of the standard panel's template split button.
			_standardToolStripPanel = new WorkOrderDetailWindowStandardToolStripPanel(this);
			_globalToolStripPanel = new WorkOrderDetailWindowGlobalToolStripPanel();
			_searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
			_searchToolStripPanel.SelectedEntitySearchItem = HelpDeskSearchItems.WorkOrderSearchItem;

			this._toolbarManager = new ToolbarManager(this.toolStripContainer1);
      this._toolbarManager.BuildToolbar(this.toolbarsMenuItem, new BrariVanToolStripPanel[] { _standardToolStripPanel, _searchToolStripPanel, _globalToolStripPanel });

			// Template windows have no template menu, so it is only filled for real work orders.
			if(!_workOrderTemplateMode) {
				PopulateTemplateList();
			}

			// The identifier and caption both depend on the work order id, so they are built only
			// after the object is known.
			CreateWindowIdentifier();
			SetFormCaption();
			SetFormIcon();

			this.workOrderHeaderPanel.ParentBrariVanForm = this;
			this.workOrderHeaderPanel.WorkOrderTemplateMode = _workOrderTemplateMode;

			// Tab layouts are saved only through the explicit Tab Layout menu items, which call
			// SaveTabSettings.
			this.tabControlPair.MainTabControl.AutoSaveSettings = false;
			this.tabControlPair.SecondaryTabControl.AutoSaveSettings = false;

			// These module-wide subscriptions keep the template menu current and are removed in
			// DisposeCore.
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange += new EventHandler<WorkOrderChangeEventArgs>(WorkOrderDetail_WorkOrderChange);
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete += new EventHandler<DeleteWorkOrdersEventArgs>(WorkOrderDetail_WorkOrdersDelete);
			base.ValidationFailed += new EventHandler(WorkOrderDetailWindow_ValidationFailed);

      // Only real work orders receive templates, so the template-applied event is subscribed just
      // for them, and DisposeCore applies the same condition when unsubscribing.
      if (!_workOrderTemplateMode)
      {
        HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply += new EventHandler<WorkOrderChangeEventArgs>(WorkOrderDetail_WorkOrderTemplateApplied);
      }
		}

		/// <summary>
		/// Flashes the Attachments tab when a solution carrying attachments is inserted into the
		/// work order shown here; work orders are matched by id.
		/// </summary>
		private void WorkOrderDetail_OnSolutionInsert(object sender, SolutionInsertEventArgs args) {
			if(args.WorkOrder.Id == this._workOrder.Id && args.Solution.Attachments.Count > 0) {
				this.tabControlPair.FlashPage(AttachmentsTabName);
			}
		}

		/// <summary>
		/// Any deletion may have removed a template, so the template menu is rebuilt
		/// unconditionally.
		/// </summary>
		private void WorkOrderDetail_WorkOrdersDelete(object sender, DeleteWorkOrdersEventArgs e) {
			PopulateTemplateList();
		}

		/// <summary>
		/// Only a change to a template affects the menu, so other work order changes are ignored.
		/// </summary>
		private void WorkOrderDetail_WorkOrderChange(object sender, WorkOrderChangeEventArgs e) {
			if(e.WorkOrder is WorkOrderTemplate)
				PopulateTemplateList();
		}

		/// <summary>
		/// Reacquires the work order lock through the help desk service when base validation fails.
		/// </summary>
		private void WorkOrderDetailWindow_ValidationFailed(object sender, EventArgs e) {
			using (base.DBSession.Connect()) {
				HelpDeskAddIn.Instance.HelpDeskModule.Service.LockWorkOrder(base.DBSession, this._workOrder);
			}
		}

    /// <summary>
    /// Reacts only to templates applied to this exact work order instance that produced pending
    /// assignments; it highlights the Assignments tab and validates every child of the assignments
    /// panel.
    /// </summary>
    private void WorkOrderDetail_WorkOrderTemplateApplied(object sender, WorkOrderChangeEventArgs e)
    {
      if (e.WorkOrder == this._workOrder && e.WorkOrder.PendingAssignments.Count > 0)
      {
        this.tabControlPair.FlashPage(AssignmentsTabName);
        this._assignmentsPanel.ValidateChildren(System.Windows.Forms.ValidationConstraints.None);
      }
    }

		/// <summary>
		/// Turns off actions that make no sense for a template: e-mailing, notifying, applying
		/// another template and copying, in both the menu and the standard toolbar.
		/// </summary>
		private void ConfigureTemplateMode() {
			this.emailRequestorMenuItem.Enabled = false;
			this.notifyTechnicianMenuItem.Enabled = false;
			this.templateToolStripMenuItem.Enabled = false;

			this._standardToolStripPanel.emailRequestorToolStripButton.Enabled = false;
			this._standardToolStripPanel.notifyTechnicianToolStripButton.Enabled = false;
			this._standardToolStripPanel.templateToolStripSplitButton.Enabled = false;

			this.templateContextMenuStrip.Enabled = false;
			this.copyMenuItem.Enabled = false;
			this._standardToolStripPanel.copyToolStripButton.Enabled = false;
		}

		/// <summary>
		/// Checks concrete types in order; any other type falls back to the incident icon.
		/// </summary>
		private void SetFormIcon() {
			if(_workOrder is Incident) {
				this.Icon = Properties.Resources.incident_16_16x16;
			}
			else if(_workOrder is Assignment) {
				this.Icon = Properties.Resources.assignment_16_16x16;
			}
			else if(_workOrder is AssignmentTemplate || _workOrder is IncidentTemplate) {
				this.Icon = Properties.Resources.WorkOrderTemplateWindowIcon;
			}
			else {
				this.Icon = Properties.Resources.incident_16_16x16;
			}
		}

		// Shortcuts for work order specific tab controls
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Handles the work-order-specific note shortcuts before the base class. 0x100 is the
			// Windows WM_KEYDOWN message, so only key-down messages are handled here.
			bool handled = false;

			if(msg.Msg == 0x100) // If Keypressed
			{
				switch(keyData) {
					// Ctrl+Shift+N opens the notes page; the note type is switched to technician
					// note only while the memo is empty, so a half-written note keeps its type.
					case Keys.Shift | Keys.Control | Keys.N: {
						this.tabControlPair.FindAndPopPage("DescriptionAndTechnicianNotesTabName");
						if(String.IsNullOrEmpty(this._descriptionAndTechnicianNotes.NotesControl.NoteMemo.TextBox.Text)) {
							this._descriptionAndTechnicianNotes.NotesControl.ActiveNoteType = WorkOrderNoteTypeLocalized.TechnicianNote;
						}
						this._descriptionAndTechnicianNotes.NotesControl.NoteMemo.TextBox.Focus();
						handled = true;
						break;
					}
					// Ctrl+Shift+W does the same but selects issue description as the note type.
					case Keys.Shift | Keys.Control | Keys.W: {
						this.tabControlPair.FindAndPopPage("DescriptionAndTechnicianNotesTabName");
						if(String.IsNullOrEmpty(this._descriptionAndTechnicianNotes.NotesControl.NoteMemo.TextBox.Text)) {
							this._descriptionAndTechnicianNotes.NotesControl.ActiveNoteType = WorkOrderNoteTypeLocalized.IssueDescription;
						}
						this._descriptionAndTechnicianNotes.NotesControl.NoteMemo.TextBox.Focus();
						handled = true;
						break;
					}
					// Ctrl+Shift+R goes to the resolution page and focuses its memo without
					// changing any note type.
					case Keys.Shift | Keys.Control | Keys.R: {
						this.tabControlPair.FindAndPopPage(ResolutionSummaryTabName);
						this._resolutionSummaryPanel.NotesControl.NoteMemo.TextBox.Focus();
						handled = true;
						break;
					}
				}
			}
			// Unhandled keys, and every non-key-down message, go to the base implementation.
			return handled || base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// After the base pass, the close/reopen items are re-evaluated because their enabled state
		/// depends on ReadOnly.
		/// </summary>
		protected override void SetControlsReadOnly(Control parentControl) {
			base.SetControlsReadOnly(parentControl);
			SetCloseReopenWorkOrderEnabledState();

			// The work order header control has its own logic for read only
			this.workOrderHeaderPanel.SetControlsReadOnly();
		}

		/// <summary>
		/// Sets the window caption appropriately
		/// </summary>
		private void SetFormCaption() {
			// Builds the window title as caption, id and optional read-only suffix. Example: a
			// read-only incident 1234 becomes "<incident caption> - 1234 - <read-only text>"; a
			// new incident shows the localized new-work-order label instead of 0 and never gets
			// the read-only suffix.
			string caption = string.Empty;
			string readOnlySuffix = string.Empty;

			if(_workOrder is Incident) {
				caption = IncidentCaptionLocalized;
			}
			else if(_workOrder is IncidentTemplate) {
				caption = IncidentTemplateCaptionLocalized;
			}
			else if(_workOrder is Assignment) {
				caption = AssignmentCaptionLocalized;
			}
			else if(_workOrder is AssignmentTemplate) {
				caption = AssignmentTemplateCaptionLocalized;
			}

			string workOrderIdString = _workOrder.Id.ToString();

			//match the gui; in case the gui label changes based on the new numbering scheme, wan;t want to show
			//"New Incident - New Incident" for example
			if(_workOrder.Id == 0) {
				workOrderIdString = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(NewMetadataId, NewWorkOrderSuffix);
			}
			else if(this.ReadOnly) {
				readOnlySuffix = string.Format(" - {0}", this.ReadOnlyLocalizedString);
			}
			this.WindowCaption = string.Format("{0} - {1}{2}", caption, workOrderIdString, readOnlySuffix);
		}

		/// <summary>
		/// Uses the same format as BuildWindowIdentifier so the framework can locate this window by
		/// work order id.
		/// </summary>
		public override void CreateWindowIdentifier() {
			this.WindowIdentifier = BuildWindowIdentifier(_workOrder.Id);
		}

		///<summary>
		///Sets the <see cref="BrariVanDetailWindow.ReadOnly"/> flag, based on whether or not 
		///the work order is being duplicated, or loaded
		///</summary>
		private void SetReadOnlyFlag(EditableObjectChangeType editableObjectChangeType) {
			// New work orders are editable at once; loaded or copied ones go through the lock and
			// permission checks.
			if(editableObjectChangeType == EditableObjectChangeType.New) {
				this.ReadOnly = false;
				return;
			}

			UpdateReadOnlyFlag();
		}

		///<summary>
		///Updates the <see cref="BrariVanDetailWindow.ReadOnly"/> flag to accommodate the
		///current work order lock state, security authorization and the permission to access
		///the work order task.
		///</summary>
		private void UpdateReadOnlyFlag() {
			// Check for late locking, if the user aqcuired the lock late, notify the user
			if(!WorkOrder.WasLocked && !String.IsNullOrEmpty(WorkOrder.LockedBy)) {
				// WasLocked false with a LockedBy value means another user holds the lock, so the
				// user is told before the window opens read-only.
				HelpDeskCommon.NotifyUserOfWorkOrderLockedByOtherUsers(WorkOrder);
			}

			// Check the security of the current user
			bool userIsAuthorized = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder);

			// Permission is fetched lazily and cached on first use.
			bool permittedToModifyWorkOrder = WorkOrderPermission.CanBeModified;

			// Any one failing condition makes the window read-only. Example: lock held and user
			// authorized but CanBeModified false gives ReadOnly true.
			ReadOnly = !WorkOrder.WasLocked || !userIsAuthorized || !permittedToModifyWorkOrder;

			// The add-attachment command follows the read-only state when the command collection
			// holds one.
			if(EditorCommands.Contains("AddAttachment"))
				EditorCommands["AddAttachment"].Enabled = !ReadOnly;
		}

		/// <summary>
		/// Releases the work order lock first, then disposes the toolbars, the template menu items,
		/// the header panel and the tab panels, and removes every event subscription this window
		/// added.
		/// </summary>
		protected override void DisposeCore() {
			HelpDeskAddIn.Instance.HelpDeskModule.Unlock(this._workOrder);

			if(_toolbarManager != null) {
				_toolbarManager.Dispose();
				_toolbarManager = null;
			}

			if(_searchToolStripPanel != null) {
				_searchToolStripPanel.Dispose();
				_searchToolStripPanel = null;
			}

			if(this._globalToolStripPanel != null) {
				this._globalToolStripPanel.Dispose();
				this._globalToolStripPanel = null;
			}

			if(this._standardToolStripPanel != null) {
				this._standardToolStripPanel.Dispose();
				this._standardToolStripPanel = null;
			}

			// The items are copied to an array before the loop because each one is disposed while
			// the strip's collection is walked; this includes the Select Template entry.
			foreach(BrariVanToolStripMenuItem item in System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<BrariVanToolStripMenuItem>(this.templateContextMenuStrip.Items))) {
				item.Tag = null;
				item.Click -= new EventHandler(OnTemplateSelected);
				item.Dispose();
			}

			this.templateContextMenuStrip.Items.Clear();

			this.workOrderHeaderPanel.ParentBrariVanForm = null;
			this.workOrderHeaderPanel.Dispose();

			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -= new EventHandler<WorkOrderChangeEventArgs>(WorkOrderDetail_WorkOrderChange);
			HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete -= new EventHandler<DeleteWorkOrdersEventArgs>(WorkOrderDetail_WorkOrdersDelete);
			base.ValidationFailed -= new EventHandler(WorkOrderDetailWindow_ValidationFailed);

      if (!_workOrderTemplateMode)
      {
        HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply -= new EventHandler<WorkOrderChangeEventArgs>(WorkOrderDetail_WorkOrderTemplateApplied);
      }

			// The property-changed handler from SetupEventHandlers is removed before the reference
			// is dropped.
			if(this._workOrder != null) {
				this._workOrder.PropertyChanged -= new PropertyChangedEventHandler(workOrderSink_PropertyChanged);
				this._workOrder = null;
			}

			// The solution-insert subscription was only made when an attachments panel existed, so
			// it is removed under the same condition.
			if(this._attachmentsPanel != null) {
				HelpDeskAddIn.Instance.HelpDeskModule.Events.SolutionInsert -= new EventHandler<SolutionInsertEventArgs>(WorkOrderDetail_OnSolutionInsert);
				this._attachmentsPanel.AttachmentCountChanged -= new EventHandler<AttachmentCountChangedEventArgs>(_attachmentsPanel_AttachmentCountChanged);
				this._attachmentsPanel.Dispose();
				this._attachmentsPanel = null;
			}

			if(this._managePanel != null) {
				this._managePanel.Dispose();
				this._managePanel = null;
			}

			if(this._autoLogPanel != null) {
				this._autoLogPanel.Dispose();
				this._autoLogPanel = null;
			}

			if(this._assignmentsPanel != null) {
				this._assignmentsPanel.Dispose();
				this._assignmentsPanel = null;
			}

			if(this._assignmentsPage != null) {
				this._assignmentsPage.Dispose();
				this._assignmentsPage = null;
			}

			if(this._resolutionSummaryPanel != null) {
				this._resolutionSummaryPanel.Dispose();
				this._resolutionSummaryPanel = null;
			}

			if(this._descriptionAndTechnicianNotes != null) {
				this._descriptionAndTechnicianNotes.Dispose();
				this._descriptionAndTechnicianNotes = null;
			}

			if(this._additionalCustomFieldsPanel != null) {
				this._additionalCustomFieldsPanel.Dispose();
				this._additionalCustomFieldsPanel = null;
			}

			if(this._requestorPanel != null) {
				this._requestorPanel.Dispose();
				this._requestorPanel = null;
			}

			if(this._assetPanel != null) {
				this._assetPanel.Dispose();
				this._assetPanel = null;
			}

			if(this._attachmentsPage != null) {
				this._attachmentsPage.Dispose();
				this._attachmentsPage = null;
			}

			// Clears the status baseline as the last teardown step.
			this._lastSavedWorkOrderStatus = null;
		}

		/// <summary>
		/// Rebuilds the dynamic template entries and reattaches the context menu to the toolbar
		/// split button so both places show the same list.
		/// </summary>
		private void PopulateTemplateList() {
			this.ClearTemplateList();

			// A null work order leaves the menu with only its fixed entries.
			if(_workOrder != null) {
				PopulateIncidentTemplateList();
				this._standardToolStripPanel.templateToolStripSplitButton.DropDown = this.templateContextMenuStrip;
			}
		}

		private void PopulateIncidentTemplateList() {
			// The list comes from the administration data cache and is sorted by template name
			// before items are made.
			this._templateInfos = AdministrationAddIn.Instance.DataCache.IncidentTemplateInfos;
			_templateInfos.ApplySort("TemplateName", ListSortDirection.Ascending);

			int menuItemNumber = 1;
			int numberVisibleInMenu = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.OtherConfiguration.TemplatesVisibleInMenu;

			// Null entries are skipped; menuItemNumber counts only the items actually added.
			foreach(IncidentTemplateInfo info in _templateInfos) {
				if(info == null)
					continue;

				// Stops by position in the sorted list, not by the count added. Example: with
				// TemplatesVisibleInMenu set to 5, indexes 0 through 5 pass, so up to six
				// templates are listed.
				if(_templateInfos.IndexOf(info) > numberVisibleInMenu) {
					break;
				}

				AddTemplateMenuItem(info, menuItemNumber);

				menuItemNumber++;
			}
		}

		/// <summary>
		/// Creates one menu entry per template; the info is kept in Tag for OnTemplateSelected, and
		/// the Name is formatted from templateMenuItemName with the 1-based index.
		/// </summary>
		private void AddTemplateMenuItem(IncidentTemplateInfo info, int nameIndex) {
			BrariVanToolStripMenuItem templateMenuItem = new BrariVanToolStripMenuItem();
			templateMenuItem.Text = info.TemplateName;
			templateMenuItem.ToolTipText = info.Summary;
			templateMenuItem.Tag = info;
			templateMenuItem.Click += new EventHandler(OnTemplateSelected);
			templateMenuItem.Name = String.Format(templateMenuItemName, nameIndex);

			this.templateContextMenuStrip.Items.Add(templateMenuItem);
			// The separator stays hidden until at least one template entry exists.
			this.templateMenuToolStripSeparator.Visible = true;
		}

		/// <summary>
		/// Converts the info stored on the clicked item into a full template and applies it; items
		/// without template info in Tag are ignored.
		/// </summary>
		private void OnTemplateSelected(object sender, EventArgs e) {
			BrariVanToolStripMenuItem ctrl = sender as BrariVanToolStripMenuItem;

			if(ctrl != null) {
				IncidentTemplateInfo info = ctrl.Tag as IncidentTemplateInfo;
				if(info != null) {
					this.ApplyTemplate(this.ConvertTemplateInfo(info));
				}
			}
		}

		/// <summary>
		/// Uses its own session opened with the current credentials, separate from the window's
		/// session, and closes it even if the conversion throws.
		/// </summary>
		private IncidentTemplate ConvertTemplateInfo(IncidentTemplateInfo info) {
			IncidentTemplate template;
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try {
				using (session.Connect()) {
					template = HelpDeskAddIn.Instance.HelpDeskModule.Service.ConvertTemplate(session, info);
				}
			}
			finally {
				session.Close();
			}
			return template;
		}


		/// <summary>
		/// Removes entries from the end down to index 2, keeping the first two designer items,
		/// Select Template and the separator.
		/// </summary>
		private void ClearTemplateList() {
			for(int i = this.templateContextMenuStrip.Items.Count - 1; i > 1; i--)
				this.templateContextMenuStrip.Items.RemoveAt(i);
		}

    public WorkOrder WorkOrder {
			get {
				return _workOrder;
			}
		}

		/// <summary>
		/// Lazily fetches and caches the permission for the current id; an unsaved work order gets
		/// a default permission object without a database call.
		/// </summary>
		public WorkOrderPermission WorkOrderPermission {
			get {
				if(_workOrderPermission == null) {
					_workOrderPermission = GetWorkOrderPermission(_workOrder.Id);
				}

				return _workOrderPermission;
			}
		}

		///<summary>
		///Build a window identifier.
		///</summary>
		///<param name="workOderId">The id of the work order.</param>
		///<returns>A uniqure identifier for the window object.</returns>
		///<remarks>This method supports the identifiers as used by the framework library, which should typically be the only other place this method is invoked.</remarks>
		public static string BuildWindowIdentifier(int workOderId) {
      // Saved work orders get a stable key; unsaved ones get the new-work-order suffix plus the
      // current tick count, so two new windows never share an identifier. Example: id 42 gives
      // "WorkOrder-42". Any id of 0 or less takes the new-work-order branch.
      if(workOderId > 0) {
				return string.Format("WorkOrder-{0}", workOderId);
      }
      else {
				return string.Format("{0}WorkOrder-{1}", NewWorkOrderSuffix, DateTime.Now.Ticks);
			}
    }

		#region Constants
		/// <summary>
		/// These caption properties look the string up once and store it in the static fields, also
		/// providing the keys for tab layout settings.
		/// </summary>
		private string IncidentCaptionLocalized {
			get {
				if(_incidentCaptionLocalized == null) {
					_incidentCaptionLocalized = HelpDeskAddIn.Instance.Localizer[WorkOrderCaptionId];
				}
				return _incidentCaptionLocalized;
			}
		}

		private string AssignmentCaptionLocalized {
			get {
				if(_assignmentCaptionLocalized == null) {
					_assignmentCaptionLocalized = HelpDeskAddIn.Instance.Localizer[AssignmentCaptionFormatId];
				}
				return _assignmentCaptionLocalized;
			}
		}

		private string IncidentTemplateCaptionLocalized {
			get {
				if(_incidentTemplateCaptionLocalized == null) {
					_incidentTemplateCaptionLocalized = HelpDeskAddIn.Instance.Localizer[IncidentTemplateCaptionFormatId];
				}
				return _incidentTemplateCaptionLocalized;
			}
		}

		private string AssignmentTemplateCaptionLocalized {
			get {
				if(_assignmentTemplateCaptionLocalized == null) {
					_assignmentTemplateCaptionLocalized = HelpDeskAddIn.Instance.Localizer[AssignmentTemplateCaptionFormatId];
				}
				return _assignmentTemplateCaptionLocalized;
			}
		}

		#endregion

		/// <summary>
		/// Returns a fresh entity each time, always marked Normal, wrapping the current work order.
		/// </summary>
		public override ApplicationEntity Entity {
			get {
				return new WorkOrderEntity(this.WorkOrder, EditableObjectChangeType.Normal);
			}
		}

		public ManageWorkOrderPanel ManagePanel {
			get {
				return _managePanel;
			}
		}

		public ChangeManagementPolicy CMPolicy {
			get {
				return this._cmPolicy;
			}
			set {
				this._cmPolicy = value;
			}
		}

		#region ApplyMetadata Hooks
		/// <summary>
		/// Runs before metadata is applied: menus first, then panels created, then tab pages built
		/// from those panels, then handlers that need the attachments panel to exist.
		/// </summary>
		protected override void PreApplyMetadata() {
			SetupMainMenu();
			SetupTabPanels();
			LoadTabPanels();
			SetupEventHandlers();
		}

		/// <summary>
		/// Runs after metadata so the tab menu lists the pages LoadTabPanels added and the
		/// close/reopen items get metadata for the current status.
		/// </summary>
		protected override void PostApplyMetadata() {
			SetupTabsDropDownMenu();
			SetupReOpenCloseToolStripButton();
		}

		/// <summary>
		/// Runs once data is bound: the status label is handed to the base class for ShowStatus,
		/// commands are wired, and the attachments tab label gets its count.
		/// </summary>
		protected override void PostBindFormToData() {
			base.StatusLabel = this.workOrderDetailWindowStatusLabel;

			SetupCommands();

			UpdateAttachmentsTabLabel(this.WorkOrder.Attachments.Count);

			base.PostBindFormToData();

			// A new work order without a status gets the header panel's default status after
			// binding, so binding does not overwrite it.
			if(_workOrder.Id == 0 && _workOrder.Status == null) {
				workOrderHeaderPanel.PresetDefaultStatus();
			}
		}

		/// <summary>
		/// After initialization the Manage tab is flashed, and Resolution too for real work orders.
		/// </summary>
		protected override void OnInitialized() {
			base.OnInitialized();
			this.tabControlPair.FlashPage(ManageTabName);

			if(!_workOrderTemplateMode) {
				this.tabControlPair.FlashPage(ResolutionSummaryTabName);
			}
		}
		#endregion

		#region Menu and Tab Setup
		/// <summary>
		/// Enables validation on the main menu, registers each menu item with its metadata id under
		/// its parent menu, and sets item images in code.
		/// </summary>
		private void SetupMainMenu() {
			this.workOrderDetailMainMenu.CausesValidation = true;

			this.workOrderDetailMainMenu.SetMetadataId(this.fileMenuItem, 513);
			this.fileMenuItem.SetMetadataId(this.newMenuItem, 520);
			this.newMenuItem.SetMetadataId(this.newIncidentMenuItem, 1880);
			this.fileMenuItem.SetMetadataId(this.saveMenuItem, 549);
			this.fileMenuItem.SetMetadataId(this.saveAndCloseMenuItem, 550);
			this.fileMenuItem.SetMetadataId(this.copyMenuItem, 525);
			this.fileMenuItem.SetMetadataId(this.deleteMenuItem, 526);
			this.fileMenuItem.SetMetadataId(this.printMenuItem, 523);
			this.fileMenuItem.SetMetadataId(this.closeMenuItem, 551);

			this.workOrderDetailMainMenu.SetMetadataId(this.viewMenuItem, 515);
			this.viewMenuItem.SetMetadataId(this.tabsMenuItem, 4735);
			this.viewMenuItem.SetMetadataId(this.toolbarsMenuItem, 534);

			this.workOrderDetailMainMenu.SetMetadataId(this.actionsMenuItem, 519);
			this.actionsMenuItem.SetMetadataId(this.emailRequestorMenuItem, 1884);
			this.actionsMenuItem.SetMetadataId(this.notifyTechnicianMenuItem, 1885);
			this.actionsMenuItem.SetMetadataId(this.searchMenuItem, 536);
			this.actionsMenuItem.SetMetadataId(this.templateToolStripMenuItem, 1917);
			this.templateToolStripMenuItem.SetMetadataId(this.selectTemplateMenuItem, 1919);
			this.actionsMenuItem.SetMetadataId(this.tabConfigMenuItem, 2083);
			this.tabConfigMenuItem.SetMetadataId(this.saveNewIncidentMenuItem, 2084);
			this.tabConfigMenuItem.SetMetadataId(this.saveNewAssignmentMenuItem, 2086);
			this.tabConfigMenuItem.SetMetadataId(this.saveOpenIncidentMenuItem, 2085);
			this.tabConfigMenuItem.SetMetadataId(this.saveOpenAssignmentMenuItem, 2087);
			this.actionsMenuItem.SetMetadataId(this.addAssignmentMenuItem, 4937);
			this.actionsMenuItem.SetMetadataId(this.addAttachmentMenuItem, 4939);
			this.actionsMenuItem.SetMetadataId(this.takeControlMenuItem, 4941);

			this.workOrderDetailMainMenu.SetMetadataId(this.helpMenuItem, 518);
			this.helpMenuItem.SetMetadataId(this.brariVanHelpMenuItem, 547);
			this.helpMenuItem.SetMetadataId(this.aboutMenuItem, 548);

			this.notifyTechnicianMenuItem.SetMetadataId(this.emailTechnicianMenuItem, 6709);
			this.notifyTechnicianMenuItem.SetMetadataId(this.smsTechnicianMenuItem, 6710);

			this.newIncidentMenuItem.Image = Properties.Resources.newincident_16_16x16.ToBitmap();
			this.saveMenuItem.Image = Properties.Resources.Save_16x16;
			this.saveAndCloseMenuItem.Image = Properties.Resources.Save_And_Close;
			this.deleteMenuItem.Image = Properties.Resources.delete;
			this.printMenuItem.Image = Properties.Resources.print.ToBitmap();
			this.emailRequestorMenuItem.Image = Properties.Resources.emailuser_16x16;
			this.notifyTechnicianMenuItem.Image = Properties.Resources.emailtechnician_16_16x16;
			this.searchMenuItem.Image = Properties.Resources.search_16x16.ToBitmap();
			this.templateToolStripMenuItem.Image = Properties.Resources.template_16_16x16;
			this.selectTemplateMenuItem.Image = Properties.Resources.template_16_16x16;
			this.tabConfigMenuItem.Image = Properties.Resources.windowlayout_16_16x16;
			this.saveNewIncidentMenuItem.Image = Properties.Resources.newincident_16_16x16.ToBitmap();
			this.saveNewAssignmentMenuItem.Image = Properties.Resources.newassignment_16_16x16.ToBitmap();
			this.saveOpenIncidentMenuItem.Image = Properties.Resources.incident_16_16x16.ToBitmap();
			this.saveOpenAssignmentMenuItem.Image = Properties.Resources.assignment_16_16x16.ToBitmap();

			// Assignment layouts are only meaningful when tiered work orders are licensed
			if(!TDE.Licensing.IsItemLicensed(LicenseItemName.TieredWorkOrders)) {
				this.saveNewAssignmentMenuItem.Visible = false;
				this.saveOpenAssignmentMenuItem.Visible = false;
			}

			this.brariVanHelpMenuItem.Image = Properties.Resources.Help;
		}

		/// <summary>
		/// Creates the tab panels this work order may show. Attachments, the audit trail and
		/// assignments depend on the license, and templates get no requestor, asset or
		/// change-management panels. The change-management panel also needs the change management
		/// module to be loaded.
		/// </summary>
		private void SetupTabPanels() {
			if(TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments)) {
				this._attachmentsPanel = new AttachmentsPanel(this);
			}

			this._managePanel = new ManageWorkOrderPanel(this, _workOrderTemplateMode);
			this._resolutionSummaryPanel = new ResolutionPanel(this, _workOrderTemplateMode);
			this._descriptionAndTechnicianNotes = new DescriptionAndTechnicianNotesPanel(this);

			if(TDE.Licensing.IsItemLicensed(LicenseItemName.WorkOrderAuditTrail)) {
				this._autoLogPanel = new WorkOrderAutoLogPanel(this, _workOrder.Id);
			}

			this._additionalCustomFieldsPanel = new AdditionalCustomFieldsPanel(this, _workOrderTemplateMode);

			if(CanShowAssignments()) {
				this._assignmentsPanel = new AssignmentsPanel(this);
			}

			if(!_workOrderTemplateMode) {
				this._requestorPanel = new RequestorPanel(this);
				this._assetPanel = new AssetPanel(this);

				if(HelpDeskAddIn.Instance.ChangeManagementModule != null) {
					this._cmPanel = new RFCDetailPanel(this);
				}
			}
		}

		/// <summary>
		/// Assignments exist only under incidents or incident templates, and only with the tiered
		/// work orders license.
		/// </summary>
		private bool CanShowAssignments() {
			return (_workOrder is Incident || _workOrder is IncidentTemplate) && TDE.Licensing.IsItemLicensed(LicenseItemName.TieredWorkOrders);
		}

		/// <summary>
		/// Loads the saved layout for the current settings key before any page is added, then
		/// places pages: description, resolution, custom fields and attachments in the main
		/// control; manage, requestor, asset, assignments, change management and audit trail in the
		/// secondary control. Finally each page created is given its metadata id.
		/// </summary>
		private void LoadTabPanels() {
			this.tabControlPair.UserSettingsKey = GetTabConfigKey();
			this.tabControlPair.MainTabControl.LoadComponentSettings();
			this.tabControlPair.SecondaryTabControl.LoadComponentSettings();

			BrariVanTabPage managePage = null;
			BrariVanTabPage autoLogPage = null;
			BrariVanTabPage additionalCustomFieldsPage = null;
			BrariVanTabPage requestorPage = null;
			BrariVanTabPage assetPage = null;
			BrariVanTabPage resolutionPage = null;
			BrariVanTabPage descriptionPage = null;
			BrariVanTabPage changeManagementPage = null;

			// Preferred pages say which page each control opens on: notes in the main control,
			// Manage in the secondary control.
			this.tabControlPair.MainTabControl.PreferredTabPageName = "DescriptionAndTechnicianNotesTabName";
			this.tabControlPair.SecondaryTabControl.PreferredTabPageName = ManageTabName;

			if(this._descriptionAndTechnicianNotes != null) {
				descriptionPage = AddTabPage(this._descriptionAndTechnicianNotes, "DescriptionAndTechnicianNotesTabName", MainTabControl);
			}

			if(this._resolutionSummaryPanel != null) {
				resolutionPage = AddTabPage(this._resolutionSummaryPanel, ResolutionSummaryTabName, MainTabControl);
			}

			if(this._additionalCustomFieldsPanel != null) {
				additionalCustomFieldsPage = AddTabPage(this._additionalCustomFieldsPanel, AdditionalCustomFieldsTabName, MainTabControl);
			}

			// The license is checked again here in addition to the panel existing.
			if(this._attachmentsPanel != null && TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments)) {
				this._attachmentsPage = AddTabPage(this._attachmentsPanel, AttachmentsTabName, MainTabControl);
			}

			if(this._managePanel != null) {
				managePage = AddTabPage(this._managePanel, ManageTabName, SecondaryTabControl);
			}

			if(this._requestorPanel != null) {
				requestorPage = AddTabPage(this._requestorPanel, RequestorTabName, SecondaryTabControl);
			}

			if(this._assetPanel != null) {
				assetPage = AddTabPage(this._assetPanel, AssetTabName, SecondaryTabControl);
			}

			if(this._assignmentsPanel != null) {
				this._assignmentsPage = AddTabPage(this._assignmentsPanel, AssignmentsTabName, SecondaryTabControl);
			}

			if(this._cmPanel != null) {
				changeManagementPage = AddTabPage(this._cmPanel, "Change Management", SecondaryTabControl);
			}

			if(this._autoLogPanel != null) {
				autoLogPage = AddTabPage(this._autoLogPanel, AutoLogTabName, SecondaryTabControl);
			}

			if(descriptionPage != null)
				this.SetMetadataId(descriptionPage, 1267);
			if(resolutionPage != null)
				this.SetMetadataId(resolutionPage, 1241);
			if(additionalCustomFieldsPage != null)
				this.SetMetadataId(additionalCustomFieldsPage, 1463);
			if(this._attachmentsPage != null)
				this.SetMetadataId(this._attachmentsPage, AttachmentsTabTitleMetadataId);
			if(managePage != null)
				this.SetMetadataId(managePage, 1245);
			if(requestorPage != null)
				this.SetMetadataId(requestorPage, 7369);
			if(assetPage != null)
				this.SetMetadataId(assetPage, 7373);
			if(this._assignmentsPage != null)
				this.SetMetadataId(this._assignmentsPage, 1467);
			if(autoLogPage != null)
				this.SetMetadataId(autoLogPage, 1424);
			if(changeManagementPage != null)
				this.SetMetadataId(changeManagementPage, 5989);
		}

		/// <summary>
		/// Builds the layout key from the localized caption plus the new suffix for unsaved work
		/// orders. Example: a new incident or incident template uses the incident caption plus
		/// NewWorkOrderSuffix, the same key OnSaveNewIncident writes, so a saved layout is what
		/// later new incidents load.
		/// </summary>
		private string GetTabConfigKey() {
			string key = "";

			if(_workOrder is Incident || _workOrder is IncidentTemplate) {
				key = IncidentCaptionLocalized;
			}
			else if(_workOrder is Assignment || _workOrder is AssignmentTemplate) {
				key = AssignmentCaptionLocalized;
			}

			if(_workOrder.Id == 0) {
				key += NewWorkOrderSuffix;
			}

			return key;
		}

		private void _attachmentsPanel_AttachmentCountChanged(object sender, AttachmentCountChangedEventArgs e) {
			UpdateAttachmentsTabLabel(e.AttachmentCount);
		}

		/// <summary>
		/// Hooks attachment count changes and solution inserts only when an attachments panel
		/// exists, and always watches work order property changes.
		/// </summary>
		private void SetupEventHandlers() {
			if(this._attachmentsPanel != null) {
				this._attachmentsPanel.AttachmentCountChanged += new EventHandler<AttachmentCountChangedEventArgs>(_attachmentsPanel_AttachmentCountChanged);
				HelpDeskAddIn.Instance.HelpDeskModule.Events.SolutionInsert += new EventHandler<SolutionInsertEventArgs>(WorkOrderDetail_OnSolutionInsert);
			}

			this._workOrder.PropertyChanged += new PropertyChangedEventHandler(workOrderSink_PropertyChanged);
		}

		/// <summary>
		/// Keeps derived values and UI in step with edits: assigning a technician stamps
		/// AssignedDate, an asset change re-evaluates take control, and a status change swaps the
		/// close/reopen button.
		/// </summary>
		private void workOrderSink_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			WorkOrder workOrder = sender as WorkOrder;
			if(workOrder != null) {
				switch(e.PropertyName) {
					case "AssignedTechnician": {
						// Clearing the technician leaves the previous AssignedDate untouched.
						if(workOrder.AssignedTechnician != null) {
							workOrder.AssignedDate = DateTime.Now;
						}
						break;
					}
					case "AssetId": {
						UpdateAssetCommands();
						break;
					}
					case "Status": {
						SetupReOpenCloseToolStripButton();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Take control needs a real work order, an authorized integration command and a positive
		/// asset id. Example: AssetId null or 0 disables both the menu item and the toolbar button.
		/// </summary>
		private void UpdateAssetCommands() {
			bool canTakeControl = !_workOrderTemplateMode &&
				this._takeControlCommand != null &&
				this._takeControlCommand.IsAuthorized &&
				this._workOrder != null &&
				this._workOrder.AssetId.HasValue &&
				this._workOrder.AssetId.Value > 0;

			this.takeControlMenuItem.Enabled = canTakeControl;
			this._standardToolStripPanel.takeControlToolStripButton.Enabled = canTakeControl;
		}

		/// <summary>
		/// Labels the page with the localized title and count, e.g. "&lt;title&gt; (3)"; nothing
		/// happens when the attachments page was not created.
		/// </summary>
		private void UpdateAttachmentsTabLabel(int attachmentsCount) {
			if(this._attachmentsPage != null) {
				string title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AttachmentsTabTitleMetadataId);
				this._attachmentsPage.Label = string.Format("{0} ({1})", title, attachmentsCount);
			}
		}

		/// <summary>
		/// The tab name is used as both page name and text; metadata later supplies the visible
		/// label, and the name is what the FindAndPopPage calls look for.
		/// </summary>
		private BrariVanTabPage AddTabPage(BrariVanPanel tabPanel, string tabName, BrariVanTabControlPair.TabControlsPresent tabControlSelection) {
			BrariVanTabPage tabPage = new BrariVanTabPage(tabName, tabName, tabPanel);
			tabPage.CausesValidation = true;
			this.tabControlPair.AddPage(tabPage, tabControlSelection);
			return tabPage;
		}

		/// <summary>
		/// Replaces the designer's empty Tabs drop-down with the menu generated from the pages,
		/// then assigns mnemonics when that menu supports metadata.
		/// </summary>
		private void SetupTabsDropDownMenu() {
			this.tabsMenuItem.DropDown = this.tabControlPair.GetTabMenu(this.components);

			IMetadataContainable metadataContainable = this.tabsMenuItem.DropDown as IMetadataContainable;
			if(metadataContainable != null) {
				metadataContainable.AutomaticallyAssignReusableMnemonics(this.AutomaticMnemonics);
			}
		}
		#endregion

		#region Commands
		/// <summary>
		/// Registers each command with this window and ties its menu and toolbar items to it
		/// through a CommandObserver. Module commands are shared instances, so each gets its
		/// ApplicationWindow set to this window before use. Save and add-attachment are local
		/// BasicCommands and are not added to EditorCommands.
		/// </summary>
		private void SetupCommands() {
			ApplicationCommand newWorkOrderCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrder"];
			newWorkOrderCommand.ApplicationWindow = this;
			this.EditorCommands.Add(newWorkOrderCommand);
			CommandObserver newWorkOrderObserver = new CommandObserver(newWorkOrderCommand);
			newWorkOrderObserver.Add(this.newIncidentMenuItem);
			this.EditorCommandObservers.Add("NewWorkOrder", newWorkOrderObserver);

			ApplicationCommand saveCommand = new BasicCommand("SaveWorkOrder");
			saveCommand.ApplicationWindow = this;
			CommandObserver saveObserver = new CommandObserver(saveCommand);
			saveObserver.Add(this.saveMenuItem);
			saveObserver.Add(this.saveAndCloseMenuItem);
			saveObserver.Add(this._standardToolStripPanel.saveToolStripMenuItem);
			saveObserver.Add(this._standardToolStripPanel.saveAndCloseToolStripMenuItem);
			saveObserver.Add(this._standardToolStripPanel.saveToolStripSplitButton);
			this.EditorCommandObservers.Add("SaveWorkOrder", saveObserver);

			// Save is disabled when read-only; otherwise new work orders need the add right and
			// loaded ones the modify right, and any other change type disables it.
			if(this.ReadOnly)
				saveCommand.Enabled = false;
			else if(_editableObjectChangeType == EditableObjectChangeType.New)
				saveCommand.Enabled = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.AddWorkOrder);
			else if(_editableObjectChangeType == EditableObjectChangeType.Normal)
				saveCommand.Enabled = TDE.Security.IsAuthorizedForExecution(HelpDeskSecurableOperations.ModifyWorkOrder);
			else
				saveCommand.Enabled = false;

			ApplicationCommand deleteCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["DeleteWorkOrder"];
			deleteCommand.ApplicationWindow = this;
			this.EditorCommands.Add(deleteCommand);
			CommandObserver deleteObserver = new CommandObserver(deleteCommand);
			deleteObserver.Add(this._standardToolStripPanel.deleteToolStripButton);
			deleteObserver.Add(this.deleteMenuItem);
			this.EditorCommandObservers.Add("DeleteWorkOrder", deleteObserver);

			ApplicationCommand printCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["PrintWorkOrder"];
			printCommand.ApplicationWindow = this;
			this.EditorCommands.Add(printCommand);
			CommandObserver printObserver = new CommandObserver(printCommand);
			printObserver.Add(this._standardToolStripPanel.printToolStripButton);
			printObserver.Add(this.printMenuItem);
			this.EditorCommandObservers.Add("PrintWorkOrder", printObserver);

			ApplicationCommand emailRequestorCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["EmailRequestor"];
			emailRequestorCommand.ApplicationWindow = this;
			this.EditorCommands.Add(emailRequestorCommand);
			CommandObserver emailRequestorObserver = new CommandObserver(emailRequestorCommand);
			emailRequestorObserver.Add(this.emailRequestorMenuItem);
			emailRequestorObserver.Add(this._standardToolStripPanel.emailRequestorToolStripButton);
			this.EditorCommandObservers.Add("EmailRequestor", emailRequestorObserver);

			ApplicationCommand notifyTechnicianCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["NotifyTechnician"];
			notifyTechnicianCommand.ApplicationWindow = this;
			this.EditorCommands.Add(notifyTechnicianCommand);
			CommandObserver notifyTechnicianObserver = new CommandObserver(notifyTechnicianCommand);
			notifyTechnicianObserver.Add(this.emailTechnicianMenuItem);
			this.EditorCommandObservers.Add("NotifyTechnician", notifyTechnicianObserver);

			ApplicationCommand smsTechnicianCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["SMSTechnician"];
			smsTechnicianCommand.ApplicationWindow = this;
			this.EditorCommands.Add(smsTechnicianCommand);
			CommandObserver smsTechnicianObserver = new CommandObserver(smsTechnicianCommand);
			smsTechnicianObserver.Add(this.smsTechnicianMenuItem);
			this.EditorCommandObservers.Add("SMSTechnician", smsTechnicianObserver);

			ApplicationCommand selectTemplateCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["SelectTemplate"];
			selectTemplateCommand.ApplicationWindow = this;
			this.EditorCommands.Add(selectTemplateCommand);
			CommandObserver selectTemplateObserver = new CommandObserver(selectTemplateCommand);
			selectTemplateObserver.Add(this._standardToolStripPanel.templateToolStripSplitButton);
			selectTemplateObserver.Add(this.templateToolStripMenuItem);
			// Only template entries present when this runs join the observer; entries added by
			// later rebuilds of the menu are not added here.
			foreach(object templateItem in this.templateContextMenuStrip.Items) {
				if(templateItem is BrariVanToolStripMenuItem) {
					selectTemplateObserver.Add((BrariVanToolStripMenuItem)templateItem);
				}
			}
			this.EditorCommandObservers.Add("SelectTemplate", selectTemplateObserver);

			ApplicationCommand applyTemplateCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["ApplyTemplate"];
			applyTemplateCommand.ApplicationWindow = this;
			this.EditorCommands.Add(applyTemplateCommand);

			// Incidents and incident templates get the add-assignment command, flagged to create
			// templates for an incident template; other types hide and disable the add-assignment
			// items.
			if(_workOrder is Incident || _workOrder is IncidentTemplate) {
				ApplicationCommand newAssignmentCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewAssignment"];
				((NewAssignmentCommand)newAssignmentCommand).CreateTemplate = _workOrder is IncidentTemplate;
				newAssignmentCommand.ApplicationWindow = this;
				this.EditorCommands.Add(newAssignmentCommand);
				CommandObserver newAssignmentObserver = new CommandObserver(newAssignmentCommand);
				if(this._assignmentsPanel != null) {
					newAssignmentObserver.Add(this._assignmentsPanel.AddButton);
				}
				newAssignmentObserver.Add(this.addAssignmentMenuItem);
				newAssignmentObserver.Add(this._standardToolStripPanel.addAssignmentToolStripButton);
				this.EditorCommandObservers.Add("NewAssignment", newAssignmentObserver);
			}
			else {
				this.addAssignmentMenuItem.Visible = false;
				this._standardToolStripPanel.addAssignmentToolStripButton.Visible = false;
				this.addAssignmentMenuItem.Enabled = false;
				this._standardToolStripPanel.addAssignmentToolStripButton.Enabled = false;
			}

			// Templates cannot be copied and lose their notification and template actions; real
			// work orders get the copy command.
			if(_workOrderTemplateMode) {
				ConfigureTemplateMode();
			}
			else {
				ApplicationCommand copyCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["CopyWorkOrder"];
				copyCommand.ApplicationWindow = this;
				this.EditorCommands.Add(copyCommand);
				CommandObserver copyObserver = new CommandObserver(copyCommand);
				copyObserver.Add(this.copyMenuItem);
				copyObserver.Add(this._standardToolStripPanel.copyToolStripButton);
				this.EditorCommandObservers.Add("CopyWorkOrder", copyObserver);
			}

			ApplicationCommand addAttachmentCommand = new BasicCommand("AddAttachment");
			addAttachmentCommand.ApplicationWindow = this;
			CommandObserver addAttachmentObserver = new CommandObserver(addAttachmentCommand);
			addAttachmentObserver.Add(this.addAttachmentMenuItem);
			addAttachmentObserver.Add(this._standardToolStripPanel.addAttachmentToolStripButton);
			this.EditorCommandObservers.Add("AddAttachment", addAttachmentObserver);
			// Attachments are addable only when editable, and the items vanish entirely without
			// the attachments license.
			addAttachmentCommand.Enabled = !this.ReadOnly;

			if(!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments)) {
				addAttachmentCommand.Enabled = false;
				addAttachmentCommand.Visible = false;
			}

			this._takeControlCommand = TDE.Integration.TakeControlCommand;
			if(this._takeControlCommand != null) {
				this.EditorCommands.Add(this._takeControlCommand);
			}

			// Both states depend on commands and read-only state fixed above, so they are set
			// last.
			UpdateAssetCommands();
			SetCloseReopenWorkOrderEnabledState();
		}
		#endregion

		#region Validation, Save and Persist
		/// <summary>
		/// Replaces the generic required-field validator on the two note memos with one that checks
		/// the notes control. Templates, and rules with neither server nor screen requirement, get
		/// no validator at all, returned as null. Every other control or validation type goes to
		/// the base class.
		/// </summary>
		protected override BaseValidator CreateValidatorControl(Validation validation, ValidationDataType dataType, string controlLabel, Control controlToValidate) {
			bool isNoteMemo = controlToValidate == this._resolutionSummaryPanel.NotesControl.NoteMemo ||
				controlToValidate == this._descriptionAndTechnicianNotes.NotesControl.NoteMemo;

			if(isNoteMemo && validation is RequiredValidation) {
				BaseValidator validator = null;

				if(!_workOrderTemplateMode) {
					RequiredValidation requiredValidation = (RequiredValidation)validation;

					if(requiredValidation.IsServerRequired == true || requiredValidation.IsScreenRequired == true) {
						NotesControl notesControl;
						string errorMessage;

						if(controlToValidate == this._resolutionSummaryPanel.NotesControl.NoteMemo) {
							notesControl = this._resolutionSummaryPanel.NotesControl;
							errorMessage = this.Localizer.GetLabelLocalized(ResolutionNoteMemoRequiredId, "A resolution note is required.");
						}
						else {
							notesControl = this._descriptionAndTechnicianNotes.NotesControl;
							errorMessage = this.Localizer.GetLabelLocalized(DescriptionNoteMemoRequiredId, "A note is required.");
						}

						validator = new NoteMemoRequiredFieldValidator(this, notesControl);
						validator.ErrorMessage = errorMessage;
					}
				}

				return validator;
			}

			return base.CreateValidatorControl(validation, dataType, controlLabel, controlToValidate);
		}

		/// <summary>
		/// Only saved work orders are broadcast; the caption is refreshed every time so a first
		/// save replaces the new label with the real id.
		/// </summary>
		public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) {
			if(this.WorkOrder.Id != 0) {
				WorkOrderChangeEventArgs changeArgs = new WorkOrderChangeEventArgs(this.WorkOrder, editableObjectChangeType);
				HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChanged(this, changeArgs);
			}

			SetFormCaption();
		}

		/// <summary>
		/// Closing with an unsaved new note first asks the user; cancelling stops both save and
		/// close.
		/// </summary>
		protected override void SaveAndClose() {
			if(ValidateDirtyNotes()) {
				base.SaveAndClose();
			}
		}

		/// <summary>
		/// Runs the pre-save checks, then the base save with the lock released and reacquired.
		/// Returns false when the user cancels, when the parent no longer exists (the window is
		/// then closed), or when the window closes because the user lost access to the assigned
		/// technician.
		/// </summary>
		public override bool Save() {
			bool closeAfterSave = false;

			if(!_workOrderTemplateMode) {
				using(BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials)) {
					// If the user cannot access the assigned technician, No aborts the save and
					// Yes saves and then closes the window.
					if(!administration.CheckAccessToTechnician(_workOrder.AssignedTechnician)) {
						ILocalizer localizer = HelpDeskAddIn.Instance.Localizer;
						if(TDE.ShowDialog(localizer[8799], localizer[8800], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
							return false;
						}
						closeAfterSave = true;
					}
				}
			}

			// An assignment whose parent incident cannot be read, or an assignment template whose
			// parent template is gone, cannot be saved; the window is closed without saving.
			if(this.WorkOrder is Assignment) {
				Assignment assignment = this.WorkOrder as Assignment;
				WorkOrderPermission parentPermissions;
				if(assignment != null && !TryGetPermissions(assignment, out parentPermissions)) {
					CancelAndClose();
					return false;
				}
			}
			else if(this.WorkOrder is AssignmentTemplate) {
				AssignmentTemplate assignmentTemplate = this.WorkOrder as AssignmentTemplate;
				if(assignmentTemplate != null && !SafeToSaveAssignmentTemplate(assignmentTemplate)) {
					CancelAndClose();
					return false;
				}
			}

			ChangeManagementPolicy policy = CMPolicy;

			// Change management applies only to real work orders when the module is loaded. A work
			// order not yet controlled and without a chosen policy may pick one, and the user can
			// refuse it by cancelling the save; an already controlled work order never gets a new
			// policy.
			if(!_workOrderTemplateMode) {
				using(DBSession dbSession = base.DBSession.Connect()) {
					if(HelpDeskAddIn.Instance.ChangeManagementModule != null) {
						bool isChangeControlled = HelpDeskAddIn.Instance.ChangeManagementModule.Service.IsChangeControlled(dbSession, _workOrder);

						if(!isChangeControlled && CMPolicy == null) {
							if(HelpDeskAddIn.Instance.ChangeManagementModule.Service.TryGetPolicy(dbSession, _workOrder, ref policy) && !PromptToApplyCMPolicy(policy)) {
								return false;
							}
						}
						else if(isChangeControlled) {
							policy = null;
						}

						// The decided policy is kept for Persist, and it is kept across saves
						// until a later save changes it.
						CMPolicy = policy;
					}
				}
			}

			// The lock is released before base.Save and restored in the finally block, so it is
			// held again whether the save succeeds or throws.
			using(base.DBSession.Connect()) {
				HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder(base.DBSession, _workOrder);
			}

			bool saved;
			try {
				saved = base.Save();
			}
			finally {
				using(base.DBSession.Connect()) {
					HelpDeskAddIn.Instance.HelpDeskModule.Service.LockWorkOrder(base.DBSession, _workOrder);
				}
			}

			// After a successful incident save, template attachments for pending assignments are
			// stored and the list cleared so a later save does not repeat the work.
			if(saved && !_workOrderTemplateMode && this.WorkOrder is Incident && this.WorkOrder.PendingAssignments.Count > 0) {
				HelpDeskAddIn.Instance.HelpDeskModule.Service.StoreAttachmentsFromTemplate((Incident)null, this.WorkOrder.PendingAssignments);
				this.WorkOrder.PendingAssignments.Clear();
			}

			// In this case the window closes and false is returned even when the save succeeded.
			if(closeAfterSave) {
				this.Close();
				return false;
			}

			return saved;
		}

		/// <summary>
		/// Writes the work order within an audit log activity that is always ended. A status
		/// transition runs before the transaction begins; the work order, pending assignments and
		/// attachment sync run inside it. Any exception rolls back an open transaction and is
		/// rethrown. Afterwards it relocks, refreshes notes, moves the status baseline, reports
		/// status, recomputes read-only state and announces a newly created change request.
		/// </summary>
		public override void Persist() {
			bool wasChangeControlled = false;

			try {
				try {
					base.DBSession.BeginAutoLogActivity(2);

					if(!_workOrderTemplateMode) {
						HandleWorkOrderStatusChange(base.DBSession);
					}

					base.DBSession.BeginTransaction();

					if(HelpDeskAddIn.Instance.ChangeManagementModule != null) {
						// Change control is checked before the write so an RFC created by this
						// save can be detected afterwards.
						wasChangeControlled = HelpDeskAddIn.Instance.ChangeManagementModule.Service.IsChangeControlled(base.DBSession, _workOrder);
					}

					HelpDeskCommon.SetWorkOrderLastModifiedValues(base.DBSession, this.WorkOrder);
					HelpDeskCommon.QueuePendingMessages(this.WorkOrder);
					HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrder(base.DBSession, this.WorkOrder, CMPolicy);

					if(this.WorkOrder is Incident && this.WorkOrder.PendingAssignments.Count > 0) {
						HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistPendingAssignments(base.DBSession, (Incident)_workOrder);
					}

					if(this._attachmentsPanel != null) {
						this._attachmentsPanel.SynchronizeAttachments();
					}

					base.DBSession.CommitTransaction();

					// Relocking and refreshing notes happen only after commit; the baseline moves
					// only when the whole write succeeded.
					HelpDeskAddIn.Instance.HelpDeskModule.Service.LockWorkOrder(base.DBSession, this.WorkOrder);
					HelpDeskAddIn.Instance.HelpDeskModule.Service.RefreshWorkOrderNotes(base.DBSession, this.WorkOrder);
					_lastSavedWorkOrderStatus = this.WorkOrder.Status;
				}
				catch(Exception) {
					if(base.DBSession.CurrentTransaction != null) {
						base.DBSession.RollbackTransaction();
					}
					throw;
				}
			}
			finally {
				base.DBSession.EndAutoLogActivity();
			}

			this.EditorCommands.ValidateCommandsState();

			string statusMessage;
			if(this.WorkOrder is Incident) {
				statusMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(IncidentSavedStatusbarMessageId);
			}
			else if(this.WorkOrder is Assignment) {
				statusMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AssignmentSavedStatusbarMessageId);
			}
			else if(this.WorkOrder is IncidentTemplate) {
				statusMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(IncidentTemplateSavedStatusbarMessageId);
			}
			else if(this.WorkOrder is AssignmentTemplate) {
				statusMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AssignmentTemplateSavedStatusbarMessageId);
			}
			else {
				statusMessage = string.Empty;
			}

			// Other work orders whose status changed together with this one are announced once,
			// and the collection is dropped.
			if(!_workOrderTemplateMode && this._statusUpdateCollection != null && this._statusUpdateCollection.Count > 0) {
				HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdated(this, this._statusUpdateCollection);
				this._statusUpdateCollection = null;
			}

			this.ShowStatus(statusMessage);

			// Losing the lock or rights during a save can change ReadOnly, and controls are
			// updated only when it actually flips.
			bool previousReadOnly = this.ReadOnly;
			UpdateReadOnlyFlag();
			if(previousReadOnly != this.ReadOnly) {
				SetControlsReadOnly(this);
			}

			// Not controlled before the save but controlled now means this save created a request
			// for change, which is announced as new.
			if(!_workOrderTemplateMode && HelpDeskAddIn.Instance.ChangeManagementModule != null && !wasChangeControlled &&
				HelpDeskAddIn.Instance.ChangeManagementModule.Service.IsChangeControlled(base.DBSession, _workOrder)) {
				RequestForChangeEventArgs rfcArgs = new RequestForChangeEventArgs(ChangeManagementModule.GetRequestForChange(_workOrder), EditableObjectChangeType.New);
				HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChanged(this, rfcArgs);
			}
		}

		private bool PromptToApplyCMPolicy(ChangeManagementPolicy policy) {
			string message = string.Format(this.Localizer.GetLabelLocalized(EnterCMDialogFormatId), policy.Name);
			return TDE.ShowDialog(message, this.Localizer.GetLabelLocalized(EnterCMDialogTitleId), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK;
		}

		/// <summary>
		/// Close/reopen is unavailable for templates and read-only windows.
		/// </summary>
		private void SetCloseReopenWorkOrderEnabledState() {
			bool enabled = !(_workOrderTemplateMode || this.ReadOnly);

			this._standardToolStripPanel.closeReopenWorkOrderToolStripItem.Enabled = enabled;
			this.closeReOpenToolStripMenuItem.Enabled = enabled;
		}

		/// <summary>
		/// Runs the status transition through the status helper only when the status differs from
		/// the last saved one, using the current technician and the entered completion date or now.
		/// On failure the user sees the collected errors and any lock conflict. The exception is
		/// rethrown only when the helper recorded no errors and no failed ids; otherwise the
		/// failure is swallowed and Persist continues.
		/// </summary>
		private void HandleWorkOrderStatusChange(DBSession dbSession) {
			if(object.Equals(this.WorkOrder.Status, _lastSavedWorkOrderStatus)) {
				return;
			}

			IdCollection failedWorkOrderIds = new IdCollection();
			Dictionary<int, HelpDeskErrorCode> errors = new Dictionary<int, HelpDeskErrorCode>();
			IdCollection updatedWorkOrderIds = new IdCollection();

			int technicianId = TDE.Session.ClientIdentifier;
			Technician technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(dbSession, technicianId);
			DateTime completionDate = this.WorkOrder.EnteredCompletionDate.GetValueOrDefault(DateTime.Now);
			WorkOrderStatus previousStatus = _lastSavedWorkOrderStatus;
			WorkOrderStatus newStatus = this.WorkOrder.Status;

			ChangeWorkOrderStatusHelper statusHelper = new ChangeWorkOrderStatusHelper();
			try {
				statusHelper.ChangeStatusOfWorkOrder(dbSession, this.WorkOrder, previousStatus, newStatus, technician, null, completionDate, failedWorkOrderIds, errors, updatedWorkOrderIds, true);
				this._statusUpdateCollection = updatedWorkOrderIds;
			}
			catch {
				statusHelper.NotifyUserOfChangeStatusErrors(errors);

				if(!string.IsNullOrEmpty(_workOrder.LockedBy)) {
					HelpDeskCommon.NotifyUserOfWorkOrderLockedByOtherUsers(_workOrder);
				}

				if(errors.Count == 0 && failedWorkOrderIds.Count == 0) {
					throw;
				}
			}
		}

		/// <summary>
		/// Any exception while reading the parent incident's permission counts as a deleted parent,
		/// as does a null result; either shows the parent-deleted dialog and returns false.
		/// </summary>
		private bool TryGetPermissions(Assignment assignment, out WorkOrderPermission permissions) {
			permissions = null;

			try {
				permissions = GetWorkOrderPermission(assignment.ParentIncidentId);
			}
			catch {
				permissions = null;
			}

			if(permissions == null) {
				TDE.ShowDialog(ParentIncidentDeletedMessage, ParentIncidentDeletedCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Same check for assignment templates: the parent incident template is read with its own
		/// session, and a failure or null result shows the parent-deleted dialog.
		/// </summary>
		private bool SafeToSaveAssignmentTemplate(AssignmentTemplate assignmentTemplate) {
			IncidentTemplate parentTemplate;

			try {
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try {
					using(session.Connect()) {
						parentTemplate = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIncidentTemplate(session, assignmentTemplate.ParentIncidentId);
					}
				}
				finally {
					session.Close();
				}
			}
			catch {
				parentTemplate = null;
			}

			if(parentTemplate == null) {
				TDE.ShowDialog(ParentIncidentDeletedMessage, ParentIncidentDeletedCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Closing is cancelled when the user cancels the unsaved-note prompt; otherwise the base
		/// closing logic runs.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			if(!ValidateDirtyNotes()) {
				e.Cancel = true;
				return;
			}

			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);

			if(this._assignmentsPanel != null) {
				this._assignmentsPanel.Dispose();
			}
		}

		/// <summary>
		/// Checks the resolution note first; because of the &amp;&amp; short-circuit, cancelling
		/// there skips the description prompt. Both panels must exist for any check to run.
		/// </summary>
		private bool ValidateDirtyNotes() {
			bool valid = true;

			if(this._resolutionSummaryPanel != null && this._descriptionAndTechnicianNotes != null) {
				valid = ValidateDirtyNewNote(this._resolutionSummaryPanel.NotesControl, ResolutionSummaryTabName) &&
					ValidateDirtyNewNote(this._descriptionAndTechnicianNotes.NotesControl, "DescriptionAndTechnicianNotesTabName");
			}

			return valid;
		}

		/// <summary>
		/// For a dirty new note, Yes adds it, No discards it, and Cancel brings its page to the top
		/// and returns false to stop the caller.
		/// </summary>
		private bool ValidateDirtyNewNote(NotesControl notesControl, string pageName) {
			if(notesControl.IsNewNoteDirty) {
				DialogResult result = TDE.ShowDialog(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1296), HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(1295), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

				if(result == DialogResult.Yes) {
					notesControl.AddNewWorkOrderNote(null);
				}
				else if(result == DialogResult.No) {
					notesControl.ClearNewNoteContents();
				}
				else if(result == DialogResult.Cancel) {
					this.tabControlPair.PopPageToTop(pageName);
					return false;
				}
			}

			return true;
		}
		#endregion

		#region Actions
		/// <summary>
		/// A never-saved work order has nothing to delete, so the window is simply discarded.
		/// Otherwise the delete command runs and the window closes unless the command reports
		/// cancellation.
		/// </summary>
		private void Delete() {
			if(this._formConversationManager.EditableObjectChangeType == EditableObjectChangeType.New) {
				CancelAndClose();
				return;
			}

			CommandExecutionEventArgs deleteArgs = new CommandExecutionEventArgs("DeleteWorkOrder");
			this.EditorCommands["DeleteWorkOrder"].Execute(this, deleteArgs);

			if(!deleteArgs.Cancel) {
				CancelAndClose();
			}
		}

		/// <summary>
		/// Cancel runs before Close so pending edits are discarded before the window closes.
		/// </summary>
		internal void CancelAndClose() {
			base.Cancel();
			base.Close();
		}

		/// <summary>
		/// The Assignments page is shown before the panel adds an assignment; without the panel
		/// nothing happens.
		/// </summary>
		private void AddAssignment() {
			if(this._assignmentsPanel != null) {
				this.tabControlPair.FindAndPopPage(this._assignmentsPage.Name);
				this._assignmentsPanel.AddAssignment();
			}
		}

		private void AddAttachment() {
			if(this._attachmentsPanel != null) {
				this.tabControlPair.FindAndPopPage(AttachmentsTabName);
				this._attachmentsPanel.AddAttachment();
			}
		}

		/// <summary>
		/// Passes the single asset id as a list to the integration command; nothing happens without
		/// a positive asset id.
		/// </summary>
		private void TakeControl() {
			if(_workOrder.AssetId.HasValue && _workOrder.AssetId.Value > 0) {
				ApplicationCommand takeControlCommand = TDE.Integration.TakeControlCommand;
				List<int> assetIds = new List<int>();
				assetIds.Add(_workOrder.AssetId.Value);
				takeControlCommand.ArgumentList = assetIds;
				takeControlCommand.Execute(this);
			}
		}

		private void newIncidentMenuItem_Click(object sender, EventArgs e) {
			this.EditorCommands["NewWorkOrder"].Execute(this);
		}

		private void saveMenuItem_Click(object sender, EventArgs e) {
			this.Save();
		}

		private void saveAndCloseMenuItem_Click(object sender, EventArgs e) {
			this.SaveAndClose();
		}

		private void closeMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void deleteMenuItem_Click(object sender, EventArgs e) {
			Delete();
		}

		private void printMenuItem_Click(object sender, EventArgs e) {
			this.EditorCommands["PrintWorkOrder"].Execute(this);
		}

		private void brariVanHelpMenuItem_Click(object sender, EventArgs e) {
			this.BrariVanHelp();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e) {
			TDE.Integration.ShowHelpAboutDialog();
		}

		private void searchMenuItem_Click(object sender, EventArgs e) {
			Search();
		}

		private void copyMenuItem_Click(object sender, EventArgs e) {
			CopyWorkOrder();
		}

		/// <summary>
		/// Copying needs a saved work order; id 0 is ignored.
		/// </summary>
		private void CopyWorkOrder() {
			if(_workOrder.Id != 0) {
				this.EditorCommands["CopyWorkOrder"].Execute(this);
			}
		}

		private void addAssignmentMenuItem_Click(object sender, EventArgs e) {
			AddAssignment();
		}

		private void addAttachmentMenuItem_Click(object sender, EventArgs e) {
			AddAttachment();
		}

		private void takeControlMenuItem_Click(object sender, EventArgs e) {
			TakeControl();
		}

		/// <summary>
		/// Refresh repaints the window before the wait cursor; any failure opening the search
		/// dialog is wrapped with the open-search error code.
		/// </summary>
		private void Search() {
			try {
				this.Refresh();
				using(new WaitCursor()) {
					ModuleSearchDialog searchDialog = new ModuleSearchDialog();
					searchDialog.EntitySearchItem = HelpDeskSearchItems.WorkOrderSearchItem;
					searchDialog.Show();
				}
			}
			catch(Exception exception) {
				throw new ApplicationErrorException(exception, (ErrorCode)HelpDeskModuleErrorCode.OpenSearchWorkOrder, new object[0]);
			}
		}

		internal void OnSaveAndClose(object sender, EventArgs e) {
			this.SaveAndClose();
		}

		internal void OnNotifyTechnician(object sender, EventArgs e) {
			if(AskToSaveFirst()) {
				this.EditorCommands["NotifyTechnician"].Execute(this);
			}
		}

		internal void OnSmsTechnician(object sender, EventArgs e) {
			if(AskToSaveFirst()) {
				this.EditorCommands["SMSTechnician"].Execute(this);
			}
		}

		internal void OnHelp(object sender, EventArgs e) {
			this.Help();
		}

		internal void OnEmailRequestor(object sender, EventArgs e) {
			if(AskToSaveFirst()) {
				this.EditorCommands["EmailRequestor"].Execute(this);
			}
		}

		/// <summary>
		/// Actions that send mail or messages need a saved work order. For an unsaved one, No
		/// cancels the action and Yes returns whatever Save returns.
		/// </summary>
		private bool AskToSaveFirst() {
			if(_workOrder.Id == 0) {
				if(TDE.ShowDialog(HelpDeskCommon.GetMetaString(SaveFirstFormatId), HelpDeskCommon.GetMetaString(SaveFirstTitleId), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					return false;
				}

				return this.Save();
			}

			return true;
		}

		internal void OnDelete(object sender, EventArgs e) {
			Delete();
		}

		internal void OnPrint(object sender, EventArgs e) {
			this.EditorCommands["PrintWorkOrder"].Execute(this);
		}

		internal void OnSave(object sender, EventArgs e) {
			this.Save();
		}

		internal void OnSelectTemplate(object sender, EventArgs e) {
			SelectTemplate();
		}

		/// <summary>
		/// Runs the template-picking command and applies the chosen template unless the command was
		/// cancelled.
		/// </summary>
		private void SelectTemplate() {
			CommandExecutionEventArgs selectArgs = new CommandExecutionEventArgs("SelectTemplate");
			SelectTemplateCommand selectCommand = (SelectTemplateCommand)this.EditorCommands["SelectTemplate"];
			selectCommand.Execute(this, selectArgs);

			if(!selectArgs.Cancel) {
				ApplyTemplate(selectCommand.Template);
			}
		}

		/// <summary>
		/// Applies a template through the ApplyTemplate command, configured with the template, the
		/// work order and this window. The assignment template count is read before applying. When
		/// it was positive and the work order now has more than one assignment, a change event for
		/// the first assignment is raised as new.
		/// </summary>
		private void ApplyTemplate(IncidentTemplate template) {
			if(template == null)
				return;

			int assignmentTemplateCount;
			using(DBSession dbSession = base.DBSession.Connect()) {
				assignmentTemplateCount = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentTemplateCount(dbSession, template.Id);
			}

			CommandExecutionEventArgs applyArgs = new CommandExecutionEventArgs("SelectTemplate");
			ApplyTemplateCommand applyCommand = (ApplyTemplateCommand)this.EditorCommands["ApplyTemplate"];
			applyCommand.Template = template;
			applyCommand.WorkOrder = _workOrder;
			applyCommand.DetailWindow = this;
			applyCommand.Execute(this, applyArgs);

			// The Attachments tab is flashed when the template brings attachments.
			if(template.Attachments.Count > 0) {
				this.tabControlPair.FlashPage(AttachmentsTabName);
			}

			if(assignmentTemplateCount > 0) {
				AssignmentCollection assignments;
				using(DBSession dbSession = base.DBSession.Connect()) {
					assignments = HelpDeskAddIn.Instance.HelpDeskModule.Service.FindAllAssignments(dbSession, _workOrder.Id);
				}

				if(assignments.Count > 1) {
					WorkOrderChangeEventArgs changeArgs = new WorkOrderChangeEventArgs(assignments[0], EditableObjectChangeType.New);
					HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChanged(this, changeArgs);
				}
			}
		}

		internal void OnCopyWorkOrder(object sender, EventArgs e) {
			CopyWorkOrder();
		}

		internal void OnAddAssignment(object sender, EventArgs e) {
			AddAssignment();
		}

		internal void OnAddAttachment(object sender, EventArgs e) {
			AddAttachment();
		}

		internal void OnTakeControl(object sender, EventArgs e) {
			TakeControl();
		}

		/// <summary>
		/// These four handlers save the current layout under the same keys GetTabConfigKey builds,
		/// so the layout is used by later windows of that kind.
		/// </summary>
		internal void OnSaveNewIncident(object sender, EventArgs e) {
			SaveTabSettings(IncidentCaptionLocalized + NewWorkOrderSuffix);
		}

		internal void OnSaveNewAssignment(object sender, EventArgs e) {
			SaveTabSettings(AssignmentCaptionLocalized + NewWorkOrderSuffix);
		}

		internal void OnSaveOpenIncident(object sender, EventArgs e) {
			SaveTabSettings(IncidentCaptionLocalized);
		}

		internal void OnSaveOpenAssignment(object sender, EventArgs e) {
			SaveTabSettings(AssignmentCaptionLocalized);
		}

		/// <summary>
		/// Changes the control's settings key and then saves both tab controls under it; the new
		/// key stays set on this window afterwards.
		/// </summary>
		private void SaveTabSettings(string key) {
			this.tabControlPair.UserSettingsKey = key;
			this.tabControlPair.MainTabControl.SaveComponentSettings(true);
			this.tabControlPair.SecondaryTabControl.SaveComponentSettings(true);
		}

		public void ShowPanel(string tabPanel) {
			this.tabControlPair.PopPageToTop(tabPanel);
		}

		/// <summary>
		/// Opens a session even for id 0, where a default permission is returned, and closes it in
		/// the finally block in every case.
		/// </summary>
		private WorkOrderPermission GetWorkOrderPermission(int workOrderId) {
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try {
				if(workOrderId == 0) {
					return new WorkOrderPermission();
				}

				using(session.Connect()) {
					return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermission(session, workOrderId);
				}
			}
			finally {
				session.Close();
			}
		}

		/// <summary>
		/// Shows reopen for a closed work order and close otherwise, on both the toolbar button and
		/// the menu item.
		/// </summary>
		private void SetupReOpenCloseToolStripButton() {
			if(this.WorkOrder.IsClosed) {
				EnableWorkOrderReOpen();
				return;
			}

			EnableWorkOrderClose();
		}

		/// <summary>
		/// Image and metadata are set on the toolbar button and the menu item together so both show
		/// the close action.
		/// </summary>
		private void EnableWorkOrderClose() {
			this._standardToolStripPanel.closeReopenWorkOrderToolStripItem.Image = Properties.Resources.close_work_order.ToBitmap();
			this.ApplyMetadata(this._standardToolStripPanel.closeReopenWorkOrderToolStripItem, CloseWorkOrderToolStripMetadataId);
			this.closeReOpenToolStripMenuItem.Image = Properties.Resources.close_work_order.ToBitmap();
			this.ApplyMetadata(this.closeReOpenToolStripMenuItem, CloseWorkOrderToolStripMetadataId);
		}

		private void EnableWorkOrderReOpen() {
			this._standardToolStripPanel.closeReopenWorkOrderToolStripItem.Image = Properties.Resources.reopen_work_order.ToBitmap();
			this.ApplyMetadata(this._standardToolStripPanel.closeReopenWorkOrderToolStripItem, ReOpenWorkOrderToolStripMetadataId);
			this.closeReOpenToolStripMenuItem.Image = Properties.Resources.reopen_work_order.ToBitmap();
			this.ApplyMetadata(this.closeReOpenToolStripMenuItem, ReOpenWorkOrderToolStripMetadataId);
		}

		/// <summary>
		/// Flips between the service's open and closed statuses; the change is saved only on the
		/// next save. The button is refreshed directly afterwards.
		/// </summary>
		internal void OnCloseOrReopen(object sender, EventArgs e) {
			using(DBSession dbSession = base.DBSession.Connect()) {
				if(this.WorkOrder.IsClosed) {
					this.WorkOrder.Status = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetOpenWorkOrderStatus(dbSession);
				}
				else {
					this.WorkOrder.Status = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetClosedWorkOrderStatus(dbSession);
				}
			}

			SetupReOpenCloseToolStripButton();
		}
		#endregion
	}
	#endregion
}
