/*
 * Edits which fields of a work order policy act as matching criteria. Each criterion has a
 * checkbox that enables its lookup; unchecking it clears the lookup and writes the empty value
 * back to the policy through the lookup's SelectedItem binding. The host form binds the panel in
 * three phases. PreBindPanelToData captures the policy. BindPanelToData fills the lookup lists,
 * sets the checkboxes from the policy's flags and only then attaches the policy to the binding
 * source. PostBindPanelToData applies licensing. Type, subtype and category form a cascade in
 * which a dictionary keyed by parent supplies each child lookup's list. The create-template button
 * turns the current selections into an incident template for a new-template command.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using System.Drawing;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Licensing;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Security;

// NOTE: Do not alter the namespace as it will affect the upgrade process
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    // NOTE: Do not alter the name of this class as it will affect the upgrade process
    /// <summary>
    /// Panel user control to edit the matching criteria of a work order policy.
    /// </summary>
    public partial class PolicyMatchingCriteriaPanel : BrariVanPanel, ILocationAndDepartmentLookUpHandler
    {
        #region Class Variables

        /// <summary>
        /// Key used to fetch each lookup's SelectedItem binding from DataBindings, both when
        /// hooking Format handlers and when writing cleared values. It must match the property name
        /// used by the designer bindings.
        /// </summary>
        private const string SelectedItemBindingName = "SelectedItem";
        /// <summary>
        /// Sentinel keys in _typeInfosDic, used when the parent lookup has no selection.
        /// InitWorkOrderTypes maps AllSubtypes to the full subtype list and AllCategories to the
        /// full category list.
        /// </summary>
        private const int AllSubtypes = -100;
        private const int AllCategories = -200;

        /// <summary>
        /// Command run by OnCreateTemplate. It is created only when TDE.IsRunning, so it stays null
        /// otherwise.
        /// </summary>
        private NewWorkOrderTemplateCommand _newWorkOrderTemplateCommand;
        private CommandObserver _newWorkOrderTemplateCommandObserver;
        /// <summary>
        /// The priority list is loaded from the database by this panel and cleared in
        /// OnHandleDestroyed. The department and location lists are held through the
        /// ILocationAndDepartmentLookUpHandler properties further down.
        /// </summary>
        private PriorityInfoCollection _priorityInfos = null;
        private DepartmentInfoCollection _departmentInfos = null;
        private LocationInfoCollection _locationInfos = null;
        private WorkOrderTypeInfoCollection _typeInfos = null;
        private WorkOrderTypeInfoCollection _subTypeInfos = null;
        private WorkOrderTypeInfoCollection _categoryInfos = null;
        /// <summary>
        /// Maps a parent key to the list shown in the child lookup. The key is a parent type id,
        /// the hash of a subtype's lowercased name, or one of the two sentinels.
        /// </summary>
        private Dictionary<int, WorkOrderTypeInfoCollection> _typeInfosDic = null;
        /// <summary>
        /// Set at the end of BindPanelToData. Until then PopulateWorkOrderTypeLookUp only swaps the
        /// child list and leaves the child's selection alone, so the policy's initially bound
        /// values are not cleared.
        /// </summary>
        private bool _isBindingDone;
        
        private PolicyMatchingCriteriaLicensingInfo _licenseInfo;
        /// <summary>
        /// Localized text shown as NullText on every lookup. It is assigned only when
        /// TDE.IsRunning.
        /// </summary>
        private string _nullItemString;

        #endregion

        #region Public Events / Properties

        /// <summary>
        /// Supplies the per-criterion license item names checked by ApplyLicense. When it is null,
        /// only the fixed Templates and TieredTypes items are applied.
        /// </summary>
        public PolicyMatchingCriteriaLicensingInfo LicenseInfo
        {
            get
            {
                return _licenseInfo;
            }
            set
            {
                _licenseInfo = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show create template button].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [show create template button]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        public bool ShowCreateTemplateButton
        {
            get
            {
                return _showCreateTemplateButton;
            }
            set
            {
                // Acts only on a real change. The default true matches the designer, where the
                // button and label are visible.
                if (_showCreateTemplateButton != value)
                {
                    _showCreateTemplateButton = value;

                    // Holds the new minimum scroll height, not a difference. With the designer
                    // sizes (375 total, button 23, label 26), hiding gives 375 - 23 - 26 = 326,
                    // and showing again gives 326 + 49 = 375.
                    int scrollHeightDiff = 0;

                    if (value)
                    {
                        // Showing create template button, increase scroll height
                        scrollHeightDiff = AutoScrollMinSize.Height + createTemplateButton.Size.Height + createTemplateLabel.Size.Height;
                    }
                    else
                    {
                        // Hiding create template button, decrease scroll height
                        scrollHeightDiff = AutoScrollMinSize.Height - createTemplateButton.Size.Height - createTemplateLabel.Size.Height;
                    }

                    createTemplateButton.Visible = _showCreateTemplateButton;
                    createTemplateLabel.Visible = _showCreateTemplateButton;

                    // Only change scroll if the minimum height has enough room for new height
                    if (scrollHeightDiff > 0)
                    {
                        AutoScrollMinSize = new Size(AutoScrollMinSize.Width, scrollHeightDiff);
                    }
                }
            }
        }
        private bool _showCreateTemplateButton = true;
        /// <summary>
        /// Is null when TDE.IsRunning was false at construction.
        /// </summary>
        private string NullItemString
        {
            get
            {
                return _nullItemString;
            }
        }

        /// <summary>
        /// Set in PreBindPanelToData from the parent form's EditableObject. It is null if that
        /// object is not a WorkOrderPolicy.
        /// </summary>
        internal WorkOrderPolicy Policy
        {
            get
            {
                return _policy;
            }
        }
        private WorkOrderPolicy _policy = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicyMatchingCriteriaPanel"/> class.
        /// </summary>
        public PolicyMatchingCriteriaPanel()
            : base()
        {
            // Must run first, because the command observer and the event hookups below use the
            // controls it creates.
            InitializeComponent();

            // Hooking up commands
            if (TDE.IsRunning)
            {
                _newWorkOrderTemplateCommand = new NewWorkOrderTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
                _newWorkOrderTemplateCommandObserver = new CommandObserver(_newWorkOrderTemplateCommand);
                // Ties createTemplateButton to the command. ValidateCommandState is called only
                // after the button is registered with the observer.
                _newWorkOrderTemplateCommandObserver.Add(
                    createTemplateButton);
                _newWorkOrderTemplateCommand.ValidateCommandState();
                // Localized text used as the lookups' NullText.
                _nullItemString = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(4811);
                // Handlers are attached before any binding, so the checkbox changes made later by
                // PullCheckBoxes go through them.
                BindEvents();
            }
        }

        #endregion

        #region Protected Functions


        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            _policy = ParentBrariVanForm.EditableObject as WorkOrderPolicy;
        }

        /// <summary>
        /// The order matters. Lists are bound before the policy, so the Format handlers find them.
        /// Checkboxes are set before the DataSource is assigned, and _isBindingDone is set last so
        /// the cascade keeps the initial child selections.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            BindPriorities();
            BindTypes();
            BindUserInfos();
            // Department and location lists are bound last among the lookups, after their NullText
            // is set in that method.
            BindDepartmentAndLocationInfos();

            // Lookups start disabled. Checking a box enables its lookup through its CheckedChanged
            // handler, while a box left unchecked raises no event.
            PullCheckBoxes();
            // Assigning the policy activates the SelectedItem bindings, which raises the Format
            // handlers for the current values.
            workOrderPolicyBindingSource.DataSource = Policy;

            _isBindingDone = true;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // Runs after binding, so license rules act on fully bound controls.
            ApplyLicense();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Detaching is harmless even if BindEvents never ran, since removing a handler that
            // was not added does nothing.
            DisconnectHandlers();
            if (_locationInfos != null)
            {
                // The location list comes through the LocationInfoCollection setter and is cleared
                // here as panel-owned.
                _locationInfos.Clear();
                _locationInfos = null;
            }

            // The type, subtype and category lists belong to the shared DataCache, so they are
            // let go without being cleared.
            if (_typeInfos != null)
            {
                _typeInfos = null;
            }

            if (_subTypeInfos != null)
            {
                _subTypeInfos = null;
            }
            if (_categoryInfos != null)
            {
                _categoryInfos = null;
            }

            if (_priorityInfos != null)
            {
                // The priority list is loaded per panel by GetPriorityInfos, so clearing it
                // affects no other user.
                _priorityInfos.Clear();
                _priorityInfos = null;
            }

            if (_departmentInfos != null)
            {
                _departmentInfos.Clear();
                _departmentInfos = null;
            }
            if (null != _typeInfosDic)
            {
                // Clear removes only the dictionary entries. The sentinel entries point at the
                // shared cache lists, whose contents stay intact; the child lists made by
                // GetChildCollection are simply dropped.
                _typeInfosDic.Clear();
                _typeInfosDic = null;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Copies each Is...Defined flag of the policy onto its checkbox. It requires _policy to be
        /// set by PreBindPanelToData.
        /// </summary>
        private void PullCheckBoxes()
        {
            requestorCheckBox.Checked = _policy.IsUserDefined;
            departmentCheckBox.Checked = _policy.IsDepartmentDefined;
            typeCheckBox.Checked = _policy.IsTypeDefined;
            subtypeCheckBox.Checked = _policy.IsSubTypeDefined;
            categoryCheckBox.Checked = _policy.IsCategoryDefined;
            priorityCheckBox.Checked = _policy.IsPriorityDefined;
            locationCheckBox.Checked = _policy.IsLocationDefined;
        }

        private void BindEvents()
        {
            requestorCheckBox.CheckedChanged += RequestorCheckBoxChanged;
			departmentCheckBox.CheckedChanged += DepartmentCheckBoxChanged;
			typeCheckBox.CheckedChanged += TypeCheckBoxChanged;
			priorityCheckBox.CheckedChanged += PriorityCheckBoxChanged;
			locationCheckBox.CheckedChanged += LocationCheckBoxChanged;
            subtypeCheckBox.CheckedChanged += SubtypeCheckBoxChanged;
            categoryCheckBox.CheckedChanged += CategoryCheckBoxChanged;
            
            SetComboBoxHyperLinkDoubleClickCommands();
            SetComboBoxAddOnTheFlyProperties();


            // Format runs when a binding pushes a policy value into a lookup. Each handler makes
            // sure that value is present in the lookup's list. The requestor binding has no Format
            // handler.
            departmentComboBox.DataBindings[SelectedItemBindingName].Format += Department_Format;
            locationComboBox.DataBindings[SelectedItemBindingName].Format += Location_Format;
            typeComboBox.DataBindings[SelectedItemBindingName].Format += Type_Format;
            subTypeComboBox.DataBindings[SelectedItemBindingName].Format += SubType_Format;
            categoryComboBox.DataBindings[SelectedItemBindingName].Format += Category_Format;
            priorityComboBox.DataBindings[SelectedItemBindingName].Format += Priority_Format;

            // Only type and subtype drive the cascade, because category has no child lookup.
            typeComboBox.EditValueChanged += typeComboBox_EditValueChanged;
            subTypeComboBox.EditValueChanged += subTypeComboBox_EditValueChanged;
        }

        /// <summary>
        /// Sets the combo box hyper link double click commands.
        /// </summary>
        private void SetComboBoxHyperLinkDoubleClickCommands()
        {
                // Priority
                priorityComboBox.EditEntityCommand =
                            (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands
                                    ["OpenPriority"];

                // Work Order Type
                typeComboBox.EditEntityCommand =
                            (OpenLookupTableEntityCommand)HelpDeskAddIn.
                                                                Instance.HelpDeskModule.Commands["OpenWorkOrderType"];
            
        }

        /// <summary>
        /// Sets the combo box add on the fly properties
        /// </summary>
        private void SetComboBoxAddOnTheFlyProperties()
        {
            // Pairs a securable operation with a create command for adding entries from the
            // lookup. Department and location are set up by the helper, which receives this panel
            // as the handler.
            priorityComboBox.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyPriority;
            priorityComboBox.CreateEntityCommand =
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewPriority"];

            typeComboBox.AddOnTheFlySecurableOperation = BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            typeComboBox.CreateEntityCommand =
                (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderType"];
            AdministrationHelperMethods.SetUpDepartmentLocationComboBoxsForAddOnTheFly(this);
        }

        private void BindPriorities()
        {
            _priorityInfos = GetPriorityInfos();
            // Sorts by the DisplayMember ("Name") in ascending order, and only when the collection
            // supports sorting; otherwise the service's order is kept.
            if (_priorityInfos.SupportsSorting)
            {
                _priorityInfos.ApplySort(priorityComboBox.DisplayMember, ListSortDirection.Ascending);
            }

            // NullText is set before the DataSource is assigned.
            priorityComboBox.LookUpEdit.Properties.NullText = NullItemString;
            priorityComboBox.DataSource = _priorityInfos;
        }

        private void BindTypes()
        {
            // These lists come from the shared DataCache. OnHandleDestroyed lets them go without
            // clearing them.
            _typeInfos = AdministrationAddIn.Instance.DataCache.WorkOrderParentTypeInfos;
            typeComboBox.LookUpEdit.Properties.NullText = NullItemString;
            // _typeInfos lists the parent types; subtype and category lists start as the full
            // cache lists and are later replaced by the cascade.
            typeComboBox.DataSource = _typeInfos;

            _subTypeInfos = AdministrationAddIn.Instance.DataCache.WorkOrderSubTypeInfos;
            subTypeComboBox.LookUpEdit.Properties.NullText = NullItemString;
            subTypeComboBox.DataSource = _subTypeInfos;

            _categoryInfos = AdministrationAddIn.Instance.DataCache.WorkOrderCategoryInfos;
            categoryComboBox.LookUpEdit.Properties.NullText = NullItemString;
            categoryComboBox.DataSource = _categoryInfos;

            // Must run after the three list fields are set, because it stores _subTypeInfos and
            // _categoryInfos under the sentinel keys.
            InitWorkOrderTypes();
        }

        /// <summary>
        /// Builds _typeInfosDic by grouping every type info under its parent's id.
        /// </summary>
        private void InitWorkOrderTypes()
        {
            WorkOrderTypeCollection types = AdministrationAddIn.Instance.DataCache.WorkOrderTypes;
            WorkOrderTypeInfoCollection typeInfos = AdministrationAddIn.Instance.DataCache.WorkOrderTypeInfos;

            var typeDic = new Dictionary<int, WorkOrderType>();
            foreach (var type in types)
            {
                // Only types that have a parent are indexed, so top-level types never become
                // children.
                if (type.Parent != null)
                {
                    typeDic[type.Id] = type;
                }
            }

            _typeInfosDic = new Dictionary<int, WorkOrderTypeInfoCollection>();

            WorkOrderType t;
            foreach (var typeInfo in typeInfos)
            {
                if (typeDic.TryGetValue(typeInfo.Id, out t))
                {
                    // Files the info under its parent's id. For example, a subtype under type 7 is
                    // placed in the list for key 7.
                    AddChildItem(t.Parent.Id, typeInfo);

                    // If the parent is a subtype, the item is a category and is also filed under
                    // the hash of the subtype's lowercased name. This lets
                    // PopulateWorkOrderTypeLookUp find it when the selected subtype info has Id 0.
                    // For example, a category under subtype "Printer" is also stored under
                    // "printer".GetHashCode().
                    if (IsSubtype(t.Parent))
                    {
                        AddChildItem(t.Parent.Name.ToLower().GetHashCode(), typeInfo);
                    }
                }
            }

            // The sentinels are assigned after the loop, so these two keys always hold the full
            // cache lists.
            _typeInfosDic[AllSubtypes] = _subTypeInfos;
            _typeInfosDic[AllCategories] = _categoryInfos;
        }

        /// <summary>
        /// Skips an item whose name already appears in that child list, so entries with the same
        /// name show only once. childDic is never null, because GetChildCollection creates missing
        /// lists.
        /// </summary>
        private void AddChildItem(int parentId, WorkOrderTypeInfo typeInfo)
        {
            WorkOrderTypeInfoCollection childDic = GetChildCollection(parentId);
            if (childDic != null && FindItemByName(childDic, typeInfo.Name) == null)
            {
                childDic.Add(typeInfo);
            }
        }

        /// <summary>
        /// True only for a type that has a parent but no grandparent, meaning the second level of
        /// the hierarchy.
        /// </summary>
        private bool IsSubtype(WorkOrderType type)
        {
            if (type == null || type.Parent == null)
            {
                return false;
            }

            return type.Parent.Parent == null;
        }

        private void BindDepartmentAndLocationInfos()
        {
            departmentComboBox.LookUpEdit.Properties.NullText = NullItemString;
            locationComboBox.LookUpEdit.Properties.NullText = NullItemString;

            // The helper receives this panel as the handler and reaches the lookups and lists
            // through the interface members below.
            AdministrationHelperMethods.BindDepartmentInfos(this);
            AdministrationHelperMethods.BindLocationInfos(this);
        }

        private void BindUserInfos()
        {
            // Only sets NullText; no list is assigned to the requestor control here.
            requestorSearchControl.LookUpEdit.Properties.NullText = NullItemString;
        }

        private void ApplyLicense()
        {
            // Skipped entirely when TDE is not running.
            if (!TDE.IsRunning) return;
            if (LicenseInfo != null)
            {
                // Each call passes one license item name and one control of the table to
                // HelpDeskCommon.ApplyLicenseItem. The requestor, department, priority and type
                // items target checkboxes, while the subtype, category and location items target
                // lookups.
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.RequestorLicenseName,
                                                                conditionTableLayoutPanel, requestorCheckBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.DepartmentLicenseName,
                                                                conditionTableLayoutPanel, departmentCheckBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.PriorityLicenseName,
                                                                conditionTableLayoutPanel, priorityCheckBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.TypeLicenseName,
                                                                conditionTableLayoutPanel, typeCheckBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.SubTypeLicenseName,
                                                                conditionTableLayoutPanel, subTypeComboBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.CategoryLicenseName,
                                                                conditionTableLayoutPanel, categoryComboBox);
                HelpDeskCommon.ApplyLicenseItem(LicenseInfo.LocationLicenseName,
                                                                conditionTableLayoutPanel, locationComboBox);
            }

            // The Templates and TieredTypes items are applied whether or not LicenseInfo is set.
            // TieredTypes covers both the subtype and category rows.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Templates, conditionTableLayoutPanel, createTemplateLabel);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Templates, conditionTableLayoutPanel, createTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.TieredTypes, conditionTableLayoutPanel, subTypeComboBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.TieredTypes, conditionTableLayoutPanel, subtypeCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.TieredTypes, conditionTableLayoutPanel, categoryComboBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.TieredTypes, conditionTableLayoutPanel, categoryCheckBox);
        }

        /// <summary>
        /// The requestor is looked up again by full name in a new session. If it is not found or
        /// found more than once, a warning is logged and the template keeps its default requestor.
        /// The other criteria are copied from the policy as they are.
        /// </summary>
        private IncidentTemplate BuildIncidentTemplate()
        {
            var template = new IncidentTemplate();

            if (Policy.User != null)
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    // Connect returns the session used inside the using block. The finally block
                    // closes the session even when the lookup throws.
                    using (dbSession = dbSession.Connect())
                    {
                        template.Requestor.User = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserByFullName(dbSession, Policy.User.FullName);
                    }
                }
                catch (ObjectNotFoundException)
                {
                    Log.WarnForce("Requestor '{0}' for Work Order Policy '{1}' not found.", Policy.User.FullName, Policy.Name);
                }
                catch (MultipleObjectsFoundException)
                {
                    Log.WarnForce("Requestor '{0}' for Work Order Policy '{1}' found multiple times.", Policy.User.FullName, Policy.Name);
                }
                finally
                {
                    dbSession.Close();
                }
            }
            template.Type = Policy.Type;
            template.SubType = Policy.SubType;
            template.Category = Policy.Category;
            template.Priority = Policy.Priority;
            // Department and location are written into the first line item of the template's
            // invoice.
            template.Invoice.LineItems[0].Department = Policy.Department;
            template.Invoice.LineItems[0].Location = Policy.Location;

            return template;
        }

        /// <summary>
        /// Opens a session for each call. A failure from the service propagates to BindPanelToData
        /// after the session is closed.
        /// </summary>
        private PriorityInfoCollection GetPriorityInfos()
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            PriorityInfoCollection priorityInfos;
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    priorityInfos = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllPriorityInfos(dbSession);
                }
            }
            finally
            {
                dbSession.Close();
            }

            return priorityInfos;
        }

        /// <summary>
        /// Mirrors BindEvents exactly, so every handler added there is removed here.
        /// </summary>
        private void DisconnectHandlers()
        {
            requestorCheckBox.CheckedChanged -= RequestorCheckBoxChanged;
			departmentCheckBox.CheckedChanged -= DepartmentCheckBoxChanged;
			typeCheckBox.CheckedChanged -= TypeCheckBoxChanged;
			priorityCheckBox.CheckedChanged -= PriorityCheckBoxChanged;
            locationCheckBox.CheckedChanged -= LocationCheckBoxChanged;
            subtypeCheckBox.CheckedChanged -= SubtypeCheckBoxChanged;
			categoryCheckBox.CheckedChanged -= CategoryCheckBoxChanged;
            departmentComboBox.DataBindings[SelectedItemBindingName].Format -= Department_Format;
            locationComboBox.DataBindings[SelectedItemBindingName].Format -= Location_Format;
            typeComboBox.DataBindings[SelectedItemBindingName].Format -= Type_Format;
            subTypeComboBox.DataBindings[SelectedItemBindingName].Format -= SubType_Format;
            categoryComboBox.DataBindings[SelectedItemBindingName].Format -= Category_Format;
            priorityComboBox.DataBindings[SelectedItemBindingName].Format -= Priority_Format;
            typeComboBox.EditValueChanged -= typeComboBox_EditValueChanged;
            subTypeComboBox.EditValueChanged -= subTypeComboBox_EditValueChanged;
        }

        /// <summary>
        /// These handlers act only on a non-null value of the expected info type, passing it with
        /// the matching list to ListUtility.EnsureValueIsInList. Anything else is ignored.
        /// </summary>
        private void SubType_Format(object sender, ConvertEventArgs e)
        {
            WorkOrderTypeInfo subType = e.Value as WorkOrderTypeInfo;
            if (subType != null)
            {
                ListUtility.EnsureValueIsInList(_subTypeInfos, subType);
            }
        }

        private void Type_Format(object sender, ConvertEventArgs e)
        {
            WorkOrderTypeInfo type = e.Value as WorkOrderTypeInfo;
            if (type != null)
            {
                ListUtility.EnsureValueIsInList(_typeInfos, type);
            }
        }

        private void Category_Format(object sender, ConvertEventArgs e)
        {
            WorkOrderTypeInfo category = e.Value as WorkOrderTypeInfo;
            if (category != null)
            {
                ListUtility.EnsureValueIsInList(_categoryInfos, category);
            }
        }

        private void Department_Format(object sender, ConvertEventArgs e)
        {
            DepartmentInfo department = e.Value as DepartmentInfo;
            if (department != null)
            {
                ListUtility.EnsureValueIsInList(_departmentInfos, department);
            }
        }

        private void Priority_Format(object sender, ConvertEventArgs e)
        {
            PriorityInfo priority = e.Value as PriorityInfo;
            if (priority != null)
            {
                ListUtility.EnsureValueIsInList(_priorityInfos, priority);
            }
        }

        private void Location_Format(object sender, ConvertEventArgs e)
        {
            LocationInfo location = e.Value as LocationInfo;
            if (location != null)
            {
                ListUtility.EnsureValueIsInList(_locationInfos, location);
            }
        }
        #endregion

        #region Controls
        /// <summary>
        /// Works like CheckStateChanged, but for the requestor search control, which is not a
        /// BrariVanLabeledLookUpEdit.
        /// </summary>
        private void RequestorCheckBoxChanged(object sender, EventArgs e)
        {
            requestorSearchControl.Enabled = requestorCheckBox.Checked;
            if (!requestorCheckBox.Checked)
            {
                requestorSearchControl.Clear();
                Binding requestorBinding = requestorSearchControl.DataBindings[SelectedItemBindingName];
                if (requestorBinding != null)
                {
                    // WriteValue pushes the cleared control value into the policy immediately
                    // instead of waiting for the control's own change notification.
                    requestorBinding.WriteValue();
                }
            }            
        }
 
        /// <summary>
        /// Enables the lookup to match the checkbox. When the box is unchecked, it clears the
        /// lookup and writes the empty value back to the policy, so an unchecked criterion leaves
        /// no value behind.
        /// </summary>
        private void CheckStateChanged(BrariVanLabeledLookUpEdit combo, CheckBox checkBox)
        {
            combo.Enabled = checkBox.Checked;
            if (!checkBox.Checked)
            {
                combo.Clear();
                Binding requestorBinding = combo.DataBindings[SelectedItemBindingName];
                if (requestorBinding != null)
                {
                    requestorBinding.WriteValue();
                }
            }
        }

        private void DepartmentCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(departmentComboBox, departmentCheckBox);
        }

         private void LocationCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(locationComboBox, locationCheckBox);
        }
        private void TypeCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(typeComboBox, typeCheckBox);
        }

 		private void SubtypeCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(subTypeComboBox, subtypeCheckBox);
        }       

        private void CategoryCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(categoryComboBox, categoryCheckBox);
        }    	

        private void PriorityCheckBoxChanged(object sender, EventArgs e)
        {
            CheckStateChanged(priorityComboBox, priorityCheckBox);
        }

        /// <summary>
        /// Each click builds a new one-element list holding the template built from the current
        /// selections, then runs the command.
        /// </summary>
        private void OnCreateTemplate(object sender, EventArgs e)
        {
            var templateList = new List<WorkOrderTemplate>();
            _newWorkOrderTemplateCommand.ArgumentList = templateList;
            _newWorkOrderTemplateCommand.ArgumentList.Add(BuildIncidentTemplate());
            _newWorkOrderTemplateCommand.Execute(null);
        }

        #region ILocationAndDepartmentLookUpHandler Members

        public BrariVanLabeledLookUpEdit DepartmentLookUpEdit
        {
            get { return this.departmentComboBox; }
        }

        public DepartmentInfoCollection DepartmentInfoCollection
        {
            get
            {
                return _departmentInfos;
            }

            set
            {
                _departmentInfos = value;
            }
        }


        /// <summary>
        /// This panel has no department number lookup. The getter returns null and the setter
        /// ignores its value.
        /// </summary>
        public BrariVanLabeledLookUpEdit DepartmentNumberLookUpEdit
        {
            get { return null; }
        }

        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        public BrariVanLabeledLookUpEdit LocationLookUpEdit
        {
            get { return this.locationComboBox; }
        }

        public LocationInfoCollection LocationInfoCollection
        {
            get
            {
                return _locationInfos;
            }

            set
            {
                _locationInfos = value;
            }
        }

        #endregion

        /// <summary>
        /// A type change rebuilds the subtype list; a subtype change rebuilds the category list.
        /// </summary>
        private void typeComboBox_EditValueChanged(object sender, EventArgs e)
        {
            PopulateWorkOrderTypeLookUp(typeComboBox, subTypeComboBox, AllSubtypes);
        }
        private void subTypeComboBox_EditValueChanged(object sender, EventArgs e)
        {
            PopulateWorkOrderTypeLookUp(subTypeComboBox, categoryComboBox, AllCategories);
        }

        /// <summary>
        /// Chooses the dictionary key from the parent's selection. With no selection it uses the
        /// sentinel, which gives the full child list. With Id 0 it uses the hash of the lowercased
        /// name, matching the entries filed by InitWorkOrderTypes (for example, "Printer" becomes
        /// "printer".GetHashCode()). Otherwise it uses the parent's Id.
        /// </summary>
        private void PopulateWorkOrderTypeLookUp(BrariVanLabeledLookUpEdit parentLookUp, BrariVanLabeledLookUpEdit childLookUp, int allItemsId)
        {
            int parentId;
            if(parentLookUp.SelectedItem == null)
            {
                parentId = allItemsId;
            }
            else if (((WorkOrderTypeInfo)parentLookUp.SelectedItem).Id == 0)
            {
                parentId = ((WorkOrderTypeInfo)parentLookUp.SelectedItem).Name.ToLower().GetHashCode();
            }
            else
            {
                parentId = ((WorkOrderTypeInfo)parentLookUp.SelectedItem).Id;
            }
            WorkOrderTypeInfoCollection childCollection =  GetChildCollection(parentId);
            WorkOrderTypeInfo oldSelectedItem = childLookUp.SelectedItem as WorkOrderTypeInfo;

            // After binding, the child selection is cleared before the list is swapped, then
            // restored below by name.
            if (_isBindingDone)
            {
                childLookUp.SelectedItem = null;
            }
            
            childLookUp.DataSource = childCollection;

            if (_isBindingDone)
            {
                if (oldSelectedItem != null)
                {
                    // Picks the item with the same name in the new list, or null if that list has
                    // none, so a selection invalid for the new parent is dropped.
                    childLookUp.SelectedItem = FindItemByName(childCollection, oldSelectedItem.Name);
                }
            }
        }

        /// <summary>
        /// Linear scan with an exact, case-sensitive name comparison that returns the first match.
        /// An empty list gives null.
        /// </summary>
        private WorkOrderTypeInfo FindItemByName(WorkOrderTypeInfoCollection coll, string itemName)
        {
            for(int i = 0; i < coll.Count; i++)
            {
                if (coll[i].Name == itemName)
                {
                    return coll[i];
                }
            }
            return null;
        }

        /// <summary>
        /// A missing key gets a new empty list that is stored, so a parent with no children shows
        /// an empty lookup and later calls return the same instance. It requires _typeInfosDic to
        /// have been built by InitWorkOrderTypes.
        /// </summary>
        private WorkOrderTypeInfoCollection GetChildCollection(int parentId)
        {
            WorkOrderTypeInfoCollection collection;
            if (!_typeInfosDic.TryGetValue(parentId, out collection))
            {
                collection = new WorkOrderTypeInfoCollection();
                _typeInfosDic[parentId] = collection;
            }
            return collection;
        }
        #endregion


    }
}
