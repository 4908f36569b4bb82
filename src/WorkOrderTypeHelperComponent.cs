/*
 * Keeps three linked combo boxes (type, subtype and category) filled from a cached tree of work
 * order types, where each level lists the children of the item selected one level up. Init groups
 * every info into per-parent collections keyed by parent id, with the top level under -1, and
 * binds the type combo to the top-level list. Each SelectedIndexChanged handler then refills the
 * next level down and clears the levels below it. The shared _enableComboEvents flag stops those
 * handlers from re-entering while the code itself changes data sources and selections. Until the
 * user first enters a combo, binding Format handlers insert bound values that are missing from the
 * lists, and a module-wide change event keeps the lists current when types are created or edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class wraps up all the heavy-lifting on managing 3-tier type combo boxes. It basically encapsulate all that
    /// functionalities that makes a type combo setup painless and effortless.
    /// </summary>
    public class WorkOrderTypeHelperComponent : Component
    {
        /// <summary>
        /// This is the key of the top-level collection in _workOrderTypeInfos and the "nothing
        /// remembered" value of the three stored ids.
        /// </summary>
        private const int TypeCollection = -1;
        /// <summary>
        /// This is used both as the combo index of the first item and as the id meaning that the
        /// parent level has no selection.
        /// </summary>
        private const int NoSelection = 0;
        private const string ComboBoxBindingProperty = "SelectedItem";
        private const string SortAttributeName = "Name";

        #region Member Variables

        private BrariVanLabeledComboBox _typeCombo = null;
        private BrariVanLabeledComboBox _subTypeCombo = null;
        private BrariVanLabeledComboBox _categoryCombo = null;
        /// <summary>
        /// This is cleared around every programmatic change, so the SelectedIndexChanged handlers
        /// return at once instead of cascading.
        /// </summary>
        private bool _enableComboEvents = true;
        /// <summary>
        /// These hold the last id each level's handler saw. The new selection is compared against
        /// them so that events where the id did not change are skipped.
        /// </summary>
        private int _typeId = TypeCollection;
        private int _subtypeId = TypeCollection;
        private int _categoryId = TypeCollection;
        /// <summary>
        /// These are the child info lists keyed by parent type id. Combos are bound to these same
        /// instances, so adding to one changes what that combo lists.
        /// </summary>
        private Dictionary<int, WorkOrderTypeInfoCollection> _workOrderTypeInfos = null;
        /// <summary>
        /// This maps ids to the full WorkOrderType objects, which are used to find a type's parent
        /// and to hand the parent type to add-on-the-fly.
        /// </summary>
        private Dictionary<int, WorkOrderType> _workOrderTypeDic = null;
        private bool _isSubtypeAndCategoryLicensed = true;
        /// <summary>
        /// When true, selection changes are written back to the bound data. When false, the
        /// category binding is read back from the data instead.
        /// </summary>
        private bool _isDoneBinding = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        public BrariVanLabeledComboBox TypeCombo
        {
            get { return _typeCombo; }
            set { _typeCombo = value; }
        }

        public BrariVanLabeledComboBox SubTypeCombo
        {
            get { return _subTypeCombo; }
            set { _subTypeCombo = value; }
        }

        public BrariVanLabeledComboBox CategoryCombo
        {
            get { return _categoryCombo; }
            set { _categoryCombo = value; }
        }

        [Browsable(false)]
        public bool IsDoneBinding
        {
            get { return _isDoneBinding; }
            set { _isDoneBinding = value; }
        }

        #endregion

        #region Constructor and Init

        public WorkOrderTypeHelperComponent()
        {
            InitializeComponent();
        }

        public WorkOrderTypeHelperComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            // The module event holds a delegate to this component. Removing an equal delegate on
            // disposal stops it calling OnWorkOrderTypeChange afterwards.
            Disposed += new EventHandler(OnDisposed);
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange -= new EventHandler<WorkOrderTypeChangeEventArgs>(OnWorkOrderTypeChange);
        }

        public void Dispose()
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange -= new EventHandler<WorkOrderTypeChangeEventArgs>(OnWorkOrderTypeChange);
        }

        public void Init()
        {
            Init(true);
        }

        /// <summary>
        /// The three combos and their SelectedItem bindings must be set before this call, because
        /// InitCombo only hooks Format on bindings that already exist and CheckLicense dereferences
        /// the subtype and category combos. When TDE.IsRunning is false, only the flag is stored.
        /// </summary>
        public void Init(bool isDoneBinding)
        {
            this._isDoneBinding = isDoneBinding;

            if (!TDE.IsRunning)
            {
                return;
            }

            // Events are wired first, InitWorkOrderTypes then suppresses them while it assigns
            // data sources, and CheckLicense runs last so it hides combos that are already set up.
            SetupEvents();
            InitWorkOrderTypes();
            CheckLicense();
        }

        private void CheckLicense()
        {
            _isSubtypeAndCategoryLicensed = TDE.Licensing.IsItemLicensed(BrariVan.Core.Licensing.LicenseItemName.TieredTypes);

            // Without the tiered-types license only the type combo stays visible, and OnTypeChange
            // stops before filling the lower levels.
            if (!_isSubtypeAndCategoryLicensed)
            {
                _subTypeCombo.Visible = false;
                _categoryCombo.Visible = false;
            }

        }

        private void SetupEvents()
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange += new EventHandler<WorkOrderTypeChangeEventArgs>(OnWorkOrderTypeChange);

            InitCombo(_typeCombo, OnTypeChange, BeforeAddType);
            InitCombo(_subTypeCombo, OnSubTypeChange, BeforeAddSubType);
            InitCombo(_categoryCombo, OnCategoryChange, BeforeAddCategory);
        }

        #endregion

        #region Combo Events - Initialization, Binding,...

        /// <summary>
        /// All three combos share the same add and edit commands and the same securable operation.
        /// Entering any one of them detaches the Format handlers of all three.
        /// </summary>
        private void InitCombo(BrariVanLabeledComboBox combo, EventHandler onSelectedIndexHandler, EventHandler beforeAddOnTheFlyHandler)
        {
            ConnectFormattingHandler(combo, true);
            combo.ComboBox.SelectedIndexChanged += new EventHandler(onSelectedIndexHandler);
            combo.BeforeAddOnTheFly += new EventHandler(beforeAddOnTheFlyHandler);
            combo.Enter += new EventHandler(onEnterCombo);

            combo.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            combo.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderType"];
            combo.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrderType"];
            combo.DisplayMember = SortAttributeName;
        }

        /// <summary>
        /// This runs each time the bound value is formatted for display. It stays attached while
        /// values still have to be inserted into a list, and it detaches itself once the value is
        /// already present or the sender is not a linkable combo.
        /// </summary>
        private void ComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            Binding formattedBinding = sender as Binding;
            if (formattedBinding == null)
            {
                return;
            }

            BrariVanLinkableComboBox combo = formattedBinding.BindableComponent as BrariVanLinkableComboBox;

            bool isValueInMasterCollection = true;
            if (combo != null)
            {
                IBindingList combodataSource = combo.DataSource as IBindingList;
                WorkOrderTypeInfo infoValue = e.Value as WorkOrderTypeInfo;
                isValueInMasterCollection = EnsureValueInCollection(combo, infoValue, combodataSource);
            }

            if (isValueInMasterCollection)
            {
                formattedBinding.Format -= new ConvertEventHandler(ComboBoxBinding_Format);
            }
        }

        /// <summary>
        /// Adds the value to the correct combo box collection if it is missing; returns false if it had to be added
        /// or could not be placed.
        /// </summary>
        private bool EnsureValueInCollection(BrariVanLinkableComboBox combo, WorkOrderTypeInfo infoValue, IBindingList list)
        {
            bool isValueInMasterCollection = true;

            if (infoValue != null && list != null && !list.Contains(infoValue))
            {
                // For a subtype or category, the value goes into the child collection of the
                // parent currently selected, which can differ from the combo's current list. For
                // the type combo it goes into the combo's own list. For example, a missing
                // category while subtype 7 is selected is added to _workOrderTypeInfos[7] with id
                // -300 and sorted by Name, and the method returns false. If the parent level has
                // no selection, nothing is added.
                int id = FindParentTypeIdByCombo(combo.Parent as BrariVanLabeledComboBox);
                if (id == NoSelection)
                {
                    return false;
                }
                else if (id != TypeCollection)
                {
                    list = GetChildCollection(id);
                }

                // The inserted value's own Id is overwritten with its level's negative marker:
                // -100, -200 or -300.
                infoValue.Id = GetArtificialId(combo.Parent as BrariVanLabeledComboBox);
                list.Add(infoValue);

                // Sorting happens only when the list is a WorkOrderTypeInfoCollection that
                // supports it, which keeps the list in Name order.
                WorkOrderTypeInfoCollection bindCollection = list as WorkOrderTypeInfoCollection;
                if (bindCollection != null && bindCollection.SupportsSorting)
                {
                    bindCollection.ApplySort(SortAttributeName, ListSortDirection.Ascending);
                }

                isValueInMasterCollection = false;
            }

            return isValueInMasterCollection;
        }

        /// <summary>
        /// Represent the combo by their own artificial id that is smaller than TypeCollection constant.
        /// </summary>
        private int GetArtificialId(BrariVanLabeledComboBox combo)
        {
            if (combo == _typeCombo)
            {
                return -100;
            }
            else if (combo == _subTypeCombo)
            {
                return -200;
            }
            else if (combo == _categoryCombo)
            {
                return -300;
            }

            // A combo that is none of the three gets 0, the NoSelection value.
            return NoSelection;
        }

        /// <summary>
        /// The first time the user enters any combo, binding counts as finished. From then on,
        /// selection changes write to the data source, and Format no longer inserts missing values.
        /// </summary>
        private void onEnterCombo(object sender, EventArgs e)
        {
            _isDoneBinding = true;

            ConnectFormattingHandler(_typeCombo, false);
            ConnectFormattingHandler(_subTypeCombo, false);
            ConnectFormattingHandler(_categoryCombo, false);
        }

        private void ConnectFormattingHandler(BrariVanLabeledComboBox combo, bool connect)
        {
            // If the combo has no SelectedItem binding, this does nothing.
            Binding bind = combo.DataBindings[ComboBoxBindingProperty];
            if (bind != null)
            {
                if (connect)
                {
                    bind.Format += new ConvertEventHandler(ComboBoxBinding_Format);
                }
                else
                {
                    bind.Format -= new ConvertEventHandler(ComboBoxBinding_Format);
                }
            }
        }

        private void BeforeAddCategory(object sender, EventArgs e)
        {
            // Each of these handlers passes the combo one level up, so a type added on the fly is
            // tied to the parent selected there. The type combo has no parent.
            OnBeforeAddWorkOrderType(_subTypeCombo, _categoryCombo);
        }

        private void BeforeAddSubType(object sender, EventArgs e)
        {
            OnBeforeAddWorkOrderType(_typeCombo, _subTypeCombo);
        }

        private void BeforeAddType(object sender, EventArgs e)
        {
            OnBeforeAddWorkOrderType(null, _typeCombo);
        }
        #endregion

        #region WorkOrderTypeInfos

        private void InitWorkOrderTypes()
        {
            WorkOrderTypeCollection workOrderTypes;
            WorkOrderTypeInfoCollection infos;
            // The session is connected around the data cache reads and is closed in finally even
            // if Connect or the reads throw.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    workOrderTypes = AdministrationAddIn.Instance.DataCache.WorkOrderTypes;
                    infos = AdministrationAddIn.Instance.DataCache.WorkOrderTypeInfos;
                }
            }
            finally
            {
                session.Close();
            }

            _workOrderTypeDic = new Dictionary<int, WorkOrderType>();
            // If two types share an id, the later one overwrites the earlier entry.
            foreach (WorkOrderType type in workOrderTypes)
            {
                _workOrderTypeDic[type.Id] = type;
            }

            _workOrderTypeInfos = new Dictionary<int, WorkOrderTypeInfoCollection>();

            // Each info is filed under its type's parent id, or under -1 when the type has no
            // parent. Infos with no matching type are dropped. For example, info 12 whose type has
            // parent 3 goes into _workOrderTypeInfos[3].
            foreach (WorkOrderTypeInfo info in infos)
            {
                WorkOrderType type;
                _workOrderTypeDic.TryGetValue(info.Id, out type);

                if (type != null)
                {
                    int parentId = TypeCollection;

                    if (type.Parent != null)
                    {
                        parentId = type.Parent.Id;
                    }

                    WorkOrderTypeInfoCollection childCollection = GetChildCollection(parentId);
                    childCollection.Add(info);
                }
            }

            // Events are suppressed so that assigning data sources does not fire the change
            // handlers. Subtype and category start empty with their add buttons off, since no type
            // is selected yet.
            _enableComboEvents = false;

            _typeCombo.DataSource = GetChildCollection(TypeCollection);
            _subTypeCombo.DataSource = new WorkOrderTypeInfoCollection();
            _categoryCombo.DataSource = new WorkOrderTypeInfoCollection();

            _subTypeCombo.IsAddOnTheFlyButtonEnabled = false;
            _categoryCombo.IsAddOnTheFlyButtonEnabled = false;

            _enableComboEvents = true;
        }

        /// <summary>
        /// Determines if the previous type id is the same as the new one.  Then saves the new id.
        /// </summary>
        private bool CompareAndSetTypeId(WorkOrderTypeInfo type, ref int id)
        {
            // Returns true when the selection has not changed, so the callers stop early, and in
            // every case stores the new id. For example, with 5 stored, a new id of 5 returns
            // true, while 8 returns false and stores 8. A null selection returns true only if -1
            // was already stored.
            bool hasChanged;

            if (type == null)
            {
                hasChanged = (id == TypeCollection);
                id = TypeCollection;
            }
            else
            {
                hasChanged = (type.Id == id);
                id = type.Id;
            }

            return hasChanged;
        }

        private void OnTypeChange(object sender, EventArgs e)
        {
            if (!_enableComboEvents)
            {
                return;
            }

            if (CompareAndSetTypeId(_typeCombo.SelectedItem as WorkOrderTypeInfo, ref this._typeId))
            {
                return;
            }

            if (!_isSubtypeAndCategoryLicensed)
            {
                return;
            }

            // The cascade fills subtype from the new type, resets it to the first item, and
            // empties category with its add button off.
            _enableComboEvents = false;

            PopulateWorkOrderTypeCombo(_typeCombo, _subTypeCombo);
            _subTypeCombo.SelectedIndex = NoSelection;
            _categoryCombo.DataSource = new WorkOrderTypeInfoCollection();
            _categoryCombo.IsAddOnTheFlyButtonEnabled = false;

            // Once binding is done, all three SelectedItem values are pushed to the data source.
            // The stored subtype and category ids are reset so that their next selection counts as
            // a change.
            if (_isDoneBinding)
            {
                if (_typeCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _typeCombo.DataBindings[ComboBoxBindingProperty].WriteValue();

                if (_subTypeCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _subTypeCombo.DataBindings[ComboBoxBindingProperty].WriteValue();

                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].WriteValue();

                _subtypeId = TypeCollection;
                _categoryId = TypeCollection;
            }
            else
            {
                // Before binding is done, only the category binding re-reads its value from the
                // source.
                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].ReadValue();
            }
            
            _enableComboEvents = true;
        }

        private void OnSubTypeChange(object sender, EventArgs e)
        {
            if (!_enableComboEvents)
            {
                return;
            }

            // This follows the same pattern as OnTypeChange one level down: refill category, reset
            // it, then sync the bindings.
            if (CompareAndSetTypeId(_subTypeCombo.SelectedItem as WorkOrderTypeInfo, ref this._subtypeId))
            {
                return;
            }

            _enableComboEvents = false;

            PopulateWorkOrderTypeCombo(_subTypeCombo, _categoryCombo);
            _categoryCombo.SelectedIndex = NoSelection;

            if (_isDoneBinding)
            {
                if (_subTypeCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _subTypeCombo.DataBindings[ComboBoxBindingProperty].WriteValue();

                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].WriteValue();

                _categoryId = TypeCollection;
            }
            else
            {
                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].ReadValue();
            }

            _enableComboEvents = true;
        }

        private void OnCategoryChange(object sender, EventArgs e)
        {
            if (!_enableComboEvents)
            {
                return;
            }

            // As the last level, category has no list to refill. It only syncs its binding.
            if (CompareAndSetTypeId(_categoryCombo.SelectedItem as WorkOrderTypeInfo, ref this._categoryId))
            {
                return;
            }

            _enableComboEvents = false;

            if (_isDoneBinding)
            {
                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].WriteValue();
            }
            else 
            {
                if (_categoryCombo.DataBindings[ComboBoxBindingProperty] != null)
                    _categoryCombo.DataBindings[ComboBoxBindingProperty].ReadValue();
            }

            _enableComboEvents = true;
        }

        private void PopulateWorkOrderTypeCombo(BrariVanLabeledComboBox parentCombo, BrariVanLabeledComboBox childCombo)
        {
            // The child is set to its null item before its data source is replaced.
            childCombo.SelectedItem = childCombo.NullListItem;

            // The key depends on the parent. A null parent gives the top level (-1), a parent with
            // a selection gives that item's id, and a parent with no selection gives 0, which
            // leaves the add button off. For example, a parent item with id 12 binds the child to
            // _workOrderTypeInfos[12] with the add button on.
            int typeId = NoSelection;
            if (parentCombo == null)
            {
                typeId = TypeCollection;
            }
            else if (parentCombo.SelectedItem != null)
            {
                typeId = ((WorkOrderTypeInfo)parentCombo.SelectedItem).Id;
            }

            childCombo.DataSource = GetChildCollection(typeId);

            childCombo.IsAddOnTheFlyButtonEnabled = !(typeId == NoSelection);
        }

        /// <summary>
        /// An empty collection is created and stored on the first request, so the same instance is
        /// returned for a parent id every time and the dictionary and the bound combos share it.
        /// </summary>
        private WorkOrderTypeInfoCollection GetChildCollection(int parentId)
        {
            WorkOrderTypeInfoCollection childCollection;
            if (!_workOrderTypeInfos.TryGetValue(parentId, out childCollection))
            {
                childCollection = new WorkOrderTypeInfoCollection();
                _workOrderTypeInfos[parentId] = childCollection;
            }

            return childCollection;
        }

        /// <summary>
        /// Distributes the selected workOrderType to the tag of the combo
        /// </summary>
        private void OnBeforeAddWorkOrderType(BrariVanLabeledComboBox parentCombo, BrariVanLabeledComboBox childCombo)
        {
            // The parent's selection is written to its binding first. The child's Tag then
            // receives the parent's WorkOrderType, or null when the id has no entry in
            // _workOrderTypeDic.
            int id = NoSelection;
            if (parentCombo == null)
            {
                id = TypeCollection;
            }
            else if (parentCombo.SelectedItem != null)
            {
                id = ((WorkOrderTypeInfo)parentCombo.SelectedItem).Id;

                if (parentCombo.DataBindings[ComboBoxBindingProperty] != null)
                {
                    parentCombo.DataBindings[ComboBoxBindingProperty].WriteValue();
                }
            }

            WorkOrderType currWorkOrderType;
            _workOrderTypeDic.TryGetValue(id, out currWorkOrderType);
            childCombo.Tag = currWorkOrderType;
        }

        /// <summary>
        /// Handle modified workordertype event which get fired when creating, updating or destroying a workOrderType
        /// </summary>
        private void OnWorkOrderTypeChange(object sender, WorkOrderTypeChangeEventArgs e)
        {
            WorkOrderType modifiedWorkOrderType = e.WorkOrderType;
            if (modifiedWorkOrderType == null)
            {
                return;
            }

            WorkOrderType type;

            // A known type is first removed from the list under its previously stored parent, so a
            // type moved to another parent leaves its old list. It is then re-added under its
            // current parent.
            if (_workOrderTypeDic.TryGetValue(modifiedWorkOrderType.Id, out type))
            {
                int idx = TypeCollection;

                if (type.Parent != null)
                {
                    idx = type.Parent.Id;
                }

                WorkOrderTypeInfoCollection collection = GetChildCollection(idx);
                WorkOrderTypeInfo oldInfo = collection.FirstOrDefault(info => info != null && info.Id == modifiedWorkOrderType.Id);

                collection.Remove(oldInfo);
                _workOrderTypeDic.Remove(modifiedWorkOrderType.Id);
            }

            int id = TypeCollection;

            if (modifiedWorkOrderType.Parent != null)
            {
                id = modifiedWorkOrderType.Parent.Id;
            }
            
            // If GetInfo returns null, the type stays out of both the dictionary and the lists.
            WorkOrderTypeInfo newInfo = GetInfo(modifiedWorkOrderType);
            if (newInfo != null)
            {
                _workOrderTypeDic[modifiedWorkOrderType.Id] = modifiedWorkOrderType;

                WorkOrderTypeInfoCollection collection = GetChildCollection(id);
                collection.Add(newInfo);

                if (collection.SupportsSorting)
                {
                    collection.ApplySort(SortAttributeName, ListSortDirection.Ascending);
                }

                // Only the combo whose selection is the new item's parent is rebound and moved to
                // the new item, with the parent matched through Equals. For example, a new subtype
                // whose parent equals the type combo's selection updates the subtype combo. If no
                // combo matches, none changes. Fetching the parent info is a second service call.
                BrariVanLabeledComboBox combo = FindComboByParent(GetInfo(modifiedWorkOrderType.Parent));
                if (combo != null)
                {
                    combo.DataSource = collection;
                    combo.SelectedItem = newInfo;
                }
            }
        }

        /// <summary>
        /// Retrieve the workOrderTypeInfo corresponding to the modified workOrderType
        /// </summary>
        private static WorkOrderTypeInfo GetInfo(WorkOrderType workOrderType)
        {
            // A null type returns null without opening a session. Otherwise the session is closed
            // in finally.
            if (workOrderType == null)
            {
                return null;
            }

            WorkOrderTypeInfo info;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    info = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderTypeInfo(session, workOrderType.Id);
                }
            }
            finally
            {
                session.Close();
            }

            return info;
        }

        /// <summary>
        /// Match the right combobox to the parent param
        /// </summary>
        private BrariVanLabeledComboBox FindComboByParent(WorkOrderTypeInfo parent)
        {
            // No parent means a top-level type, which the type combo lists.
            if (parent == null)
            {
                return _typeCombo;
            }

            if (parent.Equals(_typeCombo.SelectedItem))
            {
                return _subTypeCombo;
            }

            if (parent.Equals(_subTypeCombo.SelectedItem))
            {
                return _categoryCombo;
            }

            return null;
        }

        #endregion

        #region Helper Method

        /// <summary>
        /// Finds this combo box's parent type's id
        /// </summary>
        private int FindParentTypeIdByCombo(BrariVanLabeledComboBox combo)
        {
            // The type combo maps to -1, and subtype or category map to the id selected one level
            // up. The result is 0 when nothing is selected there or the combo is none of the
            // three.
            if (combo == _typeCombo)
            {
                return TypeCollection;
            }

            WorkOrderTypeInfo parent = null;
            if (combo == _subTypeCombo)
            {
                parent = _typeCombo.SelectedItem as WorkOrderTypeInfo;
            }

            if (combo == _categoryCombo)
            {
                parent = _subTypeCombo.SelectedItem as WorkOrderTypeInfo;
            }

            if (parent == null)
            {
                return NoSelection;
            }
            else
            {
                return parent.Id;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// base.Dispose raises Disposed, which runs OnDisposed when the container constructor was
        /// used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
