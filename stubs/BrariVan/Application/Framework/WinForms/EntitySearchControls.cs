// Stand-in for the client's entity search editors (BrariVan.Application.Framework.WinForms): a labeled
// grid lookup over a (filterable) source of records, and a labeled combo box of found records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Settings of a search lookup: its rows are the source's rows that fit both filters.</summary>
    public class RepositoryItemEntitySearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
        private object _source;
        private CriteriaOperator _filterOperator;
        private CriteriaOperator _allFilterOperator;

        /// <summary>All records that the lookup may offer.</summary>
        public new object DataSource
        {
            get { return _source; }
            set
            {
                _source = value;
                ApplyFilters();
            }
        }

        /// <summary>A filter of the moment (for example the records not to offer).</summary>
        public CriteriaOperator FilterOperator
        {
            get { return _filterOperator; }
            set
            {
                _filterOperator = value;
                ApplyFilters();
            }
        }

        /// <summary>A filter that always holds (for example "not retired").</summary>
        public CriteriaOperator AllFilterOperator
        {
            get { return _allFilterOperator; }
            set
            {
                _allFilterOperator = value;
                ApplyFilters();
            }
        }

        /// <summary>Whether the lookup offers a "show all" entry.</summary>
        public bool AllowShowAll { get; set; }

        /// <summary>Whether the lookup may offer no row at all.</summary>
        public bool AllowEmptyResultSet { get; set; }

        public int MinimumPopupWidth { get; set; }

        private void ApplyFilters()
        {
            if (_source == null || (_filterOperator == null && _allFilterOperator == null))
            {
                base.DataSource = _source;
                return;
            }
            List<object> rows = new List<object>();
            foreach (object row in ListSourceHelper.GetList(_source, null))
            {
                if ((_allFilterOperator == null || _allFilterOperator.Fit(row)) && (_filterOperator == null || _filterOperator.Fit(row)))
                {
                    rows.Add(row);
                }
            }
            base.DataSource = rows;
        }
    }

    /// <summary>A grid lookup over the records of an entity search.</summary>
    public class EntitySearchLookUpEdit : GridLookUpEdit
    {
        public new RepositoryItemEntitySearchLookUpEdit Properties
        {
            get { return (RepositoryItemEntitySearchLookUpEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemEntitySearchLookUpEdit();
        }

        /// <summary>Raised with the text that the user typed into the box.</summary>
        public event EventHandler<string> Typed;

        /// <summary>The box takes typing; what the user types stays in it while the rows offered change.</summary>
        protected override Control CreateInnerControl()
        {
            ComboBox box = (ComboBox)base.CreateInnerControl();
            box.DropDownStyle = ComboBoxStyle.DropDown;
            box.TextUpdate += delegate
            {
                string typed = box.Text;
                if (Typed != null)
                {
                    Typed(this, typed);
                }
                if (box.Text != typed)
                {
                    box.Text = typed;
                    box.SelectionStart = typed.Length;
                }
            };
            return box;
        }
    }

    /// <summary>A caption above a lookup of the records that an entity search finds.</summary>
    public class EntitySearchGridLookUpEdit : BrariVanLabeledControl
    {
        private readonly EntitySearchLookUpEdit _lookUpEdit;
        private readonly Button _addButton;

        public EntitySearchGridLookUpEdit()
        {
            _lookUpEdit = new EntitySearchLookUpEdit { Name = "lookUpEdit" };
            _addButton = new BrariVanButton { Name = "searchButton", Text = "...", Size = new Size(28, 21), CausesValidation = false, Visible = false };
            _lookUpEdit.EditValueChanged += OnLookUpEditValueChanged;
            _lookUpEdit.Typed += (sender, typed) => Text = typed;
            _lookUpEdit.DoubleClick += delegate { if (IsHyperLink) OpenSelected(); };
            _addButton.Click += delegate { AddOnTheFly(); };
            Controls.Add(_addButton);
            SetControl(_lookUpEdit);
        }

        public event EventHandler EditValueChanged;

        /// <summary>Raised when <see cref="SelectedItem"/> changes (for data binding).</summary>
        public event EventHandler SelectedItemChanged;

        public event EventHandler BeforeAddOnTheFly;

        /// <summary>Raised with the record that adding on the fly created.</summary>
        public event AddingNewEventHandler AfterAddOnTheFly;

        [Browsable(false)]
        public EntitySearchLookUpEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }

        /// <summary>The search that finds the records (its module's commands open and create them).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EntitySearchItem EntitySearchItem { get; set; }

        /// <summary>Extra settings handed to the search.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, object> SearchAttributes { get; set; }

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

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return _lookUpEdit.EditValue; }
            set { _lookUpEdit.EditValue = value; }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return _lookUpEdit.GetSelectedDataRow(); }
            set
            {
                // An item that the box is given and does not offer (a stored requestor) is kept among its rows.
                if (value != null && _lookUpEdit.Properties.FindRowIndex(_lookUpEdit.Properties.GetRowValue(value)) < 0)
                {
                    DataSource = new ArrayList(ListSourceHelper.GetList(DataSource, null)) { value };
                }
                _lookUpEdit.EditValue = value == null ? null : _lookUpEdit.Properties.GetRowValue(value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _lookUpEdit.EditValue; }
            set { _lookUpEdit.EditValue = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CreateEntityCommand CreateEntityCommand
        {
            get { return _createEntityCommand; }
            set
            {
                _createEntityCommand = value;
                _addButton.Visible = value != null && !ReadOnly;
                RequestLayout();
            }
        }

        private CreateEntityCommand _createEntityCommand;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }

        public string ButtonAccessibleName
        {
            get { return _addButton.AccessibleName; }
            set { _addButton.AccessibleName = value; }
        }

        public string ButtonAccessibleDescription
        {
            get { return _addButton.AccessibleDescription; }
            set { _addButton.AccessibleDescription = value; }
        }

        public string ButtonAccessibleDefaultActionDescription
        {
            get { return _addButton.AccessibleDefaultActionDescription; }
            set { _addButton.AccessibleDefaultActionDescription = value; }
        }

        public AccessibleRole ButtonAccessibleRole
        {
            get { return _addButton.AccessibleRole; }
            set { _addButton.AccessibleRole = value; }
        }

        /// <summary>
        /// The typed text. With a search item, typing searches its records: the lookup offers those found
        /// for the text, and chooses the one that the text names.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (EntitySearchItem != null && !string.IsNullOrEmpty(value))
                {
                    DataSource = Search(value);
                }
                base.Text = value;
            }
        }

        /// <summary>Selects nothing.</summary>
        public void Clear()
        {
            _lookUpEdit.EditValue = null;
        }

        /// <summary>
        /// The records that the search item's search command finds for the text (handed the search
        /// attributes), each found row turned into its record by the item's conversion command.
        /// </summary>
        private List<object> Search(string text)
        {
            List<object> found = new List<object>();
            ApplicationCommand command = EntitySearchRunner.FindCommand(EntitySearchItem, EntitySearchItem.SearchCommandName);
            IList arguments = command == null ? null : command.ArgumentList;
            if (command != null)
            {
                command.ArgumentList = SearchAttributes == null ? null : new ArrayList { SearchAttributes };
            }
            try
            {
                foreach (DataRow row in EntitySearchRunner.Search(EntitySearchItem, text, this).Rows)
                {
                    object record = EntitySearchRunner.ToEntity(EntitySearchItem, row, this);
                    if (record != null)
                    {
                        found.Add(record);
                    }
                }
            }
            finally
            {
                if (command != null)
                {
                    command.ArgumentList = arguments;
                }
            }
            return found;
        }

        protected override int ExtraEditorWidth()
        {
            return _addButton != null && _addButton.Visible ? _addButton.Width + 3 : 0;
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();
            if (_addButton != null && _lookUpEdit != null)
            {
                _addButton.Location = new Point(_lookUpEdit.Right + 3, _lookUpEdit.Top);
            }
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            base.ApplyReadOnly(readOnly);
            if (_addButton != null)
            {
                _addButton.Visible = !readOnly && _createEntityCommand != null;
                RequestLayout();
            }
        }

        private void AddOnTheFly()
        {
            if (!EntityCommandRunner.IsAuthorized(AddOnTheFlySecurableOperation))
            {
                return;
            }
            EventHandler before = BeforeAddOnTheFly;
            if (before != null)
            {
                before(this, EventArgs.Empty);
            }
            object created = EntityCommandRunner.RunCreate(_createEntityCommand, this, _lookUpEdit.Text);
            if (created == null)
            {
                return;
            }
            AddingNewEventArgs args = new AddingNewEventArgs(created);
            AddingNewEventHandler after = AfterAddOnTheFly;
            if (after != null)
            {
                after(this, args);
            }
            EntityCommandRunner.PutInList(_lookUpEdit.Properties.DataSource, null, args.NewObject ?? created);
            _lookUpEdit.Properties.DataSource = _lookUpEdit.Properties.DataSource;
            SelectedItem = args.NewObject ?? created;
        }

        private void OpenSelected()
        {
            object selected = SelectedItem;
            object modified = EntityCommandRunner.RunOpen(EditEntityCommand, this, selected);
            if (modified != null)
            {
                EntityCommandRunner.PutInList(_lookUpEdit.Properties.DataSource, selected, modified);
                _lookUpEdit.Properties.DataSource = _lookUpEdit.Properties.DataSource;
                SelectedItem = modified;
            }
        }

        private void OnLookUpEditValueChanged(object sender, EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
            EventHandler itemHandler = SelectedItemChanged;
            if (itemHandler != null)
            {
                itemHandler(this, e);
            }
            OnValueChanged(e);
        }
    }

    /// <summary>A labeled combo box of the records that an entity search finds as the user types.</summary>
    public class EntitySearchControl : BrariVanLabeledComboBox
    {
    }
}
