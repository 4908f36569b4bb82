/*
 * Edits the billing fields of a work order's first invoice line item (hours, charge, location,
 * department, department number) and an alternate reply address, next to a resolution notes
 * control. Binding runs in three steps. PreBindPanelToData snapshots the original hours, charge
 * and id and sets which fields are editable. BindPanelToData fills the lookup lists and then
 * points the binding sources at the work order. PostBindPanelToData attaches the control and
 * module event handlers. Module-wide events about related work orders lead to a billing
 * recalculation in a child session, lookup changes go to the help desk service with the lookup
 * handlers detached, and Dispose removes the subscriptions before releasing the lists.
 */
using System;
using System.Windows.Forms;
using BrariVan.Utility;
using BrariVan.Core.Security;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Collections;
using BrariVan.Core.BOM;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Inventory;
using DevExpress.XtraEditors.Controls;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Utility;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Utility.Common;
 
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class ResolutionPanel : BrariVanPanel, ILocationAndDepartmentLookUpHandler 
    {
        #region Constants

        /// <summary>
        /// Index of the invoice line item that holds this panel's billing data. Every read of
        /// hours, charge, location and department uses item 0, so the invoice must have at least
        /// one line item before PreBindPanelToData runs.
        /// </summary>
        private const int BillingInfoIndex = 0;

        #endregion

        #region Fields
       
      
        /// <summary>
        /// Work order edited by the panel. The constructor takes it from the base class's editable
        /// object, and Dispose sets it to null.
        /// </summary>
        private WorkOrder _workOrder = null;
        /// <summary>
        /// Lookup item lists for the three billing combos, reached through the
        /// ILocationAndDepartmentLookUpHandler setters. Values the line item holds are added to
        /// them at bind time and on every Format, so the current selection can be shown.
        /// </summary>
        private DepartmentInfoCollection _departmentInfos;
        private DepartmentNumberInfoCollection _departmentNumberInfos;
        private LocationInfoCollection _locationInfos;
		/// <summary>
		/// Hours, charge and id captured in PreBindPanelToData outside template mode.
		/// Events_WorkOrderChange compares them with the current values to detect billing changes.
		/// In template mode they keep null, null and 0.
		/// </summary>
		private double? _originalHoursOfOperation = null;
        private double? _originalCharge = null;
		private int _originalWorkOrderId;
        /// <summary>
        /// When true, the department number is read-only, template metadata ids apply, the
        /// department number handler is never attached, and CalculateBilling does nothing.
        /// </summary>
        private bool _workOrderTemplateMode;

        /// <summary>
        /// Caches for the lazily resolved add-in and module properties below.
        /// </summary>
        private HelpDeskAddIn _helpDeskAddIn;
        private HelpDeskModule _helpDeskModule;

        #endregion

        #region Properties
        internal NotesControl NotesControl
        {
            get 
            {
                return notesControl1;
            }
        }

        /// <summary>
        /// Looks up the add-in by key on first use and caches it. If the lookup or the cast yields
        /// null, nothing is cached and the lookup repeats on the next access.
        /// </summary>
        private HelpDeskAddIn HelpDeskAddIn
        {
            get
            {
                if (_helpDeskAddIn == null)
                {
                    _helpDeskAddIn = TDE.AddIns[HelpDeskAddIn.Key] as HelpDeskAddIn;
                }
                return _helpDeskAddIn;
            }
        }

        /// <summary>
        /// Resolved and cached the same way as HelpDeskAddIn, from TDE.Modules.
        /// </summary>
        private HelpDeskModule HelpDeskModule
        {
            get
            {
                if (_helpDeskModule == null)
                {
                    _helpDeskModule = TDE.Modules[HelpDeskModule.Key] as HelpDeskModule;
                }
                return _helpDeskModule;
            }
        }

        #endregion

        #region Constructors

        public ResolutionPanel(BrariVanForm parentBrariVanForm, bool workOrderTemplateMode)
            : base(parentBrariVanForm)
        {
            // Template mode is fixed for the panel's lifetime. The binding steps and handler
            // wiring read it later.
            this._workOrderTemplateMode = workOrderTemplateMode;
            
            InitializeComponent();

			// This runs after InitializeComponent because the controls exist only from then on.
			// Without add-on-the-fly assets, the alternate e-mail box in row 2 is hidden and the
			// billing table drops to two rows.
			if (!HelpDeskAddIn.AddOnTheFlyAssetEnabled)
			{
				_altEmailAddressBrariVanLabeledTextBox.Visible = false;
                billingInfoTableLayoutPanel.RowCount = 2;
			}

            // Relies on the base constructor having set ParentEditableObject to a WorkOrder; any
            // other type throws InvalidCastException here.
            _workOrder = (WorkOrder)base.ParentEditableObject;

            notesControl1.ParentBrariVanForm = parentBrariVanForm;
            notesControl1.IsResolutionNote = true;
            
            // Makes OnPropertyChanged the default update mode on these two lookups' binding
            // collections.
            _departmentNumberLookUpEdit.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            _departmentLookUpEdit.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
                      
            if (_workOrderTemplateMode)
            {
                ConfigureTemplateMode();
            }

            // Metadata id for the Make Solution menu item, set in both modes.
            SetMetadataId(makeSolutionItem, 1971);
        }

        #endregion

        #region Methods
        
        #region PanelUI Setup

        /// <summary>
        /// The snapshot is taken before binding, so later edits, or changes made by services, show
        /// up as differences in Events_WorkOrderChange.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            if (!_workOrderTemplateMode)
            {
				_originalHoursOfOperation = _workOrder.Invoice.LineItems[BillingInfoIndex].Hours;
                _originalCharge = _workOrder.Invoice.LineItems[BillingInfoIndex].Charge;
				_originalWorkOrderId = _workOrder.Id;
            }
            notesControl1.WorkOrder = _workOrder;
            
			EnableDisableControls();
        }

        /// <summary>
        /// Hours and charge become read-only when HelpDeskCommon reports the work order as an
        /// incident with assignments, and editable otherwise. When TDE is not running, the controls
        /// keep their current state. Module events call this again because other work orders can
        /// gain or lose assignments.
        /// </summary>
        private void EnableDisableControls()
		{
			if (TDE.IsRunning)
			{
				using (DBSession session = ParentDBSession.Connect())
				{
                    _chargeBrariVanLabeledTextBox.Enabled = _hoursBrariVanLabeledTextBox.Enabled =
						!HelpDeskCommon.IsIncidentWithAssignments(session, _workOrder as Incident);
				}
			}
		}

        /// <summary>
        /// Lookup lists are bound before the work order, so BindWorkOrder can add the current
        /// values to lists that already exist.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            BindLookupLists();
            BindWorkOrder();
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            // Edit handlers are attached only after binding. This keeps the EditValueChanged
            // events raised while the lookups first receive their lists and values from reaching
            // the service.
            AdministrationHelperMethods.SetUpDepartmentLocationComboBoxsForAddOnTheFly(this);

            ConnectEditValueChangedEventHandlers();

            ConnectGlobalHandlers();

            // Workaround for InvalidCastException when dereferenced location in data binding.      
            this._departmentLookUpEdit.DataBindings["SelectedItem"].Format += new ConvertEventHandler(DepartmentFormat);
            this._departmentNumberLookUpEdit.DataBindings["SelectedItem"].Format += new ConvertEventHandler(DepartmentNumber_Format);
            this._locationLookUpEdit.DataBindings["SelectedItem"].Format += new ConvertEventHandler(Location_Format);
        }
     
        /// <summary>
        /// Subscribes to the bound line item and to module-wide work order events.
        /// DisconnectGlobalHandlers removes exactly these, so anything added here must also be
        /// removed there, or the module's events keep a reference to this panel.
        /// </summary>
        private void ConnectGlobalHandlers( )
        {
            _workOrder.Invoice.LineItems[BillingInfoIndex].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(LineItemPropertyChanged);

            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange +=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderHoursOfOperationChange +=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderHoursOfOperationChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete +=
                new EventHandler<DeleteWorkOrdersEventArgs>(Events_WorkOrdersDelete);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply +=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderTemplateApply);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderCopy +=
                new EventHandler<WorkOrderCopyEventArgs>(Events_WorkOrderCopy);
        }
             
        /// <summary>
        /// A copy of one of this incident's assignments is followed by a billing recalculation for
        /// the incident.
        /// </summary>
        private void Events_WorkOrderCopy(object sender, WorkOrderCopyEventArgs e)
        {
            if (IsParentOfAssignment(e.SourceWorkOrderId))
            {
                CalculateBilling();
            }
        }

        /// <summary>
        /// Also removes the Format handlers added in PostBindPanelToData; the null checks skip
        /// bindings that no longer exist. This must run while _workOrder is still set, because the
        /// first line reads its line item.
        /// </summary>
        private void DisconnectGlobalHandlers()
        {
            _workOrder.Invoice.LineItems[BillingInfoIndex].PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(LineItemPropertyChanged);

            if (_departmentLookUpEdit.DataBindings["SelectedItem"] != null)
            {
                this._departmentLookUpEdit.DataBindings["SelectedItem"].Format -= new ConvertEventHandler(DepartmentFormat);
            }
            if (_departmentNumberLookUpEdit.DataBindings["SelectedItem"] != null)
            {
                this._departmentNumberLookUpEdit.DataBindings["SelectedItem"].Format -= new ConvertEventHandler(DepartmentNumber_Format);
            }

            if (_locationLookUpEdit.DataBindings["SelectedItem"] != null)
            {
                this._locationLookUpEdit.DataBindings["SelectedItem"].Format -= new ConvertEventHandler(Location_Format);
            }

            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChange -=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderHoursOfOperationChange -=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderHoursOfOperationChange);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersDelete -=
                new EventHandler<DeleteWorkOrdersEventArgs>(Events_WorkOrdersDelete);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApply -=
                new EventHandler<WorkOrderChangeEventArgs>(Events_WorkOrderTemplateApply);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderCopy -=
                new EventHandler<WorkOrderCopyEventArgs>(Events_WorkOrderCopy);
        }

        /// <summary>
        /// Format runs when a bound value is converted for display. Adding the value to the list
        /// first lets the lookup select it even when it is missing from the administered list. A
        /// null value is left alone.
        /// </summary>
        private void Location_Format(object sender, ConvertEventArgs e)
        {
            LocationInfo location = e.Value as LocationInfo;
            if (location != null)
            {
                ListUtility.EnsureValueIsInList(_locationInfos, location);
            }
        }

        /// <summary>
        /// Same as Location_Format, for department numbers.
        /// </summary>
        private void DepartmentNumber_Format(object sender, ConvertEventArgs e)
        {
            DepartmentNumberInfo number = e.Value as DepartmentNumberInfo;
            if (number != null)
            {
                ListUtility.EnsureValueIsInList(_departmentNumberInfos, number);
            }
        }

        /// <summary>
        /// Same as Location_Format, for departments.
        /// </summary>
        private void DepartmentFormat(object sender, ConvertEventArgs e)
        {
            DepartmentInfo department = e.Value as DepartmentInfo;
            if (department != null)
            {
                ListUtility.EnsureValueIsInList(_departmentInfos, department);
            }
        }

		/// <summary>
		/// Hours changed on one of this incident's assignments, so the incident's billing is
		/// recalculated.
		/// </summary>
		private void Events_WorkOrderHoursOfOperationChange(object sender, WorkOrderChangeEventArgs e)
		{
			if (IsParentOfAssignment(e.WorkOrderId))
			{
				CalculateBilling();
			}
        }

        /// <summary>
        /// Returns true only when the id differs from this work order's own id, this work order is
        /// an Incident, and the service lists an assignment with that id under it. Example:
        /// incident 40 with assignments 41 and 42 gives true for 42 and false for 40 or 43. For a
        /// non-incident the answer is false without any query.
        /// </summary>
        private bool IsParentOfAssignment(int assignmentId)
        {
            Incident incident = _workOrder as Incident;
            if (assignmentId != _workOrder.Id && incident != null)
            {
                using (ParentDBSession.Connect())
                {
                    AssignmentInfoCollection infos = HelpDeskModule.Service.FindAllAssignmentInfos(ParentDBSession, _workOrder.Id);
                    foreach (AssignmentInfo info in infos)
                    {
                        if (info.Id == assignmentId)
                        {
                            return true;
                    }
                }
            }
            }

            return false;
        }

		/// <summary>
		/// For this work order, raises WorkOrderBillingChanged when hours or charge differ from the
		/// snapshot, or when an Assignment's id no longer matches the snapshotted id. Example:
		/// snapshot hours 2 and current hours 2.5 raises it, while equal values, including both
		/// null, do not. A change to another work order only refreshes which fields are editable,
		/// and only when this is an incident.
		/// </summary>
		private void Events_WorkOrderChange(object sender, WorkOrderChangeEventArgs e)
		{
			if (e.WorkOrderId == _workOrder.Id)
			{
                //Check if the charge and hours were changed by another change like:
                //copy assignment or template or changed default technician.
                if (_originalHoursOfOperation != _workOrder.Invoice.LineItems[BillingInfoIndex].Hours ||
                    _originalCharge != _workOrder.Invoice.LineItems[BillingInfoIndex].Charge ||
                    (_workOrder.Id != _originalWorkOrderId && _workOrder is Assignment))
                {
				HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderBillingChanged(this, _workOrder.Id); 
            }
			}
            else if (_workOrder is Incident)
            {
                // Update controls based on Assignment status
                this.EnableDisableControls();
			}
		}

		/// <summary>
		/// Checks if other work orders were deleted, and if so, refreshes the billing controls and recalculates billing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Events_WorkOrdersDelete(object sender, DeleteWorkOrdersEventArgs e)
		{
			// Deleting this work order itself needs no refresh. Deleting others may remove
			// assignments, which can change both editability and billing.
			if (!e.WorkOrderIds.Contains(_workOrder.Id))
			{
				//Update controls based on Assignment status
                EnableDisableControls();

				CalculateBilling();
            }
		}

		/// <summary>
		/// Only template applications to this work order count. An incident with assignments is
		/// refreshed and recalculated. Otherwise billing is recalculated only when hours are set
		/// after the template and the assigned technician has a rate.
		/// </summary>
		private void Events_WorkOrderTemplateApply(object sender, WorkOrderChangeEventArgs e)
		{
			if (e.WorkOrderId == _workOrder.Id)
			{
				using (DBSession session = ParentDBSession.Connect())
				{
					//Check if it is an incident with Assignments.
					if (HelpDeskCommon.IsIncidentWithAssignments(session, _workOrder as Incident))
					{
						//Update controls based on Assignment status
						EnableDisableControls();

						CalculateBilling();
					}
                    //Don't recalculate anything if the template does not specify hours.
					else if (_workOrder.Invoice.LineItems[BillingInfoIndex].Hours != null)
					{
                        //Only calculate billing if there is a rate for the assigned tech.
						double? rate = HelpDeskAddIn.HelpDeskModule.Service.GetTechnicianRate(session, _workOrder.AssignedTechnician);
						if (rate != null)
						{
							CalculateBilling();
						}
					}
				}
			}
		}

        /// <summary>
        /// Opens a session on every line item property change to learn whether the work order is an
        /// incident with assignments. A change to Hours recalculates billing only when it is not
        /// and a technician is assigned. A change to Location is passed to the service. Names are
        /// compared ignoring case, and all other properties are ignored.
        /// </summary>
        private void LineItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            bool showWarningWhenChargeDoesNotMatchUpdatedRate = false;
            using (DBSession session = ParentDBSession.Connect())
			{
                showWarningWhenChargeDoesNotMatchUpdatedRate = HelpDeskCommon.IsIncidentWithAssignments(session, _workOrder as Incident);
			}

            if (String.Compare(e.PropertyName, "Hours", true) == 0)
            {
                if (!showWarningWhenChargeDoesNotMatchUpdatedRate)
			{
					if (_workOrder.AssignedTechnician != null)
					{
						CalculateBilling();
					}
				}
			}
            else if (String.Compare(e.PropertyName, "Location", true) == 0)
                //Location was changed
            {
                using (DBSession session = ParentDBSession.Connect())
                {
                    HelpDeskAddIn.HelpDeskModule.Service.HandleLocationChanged(session, _workOrder);
                }
            }
        }

        #endregion

        #region BindingSource Setup

        /// <summary>
        /// Passes this panel as ILocationAndDepartmentLookUpHandler, so the helpers can reach the
        /// lookups and their collections.
        /// </summary>
        private void BindLookupLists()
        {
            AdministrationHelperMethods.BindDepartmentInfos(this);
            AdministrationHelperMethods.BindLocationInfos(this);
            AdministrationHelperMethods.BindDepartmentNumberInfos(this);
        }

        private void BindWorkOrder()
        {            
			//Check if the work order's department or department number or location do not exist anymore.
            EnsureValueIsInList(_departmentInfos, _workOrder.Invoice.LineItems[BillingInfoIndex].Department);
			EnsureValueIsInList(_locationInfos, _workOrder.Invoice.LineItems[BillingInfoIndex].Location);
			EnsureValueIsInList(_departmentNumberInfos, _workOrder.Invoice.LineItems[BillingInfoIndex].DepartmentNumber);

			// Binding sources are assigned only after the lists hold the current values. The
			// alternate e-mail box binds to the requestor's ReplyBack, so Requestor must not be
			// null here.
			workOrderBindingSource.DataSource = _workOrder;
			lineItemBindingSource.DataSource = _workOrder.Invoice.LineItems[BillingInfoIndex];
            requestorContactBindingSource.DataSource = _workOrder.Requestor.ReplyBack;
        }
        #endregion

        #region ComboBox Events

        /// <summary>
        /// Public so callers can suspend the lookup handlers while they change values on these
        /// lookups. Pair each call with ConnectEditValueChangedEventHandlers: connecting twice
        /// subscribes twice, and each handler then runs twice per change.
        /// </summary>
        public void DisconnectEditValueChangedEventHandlers()
        {
            _locationLookUpEdit.EditValueChanged -= new EventHandler(locationLookUpEdit_EditValueChanged);
            _departmentLookUpEdit.EditValueChanged -= new EventHandler(departmentLookUpEdit_EditValueChanged);
            _departmentNumberLookUpEdit.EditValueChanged -= new EventHandler(departmentNumberLookUpEdit_EditValueChanged);
        }

        public void ConnectEditValueChangedEventHandlers()
        {
            _locationLookUpEdit.EditValueChanged += new EventHandler(locationLookUpEdit_EditValueChanged);
            _departmentLookUpEdit.EditValueChanged += new EventHandler(departmentLookUpEdit_EditValueChanged);
            // In template mode the department number is read-only, and its change handler is never
            // attached.
            if (!_workOrderTemplateMode)
            {
                _departmentNumberLookUpEdit.EditValueChanged += new EventHandler(departmentNumberLookUpEdit_EditValueChanged);
            }
        }

        #endregion

        private void ConfigureTemplateMode()
        {
            _departmentNumberLookUpEdit.ReadOnly = true;
            ConfigureTemplateMetadata();
        }

        /// <summary>
        /// Template panels use their own metadata ids for the five billing fields, replacing the
        /// ids set in the designer.
        /// </summary>
        private void ConfigureTemplateMetadata()
        {

            SetMetadataId(_hoursBrariVanLabeledTextBox, 1992);
            SetMetadataId(_chargeBrariVanLabeledTextBox, 1993);
            SetMetadataId(_locationLookUpEdit, 1994);
            SetMetadataId(_departmentLookUpEdit, 1995);
            SetMetadataId(_departmentNumberLookUpEdit, 1996);
        }

        #endregion

        #region ILocationAndDepartmentLookUpHandler Members

        /// <summary>
        /// Members of ILocationAndDepartmentLookUpHandler. The setters replace the lists used by
        /// the Format handlers, the service calls and Dispose.
        /// </summary>
        public BrariVanLabeledLookUpEdit DepartmentLookUpEdit
        {
            get { return _departmentLookUpEdit; }
        }

        public DepartmentInfoCollection DepartmentInfoCollection
        {
            get { return _departmentInfos; }
            set { _departmentInfos = value; }
        }

        public BrariVanLabeledLookUpEdit DepartmentNumberLookUpEdit
        {
            get { return _departmentNumberLookUpEdit; }
        }

        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get { return _departmentNumberInfos; }
            set { _departmentNumberInfos = value; }
        }

        public BrariVanLabeledLookUpEdit LocationLookUpEdit
        {
            get { return _locationLookUpEdit; }
        }

        public LocationInfoCollection LocationInfoCollection
        {
            get { return _locationInfos; }
            set { _locationInfos = value; }
        }

        #endregion

        #region AsYouTypeControlsToSpellCheck and ControlsToSpellCheck Overrides

        /// <summary>
        /// Only the note memo's text box is spell-checked, both as you type and on demand.
        /// </summary>
        public override Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get
            {
                return new Keyoti.RapidSpell.IAYTTextBox[]{ 
                    this.NotesControl.NoteMemo.TextBox
                };
            }
        }

        public override System.Windows.Forms.TextBoxBase[] ControlsToSpellCheck
        {
            get
            {
                return new System.Windows.Forms.TextBoxBase[]{
                    this.NotesControl.NoteMemo.TextBox
                };
            }
        }
        #endregion

        #region Button Methods and Events

        /// <summary>
        /// Runs only outside template mode and when HelpDeskCommon.IsWorkOrderLocked returns true
        /// for the work order. The service works in a child of the panel's session. That child is
        /// closed in finally, so it is released even when the service throws, and the exception
        /// still reaches the caller.
        /// </summary>
        private void CalculateBilling()
        {
            if (!_workOrderTemplateMode && HelpDeskCommon.IsWorkOrderLocked(_workOrder))
            {
                using (DBSession session = ParentDBSession.Connect())
                {
                    // Create a temporary session because an error made in Rate calculating should not damage our current edit.
				DBSession tempSession = session.OpenChild();
				try
				{
					using (tempSession.Connect())
					{
						HelpDeskModule.Service.CalculateBilling(tempSession, _workOrder);
					}
				}
				finally
				{
					tempSession.Close();
				}
            }
        }
        }

        /// <summary>
        /// Does nothing if the topic prompt is cancelled. The selected note is passed only if it is
        /// a ResolutionWorkOrderNote; otherwise NewSolution receives null. The new solution is
        /// opened as an insert.
        /// </summary>
        private void makeSolution_Click(object sender, System.EventArgs e)
        {
            // prompt user for solution topic
            KnowledgeBaseType solutionType = null;
            if (SolutionsCommon.PromptForTopic(ref solutionType, null))
            {
                ResolutionWorkOrderNote resolutionNote = notesControl1.SelectedItem as ResolutionWorkOrderNote;
                
                // create a new Solution record and populate it
                Solution solution = HelpDeskAddIn.Instance.SolutionsModule.NewSolution(solutionType, resolutionNote);

                SolutionEntity solutionEntity = new SolutionEntity(solution, EditableObjectChangeType.Insert);
                solutionEntity.Activate();
            }
        }

        /// <summary>
        /// Returns early when the selected location equals the line item's location; a null
        /// selection always goes on to the service. Handlers are detached during the call, so
        /// lookup changes made by the service do not re-enter this method.
        /// </summary>
        private void locationLookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            LocationInfo selectedLocation = _locationLookUpEdit.SelectedItem as LocationInfo;
            if (selectedLocation != null && selectedLocation.Equals(_workOrder.Invoice.LineItems[BillingInfoIndex].Location))
            {
                return;
            }

            DisconnectEditValueChangedEventHandlers();

            using (DBSession session = ParentDBSession.Connect())
            {
                HelpDeskModule.Service.HandlePolicyMatchingCriteriaChanged(session, _workOrder);
            }

            ConnectEditValueChangedEventHandlers();
        }

        /// <summary>
        /// Same guard and detach pattern as the location handler. The service also receives the
        /// department and department number collections.
        /// </summary>
        private void departmentLookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            DepartmentInfo departmentInfo = _departmentLookUpEdit.SelectedItem as DepartmentInfo;
            
            if (departmentInfo != null && departmentInfo.Equals(_workOrder.Invoice.LineItems[BillingInfoIndex].Department))
            {
                return;
            }
            DisconnectEditValueChangedEventHandlers();

            using (DBSession session = ParentDBSession.Connect())
            {
                HelpDeskModule.Service.HandleWorkOrderDepartmentChanged(session, _workOrder, departmentInfo, DepartmentInfoCollection, DepartmentNumberInfoCollection);
            }
            
            ConnectEditValueChangedEventHandlers();
        }

       
        /// <remarks>
        /// This event handler is connected after binding is complete.
        /// EditValueChanged events, which aren't the result of direct user action, can cause problems with data integrity.
        /// For example, a data bound LookUpEdit's EditValueChanged event can be sent when the list (ie Departments) that it's bound to is changed.  
        /// This can cause problems if the EditValueChanged event is resolved by setting a different property 
        /// on the same entity which causes a PropertyChanged event, which causes the same list to be changed, for a cyclic relationship between the objects.
        /// </remarks>
        private void departmentNumberLookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Nothing to do when the line item already holds the selected number. A null value on
            // the line item always goes on to the focus check.
            if (_workOrder.Invoice.LineItems[BillingInfoIndex].DepartmentNumber != null && _workOrder.Invoice.LineItems[BillingInfoIndex].DepartmentNumber.Equals(_departmentNumberLookUpEdit.SelectedItem))
            {
                return;
            }

            // If focus is not on this control, then SelectedItem was changed as a result of a lookup list being changed.
            if (!_departmentNumberLookUpEdit.Focused && !_departmentNumberLookUpEdit.LookUpEdit.Focused)
            {
                return;
            }

            // The selected item is read inside the session and may be null when nothing is chosen.
            DisconnectEditValueChangedEventHandlers();

            using (DBSession session = ParentDBSession.Connect())
            {
                DepartmentNumberInfo departmentNumberInfo = _departmentNumberLookUpEdit.SelectedItem as DepartmentNumberInfo;
                HelpDeskModule.Service.HandleWorkOrderDepartmentNumberChanged(session, _workOrder, departmentNumberInfo,
                    DepartmentInfoCollection, DepartmentNumberInfoCollection);
            }

            ConnectEditValueChangedEventHandlers();
        }    

        #endregion

        #region Dispose

        /// <summary>
        /// Declared with new, so it hides the base Dispose() instead of overriding it and runs only
        /// when called through a ResolutionPanel reference. Handlers are removed before the lists
        /// are cleared and before _workOrder is set to null, because DisconnectGlobalHandlers reads
        /// the work order's line item.
        /// </summary>
        public new void Dispose()
        {
            DisconnectEditValueChangedEventHandlers();
            DisconnectGlobalHandlers();

            if (_departmentInfos != null)
            {
                _departmentInfos.Clear();
                _departmentInfos = null;
            }
            DepartmentLookUpEdit.DataSource = null; 
            if (_locationInfos != null)
            {
                _locationInfos.Clear();
                _locationInfos = null;
            }
            LocationLookUpEdit.DataSource = null;
            if (_departmentNumberInfos != null)
            {
                _departmentNumberInfos.Clear();
                _departmentNumberInfos = null;
            }
            DepartmentNumberLookUpEdit.DataSource = null;
            notesControl1.ParentBrariVanForm = null;
            _workOrder = null;

            // The base Dispose() calls Dispose(true), the designer override, which disposes the
            // components container.
            base.Dispose();
        }

        #endregion 
    }
}
