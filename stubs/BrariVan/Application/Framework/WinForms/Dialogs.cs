// Stand-in for the client's small dialogs (BrariVan.Application.Framework.WinForms and its Dialogs
// namespace): a wait dialog that runs an action while shown, and a dialog that edits one text field of
// a lookup table record.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms.Dialogs
{
    /// <summary>The action that a wait dialog runs.</summary>
    public delegate void ActionMethodDelegate();

    /// <summary>A modal dialog that shows a wait message while its action runs, then closes.</summary>
    public class WaitDialog : BrariVanForm
    {
        private readonly Label _messageLabel;
        private readonly Button _cancelButton;
        private int _waitMessageMetadataId = -1;
        private bool _actionStarted;

        public WaitDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            _messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Please wait..." };
            _cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
            _cancelButton.Click += OnCancelClicked;
            Controls.Add(_messageLabel);
            Controls.Add(_cancelButton);
        }

        private readonly ActionMethodDelegate _actionMethod;

        /// <summary>Shows the dialog over its parent (titled and worded by metadata) until the action has run.</summary>
        public WaitDialog(Form parentForm, ActionMethodDelegate actionMethod, int formMetadataId, int waitMessageMetadataId)
            : this()
        {
            _actionMethod = actionMethod;
            FormMetadataId = formMetadataId;
            WaitMessageMetadataId = waitMessageMetadataId;
            CenterWaitDialogOverParent(parentForm);
            ShowDialog(parentForm);
        }

        /// <summary>Whether the user cancelled the wait.</summary>
        public bool DialogCanceled { get; private set; }

        /// <summary>The metadata id of the wait message.</summary>
        public int WaitMessageMetadataId
        {
            get { return _waitMessageMetadataId; }
            set
            {
                _waitMessageMetadataId = value;
                if (value >= 0)
                {
                    _messageLabel.Text = Localizer.GetLocalizedString(value, LocalizerDataType.Label);
                }
            }
        }

        /// <summary>Places the dialog over the middle of its parent.</summary>
        protected void CenterWaitDialogOverParent(Form parentForm)
        {
            if (parentForm == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
                return;
            }
            StartPosition = FormStartPosition.Manual;
            Location = new Point(
                parentForm.Left + (parentForm.Width - Width) / 2,
                parentForm.Top + (parentForm.Height - Height) / 2);
        }

        /// <summary>Runs the dialog's action and closes it.</summary>
        protected virtual void PerformActionMethodAndClose()
        {
            try
            {
                if (_actionMethod != null)
                {
                    _actionMethod();
                }
            }
            finally
            {
                Close();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!_actionStarted)
            {
                _actionStarted = true;
                BeginInvoke(new MethodInvoker(PerformActionMethodAndClose));
            }
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            DialogCanceled = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Waits (modally, with Cancel) until a search completes; the constructor returns when it has.</summary>
    public class SearchWaitDialog : Dialogs.WaitDialog
    {
        private readonly BrariVan.Core.Search.SearchEventHandler _search;

        public SearchWaitDialog(Form parentForm, BrariVan.Core.Search.SearchEventHandler search)
        {
            _search = search;
            CenterWaitDialogOverParent(parentForm);
            if (search == null || search.IsEnded)
            {
                return;
            }
            search.Completed += OnSearchCompleted;
            try
            {
                ShowDialog(parentForm);
            }
            finally
            {
                search.Completed -= OnSearchCompleted;
            }
        }

        /// <summary>Closes as soon as the search has ended.</summary>
        protected override void PerformActionMethodAndClose()
        {
            if (_search == null || _search.IsEnded)
            {
                Close();
            }
        }

        private void OnSearchCompleted(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Close));
            }
        }
    }
}

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>The labels and the edited property of a <see cref="SingleFieldEditDialog{T}"/>.</summary>
    public class SingleItemEditHelper
    {
        public SingleItemEditHelper(int dialogTitleMetadataId, int dialogTextMetadataId, int nameTextBoxMetadataId,
            int helpButtonMetadataId, int cancelButtonMetadataId, int okButtonMetadataId,
            int duplicateNameValidationMessageMetadataId, string propertyName)
        {
            DialogTitleMetadataId = dialogTitleMetadataId;
            DialogTextMetadataId = dialogTextMetadataId;
            NameTextBoxMetadataId = nameTextBoxMetadataId;
            HelpButtonMetadataId = helpButtonMetadataId;
            CancelButtonMetadataId = cancelButtonMetadataId;
            OkButtonMetadataId = okButtonMetadataId;
            DuplicateNameValidationMessageMetadataId = duplicateNameValidationMessageMetadataId;
            PropertyName = propertyName;
        }

        public int DialogTitleMetadataId { get; private set; }

        public int DialogTextMetadataId { get; private set; }

        public int NameTextBoxMetadataId { get; private set; }

        public int HelpButtonMetadataId { get; private set; }

        public int CancelButtonMetadataId { get; private set; }

        public int OkButtonMetadataId { get; private set; }

        public int DuplicateNameValidationMessageMetadataId { get; private set; }

        /// <summary>The property of the record that the dialog edits.</summary>
        public string PropertyName { get; private set; }
    }

    /// <summary>Edits one text property of a record; refuses an empty value or one that another record has.</summary>
    public class SingleFieldEditDialog<T> : BrariVanDialog
    {
        public delegate BindingCollection<T> FinderMethod(DBSession dbSession, string name);

        public delegate void PersistMethod(DBSession dbSession, T editingItem);

        public delegate void NotifyMethod(T editingItem, EditableObjectChangeType editableObjectChangeType);

        private readonly T _item;
        private readonly EditableObjectChangeType _changeType;
        private readonly SingleItemEditHelper _helper;
        private readonly FinderMethod _finder;
        private readonly PersistMethod _persist;
        private readonly NotifyMethod _notify;
        private readonly BrariVanLabeledTextBox _textBox;
        private readonly BrariVanLabel _textLabel;
        private readonly DialogButtonBar _buttonBar;

        public SingleFieldEditDialog(T item, EditableObjectChangeType editableObjectChangeType, SingleItemEditHelper helper,
            FinderMethod finder, PersistMethod persist, NotifyMethod notify, int maxLength)
            : base(item as IEditableObject, editableObjectChangeType)
        {
            _item = item;
            _changeType = editableObjectChangeType;
            _helper = helper;
            _finder = finder;
            _persist = persist;
            _notify = notify;

            ClientSize = new Size(340, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _textLabel = new BrariVanLabel { Dock = DockStyle.Top, AutoSize = false, Height = 30 };
            _textBox = new BrariVanLabeledTextBox { Dock = DockStyle.Top, Height = 45, Name = "nameTextBox" };
            _textBox.TextBox.MaxLength = maxLength;
            _buttonBar = new DialogButtonBar { Dock = DockStyle.Bottom, FormDefaultButtons = true };
            _buttonBar.AcceptButtonClick += delegate { SaveAndClose(); };
            _buttonBar.CancelButtonClick += delegate { CancelAndClose(); };
            _buttonBar.HelpButtonClick += delegate { Help(); };
            Controls.Add(_textBox);
            Controls.Add(_textLabel);
            Controls.Add(_buttonBar);
            ValidatorManager.Register(new RequiredFieldValidator(this), _textBox);
        }

        protected override void PreApplyMetadata()
        {
            if (_helper == null)
            {
                return;
            }
            ApplyMetadata(this, _helper.DialogTitleMetadataId);
            ApplyMetadata(_textLabel, _helper.DialogTextMetadataId);
            ApplyMetadata(_textBox, _helper.NameTextBoxMetadataId);
            ApplyMetadata(_buttonBar.HelpButton, _helper.HelpButtonMetadataId);
            ApplyMetadata(_buttonBar.CancelButton, _helper.CancelButtonMetadataId);
            ApplyMetadata(_buttonBar.AcceptButton, _helper.OkButtonMetadataId);
        }

        protected override void BindFormToData()
        {
            object value = GetPropertyValue();
            _textBox.Text = value == null ? string.Empty : value.ToString();
        }

        protected override bool IsFormValid()
        {
            if (!base.IsFormValid())
            {
                return false;
            }
            string name = _textBox.Text.Trim();
            if (_finder != null && _helper != null)
            {
                BindingCollection<T> found = _finder(DBSession, name);
                if (found != null)
                {
                    foreach (T other in found)
                    {
                        if (!ReferenceEquals(other, _item) && !Equals(other, _item))
                        {
                            ErrorProvider.SetError(_textBox, Localizer.GetLocalizedString(
                                _helper.DuplicateNameValidationMessageMetadataId, LocalizerDataType.Label));
                            return false;
                        }
                    }
                }
            }
            ErrorProvider.SetError(_textBox, string.Empty);
            return true;
        }

        public override void Persist()
        {
            SetPropertyValue(_textBox.Text.Trim());
            if (_persist != null)
            {
                _persist(DBSession, _item);
            }
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            if (_notify != null)
            {
                _notify(_item, _changeType);
            }
        }

        private PropertyInfo EditedProperty
        {
            get
            {
                return _item == null || _helper == null || string.IsNullOrEmpty(_helper.PropertyName)
                    ? null
                    : _item.GetType().GetProperty(_helper.PropertyName);
            }
        }

        private object GetPropertyValue()
        {
            PropertyInfo property = EditedProperty;
            return property != null && property.CanRead ? property.GetValue(_item, null) : null;
        }

        private void SetPropertyValue(string value)
        {
            PropertyInfo property = EditedProperty;
            if (property != null && property.CanWrite)
            {
                property.SetValue(_item, value, null);
            }
        }
    }
}
