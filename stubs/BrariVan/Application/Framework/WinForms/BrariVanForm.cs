// Stand-in for the client's base window (BrariVan.Application.Framework.WinForms): a form bound to an
// editable object that, when it loads, runs the metadata and binding hooks that windows override, and
// that saves (IsFormValid, then Persist) and prompts before closing when changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.WinForms
{
    public partial class BrariVanForm : Form, IMetadataHost, IWindow
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private readonly BrariVanErrorProvider _errorProvider = new BrariVanErrorProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<BaseValidator> _validators = new List<BaseValidator>();
        private object _editableObject;
        private EditableObjectChangeType _editableObjectChangeType;
        private DBSession _dbSession;
        private bool _ownsSession;
        private bool _readOnly;
        private bool _isDirty;
        private bool _isLoaded;
        private bool _isSaving;
        private bool _closingAccepted;
        private ILocalizer _localizer;

        /// <summary>How the window's object came to the window (new, opened, ...).</summary>
        protected FormConversationManager _formConversationManager = new FormConversationManager();

        public BrariVanForm()
        {
            AutomaticMnemonics = true;
            SaveChangesDialogCaptionMetadataID = -1;
            SaveChangesDialogMessageMetadataID = -1;
            HelpContextId = -1;
            FormMetadataId = -1;
        }

        public BrariVanForm(object editableObject, EditableObjectChangeType editableObjectChangeType)
            : this()
        {
            _editableObject = editableObject;
            _editableObjectChangeType = editableObjectChangeType;
            _formConversationManager.EditableObjectChangeType = editableObjectChangeType;
        }

        /// <summary>A window over an object of its opener's unit of work.</summary>
        public BrariVanForm(object editableObject, DBSession parentDBSession)
            : this()
        {
            _editableObject = editableObject;
            ParentDBSession = parentDBSession;
        }

        /// <summary>Raised when any BrariVanForm is activated (the sender is the form).</summary>
        public static event EventHandler FormActivated;

        /// <summary>Raised when Save finds the form invalid.</summary>
        public event EventHandler ValidationFailed;

        /// <summary>The object that this window edits.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditableObject
        {
            get { return _editableObject; }
            set { _editableObject = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditableObjectChangeType EditableObjectChangeType
        {
            get { return _editableObjectChangeType; }
            set
            {
                _editableObjectChangeType = value;
                _formConversationManager.EditableObjectChangeType = value;
            }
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
                    _ownsSession = ParentDBSession == null;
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
        public BrariVanErrorProvider ErrorProvider
        {
            get { return _errorProvider; }
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        [DefaultValue(-1)]
        public int FormMetadataId { get; set; }

        [DefaultValue(-1)]
        public int HelpContextId { get; set; }

        /// <summary>Whether menus of the window get mnemonics automatically.</summary>
        [DefaultValue(true)]
        public bool AutomaticMnemonics { get; set; }

        /// <summary>Whether the window shows its metadata panel (for editing labels).</summary>
        [DefaultValue(false)]
        public bool EnableMetadataPanel { get; set; }

        /// <summary>The metadata id of the caption of the "save changes?" prompt (-1: a plain caption).</summary>
        [DefaultValue(-1)]
        public int SaveChangesDialogCaptionMetadataID { get; set; }

        /// <summary>The metadata id of the text of the "save changes?" prompt (-1: a plain text).</summary>
        [DefaultValue(-1)]
        public int SaveChangesDialogMessageMetadataID { get; set; }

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
        internal bool IsLoaded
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

        /// <summary>Gives the components of metadata their labels.</summary>
        public void ApplyMetadata(IEnumerable<Metadata> metadataIds)
        {
            if (metadataIds == null)
            {
                return;
            }
            foreach (Metadata metadata in MetadataUtility.Flatten(metadataIds))
            {
                ApplyMetadata(metadata, false);
            }
        }

        /// <summary>Gives a metadata's component its label (when asked, even when it has a text already).</summary>
        public void ApplyMetadata(Metadata metadata, bool overwrite)
        {
            if (metadata == null || metadata.ThisComponent == null || metadata.Id < 0)
            {
                return;
            }
            Control control = metadata.ThisComponent as Control;
            ToolStripItem item = metadata.ThisComponent as ToolStripItem;
            bool hasText = (control != null && !string.IsNullOrEmpty(control.Text)) || (item != null && !string.IsNullOrEmpty(item.Text));
            if (overwrite || !hasText)
            {
                ApplyMetadata(metadata.ThisComponent, metadata.Id);
            }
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

        /// <summary>Gives a component of the window its metadata id.</summary>
        public void SetMetadataId(object component, int metadataId)
        {
            _metadataIds.Add(new MetadataLeaf { ThisComponent = component, Id = metadataId });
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
            Help(HelpContextId);
        }

        /// <summary>Shows a help topic.</summary>
        public void Help(int helpContextId)
        {
            TDE.ShowStatus(string.Format("Help topic {0}", helpContextId));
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
                NotifyEditableObjectChanged(_editableObjectChangeType);
                // What the notified panels show again of the saved object is not a change of the user's.
                IsDirty = false;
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
            IEditableObject editable = _editableObject as IEditableObject;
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
                // A modal window closes on its result, without validating again (as on the .NET Framework).
                if (!Modal)
                {
                    Close();
                }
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
            IEditableObject editable = _editableObject as IEditableObject;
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
                BrariVanPanel panel = control as BrariVanPanel;
                if (capable != null)
                {
                    capable.ReadOnly = ReadOnly;
                }
                else if (textBox != null)
                {
                    textBox.ReadOnly = ReadOnly;
                }
                else if (panel != null)
                {
                    panel.ReadOnly = ReadOnly;
                    SetControlsReadOnly(panel);
                }
                else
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

        /// <summary>Bindings start when the control joins a binding context: their null values are set right first.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            BindingNullValues.MoveAfterFormat(this);
            base.OnBindingContextChanged(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!_isLoaded && !DesignMode)
            {
                RunApplyMetadata();
                RunBindToData();
                BindingWrites.ConvertToNullable(this);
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
            // A window closed by its accept button (DialogResult OK) leaves its values to the caller: no prompt.
            if (e.Cancel || _closingAccepted || !_isLoaded || DialogResult == DialogResult.OK || e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            if (ShouldPromptToSave(false))
            {
                PromptToSave(e);
            }
        }

        /// <summary>Asks whether to save the changes: Yes saves (and keeps the window open if that fails), Cancel keeps it open.</summary>
        protected void PromptToSave(FormClosingEventArgs e)
        {
            string message = SaveChangesDialogMessageMetadataID >= 0
                ? Localizer.GetLocalizedString(SaveChangesDialogMessageMetadataID, LocalizerDataType.Label)
                : "Do you want to save your changes?";
            string caption = SaveChangesDialogCaptionMetadataID >= 0
                ? Localizer.GetLocalizedString(SaveChangesDialogCaptionMetadataID, LocalizerDataType.Label)
                : Text;
            DialogResult answer = TDE.ShowDialog(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else if (answer == DialogResult.Yes)
            {
                if (Save())
                {
                    _closingAccepted = true;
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

        /// <summary>Adds a value to a list of a lookup when the list lacks it (so it can be shown selected).</summary>
        protected void EnsureValueIsInList(IList list, object value)
        {
            ListHelper.EnsureValueIsInList(list, value);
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
                if (_ownsSession && _dbSession != null)
                {
                    _dbSession.Close();
                    _dbSession = null;
                }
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
            // Labels fill only what the designer left empty, so designed texts stay.
            if (FormMetadataId >= 0 && string.IsNullOrEmpty(Text))
            {
                Text = Localizer.GetLocalizedString(FormMetadataId, LocalizerDataType.Label);
            }
            ApplyMetadata(_metadataIds);
            foreach (BrariVanPanel panel in panels)
            {
                ApplyMetadata(panel.MetadataIds);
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

    /// <summary>How a window's object came to the window.</summary>
    public class FormConversationManager
    {
        public EditableObjectChangeType EditableObjectChangeType { get; set; }
    }

    internal static class ListHelper
    {
        public static void EnsureValueIsInList(IList list, object value)
        {
            if (list != null && value != null && !list.IsReadOnly && !list.IsFixedSize && !list.Contains(value))
            {
                list.Add(value);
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

        public BrariVanDialog(object editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public BrariVanDialog(object editableObject, DBSession parentDBSession)
            : base(editableObject, parentDBSession)
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

    }

    /// <summary>
    /// A modeless window that edits one record of the client (a work order, a solution): the client
    /// knows it as an open editor (by its window identifier) while it is shown.
    /// </summary>
    public class BrariVanDetailWindow : BrariVanForm, IEditor
    {
        private readonly CommandInstanceCollection _editorCommands = new CommandInstanceCollection();
        private readonly CommandObserverCollection _editorCommandObservers = new CommandObserverCollection();
        private bool _registered;
        private bool _disposedCore;

        public BrariVanDetailWindow()
        {
        }

        public BrariVanDetailWindow(object editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
        }

        /// <summary>Raised after the window saved its record.</summary>
        public event EventHandler<EditableObjectChangeEventArgs> Saved;

        /// <summary>The window's caption.</summary>
        public string WindowCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Whether the window shows its record read only (IEditor's view of <see cref="BrariVanForm.ReadOnly"/>).</summary>
        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return ReadOnly; }
        }

        /// <summary>The label that marks a read only window's caption.</summary>
        public string ReadOnlyLocalizedString
        {
            get { return "Read Only"; }
        }

        /// <summary>What identifies the window among the open editors (for example "Solution-42").</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WindowIdentifier { get; set; }

        string IEditor.Identifier
        {
            get { return WindowIdentifier; }
        }

        /// <summary>The record of the window as a client entity.</summary>
        [Browsable(false)]
        public virtual ApplicationEntity Entity
        {
            get { return null; }
        }

        /// <summary>The commands of the window (their state follows the window).</summary>
        protected CommandInstanceCollection EditorCommands
        {
            get { return _editorCommands; }
        }

        /// <summary>The menu and tool strip items bound to the window's commands, by command name.</summary>
        protected CommandObserverCollection EditorCommandObservers
        {
            get { return _editorCommandObservers; }
        }

        /// <summary>Shows a message in the window's status bar (and the client's).</summary>
        public void ShowStatus(string message)
        {
            if (StatusLabel != null)
            {
                StatusLabel.Text = message;
            }
            TDE.ShowStatus(message);
        }

        /// <summary>Shows the window's help topic.</summary>
        public void BrariVanHelp()
        {
            Help();
        }

        public override bool Save()
        {
            bool saved = base.Save();
            if (saved)
            {
                EventHandler<EditableObjectChangeEventArgs> handler = Saved;
                if (handler != null)
                {
                    handler(this, new EditableObjectChangeEventArgs(EditableObject, EditableObjectChangeType));
                }
            }
            return saved;
        }

        /// <summary>Sets <see cref="WindowIdentifier"/> from the record.</summary>
        public virtual void CreateWindowIdentifier()
        {
        }

        void IEditor.Activate()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        void IEditor.Close()
        {
            Close();
        }

        /// <summary>Releases what the window holds (handlers of module events) when it is disposed.</summary>
        protected virtual void DisposeCore()
        {
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!_registered)
            {
                _registered = true;
                TDE.RegisterEditor(this);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (_registered)
            {
                TDE.SetActiveEditor(this);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (_registered)
            {
                _registered = false;
                TDE.UnregisterEditor(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposedCore)
            {
                _disposedCore = true;
                if (_registered)
                {
                    _registered = false;
                    TDE.UnregisterEditor(this);
                }
                DisposeCore();
            }
            base.Dispose(disposing);
        }
    }
}
