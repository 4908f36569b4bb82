/*
 * Edits one service level agreement in a WinForms dialog: its name, comments, attachments and the
 * list of work order lifecycle policies that belong to it. The constructor stores the agreement,
 * and BindFormToData then sets up the add and delete commands, points the binding source at the
 * agreement, fills the policy grid and applies the attachments license check. Grid selection
 * events and ReadOnly decide which commands are enabled. Adding, opening and deleting policies
 * change the agreement's in-memory policy collection and refresh the grid. Persist writes the
 * agreement and its attachments in one database transaction, and a validator rejects names that
 * another cached agreement already uses.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Licensing;

    /// <summary>
    /// Displays an <see cref="ServiceLevelAgreement"/>.
    /// </summary>
    public class SLADialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Metadata id handed to ValidatorManager when the duplicate-name validator is registered
        /// in PostBindFormToData.
        /// </summary>
        const int DuplicateSlaNameMetadataID = 3890;
        /// <summary>
        /// An agreement whose Id equals this value is treated as not yet stored, so addPolicy_Click
        /// offers to save it first.
        /// </summary>
        const int NotSavedId = 0;
        /// <summary>
        /// Metadata string ids for the text and title of the "save before adding a policy"
        /// question.
        /// </summary>
        const int AddSaveFormatId = 4864;
        const int AddSaveTitleId = 4863;
        #endregion

        #region Data Fields

        /// <summary>
        /// One key used both for the delete command in EditorCommands and for its observer in
        /// EditorCommandObservers, so the lookups in UpdateCommands match.
        /// </summary>
        readonly string DeletePolicyCommandKey = "DeletePolicy";
        /// <summary>
        /// The agreement being edited; it is the binding source's data source, the grid's data and
        /// the object that is persisted.
        /// </summary>
        ServiceLevelAgreement _sla;
        /// <summary>
        /// Commands owned by this dialog, indexed by key in UpdateCommands; empty until
        /// SetupCommands runs.
        /// </summary>
        CommandInstanceCollection EditorCommands;
        CommandObserverCollection EditorCommandObservers;
        IContainer components;
        TableLayoutPanel tableLayoutPanel1;
        BrariVanLabel descLabel;
        BrariVanLabeledTextBox nameTextBox;
        BrariVanLabeledMemo commentsMemo;
        BrariVanGrid lifecyclePolicyGrid;
        BrariVanAttachmentsControl attachmentsControl;
        BrariVanButton addLifeCyclePolicyButton;
        BrariVanButton deleteLifeCyclePolicyButton;
        TableLayoutOrganizer tableLayoutOrganizer1;
        BrariVanLabel lifeCycleGridLabel;
        BindingSource serviceLevelAgreementBindingSource;
        BrariVanLabel attachmentsLabel;
        DialogButtonBar dialogButtonBar1;
        FlowLayoutPanel flowLayoutPanel1;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SLADialog"/> class.
        /// </summary>
        /// <param name="sla"> The <see cref="ServiceLevelAgreement"/> to display.</param>
        /// <param name="editableObjectChangeType">The <see cref="EditableObjectChangeType"/> that indicates if the object is changing.</param>
        public SLADialog(ServiceLevelAgreement sla, EditableObjectChangeType editableObjectChangeType)
            : base(sla, editableObjectChangeType)
        {
            // The grid is created inside InitializeComponent, so the event subscription below must
            // come after it.
            InitializeComponent();

            _sla = sla;
            EditorCommandObservers = new CommandObserverCollection();
            EditorCommands = new CommandInstanceCollection();
            // The designer also wires SelectionChanged; both handlers end in UpdateCommands, so
            // either event refreshes the button states.
            lifecyclePolicyGrid.SelectedRowChanged += new EventHandler<RowChangedEventArgs>(lifecyclePolicyGrid_SelectedRowChanged);
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// When attachments are not licensed, the attachments control, its label and the layout
        /// space they use are hidden instead of being bound.
        /// </summary>
        void EnforceLicense()
        {
            bool attachmentsLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments);
            if (attachmentsLicensed)
            {
                BindAttachments();
            }
            else
            {
                attachmentsControl.Visible = false;
                attachmentsLabel.Visible = false;

                int row = tableLayoutPanel1.GetRow(attachmentsControl);
                // Setting these heights to zero collapses the row holding the attachments control
                // and the row below it, so the hidden area takes no space.
                tableLayoutPanel1.RowStyles[row].Height = 0.0F;
                tableLayoutPanel1.RowStyles[row + 1].Height = 0.0F;
            }
        }

        /// <summary>
        /// Links each button to a command through a CommandObserver. The add command is the
        /// module's shared "NewLifecyclePolicy" command, while the delete command is a BasicCommand
        /// created for this dialog.
        /// </summary>
        void SetupCommands()
        {

            ApplicationCommand addCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewLifecyclePolicy"];
            EditorCommands.Add(addCommand);
            CommandObserver commandObserver = new CommandObserver(addCommand);
            commandObserver.Add(addLifeCyclePolicyButton);
            EditorCommandObservers.Add("NewLifecyclePolicy", commandObserver);

            ApplicationCommand deleteCommand = new BasicCommand(DeletePolicyCommandKey, HelpDeskAddIn.Instance.HelpDeskModule);
            EditorCommands.Add(deleteCommand);
            CommandObserver deleteCommandObserver = new CommandObserver(deleteCommand);
            deleteCommandObserver.Add(deleteLifeCyclePolicyButton);
            EditorCommandObservers.Add(DeletePolicyCommandKey, deleteCommandObserver);
        }


        /// <summary>
        /// Example: with ReadOnly true, both commands are disabled. When the dialog is editable and
        /// no row is selected, Add is enabled and Delete is disabled.
        /// </summary>
        void UpdateCommands()
        {
            EditorCommands[DeletePolicyCommandKey].Enabled = !ReadOnly && GetSelectedRowCount() > 0;
            EditorCommands["NewLifecyclePolicy"].Enabled = !ReadOnly;

        }

        /// <summary>
        /// Binds the data to the controls.
        /// </summary>
        protected override void BindFormToData()
        {
            // SetupCommands must run first, because UpdateCommands looks commands up by key and
            // would find none otherwise.
            SetupCommands();
            UpdateCommands();

            base.BindFormToData();

            // Replaces the type the designer set as the data source with the live agreement, so
            // the name, comments and attachments bindings show its values.
            serviceLevelAgreementBindingSource.DataSource = _sla;

            BindGridData();
            EnforceLicense();


        }
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            // Runs after the base post-bind step and attaches the duplicate-name check to the name
            // box.
            ValidatorManager.RegisterCustomValidator(this, nameTextBox, DuplicateSlaNameMetadataID, new CustomValidator.ValidatingEventHandler(nameValidator_Validating));

        }
        void lifecyclePolicyGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            UpdateCommands();
        }
        /// <summary>
        /// For an agreement that has not been stored yet, the entity id is the unsaved id; Persist
        /// sets it again after saving.
        /// </summary>
        void BindAttachments()
        {
            attachmentsControl.EntityId = _sla.Id;
            attachmentsControl.AttachmentRepository = "ServiceLevelAgreementsRepository";
            attachmentsControl.BaseAttachmentType = BaseAttachmentType.Unknown;
            attachmentsControl.AttachmentHandler = new AttachmentHandler();
        }

        void BindGridData()
        {
            // The grid receives the agreement's own policy collection, so adding or removing items
            // in that collection only shows after RefreshGrid.
            lifecyclePolicyGrid.InitializeGrid(TDE.Credentials, _sla.WorkOrderLifecyclePolicies);
        }

        /// <summary>
        /// Persists the data.
        /// </summary>
        public override void Persist()
        {
            // The base step runs first and outside the transaction opened below.
            base.Persist();
            try
            {
                DBSession.BeginTransaction();
                HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistServiceLevelAgreement(DBSession, _sla);
                // Reassigned after the service call, so attachment synchronisation uses whatever
                // id the persist step left on the agreement.
                attachmentsControl.EntityId = _sla.Id;
                attachmentsControl.SynchronizeAttachments();
                DBSession.CommitTransaction();
            }
            catch (Exception)
            {
                // A rollback happens only when a transaction is still open. The exception is then
                // rethrown unchanged, so the caller sees the original failure.
                if (DBSession.CurrentTransaction != null)
                {
                    DBSession.RollbackTransaction();
                }
                throw;
            }
        }

        /// <summary>
        /// Notifies listeners that an editable object has changed.
        /// </summary>
        /// <remarks>
        /// Object changes affect the state as well as the notifications that can be sent.
        /// </remarks>
        /// <seealso cref="EditableObjectChangeType"> EditableObjectChangeType </seealso>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            // After the base notification, a module-wide event announces the change so other views
            // can react to this agreement.
            HelpDeskAddIn.Instance.HelpDeskModule.Events.ServiceLevelAgreementChanged(this, new ServiceLevelAgreementChangeEventArgs(_sla, editableObjectChangeType));
        }

        /// <summary>
        /// The button bar's accept, cancel and help events map directly onto the base dialog's
        /// save, cancel and help actions.
        /// </summary>
        void SaveButtonClicked(object sender, EventArgs args)
        {
            SaveAndClose();
        }

        void CancelClicked(object sender, EventArgs args)
        {
            CancelAndClose();
        }

        void HelpClicked(object sender, EventArgs args)
        {
            Help();
        }

        /// <summary>
        /// Adds a new lifecycle policy to the agreement.
        /// </summary>
        void addPolicy_Click(object sender, EventArgs e)
        {
            // Save record before adding policy
            if (_sla.Id == NotSavedId)
            {
                // Answering No leaves the dialog unchanged and adds nothing.
                if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(AddSaveFormatId), HelpDeskCommon.GetMetaString(AddSaveTitleId), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // If the save fails, no policy is added, so a policy is never created for an
                // agreement that is not stored.
                if (!Save())
                {
                    return;
                }
            }

            NewLifecyclePolicyCommand newCommand = (NewLifecyclePolicyCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewLifecyclePolicy"];
            // The shared command is told which agreement the new policy belongs to before it runs.
            newCommand.BoundToSLA = _sla;
            CommandExecutionEventArgs newCommandEvents = new CommandExecutionEventArgs("");
            newCommand.Execute(this, newCommandEvents);

            // A policy is added only when the command was not cancelled and it actually produced
            // an entity.
            if (newCommandEvents.Cancel == false)
            {
                WorkOrderLifecyclePolicy policy = (WorkOrderLifecyclePolicy)newCommand.NewEntity;
                if (policy != null)
                {
                    _sla.WorkOrderLifecyclePolicies.Add(policy);
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Deletes the selected policy.
        /// </summary>
        void deletePolicy_Click(object sender, EventArgs e)
        {
            // The grid is configured with MultiSelect false, so this is the single selected row.
            WorkOrderLifecyclePolicy policy = GetSelectedGridItem();

            // This changes only the agreement's in-memory collection; this method writes nothing
            // to the database.
            _sla.WorkOrderLifecyclePolicies.Remove(policy);
            RefreshGrid();

        }

        /// <returns>The selected <see cref="WorkOrderLifecyclePolicy"/>.</returns>
        WorkOrderLifecyclePolicy GetSelectedGridItem()
        {
            return (WorkOrderLifecyclePolicy)lifecyclePolicyGrid.SelectedRow;
        }

        /// <returns>The selected <see cref="WorkOrderLifecyclePolicy"/> items.</returns>
        WorkOrderLifecyclePolicyCollection GetSelectedGridItems()
        {
            WorkOrderLifecyclePolicyCollection selection = new WorkOrderLifecyclePolicyCollection();
            foreach (WorkOrderLifecyclePolicy policy in lifecyclePolicyGrid.SelectedRows)
            {
                selection.Add(policy);
            }
            return selection;
        }

        /// <summary>
        /// Opens the selected policy when a row is double clicked.
        /// </summary>
        void lifecyclePolicyGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenLifecyclePolicyCommand openCommand = (OpenLifecyclePolicyCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenLifecyclePolicy"];
            openCommand.BoundToSLA = _sla;
            WorkOrderLifecyclePolicy policy = GetSelectedGridItem();
            if (policy != null)
            {
                // The open command is given the info object for the selected policy's id before it
                // shows its editor.
                openCommand.InfoObject = openCommand.RetrieveInfoObject(policy.Id);
                openCommand.Execute(this);

                // After the editor closes, the policy is read again in a fresh session and copied
                // onto the existing grid object. The grid therefore keeps the same instance but
                // shows the edited values.
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        WorkOrderLifecyclePolicy newPolicy = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderLifecyclePolicy(session, policy.Id);
                        newPolicy.CopyTo(policy);
                    }
                }
                finally
                {
                    session.Close();
                }

                RefreshGrid();
            }
        }

        /// <summary>
        /// Gets the number of selected rows in the grid.
        /// </summary>
        int GetSelectedRowCount()
        {
            return lifecyclePolicyGrid.SelectedRowCount;
        }

        void RefreshGrid()
        {
            lifecyclePolicyGrid.RefreshData(true);
        }

        /// <summary>
        /// Calls UpdateCommands when the selection is changed.
        /// </summary>
        void lifecyclePolicyGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateCommands();
        }

        void nameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // The name is trimmed before comparing, matching the trimming of cached names in
            // IsDuplicateName.
            if (IsDuplicateName(nameTextBox.Text.Trim()))
            {
                // Only a duplicate sets an error; otherwise the validation status is left as the
                // event supplied it.
                e.ValidationStatus = ControlValidationStatus.ErrorProviderError;
            }
        }

        /// <summary>
        /// Whether another stored service level agreement already has the name (in any case).
        /// The agreement being edited is stored under its own id, so it never counts as its own
        /// duplicate; an empty name is left to the required check.
        /// </summary>
        bool IsDuplicateName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            foreach (ServiceLevelAgreementInfo slaInfo in AdministrationAddIn.Instance.DataCache.ServiceLevelAgreements)
            {
                // Example: while editing id 5, a cached agreement with id 7 named " gold " matches
                // the name "Gold" after trimming and ignoring case, so this returns true. A cached
                // entry with id 5, or one with a null name, is skipped.
                if (slaInfo.Id != _sla.Id && slaInfo.IdentifierName != null &&
                    string.Equals(slaInfo.IdentifierName.Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        #region Dispose method the form

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class then completes
            // the rest of the disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition3 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject19 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject20 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject21 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject22 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject23 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject24 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject25 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject26 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject27 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject28 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject29 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject30 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.UnboundFieldObject unboundFieldObject7 = new BrariVan.Application.Framework.WinForms.UnboundFieldObject();
            BrariVan.Application.Framework.WinForms.UnboundFieldObject unboundFieldObject8 = new BrariVan.Application.Framework.WinForms.UnboundFieldObject();
            BrariVan.Application.Framework.WinForms.UnboundFieldObject unboundFieldObject9 = new BrariVan.Application.Framework.WinForms.UnboundFieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.descLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.nameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.serviceLevelAgreementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.commentsMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            this.lifecyclePolicyGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.lifeCycleGridLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.attachmentsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.deleteLifeCyclePolicyButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addLifeCyclePolicyButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.attachmentsControl = new BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.serviceLevelAgreementBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descLabel
            // 
            this.descLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descLabel, 2);
            this.descLabel.IsRequired = false;
            this.descLabel.Location = new System.Drawing.Point(0, 0);
            this.descLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(657, 13);
            this.descLabel.TabIndex = 0;
            this.descLabel.Text = "_brariVanLabel1";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Caption = "Name:";
            this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.serviceLevelAgreementBindingSource, "IdentifierName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.nameTextBox.FormKey = null;
            this.nameTextBox.HasPaddingForErrorIcon = true;
            this.nameTextBox.Location = new System.Drawing.Point(0, 23);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(331, 38);
            this.nameTextBox.TabIndex = 1;
            // 
            // serviceLevelAgreementBindingSource
            // 
            this.serviceLevelAgreementBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.ServiceLevelAgreement);
            // 
            // commentsMemo
            // 
            this.commentsMemo.AcceptsReturn = true;
            this.commentsMemo.Caption = "Comments:";
            this.tableLayoutPanel1.SetColumnSpan(this.commentsMemo, 2);
            this.commentsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.serviceLevelAgreementBindingSource, "Summary", true));
            this.commentsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.commentsMemo.FormKey = null;
            this.commentsMemo.HasPaddingForErrorIcon = true;
            this.commentsMemo.Location = new System.Drawing.Point(0, 71);
            this.commentsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.commentsMemo.Name = "commentsMemo";
            this.commentsMemo.Size = new System.Drawing.Size(662, 62);
            this.commentsMemo.TabIndex = 2;
            // 
            // lifecyclePolicyGrid
            // 
            this.lifecyclePolicyGrid.AllowFiltering = false;
            this.lifecyclePolicyGrid.AllowPreviewing = false;
            this.lifecyclePolicyGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.lifecyclePolicyGrid, 2);
            this.lifecyclePolicyGrid.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.serviceLevelAgreementBindingSource, "WorkOrderLifecyclePolicies", true));
            this.lifecyclePolicyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lifecyclePolicyGrid.Location = new System.Drawing.Point(0, 316);
            this.lifecyclePolicyGrid.Margin = new System.Windows.Forms.Padding(0, 2, 5, 0);
            metadataContainer2.ComponentName = "internalMenuStrip";
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer3);
            this.lifecyclePolicyGrid.MetadataIds.Add(metadataContainer2);
            this.lifecyclePolicyGrid.MultiSelect = false;
            this.lifecyclePolicyGrid.Name = "lifecyclePolicyGrid";
            this.lifecyclePolicyGrid.Renderer.Source = null;
            this.lifecyclePolicyGrid.SaveSettings = true;
            this.lifecyclePolicyGrid.ShowAutoFilterRow = false;
            this.lifecyclePolicyGrid.ShowGroupPanel = false;
            this.lifecyclePolicyGrid.ShowIndicator = false;
            this.lifecyclePolicyGrid.Size = new System.Drawing.Size(657, 159);
            this.lifecyclePolicyGrid.TabIndex = 7;
            fieldObject19.FieldName = "User";
            fieldObject20.FieldName = "PolicyPendingDueNotificationRecipients";
            fieldObject21.FieldName = "CreatedNotificationRecipients";
            fieldObject22.FieldName = "PolicyOverdueNotificationRecipients";
            fieldObject23.FieldName = "ExpectedCompletionPendingDueNotificationRecipients";
            fieldObject24.FieldName = "StatusModifiedNotificationRecipients";
            fieldObject25.FieldName = "CompletedNotificationRecipients";
            fieldObject26.FieldName = "ExpectedCompletionOverdueNotificationRecipients";
            fieldObject27.FieldName = "ServiceLevelAgreement";
            fieldObject28.FieldName = "Context";
            fieldObject29.FieldName = "Priority";
            fieldObject30.FieldName = "Department";
            viewDefinition3.HiddenFields.Add(fieldObject19);
            viewDefinition3.HiddenFields.Add(fieldObject20);
            viewDefinition3.HiddenFields.Add(fieldObject21);
            viewDefinition3.HiddenFields.Add(fieldObject22);
            viewDefinition3.HiddenFields.Add(fieldObject23);
            viewDefinition3.HiddenFields.Add(fieldObject24);
            viewDefinition3.HiddenFields.Add(fieldObject25);
            viewDefinition3.HiddenFields.Add(fieldObject26);
            viewDefinition3.HiddenFields.Add(fieldObject27);
            viewDefinition3.HiddenFields.Add(fieldObject28);
            viewDefinition3.HiddenFields.Add(fieldObject29);
            viewDefinition3.HiddenFields.Add(fieldObject30);
            viewDefinition3.TableName = "ServiceLevelAgreementPolicies";
            unboundFieldObject7.DisplayMember = "User.FullName";
            unboundFieldObject7.FieldName = "UserName";
            unboundFieldObject7.UnboundColumnType = DevExpress.Data.UnboundColumnType.String;
            unboundFieldObject8.DisplayMember = "Department.Name";
            unboundFieldObject8.FieldName = "DepartmentName";
            unboundFieldObject9.DisplayMember = "Priority.Name";
            unboundFieldObject9.FieldName = "PriorityName";
            viewDefinition3.UnboundFields.Add(unboundFieldObject7);
            viewDefinition3.UnboundFields.Add(unboundFieldObject8);
            viewDefinition3.UnboundFields.Add(unboundFieldObject9);
            this.lifecyclePolicyGrid.ViewDefinitions.Add(viewDefinition3);
            this.lifecyclePolicyGrid.ViewKey = "ServiceLevelAgreementPolicies.ViewKey";
            this.lifecyclePolicyGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.lifecyclePolicyGrid_SelectionChanged);
            this.lifecyclePolicyGrid.DoubleClick += new System.EventHandler(this.lifecyclePolicyGrid_DoubleClick);
            this.lifecyclePolicyGrid.ConsolidateMetadataIds();
            // 
            // lifeCycleGridLabel
            // 
            this.lifeCycleGridLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lifeCycleGridLabel.AutoSize = true;
            this.lifeCycleGridLabel.IsRequired = false;
            this.lifeCycleGridLabel.Location = new System.Drawing.Point(0, 301);
            this.lifeCycleGridLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.lifeCycleGridLabel.Name = "lifeCycleGridLabel";
            this.lifeCycleGridLabel.Size = new System.Drawing.Size(326, 13);
            this.lifeCycleGridLabel.TabIndex = 6;
            this.lifeCycleGridLabel.Text = "_brariVanLabel1";
            // 
            // attachmentsLabel
            // 
            this.attachmentsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.attachmentsLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.attachmentsLabel, 2);
            this.attachmentsLabel.IsRequired = false;
            this.attachmentsLabel.Location = new System.Drawing.Point(0, 143);
            this.attachmentsLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.attachmentsLabel.Name = "_brariVanLabel1";
            this.attachmentsLabel.Size = new System.Drawing.Size(662, 13);
            this.attachmentsLabel.TabIndex = 3;
            this.attachmentsLabel.Text = "Attachments:";
            this.attachmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deleteLifeCyclePolicyButton
            // 
            this.deleteLifeCyclePolicyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteLifeCyclePolicyButton.AutoSize = true;
            this.deleteLifeCyclePolicyButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteLifeCyclePolicyButton.Location = new System.Drawing.Point(567, 0);
            this.deleteLifeCyclePolicyButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.deleteLifeCyclePolicyButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.deleteLifeCyclePolicyButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.deleteLifeCyclePolicyButton.Name = "deleteLifeCyclePolicyButton";
            this.deleteLifeCyclePolicyButton.Size = new System.Drawing.Size(75, 23);
            this.deleteLifeCyclePolicyButton.TabIndex = 8;
            this.deleteLifeCyclePolicyButton.Text = "&Delete";
            this.deleteLifeCyclePolicyButton.UseVisualStyleBackColor = true;
            this.deleteLifeCyclePolicyButton.Click += new System.EventHandler(this.deletePolicy_Click);
            // 
            // addLifeCyclePolicyButton
            // 
            this.addLifeCyclePolicyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addLifeCyclePolicyButton.AutoSize = true;
            this.addLifeCyclePolicyButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addLifeCyclePolicyButton.Location = new System.Drawing.Point(482, 0);
            this.addLifeCyclePolicyButton.Margin = new System.Windows.Forms.Padding(0);
            this.addLifeCyclePolicyButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addLifeCyclePolicyButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addLifeCyclePolicyButton.Name = "addLifeCyclePolicyButton";
            this.addLifeCyclePolicyButton.Size = new System.Drawing.Size(75, 23);
            this.addLifeCyclePolicyButton.TabIndex = 7;
            this.addLifeCyclePolicyButton.Text = "&Add";
            this.addLifeCyclePolicyButton.UseVisualStyleBackColor = true;
            this.addLifeCyclePolicyButton.Click += new System.EventHandler(this.addPolicy_Click);
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 518);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf7.ComponentName = "helpButton";
            metadataLeaf7.Id = 2622;
            metadataLeaf8.ComponentName = "cancelButton";
            metadataLeaf8.Id = 2624;
            metadataLeaf9.ComponentName = "acceptButton";
            metadataLeaf9.Id = 2623;
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf7);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf8);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf9);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(662, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.HelpClicked);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.SaveButtonClicked);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.CancelClicked);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nameTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.commentsMemo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lifecyclePolicyGrid, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.attachmentsControl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lifeCycleGridLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.attachmentsLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(662, 508);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoArrange = true;
            this.attachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.Unknown;
            this.tableLayoutPanel1.SetColumnSpan(this.attachmentsControl, 2);
            this.attachmentsControl.DataBindings.Add(new System.Windows.Forms.Binding("Attachments", this.serviceLevelAgreementBindingSource, "Attachments", true));
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 158);
            this.attachmentsControl.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            metadataLeaf10.ComponentName = "insertButton";
            metadataLeaf10.Id = 1414;
            metadataLeaf11.ComponentName = "deleteButton";
            metadataLeaf11.Id = 1415;
            this.attachmentsControl.MetadataIds.Add(metadataLeaf10);
            this.attachmentsControl.MetadataIds.Add(metadataLeaf11);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.SaveSettings = true;
            this.attachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(662, 133);
            this.attachmentsControl.TabIndex = 4;
            this.attachmentsControl.TextOnly = true;
            this.attachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.WrapText = true;
            this.attachmentsControl.ConsolidateMetadataIds();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.deleteLifeCyclePolicyButton);
            this.flowLayoutPanel1.Controls.Add(this.addLifeCyclePolicyButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(15, 485);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(642, 23);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // SLADialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 571);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 2615;
            this.HelpContextId = 1062;
            metadataLeaf12.ComponentName = "descLabel";
            metadataLeaf12.Id = 2616;
            metadataLeaf12.ThisComponent = this.descLabel;
            metadataLeaf13.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf13.Id = 2617;
            metadataLeaf13.ThisComponent = this.nameTextBox;
            metadataLeaf14.ComponentName = "BrariVanLabeledMemo";
            metadataLeaf14.Id = 2618;
            metadataLeaf14.ThisComponent = this.commentsMemo;
            metadataContainer3.ComponentName = "BrariVanGrid";
            metadataContainer3.MetadataIds.Add(metadataContainer2);
            metadataContainer3.ThisComponent = this.lifecyclePolicyGrid;
            metadataContainer4.ComponentName = "BrariVanAttachmentsControl";
            metadataContainer4.MetadataIds.Add(metadataLeaf10);
            metadataContainer4.MetadataIds.Add(metadataLeaf11);
            metadataContainer4.ThisComponent = this.attachmentsControl;
            metadataLeaf15.ComponentName = "lifeCycleGridLabel";
            metadataLeaf15.Id = 2619;
            metadataLeaf15.ThisComponent = this.lifeCycleGridLabel;
            metadataLeaf16.ComponentName = "_brariVanLabel1";
            metadataLeaf16.Id = 3906;
            metadataLeaf16.ThisComponent = this.attachmentsLabel;
            metadataLeaf17.ComponentName = "deleteLifeCyclePolicyButton";
            metadataLeaf17.Id = 2621;
            metadataLeaf17.ThisComponent = this.deleteLifeCyclePolicyButton;
            metadataLeaf18.ComponentName = "addLifeCyclePolicyButton";
            metadataLeaf18.Id = 2620;
            metadataLeaf18.ThisComponent = this.addLifeCyclePolicyButton;
            metadataContainer5.ComponentName = "DialogButtonBar";
            metadataContainer5.MetadataIds.Add(metadataLeaf7);
            metadataContainer5.MetadataIds.Add(metadataLeaf8);
            metadataContainer5.MetadataIds.Add(metadataLeaf9);
            metadataContainer5.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataContainer3);
            this.MetadataIds.Add(metadataContainer4);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.MetadataIds.Add(metadataLeaf17);
            this.MetadataIds.Add(metadataLeaf18);
            this.MetadataIds.Add(metadataContainer5);
            this.MinimumSize = new System.Drawing.Size(478, 595);
            this.Name = "SLADialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Service Level Agreements";
            ((System.ComponentModel.ISupportInitialize)(this.serviceLevelAgreementBindingSource)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.lifecyclePolicyGrid)).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.Configuration.IPersistComponentSettings)(this.attachmentsControl)).LoadComponentSettings();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
