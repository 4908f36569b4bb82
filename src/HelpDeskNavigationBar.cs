/*
 * Builds and runs the side navigation bar of the help desk explorer. The bar holds a Tasks group
 * whose links run the explorer's named commands, a See Also group of administration links that
 * open configuration panels, and a Search group. The constructor builds the items first, then
 * registers the task items in the explorer's command observer lists under the same keys that the
 * click handlers execute. As a guided step host, it anchors tutorial balloons to particular links
 * and subscribes to form-activation and explorer-change events while a matching step is
 * registered. Activating a work order detail window or the administration console then completes
 * or cancels the current guided step, depending on its full name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.Licensing;
using CoreIncident = BrariVan.Core.BOM.HelpDesk.Incident;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {

    public partial class HelpDeskNavigationBar : BrariVanPanel, IGuidedStepHost {
        /// <summary>
        /// Supplies both the ExplorerCommands that the click handlers execute and the
        /// ExplorerCommandObservers lists the task items join; it is set before anything else in
        /// the constructor.
        /// </summary>
        private HelpDeskExplorer _helpDeskExplorer;
        private BrariVanNavBarItem _createWorkOrderNavBarItem;
        private BrariVanNavBarItem _newAssignmentNavBarItem;
        private BrariVanNavBarItem _editWorkOrderNavBarItem;
        private BrariVanNavBarItem _deleteWorkOrderNavBarItem;
        private BrariVanNavBarItem _printWorkOrderNavBarItem;
        private BrariVanNavBarItem _printReportNavBarItem;
        private BrariVanNavBarItem _copyWorkOrderNavBarItem;
        private BrariVanNavBarItem _emailRequestorNavBarItem;
        /// <summary>
        /// Typed as the drop-down subclass so that NotifyTechnicianDropDown can reach its
        /// ContextMenuStrip. Unlike the other task items it has no LinkClicked handler and is not
        /// added to any command observer list.
        /// </summary>
        private BrariVanNavBarDropDown _notifyTechnicianNavBarItem;
        private BrariVanNavBarItem _goToWorkOrderNavBarItem;
        private BrariVanNavBarItem _assignToIncidentNavBarItem;
        private BrariVanNavBarItem _promoteAssignmentNavBarItem;
        private BrariVanNavBarItem _assignTechnicanNavBarItem;
        private BrariVanNavBarItem _changeWorkOrderStatusNavBarItem;
        /// <summary>
        /// This field and the See Also fields below it are assigned only inside BuildSeeAlsoItems,
        /// and only when the current user is an administrator.
        /// </summary>
        private BrariVanNavBarItem _techniciansNavBarItem;
        private BrariVanNavBarItem _usersNavBarItem;
        private BrariVanNavBarItem _prioritiesNavBarItem;
        private BrariVanNavBarItem _statusesNavBarItem;
        private BrariVanNavBarItem _workOrderSchedulesNavBarItem;
        private BrariVanNavBarItem _workOrderTemplatesNavBarItem;
        private BrariVanNavBarItem _skillRoutingPoliciesNavBarItem;
        private BrariVanNavBarItem _eventPoliciesNavBarItem;
        private BrariVanNavBarItem _slasNavBarItem;
        #region IGuidedStepHost Members

        /// <summary>
        /// Maps a guided step's full name to the nav bar link the balloon should point at. Two step
        /// names can share one link: both SelectNewWorkOrder steps use the New WorkOrder link, and
        /// both OpenWorkOrder steps use the Open WorkOrder link.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep) {
            // get the first link in the navbar after which the balloon is to be displayed
            Control balloonContainer = null;
            // Stays null for any step name not listed below, and then no event handlers are
            // subscribed.
            NavBarItemLink balloonAnchorItem = null;
            switch (guidedStep.FullName) {
                case "CreateTechnician.OpenTechnicians":
                    balloonContainer = this;
                    // Links[0] is the single link that BuildNavBarItem added for this item to its
                    // group.
                    balloonAnchorItem = _techniciansNavBarItem.Links[0];
                    break;
                case "CreateRequestor.OpenUsers":
                    balloonContainer = this;
                    balloonAnchorItem = _usersNavBarItem.Links[0];
                    break;
                case "CreateWorkOrder.SelectNewWorkOrder":
                case "CreateRequestForChange.SelectNewWorkOrder":
                    balloonContainer = this;
                    balloonAnchorItem = _createWorkOrderNavBarItem.Links[0];
                    break;
                case "EditWorkOrder.OpenWorkOrder":
                case "CloseWorkOrder.OpenWorkOrder":
                    balloonContainer = this;
                    balloonAnchorItem = _editWorkOrderNavBarItem.Links[0];
                    break;
            }

            // The three subscriptions made here are removed in UnregisterStepHandlers for the same
            // step names, so the two switch statements must list the same cases.
            if (balloonAnchorItem != null) {
                // From this point OnCustomBalloonLocation computes the anchor point each time the
                // balloon is placed, instead of relying on the fixed descriptor returned below.
                GuidedTaskManager.Instance.CustomBalloonLocation += OnCustomBalloonLocation;

                BrariVanForm.FormActivated += BrariVanForm_FormActivated;
                TDE.ActiveExplorerChanged += TDE_ActiveExplorerChanged;
                BrariVanNavigationBar.MakeLinkVisible(balloonAnchorItem);
            }
            // The descriptor places the balloon to the right of this panel at an empty offset; the
            // precise point comes from OnCustomBalloonLocation.
            return new BalloonDescriptor(balloonContainer, AnchorPosition.Right, Point.Empty, BeakPosition.First);
        }

        /// <summary>
        /// Detaches the handlers that RegisterStepHandlers attached for the same step names. It
        /// always returns null, so this bar never hands the guided task on to another host.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep) {
            IGuidedStepHost nextHost = null;
            // The cases fall through one after another, so every listed step name reaches the same
            // unsubscribe block.
            switch (guidedStep.FullName) {
                case "CreateTechnician.OpenTechnicians":

                case "CreateRequestor.OpenUsers":

                case "CreateWorkOrder.SelectNewWorkOrder":
                case "CreateRequestForChange.SelectNewWorkOrder":

                case "EditWorkOrder.OpenWorkOrder":
                case "CloseWorkOrder.OpenWorkOrder":
                    GuidedTaskManager.Instance.CustomBalloonLocation -= OnCustomBalloonLocation;
                    BrariVanForm.FormActivated -= BrariVanForm_FormActivated;
                    TDE.ActiveExplorerChanged -= TDE_ActiveExplorerChanged;
                    break;
            }
            return nextHost;
        }

        /// <summary>
        /// This host does no work itself; the step advances only through the activation handlers
        /// below.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep) {
        }
        #endregion

        #region Guided Task events

        /// <summary>
        /// Subscribed only while a recognised guided step is registered. It dispatches on the type
        /// of the form that was activated, and forms of any other type are ignored.
        /// </summary>
        private void BrariVanForm_FormActivated(object sender, EventArgs e) {
            if (sender is WorkOrderDetailWindow) {
                OnWorkOrderDetailWindowActivated((WorkOrderDetailWindow)sender);
            } else if (sender is BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationConsoleShell) {
                OnAdminConsoleActivated((BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationConsoleShell)sender);
            }
        }

        /// <summary>
        /// Recomputes the balloon anchor each time it is needed, so the balloon follows the link if
        /// the bar scrolls or resizes. This switch repeats the step-to-link mapping in
        /// RegisterStepHandlers and has to be kept in step with it.
        /// </summary>
        private void OnCustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e) {
            NavBarItemLink balloonAnchorItem = null;
            if (GuidedTaskManager.Instance.CurrentStep != null) {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName) {
                    case "CreateTechnician.OpenTechnicians":
                        balloonAnchorItem = _techniciansNavBarItem.Links[0];

                        break;
                    case "CreateRequestor.OpenUsers":
                        balloonAnchorItem = _usersNavBarItem.Links[0];

                        break;
                    case "CreateWorkOrder.SelectNewWorkOrder":
                    case "CreateRequestForChange.SelectNewWorkOrder":
                        balloonAnchorItem = _createWorkOrderNavBarItem.Links[0];

                        break;
                    case "EditWorkOrder.OpenWorkOrder":
                    case "CloseWorkOrder.OpenWorkOrder":
                        balloonAnchorItem = _editWorkOrderNavBarItem.Links[0];

                        break;
                }
            }
            if (balloonAnchorItem != null) {
                // The rectangle is treated as being in the parent's client coordinates, because it
                // is converted with Parent.PointToScreen below.
                Rectangle linkRect = BrariVanNavigationBar.GetLinkRect(balloonAnchorItem);
                // If no rectangle is available, the event is left unhandled and the balloon is not
                // placed here.
                if (linkRect != Rectangle.Empty) {
                    // The anchor sits 40 pixels in from the link's left edge, at its bottom edge.
                    // For example, a link at X 10, Y 100 with height 20 gives the client point
                    // (50, 120), which is then converted to screen coordinates.
                    e.AnchorPoint = Parent.PointToScreen(new Point(linkRect.X + 40, linkRect.Y + linkRect.Height));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cancels the whole guided task when the newly active explorer belongs to the same form
        /// that hosts this bar.
        /// </summary>
        private void TDE_ActiveExplorerChanged(object sender, ExplorerEventArgs e) {
            if (e.Explorer.ParentForm == FindForm()) {
                GuidedTaskManager.Instance.CancelCurrentTask();
            }
        }

        /// <summary>
        /// Completes the current step only when the activated window holds an incident that matches
        /// what the step expects. Work orders that are not incidents, and step names not listed
        /// here, leave the step unchanged.
        /// </summary>
        private void OnWorkOrderDetailWindowActivated(WorkOrderDetailWindow workOrderDetailWindow) {
            if (GuidedTaskManager.Instance.CurrentStep != null) {
                CoreIncident incident = workOrderDetailWindow.WorkOrder as CoreIncident;
                if (incident != null) {
                    switch (GuidedTaskManager.Instance.CurrentStep.FullName) {
                        case "CreateWorkOrder.SelectNewWorkOrder":
                        case "CreateRequestForChange.SelectNewWorkOrder":
                            // The new work order steps expect an Id of zero, so opening an
                            // existing incident (non-zero Id) does not complete them.
                            if (incident.Id == 0) {
                                GuidedTaskManager.Instance.CompleteCurrentStep(workOrderDetailWindow);
                            }
                            break;
                        case "EditWorkOrder.OpenWorkOrder":
                            // Only an existing incident, one with a non-zero Id, completes the
                            // open-work-order step.
                            if (incident.Id != 0) {
                                GuidedTaskManager.Instance.CompleteCurrentStep(workOrderDetailWindow);
                            }
                            break;
                        case "CloseWorkOrder.OpenWorkOrder":
                            // Both conditions must hold. Opening an incident that is already
                            // closed leaves the close step pending, as does a new one with Id 0.
                            if (incident.Id != 0 && incident.IsClosed == false) {
                                GuidedTaskManager.Instance.CompleteCurrentStep(workOrderDetailWindow);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the configuration panel that is active in the administration console against the
        /// panel the current step asked for. A match completes the step and hands the panel on as
        /// the next host; any mismatch cancels the whole task.
        /// </summary>
        private void OnAdminConsoleActivated(BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationConsoleShell adminConsole) {
            if (GuidedTaskManager.Instance.CurrentStep != null) {
                BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel panel = adminConsole.ActiveConfigurationPanel;
                // Only the two administration steps below set an expected panel name.
                string expectedPanelName = string.Empty;
                switch (GuidedTaskManager.Instance.CurrentStep.FullName) {
                    case "CreateTechnician.OpenTechnicians":
                        expectedPanelName = "StaffBaseDataConfigurationPanel";
                        break;
                    case "CreateRequestor.OpenUsers":
                        expectedPanelName = "UserBaseDataConfigurationPanel";
                        break;
                    default:
                        break;
                }
                if (panel.ConfigurationPanelDescriptor.PanelName == expectedPanelName) {
                    // The panel is passed on via "as", so a panel that does not implement
                    // IGuidedStepHost is handed on as null.
                    GuidedTaskManager.Instance.CompleteCurrentStep(panel as IGuidedStepHost);
                } else {
                    GuidedTaskManager.Instance.CancelCurrentTask();
                }
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The order of calls matters. InitializeComponent creates helpDeskBrowseNavBar, which
        /// BuildNavBarItems fills, and BuildNavBarItems assigns the item fields that SetUpCommands
        /// then registers.
        /// </summary>
        public HelpDeskNavigationBar(HelpDeskExplorer helpDeskExplorer) {
            _helpDeskExplorer = helpDeskExplorer;

            InitializeComponent();

            BuildNavBarItems();

            SetUpCommands();
        }
        #endregion

        #region Setup Commands
        /// <summary>
        /// Registers each task item with the explorer's command of the same key that its click
        /// handler executes. The keys do not always match the captions: "OpenWorkOrder" goes with
        /// the Open WorkOrder item, "SelectReport" with Print Report, and "AssignTechnician" with
        /// Change Technician. The notify drop-down and the See Also items are not registered.
        /// </summary>
        private void SetUpCommands() {
            _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Add(_createWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["NewAssignment"].Add(_newAssignmentNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["OpenWorkOrder"].Add(_editWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["AssignToIncident"].Add(_assignToIncidentNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["PromoteAssignment"].Add(_promoteAssignmentNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["DeleteWorkOrder"].Add(_deleteWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["PrintWorkOrder"].Add(_printWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["SelectReport"].Add(_printReportNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["CopyWorkOrder"].Add(_copyWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["EmailRequestor"].Add(_emailRequestorNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["GoToWorkOrder"].Add(_goToWorkOrderNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["AssignTechnician"].Add(_assignTechnicanNavBarItem);
            _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Add(_changeWorkOrderStatusNavBarItem);
        }
        #endregion

        #region Build navbarItems

        /// <summary>
        /// Builds the Tasks group with its thirteen command items and the notify drop-down, then
        /// the See Also group and the Search group. It clears any existing groups and items first,
        /// so the bar is rebuilt from nothing each time.
        /// </summary>
        private void BuildNavBarItems() {
            helpDeskBrowseNavBar.Groups.Clear();
            helpDeskBrowseNavBar.Items.Clear();

            BrariVanNavBarGroup tasksNavBarGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, helpDeskBrowseNavBar);
            // BuildNavBarGroup creates groups collapsed, so each group that should start open is
            // expanded here.
            tasksNavBarGroup.Expanded = true;

            #region Build Tasks links
            #region New WorkOrder
            _createWorkOrderNavBarItem = BuildNavBarItem("newWorkOrderNavBarItem", "New WorkOrder", Resources.newincident_16_16x16, NewIncidentMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _createWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(createWorkOrderNavBarItem_LinkClicked);
            #endregion

            #region New Assignment
            _newAssignmentNavBarItem = BuildNavBarItem("newAssignmentNavBarItem", "New Assignment", Resources.newassignment_16_16x16, NewAssignmentMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _newAssignmentNavBarItem.LinkClicked += new NavBarLinkEventHandler(newAssignmentNavBarItem_LinkClicked);
            #endregion

            #region Edit WorkOrder
            _editWorkOrderNavBarItem = BuildNavBarItem("editWorkOrderNavBarItem", "Open WorkOrder", Resources.Open_16x16, OpenMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _editWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(editWorkOrderNavBarItem_LinkClicked);
            #endregion

            #region Delete WorkOrder
            _deleteWorkOrderNavBarItem = BuildNavBarItem("deleteWorkOrderNavBarItem", "Delete WorkOrder", Resources.delete, DeleteMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _deleteWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(deleteWorkOrderNavBarItem_LinkClicked);
            #endregion

            #region Print WorkOrder
            _printWorkOrderNavBarItem = BuildNavBarItem("printWorkOrderNavBarItem", "Print WorkOrder", Resources.print, PrintMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _printWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(printWorkOrderNavBarItem_LinkClicked);
            #endregion

            #region PrintReport
            _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report", Resources.printerreport_16, PrintReportMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _printReportNavBarItem.LinkClicked += new NavBarLinkEventHandler(printReportNavBarItem_LinkClicked);
            #endregion

            #region Copy WorkOrder
            _copyWorkOrderNavBarItem = BuildNavBarItem("copyWorkOrderNavBarItem", "Copy WorkOrder", Resources.workorder_copy, CopyMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _copyWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(copyWorkOrderNavBarItem_LinkClicked);
            #endregion

            #region Assign to Incident
            _assignToIncidentNavBarItem = BuildNavBarItem("assignToIncidentNavBarItem", "Assign to Incident", Resources.assigntoincident_16_16x16, AssignToIncidentMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _assignToIncidentNavBarItem.LinkClicked += new NavBarLinkEventHandler(assignToIncidentNavBarItem_LinkClicked);
            #endregion

            #region Promote assignment
            _promoteAssignmentNavBarItem = BuildNavBarItem("promoteAssignmentNavBarItem", "Promote Assignment", Resources.PromoteAssignment_16x16, PromoteAssignmentMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _promoteAssignmentNavBarItem.LinkClicked += new NavBarLinkEventHandler(promoteAssignmentNavBarItem_LinkClicked);
            #endregion

            #region Assign Technician
            _assignTechnicanNavBarItem = BuildNavBarItem("assignTechnicanNavBarItem", "Change Technician", Resources.changetechnician_16_16x16, ChangeTechnicianMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _assignTechnicanNavBarItem.LinkClicked += new NavBarLinkEventHandler(assignTechnicanNavBarItem_LinkClicked);
            #endregion

            #region Change Status
            _changeWorkOrderStatusNavBarItem = BuildNavBarItem("changeWorkOrderStatusNavBarItem", "Change Status", Resources.changestatus_16_16x16, ChangeStatusMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _changeWorkOrderStatusNavBarItem.LinkClicked += new NavBarLinkEventHandler(changeWorkOrderStatusNavBarItem_LinkClicked);
            #endregion

            #region Email Requestor
            _emailRequestorNavBarItem = BuildNavBarItem("emailRequestorNavBarItem", "E-mail Requestor", Resources.emailuser_16x16, EmailRequestorMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _emailRequestorNavBarItem.LinkClicked += new NavBarLinkEventHandler(emailRequestorNavBarItem_LinkClicked);
            #endregion

            #region Notify Technician
            // BuildNavBarDropDown builds a BrariVanNavBarDropDown and returns it typed as the base
            // item, so this cast always succeeds.
            _notifyTechnicianNavBarItem = BuildNavBarDropDown("notifyTechnicianNavBarItem", "E-mail Technician", Resources.emailtechnician_16_16x16, EmailTechnicianMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup) as BrariVanNavBarDropDown;
            // Enabled explicitly, because BuildNavBarItem creates every item disabled and this
            // item has no command that would change that.
            _notifyTechnicianNavBarItem.Enabled = true;
            #endregion

            #region Go To WorkOrder
            _goToWorkOrderNavBarItem = BuildNavBarItem("goToWorkOrderNavBarItem", "Go To Work Order", Resources.GoToWorkOrder, GoToWorkOrderMetadataId, helpDeskBrowseNavBar, tasksNavBarGroup);
            _goToWorkOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(goToWorkOrderNavBarItem_LinkClicked);
            #endregion
            #endregion

            BrariVanNavBarGroup seeAlsoNavBarGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, helpDeskBrowseNavBar);
            seeAlsoNavBarGroup.Expanded = true;

            // When the user is not an administrator, this call adds nothing and the check below
            // hides the empty group. Links that licensing hides still count, so for an
            // administrator the group always stays visible.
            BuildSeeAlsoItems(seeAlsoNavBarGroup);
            if (seeAlsoNavBarGroup.ItemLinks.Count == 0) {
                seeAlsoNavBarGroup.Visible = false;
            }

            // Nothing adds links to this group, so the same emptiness check below decides its
            // visibility.
            BrariVanNavBarGroup searchNavBarGroup = BuildNavBarGroup("searchNavBarGroup", "Search", -1, helpDeskBrowseNavBar);
            if (searchNavBarGroup.ItemLinks.Count == 0) {
                searchNavBarGroup.Visible = false;
            }

            // Makes Tasks the open group once all groups exist.
            helpDeskBrowseNavBar.ActiveGroup = tasksNavBarGroup;
        }

        /// <summary>
        /// Adds the administration shortcuts only for administrators. Each one is enabled straight
        /// away, since these links open configuration panels rather than depending on an explorer
        /// command.
        /// </summary>
        private void BuildSeeAlsoItems(BrariVanNavBarGroup seeAlsoNavBarGroup) {

            if (TDE.Security.IsAdministrator()) {
                #region Technicians
                _techniciansNavBarItem = BuildNavBarItem("techniciansNavBarItem", "Technicians", Resources.technician_16, TechniciansMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _techniciansNavBarItem.LinkClicked += new NavBarLinkEventHandler(techniciansNavBarItem_LinkClicked);
                _techniciansNavBarItem.Enabled = true;
                #endregion

                #region Users
                _usersNavBarItem = BuildNavBarItem("usersNavBarItem", "Users", Resources.user_16, UsersMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _usersNavBarItem.LinkClicked += new NavBarLinkEventHandler(usersNavBarItem_LinkClicked);
                _usersNavBarItem.Enabled = true;
                #endregion

                #region Priorities
                _prioritiesNavBarItem = BuildNavBarItem("prioritiesNavBarItem", "Priorities", Resources.WorkOrderPriorities_16x16, PrioritiesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _prioritiesNavBarItem.LinkClicked += new NavBarLinkEventHandler(prioritiesNavBarItem_LinkClicked);
                _prioritiesNavBarItem.Enabled = true;
                #endregion

                #region Statuses
                _statusesNavBarItem = BuildNavBarItem("statusesNavBarItem", "Statuses", Resources.WorkOrderStatuses_16x16, StatusesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _statusesNavBarItem.LinkClicked += new NavBarLinkEventHandler(statusesNavBarItem_LinkClicked);
                _statusesNavBarItem.Enabled = true;
                #endregion

                #region Work Order Schedules
                _workOrderSchedulesNavBarItem = BuildNavBarItem("workOrderSchedulesNavBarItem", "Work Order Schedules", Resources.WorkOrderSchedule_16x16, WorkOrderSchedulesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _workOrderSchedulesNavBarItem.LinkClicked += new NavBarLinkEventHandler(workOrderSchedulesNavBarItem_LinkClicked);
                // Visibility follows the ScheduledWorkOrders license, while the item is still
                // enabled; an unlicensed item is hidden but keeps its link in the group.
                _workOrderSchedulesNavBarItem.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.ScheduledWorkOrders);
                _workOrderSchedulesNavBarItem.Enabled = true;
                #endregion

                #region Work Order Templates
                _workOrderTemplatesNavBarItem = BuildNavBarItem("workOrderTemplates", "Work Order Templates", Resources.WorkOrderTemplates_16x16, WorkOrderTemplatesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _workOrderTemplatesNavBarItem.LinkClicked += new NavBarLinkEventHandler(workOrderTemplatesNavBarItem_LinkClicked);
                // Hidden unless the Templates license item is licensed.
                _workOrderTemplatesNavBarItem.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Templates);
                _workOrderTemplatesNavBarItem.Enabled = true;
                #endregion

                #region Skills Routing
                _skillRoutingPoliciesNavBarItem = BuildNavBarItem("skillsRoutingNavBarItem", "Skills Routing", Resources.SkillRoutingPolicies_16x16, SkillRoutingPoliciesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _skillRoutingPoliciesNavBarItem.LinkClicked += new NavBarLinkEventHandler(skillsRoutingNavBarItem_LinkClicked);
                _skillRoutingPoliciesNavBarItem.Enabled = true;
                #endregion

                #region Policies
                _eventPoliciesNavBarItem = BuildNavBarItem("policiesNavBarItem", "Policies", Resources.EventPolicies_16x16, EventPoliciesMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _eventPoliciesNavBarItem.LinkClicked += new NavBarLinkEventHandler(policiesNavBarItem_LinkClicked);
                _eventPoliciesNavBarItem.Enabled = true;
                #endregion

                #region SLAs
                _slasNavBarItem = BuildNavBarItem("slasNavBarItem", "SLAs", Resources.ServiceLevelAgreements_16x16, SlasMetadataId, helpDeskBrowseNavBar, seeAlsoNavBarGroup);
                _slasNavBarItem.LinkClicked += new NavBarLinkEventHandler(slasNavBarItem_LinkClicked);
                // Hidden unless the Sla license item is licensed.
                _slasNavBarItem.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Sla);
                _slasNavBarItem.Enabled = true;
                #endregion
            }

        }

        /// <summary>
        /// Creates a group with the LargeIconsText style, starting collapsed. The group is added to
        /// the control before its metadata id is set, and callers expand it as needed.
        /// </summary>
        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl) {
            BrariVanNavBarGroup newNavBarGroup = new BrariVanNavBarGroup();
            newNavBarGroup.Caption = caption;
            newNavBarGroup.Expanded = false;
            newNavBarGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
            newNavBarGroup.Name = name;

            navBarControl.Groups.Add(newNavBarGroup);

            SetMetadataId(newNavBarGroup, metadataId);

            return newNavBarGroup;
        }

        /// <summary>
        /// Icon overload; it converts the icon with ToBitmap and defers to the Image overload.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup) {
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup) {
            BrariVanNavBarItem newNavBarItem = new BrariVanNavBarItem();
            return BuildNavBarItem(newNavBarItem, caption, name, image, navBarControl, navBarGroup, metadataId);
        }

        /// <summary>
        /// Icon overload of the drop-down builder; it converts the icon with ToBitmap in the same
        /// way.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarDropDown(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup) {
            return BuildNavBarDropDown(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        private BrariVanNavBarItem BuildNavBarDropDown(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup) {
            BrariVanNavBarDropDown newNavBarItemDropDown = new BrariVanNavBarDropDown();
            return BuildNavBarItem(newNavBarItemDropDown, caption, name, image, navBarControl, navBarGroup, metadataId);
        }

        /// <summary>
        /// Shared final step for plain items and drop-downs. Note that this overload takes caption
        /// before name, the reverse of the public-facing builders. Each item starts disabled, is
        /// added to the control's Items, gets exactly one link in the given group, and then
        /// receives its metadata id.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(BrariVanNavBarItem navBarItem, string caption, string name, Image image, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup, int metadataId) {
            navBarItem.Appearance.Options.UseTextOptions = true;
            navBarItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            navBarItem.Caption = caption;
            navBarItem.Name = name;
            navBarItem.SmallImage = image;
            // Every item starts disabled; later code decides whether it becomes enabled.
            navBarItem.Enabled = false;
            navBarControl.Items.Add(navBarItem);
            navBarGroup.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(navBarItem));

            base.SetMetadataId(navBarItem, metadataId);
            return navBarItem;
        }
        #endregion

        #region Configuration Panels

        /// <summary>
        /// Looks up the administration console command by name and sets the panel to open before
        /// executing it, so the console knows which panel to show. If no command of that type is
        /// found, the click does nothing.
        /// </summary>
        private void OpenConfigPanel(string panelName) {
            BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole cmd = BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"] as BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole;
            if (cmd != null) {
                cmd.PanelToOpenName = panelName;
                cmd.Execute(null);
            }
        }

        #endregion
        #region Click Events

        /// <summary>
        /// Each task click handler executes the explorer command under the same key that
        /// SetUpCommands registered for its item.
        /// </summary>
        public void createWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["NewWorkOrder"].Execute(null);
        }

        public void newAssignmentNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["NewAssignment"].Execute(null);
        }

        private void editWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Execute(null);
        }

        private void deleteWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["DeleteWorkOrder"].Execute(null);
        }

        private void copyWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["CopyWorkOrder"].Execute(null);
        }

        private void printWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["PrintWorkOrder"].Execute(null);
        }

        private void printReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        private void emailRequestorNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["EmailRequestor"].Execute(null);
        }

        private void goToWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["GoToWorkOrder"].Execute(null);
        }

        private void assignToIncidentNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["AssignToIncident"].Execute(null);
        }

        private void promoteAssignmentNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["PromoteAssignment"].Execute(null);
        }

        private void assignTechnicanNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["AssignTechnician"].Execute(null);
        }

        private void changeWorkOrderStatusNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            _helpDeskExplorer.ExplorerCommands["ChangeWorkOrderStatus"].Execute(null);
        }

        /// <summary>
        /// These panel names must match the names that OnAdminConsoleActivated compares against.
        /// For example, the Users and Technicians links open the two panels that complete the
        /// CreateRequestor and CreateTechnician steps.
        /// </summary>
        private void usersNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("UserBaseDataConfigurationPanel");
        }
        private void workOrderSchedulesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("WorkOrderSchedulesPanel");
        }

        private void statusesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("WorkOrderStatusBaseDataPanel");
        }

        private void prioritiesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("PriorityBaseDataPanel");
        }

        private void slasNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("SLAPanel");
        }

        private void policiesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("LifeCycleBaseDataPanel");
        }

        private void techniciansNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("StaffBaseDataConfigurationPanel");
        }

        private void workOrderTemplatesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("WorkOrderTemplateBaseDataPanel");
        }

        private void skillsRoutingNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            OpenConfigPanel("SkillRoutingBaseDataPanel");
        }
        #endregion

        /// <summary>
        /// Exposes the notify drop-down's context menu, so menu entries are supplied and read from
        /// outside this bar.
        /// </summary>
        public BrariVanContextMenuStrip NotifyTechnicianDropDown {
            get { return _notifyTechnicianNavBarItem.ContextMenuStrip; }
            set { _notifyTechnicianNavBarItem.ContextMenuStrip = value; }
        }

        #region Perform Metadata
        /// <summary>
        /// Starts a batched update of the nav bar while metadata is applied; it must be paired with
        /// EndApplyMetadata so that updating ends.
        /// </summary>
        protected override void BeginApplyMetadata() {
            helpDeskBrowseNavBar.BeginUpdate();
        }

        protected override void EndApplyMetadata() {
            helpDeskBrowseNavBar.EndUpdate();
        }
        #endregion

        #region Metadata constants

        /// <summary>
        /// Metadata ids that BuildNavBarItem passes to SetMetadataId for each task item; each item
        /// has its own id.
        /// </summary>
        public const int NewIncidentMetadataId = 1585;
        public const int NewAssignmentMetadataId = 1586;
        public const int OpenMetadataId = 1587;
        public const int AssignToIncidentMetadataId = 1588;
        public const int PromoteAssignmentMetadataId = 5832;
        public const int DeleteMetadataId = 1589;
        public const int PrintMetadataId = 1590;
        public const int PrintReportMetadataId = 3883;
        public const int CopyMetadataId = 1591;
        public const int ChangeTechnicianMetadataId = 1592;
        public const int ChangeStatusMetadataId = 1673;
        public const int EmailRequestorMetadataId = 1674;
        public const int EmailTechnicianMetadataId = 1675;
        public const int GoToWorkOrderMetadataId = 6367;
        /// <summary>
        /// Metadata ids for the See Also items, used only when those items are built for
        /// administrators.
        /// </summary>
        private const int WorkOrderSchedulesMetadataId = 8406;
        private const int StatusesMetadataId = 1682;
        private const int PrioritiesMetadataId = 1681;
        private const int TechniciansMetadataId = 1677;
        private const int UsersMetadataId = 1678;
        private const int WorkOrderTemplatesMetadataId = 4861;
        private const int SkillRoutingPoliciesMetadataId = 4862;
        private const int EventPoliciesMetadataId = 1679;
        private const int SlasMetadataId = 1680;
        #endregion
    }
}
