using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents a component that interactively manages three Work Order Type look ups, which include 
    /// (from top to bottom) type, subtype, and category. All logic regarding retrieving and displaying
    /// the types follows the field's constraints regarding cascading behaviour, and also ensures
    /// this behaviour at loosely-coupled views. Use this control instead of just a type/subtype/category
    /// look up to obtain this cascading behaviour within your <see cref="System.Windows.Forms"/> form.
    /// </summary>
    public class WorkOrderTypeLookUpHelperComponent : Component
    {
        /// <summary>
        /// An artificial, but consistent, Id applied to all work order types
        /// that have no parent (ie. types at the top of the heierarchy).
        /// </summary>
        private const int TypeCollection = -1;

        /// <summary>
        /// An artificial, but consistent, Id applied to the currently selected
        /// work order type if the look-up does not have an item selected.
        /// </summary>
        private const int NoSelection = 0;

        /// <summary>
        /// The <see cref="System.Windows.Forms.Binding"/> property to utilize in data-binding
        /// exchanges involving the type/subtype/category lookups.
        /// </summary>
        private const string LookUpBindingProperty = "SelectedItem";

        /// <summary>
        /// The type look up edit to manage.
        /// </summary>
        private BrariVanLabeledLookUpEdit _typeLookUp;

        /// <summary>
        /// The sub-type look up edit to manage.
        /// </summary>
        private BrariVanLabeledLookUpEdit _subTypeLookUp;

        /// <summary>
        /// The category look up edit to manage.
        /// </summary>
        private BrariVanLabeledLookUpEdit _categoryLookUp;

        /// <summary>
        /// Type to subtype collection.
        /// </summary>
        private Dictionary<int, WorkOrderTypeInfoCollection> _workOrderTypeInfos;
        
        /// <summary>
        /// Work order types keyed by Id. It is filled from the data cache and refreshed by
        /// OnWorkOrderTypeChange, and it supplies the parent of each type when grouping.
        /// </summary>
        private Dictionary<int, WorkOrderType> _workOrderTypeDic;
        /// <summary>
        /// While false, edits are not written back through the bindings; instead the category
        /// binding is read again from the source. It becomes true when Init(true) is called or when
        /// any look-up is entered.
        /// </summary>
        private bool _isDoneBinding;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        
        public WorkOrderTypeLookUpHelperComponent()
        {
            this.InitializeComponent();

            this.Disposed += OnDisposed;
        }

        public WorkOrderTypeLookUpHelperComponent(IContainer container)
        {
            // Both constructors subscribe to Disposed, so the type-change event is unhooked
            // on disposal for every instance.
            container.Add(this);

            this.InitializeComponent();

            this.Disposed += OnDisposed;
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange -=
                this.OnWorkOrderTypeChange;
        }

        public void Dispose()
        {
            // Unhooks from the module event so that the add-in no longer keeps this component
            // alive or calls into cleared look-ups.
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange -=
                this.OnWorkOrderTypeChange;
            
            if (_workOrderTypeInfos != null)
            {
                _workOrderTypeInfos.Clear();
                _workOrderTypeInfos = null;
            }

            if (_workOrderTypeDic != null)
            {
                _workOrderTypeDic.Clear();
                _workOrderTypeDic = null;
            }

            // The look-up properties must be set before Dispose is called, or these lines throw.
            _typeLookUp.DataSource = null;
            _subTypeLookUp.DataSource = null;
            _categoryLookUp.DataSource = null;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the type look up.
        /// </summary>
        public BrariVanLabeledLookUpEdit TypeLookUp
        {
            get { return _typeLookUp; }
            set { _typeLookUp = value; }
        }
        
        /// <summary>
        /// Gets or sets the sub-type look up.
        /// </summary>
        public BrariVanLabeledLookUpEdit SubTypeLookUp
        {
            get { return _subTypeLookUp; }
            set { _subTypeLookUp = value; }
        }

        /// <summary>
        /// Gets or sets the category look up.
        /// </summary>
        public BrariVanLabeledLookUpEdit CategoryLookUp
        {
            get { return _categoryLookUp; }
            set { _categoryLookUp = value; }
        }

        /// <summary>
        /// Indicates whether the look-up edit value change events are processed.
        /// </summary>
        private bool _enableLookUpEvents = true;

        /// <summary>
        /// Keeps track of the type of the control.
        /// </summary>
        private int _typeId = -1;
        
        /// <summary>
        /// Keeps track of the sub-type of the control.
        /// </summary>
        private int _subtypeId = -1;
        
        /// <summary>
        /// Keeps track of the category of the control.
        /// </summary>
        private int _categoryId = -1;

        /// <summary>
        /// Stays true until CheckLicense runs; until then the type handler cascades into the
        /// subtype and category.
        /// </summary>
        private bool _isSubtypeAndCategoryLicensed = true;

        [Browsable(false)]
        public bool IsDoneBinding
        {
            get { return _isDoneBinding; }
            set { _isDoneBinding = value; }
        }
        #endregion

        /// <summary>
        /// Initializes the user control with respect to the add-in.
        /// </summary>
        public void Init()
        {
            this.Init(true);
        }

        /// <summary>
        /// Initializes the user control with respect to the add-in.
        /// </summary>
        /// <param name="isDoneBinding">
        /// A value indicating whether the control will be databound or not.
        /// <c>true</c> if the control's edit value change events will be
        /// pre-empted (ignored) until the control is databinding nor not;
        /// otherwise <c>false</c>.
        /// </param>
        public void Init(bool isDoneBinding)
        {
            this._isDoneBinding = isDoneBinding;

            // At design time nothing is connected or loaded, so the look-ups keep their designer
            // state.
            if (TDE.IsRunning == false)
            {
                return;
            }

            // The order matters. Handlers and bindings are set up first, then the data is loaded
            // with events suppressed, and the licence check may then hide the lower look-ups.
            SetupEvents();
            InitWorkOrderTypes();
            CheckLicense();
        }

        private void CheckLicense()
        {
            _isSubtypeAndCategoryLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.TieredTypes);

            if (!_isSubtypeAndCategoryLicensed)
            {
                _subTypeLookUp.Visible = false;
                _categoryLookUp.Visible = false;
            }
        }

        /// <summary>
        /// Adds the binding format event handles for the look-up edit controls.
        /// </summary>
        private void SetupEvents()
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTypeChange +=
                this.OnWorkOrderTypeChange;

            InitLookUp(_typeLookUp, OnTypeChange, BeforeAddType);
            InitLookUp(_subTypeLookUp, OnSubTypeChange, BeforeAddSubType);
            InitLookUp(_categoryLookUp, OnCategoryChange, BeforeAddCategory);
        }

        private void InitLookUp(BrariVanLabeledLookUpEdit lookUpEdit, 
                                EventHandler onEditValueChangedHandler, 
                                EventHandler beforeAddOnTheFlyHandler)
        {
            // Attached here and removed again when the user enters a look-up, so the value-fixing
            // formatter runs only during the initial binding.
            this.ConnectFormattingHandler(lookUpEdit, true);

            lookUpEdit.EditValueChanged += onEditValueChangedHandler;
            lookUpEdit.BeforeAddOnTheFly += beforeAddOnTheFlyHandler;
            lookUpEdit.Enter += onEnterLookUp;
            lookUpEdit.AddOnTheFlySecurableOperation =
                HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            lookUpEdit.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.
                HelpDeskModule.Commands["NewWorkOrderType"];

            lookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)
                                                        HelpDeskAddIn.Instance.
                                                              HelpDeskModule.
                                                              Commands["OpenWorkOrderType"];
            lookUpEdit.DisplayMember = "Name";
        }

        /// <summary>
        /// Event handler invoked right before a look-up edit value is
        /// about to be formatted.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides formatting information.</param>
        private void LookUpEditBinding_Format(object sender,
                                              ConvertEventArgs e)
        {
            Binding senderAsBinding = sender as Binding;
            
            if (senderAsBinding == null)
            {
                return;
            }

            BrariVanLookUpEdit senderAsLookUpEdit =
                (senderAsBinding.BindableComponent as BrariVanLookUpEdit);

            bool shouldStopBindingFormat = true;

            if (senderAsLookUpEdit != null)
            {
                IBindingList dataSourceAsList =
                    senderAsLookUpEdit.Properties.DataSource as IBindingList;

                WorkOrderTypeInfo valueInfo = e.Value as WorkOrderTypeInfo;

                // Returns true when the bound value is already listed, is null, or was added. It
                // returns false when the parent has no selection, and in that case the handler
                // stays attached so it can try again on the next format.
                shouldStopBindingFormat = EnsureValueInCollection(senderAsLookUpEdit,
                                                                  valueInfo,
                                                                  dataSourceAsList);
            }

            if (shouldStopBindingFormat)
            {
                // Each binding fixes itself once; later formats skip the search.
                senderAsBinding.Format -= LookUpEditBinding_Format;
            }
        }

        private bool EnsureValueInCollection(BrariVanLookUpEdit lookUpEdit,
                               WorkOrderTypeInfo infoValue,
                               IBindingList list)
        {
            bool shouldStopSearch = true;

            if (infoValue != null
                && list != null
                && !list.Contains(infoValue))
            {
                // The look-up edit is the inner control, so its Parent is the labelled wrapper
                // that this component compares against.
                int typeId = FindParentTypeIdByLookUp(lookUpEdit.Parent as
                                                      BrariVanLabeledLookUpEdit);

                // A subtype or category whose parent has nothing selected has no list to join yet.
                if (typeId == NoSelection)
                {
                    return false;
                }

                if (typeId != TypeCollection)
                {
                    // The value is added to the cached child list for the parent, which may differ
                    // from the list currently shown.
                    list = GetChildCollection(typeId);
                }

                // A value without a real Id is marked as not found in the cache, with a fixed
                // negative Id for each level: -100 type, -200 subtype, -300 category. These never
                // clash with the -1 and 0 sentinels or with real Ids. A real Id is kept, as the
                // value is the bound object's own and is written back with it.
                if (infoValue.Id <= 0)
                {
                    infoValue.Id = GetArtificialId(lookUpEdit.Parent as
                                                   BrariVanLabeledLookUpEdit);
                }

                list.Add(infoValue);

                shouldStopSearch = true;
            }
            return shouldStopSearch;
        }

        private int GetArtificialId(BrariVanLabeledLookUpEdit lookUpEdit)
        {
            if (lookUpEdit == _typeLookUp)
            {
                return -100;
            }
            else if (lookUpEdit == _subTypeLookUp)
            {
                return -200;
            }
            else if (lookUpEdit == _categoryLookUp)
            {
                return -300;
            }
            else
            {
                return NoSelection;
            }
        }

        /// <summary>
        /// Event handler invoked right before a look-up edit is entered.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides additional context.</param>
        private void onEnterLookUp(object sender, EventArgs e)
        {
            // When the user interacts, the initial binding is over: later changes are written
            // back, and the one-time formatters are removed.
            _isDoneBinding = true;
            ConnectFormattingHandler(_typeLookUp, false);
            ConnectFormattingHandler(_subTypeLookUp, false);
            ConnectFormattingHandler(_categoryLookUp, false);
        }

        /// <summary>
        /// Connects or disconnects the event handler for preparing the
        /// pre-formatting steps for binding.
        /// </summary>
        /// <param name="lookUpEdit">
        /// the look-up control being databound with a selected item.
        /// </param>
        /// <param name="connect">
        /// a value indicating whether the handler is being
        /// connected or disconnected.
        /// </param>
        private void ConnectFormattingHandler(BrariVanLabeledLookUpEdit lookUpEdit, bool connect)
        {
            Binding lookUpBinding = lookUpEdit.DataBindings[LookUpBindingProperty];
                
            if (lookUpBinding != null)
            {
                if (connect)
                {
                    lookUpBinding.Format += LookUpEditBinding_Format;
                }
                else
                {
                    lookUpBinding.Format -= LookUpEditBinding_Format;
                }
            }
        }

        private void BeforeAddCategory(object sender, EventArgs e)
        {
            OnBeforeAddWorkOrderType(this._subTypeLookUp, this._categoryLookUp);
        }

        private void BeforeAddSubType(object sender, EventArgs e)
        {   
            OnBeforeAddWorkOrderType(this._typeLookUp, this._subTypeLookUp);
        }
      
        private void BeforeAddType(object sender, EventArgs e)
        {
            OnBeforeAddWorkOrderType(null, this._typeLookUp);
        }

        /// <summary>
        /// Initializes all work order types for caching purposes.
        /// </summary>
        private void InitWorkOrderTypes()
        {
            // The data cache is read inside an open session; the finally block makes sure the
            // session is closed even if reading the cache throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            WorkOrderTypeCollection types;
            WorkOrderTypeInfoCollection allTypes;

            try
            {
                using (session = session.Connect())
                {
                    types = AdministrationAddIn.Instance.
                        DataCache.WorkOrderTypes;

                    allTypes = AdministrationAddIn.Instance.DataCache.
                        WorkOrderTypeInfos;
                }
            }
            finally
            {
                session.Close();
            }

            _workOrderTypeDic = new Dictionary<int, WorkOrderType>();

            foreach (WorkOrderType wot in types)
            {
                _workOrderTypeDic[wot.Id] = wot;
            }

            _workOrderTypeInfos = new Dictionary<int, WorkOrderTypeInfoCollection>();

            foreach (WorkOrderTypeInfo type in allTypes)
            {
                WorkOrderType workOrderType;
                // Infos with no matching WorkOrderType are dropped, because their parent cannot be
                // known.
                _workOrderTypeDic.TryGetValue(type.Id, out workOrderType);

                if (workOrderType != null)
                {
                    // Types with no parent are grouped under -1, which is the top-level list.
                    int parentId = TypeCollection;

                    if (workOrderType.Parent != null)
                    {
                        parentId = workOrderType.Parent.Id;
                    }

                    WorkOrderTypeInfoCollection childCollection =
                        GetChildCollection(parentId);

                    childCollection.Add(type);
                }
            }

            // Assigning data sources raises EditValueChanged. Events are suppressed so that
            // nothing cascades or writes to bindings while loading.
            _enableLookUpEvents = false;

            _typeLookUp.DataSource = GetChildCollection(TypeCollection);
            _subTypeLookUp.DataSource = new WorkOrderTypeInfoCollection();
            _categoryLookUp.DataSource = new WorkOrderTypeInfoCollection();

            // A new subtype or category needs a selected parent, so adding on the fly stays off
            // until a parent is chosen.
            _subTypeLookUp.IsAddOnTheFlyButtonEnabled = false;
            _categoryLookUp.IsAddOnTheFlyButtonEnabled = false;

            _enableLookUpEvents = true;
        }
        
        /// <summary>
        /// Sets the given id to the given type id and returns the status
        /// of a comparison for inequality, indicating whether the
        /// values were different and whether it's OK to process the
        /// new value for effectiveness.
        /// </summary>
        /// <param name="type">the type.</param>
        /// <param name="id">the current work order type id.</param>
        /// <returns>
        /// <c>true</c> if the work order types were the same and
        /// changed nothing; otherwise <c>false</c>.
        /// </returns>
        private bool CompareAndSetTypeId(WorkOrderTypeInfo type, ref int id)
        {
            bool isWorkOrderTypeIdentical;
            
            if (type == null)
            {
                // A null selection is recorded as -1, so clearing a look-up twice counts as no
                // change.
                isWorkOrderTypeIdentical = (id == TypeCollection);
                id = TypeCollection;
            }
            else
            {
                isWorkOrderTypeIdentical = (type.Id == id);
                id = type.Id;
            }

            return isWorkOrderTypeIdentical;
        }

        /// <summary>
        /// Called when the type has been changed.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides event specific information.</param>
        private void OnTypeChange(object sender, EventArgs e)
        {
            if (_enableLookUpEvents == false)
            {
                return;
            }

            // Returns early when the selection Id is unchanged, which also stops the re-entry
            // caused by writes to the bindings.
            if (CompareAndSetTypeId(_typeLookUp.SelectedItem as WorkOrderTypeInfo, ref _typeId))
            {
                return;
            }

            if (_isSubtypeAndCategoryLicensed == false)
            {
                return;
            }

            // Suppressed so that the subtype and category changes below do not run their own
            // handlers.
            _enableLookUpEvents = false;

            PopulateWorkOrderTypeLookUp(_typeLookUp, _subTypeLookUp);

            // Index 0 selects the first row of the new subtype list, if there is one.
            _subTypeLookUp.LookUpEdit.ItemIndex = NoSelection;

            // The category list is emptied because the old categories belong to the previous
            // subtype.
            _categoryLookUp.DataSource = new WorkOrderTypeInfoCollection();
            _categoryLookUp.IsAddOnTheFlyButtonEnabled = false;

            if (_isDoneBinding)
            {
                if (this._typeLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._typeLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
                if (this._subTypeLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._subTypeLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
                // The stored Ids are reset to -1, so the next subtype or category event is never
                // treated as unchanged.
                _subtypeId = -1;
                _categoryId = -1;
            }
            else
            {
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].ReadValue();
                }
            }

            _enableLookUpEvents = true;
        }

        /// <summary>
        /// Called when the sub-type has been changed.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides event specific information.</param>
        private void OnSubTypeChange(object sender, EventArgs e)
        {
            if (_enableLookUpEvents == false)
            {
                return;
            }

            if (CompareAndSetTypeId(_subTypeLookUp.SelectedItem as WorkOrderTypeInfo, ref _subtypeId))
            {
                return;
            }
            
            _enableLookUpEvents = false;

            PopulateWorkOrderTypeLookUp(_subTypeLookUp, _categoryLookUp);
            // Index 0 selects the first row of the new category list, if there is one.
            _categoryLookUp.LookUpEdit.ItemIndex = NoSelection;

            if (_isDoneBinding)
            {
                if (this._subTypeLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._subTypeLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
                _categoryId = -1;
            }
            else
            {
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].ReadValue();
                }
            }

            _enableLookUpEvents = true;
        }
        
        /// <summary>
        /// Called when the category has been changed.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides event specific information.</param>
        private void OnCategoryChange(object sender, EventArgs e)
        {
            if (_enableLookUpEvents == false)
            {
                return;
            }

            if (CompareAndSetTypeId(_categoryLookUp.SelectedItem as WorkOrderTypeInfo, ref _categoryId))
            {
                return;
            }

            _enableLookUpEvents = false;

            if (_isDoneBinding)
            {
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
            }
            else
            {
                if (this._categoryLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    this._categoryLookUp.DataBindings[LookUpBindingProperty].ReadValue();
                }
            }

            _enableLookUpEvents = true;
        }

        /// <summary>
        /// Populates the child look-up data-source with the children of the
        /// parent look-up's selected work order type; if the parent look-up
        /// is null the top-level types are loaded.
        /// </summary>
        /// <param name="parentLookUp">
        /// the parent look-up, either the type or sub-type look-up.
        /// </param>
        /// <param name="childLookUp">
        /// the child look-up, either the sub-type or category look-up.
        /// </param>
        private void PopulateWorkOrderTypeLookUp(BrariVanLabeledLookUpEdit parentLookUp,
                                        BrariVanLabeledLookUpEdit childLookUp)
        {
            // The old selection is cleared before the list is replaced, so no item from the
            // previous parent stays selected.
            childLookUp.SelectedItem = null;

            int typeId = NoSelection;
            
            if (parentLookUp == null)
            {
                typeId = TypeCollection;
            }
            else if (parentLookUp.SelectedItem != null)
            {
                typeId = (parentLookUp.SelectedItem as WorkOrderTypeInfo).Id;
            }

            childLookUp.DataSource = GetChildCollection(typeId);
            // With Id 0 (parent has nothing selected) the look-up gets an empty list cached under
            // key 0, and adding on the fly is off.
            childLookUp.IsAddOnTheFlyButtonEnabled = !(typeId == NoSelection);
        }

        /// <summary>
        /// Returns a <see cref="WorkOrderTypeInfoCollection"/> of work orders
        /// which have the given parent id; if the parent id is not yet represented in the
        /// collection dictionary, a new instance of <see cref="WorkOrderTypeInfoCollection"/>
        /// is instantiated and added to the dictionary.
        /// </summary>
        /// <param name="parentId">the identifier of the parent work order type and subsequent collection to return.</param>
        /// <returns>a <see cref="WorkOrderTypeInfoCollection"/> of work orders
        /// which have the given parent id; if the parent id is not yet represented in the collection dictionary, 
        /// a new instance of <see cref="WorkOrderTypeInfoCollection"/>is instantiated and added to the dictionary.</returns>
        private WorkOrderTypeInfoCollection GetChildCollection(int parentId)
        {
            WorkOrderTypeInfoCollection collection;
            // Missing keys are created and stored, so repeated calls for the same parent return
            // the same list instance. Changes to it therefore show in any look-up bound to it.
            if (!_workOrderTypeInfos.TryGetValue(parentId, out collection))
            {
                collection = new WorkOrderTypeInfoCollection();
                _workOrderTypeInfos[parentId] = collection;
            }
            return collection;
        }

        /// <summary>
        /// Called immediately before a work order type will be added directly from the look-up.
        /// </summary>
        /// <param name="parentLookUp">the parent look-up, or <c>null</c> for the type look-up.</param>
        /// <param name="childLookUp">the look-up the new work order type is added from.</param>
        private void OnBeforeAddWorkOrderType(BrariVanLabeledLookUpEdit parentLookUp, BrariVanLabeledLookUpEdit childLookUp)
        {
            int parentTypeId = NoSelection;

            if (parentLookUp == null)
            {
                parentTypeId = TypeCollection;
            }
            else if (parentLookUp.SelectedItem != null)
            {
                parentTypeId = (parentLookUp.SelectedItem as WorkOrderTypeInfo).Id;

                if (parentLookUp.DataBindings[LookUpBindingProperty] != null)
                {
                    // Writes the parent selection back before the new type is created.
                    parentLookUp.DataBindings[LookUpBindingProperty].WriteValue();
                }
            }

            WorkOrderType parentType;
            _workOrderTypeDic.TryGetValue(parentTypeId, out parentType);
            // The parent is passed on through Tag. It is null when there is no selection, because
            // Id 0 is not in the dictionary.
            childLookUp.Tag = parentType;
        }

        /// <summary>
        /// Called when a work order type has changed.
        /// </summary>
        /// <param name="sender">the event source.</param>
        /// <param name="e">provides the changed work order type.</param>
        private void OnWorkOrderTypeChange(object sender, WorkOrderTypeChangeEventArgs e)
        {
            WorkOrderType workOrderType = e.WorkOrderType;

            if (workOrderType == null)
            {
                return;
            }
            
            WorkOrderType type;
            // If the type is already known, it is removed from its old parent's list first, so
            // that a type that moved ends up listed only under its new parent.
            if (_workOrderTypeDic.TryGetValue(workOrderType.Id, out type))
            {
                int parentId = TypeCollection;
                if (type.Parent != null)
                {
                    parentId = type.Parent.Id;
                }

                WorkOrderTypeInfo changedWorkOrderTypeInfo = GetInfo(workOrderType);

                WorkOrderTypeInfoCollection existingCollection = GetChildCollection(parentId);
                // Remove relies on the info fetched from the database being equal to the one held
                // in the list.
                existingCollection.Remove(changedWorkOrderTypeInfo);

                _workOrderTypeDic.Remove(workOrderType.Id);
            }

            _workOrderTypeDic[workOrderType.Id] = workOrderType;
            int changedWorkOrderTypeParentId = TypeCollection;
            if (workOrderType.Parent != null)
            {
                changedWorkOrderTypeParentId = workOrderType.Parent.Id;
            }

            WorkOrderTypeInfo newInfo = GetInfo(workOrderType);

            if (newInfo != null)
            {
                WorkOrderTypeInfoCollection newCollection = GetChildCollection(changedWorkOrderTypeParentId);
                newCollection.Add(newInfo);

                // The changed type's parent decides which look-up shows the refreshed list. Only a
                // parent that is currently selected one level up counts.
                BrariVanLabeledLookUpEdit lookUpToPopulate = FindLookUpByParent(GetInfo(workOrderType.Parent));

                if (lookUpToPopulate != null)
                {
                    lookUpToPopulate.DataSource = newCollection;
                    lookUpToPopulate.SelectedItem = newInfo;
                }
            }
        }

        private static WorkOrderTypeInfo GetInfo(WorkOrderType workOrderType)
        {
            if (workOrderType == null)
            {
                return null;
            }

            WorkOrderTypeInfo newInfo;
            // Opens its own session for each call, so every type change costs a database round
            // trip.
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    // Each lookup of a single type info goes through the help desk service rather
                    // than the data cache.
                    newInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderTypeInfo(session, workOrderType.Id);
                }
            }
            finally
            {
                session.Close();
            }
            return newInfo;
        }

        /// <summary>
        /// Returns the look-up edit for the given parent <see cref="WorkOrderTypeInfo" />.
        /// </summary>
        /// <param name="parent">the parent work order type.</param>
        /// <returns>the look-up edit for the given parent <see cref="WorkOrderTypeInfo" />.</returns>
        private BrariVanLabeledLookUpEdit FindLookUpByParent(WorkOrderTypeInfo parent)
        {
            if (parent == null)
            {
                return this._typeLookUp;
            }
            // A category's parent matches the type selection when that type is the subtype's
            // parent, so that look-up gets the list.
            if (parent.Equals(_typeLookUp.SelectedItem))
            {
                return this._subTypeLookUp;
            }
            if (parent.Equals(_subTypeLookUp.SelectedItem))
            {
                return this._categoryLookUp;
            }
            return null;
        }

        /// <summary>
        /// Returns the id of the work order type selected in the parent of the given look-up edit.
        /// The type look-up yields the top-level collection id; a parent look-up without a
        /// selection yields the no-selection id.
        /// </summary>
        /// <param name="lookUpEdit">the current look-up edit</param>
        /// <returns>the id of the parent work order type.</returns>
        private int FindParentTypeIdByLookUp(BrariVanLabeledLookUpEdit lookUpEdit)
        {
            if (lookUpEdit == _typeLookUp)
            {
                // The type look-up always has the top-level list (-1) as its parent.
                return TypeCollection;
            }

            WorkOrderTypeInfo parentInfo = null;

            if (lookUpEdit == _subTypeLookUp)
            {
                parentInfo = _typeLookUp.SelectedItem as WorkOrderTypeInfo;
            }

            if (lookUpEdit == _categoryLookUp)
            {
                parentInfo = _subTypeLookUp.SelectedItem as WorkOrderTypeInfo;
            }

            if (parentInfo == null)
            {
                return NoSelection;
            }

            return parentInfo.Id;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
