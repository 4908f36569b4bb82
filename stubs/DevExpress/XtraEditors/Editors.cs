// Stand-in for the control suite's editors (DevExpress.XtraEditors) over plain Windows Forms: each
// editor is a Control hosting the nearest Windows Forms control (a TextBox, a ComboBox, a
// DateTimePicker); EditValue is the value that the add-in writes and reads back, and
// EditValueChanged is raised whenever it changes, from code or from the user.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: a control hosting one Windows Forms control that shows the value.</summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem _properties;
        private readonly Control _inner;
        private object _editValue;
        private int _syncDepth;

        public BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.Changed += (sender, e) => RefreshInner();
            _inner = CreateInnerControl();
            _inner.Dock = DockStyle.Fill;
            Controls.Add(_inner);
            Size = new Size(100, _inner.PreferredSize.Height > 0 ? _inner.PreferredSize.Height : 20);
            DataBindings.CollectionChanged += OnDataBindingsChanged;
        }

        /// <summary>Raised when EditValue changes.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// A null EditValue is written to an object's property as null (to a data row as DBNull), as
        /// the window's bindings are.
        /// </summary>
        private static void OnDataBindingsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            Binding binding = e.Element as Binding;
            if (e.Action != System.ComponentModel.CollectionChangeAction.Add || binding == null)
            {
                return;
            }
            BrariVan.Application.Framework.WinForms.BindingNullValues.WriteEmptyAsNull(binding);
        }

        /// <summary>The editor's settings.</summary>
        public RepositoryItem Properties
        {
            get { return _properties; }
        }

        /// <summary>The editor's value.</summary>
        public virtual object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, true); }
        }

        /// <summary>The hosted Windows Forms control.</summary>
        protected Control InnerControl
        {
            get { return _inner; }
        }

        /// <summary>True while the editor itself is writing the hosted control.</summary>
        protected bool IsSyncing
        {
            get { return _syncDepth > 0; }
        }

        public override string Text
        {
            get { return _inner == null ? base.Text : _inner.Text; }
            set
            {
                if (_inner == null)
                {
                    base.Text = value;
                    return;
                }
                if (_inner.Text != value)
                {
                    _inner.Text = value;
                }
            }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual Control CreateInnerControl()
        {
            return new TextBox();
        }

        /// <summary>Shows the current value in the hosted control.</summary>
        protected virtual void UpdateInner()
        {
        }

        protected void RefreshInner()
        {
            _syncDepth++;
            try
            {
                UpdateInner();
            }
            finally
            {
                _syncDepth--;
            }
        }

        /// <summary>Stores a value; <paramref name="updateInner"/> is false when it came from the hosted control.</summary>
        protected void SetEditValue(object value, bool updateInner)
        {
            if (value == DBNull.Value)
            {
                value = null;
            }
            bool changed = !Equals(_editValue, value);
            _editValue = value;
            if (updateInner)
            {
                RefreshInner();
            }
            if (changed)
            {
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void RaiseTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_inner != null && _inner.CanFocus)
            {
                _inner.Focus();
            }
        }

        public override bool Focused
        {
            get { return base.Focused || (_inner != null && _inner.ContainsFocus); }
        }
    }

    /// <summary>A single-line text editor hosting a TextBox; EditValue is the text.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            InnerControl.TextChanged += OnInnerTextChanged;
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        /// <summary>Empties the value, unless Properties.AllowNullInput forbids a null value.</summary>
        public void Clear()
        {
            if (Properties.AllowNullInput != DefaultBoolean.False)
            {
                EditValue = null;
            }
        }

        protected override void UpdateInner()
        {
            object value = EditValue;
            string text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            if (InnerControl.Text != text)
            {
                InnerControl.Text = text;
            }
        }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            if (!(InnerControl is TextBoxBase))
            {
                return;
            }
            if (!IsSyncing)
            {
                string text = InnerControl.Text;
                SetEditValue(text.Length == 0 && EditValue == null ? null : text, false);
            }
            RaiseTextChanged();
        }
    }

    /// <summary>A text editor with buttons.</summary>
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }
    }

    /// <summary>An editor with a drop-down.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }
    }

    /// <summary>
    /// Base of the lookup editors, hosting a drop-down list ComboBox that lists the display text of
    /// each row of Properties.DataSource. EditValue is the ValueMember of the chosen row; a value with
    /// no row shows the null text.
    /// </summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private IList _shownRows = new object[0];
        private string _shownText = string.Empty;

        public LookUpEditBase()
        {
            ComboBox.SelectionChangeCommitted += OnUserPicked;
            RefreshInner();
        }

        public new RepositoryItemLookUpEditBase Properties
        {
            get { return (RepositoryItemLookUpEditBase)base.Properties; }
        }

        /// <summary>The index of the chosen row in the data source, or -1; setting -1 clears the value.</summary>
        public int ItemIndex
        {
            get { return Properties.FindRowIndex(EditValue); }
            set
            {
                IList rows = Properties.Rows;
                EditValue = value >= 0 && value < rows.Count ? Properties.GetRowValue(rows[value]) : null;
            }
        }

        private ComboBox ComboBox
        {
            get { return (ComboBox)InnerControl; }
        }

        /// <summary>The data source row whose value is EditValue, or null.</summary>
        public object GetSelectedDataRow()
        {
            int index = ItemIndex;
            return index < 0 ? null : Properties.Rows[index];
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEditBase();
        }

        protected override Control CreateInnerControl()
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            return comboBox;
        }

        /// <summary>
        /// The drop-down lists just one text per row, taken from GetRowText, whereas the suite's
        /// lookup editors show a list with columns or a grid view in their drop-down.
        /// </summary>
        protected override void UpdateInner()
        {
            RepositoryItemLookUpEditBase properties = Properties;
            if (properties == null)
            {
                return;
            }
            IList rows = properties.Rows;
            ComboBox comboBox = ComboBox;
            comboBox.BeginUpdate();
            try
            {
                comboBox.Items.Clear();
                foreach (object row in rows)
                {
                    comboBox.Items.Add(properties.GetRowText(row));
                }
                _shownRows = rows;
                int index = properties.FindRowIndex(EditValue);
                comboBox.SelectedIndex = index;
            }
            finally
            {
                comboBox.EndUpdate();
            }
            // The text changes only when another row (or none) is shown: the same value again raises nothing.
            if (Text != _shownText)
            {
                _shownText = Text;
                RaiseTextChanged();
            }
        }

        public override string Text
        {
            get
            {
                object row = GetSelectedDataRow();
                return row == null ? (EditValue == null ? string.Empty : Properties.NullText) : Properties.GetRowText(row);
            }
            set
            {
                IList rows = Properties.Rows;
                for (int i = 0; i < rows.Count; i++)
                {
                    if (Properties.GetRowText(rows[i]) == value)
                    {
                        ItemIndex = i;
                        return;
                    }
                }
            }
        }

        private void OnUserPicked(object sender, EventArgs e)
        {
            int index = ComboBox.SelectedIndex;
            object value = index >= 0 && index < _shownRows.Count ? Properties.GetRowValue(_shownRows[index]) : null;
            SetEditValue(value, false);
            _shownText = Text;
            RaiseTextChanged();
        }
    }

    /// <summary>A lookup editor whose drop-down is a list with columns.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }
    }

    /// <summary>A lookup editor whose drop-down is a grid view.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }
    }

    /// <summary>
    /// A date editor hosting a DateTimePicker with a check box: EditValue is a DateTime, or null
    /// while the box is cleared. DateTimeChanged is raised with EditValueChanged.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            // A check box on the picker is how the date is cleared in this stub, whereas the
            // suite's DateEdit is a text box with a drop-down calendar.
            Picker.ShowCheckBox = true;
            Picker.Format = DateTimePickerFormat.Short;
            Picker.ValueChanged += OnPickerChanged;
            RefreshInner();
        }

        /// <summary>Raised when the date changes.</summary>
        public event EventHandler DateTimeChanged;

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>The date, or DateTime.MinValue while there is none.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value == DateTime.MinValue ? (object)null : value; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)InnerControl; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new DateTimePicker();
        }

        protected override void UpdateInner()
        {
            DateTimePicker picker = Picker;
            string mask = Properties == null ? null : Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(mask))
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = ExpandStandardFormat(mask);
            }
            if (EditValue is DateTime)
            {
                DateTime value = (DateTime)EditValue;
                if (value >= picker.MinDate && value <= picker.MaxDate)
                {
                    picker.Value = value;
                }
                picker.Checked = true;
            }
            else
            {
                picker.Checked = false;
            }
        }

        public override string Text
        {
            get { return EditValue is DateTime ? ((DateTime)EditValue).ToString(DisplayFormat(), CultureInfo.CurrentCulture) : string.Empty; }
            set
            {
                DateTime parsed;
                if (string.IsNullOrEmpty(value))
                {
                    EditValue = null;
                }
                else if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
                {
                    EditValue = parsed;
                }
            }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            EventHandler handler = DateTimeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
            RaiseTextChanged();
        }

        private string DisplayFormat()
        {
            string mask = Properties.Mask.EditMask;
            return string.IsNullOrEmpty(mask) ? "d" : mask;
        }

        internal static string ExpandStandardFormat(string mask)
        {
            if (mask.Length != 1)
            {
                return mask;
            }
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (mask)
            {
                case "d":
                    return info.ShortDatePattern;
                case "D":
                    return info.LongDatePattern;
                case "t":
                    return info.ShortTimePattern;
                case "T":
                    return info.LongTimePattern;
                case "g":
                    return info.ShortDatePattern + " " + info.ShortTimePattern;
                case "G":
                    return info.ShortDatePattern + " " + info.LongTimePattern;
                default:
                    return info.ShortDatePattern;
            }
        }

        private void OnPickerChanged(object sender, EventArgs e)
        {
            if (!IsSyncing)
            {
                SetEditValue(Picker.Checked ? (object)Picker.Value : null, false);
            }
        }
    }

    /// <summary>A time editor hosting an up-down DateTimePicker; EditValue is a DateTime.</summary>
    public class TimeEdit : ButtonEdit
    {
        public TimeEdit()
        {
            // An up-down picker takes the place of the suite's TimeEdit, which is a masked text
            // box with spin buttons.
            Picker.ShowUpDown = true;
            Picker.Format = DateTimePickerFormat.Custom;
            Picker.ValueChanged += OnPickerChanged;
            RefreshInner();
        }

        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
        }

        /// <summary>The time (a DateTime whose date part is kept as given).</summary>
        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)InnerControl; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new DateTimePicker();
        }

        protected override void UpdateInner()
        {
            if (Properties == null)
            {
                return;
            }
            DateTimePicker picker = Picker;
            picker.CustomFormat = DateEdit.ExpandStandardFormat(Properties.EditMask);
            if (EditValue is DateTime)
            {
                DateTime value = (DateTime)EditValue;
                if (value >= picker.MinDate && value <= picker.MaxDate)
                {
                    picker.Value = value;
                }
            }
        }

        public override string Text
        {
            get { return EditValue is DateTime ? ((DateTime)EditValue).ToString(DateEdit.ExpandStandardFormat(Properties.EditMask), CultureInfo.CurrentCulture) : string.Empty; }
            set
            {
                DateTime parsed;
                if (string.IsNullOrEmpty(value))
                {
                    EditValue = null;
                }
                else if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
                {
                    EditValue = parsed;
                }
            }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            RaiseTextChanged();
        }

        private void OnPickerChanged(object sender, EventArgs e)
        {
            if (!IsSyncing)
            {
                SetEditValue(Picker.Value, false);
            }
        }
    }

    /// <summary>
    /// A combo box editor hosting a ComboBox filled from Properties.Items; EditValue is the chosen
    /// item (or the typed text when typing is allowed).
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += OnInnerSelectionChanged;
            Combo.TextChanged += OnInnerTextChanged;
            RefreshInner();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        /// <summary>The index of EditValue among the items, or -1.</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)InnerControl; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            return new ComboBox();
        }

        protected override void UpdateInner()
        {
            if (Properties == null)
            {
                return;
            }
            ComboBox combo = Combo;
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                foreach (object item in Properties.Items)
                {
                    combo.Items.Add(item);
                }
                int index = Properties.Items.IndexOf(EditValue);
                combo.SelectedIndex = index;
                if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    combo.Text = EditValue == null ? string.Empty : Convert.ToString(EditValue, CultureInfo.CurrentCulture);
                }
            }
            finally
            {
                combo.EndUpdate();
            }
        }

        private void OnInnerSelectionChanged(object sender, EventArgs e)
        {
            if (!IsSyncing && Combo.SelectedIndex >= 0)
            {
                SetEditValue(Properties.Items[Combo.SelectedIndex], false);
            }
        }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            if (!IsSyncing && Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0)
            {
                SetEditValue(Combo.Text, false);
            }
            RaiseTextChanged();
        }
    }

    /// <summary>How a label control sizes itself to its text.</summary>
    public enum LabelAutoSizeMode
    {
        Default,
        Vertical
    }

    /// <summary>A label (a Windows Forms Label) with the suite's appearance and border settings.</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles _borderStyle = BorderStyles.Default;

        /// <summary>
        /// The appearance is only held here: its colours, font and text alignment are never applied
        /// to the label, whereas the suite's LabelControl draws its text with them.
        /// </summary>
        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>Vertical keeps the width and grows the height to fit the wrapped text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                FitHeight();
            }
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                // Every style other than Default becomes a single-line Windows Forms border, so
                // Simple, HotFlat and Office2003 look the same in this stub, unlike the suite,
                // which draws each border style its own way.
                base.BorderStyle = value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || AutoSize || Width <= 0)
            {
                return;
            }
            Size needed = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            int height = needed.Height + Padding.Vertical;
            if (height != Height)
            {
                Height = height;
            }
        }
    }

    /// <summary>A button (a Windows Forms Button) with the suite's button style setting.</summary>
    public class SimpleButton : Button
    {
        /// <summary>
        /// The style is only stored: the button is drawn as a plain Windows Forms Button, whereas
        /// the suite's SimpleButton paints itself in the chosen style.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
    }

    /// <summary>A captioned group box (a Windows Forms GroupBox) with the suite's border and look-and-feel settings.</summary>
    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        private readonly DevExpress.LookAndFeel.UserLookAndFeel _lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>
        /// BorderStyle and LookAndFeel are only stored and change nothing on screen, whereas the
        /// suite's GroupControl paints its border and caption by them.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }
}
