/*
 * Shows work orders in a grid and drives help desk module commands from the grid's context menu,
 * Enter, Delete and double-click. The constructor builds the controls, with every menu item
 * hidden, and fetches the preview command. BindPanelToData then applies form metadata, registers
 * one command per name in ContextMenuCommandNames, initializes the grid and subscribes to module
 * work order events, which Dispose removes again. The host must fill ContextMenuCommandNames
 * before binding, because only BindPanelToData reads it. Module events refresh or delete the
 * affected rows, revalidate command state and, through the grid or directly, raise GridRefreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class WorkOrderGridPanel : BrariVanPanel
    {
        /// <summary>
        /// Raised from the grid's DataRefreshed handler, and also directly after rows are removed
        /// by a module delete event.
        /// </summary>
        public event EventHandler GridRefreshed;

        /// <summary>
        /// Filled by the host before binding. Every entry must be one of the five names handled in
        /// AddCommand, or binding throws NotSupportedException.
        /// </summary>
        private List<string> _contextMenuCommandNames = new List<string>();
        /// <summary>
        /// Holds only the commands registered by SetupCommands. ExecuteCommand quietly ignores any
        /// other name, so Enter, Delete and double-click do nothing for unlisted commands.
        /// </summary>
        private CommandInstanceCollection _commands = new CommandInstanceCollection();
        /// <summary>
        /// One observer per registered command, keyed by command name, each linked to that
        /// command's menu item.
        /// </summary>
        private CommandObserverCollection _observers = new CommandObserverCollection();
        /// <summary>
        /// Set only in the constructor, and only when TDE.IsRunning; otherwise it stays null.
        /// </summary>
        private ApplicationCommand _previewWorkOrderCommand;

        /// <summary>
        /// Returns the list of command names visible in the context menu
        /// </summary>
        public List<string> ContextMenuCommandNames
        {
            // Returns the live list rather than a copy, so callers add names to it directly.
            get { return _contextMenuCommandNames; }
        }


        /// <summary>
        /// A key used to bind the grid to its last saved grid and filters
        /// </summary>
        [DefaultValue("")]
        public string GridViewKey
        {
            get { return this.grid.ViewKey; }
            set { this.grid.ViewKey = value; }
        }

        /// <summary>
        /// Gets or sets whether preview is allowed in this grid
        /// </summary>
        [DefaultValue(true)]
        public bool AllowGridPreviewing
        {
            get { return this.grid.AllowPreviewing; }
            set { this.grid.AllowPreviewing = value; }
        }

        public WorkOrderGridPanel()
        {
            InitializeComponent();

            if (TDE.IsRunning)
            {
                // Points the preview command at this grid once; RefreshGridPreview runs it later.
                _previewWorkOrderCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["ShowWorkOrderPreview"];
                _previewWorkOrderCommand.Data = grid;
            }
        }

        /// <summary>
        /// A null or empty filter becomes "1 = 2", which no row matches, so the grid shows nothing
        /// instead of every row. Before the grid's handle exists, the filter is only stored and no
        /// refresh happens.
        /// </summary>
        internal void UpdateGridFilter(string filter)
        {
            if (ValueUtility.IsNotEmptyOrNullString(filter))
            {
                this.grid.ActiveViewDefinition.Filter = filter;
            }
            else
            {
                this.grid.ActiveViewDefinition.Filter = "1 = 2";
            }

            if (this.grid.IsHandleCreated)
            {
                this.grid.RefreshData(false);
            }
        }

        /// <summary>
        /// Reloads the data first, then re-runs the preview so the pane follows the reloaded rows.
        /// </summary>
        internal void RefreshGrid()
        {
            this.grid.RefreshData(true);

            RefreshGridPreview();
        }

        /// <summary>
        /// Order matters: ApplyMetadata looks up the hosting form, and SetupCommands reads
        /// ContextMenuCommandNames, so both run before the grid is initialized. The four
        /// subscriptions added here are the ones Dispose removes.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            ApplyMetadata();
            SetupCommands();

            this.grid.InitializeGrid(TDE.Credentials);

            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange += new EventHandler<WorkOrderChangeEventArgs>(OnWorkOrderChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderCopy += new EventHandler<WorkOrderCopyEventArgs>(OnWorkOrderCopy);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdate += new EventHandler<MultiWorkOrderEventArgs>(OnWorkOrdersUpdate);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete += new EventHandler<DeleteWorkOrdersEventArgs>(OnWorkOrderDelete);
        }

        private void grid_DataRefreshed(object sender, EventArgs e)
        {
            RaiseGridRefreshed();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("OpenWorkOrder");
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("DeleteWorkOrder");
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("CopyWorkOrder");
        }

        private void emailRequestorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The command receives a one-item list holding the selected work order, loaded fresh
            // from the database by GetSelectedWorkOrder. It is executed with a null argument.
            ApplicationCommand command = _commands["EmailRequestor"];

            command.ArgumentList = new List<WorkOrder>();
            command.ArgumentList.Add(GetSelectedWorkOrder());

            command.Execute(null);
        }

        private void emailTechnicianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationCommand command = _commands["NotifyTechnician"];

            command.ArgumentList = new List<WorkOrder>();
            command.ArgumentList.Add(GetSelectedWorkOrder());

            command.Execute(null);
        }

        private void grid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // A selection change revalidates the state of every registered command.
            _commands.ValidateCommandsState();
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            ExecuteCommand("OpenWorkOrder");
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the work order. Delete works only with no modifier keys, so Shift+Delete
            // or Ctrl+Delete reach the grid untouched. Handled stops the grid's own handling of
            // these keys.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                ExecuteCommand("OpenWorkOrder");
            }
            else if ((e.KeyCode == Keys.Delete) && (e.Modifiers == Keys.None))
            {
                e.Handled = true;
                ExecuteCommand("DeleteWorkOrder");
            }
        }

        private void grid_Previewing(object sender, PreviewEventArgs e)
        {
            // Reports the preview as handled whenever RefreshGridPreview returns true.
            e.Handled = RefreshGridPreview();
        }

        /// <summary>
        /// Returns true without running anything when previewing is off or the pane is hidden. For
        /// example, with AllowPreviewing false the result is true. Otherwise the command's Result,
        /// cast to bool, is returned.
        /// </summary>
        private bool RefreshGridPreview()
        {
            bool refreshed = true;

            if (this.grid.AllowPreviewing && this.grid.PreviewPaneLocation != PreviewLocation.Hidden)
            {
                _previewWorkOrderCommand.Execute(this);
                refreshed = (bool)_previewWorkOrderCommand.Result;
            }

            return refreshed;
        }

        private void OnWorkOrderCopy(object sender, WorkOrderCopyEventArgs e)
        {
            // Refreshes only the rows of the copied work orders, then revalidates command state
            // against them.
            this.grid.RefreshData(e.WorkOrderIds.ToArray());

            _commands.ValidateCommandsState();
        }

        private void OnWorkOrderDelete(object sender, DeleteWorkOrdersEventArgs e)
        {
            // The deleted rows are removed locally rather than reloaded. The selection is cleared
            // and GridRefreshed is raised here so listeners still see the change.
            this.grid.DeleteRows(e.WorkOrderIds.ToArray());
            this.grid.ActiveView.ClearSelection();
            RaiseGridRefreshed();
            _commands.ValidateCommandsState();
        }

        private void OnWorkOrderChange(object sender, WorkOrderChangeEventArgs e)
        {
            // Refreshes just the changed row, then revalidates commands so their state matches it.
            this.grid.RefreshData(e.WorkOrderId);

            _commands.ValidateCommandsState();
        }

        private void OnWorkOrdersUpdate(object sender, MultiWorkOrderEventArgs e)
        {
            this.grid.RefreshData(e.WorkOrderIds.ToArray());

            _commands.ValidateCommandsState();
        }

        private void RaiseGridRefreshed()
        {
            // The null check skips raising the event when nothing is subscribed.
            if (GridRefreshed != null)
            {
                GridRefreshed(this, EventArgs.Empty);
            }
        }

        private void SetupCommands()
        {
            // Registers each listed command, then validates state once after all are added.
            foreach (var command in ContextMenuCommandNames)
            {
                AddCommand(command);
            }

            _commands.ValidateCommandsState();
        }

        private void AddCommand(string commandName)
        {
            CommandCollection commands = HelpDeskAddIn.Instance.HelpDeskModule.Commands;

            // Maps each supported name to its menu item; any other name throws.
            switch (commandName)
            {
                case "OpenWorkOrder":
                    AddCommand(commands, "OpenWorkOrder", this.openToolStripMenuItem);
                    return;

                case "CopyWorkOrder":
                    AddCommand(commands, "CopyWorkOrder", this.copyToolStripMenuItem);
                    return;

                case "DeleteWorkOrder":
                    AddCommand(commands, "DeleteWorkOrder", this.deleteToolStripMenuItem);
                    return;

                case "EmailRequestor":
                    AddCommand(commands, "EmailRequestor", this.emailRequestorToolStripMenuItem);
                    return;

                case "NotifyTechnician":
                    AddCommand(commands, "NotifyTechnician", this.emailTechnicianToolStripMenuItem);
                    return;

                default:
                    throw new NotSupportedException(String.Format("This command is not supported: {0}", commandName));
            }
        }

        private void AddCommand(CommandCollection moduleCommands, string commandName, BrariVanToolStripMenuItem menuItem)
        {
            // Menu items start hidden in InitializeComponent, so only registered commands appear
            // in the context menu.
            menuItem.Visible = true;

            ApplicationCommand command = moduleCommands[commandName];
            // The module command gets this grid as its Data, is added to the panel's collection,
            // and is linked to its menu item through a new observer.
            command.Data = this.grid;

            _commands.Add(command);

            CommandObserver observer = new CommandObserver(command);
            observer.Add(menuItem);

            _observers.Add(commandName, observer);
        }

        private void ExecuteCommand(string commandName)
        {
            // Does nothing if the name was never registered or the command is currently disabled.
            if (_commands.ContainsKey(commandName))
            {
                ApplicationCommand command = _commands[commandName];

                if (command.Enabled)
                {
                    command.Execute(null);
                }
            }
        }

        private void ApplyMetadata()
        {
            // Skipped entirely when the panel is not hosted on a BrariVanForm.
            BrariVanForm form = FindForm() as BrariVanForm;

            if (form != null)
            {
                form.ApplyMetadata(openToolStripMenuItem, 1882);
                form.ApplyMetadata(deleteToolStripMenuItem, 526);
                form.ApplyMetadata(copyToolStripMenuItem, 525);
                form.ApplyMetadata(emailRequestorToolStripMenuItem, 1884);
                form.ApplyMetadata(emailTechnicianToolStripMenuItem, 1885);
            }
        }

        private WorkOrder GetSelectedWorkOrder()
        {
            // Expects a selected row whose WOID value is an int. Each call opens its own session.
            WorkOrder workOrder = null;

            DBSession db = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (db = db.Connect())
                {
                    BrariVanDataRow row = this.grid.SelectedDataRow;
                    int workOrderId = (int)row["WOID"];

                    workOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(db, workOrderId, false);
                }
            }
            finally
            {
                // Runs even if the lookup throws, so the session opened above is always closed.
                db.Close();
            }

            return workOrder;
        }

        /// <summary>
        /// Removing new delegate instances works because delegates with the same target and method
        /// compare equal. This removes the handlers added in BindPanelToData.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -= new EventHandler<WorkOrderChangeEventArgs>(OnWorkOrderChange);
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderCopy -= new EventHandler<WorkOrderCopyEventArgs>(OnWorkOrderCopy);
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdate -= new EventHandler<MultiWorkOrderEventArgs>(OnWorkOrdersUpdate);
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete -= new EventHandler<DeleteWorkOrdersEventArgs>(OnWorkOrderDelete);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
