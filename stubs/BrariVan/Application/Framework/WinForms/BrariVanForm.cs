// Stand-in for the client's base window (BrariVan.Application.Framework.WinForms): a form bound to an
// editable object that, when it loads, runs the metadata and binding hooks that windows override, and
// that saves (IsFormValid, then Persist) and prompts before closing when changed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.WinForms
{
    public partial class BrariVanForm : Form, IMetadataHost
    {
        private readonly List<MetadataLeaf> _metadataIds = new List<MetadataLeaf>();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<BaseValidator> _validators = new List<BaseValidator>();
        private IEditableObject _editableObject;
        private EditableObjectChangeType _editableObjectChangeType;
        private DBSession _dbSession;
        private bool _readOnly;
        private bool _isDirty;
        private bool _isLoaded;
        private bool _isSaving;
        private bool _closingAccepted;
        private ILocalizer _localizer;

        public BrariVanForm()
        {
            HelpContextId = -1;
            FormMetadataId = -1;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public BrariVanForm(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : this()
        {
            _editableObject = editableObject;
            _editableObjectChangeType = editableObjectChangeType;
        }

        public BrariVanForm(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType, DBSession parentDBSession)
            : this(editableObject, editableObjectChangeType)
        {
            ParentDBSession = parentDBSession;
        }

        /// <summary>Raised when any BrariVanForm is activated (the sender is the form).</summary>
        public static event EventHandler FormActivated;

        /// <summary>Raised when Save finds the form invalid.</summary>
        public event EventHandler ValidationFailed;

        /// <summary>The object that this window edits.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEditableObject EditableObject
        {
            get { return _editableObject; }
            set { _editableObject = value; }
        }

        /// <summary>The object of the window that opened this one.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEditableObject ParentEditableObject { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditableObjectChangeType EditableObjectChangeType
        {
            get { return _editableObjectChangeType; }
            set { _editableObjectChangeType = value; }
        }

        /// <summary>The unit of work of this window (the opener's when it gave one).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBSession DBSession
        {
            get
            {
                if (_dbSession == null)
                {
                    _dbSession = ParentDBSession ?? DBSession.OpenNew(TDE.Credentials);
                }
                return _dbSession;
            }
            set { _dbSession = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBSession ParentDBSession { get; set; }

        /// <summary>The labels of the client's metadata store.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ILocalizer Localizer
        {
            get
            {
                if (_localizer == null)
                {
                    _localizer = Localization.GetDefaultLocalizer();
                }
                return _localizer;
            }
            set { _localizer = value; }
        }

        [Browsable(false)]
        public ErrorProvider ErrorProvider
        {
            get { return _errorProvider; }
        }

        public List<MetadataLeaf> MetadataIds
        {
            get { return _metadataIds; }
        }

        [DefaultValue(-1)]
        public int FormMetadataId { get; set; }

        [DefaultValue(-1)]
        public int HelpContextId { get; set; }

        /// <summary>The status bar label that shows the window's messages.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripStatusLabel StatusLabel { get; set; }

        /// <summary>Whether the user may change the window's values.</summary>
        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (_isLoaded)
                {
                    SetControlsReadOnly(this);
                }
            }
        }

        /// <summary>Whether the window has changes not yet saved.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>Whether the hooks of <see cref="OnLoad"/> have run.</summary>
        [Browsable(false)]
        public bool IsLoaded
        {
            get { return _isLoaded; }
        }

        /// <summary>The text boxes that the spell checker checks on save.</summary>
        protected virtual TextBoxBase[] ControlsToSpellCheck
        {
            get { return new TextBoxBase[0]; }
        }

        /// <summary>The error shown when saving fails.</summary>
        protected virtual ErrorCode SaveErrorCode
        {
            get { return null; }
        }

        /// <summary>The error shown when closing fails.</summary>
        protected virtual ErrorCode CloseErrorCode
        {
            get { return null; }
        }

        /// <summary>The message shown by <see cref="ShowValidationErrorDialog"/>.</summary>
        protected virtual string ValidationErrorMessage
        {
            get { return "One or more fields are not valid."; }
        }

        internal List<BaseValidator> Validators
        {
            get { return _validators; }
        }

        public void ConsolidateMetadataIds()
        {
            MetadataUtility.Consolidate(_metadataIds);
        }

        /// <summary>Gives a component the label that its metadata id names.</summary>
        public void ApplyMetadata(object component, int metadataId)
        {
            if (component == null || metadataId < 0)
            {
                return;
            }
            string text = Localizer.GetLocalizedString(metadataId, LocalizerDataType.Label);
            ToolStripItem item = component as ToolStripItem;
            if (item != null)
            {
                item.Text = text;
                return;
            }
            BrariVanLabeledControl labeled = component as BrariVanLabeledControl;
            if (labeled != null)
            {
                labeled.Caption = text;
                return;
            }
            Control control = component as Control;
            if (control != null && !(control is TextBoxBase))
            {
                control.Text = text;
            }
        }

        public void SetToolTip(Control control, string text)
        {
            if (control != null)
            {
                _toolTip.SetToolTip(control, text);
            }
        }

        public string GetToolTip(Control control)
        {
            return control == null ? null : _toolTip.GetToolTip(control);
        }

        /// <summary>Shows the window's help topic.</summary>
        public virtual void Help()
        {
            TDE.ShowStatus(string.Format("Help topic {0}", HelpContextId));
        }

        /// <summary>Validates, then persists inside the window's unit of work.</summary>
        /// <returns>Whether the window's values were saved.</returns>
        public virtual bool Save()
        {
            if (_isSaving)
            {
                return false;
            }
            _isSaving = true;
            try
            {
                ValidateChildren(ValidationConstraints.Enabled);
                if (!IsFormValid())
                {
                    EventHandler handler = ValidationFailed;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                    ShowValidationErrorDialog();
                    return false;
                }
                Persist();
                IsDirty = false;
                NotifyEditableObjectChanged(_editableObjectChangeType);
                return true;
            }
            catch (Exception exception)
            {
                ErrorCode errorCode = SaveErrorCode;
                if (errorCode == null)
                {
                    throw;
                }
                TDE.ShowErrorDialog(exception, errorCode);
                return false;
            }
            finally
            {
                _isSaving = false;
            }
        }

        /// <summary>Copies the window's values to its object and stores it.</summary>
        public virtual void Persist()
        {
            IEditableObject editable = _editableObject;
            if (editable != null)
            {
                editable.EndEdit();
            }
        }

        /// <summary>Tells the client that the window's object changed.</summary>
        public virtual void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
        }

        /// <summary>Whether closing should ask to save first.</summary>
        public virtual bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return !ReadOnly && IsDirty;
        }

        public virtual void ShowValidationErrorDialog()
        {
            TDE.ShowDialog(ValidationErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Saves and, when that worked, closes with OK.</summary>
        protected virtual void SaveAndClose()
        {
            if (Save())
            {
                _closingAccepted = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>Closes without saving.</summary>
        protected virtual void CancelAndClose()
        {
            Cancel();
            Close();
        }

        /// <summary>Drops the changes of the window's object.</summary>
        protected virtual void Cancel()
        {
            _closingAccepted = true;
            IsDirty = false;
            IEditableObject editable = _editableObject;
            if (editable != null)
            {
                editable.CancelEdit();
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>Whether every validator and every control of the window is valid.</summary>
        protected virtual bool IsFormValid()
        {
            bool valid = true;
            foreach (BaseValidator validator in _validators.ToArray())
            {
                if (!validator.Validate())
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>Makes the validator of a field's rule (null: the field is not checked).</summary>
        protected virtual BaseValidator CreateValidatorControl(Validation validation, ValidationDataType dataType, string controlLabel, Control controlToValidate)
        {
            RequiredValidation required = validation as RequiredValidation;
            if (required != null && (required.IsScreenRequired == true || required.IsServerRequired == true))
            {
                return new RequiredFieldValidator(this)
                {
                    ErrorMessage = string.Format("{0} is required.", (controlLabel ?? string.Empty).TrimEnd(':', '*', ' '))
                };
            }
            return null;
        }

        /// <summary>Registers the validators of the fields marked required.</summary>
        private void CreateRequiredFieldValidators(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                BrariVanLabeledControl labeled = control as BrariVanLabeledControl;
                if (labeled != null && labeled.IsRequired && labeled.IsValidationEnabled)
                {
                    RequiredValidation validation = new RequiredValidation { IsScreenRequired = true };
                    BaseValidator validator = CreateValidatorControl(validation, ValidationDataType.String, labeled.Caption, labeled);
                    if (validator != null)
                    {
                        ValidatorManager.Register(validator, labeled);
                    }
                }
                CreateRequiredFieldValidators(control);
            }
        }

        /// <summary>Makes the window's editors read only (or editable) as <see cref="ReadOnly"/> says.</summary>
        protected virtual void SetControlsReadOnly(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                IReadOnlyCapable capable = control as IReadOnlyCapable;
                TextBoxBase textBox = control as TextBoxBase;
                if (capable != null)
                {
                    capable.ReadOnly = ReadOnly;
                }
                else if (textBox != null)
                {
                    textBox.ReadOnly = ReadOnly;
                }
                else if (!(control is BrariVanPanel))
                {
                    SetControlsReadOnly(control);
                }
            }
        }

        protected virtual void PreApplyMetadata()
        {
        }

        protected virtual void BeginApplyMetadata()
        {
        }

        protected virtual void EndApplyMetadata()
        {
        }

        protected virtual void PostApplyMetadata()
        {
        }

        protected virtual void PreBindFormToData()
        {
        }

        protected virtual void BindFormToData()
        {
        }

        protected virtual void PostBindFormToData()
        {
        }

        /// <summary>Runs once the window is loaded, bound and shown its labels.</summary>
        protected virtual void OnInitialized()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!_isLoaded && !DesignMode)
            {
                RunApplyMetadata();
                RunBindToData();
                CreateRequiredFieldValidators(this);
                _isLoaded = true;
                if (ReadOnly)
                {
                    SetControlsReadOnly(this);
                }
                HookDirtyTracking(this);
                IsDirty = false;
                OnInitialized();
            }
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            EventHandler handler = FormActivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || _closingAccepted || !_isLoaded || e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            if (ShouldPromptToSave(false))
            {
                DialogResult answer = TDE.ShowDialog("Do you want to save your changes?", Text,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (answer == DialogResult.Yes)
                {
                    if (Save())
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    Cancel();
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _closingAccepted = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _errorProvider.Dispose();
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RunApplyMetadata()
        {
            List<BrariVanPanel> panels = BrariVanPanel.FindPanels(this);
            PreApplyMetadata();
            panels = BrariVanPanel.FindPanels(this);
            BeginApplyMetadata();
            foreach (BrariVanPanel panel in panels)
            {
                panel.RunApplyMetadata(this);
            }
            if (FormMetadataId >= 0)
            {
                Text = Localizer.GetLocalizedString(FormMetadataId, LocalizerDataType.Label);
            }
            EndApplyMetadata();
            PostApplyMetadata();
        }

        private void RunBindToData()
        {
            PreBindFormToData();
            BindFormToData();
            foreach (BrariVanPanel panel in BrariVanPanel.FindPanels(this))
            {
                panel.RunBindToData(this);
            }
            PostBindFormToData();
        }

        /// <summary>Marks the window changed when an editor that causes dirt changes.</summary>
        internal void HookDirtyTracking(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                IDirtyCapable capable = control as IDirtyCapable;
                if (capable != null)
                {
                    IDirtyNotifier notifier = control as IDirtyNotifier;
                    if (notifier != null)
                    {
                        notifier.ValueChanged -= OnEditorValueChanged;
                        notifier.ValueChanged += OnEditorValueChanged;
                    }
                    else if (control is CheckBox)
                    {
                        ((CheckBox)control).CheckedChanged -= OnEditorValueChanged;
                        ((CheckBox)control).CheckedChanged += OnEditorValueChanged;
                    }
                    else if (control is RadioButton)
                    {
                        ((RadioButton)control).CheckedChanged -= OnEditorValueChanged;
                        ((RadioButton)control).CheckedChanged += OnEditorValueChanged;
                    }
                    else
                    {
                        control.TextChanged -= OnEditorValueChanged;
                        control.TextChanged += OnEditorValueChanged;
                    }
                }
                HookDirtyTracking(control);
            }
        }

        private void OnEditorValueChanged(object sender, EventArgs e)
        {
            IDirtyCapable capable = sender as IDirtyCapable;
            if (_isLoaded && capable != null && capable.CausesDirty)
            {
                IsDirty = true;
            }
        }
    }

    /// <summary>An editor that says when its value changed (for the dirty state of its window).</summary>
    internal interface IDirtyNotifier
    {
        event EventHandler ValueChanged;
    }

    /// <summary>A modal dialog over an editable object.</summary>
    public class BrariVanDialog : BrariVanForm
    {
        public BrariVanDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public BrariVanDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public BrariVanDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType, DBSession parentDBSession)
            : base(editableObject, editableObjectChangeType, parentDBSession)
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }

    /// <summary>A modeless window that edits one record of the client (a work order, a solution).</summary>
    public class BrariVanDetailWindow : BrariVanForm
    {
        public BrariVanDetailWindow()
        {
        }

        public BrariVanDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
        }
    }
}
