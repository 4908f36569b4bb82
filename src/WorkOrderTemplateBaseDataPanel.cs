/*
 * Shows work order templates in a grid whose view is filtered to WorkOrderTypeId 2, and lets the
 * user add, open or delete them through three help desk commands. Each button and its matching
 * context menu item call the same helper method, and a CommandObserver groups each command with
 * that button and menu item. PreBindPanelToData creates the commands and wires the grid events,
 * BindPanelToData sets the filter and loads the grid, and PostBindPanelToData subscribes to module
 * events so the grid refreshes after work orders change or are deleted. Those subscriptions are
 * removed when the handle is destroyed. Open and delete act only on the focused row's WOID,
 * despite their plural names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
   /// <summary>
   /// Description:
   /// 
   /// Contains the base data grid with details such as (Template Name, Brief).
   /// In addition to the grid there are buttons (Add, Edit, Delete) which allow the user to manage work order 
   /// templates.
   /// </summary>
   public partial class WorkOrderTemplateBaseDataPanel : BrariVanConfigurationPanel, IConfigurationPanel
   {
      #region Member Variables

      /// <summary>
      /// Used both for the localized title in the constructor and for the descriptor, so the panel
      /// and its descriptor show the same label.
      /// </summary>
      private const int PanelTitleMetadataId = 3197;

      /// <summary>
      /// These stay null until PreBindPanelToData runs, so the selection handlers and click
      /// handlers depend on that hook having run first.
      /// </summary>
      NewWorkOrderTemplateCommand _newWorkOrderTemplateCommand;
      OpenWorkOrderTemplateCommand _openWorkOrderCommand;
      DeleteWorkOrderTemplateCommand _deleteWorkOrderCommand;

      /// <summary>
      /// Keys the three observers by name. The keys are distinct, and each observer holds one
      /// command together with its button and menu item.
      /// </summary>
      CommandObserverCollection _commandObservers;

      #endregion Member Variables
                  
      /// <summary>
      /// Constructor.
      /// </summary>
      public WorkOrderTemplateBaseDataPanel()
      {
         // Must run first, because the menu items passed to SetMetadataId below are created inside
         // it.
         InitializeComponent();

         Name = "WorkOrderTemplateBaseDataPanel";

         _smallIcon = Resources.WorkOrderTemplates_16x16;
         _largeImage = Resources.WorkOrderTemplates_48x48;

         _helpContextId = 1072;
         _title = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetadataId);

         // The buttons get ids 3198 to 3200 in the designer code, and the menu items get the next
         // three ids here.
         SetMetadataId(addMenuItem, 3201);
         SetMetadataId(editMenuItem, 3202);
         SetMetadataId(deleteMenuItem, 3203);
      }

      #region Public Methods

      /// <summary>
      /// Gets the name of the panel.
      /// </summary>
      string BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel.Name
      {
         get
         {
            // The explicit interface member returns the control's Name, which the constructor set
            // to the same string the descriptor uses.
            return Name;
         }
      }

      /// <summary>
      /// Cancels any pending changes to the data.
      /// </summary>
      public void Cancel() { }

      /// <summary>
      /// Saves any changes to the data.
      /// </summary>
      public void Save() { }

      #endregion Public Methods

      #region Internal Methods

      /// <summary>
      /// Gets the descriptor required to create an instance of the panel.
      /// </summary>
      internal static ConfigurationPanelDescriptor GetDescriptor()
      {
         // The panel name string matches the Name set in the constructor, and the title comes from
         // the same metadata id as _title.
         return new ConfigurationPanelDescriptor(HelpDeskConfigurationPanelFactory.Instance, "WorkOrderTemplateBaseDataPanel",
                                                 PanelTitleMetadataId, Resources.WorkOrderTemplates_16x16);
      }

      #endregion Internal Methods

      #region Protected Methods

      /// <summary>
      /// PreBindPanelToData()
      /// - Perform any pre-binding actions (i.e. setting or overriding metadata values such as Metadata.ViewLayout).
      /// </summary>
      protected override void PreBindPanelToData()
      {
         // All three commands are built on the same HelpDeskModule instance.
         _newWorkOrderTemplateCommand = new NewWorkOrderTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
         _openWorkOrderCommand = new OpenWorkOrderTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
         _deleteWorkOrderCommand = new DeleteWorkOrderTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);

         _commandObservers = new CommandObserverCollection();

         CommandObserver newObserver = new CommandObserver(_newWorkOrderTemplateCommand);
         newObserver.Add(addMenuItem);
         newObserver.Add(addButton);

         CommandObserver editObserver = new CommandObserver(_openWorkOrderCommand);
         editObserver.Add(editMenuItem);
         editObserver.Add(editButton);

         CommandObserver deleteObserver = new CommandObserver(_deleteWorkOrderCommand);
         deleteObserver.Add(deleteMenuItem);
         deleteObserver.Add(deleteButton);

         _commandObservers.Add("NewWorkOrderTemplate", newObserver);
         _commandObservers.Add("OpenWorkOrder", editObserver);
         _commandObservers.Add("DeleteWorkOrder", deleteObserver);

         // Both selection events re-evaluate which commands are enabled. A double-click follows
         // the same path as Edit.
         baseDataGrid.SelectionChanged += BaseDataGridSelectionChanged;
         baseDataGrid.SelectedRowChanged += baseDataGrid_SelectedRowChanged;
         baseDataGrid.DoubleClick += ActiveView_DoubleClick;

      }

      void baseDataGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
      {
         EnableDisableCommands();
      }

      /// <summary>
      /// BindPanelToData()
      /// - Perform any databinding necessary.
      /// - This must be overridden and fully implemented in all concrete panel sub-classes unless they are abstract sub-classes.
      /// </summary>
      protected override void BindPanelToData()
      {
         // The filter is set on the active view definition before InitializeGrid, so the grid's
         // first load already excludes other work order types.
         baseDataGrid.ActiveViewDefinition.Filter = "WorkOrderTypeId = 2";
         baseDataGrid.InitializeGrid(TDE.Credentials);
      }

      /// <summary>
      /// PostBindPanelToData()
      /// - Perform any actions that need to execute after the data binding is performed.
      /// </summary>
      protected override void PostBindPanelToData()
      {
         // These are module-level events. OnHandleDestroyed removes the handlers; without that,
         // the module would keep calling this panel after its grid is gone.
         HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange += Events_WorkOrderChange;
         HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete += Events_WorkOrdersDelete;

      }

      protected override void OnHandleDestroyed(EventArgs e)
      {
         base.OnHandleDestroyed(e);

         HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -= Events_WorkOrderChange;
         HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete -= Events_WorkOrdersDelete;
      }

      void ActiveView_DoubleClick(object sender, EventArgs e)
      {
         OpenSelectedWorkOrderTemplates();
      }

      void BaseDataGridSelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         EnableDisableCommands();
      }
      
      void EnableDisableCommands()
      {
         // Open and delete are enabled only when at least one data row is selected. For example,
         // zero selected rows gives false for both. The new-template command is not changed here.
         _openWorkOrderCommand.Enabled = baseDataGrid.SelectedDataRowCount >= 1;
         _deleteWorkOrderCommand.Enabled = baseDataGrid.SelectedDataRowCount >= 1;
      }

      void Events_WorkOrdersDelete(object sender, DeleteWorkOrdersEventArgs e)
      {
         // A deletion reloads the grid through RefreshData(true), unlike change events, which
         // refresh specific WOIDs.
         baseDataGrid.RefreshData(true);
      }

      void Events_WorkOrderChange(object sender, WorkOrderChangeEventArgs e)
      {
         int[] idArray;

         // For an AssignmentTemplate, the parent's id is refreshed as well. For example, a change
         // to assignment 57 with parent 12 refreshes rows with WOID 57 and 12.
         if (e.WorkOrder is AssignmentTemplate)
         {
            idArray = new[] { e.WorkOrderId, ((AssignmentTemplate)e.WorkOrder).ParentIncidentId };
         }
         else
         {
            idArray = new[] { e.WorkOrderId };
         }

         // Rows are matched on the WOID column, which is the primary key field in the view
         // definition.
         baseDataGrid.RefreshData(idArray, "WOID");
      }
      #endregion Protected Methods

      #region Private Methods

      void addButton_Click(object sender, EventArgs e)
      {
         CreateNewTemplate();
      }

      void editButton_Click(object sender, EventArgs e)
      {
         OpenSelectedWorkOrderTemplates();
      }

      void deleteButton_Click(object sender, EventArgs e)
      {
         DeleteSelectedWorkOrderTemplates();
      }
          
      void addMenuItem_Click(object sender, EventArgs e)
      {
         CreateNewTemplate();
      }

      void editMenuItem_Click(object sender, EventArgs e)
      {
         OpenSelectedWorkOrderTemplates();
      }

      void deleteMenuItem_Click(object sender, EventArgs e)
      {
         DeleteSelectedWorkOrderTemplates();
      }

      void CreateNewTemplate()
      {
         // The command is given a null parameter, so it gets no selection data.
         _newWorkOrderTemplateCommand.Execute(null);
      }

      /// <summary>
      /// Deletes the selected work order template(s).
      /// </summary>
      void DeleteSelectedWorkOrderTemplates()
      {
         // The collection is empty when no usable row is focused, and it is passed to the command
         // unchanged.
         IdCollection selectedWorkOrderIds = GetSelectedWorkOrderTemplateIds();
         
         WorkOrderEventArgs args = new WorkOrderEventArgs("");
         args.WorkOrderIds = selectedWorkOrderIds;

         _deleteWorkOrderCommand.Execute(this, args);
      }

      /// <summary>
      /// Opens the selected work order template.
      /// </summary>
      void OpenSelectedWorkOrderTemplates()
      {
         IdCollection selectedWorkOrderIds = GetSelectedWorkOrderTemplateIds();

         WorkOrderEventArgs args = new WorkOrderEventArgs("");
         args.WorkOrderIds = selectedWorkOrderIds;

         _openWorkOrderCommand.Execute(this, args);
      }

      /// <summary>
      /// Gets the selected work order template's id.
      /// </summary>
      IdCollection GetSelectedWorkOrderTemplateIds()
      {
         // A handle of -1 or lower means there is no usable data row. In DevExpress views this
         // includes both "no focused row" and group rows, which have negative handles.
         int focusedRowHandle = -1;

         if (baseDataGrid.ActiveView.FocusedRowHandle > -1)
         {
            focusedRowHandle = baseDataGrid.ActiveView.FocusedRowHandle;
         }
         else
         {
            focusedRowHandle = -1;
         }

         int workOrderId = -1;

         if (focusedRowHandle > -1)
         {
            // GetDataRow returns the underlying DataRow, which is cast to BrariVanDataRow here.
            BrariVanDataRow focusedRow = (BrariVanDataRow)baseDataGrid.ActiveView.GetDataRow(focusedRowHandle);

            try
            {
               // If WOID is DBNull or not a boxed int, the cast throws, and the row is treated as
               // having no id.
               workOrderId = (int)focusedRow["WOID"];
            }
            catch
            {
               workOrderId = -1;
            }
         }

         // Holds at most one id, from the focused row. A WOID of -1 or below is never added.
         IdCollection ids = new IdCollection();
         if (workOrderId > -1)
         {
            ids.Add(workOrderId);
         }

         return ids;
      }
      #endregion Private Methods
   }
}
