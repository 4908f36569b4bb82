/*
 * Shows a modal picker of work-order templates read from the vWorkOrderTemplate view, filtered to
 * WorkOrderTypeId = 2 and, on request, to rows without assignments. Accepting or double-clicking a
 * row loads that template through the help desk service, exposes it as Template and closes with
 * OK. BindFormToData sets the grid filter before the grid loads. PostBindFormToData then enables
 * the accept button and subscribes to module work-order events that refresh the grid. OnFormClosed
 * removes those subscriptions. The title and instructions come from localized labels chosen by
 * metadata id, where -1 means the default title or an empty instructions label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class ApplyTemplateDialog : BrariVanDialog
    {
        /// <summary>
        /// Shared by the grid's primary-key field in InitializeComponent and the SelectedValue
        /// lookup, so the two always name the same column.
        /// </summary>
        private const string WorkOrderIdColumnName="WOID";
        private const int DefaultDialogTitleMetadataId = 1442;
        private const int DefaultInstructionsMetadataId = 1443;

        private int _dialogTitleMetadataId = ApplyTemplateDialog.DefaultDialogTitleMetadataId;
        private int _instructionsMetadataId = ApplyTemplateDialog.DefaultInstructionsMetadataId;

        private IncidentTemplate _template;
        /// <summary>
        /// Read only when BindFormToData builds the filter, so it must be set before the form binds
        /// to take effect.
        /// </summary>
        private Boolean _hideTemplatesWithAssignments = false;

        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel instructionsLabel;
        private BrariVanGrid templateGrid;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanButton newTemplateButton;

        [Browsable(false)]
        public int DialogTitleMetadataId
        {
            get { return _dialogTitleMetadataId; }
            set { _dialogTitleMetadataId = value; }
        }

        [Browsable(false)]
        public int InstructionsMetadataId
        {
            get { return _instructionsMetadataId; }
            set { _instructionsMetadataId = value; }
        }

        [Browsable(false)]
        public Boolean HideTemplatesWithAssignments
        {
            get { return _hideTemplatesWithAssignments; }
            set { _hideTemplatesWithAssignments = value; }
        }

        /// <summary>
        /// Stays null until a selection succeeds, so callers should read it only after the dialog
        /// returns OK.
        /// </summary>
        public IncidentTemplate Template
        {
            get { return _template; }
            private set { _template = value; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get
            {
                return HelpDeskModuleErrorCode.CloseApplyTemplate;
            }
        }

        public ApplyTemplateDialog()
        {
            InitializeComponent();

            HelpContextId = 1072;
        }
     
        private void SelectTemplateAndClose()
        {
            // Double-click reaches here without pressing the button, so the button's enabled state
            // and an active data row are checked again.
            if (dialogButtonBar1.AcceptButton.Enabled && templateGrid.IsDataRowActive == true)
            {
                // Opened before the try so the finally block can close it on both success and
                // failure.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

                int workOrderId;

                try
                {
                    // Any failure from here on, including this cast, is rethrown wrapped with the
                    // SelectTemplate error code, and DialogResult is then left unset.
                    workOrderId = (int)templateGrid.SelectedValue(WorkOrderIdColumnName);

                    using (dbSession = dbSession.Connect())
                    {
                        Template = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIncidentTemplate(dbSession, workOrderId);
                    }

                    // Setting DialogResult on a modal form closes it.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                catch (Exception e)
                { throw new ApplicationErrorException(e, HelpDeskModuleErrorCode.SelectTemplate); }

                finally
                { dbSession.Close(); }
            }
        }

        /////////////////////////////////////
        // Overriden Methods
        /////////////////////////////////////

        protected override void BindFormToData()
        {
            // The filter must be in place before InitializeGrid loads rows, or the unfiltered view
            // would be shown.
            templateGrid.ActiveViewDefinition.Filter = this.GetFilterString(); 
            templateGrid.InitializeGrid(TDE.Credentials);          
        }

        protected override void PostApplyMetadata()
        { 
            base.PostApplyMetadata();

            // A title id of -1 falls back to the default title id, whereas an instructions id of
            // -1 blanks the label instead.
            Text = base.Localizer.GetLabelLocalized(DialogTitleMetadataId == -1 ? DefaultDialogTitleMetadataId : DialogTitleMetadataId);
            instructionsLabel.Text = InstructionsMetadataId == -1 ? string.Empty : base.Localizer.GetLabelLocalized(InstructionsMetadataId);
        }

        private string GetFilterString()
        {
            // With HideTemplatesWithAssignments true this yields "WorkOrderTypeId = 2 AND
            // HasAssignments = 0"; both columns are among the grid's key fields.
            string filter = "WorkOrderTypeId = 2";

            if(HideTemplatesWithAssignments)
            {
                filter += " AND HasAssignments = 0";
            }
 
            return filter;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // A new delegate over the same target and method compares equal, so this removes the
            // handler added in PostBindFormToData and stops the module event from reaching a
            // closed dialog.
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -= new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete -= new EventHandler<DeleteWorkOrdersEventArgs>(Events_WorkOrdersDelete);
        }

        protected override void PostBindFormToData()
        {
            EnableDisableAcceptButton();

            // Subscribed only after binding, so any refresh happens on an initialized grid.
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange += new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete += new EventHandler<DeleteWorkOrdersEventArgs>(Events_WorkOrdersDelete);
        }

        private void Events_WorkOrdersDelete(object sender, DeleteWorkOrdersEventArgs e)
        {
            // Refreshes on any deletion, whichever work orders were removed.
            templateGrid.RefreshData(true);
        }

        private void Events_WorkOrderChange(object sender, WorkOrderChangeEventArgs e)
        {
            UpdateTemplateGrid(e.WorkOrder);
        }

        private void UpdateTemplateGrid(WorkOrder workOrder)
        {
            // Changes to ordinary work orders are ignored; only template changes reload the grid.
            if (workOrder is WorkOrderTemplate)
            {
                templateGrid.RefreshData(true);
            }
        }

        /////////////////////////////////////
        // Dialog Button Bar Events
        /////////////////////////////////////
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            this.SelectTemplateAndClose();
        }

        
        void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        /////////////////////////////////////////////
        // Template Grid Event Handlers
        ////////////////////////////////////////////

        private void templateGrid_DoubleClick(object sender, EventArgs e)
        {
            this.SelectTemplateAndClose();
        }

        private void templateGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            EnableDisableAcceptButton();
        }
        
        private void EnableDisableAcceptButton()
        {
            // Runs after binding and on each row change, so Accept is usable only while a data row
            // is active.
            dialogButtonBar1.AcceptButton.Enabled = templateGrid.IsDataRowActive;
        }

        private void newTemplateButton_Click(object sender, EventArgs e)
        {
            NewWorkOrderTemplateCommand newTemplateCommand = new NewWorkOrderTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
            
            // Passes an empty argument list before running the command against the active window.
            newTemplateCommand.ArgumentList = new List<WorkOrderTemplate>();
            newTemplateCommand.Execute(TDE.ActiveWindow);
        }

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
            this.components = new System.ComponentModel.Container();
            MetadataContainer internalMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer internalMenuStripLinkableMetadata = new MetadataLinkableContainer();
            ViewDefinition templateViewDefinition = new ViewDefinition();
            FieldObject templateNameField = new FieldObject();
            FieldObject typeField = new FieldObject();
            FieldObject workOrderType2Field = new FieldObject();
            FieldObject workOrderType3Field = new FieldObject();
            FieldObject priorityField = new FieldObject();
            FieldObject taskField = new FieldObject();
            FieldObject parentWorkOrderIdField = new FieldObject();
            FieldObject assignmentNumberField = new FieldObject();
            FieldObject workOrderStatusIdField = new FieldObject();
            FieldObject completedFlagField = new FieldObject();
            FieldObject sessionIdField = new FieldObject();
            FieldObject assignmentCountField = new FieldObject();
            FieldObject workOrderIdField = new FieldObject();
            FieldObject workOrderTypeIdField = new FieldObject();
            FieldObject hasAssignmentsField = new FieldObject();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf instructionsLabelMetadata = new MetadataLeaf();
            MetadataContainer templateGridMetadata = new MetadataContainer();
            MetadataLeaf newTemplateButtonMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.instructionsLabel = new BrariVanLabel();
            this.templateGrid = new BrariVanGrid();
            this.newTemplateButton = new BrariVanButton();
            this.dialogButtonBar1 = new DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.instructionsLabel.AutoSize = true;
            this.instructionsLabel.Location = new System.Drawing.Point(0, 0);
            this.instructionsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.Size = new System.Drawing.Size(679, 13);
            this.instructionsLabel.TabIndex = 0;
            this.instructionsLabel.Text = "Choose the template to be assigned to this Work Order.";
            // 
            // templateGrid
            // 
            this.templateGrid.AllowPreviewing = false;
            this.templateGrid.AllowViewManagement = false;
            this.templateGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateGrid.Location = new System.Drawing.Point(0, 23);
            this.templateGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            internalMenuStripMetadata.ComponentName = "internalMenuStrip";
            internalMenuStripLinkableMetadata.ComponentName = null;
            internalMenuStripLinkableMetadata.Id = -1;
            internalMenuStripMetadata.MetadataIds.Add(internalMenuStripLinkableMetadata);
            this.templateGrid.MetadataIds.Add(internalMenuStripMetadata);
            this.templateGrid.MultiSelect = false;
            this.templateGrid.Name = "templateGrid";
            this.templateGrid.Renderer.Source = null;
            this.templateGrid.SaveSettings = true;
            this.templateGrid.ShowAutoFilterRow = false;
            this.templateGrid.ShowGroupPanel = false;
            this.templateGrid.ShowIndicator = false;
            this.templateGrid.ShowStatus = true;
            this.templateGrid.Size = new System.Drawing.Size(679, 428);
            this.templateGrid.StoreFilter = false;
            this.templateGrid.StoreGrouping = false;
            this.templateGrid.TabIndex = 1;
            templateNameField.FieldName = "WorkOrderTemplateName";
            typeField.FieldName = "TYPE";
            workOrderType2Field.FieldName = "WOTYPE2";
            workOrderType3Field.FieldName = "WOTYPE3";
            priorityField.FieldName = "PRIORITY";
            taskField.FieldName = "TASK";
            templateViewDefinition.DefaultFields.Add(templateNameField);
            templateViewDefinition.DefaultFields.Add(typeField);
            templateViewDefinition.DefaultFields.Add(workOrderType2Field);
            templateViewDefinition.DefaultFields.Add(workOrderType3Field);
            templateViewDefinition.DefaultFields.Add(priorityField);
            templateViewDefinition.DefaultFields.Add(taskField);
            parentWorkOrderIdField.FieldName = "PARENTWOID";
            assignmentNumberField.FieldName = "AssignmentNumber";
            workOrderStatusIdField.FieldName = "WorkOrderStatusId";
            completedFlagField.FieldName = "COMPFLAG";
            sessionIdField.FieldName = "SessionId";
            assignmentCountField.FieldName = "AssignmentCount";
            templateViewDefinition.HiddenFields.Add(parentWorkOrderIdField);
            templateViewDefinition.HiddenFields.Add(assignmentNumberField);
            templateViewDefinition.HiddenFields.Add(workOrderStatusIdField);
            templateViewDefinition.HiddenFields.Add(completedFlagField);
            templateViewDefinition.HiddenFields.Add(sessionIdField);
            templateViewDefinition.HiddenFields.Add(assignmentCountField);
            workOrderIdField.FieldName = WorkOrderIdColumnName;
            workOrderIdField.IsPrimaryKey = true;
            workOrderTypeIdField.FieldName = "WorkOrderTypeId";
            hasAssignmentsField.FieldName = "HasAssignments";
            templateViewDefinition.KeyFields.Add(workOrderIdField);
            templateViewDefinition.KeyFields.Add(workOrderTypeIdField);
            templateViewDefinition.KeyFields.Add(hasAssignmentsField);
            templateViewDefinition.MaxRows = 5000;
            templateViewDefinition.TableName = "vWorkOrderTemplate";
            this.templateGrid.ViewDefinitions.Add(templateViewDefinition);
            this.templateGrid.ViewKey = "ApplyTemplate.TemplatesGrid";
            this.templateGrid.DoubleClick += new System.EventHandler(this.templateGrid_DoubleClick);
            this.templateGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.templateGrid_SelectedRowChanged);
            this.templateGrid.ConsolidateMetadataIds();
            // 
            // newTemplateButton
            // 
            this.newTemplateButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.newTemplateButton.AutoSize = true;
            this.newTemplateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.newTemplateButton.Location = new System.Drawing.Point(596, 471);
            this.newTemplateButton.Margin = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.newTemplateButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.newTemplateButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.newTemplateButton.Name = "newTemplateButton";
            this.newTemplateButton.Size = new System.Drawing.Size(83, 23);
            this.newTemplateButton.TabIndex = 2;
            this.newTemplateButton.Text = "NewTemplate";
            this.newTemplateButton.UseVisualStyleBackColor = true;
            this.newTemplateButton.Click += new System.EventHandler(this.newTemplateButton_Click);
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 504);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 1444;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 1446;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 1445;
            this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(684, 34);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.instructionsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.templateGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.newTemplateButton, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 494);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ApplyTemplateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 548);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.HelpContextId = 1072;
            instructionsLabelMetadata.ComponentName = "instructionsLabel";
            instructionsLabelMetadata.Id = -1;
            instructionsLabelMetadata.ThisComponent = this.instructionsLabel;
            templateGridMetadata.ComponentName = "BrariVanGrid";
            templateGridMetadata.MetadataIds.Add(internalMenuStripMetadata);
            templateGridMetadata.ThisComponent = this.templateGrid;
            newTemplateButtonMetadata.ComponentName = "newTemplateButton";
            newTemplateButtonMetadata.Id = 2029;
            newTemplateButtonMetadata.ThisComponent = this.newTemplateButton;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(instructionsLabelMetadata);
            this.MetadataIds.Add(templateGridMetadata);
            this.MetadataIds.Add(newTemplateButtonMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(600, 325);
            this.Name = "ApplyTemplateDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Apply Template";
            ((System.Configuration.IPersistComponentSettings)this.templateGrid).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
