// Stand-in for the client's labeled editors over the control suite's editors
// (BrariVan.Application.Framework.WinForms): lookups whose selected item is a record of their data
// source, date, time, spin and combo editors; the editor's value is the control's value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;
using DevExpress.XtraEditors;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>
    /// A lookup whose entries are records: it can open the selected record (edit command) and add a
    /// new one on the fly (create command), as the user's rights allow.
    /// </summary>
    public class BrariVanLookUpEdit : LookUpEdit
    {
        public event EventHandler BeforeAddOnTheFly;

        /// <summary>Raised when <see cref="SelectedItem"/> changes (for data binding).</summary>
        public event EventHandler SelectedItemChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CreateEntityCommand CreateEntityCommand { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return Properties.DisplayMember; }
            set { Properties.DisplayMember = value; }
        }

        /// <summary>The record of the selected entry (the data source's row).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return GetSelectedDataRow(); }
            set { EditValue = value == null ? null : Properties.GetRowValue(value); }
        }

        /// <summary>Selects nothing.</summary>
        public void Clear()
        {
            EditValue = null;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            EventHandler handler = SelectedItemChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>Runs the create command with the typed text and selects what it created.</summary>
        internal void AddOnTheFly()
        {
            EventHandler handler = BeforeAddOnTheFly;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            object created = EntityCommandRunner.RunCreate(CreateEntityCommand, this, Text);
            if (created != null)
            {
                EntityCommandRunner.PutInList(Properties.DataSource, null, created);
                Properties.DataSource = Properties.DataSource;
                SelectedItem = created;
            }
        }

        /// <summary>Opens the selected record with the edit command.</summary>
        internal void OpenSelected()
        {
            object selected = SelectedItem;
            object modified = EntityCommandRunner.RunOpen(EditEntityCommand, this, selected);
            if (modified != null)
            {
                EntityCommandRunner.PutInList(Properties.DataSource, selected, modified);
                Properties.DataSource = Properties.DataSource;
                SelectedItem = modified;
            }
        }
    }

    /// <summary>A caption above a lookup of records.</summary>
    public class BrariVanLabeledLookUpEdit : BrariVanLabeledControl
    {
        private readonly BrariVanLookUpEdit _lookUpEdit;
        private readonly Button _addOnTheFlyButton;
        private readonly PictureBox _pictureBox;
        private bool _isAddOnTheFlyButtonEnabled = true;
        private bool _updateCollection = true;

        public BrariVanLabeledLookUpEdit()
        {
            _lookUpEdit = new BrariVanLookUpEdit { Name = "lookUpEdit" };
            _addOnTheFlyButton = new BrariVanButton { Name = "addOnTheFlyButton", Text = "+", Size = new Size(24, 21), Visible = false, CausesValidation = false };
            _pictureBox = new PictureBox { Name = "pictureBox", Size = new Size(16, 16), Visible = false, SizeMode = PictureBoxSizeMode.CenterImage };
            _lookUpEdit.EditValueChanged += OnLookUpEditValueChanged;
            _lookUpEdit.DoubleClick += delegate { if (IsHyperLink) OpenSelected(); };
            _addOnTheFlyButton.Click += delegate { AddOnTheFly(); };
            _pictureBox.Click += OnPictureBoxClick;
            Controls.Add(_addOnTheFlyButton);
            Controls.Add(_pictureBox);
            SetControl(_lookUpEdit);
        }

        public event EventHandler EditValueChanged;

        /// <summary>Raised when the user clicks the image beside the lookup.</summary>
        public event EventHandler ImageClicked;

        public event EventHandler BeforeAddOnTheFly
        {
            add { _lookUpEdit.BeforeAddOnTheFly += value; }
            remove { _lookUpEdit.BeforeAddOnTheFly -= value; }
        }

        [Browsable(false)]
        public BrariVanLookUpEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }

        /// <summary>
        /// The bindings of the lookup inside: a binding's component is that lookup, whose parent is this
        /// control, as the add-in's binding handlers expect.
        /// </summary>
        public override ControlBindingsCollection DataBindings
        {
            get { return _lookUpEdit.DataBindings; }
        }

        /// <summary>The image shown beside the lookup (null: none).</summary>
        [DefaultValue(null)]
        public Image Image
        {
            get { return _pictureBox.Image; }
            set
            {
                _pictureBox.Image = value;
                _pictureBox.Visible = value != null;
                RequestLayout();
            }
        }

        /// <summary>The image beside the lookup (for example the selected status's).</summary>
        [Browsable(false)]
        public PictureBox PictureBox
        {
            get { return _pictureBox; }
        }

        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        public object DataSource
        {
            get { return _lookUpEdit.Properties.DataSource; }
            set { _lookUpEdit.Properties.DataSource = value; }
        }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return _lookUpEdit.Properties.DisplayMember; }
            set { _lookUpEdit.Properties.DisplayMember = value; }
        }

        [DefaultValue("")]
        public string ValueMember
        {
            get { return _lookUpEdit.Properties.ValueMember; }
            set { _lookUpEdit.Properties.ValueMember = value; }
        }

        /// <summary>The value of the selected entry (its value member).</summary>
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return _lookUpEdit.EditValue; }
            set { _lookUpEdit.EditValue = value; }
        }

        /// <summary>The record of the selected entry.</summary>
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return _lookUpEdit.SelectedItem; }
            set { _lookUpEdit.SelectedItem = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _lookUpEdit.EditValue; }
            set { _lookUpEdit.EditValue = value; }
        }

        /// <summary>Whether a record added on the fly is put in the data source.</summary>
        [DefaultValue(true)]
        public bool UpdateCollection
        {
            get { return _updateCollection; }
            set { _updateCollection = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation
        {
            get { return _lookUpEdit.AddOnTheFlySecurableOperation; }
            set
            {
                _lookUpEdit.AddOnTheFlySecurableOperation = value;
                UpdateAddOnTheFlyButton();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CreateEntityCommand CreateEntityCommand
        {
            get { return _lookUpEdit.CreateEntityCommand; }
            set
            {
                _lookUpEdit.CreateEntityCommand = value;
                UpdateAddOnTheFlyButton();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpenLookupTableEntityCommand EditEntityCommand
        {
            get { return _lookUpEdit.EditEntityCommand; }
            set { _lookUpEdit.EditEntityCommand = value; }
        }

        [DefaultValue(true)]
        public bool IsAddOnTheFlyButtonEnabled
        {
            get { return _isAddOnTheFlyButtonEnabled; }
            set
            {
                _isAddOnTheFlyButtonEnabled = value;
                UpdateAddOnTheFlyButton();
            }
        }

        /// <summary>Selects nothing.</summary>
        public void Clear()
        {
            _lookUpEdit.EditValue = null;
        }

        protected override int ExtraEditorWidth()
        {
            int width = _addOnTheFlyButton != null && _addOnTheFlyButton.Visible ? _addOnTheFlyButton.Width + 3 : 0;
            width += _pictureBox != null && _pictureBox.Visible ? _pictureBox.Width + 3 : 0;
            return width;
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();
            if (_lookUpEdit == null || _addOnTheFlyButton == null || _pictureBox == null)
            {
                return;
            }
            int left = _lookUpEdit.Right + 3;
            if (_addOnTheFlyButton.Visible)
            {
                _addOnTheFlyButton.Location = new Point(left, _lookUpEdit.Top);
                left = _addOnTheFlyButton.Right + 3;
            }
            _pictureBox.Location = new Point(left, _lookUpEdit.Top + 2);
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            base.ApplyReadOnly(readOnly);
            UpdateAddOnTheFlyButton();
        }

        private void AddOnTheFly()
        {
            if (_updateCollection)
            {
                _lookUpEdit.AddOnTheFly();
            }
            else
            {
                object created = EntityCommandRunner.RunCreate(_lookUpEdit.CreateEntityCommand, this, _lookUpEdit.Text);
                if (created != null)
                {
                    _lookUpEdit.SelectedItem = created;
                }
            }
        }

        private void OpenSelected()
        {
            _lookUpEdit.OpenSelected();
        }

        private void UpdateAddOnTheFlyButton()
        {
            if (_addOnTheFlyButton == null)
            {
                return;
            }
            _addOnTheFlyButton.Visible = _isAddOnTheFlyButtonEnabled && _lookUpEdit.CreateEntityCommand != null && !ReadOnly
                && EntityCommandRunner.IsAuthorized(_lookUpEdit.AddOnTheFlySecurableOperation);
            RequestLayout();
        }

        private void OnLookUpEditValueChanged(object sender, EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
            OnValueChanged(e);
        }

        private void OnPictureBoxClick(object sender, EventArgs e)
        {
            EventHandler handler = ImageClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>A caption above an editor whose value is its EditValue (what the windows' bindings read and write).</summary>
    public abstract class BrariVanLabeledEditValueControl : BrariVanLabeledControl
    {
        private BaseEdit _editor;

        public event EventHandler EditValueChanged;

        /// <summary>The editor's value, or null when none.</summary>
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return _editor.EditValue; }
            set { _editor.EditValue = value; }
        }

        /// <summary>Puts the editor under the caption; its value changes are this control's.</summary>
        protected void SetEditor(BaseEdit editor)
        {
            _editor = editor;
            editor.EditValueChanged += delegate(object sender, EventArgs e)
            {
                EventHandler handler = EditValueChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
                OnValueChanged(e);
            };
            SetControl(editor);
        }
    }

    /// <summary>A caption above a date editor.</summary>
    public class BrariVanLabeledDateTimePicker : BrariVanLabeledEditValueControl
    {
        private readonly DateEdit _dateEdit;

        public BrariVanLabeledDateTimePicker()
        {
            _dateEdit = new DateEdit { Name = "dateEdit" };
            SetEditor(_dateEdit);
        }

        [Browsable(false)]
        public DateEdit DateEdit
        {
            get { return _dateEdit; }
        }

        /// <summary>The date (DateTime.MinValue when none).</summary>
        public DateTime DateTime
        {
            get { return _dateEdit.DateTime; }
            set { _dateEdit.DateTime = value; }
        }

        public string DisplayFormatString { get; set; }

        public string EditFormatString { get; set; }

        public string EditMask
        {
            get { return _dateEdit.Properties.Mask.EditMask; }
            set { _dateEdit.Properties.Mask.EditMask = value; }
        }
    }

    /// <summary>A caption above a time editor.</summary>
    public class BrariVanLabeledTimePicker : BrariVanLabeledEditValueControl
    {
        private readonly TimeEdit _timeEdit;

        public BrariVanLabeledTimePicker()
        {
            _timeEdit = new TimeEdit { Name = "timeEdit" };
            SetEditor(_timeEdit);
        }

        [Browsable(false)]
        public TimeEdit TimeEdit
        {
            get { return _timeEdit; }
        }

        public DateTime Time
        {
            get { return _timeEdit.Time; }
            set { _timeEdit.Time = value; }
        }
    }

    /// <summary>A caption above a spin editor of whole numbers: the numeric up-down, with its bounds named
    /// MinValue and MaxValue.</summary>
    public class BrariVanLabeledSpinEdit : BrariVanLabeledNumericUpDown
    {
        public decimal MaxValue
        {
            get { return Maximum; }
            set { Maximum = value; }
        }

        public decimal MinValue
        {
            get { return Minimum; }
            set { Minimum = value; }
        }
    }

    /// <summary>A caption above a combo editor of fixed items.</summary>
    public class BrariVanLabeledComboBoxEdit : BrariVanLabeledEditValueControl
    {
        private readonly ComboBoxEdit _comboBoxEdit;

        public BrariVanLabeledComboBoxEdit()
        {
            _comboBoxEdit = new ComboBoxEdit { Name = "comboBoxEdit" };
            SetEditor(_comboBoxEdit);
        }

        [Browsable(false)]
        public ComboBoxEdit ComboBoxEdit
        {
            get { return _comboBoxEdit; }
        }

        [Browsable(false)]
        public DevExpress.XtraEditors.Repository.ComboBoxItemCollection Items
        {
            get { return _comboBoxEdit.Properties.Items; }
        }
    }
}
