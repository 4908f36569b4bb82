// Stand-in for the control suite's editor settings (DevExpress.XtraEditors.Repository): each editor
// keeps its settings in a repository item (its Properties); changing a setting that affects what is
// shown (data source, members, null text) refreshes the editor that owns it.
using System;
using System.Collections;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings shared by all editors.</summary>
    public class RepositoryItem : System.ComponentModel.ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private int _initDepth;
        private bool _changedWhileInit;

        /// <summary>Raised when a setting that changes what the editor shows is changed.</summary>
        internal event EventHandler Changed;

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>Holds back refreshes of the owning editor until EndInit.</summary>
        public void BeginInit()
        {
            _initDepth++;
        }

        public void EndInit()
        {
            if (_initDepth > 0 && --_initDepth == 0 && _changedWhileInit)
            {
                _changedWhileInit = false;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            if (_initDepth > 0)
            {
                _changedWhileInit = true;
                return;
            }
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties _mask = new MaskProperties();
        private string _nullText = string.Empty;

        public RepositoryItemTextEdit()
        {
            AllowNullInput = DefaultBoolean.Default;
        }

        /// <summary>Text shown while the value is null.</summary>
        public string NullText
        {
            get { return _nullText; }
            set
            {
                _nullText = value ?? string.Empty;
                OnChanged();
            }
        }

        /// <summary>Whether the user may clear the value (False: a value stays chosen).</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        public MaskProperties Mask
        {
            get { return _mask; }
        }
    }

    /// <summary>Settings of an editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;

        public EditorButtonCollection Buttons
        {
            get { return _buttons; }
        }

        /// <summary>HideTextEditor lets the user only pick, not type.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                OnChanged();
            }
        }
    }

    /// <summary>Settings of an editor with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }

    /// <summary>
    /// Settings of a lookup editor: the rows it offers (DataSource), the field shown
    /// (DisplayMember) and the field that becomes the editor's value (ValueMember).
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value ?? string.Empty;
                OnChanged();
            }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set
            {
                _valueMember = value ?? string.Empty;
                OnChanged();
            }
        }

        /// <summary>The rows offered, in data source order.</summary>
        internal IList Rows
        {
            get { return ListSourceHelper.GetList(_dataSource, null); }
        }

        /// <summary>The number of rows offered.</summary>
        public int ItemCount
        {
            get { return Rows.Count; }
        }

        /// <summary>The value (ValueMember) of a row.</summary>
        internal object GetRowValue(object row)
        {
            return ListSourceHelper.GetFieldValue(row, _valueMember);
        }

        /// <summary>The display text (DisplayMember) of a row.</summary>
        internal string GetRowText(object row)
        {
            object value = ListSourceHelper.GetFieldValue(row, _displayMember);
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>The index of the row whose value is <paramref name="value"/>, or -1.</summary>
        internal int FindRowIndex(object value)
        {
            if (value == null)
            {
                return -1;
            }
            IList rows = Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                if (ListSourceHelper.ValuesEqual(GetRowValue(rows[i]), value))
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>Settings of a lookup editor whose drop-down is a list with columns.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            ShowHeader = true;
            ShowFooter = true;
            DropDownRows = 7;
        }

        public LookUpColumnInfoCollection Columns
        {
            get { return _columns; }
        }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        /// <summary>Whether the row under the mouse is highlighted in the drop-down.</summary>
        public bool HotBrariVanems { get; set; }

        /// <summary>How many rows the drop-down shows at once.</summary>
        public int DropDownRows { get; set; }
    }

    /// <summary>Settings of a lookup editor whose drop-down is a grid view.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly GridView _view = new GridView();

        /// <summary>The grid view that shows the rows in the drop-down.</summary>
        public GridView View
        {
            get { return _view; }
        }
    }

    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
    }

    /// <summary>Settings of a time editor.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        private string _editMask = "T";

        /// <summary>The time format, e.g. "t" for a short time.</summary>
        public string EditMask
        {
            get { return _editMask; }
            set
            {
                _editMask = string.IsNullOrEmpty(value) ? "T" : value;
                OnChanged();
            }
        }
    }

    /// <summary>Settings of a combo box editor: the items it offers.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection _items;

        public RepositoryItemComboBox()
        {
            _items = new ComboBoxItemCollection(this);
        }

        public ComboBoxItemCollection Items
        {
            get { return _items; }
        }

        internal void ItemsChanged()
        {
            OnChanged();
        }
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
    {
        private readonly RepositoryItemComboBox _owner;

        internal ComboBoxItemCollection(RepositoryItemComboBox owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            _owner.ItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.ItemsChanged();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            _owner.ItemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _owner.ItemsChanged();
        }
    }
}
