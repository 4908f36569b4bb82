/*
 * Dialog for editing the name of one work order type, either top-level or a refinement under a
 * parent. The type's Name is bound to a text box, and a custom validator rejects a name that a
 * sibling already uses. On save, Persist adds the type to the parent's refinements and then
 * persists both objects in the dialog's DBSession. The dialog is read-only unless the user is an
 * administrator or the item is new.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class WorkOrderTypeDialog : BrariVanDialog
    {
        /// <summary>
        /// Message id registered with the uniqueness validator in PostBindFormToData.
        /// </summary>
        private const int WorkOrderTypeNameNotUniqueErrorMessageId = 2052;
        private WorkOrderType _workOrderType;
        /// <summary>
        /// Supplies the sibling set for the uniqueness check and receives the type on save; null
        /// means the type is top-level.
        /// </summary>
        private WorkOrderType _parentWorkOrderType;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox workOrderTypeTextBox;
        private BrariVanLabel descriptionLabel;
        private DialogButtonBar dialogButtonBar;
        private BindingSource workOrderTypeBindingSource;

        public WorkOrderTypeDialog(WorkOrderType workOrderType, WorkOrderType parentWorkOrderType,
            EditableObjectChangeType editableObjectChangeType)
            :
                base(workOrderType,
                     editableObjectChangeType)
        {
            InitializeComponent();

            _workOrderType = workOrderType;
            _parentWorkOrderType = parentWorkOrderType;
            
            // Existing types can be edited only by administrators, but anyone may fill in a new
            // item. For example, a non-administrator opening an existing type gets a read-only
            // dialog.
            Boolean isDialogReadOnly = !(Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.NewItem);

            ReadOnly = isDialogReadOnly;            
        }

        protected override ErrorCode SaveErrorCode
        {
            get { return HelpDeskModuleErrorCode.SaveWorkOrderType; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return HelpDeskModuleErrorCode.CloseWorkOrderType; }
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            // Swaps the design-time placeholder, typeof(WorkOrderType), for the real instance so
            // the Name binding reads and writes it.
            workOrderTypeBindingSource.DataSource = _workOrderType;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Ties the duplicate-name check to the name box so it runs with the dialog's other
            // validation.
            ValidatorManager.RegisterCustomValidator(this, workOrderTypeTextBox, WorkOrderTypeNameNotUniqueErrorMessageId, workOrderTypeValidator_Validating);
        }

        /// <summary>
        /// The name must be unique among the entries at the same level: the refinements of the
        /// parent, or the top-level types when there is no parent. The check fails when another
        /// entry there already has the name (trimmed, in any case); an empty name is left to the
        /// required check.
        /// </summary>
        private void workOrderTypeValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Reads the box text rather than _workOrderType.Name because the binding writes back
            // only on validation (DataSourceUpdateMode.OnValidation), so Name may still hold the
            // old value.
            string name = workOrderTypeTextBox.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }

            // Example: the parent's refinements are "Hardware" and "Software". Typing " software "
            // trims to "software", which matches "Software" ignoring case, so the loop reports
            // DuplicateError.
            WorkOrderTypeCollection siblings = _parentWorkOrderType != null
                ? _parentWorkOrderType.Refinements
                : AdministrationAddIn.Instance.DataCache.WorkOrderTypes;

            foreach (WorkOrderType sibling in siblings)
            {
                // The entry being edited may be listed among its siblings already (by reference or
                // under its stored id); it never counts as its own duplicate.
                if (!ReferenceEquals(sibling, _workOrderType) && !sibling.Equals(_workOrderType) &&
                    string.Equals(sibling.Name == null ? null : sibling.Name.Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.DuplicateError;
                    return;
                }
            }
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }


        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            // Raises the module-wide WorkOrderTypeChanged event with the edited type and the kind
            // of change.
            WorkOrderTypeChangeEventArgs args = new WorkOrderTypeChangeEventArgs(_workOrderType, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChanged(this, args);
        }

        public override void Persist()
        {
            base.Persist();

            // The Contains check keeps a repeated save of an existing child from adding it to the
            // parent's refinements a second time.
            if ((_parentWorkOrderType != null) && (!_parentWorkOrderType.Refinements.Contains(_workOrderType)))
            {
                _parentWorkOrderType.Refinements.Add(_workOrderType);
            }

            // The child is persisted first, and the parent afterwards, so the session also records
            // the parent's updated refinements list.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderType(DBSession, _workOrderType);

            // Persist _parentWorkOrderType too, because we need to ensure that the DBSession is
            // updated with any new children of the parent.  It is not safe to assume that the
            // DBSession already has knowledge of the _parentWorkOrderType.
            if (_parentWorkOrderType != null)
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderType(DBSession, _parentWorkOrderType);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the description label in row 0 and the name box in row 1, bound to Name with
        /// updates on validation. The button bar is docked at the bottom and its accept, cancel and
        /// help clicks go to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf textBoxMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataContainer buttonBarMetadata = new MetadataContainer();
            this.workOrderTypeTextBox = new BrariVanLabeledTextBox();
            this.workOrderTypeBindingSource = new BindingSource(this.components);
            this.descriptionLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.workOrderTypeBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // workOrderTypeTextBox
            // 
            this.workOrderTypeTextBox.Caption = "Name:";
            this.workOrderTypeTextBox.DataBindings.Add(new Binding("Text", this.workOrderTypeBindingSource, "Name", true, DataSourceUpdateMode.OnValidation, ""));
            this.workOrderTypeTextBox.Dock = DockStyle.Fill;
            this.workOrderTypeTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.workOrderTypeTextBox.FormKey = null;
            this.workOrderTypeTextBox.HasPaddingForErrorIcon = true;
            this.workOrderTypeTextBox.Location = new Point(0, 55);
            this.workOrderTypeTextBox.Margin = new Padding(0, 10, 0, 0);
            this.workOrderTypeTextBox.Name = "workOrderTypeTextBox";
            this.workOrderTypeTextBox.Size = new Size(327, 35);
            this.workOrderTypeTextBox.TabIndex = 1;
            // 
            // workOrderTypeBindingSource
            // 
            this.workOrderTypeBindingSource.DataSource = typeof(WorkOrderType);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(322, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Edit the name of the Work Order Type, Sub-Type, or Category in the field below:";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.Dock = DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new Point(10, 100);
            this.dialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 2041;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 2043;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 2042;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new Size(327, 43);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.workOrderTypeTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(327, 90);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // WorkOrderTypeDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 2038;
            this.HelpContextId = 1073;
            textBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            textBoxMetadata.Id = 6830;
            textBoxMetadata.ThisComponent = this.workOrderTypeTextBox;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 2039;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            buttonBarMetadata.ComponentName = "DialogButtonBar";
            buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            buttonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(textBoxMetadata);
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(buttonBarMetadata);
            this.Name = "WorkOrderTypeDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "Edit Work Order Type";
            ((ISupportInitialize)(this.workOrderTypeBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
