/*
 * Shows change requests in a grid on a panel hosted by a ChangeManagementExplorer, and keeps that
 * grid in step with work-order and change-request events from the HelpDesk add-in. When TDE is
 * running, the public constructor registers each context menu item with the explorer command of
 * the same name, subscribes to module events, and sets up the grid. Each event handler refreshes
 * or removes only the affected rows where it can, then asks the explorer to revalidate command
 * state. Row and view focus changes become ChangeManagementSelectionChange events that carry the
 * selected ChangeRequestId values. Dispose removes every subscription the constructor and
 * SetUpGrid added.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Imports

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM;
    using BrariVan.Core.DataAccess;

    #endregion

    public partial class ChangeManagementBrowsePanel : BrariVanPanel
    {
        #region Fields

        /// <summary>
        /// Assigned only by the public constructor while TDE is running; every handler below
        /// dereferences it without a null check.
        /// </summary>
        private ChangeManagementExplorer _changeManagementExplorer;
        /// <summary>
        /// Fetched in SetUpGrid; it is given the grid as Data, and its Result is read as a bool
        /// after each Execute.
        /// </summary>
        private ShowRequestForChangePreviewCommand _rfcPreviewCommand;
        /// <summary>
        /// Name of the grid view that SetUpGrid selects at startup.
        /// </summary>
        private const string DefaultSystemView = "SystemAll Change RequestsGrid";

        #endregion

        #region Events

        /// <summary>
        /// Raised by NotifyGridSelectionChanged, with one id added for each selected row.
        /// </summary>
        public event EventHandler<EditableObjectSelectionChangeEventArgs> ChangeManagementSelectionChange;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the selected RFC ID.
        /// </summary>
        public int SelectedRFCId
        {
            // Returns -1 when no row is selected; otherwise the ChangeRequestId of the selected
            // row, which the cast requires to be a boxed int.
            get
            {
                DataRow row = _rfcGrid.SelectedDataRow;

                if (row != null)
                {
                    var rfcId = (int)row["ChangeRequestId"];
                    return rfcId;
                }

                return -1;
            }
        }

        public BrariVanGrid RFCGrid
        {
            get { return _rfcGrid; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Looked up in TDE.AddIns by key on every access rather than cached.
        /// </summary>
        private HelpDeskAddIn HelpDeskAddIn
        {
            get { return (HelpDeskAddIn)TDE.AddIns[HelpDeskAddIn.Key]; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the designer controls; the public constructor chains here before doing any
        /// wiring.
        /// </summary>
        protected ChangeManagementBrowsePanel()
        {
            InitializeComponent();
        }

        public ChangeManagementBrowsePanel(ChangeManagementExplorer changeManagementExplorer)
            : this()
        {
            // Outside a running TDE only the designer controls exist: no commands, subscriptions
            // or grid setup.
            if (TDE.IsRunning)
            {
                _changeManagementExplorer = changeManagementExplorer;
                // Must run after the explorer field is set, since SetUpCommands reads it.
                SetUpCommands();

                // Each subscription here has a matching removal in Dispose; add or remove them in
                // pairs.
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersUpdate += OnWOUpdate;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrderChange += OnWOChange;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersDelete += OnWODelete;
                HelpDeskAddIn.HelpDeskModule.Events.WorkOrderCopy += OnWOCopy;

                HelpDeskAddIn.ChangeManagementModule.Events.RequestForChangeCreate += OnRFCCreate;
                HelpDeskAddIn.ChangeManagementModule.Events.RequestForChangeChange += OnRFCChange;

                SetUpGrid();
            }
        }

       #endregion

        #region Initialization

        private void SetUpGrid()
        {
            // The command is found by its string key, and the cast fails if a different type is
            // registered under that key.
            _rfcPreviewCommand = (ShowRequestForChangePreviewCommand)HelpDeskAddIn.Instance.ChangeManagementModule.Commands["ShowRequestForChangePreviewCommand"];
            _rfcPreviewCommand.Data = _rfcGrid;

            _rfcGrid.Previewing += rfcGrid_Previewing;

            ((GridControl)_rfcGrid.Grid).FocusedViewChanged += OnFocusedViewChanged;

            // These settings come before InitializeGrid so that they are already in place when it
            // runs.
            RFCGrid.AllowAutoRefresh = true;
            RFCGrid.StartUpViewName = DefaultSystemView;
            RFCGrid.PreviewDelay = 250;
            _rfcGrid.InitializeGrid(TDE.Credentials);
            _rfcGrid.ActiveRenderType = RenderType.Full;
        }

        /// <summary>
        /// Each menu item is registered under the same command key that its click handler executes,
        /// so the keys here and in the handlers must stay equal.
        /// </summary>
        private void SetUpCommands()
        {
            //E-mail commands
            _changeManagementExplorer.ExplorerCommandObservers["NewRequestForChangeCommand"]
                .Add(newRFCToolStripMenuItem);

            //Open commands
            _changeManagementExplorer.ExplorerCommandObservers["OpenRequestForChangeCommand"]
                .Add(openToolStripMenuItem);

            _changeManagementExplorer.ExplorerCommandObservers["OpenRelatedWorkOrderCommand"]
                .Add(openRelatedWorkOrderToolStripMenuItem);

            _changeManagementExplorer.ExplorerCommandObservers["PrintRequestForChangeCommand"]
                .Add(printToolStripMenuItem);

            _changeManagementExplorer.ExplorerCommandObservers["SelectReport"]
                .Add(printReportToolStripMenuItem);

        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            // Pumps pending window messages before the base class binds the panel to data.
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Metadata is reapplied after every base binding pass.
            ApplyMetadata();
        }

        #endregion

        #region Disposal

        /// <summary>
        /// Unsubscribes every handler added in the constructor and SetUpGrid, then runs base
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersUpdate -= OnWOUpdate;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrderChange -= OnWOChange;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrdersDelete -= OnWODelete;
            HelpDeskAddIn.HelpDeskModule.Events.WorkOrderCopy -= OnWOCopy;

            HelpDeskAddIn.ChangeManagementModule.Events.RequestForChangeCreate -= OnRFCCreate;
            HelpDeskAddIn.ChangeManagementModule.Events.RequestForChangeChange -= OnRFCChange;

            _rfcGrid.Previewing -= rfcGrid_Previewing;
            ((GridControl)_rfcGrid.Grid).FocusedViewChanged -= OnFocusedViewChanged;

            base.Dispose();
        }

        #endregion

        #region Public Functionality

        public void RefreshData()
        {
            // Passes false; OnWODelete passes true for the same call.
            _rfcGrid.RefreshData(false);
        }

        /// <summary>
        /// Handle setting Metadata Id's to the Menu Items.
        /// </summary>
        public void ApplyMetadata()
        {
            // The host form is reached through the explorer's command bars.
            BrariVanForm form = this._changeManagementExplorer.CommandBars.ParentForm as BrariVanForm;

            // Without a BrariVanForm host, the menu items keep their designer metadata.
            if (form == null) { return; }

            form.ApplyMetadata(newRFCToolStripMenuItem, 5978);
            form.ApplyMetadata(openToolStripMenuItem, 5981);
            form.ApplyMetadata(openRelatedWorkOrderToolStripMenuItem, 5980);
            form.ApplyMetadata(printToolStripMenuItem, 523);
            form.ApplyMetadata(printReportToolStripMenuItem, 3852);
        }


        /// <summary>
        /// Given a list of work order Ids, returns the list of related change request Ids.
        /// </summary>
        /// <param name="woIds">list of wo ids.</param>
        /// <returns>list of change request Ids</returns>
        private static int[] GetRFCIdsForWOIds(IEnumerable<int> woIds)
        {
            // The query returns rows as object arrays whose first element is the change request
            // id; for work order 12 with rows [7] and [9], the result is {7, 9}. No matches give
            // an empty array.
            var idCollection = new IdCollection(woIds);
            IList ids = ChangeManagementModule.FindRequestForChangesByWorkOrderIdList(idCollection);
            return ids.Cast<object[]>().Select<object[], int>(id => Convert.ToInt32(id[0])).ToArray();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// A single changed work order is mapped to its related change requests, and only those
        /// rows are refreshed.
        /// </summary>
        private void OnWOChange(object sender, WorkOrderChangeEventArgs e)
        {
            //refresh the rfc grid.
            int[] rfcIds = GetRFCIdsForWOIds(new int[] { e.WorkOrderId });
            RFCGrid.RefreshData(rfcIds);
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnWOUpdate(object sender, MultiWorkOrderEventArgs e)
        {
            // No lookup is needed here, because rows are matched on the WOID column directly with
            // the work order ids.
            RFCGrid.RefreshData(e.WorkOrderIds.ToArray(), "WOID");
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnWOCopy(object sender, WorkOrderCopyEventArgs e)
        {
            //We need to get the Id's of the change requests associated with the wo's copied and 'refresh'(or add) only those to the RFC grid.
            int[] rfcIds = GetRFCIdsForWOIds(e.WorkOrderIds.ToArray());

            // Only the change requests linked to the copied work orders are refreshed or added.
            RFCGrid.RefreshData(rfcIds);
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnWODelete(object sender, DeleteWorkOrdersEventArgs e)
        {
            // Deleted work orders cannot be mapped to rows afterwards, so the whole grid is
            // refreshed, with true this time.
            _rfcGrid.RefreshData(true);
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnRFCCreate(object sender, RequestForChangeEventArgs e)
        {
            // Refreshing by the new id brings the created row into the grid.
            _rfcGrid.RefreshData(new int[] { e.RFC.Id });
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnRFCChange(object sender, RequestForChangeEventArgs e)
        {
            int[] ids = new int[] { e.RFC.Id };

            // Update and StateBroadcast refresh the row and Delete removes it; any other change
            // type only revalidates commands.
            if (e.EditableObjectChangeType == EditableObjectChangeType.Update || e.EditableObjectChangeType == EditableObjectChangeType.StateBroadcast)
            {
                _rfcGrid.RefreshData(ids);
            }
            else if (e.EditableObjectChangeType == EditableObjectChangeType.Delete)
            {
                // ClearSelection follows because, when the first row is the one deleted, the
                // position may not move and the selection would otherwise remain.
                _rfcGrid.DeleteRows(ids);

                //Clear the Grid Selection. Handles more complex case in which the first row is selected
                //and the currencyManager position doesn't move.
                ((ColumnView)_rfcGrid.ActiveView).ClearSelection();
            }

            _changeManagementExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void OnFocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            NotifyGridSelectionChanged();
        }

        private void OnSelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            NotifyGridSelectionChanged();
        }

        private void NotifyGridSelectionChanged()
        {
            // With no subscribers, no args are built; with an empty selection, subscribers still
            // receive args with no ids.
            if (ChangeManagementSelectionChange != null)
            {
                //Default
                EditableObjectSelectionChangeEventArgs args = new EditableObjectSelectionChangeEventArgs();

                //Add the model's id for each seleted row
                foreach (BrariVanDataRow row in _rfcGrid.SelectedDataRows)
                {
                    int sel = (int)row["ChangeRequestId"];
                    args.Add(sel);
                }

                ChangeManagementSelectionChange(this, args);
            }
        }

        private void rfcGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // The preview command decides whether the preview is handled, using the grid it was
            // given in SetUpGrid.
            _rfcPreviewCommand.Execute(this);
            e.Handled = (bool)_rfcPreviewCommand.Result;
        }

        /// <summary>
        /// Handling the keyboard commands of users on the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rfcGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is consumed even when the open command is disabled, so the grid never sees
                // it.
                e.Handled = true;
                ApplicationCommand openCommand = _changeManagementExplorer.ExplorerCommands["OpenRequestForChangeCommand"];

                if (openCommand.Enabled)
                {
                    openCommand.Execute(null);
                }
            }

            //CTRL-ALT-7
            if (e.Alt && e.Control && e.KeyValue == 55)
            {
                // Only a Yes answer resets the settings provider, passing null as its argument.
                var result = TDE.ShowDialog("Are you sure you want the reset the user preferences to defaults?",
                                            "User Preferences", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == result)
                {
                    //reset
                    var provider = new BrariVanSettingsProvider();
                    provider.Reset(null);
                }
            }
        }

        /// <summary>
        /// Handling double click on the grid rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rfcGrid_DoubleClick(object sender, EventArgs e)
        {
            // The designer also wires the Open menu item's Click to this handler, so double-click
            // and the menu share this path.
            ApplicationCommand openCommand = _changeManagementExplorer.ExplorerCommands["OpenRequestForChangeCommand"];

            if (openCommand.Enabled)
            {
                openCommand.Execute(null);
            }
        }

        private void newRFCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike double-click and Enter, the menu click handlers run their command without
            // checking Enabled.
            _changeManagementExplorer.ExplorerCommands["NewRequestForChangeCommand"].Execute(null);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _changeManagementExplorer.ExplorerCommands["PrintRequestForChangeCommand"].Execute(null);
        }

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _changeManagementExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        private void openRelatedWorkOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _changeManagementExplorer.ExplorerCommands["OpenRelatedWorkOrderCommand"].Execute(null);
        }

        #endregion

    }
}
