/*
 * Shows help desk work orders in a grid inside the help desk explorer and keeps the grid in step
 * with work order changes raised by the help desk module. When the host application is running,
 * the public constructor does three things in order: it registers the context-menu items with the
 * explorer's commands, subscribes to the module's copy, change, update and delete events, and
 * configures the grid. The grid's view and hidden columns depend on which license items are
 * present. Each module event refreshes or removes the affected rows and then asks the explorer to
 * revalidate its commands. The panel also hosts guided-task steps: RegisterStepHandlers positions
 * a help balloon and attaches step handlers, UnregisterStepHandlers detaches them, and menu and
 * grid events swap the step texts or complete steps.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.Security;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Licensing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;


using BrariVan.Core.BOM.HelpDesk;
#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// UserControl/Panel for the browse window presented in the Work Orders explorer.
    /// </summary>
    public class WorkOrdersBrowsePanel : BrariVanPanel, IGuidedStepHost
    {
        #region Fields (4)

        /// <summary>
        /// Item names looked up in the grid view bar's menu strip by RegisterStepEvents. If a name
        /// does not match an item, the lookup yields null and that item's step handlers are simply
        /// not attached.
        /// </summary>
        private const string TopItemName = "topItem";
        private const string SystemViewsToolStripMenuItemName = "systemViewsToolStripMenuItem";
        private const string SystemOpenIncidentsViewMenuItemName = "SystemOpen Incidents";
        /// <summary>
        /// Compared with the name of the newly selected view in ViewManager_ViewChanged; a match
        /// completes the ClickGridViewMenu step.
        /// </summary>
        private const string OpenWorkOrdersViewName = "OpenWorkOrders";
        /// <summary>
        /// Grid field name of the requestor column. It is used both to find the column to reveal
        /// and to detect that the grid has been grouped by it.
        /// </summary>
        private const string RequestorFullNameFieldName = "REQUEST_FULLNAME";
        private const int PromoteAssignmentId = 5835;

        // The name of the view to show at startup.
        private const string DefaultSystemView = "SystemOpen Incidents";

        //event to predecate implicate change in grid selection
        public event EventHandler<EditableObjectSelectionChangeEventArgs> WorkOrderSelectionChange;

        /// <summary>
        /// Assigned only when the host application is running. ApplyMetadata, the key and
        /// double-click handlers and every menu Click handler dereference it.
        /// </summary>
        private HelpDeskExplorer _helpDeskExplorer;
        /// <summary>
        /// Resolved in SetUpGrid. The grid's Previewing event runs this command and reads its
        /// Result back as a bool.
        /// </summary>
        private ShowWorkOrderPreviewCommand _workOrderPreviewCommand;
        /// <summary>
        /// Cache for the LicenseFile property, filled on first access.
        /// </summary>
        private BrariVan.Core.Licensing.License _licenseFile = null;

        private System.ComponentModel.IContainer components;
        private BrariVanGrid workOrderGrid;
        private BrariVanContextMenuStrip workOrderGridContextMenuStrip;
        private BrariVanToolStripMenuItem editWorkOrderToolStripMenuItem;
        private BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private BrariVanToolStripMenuItem printToolStripMenuItem;
        private BrariVanToolStripMenuItem copyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripMenuItem newIncidentToolStripMenuItem;
        private BrariVanToolStripMenuItem assignToIncidentToolStripMenuItem;
        private BrariVanToolStripMenuItem emailRequestorToolStripMenuItem;
        private BrariVanToolStripMenuItem notifyTechnicianToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripMenuItem changeTechnicianToolStripMenuItem;
        private BrariVanToolStripMenuItem changeStatusToolStripMenuItem;
        private BrariVanToolStripMenuItem newAssignmentToolStripMenuItem;
        private BrariVanToolStripMenuItem printReportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripMenuItem promoteAssignmentToolStripMenuItem;

        #endregion Fields

        #region Properties (4)

        /// <summary>
        /// Gets the selected Work Order ID.
        /// </summary>
        /// <value>The selected work order ID.</value>
        public Int32 SelectedWorkOrderId
        {
            get
            {
                // SelectedDataRow is null when nothing is selected, which yields -1 below.
                BrariVanDataRow selectedRow = workOrderGrid.SelectedDataRow;
                if (selectedRow != null)
                {
                    // Unboxing requires WOID to hold an Int32 exactly; any other stored type
                    // throws InvalidCastException.
                    Int32 workOrderId = (Int32)selectedRow[@"WOID"];
                    return workOrderId;
                }

                // Sentinel for "no selection"; callers must check for it before using the value as
                // an id.
                return -1;
            }
        }

        /// <summary>
        /// Gets the work order grid.
        /// </summary>
        /// <value>The work order grid.</value>
        public BrariVanGrid WorkOrderGrid
        {
            get { return workOrderGrid; }
        }

        /// <summary>
        /// Gets the help desk add in.
        /// </summary>
        /// <value>The help desk add in.</value>
        private HelpDeskAddIn HelpDeskAddIn
        {
            // Looks the add-in up in the host's add-in collection by key on every access and casts
            // it. The constructor and Dispose both rely on it being registered.
            get { return (HelpDeskAddIn)TDE.AddIns[HelpDeskAddIn.Key]; }
        }

        /// <summary>
        /// Setting the drop down menu for the "notify technician" menu item.
        /// </summary>
        /// <value>The notify technician drop down.</value>
        public BrariVanContextMenuStrip NotifyTechnicianDropDown
        {
            // Write-only: replaces the drop-down of the Notify Technician item. That item has no
            // Click handler and is not registered as a command observer here, so this drop-down is
            // its only behaviour.
            set { notifyTechnicianToolStripMenuItem.DropDown = value; }
        }

        /// <summary>
        /// Gets the license file.
        /// </summary>
        /// <value>The license file.</value>
        private License LicenseFile
        {
            get 
            {
                // Loads the license on first use and reuses it afterwards. A null result is not
                // cached, so the next access asks again.
                if (_licenseFile == null)
                {
                    _licenseFile = TDE.Licensing.GetLicense();            
                }

                return _licenseFile;   
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrdersBrowsePanel"/> class.
        /// </summary>
        protected WorkOrdersBrowsePanel()
        {
            // Builds the grid, menu and designer settings first, so the controls exist before the
            // other constructor wires commands and events to them.
            InitializeComponent();
        }

        public WorkOrdersBrowsePanel(HelpDeskExplorer helpDeskExplorer)
            : this()
        {
            // When the host is not running, only the designer controls are built. No commands,
            // events or grid setup are applied and _helpDeskExplorer stays null.
            if (TDE.IsRunning)
            {
                _helpDeskExplorer = helpDeskExplorer;

                SetUpCommands();

                // These four subscriptions are removed in the parameterless Dispose. Any
                // subscription added here needs a matching removal there, or the module's events
                // keep the panel alive.
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrderChange += Events_WorkOrderChange;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrderCopy += Events_WorkOrderCopy;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersUpdate += Events_WorkOrdersUpdate;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersDelete += Events_WorkOrderDelete;

                SetUpGrid();
            }
        }
        #endregion Constructors

        #region Methods (18)

        /// <summary>
        /// Sets up the grid.
        /// </summary>
        private void SetUpGrid()
        {
            // Fetches the preview command by name from the help desk module and casts it. Giving
            // it the grid as Data lets the command work on the grid when workOrderGrid_Previewing
            // executes it.
            _workOrderPreviewCommand = (ShowWorkOrderPreviewCommand)HelpDeskAddIn.Modules[HelpDeskModule.Key].Commands["ShowWorkOrderPreview"];
            _workOrderPreviewCommand.Data = this.workOrderGrid;
            this.workOrderGrid.Previewing += workOrderGrid_Previewing;
            this.workOrderGrid.AllowAutoRefresh = true;

            // Startup view name, matching the system open-incidents view key used by the
            // guided-task menu lookups.
            WorkOrderGrid.StartUpViewName = DefaultSystemView;
            WorkOrderGrid.PreviewDelay = 250;

            // Determine which grid to show to the user
            SetGridViewsBasedOnLicensing();

            // Called only after the view key and hidden fields have been set by the licensing
            // step, so initialization starts from the licensed view.
            workOrderGrid.InitializeGrid(TDE.Credentials);
            workOrderGrid.ActiveRenderType = RenderType.HtmlReport;
        }

        /// <summary>
        /// Sets the Grid Views based on licensing
        /// </summary>
        private void SetGridViewsBasedOnLicensing()
        {
            // With the Sla item licensed, the enterprise view is used unchanged. Otherwise the
            // standard view is chosen and its SLA name and policy due date columns are hidden.
            if (LicenseFile.IsItemLicensed(LicenseItemName.Sla))
            {
                workOrderGrid.ViewKey = "WorkOrderBrowseEnterprise.WorkOrderGrid";
            }
            else
            {
                workOrderGrid.ViewKey = "WorkOrderBrowse.WorkOrderGrid";
                // Hidden fields go onto ActiveViewDefinition after ViewKey has been changed, so
                // they apply to the definition selected for that key.
                workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("slaname"));
                workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("PolicyDueDate"));
            }

            // Hidden in every licensing case.
            workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("PolicyPendingDueAlarmDate"));

            // Without the TieredTypes item, the second and third work order type columns are
            // hidden.
            if (!LicenseFile.IsItemLicensed(LicenseItemName.TieredTypes))
            {
                workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("wotype2"));
                workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("wotype3"));
            }

            if (!LicenseFile.IsItemLicensed(LicenseItemName.Attachments))
            {
                workOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(@"AttachCount"));
            }
        }

        /// <summary>
        /// Sets up commands.
        /// </summary>
        private void SetUpCommands()
        {
            // Each menu item is registered as an observer of the explorer command that its Click
            // handler executes. The designer creates all of them disabled. Edit uses OpenWorkOrder
            // through the double-click handler. Notify Technician is the one item not registered.
            _helpDeskExplorer.ExplorerCommandObservers["NewWorkOrder"].Add(newIncidentToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["NewAssignment"].Add(newAssignmentToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["OpenWorkOrder"].Add(editWorkOrderToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["DeleteWorkOrder"].Add(deleteToolStripMenuItem);

            _helpDeskExplorer.ExplorerCommandObservers["PrintWorkOrder"].Add(printToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["SelectReport"].Add(printReportToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["CopyWorkOrder"].Add(copyToolStripMenuItem);

            _helpDeskExplorer.ExplorerCommandObservers["EmailRequestor"].Add(emailRequestorToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["AssignToIncident"].Add(assignToIncidentToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["PromoteAssignment"].Add(promoteAssignmentToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["AssignTechnician"].Add(changeTechnicianToolStripMenuItem);
            _helpDeskExplorer.ExplorerCommandObservers["ChangeWorkOrderStatus"].Add(changeStatusToolStripMenuItem);
        }

        /// <summary>
        /// Clean ups before disposing of the panel.
        /// </summary>
        public void Dispose()
        {
            // Detaches everything the constructor and SetUpGrid attached before base disposal. The
            // designer's Dispose(bool) below only disposes the components container, so this
            // method is where the module subscriptions end.
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrderChange -= Events_WorkOrderChange;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrderCopy -= Events_WorkOrderCopy;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersUpdate -= Events_WorkOrdersUpdate;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersDelete -= Events_WorkOrderDelete;

            workOrderGrid.Previewing -= workOrderGrid_Previewing;
            base.Dispose();
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        public void RefreshData()
        {
            // Re-queries the whole grid, unlike the event handlers, which refresh only specific
            // ids.
            workOrderGrid.RefreshData(false);
        }

        /// <summary>
        /// Performs the duties related to pre-binding the panel to data.
        /// Pre-bind panel does not perform service calls, for that logic 
        /// use BrariVanPanel.BindPanelToData.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            // Pumps pending window messages so the UI can repaint before the data-binding work
            // that follows.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Performs the duties related to post binding the panel to datasets.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // Runs after base binding, so the metadata ids are applied to the menu items once the
            // panel is bound.
            ApplyMetadata();
        }

        /// <summary>
        /// Applies the metadata to the toolstrip items.
        /// </summary>
        public void ApplyMetadata()
        {
            // The metadata ids label the menu items. If the explorer is not hosted in an
            // BrariVanForm, the items keep their designer text.
            BrariVanForm parentForm = _helpDeskExplorer.CommandBars.ParentForm as BrariVanForm;

            if (parentForm == null)
            {
                return;
            }

            // Each call labels one menu item from a metadata id. Notify Technician is labelled
            // here even though it is not a command observer.
            parentForm.ApplyMetadata(newIncidentToolStripMenuItem, 1910);
            parentForm.ApplyMetadata(newAssignmentToolStripMenuItem, 1911);
            parentForm.ApplyMetadata(editWorkOrderToolStripMenuItem, 1882);
            parentForm.ApplyMetadata(deleteToolStripMenuItem, 526);
            parentForm.ApplyMetadata(printToolStripMenuItem, 523);
            parentForm.ApplyMetadata(printReportToolStripMenuItem, 3852);
            parentForm.ApplyMetadata(copyToolStripMenuItem, 525);
            parentForm.ApplyMetadata(assignToIncidentToolStripMenuItem, 1883);
            parentForm.ApplyMetadata(promoteAssignmentToolStripMenuItem, PromoteAssignmentId);
            parentForm.ApplyMetadata(changeTechnicianToolStripMenuItem, 1886);
            parentForm.ApplyMetadata(changeStatusToolStripMenuItem, 1887);
            parentForm.ApplyMetadata(emailRequestorToolStripMenuItem, 1884);
            parentForm.ApplyMetadata(notifyTechnicianToolStripMenuItem, 1885);
        }

        /// <summary>
        /// Handles the WorkOrderCopy event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderCopyEventArgs"/> instance containing the event data.</param>
        private void Events_WorkOrderCopy(object sender, WorkOrderCopyEventArgs e)
        {
            // Refreshes only the copied ids, then revalidates the explorer commands so menu
            // enablement matches the new rows.
            int[] workOrderIds = e.WorkOrderIds.ToArray();
            workOrderGrid.RefreshData(workOrderIds);

            _helpDeskExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the WorkOrderDelete event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.DeleteWorkOrdersEventArgs"/> instance containing the event data.</param>
        private void Events_WorkOrderDelete(object sender, DeleteWorkOrdersEventArgs e)
        {
            int[] workOrderIds = e.WorkOrderIds.ToArray();
            // Deleted rows are removed locally rather than re-queried. Clearing the selection
            // afterwards keeps commands from acting on rows that are gone.
            workOrderGrid.DeleteRows(workOrderIds);
            workOrderGrid.ActiveView.ClearSelection();

            // Refresh the parent, if it was listed.
            if (e.ParentWorkOrderIds.Count > 0)
            {
                // Parent rows are refreshed rather than deleted, because removing children can
                // change what the parent row shows.
                workOrderGrid.RefreshData(e.ParentWorkOrderIds);
            }

            // Every module-event handler ends here, so the observer menu items follow the grid's
            // new contents.
            _helpDeskExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the WorkOrderChange event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderChangeEventArgs"/> instance containing the event data.</param>
        private void Events_WorkOrderChange(object sender, WorkOrderChangeEventArgs e)
        {
            // Holds the id of the changed work order and, for an assignment, its parent incident
            // id. For example, assignment 42 under incident 7 gives [42, 7]; Edited or New
            // refreshes both rows, while Deleted removes row 42 and refreshes row 7.
            int[] workOrderIds;

            // Determine if there is a parent workorder by checking for assignment.
            if (e.WorkOrder is Assignment)
            {
                // An assignment change also refreshes its parent incident row. On delete, only
                // the assignment row is removed and the parent row is refreshed.
                workOrderIds = new int[] { e.WorkOrderId, ((Assignment)e.WorkOrder).ParentIncidentId };
            }
            else
            {
                workOrderIds = new int[] { e.WorkOrderId };
            }

            // Change types other than Edited, New and Deleted leave the grid untouched but still
            // revalidate commands.
            if (e.EditableObjectChangeType == EditableObjectChangeType.Edited ||
                e.EditableObjectChangeType == EditableObjectChangeType.New)
            {
                workOrderGrid.RefreshData(workOrderIds);
            }
            else if (e.EditableObjectChangeType == EditableObjectChangeType.Deleted)
            {
                // Only the changed work order's row is removed; the parent row, if any, is never
                // deleted here.
                workOrderGrid.DeleteRows(new int[] { e.WorkOrderId });
                workOrderGrid.ActiveView.ClearSelection();
                // True only in the assignment case, where the second entry is the parent incident
                // id.
                if (workOrderIds.Length > 1)
                {
                    workOrderGrid.RefreshData(new int[] { workOrderIds[1] });
                }
            }

            _helpDeskExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Handles the WorkOrdersUpdate event of the Events control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.TechnicianClient.AddIn.HelpDesk.MultiWorkOrderEventArgs"/> instance containing the event data.</param>
        private void Events_WorkOrdersUpdate(object sender, MultiWorkOrderEventArgs e)
        {
            // A batch update refreshes each listed row in one call and then revalidates commands
            // once.
            int[] workOrderIds = e.WorkOrderIds.ToArray();
            workOrderGrid.RefreshData(workOrderIds);

            _helpDeskExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Event raised when the selections changed events since DX doesn't bubble up the events to trigger our selectionchange.
        /// Notify the command manager that the selection has changed. This will prompt toolstrip items to re-evaluate what needs to be enabled/disabled
        /// </summary>
        /// <param name="sender">Source for the event</param>
        /// <param name="e">Event arguments</param>
        private void workOrderGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Passes grid selection changes on to subscribers of WorkOrderSelectionChange.
            NotifyGridSelectionChanged();
        }

        /// <summary>
        /// Notify Subscribers that the grid selection has changed
        /// </summary>
        private void NotifyGridSelectionChanged()
        {
            // Without subscribers the selected rows are not read at all.
            if (WorkOrderSelectionChange != null)
            {
                EditableObjectSelectionChangeEventArgs args = new EditableObjectSelectionChangeEventArgs();

                Int32 workOrderId;

                // Collects the WOID of each selected row in the grid's selection order. With an
                // empty selection the event is still raised, with no ids.
                foreach (BrariVanDataRow dataRow in workOrderGrid.SelectedDataRows)
                {
                    workOrderId = (Int32)dataRow["WOID"];
                    args.Add(workOrderId);
                }
                WorkOrderSelectionChange(this, args);
            }
        }

        #region GuidedStep methods

        /// <summary>
        /// This is the first method called 
        /// </summary>
        /// <param name="guidedStep"></param>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
            
        }

        /// <summary>
        /// second method called.  Needed for the step, like find explorer,  And Also where the the Ballloon poping up
        /// </summary>
        /// <param name="guidedStep"></param>
        /// <returns></returns>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            // Defaults for any step not matched below: no anchor control, top-left anchor and
            // beak, and zero offset.
            Control balloonLocationControl = null;
            AnchorPosition balloonPosition = AnchorPosition.TopLeft;

            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.TopLeft;

            switch (guidedStep.FullName)
            {
                // The step's Context is set to a clone of its parent task. CopyStringsFromStep
                // later reads that clone as a GuidedTask, so this assignment must happen before
                // the menu handlers registered next can fire.
                case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                    balloonLocationControl = workOrderGrid.ViewBar.MenuStrip;
                    guidedStep.Context = guidedStep.ParentTask.Clone();
                    RegisterStepEvents(guidedStep, true);
                    break;

                // These steps only place the balloon. Their texts and completion are driven by the
                // handlers registered during ClickGridViewMenu.
                case @"ViewWorkOrdersInGrid.SelectSystemViewsFromMenu":
                case @"ViewWorkOrdersInGrid.SelectOpenWorkOrdersFromMenu":
                    balloonLocationControl = workOrderGrid.ViewBar.MenuStrip;
                    break;

                // The step completes when ActiveView_EndGrouping sees the requestor column
                // grouped. The custom location handler moves the balloon near the grid's top-left,
                // and the column is revealed so the user can drag it.
                case @"ViewWorkOrdersInGrid.GroupGridByRequestor":
                    balloonLocationControl = workOrderGrid;
                    balloonPosition = AnchorPosition.TopCenter;
                    workOrderGrid.ActiveView.EndGrouping += ActiveView_EndGrouping;
                    GuidedTaskManager.Instance.CustomBalloonLocation += GroupGrid_CustomBalloonLocation;
                    EnusreRequestorColumnIsVisible(guidedStep);
                    break;
            }

            return new BalloonDescriptor(balloonLocationControl, balloonPosition, offset, beakPosition);
        }

        /// <summary>
        /// Makes the requestor column visible. If the column is already grouped, the step may be
        /// completed manually and nothing else changes. Otherwise, when the column would fall
        /// beyond the visible width, it is moved next to the left edge. If the column is not in the
        /// view, nothing changes.
        /// </summary>
        private void EnusreRequestorColumnIsVisible(GuidedStep guidedStep)
        {
             // Try to determine if the requestor col is visible.
            GridColumn requestorColumn = workOrderGrid.ActiveView.Columns[RequestorFullNameFieldName];
            if (requestorColumn != null)
            {
                if (!requestorColumn.Visible)
                {
                    // We will have to set it visible then.
                    requestorColumn.Visible = true;
                }

                // A GroupIndex of -1 means not grouped; any higher value means the grid is already
                // grouped by this column.
                if (requestorColumn.GroupIndex > -1)
                {
                    guidedStep.AllowManualCompletion = true;
                    return;
                }

                // Attempt to determine if the column is visible by seeing if it will be within the grids control width.
                // Start at zero for pixel count
                int pixelCount = 0;

                //loop through visible columns until we reach requestor column
                foreach (BrariVanGridColumn column in workOrderGrid.ActiveView.VisibleColumns)
                {
                    if (requestorColumn == column)
                    {
                        // We reached the requestor col within the visible width of the grid.
                        break;
                    }
                    // Sums the widths of the visible columns to the left of the requestor column.
                    // For example, with a grid width of 900 the limit is 800: columns of 300, 300
                    // and 250 pass it at 850, so the column is moved to visible index 1.
                    pixelCount += column.VisibleWidth;
                    if (pixelCount > workOrderGrid.Width - 100)
                    {
                        // We reached the end of the window without hitting the requestor col, so we must mark it as visible on the screen.
                        // Set the visible index to 1 (right after the indicator col).
                        requestorColumn.VisibleIndex = 1;
                        break;
                    }
                }

                // Manual completion is turned off, so the step can only be completed through the
                // grouping handler.
                guidedStep.AllowManualCompletion = false;
            }
        }

        /// <summary>
        /// this function is called when user finish one step and proceed on to a different step.  
        /// It is used to unadd the event handlers so the next step should not have any double/con-flicting event handling issue. 
        /// </summary>
        /// <param name="guidedStep"></param>
        /// <returns></returns>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            // Undoes what RegisterStepHandlers attached for the finished step. The return value
            // names the host for the next step: the parent form after grouping, otherwise null.
            switch (guidedStep.FullName)
            {
                case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                    //This event is needed on all steps that utilize the viewMenu (Quick Filter) drop down. 
                    CopyStringsFromStep("ClickGridViewMenu");
                    RegisterStepEvents(guidedStep, false);
                    break;

                case @"ViewWorkOrdersInGrid.GroupGridByRequestor":
                    workOrderGrid.ActiveView.EndGrouping -= ActiveView_EndGrouping;
                    GuidedTaskManager.Instance.CustomBalloonLocation -= GroupGrid_CustomBalloonLocation;
                    // If the form does not implement IGuidedStepHost, the cast throws. When the
                    // panel is not on a form, FindForm returns null and so does this method.
                    return (IGuidedStepHost)this.FindForm();
            }

            return null;
        }

        /// <summary>
        /// Copies the caption, description and instructions of the named step of the current task into the current step.
        /// </summary>
        /// <param name="stepName"></param>
        private void CopyStringsFromStep(string stepName)
        {
            // Reads the current step's Context as the task clone stored in RegisterStepHandlers
            // and copies the named step's caption, description and instruction ids onto the
            // current step. This changes what the balloon shows without changing the step itself.
            GuidedStep step = GuidedTaskManager.Instance.CurrentStep;
            if (step != null)
            {
                GuidedTask task = (GuidedTask)GuidedTaskManager.Instance.CurrentStep.Context;
                if (task != null)
                {
                    step.CaptionMetadataId = task.Steps[stepName].CaptionMetadataId;
                    step.DescriptionMetadataId = task.Steps[stepName].DescriptionMetadataId;
                    step.InstructionsMetadataId = task.Steps[stepName].InstructionsMetadataId;
                }
            }
        }

        /// <summary>
        /// Register event handlers here.  
        /// Once the event is triggered, user may proceed to the next step.
        /// </summary>
        /// <param name="guidedStep"></param>
        /// <param name="register"></param>
        private void RegisterStepEvents(GuidedStep guidedStep, bool register)
        {
            switch (guidedStep.FullName)
            {
                case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                    // Walks the menu path from the top item to system views to the open-incidents
                    // view item. Each level is looked up by name and is null when absent, and
                    // every deeper lookup is skipped after a miss.
                    ToolStripMenuItem topMenuItem = (ToolStripMenuItem)workOrderGrid.ViewBar.MenuStrip.Items[TopItemName];
                    ToolStripMenuItem systemViewsMenuItem = null;
                    ToolStripMenuItem openWorkOrdersViewMenuItem = null;
                    if (topMenuItem != null)
                    {
                        // Get the current view "menu" item.  This should be the guts of the dropdown list for quick filter views.
                        systemViewsMenuItem = (ToolStripMenuItem)topMenuItem.DropDownItems[SystemViewsToolStripMenuItemName];

                        // This is the actual system views "menu" item.
                        if (systemViewsMenuItem != null)
                        {
                            // This is the actual "open incidents" menu item.
                            openWorkOrdersViewMenuItem = (ToolStripMenuItem)systemViewsMenuItem.DropDownItems["SystemOpen Incidents"];
                        }
                    }

                    // Both branches resolve the menu items afresh, so detaching reaches the items
                    // present at the time of the call.
                    if (register)
                    {
                        if (topMenuItem != null)
                        {
                            topMenuItem.DropDownOpened += currentViewMenuItem_DropDownOpened;
                            topMenuItem.DropDownClosed += currentViewMenuItem_DropDownClosed;
                        }
                        if (systemViewsMenuItem != null)
                        {
                            systemViewsMenuItem.DropDownOpened += systemViewMenuItem_DropDownOpened;
                            systemViewsMenuItem.DropDownClosed += systemViewMenuItem_DropDownClosed;
                        }
                        if (openWorkOrdersViewMenuItem != null)
                        {
                            openWorkOrdersViewMenuItem.Click += openWorkOrdersViewMenuItem_Click;
                        }
                        // The view-change and explorer-change handlers are attached even when none
                        // of the menu items were found.
                        workOrderGrid.ViewBar.ViewManager.ViewChanged += ViewManager_ViewChanged;
                        TDE.BeforeActiveExplorerChanged += TDE_BeforeActiveExplorerChanged;
                    }
                    else
                    {
                        if (topMenuItem != null)
                        {
                            topMenuItem.DropDownOpened -= currentViewMenuItem_DropDownOpened;
                            topMenuItem.DropDownClosed -= currentViewMenuItem_DropDownClosed;
                        }
                        if (systemViewsMenuItem != null)
                        {
                            systemViewsMenuItem.DropDownOpened -= systemViewMenuItem_DropDownOpened;
                            systemViewsMenuItem.DropDownClosed -= systemViewMenuItem_DropDownClosed;
                        }
                        if (openWorkOrdersViewMenuItem != null)
                        {
                            openWorkOrdersViewMenuItem.Click -= openWorkOrdersViewMenuItem_Click;
                        }
                        workOrderGrid.ViewBar.ViewManager.ViewChanged -= ViewManager_ViewChanged;
                        TDE.BeforeActiveExplorerChanged -= TDE_BeforeActiveExplorerChanged;
                    }
                    break;
            }
        }

        private void TDE_BeforeActiveExplorerChanged(object sender, ExplorerEventArgs e)
        {
            // Reacts only to explorer switches within the panel's own form. During
            // ClickGridViewMenu, switching to an explorer from a different module cancels the
            // whole task.
            if (GuidedTaskManager.Instance.CurrentStep != null && e.Explorer.ParentForm == this.FindForm())
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        if (e.Explorer.Module.Name != "BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModule")
                        {
                            GuidedTaskManager.Instance.CancelCurrentTask();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// View menu, When user changed bindinging for view - system or user, we give user chance to complete one part of the Task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentViewMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the view menu shows the SelectSystemViewsFromMenu texts on the current step,
            // and closing it restores the ClickGridViewMenu texts. Together with the handlers
            // below, this walks the user through the menu while the current step stays
            // ClickGridViewMenu.
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        CopyStringsFromStep("SelectSystemViewsFromMenu");
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the first step's texts when the user backs out of the view menu.
        /// </summary>
        private void currentViewMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        CopyStringsFromStep("ClickGridViewMenu");
                        break;
                }
            }
        }

        /// <summary>
        /// Opening the system views submenu shows the texts for choosing the open-incidents view.
        /// </summary>
        private void systemViewMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        CopyStringsFromStep("SelectOpenWorkOrdersFromMenu");
                        break;
                }
            }
        }

        /// <summary>
        /// Closing the submenu steps back to the system-views texts.
        /// </summary>
        private void systemViewMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        CopyStringsFromStep("SelectSystemViewsFromMenu");
                        break;
                }
            }
        }

        private void openWorkOrdersViewMenuItem_Click(object sender, EventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        // Completes the current step three times in a row, so a single click on
                        // the open-incidents item advances the task by three steps.
                        GuidedTaskManager.Instance.CompleteCurrentStep();
                        GuidedTaskManager.Instance.CompleteCurrentStep();
                        GuidedTaskManager.Instance.CompleteCurrentStep();
                        break;
                }
            }
        }

        private void ActiveView_EndGrouping(object sender, EventArgs e)
        {
            // Runs after any grouping change and completes the step at most once per call, as soon
            // as the requestor field appears among the grouped columns.
            foreach (GridColumn column in workOrderGrid.ActiveView.GroupedColumns)
            {
                if (column.FieldName == RequestorFullNameFieldName)
                {
                    GuidedTaskManager.Instance.CompleteCurrentStep();
                    return;
                }
            }
        }

        private void ViewManager_ViewChanged(object sender, ViewEventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case @"ViewWorkOrdersInGrid.ClickGridViewMenu":
                        // Choosing the OpenWorkOrders view by any route completes the step.
                        // Choosing any other view resets the displayed texts to the first step.
                        if (e.View.Name == OpenWorkOrdersViewName)
                        {
                            GuidedTaskManager.Instance.CompleteCurrentStep();
                        }
                        else
                        {
                            CopyStringsFromStep("ClickGridViewMenu");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the CustomBalloonLocation event of the GroupGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CustomBalloonLocationEventArgs"/> instance containing the event data.</param>
        private void GroupGrid_CustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e)
        {
            // Left and Top are the grid's position in its parent but are used here as client
            // offsets. Docked to fill at (0, 0), the anchor becomes client point (5, 40) converted
            // to screen coordinates. Setting Handled keeps the manager from placing the balloon
            // itself.
            e.AnchorPoint = workOrderGrid.PointToScreen(new Point(workOrderGrid.Left + 5, workOrderGrid.Top + 40));
            e.Handled = true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Previewing event of the workOrderGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.WinForms.PreviewEventArgs"/> instance containing the event data.</param>
        private void workOrderGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // The command receives the panel as its argument. Its Result must be a boxed bool, or
            // the cast throws, and that value decides whether the grid's own preview is
            // suppressed.
            _workOrderPreviewCommand.Execute(this);
            e.Handled = (bool)_workOrderPreviewCommand.Result;
        }

        /// <summary>
        /// Handles the KeyDown event of the workOrderGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void workOrderGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is always consumed, even when the OpenWorkOrder command is disabled and
            // nothing opens.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;

                // Attempt to open the selected incident.
                // This will ensure the workorder can actually be opened.
                if (_helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Enabled)
                {
                    _helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Execute();
                }
            }

            // Ctrl+Alt+7 on the main keyboard row asks for confirmation, then resets the stored
            // user settings through a new settings provider.
            if (e.Alt && e.Control && e.KeyValue == (int)Keys.D7)
            {
                DialogResult dialogResult = TDE.ShowDialog("Are you sure you want the reset the user preferences to defaults?", "User Preferences", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    BrariVanSettingsProvider settingsProvider = new BrariVanSettingsProvider();
                    settingsProvider.Reset(null);
                }
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the workOrderGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void workOrderGrid_DoubleClick(object sender, EventArgs e)
        {
            // Attempt to open the selected incident.
            // This will ensure the workorder can actually be opened.
            if (_helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Enabled)
            {
                // The designer also wires this handler to the Open menu item's Click, so the
                // double-click, the Enter key and the menu all go through the same enabled check.
                _helpDeskExplorer.ExplorerCommands["OpenWorkOrder"].Execute();
            }
        }

        #endregion

        #region Context Menu Handlers

        /// <summary>
        /// Handles the Click event of the newIncidentToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void newIncidentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu handler runs the explorer command that its item observes. The names differ
            // from the item text in places, for example New Incident runs NewWorkOrder.
            _helpDeskExplorer.ExplorerCommands["NewWorkOrder"].Execute();
        }

        private void newAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["NewAssignment"].Execute();
        }

        /// <summary>
        /// Handles the Click event of the deleteToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["DeleteWorkOrder"].Execute();
        }

        /// <summary>
        /// Handles the Click event of the printToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["PrintWorkOrder"].Execute();
        }

        /// <summary>
        /// Handles the Click event of the copyToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["CopyWorkOrder"].Execute();
        }

        private void assignToIncidentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["AssignToIncident"].Execute();
        }

        private void promoteAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["PromoteAssignment"].Execute();
        }

        private void emailRequestorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _helpDeskExplorer.ExplorerCommands["EmailRequestor"].Execute();
        }

        private void changeTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Change Technician runs the AssignTechnician command.
            _helpDeskExplorer.ExplorerCommands["AssignTechnician"].Execute();
        }

        private void changeStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Change Status runs the ChangeWorkOrderStatus command.
            _helpDeskExplorer.ExplorerCommands["ChangeWorkOrderStatus"].Execute();
        }

        /// <summary>
        /// Handles the Click event of the printReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Print Report runs the SelectReport command, separate from PrintWorkOrder used by
            // Print.
            _helpDeskExplorer.ExplorerCommands["SelectReport"].Execute();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's components container; the event subscriptions are
            // removed in the parameterless Dispose.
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
            this.components = new System.ComponentModel.Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            FieldObject fieldObject2 = new FieldObject();
            FieldObject fieldObject3 = new FieldObject();
            FieldObject fieldObject4 = new FieldObject();
            FieldObject fieldObject5 = new FieldObject();
            FieldObject fieldObject6 = new FieldObject();
            FieldObject fieldObject7 = new FieldObject();
            FieldObject fieldObject8 = new FieldObject();
            FieldObject fieldObject9 = new FieldObject();
            FieldObject fieldObject10 = new FieldObject();
            FieldObject fieldObject11 = new FieldObject();
            FieldObject fieldObject12 = new FieldObject();
            FieldObject fieldObject13 = new FieldObject();
            FieldObject fieldObject14 = new FieldObject();
            FieldObject fieldObject15 = new FieldObject();
            FieldObject fieldObject16 = new FieldObject();
            FieldObject fieldObject17 = new FieldObject();
            FieldObject fieldObject18 = new FieldObject();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer9 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer10 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer11 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer12 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer13 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer14 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer15 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer16 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            this.newIncidentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.newAssignmentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.editWorkOrderToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printReportToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.copyToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.assignToIncidentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.promoteAssignmentToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.changeTechnicianToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.changeStatusToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.emailRequestorToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.notifyTechnicianToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.workOrderGrid = new BrariVanGrid();
            this.workOrderGridContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.workOrderGridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // newIncidentToolStripMenuItem
            // 
            this.newIncidentToolStripMenuItem.Enabled = false;
            this.newIncidentToolStripMenuItem.Image = Properties.Resources.NewIncident;
            this.newIncidentToolStripMenuItem.Name = "newIncidentToolStripMenuItem";
            this.newIncidentToolStripMenuItem.Size = new Size(173, 22);
            this.newIncidentToolStripMenuItem.Text = "New Incident";
            this.newIncidentToolStripMenuItem.Click += new EventHandler(this.newIncidentToolStripMenuItem_Click);
            // 
            // newAssignmentToolStripMenuItem
            // 
            this.newAssignmentToolStripMenuItem.Enabled = false;
            this.newAssignmentToolStripMenuItem.Image = Properties.Resources.AddAssignment;
            this.newAssignmentToolStripMenuItem.Name = "newAssignmentToolStripMenuItem";
            this.newAssignmentToolStripMenuItem.Size = new Size(173, 22);
            this.newAssignmentToolStripMenuItem.Text = "New Assignment";
            this.newAssignmentToolStripMenuItem.Click += new EventHandler(this.newAssignmentToolStripMenuItem_Click);
            // 
            // editWorkOrderToolStripMenuItem
            // 
            this.editWorkOrderToolStripMenuItem.Enabled = false;
            this.editWorkOrderToolStripMenuItem.Image = Properties.Resources.Open_16x16;
            this.editWorkOrderToolStripMenuItem.Name = "editWorkOrderToolStripMenuItem";
            this.editWorkOrderToolStripMenuItem.Size = new Size(173, 22);
            this.editWorkOrderToolStripMenuItem.Text = "Open";
            this.editWorkOrderToolStripMenuItem.Click += new EventHandler(this.workOrderGrid_DoubleClick);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Image = Properties.Resources.delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(173, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = Properties.Resources.Printer;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new Size(173, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Enabled = false;
            this.printReportToolStripMenuItem.Image = Properties.Resources.printerreport_16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new Size(173, 22);
            this.printReportToolStripMenuItem.Text = "Print Report...";
            this.printReportToolStripMenuItem.Click += new EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Image = Properties.Resources.workorder_copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(173, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // assignToIncidentToolStripMenuItem
            // 
            this.assignToIncidentToolStripMenuItem.Enabled = false;
            this.assignToIncidentToolStripMenuItem.Image = Properties.Resources.assigntoincident_16_16x16;
            this.assignToIncidentToolStripMenuItem.Name = "assignToIncidentToolStripMenuItem";
            this.assignToIncidentToolStripMenuItem.Size = new Size(173, 22);
            this.assignToIncidentToolStripMenuItem.Text = "Assign To Incident";
            this.assignToIncidentToolStripMenuItem.Click += new EventHandler(this.assignToIncidentToolStripMenuItem_Click);
            // 
            // promoteAssignmentToolStripMenuItem
            // 
            this.promoteAssignmentToolStripMenuItem.Enabled = false;
            this.promoteAssignmentToolStripMenuItem.Image = Properties.Resources.PromoteAssignment_16x16;
            this.promoteAssignmentToolStripMenuItem.Name = "promoteAssignmentToolStripMenuItem";
            this.promoteAssignmentToolStripMenuItem.Size = new Size(173, 22);
            this.promoteAssignmentToolStripMenuItem.Text = "Promote Assignment";
            this.promoteAssignmentToolStripMenuItem.Click += new EventHandler(this.promoteAssignmentToolStripMenuItem_Click);
            // 
            // changeTechnicianToolStripMenuItem
            // 
            this.changeTechnicianToolStripMenuItem.Enabled = false;
            this.changeTechnicianToolStripMenuItem.Image = Properties.Resources.changetechnician_16_16x16;
            this.changeTechnicianToolStripMenuItem.Name = "changeTechnicianToolStripMenuItem";
            this.changeTechnicianToolStripMenuItem.Size = new Size(173, 22);
            this.changeTechnicianToolStripMenuItem.Text = "Change Technician";
            this.changeTechnicianToolStripMenuItem.Click += new EventHandler(this.changeTechnicianToolStripMenuItem_Click);
            // 
            // changeStatusToolStripMenuItem
            // 
            this.changeStatusToolStripMenuItem.Enabled = false;
            this.changeStatusToolStripMenuItem.Image = Properties.Resources.changestatus_16_16x16;
            this.changeStatusToolStripMenuItem.Name = "changeStatusToolStripMenuItem";
            this.changeStatusToolStripMenuItem.Size = new Size(173, 22);
            this.changeStatusToolStripMenuItem.Text = "Change Status";
            this.changeStatusToolStripMenuItem.Click += new EventHandler(this.changeStatusToolStripMenuItem_Click);
            // 
            // emailRequestorToolStripMenuItem
            // 
            this.emailRequestorToolStripMenuItem.Enabled = false;
            this.emailRequestorToolStripMenuItem.Image = Properties.Resources.emailuser_16x16;
            this.emailRequestorToolStripMenuItem.Name = "emailRequestorToolStripMenuItem";
            this.emailRequestorToolStripMenuItem.Size = new Size(173, 22);
            this.emailRequestorToolStripMenuItem.Text = "Email Requestor";
            this.emailRequestorToolStripMenuItem.Click += new EventHandler(this.emailRequestorToolStripMenuItem_Click);
            // 
            // notifyTechnicianToolStripMenuItem
            // 
            this.notifyTechnicianToolStripMenuItem.Image = Properties.Resources.emailtechnician_16_16x16;
            this.notifyTechnicianToolStripMenuItem.Name = "notifyTechnicianToolStripMenuItem";
            this.notifyTechnicianToolStripMenuItem.Size = new Size(173, 22);
            this.notifyTechnicianToolStripMenuItem.Text = "Notify Technician";
            // 
            // workOrderGrid
            // 
            this.workOrderGrid.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.workOrderGrid.ContextMenuStrip = this.workOrderGridContextMenuStrip;
            this.workOrderGrid.Dock = DockStyle.Fill;
            this.workOrderGrid.Location = new Point(0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.workOrderGrid.MetadataIds.Add(metadataContainer1);
            this.workOrderGrid.Name = "workOrderGrid";
            this.workOrderGrid.Renderer.Source = null;
            this.workOrderGrid.SaveSettings = true;
            this.workOrderGrid.ShowIndicator = false;
            this.workOrderGrid.ShowStatus = true;
            this.workOrderGrid.Size = new Size(900, 700);
            this.workOrderGrid.TabIndex = 0;
            fieldObject1.FieldName = "PermitModify";
            fieldObject2.FieldName = "PermitDelete";
            fieldObject3.FieldName = "PolicyComponentId";
            fieldObject4.FieldName = "WorkOrderTypeId";
            fieldObject5.FieldName = "WorkOrderStatusId";
            fieldObject6.FieldName = "STATUS";
            fieldObject7.FieldName = "USERID";
            fieldObject8.FieldName = "AssetTypeId";
            fieldObject9.FieldName = "WorkOrderSystemStatusId";
            fieldObject10.FieldName = "REQUEST";
            fieldObject11.FieldName = "GUIDO";
            fieldObject12.FieldName = "WORKSTAT_NAME";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            viewDefinition1.HiddenFields.Add(fieldObject4);
            viewDefinition1.HiddenFields.Add(fieldObject5);
            viewDefinition1.HiddenFields.Add(fieldObject6);
            viewDefinition1.HiddenFields.Add(fieldObject7);
            viewDefinition1.HiddenFields.Add(fieldObject8);
            viewDefinition1.HiddenFields.Add(fieldObject9);
            viewDefinition1.HiddenFields.Add(fieldObject10);
            viewDefinition1.HiddenFields.Add(fieldObject11);
            viewDefinition1.HiddenFields.Add(fieldObject12);
            viewDefinition1.HideKeyFields = false;
            fieldObject13.FieldName = "WOID";
            fieldObject13.IsPrimaryKey = true;
            fieldObject14.FieldName = "PermitDelete";
            fieldObject15.FieldName = "PermitModify";
            fieldObject16.FieldName = "WO_NUM";
            fieldObject17.FieldName = "WorkOrderTypeId";
            fieldObject18.FieldName = "WorkOrderSystemStatusId";
            viewDefinition1.KeyFields.Add(fieldObject13);
            viewDefinition1.KeyFields.Add(fieldObject14);
            viewDefinition1.KeyFields.Add(fieldObject15);
            viewDefinition1.KeyFields.Add(fieldObject16);
            viewDefinition1.KeyFields.Add(fieldObject17);
            viewDefinition1.KeyFields.Add(fieldObject18);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "z$vTASKS_BROWSE";
            this.workOrderGrid.ViewDefinitions.Add(viewDefinition1);
            this.workOrderGrid.ViewKey = "WorkOrderBrowse.WorkOrderGrid";
            this.workOrderGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.workOrderGrid_SelectionChanged);
            this.workOrderGrid.DoubleClick += new EventHandler(this.workOrderGrid_DoubleClick);
            this.workOrderGrid.KeyDown += new KeyEventHandler(this.workOrderGrid_KeyDown);
            this.workOrderGrid.ConsolidateMetadataIds();
            // 
            // workOrderGridContextMenuStrip
            // 
            this.workOrderGridContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.newIncidentToolStripMenuItem,
            this.newAssignmentToolStripMenuItem,
            this.editWorkOrderToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printReportToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripSeparator3,
            this.assignToIncidentToolStripMenuItem,
            this.promoteAssignmentToolStripMenuItem,
            this.toolStripSeparator1,
            this.changeTechnicianToolStripMenuItem,
            this.changeStatusToolStripMenuItem,
            this.toolStripSeparator2,
            this.emailRequestorToolStripMenuItem,
            this.notifyTechnicianToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.newIncidentToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.newAssignmentToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.editWorkOrderToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.printToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = this.printReportToolStripMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = this.copyToolStripMenuItem;
            metadataLinkableContainer9.ComponentName = null;
            metadataLinkableContainer9.Id = -1;
            metadataLinkableContainer9.ThisComponent = this.assignToIncidentToolStripMenuItem;
            metadataLinkableContainer10.ComponentName = null;
            metadataLinkableContainer10.Id = -1;
            metadataLinkableContainer10.ThisComponent = this.promoteAssignmentToolStripMenuItem;
            metadataLinkableContainer11.ComponentName = null;
            metadataLinkableContainer11.Id = -1;
            metadataLinkableContainer11.ThisComponent = this.changeTechnicianToolStripMenuItem;
            metadataLinkableContainer12.ComponentName = null;
            metadataLinkableContainer12.Id = -1;
            metadataLinkableContainer12.ThisComponent = this.changeStatusToolStripMenuItem;
            metadataLinkableContainer13.ComponentName = null;
            metadataLinkableContainer13.Id = -1;
            metadataLinkableContainer13.ThisComponent = this.emailRequestorToolStripMenuItem;
            metadataLinkableContainer14.ComponentName = null;
            metadataLinkableContainer14.Id = -1;
            metadataLinkableContainer14.ThisComponent = this.notifyTechnicianToolStripMenuItem;
            metadataLinkableContainer15.ComponentName = null;
            metadataLinkableContainer15.Id = -1;
            metadataLinkableContainer15.ThisComponent = null;
            metadataLinkableContainer16.ComponentName = null;
            metadataLinkableContainer16.Id = -1;
            metadataLinkableContainer16.ThisComponent = null;
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer9);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer10);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer11);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer12);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer13);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer14);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer15);
            this.workOrderGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer16);
            this.workOrderGridContextMenuStrip.Name = "workOrderGridContextMenuStrip";
            this.workOrderGridContextMenuStrip.Size = new Size(174, 330);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(170, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(170, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(170, 6);
            // 
            // WorkOrdersBrowsePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.workOrderGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.workOrderGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.MinimumSize = new Size(50, 50);
            this.Name = "WorkOrdersBrowsePanel";
            this.Size = new Size(900, 700);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.workOrderGrid)).LoadComponentSettings();
            this.workOrderGridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion Methods
}
