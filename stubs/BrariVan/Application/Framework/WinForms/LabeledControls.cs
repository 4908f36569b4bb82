// Stand-in for the client's labeled editors (BrariVan.Application.Framework.WinForms): a caption and an
// editor in one user control; the editor's value is the control's value.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Where the caption of a labeled control sits.</summary>
    public enum LabelPosition
    {
        Top,
        Left
    }

    /// <summary>A caption above (or left of) one editor.</summary>
    public class BrariVanLabeledControl : UserControl, IDirtyCapable, IDirtyNotifier, IReadOnlyCapable
    {
        private const int ErrorIconWidth = 20;
        private const int LabelGap = 3;
        private readonly Label _label;
        private Control _control;
        private LabelPosition _labelPosition;
        private int _fixedLabelSize = -1;
        private bool _hasPaddingForErrorIcon = true;
        private bool _readOnly;
        private bool _isHyperLink;
        private bool _raisingText;

        public BrariVanLabeledControl()
        {
            _label = new Label { AutoSize = true, Name = "label", Location = new Point(0, 0) };
            Controls.Add(_label);
            CausesDirty = true;
            IsValidationEnabled = true;
            ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
        }

        /// <summary>Raised when the editor's value changes.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The control's bindings, the same whichever type the caller names: its own, unless an editor says otherwise.</summary>
        public new virtual ControlBindingsCollection DataBindings
        {
            get { return base.DataBindings; }
        }

        /// <summary>Raised when the user double-clicks a hyperlinked value.</summary>
        public event EventHandler HyperLinkDoubleClick;

        [Localizable(true)]
        public string Caption
        {
            get { return _label.Text; }
            set
            {
                _label.Text = value;
                RequestLayout();
            }
        }

        /// <summary>The key of the control in its window's settings.</summary>
        public string FormKey { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        /// <summary>Whether room is kept right of the editor for the error icon.</summary>
        [DefaultValue(true)]
        public bool HasPaddingForErrorIcon
        {
            get { return _hasPaddingForErrorIcon; }
            set
            {
                _hasPaddingForErrorIcon = value;
                RequestLayout();
            }
        }

        /// <summary>Whether the field must be filled (shown in the caption).</summary>
        [DefaultValue(false)]
        public bool IsRequired { get; set; }

        /// <summary>Whether a change of the value marks the window changed.</summary>
        [DefaultValue(true)]
        public bool CausesDirty { get; set; }

        /// <summary>Whether the window's validators check this control.</summary>
        [DefaultValue(true)]
        public bool IsValidationEnabled { get; set; }

        [Browsable(false)]
        public Label LabelControl
        {
            get { return _label; }
        }

        [DefaultValue(LabelPosition.Top)]
        public LabelPosition LabelPosition
        {
            get { return _labelPosition; }
            set
            {
                _labelPosition = value;
                RequestLayout();
            }
        }

        /// <summary>The caption's width when it sits left of the editor (-1: its own width).</summary>
        [DefaultValue(-1)]
        public int FixedLabelSize
        {
            get { return _fixedLabelSize; }
            set
            {
                _fixedLabelSize = value;
                RequestLayout();
            }
        }

        /// <summary>The editor.</summary>
        [Browsable(false)]
        public Control Control
        {
            get { return _control; }
        }

        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                ApplyReadOnly(value);
            }
        }

        /// <summary>Whether the value is shown as a link that opens its record.</summary>
        [DefaultValue(false)]
        public bool IsHyperLink
        {
            get { return _isHyperLink; }
            set
            {
                _isHyperLink = value;
                if (_control != null)
                {
                    _control.Font = new Font(Font, value ? FontStyle.Underline : FontStyle.Regular);
                    _control.ForeColor = value ? Color.Blue : SystemColors.WindowText;
                }
            }
        }

        /// <summary>The room right of the editor (the error icon's).</summary>
        public virtual int ErrorIconPadding
        {
            get { return _hasPaddingForErrorIcon ? ErrorIconWidth : 0; }
        }

        /// <summary>The value's text: the editor's.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            get { return _control != null ? _control.Text : base.Text; }
            set
            {
                if (_control != null)
                {
                    _control.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        protected bool HasControlAssigned
        {
            get { return _control != null; }
        }

        /// <summary>Places the editor below (or beside) the caption.</summary>
        protected virtual void LayoutControls()
        {
            if (_control == null)
            {
                return;
            }
            int right = ClientSize.Width - Padding.Right - ErrorIconPadding - ExtraEditorWidth();
            if (_labelPosition == LabelPosition.Left)
            {
                int labelWidth = _fixedLabelSize >= 0 ? _fixedLabelSize : _label.PreferredWidth;
                _label.AutoSize = _fixedLabelSize < 0;
                _label.Location = new Point(Padding.Left, Padding.Top + 3);
                if (_fixedLabelSize >= 0)
                {
                    _label.Size = new Size(_fixedLabelSize, _label.PreferredHeight);
                }
                int left = Padding.Left + labelWidth + LabelGap;
                _control.Location = new Point(left, Padding.Top);
                _control.Width = Math.Max(10, right - left);
            }
            else
            {
                _label.AutoSize = true;
                _label.Location = new Point(Padding.Left, Padding.Top);
                int top = Padding.Top + _label.PreferredHeight + LabelGap;
                _control.Location = new Point(Padding.Left, top);
                _control.Width = Math.Max(10, right - Padding.Left);
                if (_control.Dock == DockStyle.None && IsMultilineEditor())
                {
                    _control.Height = Math.Max(10, ClientSize.Height - top - Padding.Bottom);
                }
            }
        }

        /// <summary>The width of what sits right of the editor (buttons).</summary>
        protected virtual int ExtraEditorWidth()
        {
            return 0;
        }

        /// <summary>Whether the editor grows with the control's height.</summary>
        protected virtual bool IsMultilineEditor()
        {
            return false;
        }

        protected virtual void ApplyReadOnly(bool readOnly)
        {
            TextBoxBase textBox = _control as TextBoxBase;
            if (textBox != null)
            {
                textBox.ReadOnly = readOnly;
            }
            else if (_control != null)
            {
                _control.Enabled = !readOnly;
            }
        }

        /// <summary>Makes a control the editor: its value changes become this control's.</summary>
        protected void SetControl(Control control)
        {
            _control = control;
            Controls.Add(control);
            control.TextChanged += OnEditorTextChanged;
            control.DoubleClick += OnEditorDoubleClick;
            control.Validating += OnEditorValidating;
            control.Validated += OnEditorValidated;
            RequestLayout();
        }

        /// <summary>Raises <see cref="ValueChanged"/>.</summary>
        protected void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            RequestLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayoutControls();
        }

        /// <summary>
        /// Lays the control out once it has a handle; before that (while it and its subclasses are
        /// still being built) there is nothing on screen to place.
        /// </summary>
        protected void RequestLayout()
        {
            if (IsHandleCreated)
            {
                LayoutControls();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnValueChanged(e);
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (_raisingText)
            {
                return;
            }
            _raisingText = true;
            try
            {
                OnTextChanged(e);
            }
            finally
            {
                _raisingText = false;
            }
        }

        private void OnEditorDoubleClick(object sender, EventArgs e)
        {
            EventHandler handler = HyperLinkDoubleClick;
            if (_isHyperLink && handler != null)
            {
                handler(this, e);
            }
        }

        private void OnEditorValidating(object sender, CancelEventArgs e)
        {
            OnValidating(e);
        }

        private void OnEditorValidated(object sender, EventArgs e)
        {
            OnValidated(e);
        }
    }

    public class BrariVanLabeledTextBox : BrariVanLabeledControl
    {
        private readonly TextBox _textBox;

        public BrariVanLabeledTextBox()
        {
            _textBox = new TextBox { Name = "textBox" };
            SetControl(_textBox);
        }

        [Browsable(false)]
        public TextBox TextBox
        {
            get { return _textBox; }
        }

        [DefaultValue('\0')]
        public char PasswordChar
        {
            get { return _textBox.PasswordChar; }
            set { _textBox.PasswordChar = value; }
        }
    }

    public class BrariVanLabeledMemo : BrariVanLabeledControl
    {
        private readonly TextBox _textBox;

        public BrariVanLabeledMemo()
        {
            _textBox = new TextBox { Name = "memo", Multiline = true, ScrollBars = ScrollBars.Vertical };
            SetControl(_textBox);
        }

        [Browsable(false)]
        public TextBox TextBox
        {
            get { return _textBox; }
        }

        [DefaultValue(false)]
        public bool AcceptsReturn
        {
            get { return _textBox.AcceptsReturn; }
            set { _textBox.AcceptsReturn = value; }
        }

        protected override bool IsMultilineEditor()
        {
            return true;
        }
    }

    public class BrariVanLabeledNumericUpDown : BrariVanLabeledControl
    {
        private readonly NumericUpDown _numericUpDown;

        public BrariVanLabeledNumericUpDown()
        {
            _numericUpDown = new NumericUpDown { Name = "numericUpDown" };
            _numericUpDown.ValueChanged += delegate(object sender, EventArgs e) { OnValueChanged(e); };
            SetControl(_numericUpDown);
        }

        public decimal Increment
        {
            get { return _numericUpDown.Increment; }
            set { _numericUpDown.Increment = value; }
        }

        public decimal Maximum
        {
            get { return _numericUpDown.Maximum; }
            set { _numericUpDown.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return _numericUpDown.Minimum; }
            set { _numericUpDown.Minimum = value; }
        }

        [Bindable(true)]
        public decimal Value
        {
            get { return _numericUpDown.Value; }
            set { _numericUpDown.Value = Math.Min(Math.Max(value, _numericUpDown.Minimum), _numericUpDown.Maximum); }
        }

        /// <summary>The value the field starts with, as text (the minimum unless set).</summary>
        public string DefaultValue { get; set; }
    }

    public class BrariVanLabeledListBox : BrariVanLabeledControl
    {
        private readonly ListBox _listBox;

        public BrariVanLabeledListBox()
        {
            _listBox = new ListBox { Name = "listBox", IntegralHeight = false };
            _listBox.SelectedIndexChanged += delegate(object sender, EventArgs e) { OnValueChanged(e); };
            SetControl(_listBox);
        }

        [Browsable(false)]
        public ListBox ListBox
        {
            get { return _listBox; }
        }

        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        public object DataSource
        {
            get { return _listBox.DataSource; }
            set { _listBox.DataSource = value; }
        }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return _listBox.DisplayMember; }
            set { _listBox.DisplayMember = value; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return _listBox.SelectedIndex; }
            set { _listBox.SelectedIndex = value; }
        }

        [Browsable(false)]
        public ListBox.ObjectCollection Items
        {
            get { return _listBox.Items; }
        }

        [Browsable(false)]
        public ListBox.SelectedIndexCollection SelectedIndices
        {
            get { return _listBox.SelectedIndices; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return _listBox.SelectedItem; }
            set { _listBox.SelectedItem = value; }
        }

        [Browsable(false)]
        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return _listBox.SelectedItems; }
        }

        public SelectionMode SelectionMode
        {
            get { return _listBox.SelectionMode; }
            set { _listBox.SelectionMode = value; }
        }

        [DefaultValue(false)]
        public bool Sorted
        {
            get { return _listBox.Sorted; }
            set { _listBox.Sorted = value; }
        }

        public void BeginUpdate()
        {
            _listBox.BeginUpdate();
        }

        public void EndUpdate()
        {
            _listBox.EndUpdate();
        }

        protected override bool IsMultilineEditor()
        {
            return true;
        }
    }

    /// <summary>
    /// A combo box whose items are records: it can open the selected record (edit command) and add
    /// a new one on the fly (create command), as the user's rights allow.
    /// </summary>
    public partial class BrariVanLinkableComboBox : ComboBox
    {
        /// <summary>Raised before the create command runs.</summary>
        public event EventHandler BeforeAddOnTheFly;

        /// <summary>The right that adding on the fly needs.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        /// <summary>The item that stands for "none" in the list (null when the list has none).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object NullListItem { get; set; }
    }

    public partial class BrariVanLabeledComboBox : BrariVanLabeledControl
    {
        protected BrariVanLinkableComboBox comboBox;
        protected Button addOnTheFlyButton;
        private bool _isAddOnTheFlyButtonEnabled = true;

        public BrariVanLabeledComboBox()
        {
            comboBox = new BrariVanLinkableComboBox { Name = "comboBox" };
            addOnTheFlyButton = new BrariVanButton { Name = "addOnTheFlyButton", Text = "+", Size = new Size(24, 21), Visible = false, CausesValidation = false };
            comboBox.SelectedIndexChanged += OnComboSelectedIndexChanged;
            comboBox.DoubleClick += delegate { if (IsHyperLink) comboBox.OpenSelected(); };
            addOnTheFlyButton.Click += delegate { comboBox.AddOnTheFly(); };
            Controls.Add(addOnTheFlyButton);
            SetControl(comboBox);
        }

        public event EventHandler SelectedIndexChanged;

        public event EventHandler BeforeAddOnTheFly
        {
            add { comboBox.BeforeAddOnTheFly += value; }
            remove { comboBox.BeforeAddOnTheFly -= value; }
        }

        [Browsable(false)]
        public BrariVanLinkableComboBox ComboBox
        {
            get { return comboBox; }
        }

        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        public object DataSource
        {
            get { return comboBox.DataSource; }
            set { comboBox.DataSource = value; }
        }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return comboBox.DisplayMember; }
            set { comboBox.DisplayMember = value; }
        }

        [DefaultValue("")]
        public string ValueMember
        {
            get { return comboBox.ValueMember; }
            set { comboBox.ValueMember = value; }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get
            {
                object item = comboBox.SelectedItem;
                return item != null && NullListItem != null && item.Equals(NullListItem) ? null : item;
            }
            set { comboBox.SelectedItem = value ?? NullListItem; }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return comboBox.SelectedValue; }
            set { comboBox.SelectedValue = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set
            {
                comboBox.SelectedIndex = value;
                // Mono's bound combo box moves to its first item on the first -1; the .NET Framework keeps none.
                if (value == -1 && comboBox.SelectedIndex != -1)
                {
                    comboBox.SelectedIndex = -1;
                }
            }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return comboBox.DropDownStyle; }
            set { comboBox.DropDownStyle = value; }
        }

        /// <summary>The item that stands for "none" in the list (null when the list has none).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object NullListItem
        {
            get { return comboBox.NullListItem; }
            set { comboBox.NullListItem = value; }
        }

        [Browsable(false)]
        public ComboBox.ObjectCollection Items
        {
            get { return comboBox.Items; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation
        {
            get { return comboBox.AddOnTheFlySecurableOperation; }
            set
            {
                comboBox.AddOnTheFlySecurableOperation = value;
                UpdateAddOnTheFlyButton();
            }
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

        /// <summary>The width of the add on the fly button and its gap, when shown.</summary>
        protected int AddOnTheFlyTotalWidth()
        {
            return addOnTheFlyButton != null && addOnTheFlyButton.Visible
                ? addOnTheFlyButton.Width + addOnTheFlyButton.Margin.Left
                : 0;
        }

        protected override int ExtraEditorWidth()
        {
            return AddOnTheFlyTotalWidth();
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();
            if (comboBox != null && addOnTheFlyButton != null)
            {
                addOnTheFlyButton.Location = new Point(comboBox.Right + addOnTheFlyButton.Margin.Left, comboBox.Top);
            }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            base.ApplyReadOnly(readOnly);
            UpdateAddOnTheFlyButton();
        }

        private void UpdateAddOnTheFlyButton()
        {
            if (addOnTheFlyButton == null || comboBox == null)
            {
                return;
            }
            bool show = _isAddOnTheFlyButtonEnabled && comboBox.CreateEntityCommand != null && !ReadOnly
                && EntityCommandRunner.IsAuthorized(comboBox.AddOnTheFlySecurableOperation);
            addOnTheFlyButton.Visible = show;
            RequestLayout();
        }

        private void OnComboSelectedIndexChanged(object sender, EventArgs e)
        {
            EventHandler handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(this, e);
            }
            OnValueChanged(e);
        }
    }
}
