/*
 * Edits one WorkOrderStatus in a dialog: the constructor keeps the object and makes the form
 * read-only for users not authorized as administrators, and the binding overrides fill the System
 * Type combo box with parent statuses, bind it to Parent and bind the text box to the status's
 * name. A custom validator rejects a name already used by another cached status. On save, Persist
 * moves the status into the chosen parent's Statuses list and stores it through the help desk
 * service, and NotifyEditableObjectChanged then raises the module's WorkOrderStatusChanged event.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{

    public partial class WorkOrderStatusDialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Data member names on WorkOrderStatus used by the bindings; they must match its property
        /// names exactly, or the bindings fail.
        /// </summary>
        private const string LocalizedNameField = "LocalizedName";
        private const string NameField = "Name";
        private const string ParentField = "Parent";

        private const string SelectedItemProperty = "SelectedItem";
        private const string TextProperty = "Text";

        /// <summary>
        /// Passed as the null value of the text binding, so a null name shows as an empty text box.
        /// </summary>
        private const string EmptyString = "";

        #endregion

        #region Fields

        private WorkOrderStatus _workOrderStatus;
        private EditableObjectChangeType _editableObjectChangeType;
        private WorkOrderStatusCollection _workOrderStatusCollection;

        #endregion

        #region Construction

        public WorkOrderStatusDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            // The cast throws InvalidCastException if the editable object is not a
            // WorkOrderStatus.
            _workOrderStatus = (WorkOrderStatus)editableObject;
            _editableObjectChangeType = editableObjectChangeType;

            InitializeComponent();

            // Runs after InitializeComponent; BindFormToData can only add to this read-only state,
            // never clear it.
            ReadOnly = !TDE.Security.IsAuthorizedForExecution(SecuritySecurableOperations.Administrator);
        }

        #endregion

        #region Overrides

        protected override ErrorCode SaveErrorCode
        {
            get { return HelpDeskModuleErrorCode.SaveWorkOrderStatus; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return HelpDeskModuleErrorCode.CloseWorkOrderStatus; }
        }

        protected override void PreBindFormToData()
        {
            // Set before the combo box gets its DataSource, so the parent items show their
            // localized names.
            systemTypeComboBox.DisplayMember = LocalizedNameField;

            systemTypeComboBox.DataBindings.Add(
                SelectedItemProperty,
                workOrderStatusBindingSource,
                ParentField,
                true);
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();
            workOrderStatusBindingSource.DataSource = _workOrderStatus;
            // Keeps the administrator-based ReadOnly from the constructor and also makes
            // system-owned statuses read-only.
            ReadOnly = ReadOnly || _workOrderStatus.IsSystemOwned;
            // A read-only dialog cannot be accepted, so nothing is saved from it.
            dialogButtonBar.AcceptButton.Enabled = !ReadOnly;

            // The session is disposed right after loading; the collection is then used only in
            // memory.
            using (DBSession session = DBSession.Connect())
            {
                _workOrderStatusCollection = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllWorkOrderStatusParents(session);
            }

            systemTypeComboBox.DataSource = _workOrderStatusCollection;
            // Selecting the current parent works only if it equals an item in the loaded
            // collection.
            systemTypeComboBox.SelectedItem = _workOrderStatus.Parent;

            var propertyName = string.Empty;

            if (_workOrderStatus.IsSystemOwned)
            {
                propertyName = LocalizedNameField;
            }
            else
            {
                propertyName = NameField;
            }

            // Edits reach the bound property when the text box validates, not on each keystroke.
            descriptionTextBox.DataBindings.Add(
                TextProperty,
                workOrderStatusBindingSource,
                propertyName,
                true,
                DataSourceUpdateMode.OnValidation, EmptyString);
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Registered after binding, so the validator reads the text the user has typed.
            ValidatorManager.RegisterCustomValidator(
                this,
                descriptionTextBox,
                WorkOrderStatusDescNotUniqueErrorMessageId,
                descriptionValidator_Validating);
        }

        #endregion

        #region Validation

        /// <summary>
        /// The description is the status's name and must be unique: the check fails when another
        /// stored status already has it (trimmed, in any case). A system-owned status shows its
        /// localized name and cannot be edited, so it is not checked; an empty description is left
        /// to the required check.
        /// </summary>
        private void descriptionValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            if (_workOrderStatus.IsSystemOwned)
            {
                return;
            }

            // Trimmed, so "  Open " is compared as "Open"; e.g. cached status 7 named "Open "
            // makes "open" a duplicate while editing status 9.
            string description = descriptionTextBox.Text.Trim();
            if (description.Length == 0)
            {
                return;
            }

            foreach (WorkOrderStatusInfo workOrderStatusInfo in AdministrationAddIn.Instance.DataCache.WorkOrderStatusInfos)
            {
                // The status being edited is stored under its own id, so it never counts as its
                // own duplicate.
                if (workOrderStatusInfo.Id != _workOrderStatus.Id &&
                    string.Equals(workOrderStatusInfo.Name == null ? null : workOrderStatusInfo.Name.Trim(), description, System.StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.DuplicateError;
                    return;
                }
            }
        }

        #endregion

        #region User Interface Events

        private void dialogButtonBar1_AcceptButtonClick(object sender, System.EventArgs e)
        {
            // Each button handler only hands off to the matching base dialog routine.
            SaveAndClose();
        }

        private void dialogButtonBar1_CancelButtonClick(object sender, System.EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar1_HelpButtonClick(object sender, System.EventArgs e)
        {
            Help();
        }

        #endregion

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);

            // Built after the base notification so other views learn which status changed and how.
            var workOrderStatusChangeEventArgs = new WorkOrderStatusChangeEventArgs(_workOrderStatus, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderStatusChanged(this, workOrderStatusChangeEventArgs);
        }

        public override void Persist()
        {
            base.Persist();

            // Null when nothing is selected, in which case the parent link is left as it is.
            WorkOrderStatus workOrderStatusParent = systemTypeComboBox.SelectedItem as WorkOrderStatus;

            if (workOrderStatusParent != null &&
                !workOrderStatusParent.Equals(_workOrderStatus.Parent))
            {
                // A new status may have no parent yet; otherwise it is removed from the old list
                // first so it is never in two parents' Statuses.
                if (_workOrderStatus.Parent != null)
                {
                    _workOrderStatus.Parent.Statuses.Remove(_workOrderStatus);
                }

                workOrderStatusParent.Statuses.Add(_workOrderStatus);
                // The new parent is saved with its updated Statuses before the status itself is
                // saved.
                HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderStatus(DBSession, workOrderStatusParent);
            }

            // Runs on every save, whether or not the parent changed.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistWorkOrderStatus(DBSession, _workOrderStatus);
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the binding source and the table layout organizer, so disposing
            // it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ErrorCodes

        /// <summary>
        /// Message id passed to RegisterCustomValidator for the duplicate-name error.
        /// </summary>
        private static readonly int WorkOrderStatusDescNotUniqueErrorMessageId = 3257;

        #endregion
    }
}
