/*
 * Lets the user edit a work order's classification, assigned technician, dates and policy display,
 * plus six lookup, two text and two date custom fields. It works either against a live work order
 * or, in template mode, with most technician and date editing switched off. Binding runs in three
 * overridden phases: pre-bind shows or hides the policy group by license; bind fills the lookup
 * lists, binds the work order and custom fields and hooks events; post-bind sets lookup commands
 * and date masks and, outside template mode, validates the technician and loads the policy name.
 * After binding, work order property changes are routed to handlers that call the help desk
 * service through a short-lived database session. The panel also hosts guided-training steps,
 * completing them from property changes and aiming balloons at the classification lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Both constructors run InitializeComponent and capture the work order. The two-argument form
    /// then sets template mode, and this must happen before binding because BindPanelToData,
    /// BindEvents and every change handler read _workOrderTemplateMode.
    /// </summary>
    public class ManageWorkOrderPanel : BrariVanPanel, IGuidedStepHost
    {
        /// <summary>
        /// Contains the configured TechnicianInfo collection
        /// </summary>
        private TechnicianInfoCollection _techInfos;
        /// <summary>
        /// Contains the configured UserLookup1Info collection
        /// </summary>
        private UserLookup1InfoCollection _userLookup1Infos;
        /// <summary>
        /// Contains the configured UserLookup2Info collection
        /// </summary>
        private UserLookup2InfoCollection _userLookup2Infos;
        /// <summary>
        /// Contains the configured UserLookup3Info collection
        /// </summary>
        private UserLookup3InfoCollection _userLookup3Infos;
        /// <summary>
        /// Contains the configured UserLookup4Info collection
        /// </summary>
        private UserLookup4InfoCollection _userLookup4Infos;
        /// <summary>
        /// Contains the configured UserLookup5Info collection
        /// </summary>
        private UserLookup5InfoCollection _userLookup5Infos;
        /// <summary>
        /// Contains the configured UserLookup6Info collection
        /// </summary>
        private UserLookup6InfoCollection _userLookup6Infos;
        /// <summary>
        /// Contains the WorkOrder object
        /// </summary>
        private WorkOrder _workOrder;
        /// <summary>
        /// Flags whether databinding has finished.
        /// </summary>
        private bool _isDoneBinding;
        /// <summary>
        /// Determines if the panel's data goes directly to the database or to the
        /// template's serialized metadata.
        /// </summary>
        private bool _workOrderTemplateMode;
        /// <summary>
        /// Metadata id used to register the assigned technician validator
        /// </summary>
        private const int AssignedTechnicianInfoMetadataId = 7363;
        /// <summary>
        /// Category info used during Edit Work Order guided training
        /// </summary>
        private const string TypeName = "Hardware";
        /// <summary>
        /// Category info used during Edit Work Order guided training
        /// </summary>
        private const string SubtypeName = "Laptop";
        /// <summary>
        /// Category info used during Edit Work Order guided training
        /// </summary>
        private const string CategoryName = "Purchase";

        #region IGuidedStepHost Members

        /// <summary>
        /// Maps a guided step name to the control the balloon points at, and subscribes
        /// OnWorkOrderPropertyChanged so the step can complete when the user edits the work order.
        /// For any other step name balloonControl stays null and no handler is attached, so a
        /// descriptor with a null control is returned.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control balloonControl = null;
            switch (guidedStep.FullName)
            {
                // The balloon targets the inner control of the labeled technician lookup rather
                // than the labeled wrapper.
                case "EditWorkOrder.ChangeTechnician":
                    balloonControl = techAssignedLookUp.Control;
                    _workOrder.PropertyChanged += OnWorkOrderPropertyChanged;
                    break;

                // The balloon targets the whole Classification group box, since type, subtype and
                // category all take part in this step.
                case "CreateRequestForChange.SelectTypeSubtypeCategory":
                    balloonControl = categoryGroupBox;
                    _workOrder.PropertyChanged += OnWorkOrderPropertyChanged;
                    break;
            }

            return new BalloonDescriptor(balloonControl);
        }

        /// <summary>
        /// Detaches the handler attached by RegisterStepHandlers for the same two step names and
        /// returns the containing form as the next host. The explicit cast means that form is
        /// expected to implement IGuidedStepHost. Any other step name returns null.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost balloonForm = null;
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.ChangeTechnician":
                case "CreateRequestForChange.SelectTypeSubtypeCategory":
                    _workOrder.PropertyChanged -= OnWorkOrderPropertyChanged;
                    balloonForm = (IGuidedStepHost)FindForm();
                    break;
            }

            return balloonForm;
        }

        /// <summary>
        /// Steps hosted here advance from OnWorkOrderPropertyChanged or by manual completion, so
        /// nothing is done when a step is performed.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        /// <summary>
        /// Completes the current guided step when the edited property satisfies that step. The
        /// current-step name is checked on every event because the handler stays attached from
        /// register to unregister, and a different step may be current in the meantime.
        /// </summary>
        private void OnWorkOrderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AssignedTechnician":   // Change Technician workflow
                    // Any change to AssignedTechnician completes the step; no particular
                    // technician is required.
                    if (GuidedTaskManager.Instance.CurrentStep != null && GuidedTaskManager.Instance.CurrentStep.FullName == "EditWorkOrder.ChangeTechnician")
                        GuidedTaskManager.Instance.CompleteCurrentStep();
                    break;

                case "Type":    // Create Request for Change workflow
                case "SubType":
                case "Category":
                    // Type, SubType and Category each raise this event, so the check runs after
                    // every pick. Only when all three match the training values does the step
                    // complete, with the form passed as the next host. For example, choosing
                    // Hardware and then an unrelated subtype shows the balloon again instead.
                    if (GuidedTaskManager.Instance.CurrentStep != null && GuidedTaskManager.Instance.CurrentStep.FullName == "CreateRequestForChange.SelectTypeSubtypeCategory")
                    {
                        if (CheckTypeSubtypeCategory((WorkOrder)sender))
                            GuidedTaskManager.Instance.CompleteCurrentStep(FindForm() as IGuidedStepHost);
                        else if (GuidedTaskManager.Instance.BalloonForm != null)
                            ((BrariVanBalloonForm)GuidedTaskManager.Instance.BalloonForm).Show(true);
                    }

                    break;
            }
        }

        /// <summary>
        /// True only when all three levels are set and each Name equals its constant under C#
        /// string ==, which is ordinal and case-sensitive. Hardware / Laptop / Purchase passes;
        /// Hardware / Laptop with no category fails, and so does "hardware" in lower case.
        /// </summary>
        private bool CheckTypeSubtypeCategory(WorkOrder workOrder)
        {
            return
                workOrder.Type != null &&
                workOrder.Type.Name == TypeName &&
                workOrder.SubType != null &&
                workOrder.SubType.Name == SubtypeName &&
                workOrder.Category != null &&
                workOrder.Category.Name == CategoryName;
        }

        #endregion

        #region IGuidedTraining members

        /// <summary>
        /// Aims the balloon at the first classification lookup that still differs from the training
        /// values. Example: Type is already Hardware but SubType is empty, so subtypeLookUp is
        /// chosen. When type and subtype match but category does not, the balloon stays on
        /// categoryLookUp. Manual completion is allowed only when all three match. A current guided
        /// step must exist, because CurrentStep is dereferenced without a null check.
        /// </summary>
        internal BalloonDescriptor GetCustomBalloonDescriptor(bool onSecondaryTabControl)
        {
            Control balloonControl = categoryLookUp;
            AnchorPosition anchorPosition = AnchorPosition.LeftMiddle;
            BeakPosition beakPosition = BeakPosition.RightMiddle;
            Point formOffset = Point.Empty;

            // Reset on every call, so a later mismatch locks the step again even if an earlier
            // call unlocked it.
            GuidedTaskManager.Instance.CurrentStep.AllowManualCompletion = false;

            if (_workOrder.Type == null || _workOrder.Type.Name != TypeName)
            {
                // The type check comes first, so the balloon always lands on the highest level
                // that is still wrong.
                balloonControl = typeLookUp;
            }
            else if (_workOrder.SubType == null || _workOrder.SubType.Name != SubtypeName)
            {
                balloonControl = subtypeLookUp; 
            }
            else if (_workOrder.Category != null && _workOrder.Category.Name == CategoryName)
            {
                GuidedTaskManager.Instance.CurrentStep.AllowManualCompletion = true;
            }
            
            // The cast requires each target to be a BrariVanLabeledLookUpEdit. Type, Subtype and
            // Category all are.
            BrariVanLookUpEdit lookUpEdit = ((BrariVanLabeledLookUpEdit)balloonControl).LookUpEdit;

            // On the secondary tab control the balloon anchors to the inner edit itself, keeping
            // the default left-middle anchor and right-middle beak. Otherwise it stays on the
            // labeled control, anchored at the right middle with the beak on the left.
            if (onSecondaryTabControl)
            {
                balloonControl = lookUpEdit;
            }
            else
            {
                anchorPosition = AnchorPosition.RightMiddle;
                // The offset is 10 pixels to the left and down to the vertical middle of the inner
                // edit. For an edit at Y = 15 with a height of 20, integer division gives (-10,
                // 25).
                formOffset = new Point(-10, lookUpEdit.Location.Y + lookUpEdit.Height / 2);
                beakPosition = BeakPosition.LeftMiddle;
            }

            return new BalloonDescriptor(balloonControl, anchorPosition, formOffset, beakPosition);
        }

        #endregion
        
        #region Constructor

        /// <summary>
        /// The designer controls must exist before the handlers below are attached. The Text
        /// binding of the skill routing technician box is found by property name from the bindings
        /// created during initialization, so that binding has to keep binding to "Text".
        /// </summary>
        public ManageWorkOrderPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {
            InitializeComponent();

            slaNameTextBox.TextBox.TextChanged += new EventHandler(OnSlaNameTextChanged);
            skillRoutingTechnicianTextBox.DataBindings["Text"].Format += new ConvertEventHandler(OnSkillRoutingTechnicianTextBoxFormat);
            // Captured once here and read by every handler and by the guided-step code; Dispose
            // clears it.
            _workOrder = (WorkOrder)ParentEditableObject;
        }

        /// <summary>
        /// Keeps the tooltip equal to the SLA name text, so whatever LoadPolicy writes, including
        /// the empty string, is also what the tooltip shows.
        /// </summary>
        private void OnSlaNameTextChanged(object sender, EventArgs e)
        {
            ParentBrariVanForm.SetToolTip(slaNameTextBox, slaNameTextBox.Text);
        }

        /// <summary>
        /// Display formatting for the SkillRoutingTechnician binding: a non-null value going to
        /// string is shown by its Name. Null values and non-string targets pass through unchanged,
        /// so a work order with no routed technician shows the binding's empty null value.
        /// </summary>
        private void OnSkillRoutingTechnicianTextBoxFormat(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value != null)
                e.Value = ((TechnicianInfo)e.Value).Name;
        }

        /// <summary>
        /// Template mode is applied after the chained constructor has run, so the bindings created
        /// by InitializeComponent already exist and ConfigureTemplateMode can strip them.
        /// </summary>
        public ManageWorkOrderPanel(BrariVanForm parentBrariVanForm, bool workOrderTemplateMode)
            : this(parentBrariVanForm)
        {
            _workOrderTemplateMode = workOrderTemplateMode;
            
            if (_workOrderTemplateMode)
                ConfigureTemplateMode();
        }

        /// <summary>
        /// Sets up the panel for use with a WorkOrder template.
        /// </summary>
        private void ConfigureTemplateMode()
        {
            // Remove databindings from controls that aren't relevant when editing a template.
            techAssignedLookUp.DataBindings.Clear();
            dueDateTimePicker.DataBindings.Clear();
            completedDateTimePicker.DataBindings.Clear();
            slaDueDateTextBox.DataBindings.Clear();

            // Clear datetimepicker defaults.
            dueDateTimePicker.DateEdit.EditValue = null;
            // The values are cleared only after the bindings are removed. With the
            // OnPropertyChanged bindings still attached, the nulls would be written into the work
            // order's dates.
            completedDateTimePicker.DateEdit.EditValue = null;

            // The technician lookup and both date pickers are unbound above and locked here, so
            // none of them can be edited while working on a template.
            techAssignedLookUp.ReadOnly = true;
            dueDateTimePicker.ReadOnly = true;
            completedDateTimePicker.ReadOnly = true;

            // Runs last, once every control has been reconfigured for template mode.
            ConfigureTemplateMetadata();
        }

        /// <summary>
        /// Sets the IDs of the panel controls when in template mode.
        /// </summary>
        private void ConfigureTemplateMetadata()
        {
            // Handle special case controls.
            SetMetadataId(typeLookUp, 1998);
            // Each control receives its own id through SetMetadataId, in control order, from the
            // type lookup through the second custom date picker. completedDateTimePicker and the
            // skill routing controls are not given one. OnSubtypeChanged and OnTypeChanged look up
            // the subtype and category ids again when they reapply metadata.
            SetMetadataId(subtypeLookUp, 1999);
            SetMetadataId(categoryLookUp, 2000);
            SetMetadataId(techAssignedLookUp, 2001);
            SetMetadataId(dueDateTimePicker, 2002);
            SetMetadataId(slaNameTextBox, 2003);
            SetMetadataId(slaDueDateTextBox, 2004);
            SetMetadataId(userLookUp1, 2005);
            SetMetadataId(userLookUp2, 2006);
            SetMetadataId(userLookUp3, 2007);
            SetMetadataId(userLookUp4, 2008);
            SetMetadataId(userLookUp5, 2009);
            SetMetadataId(userLookUp6, 2010);
            SetMetadataId(udfTextBox1, 2011);
            SetMetadataId(udfTextBox2, 2012);
            SetMetadataId(udfDateTimePicker1, 2013);
            SetMetadataId(udfDateTimePicker2, 2014);
      
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The base pre-bind runs first, and then the policy group's visibility is set from the
        /// license.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            ShowPolicyInfo();
        }

        /// <summary>
        /// Order matters. Lookup lists are filled before the work order is bound, so the
        /// SelectedItem bindings can find the current technician in their lists. Custom fields are
        /// bound next. The event handlers are hooked last, so values pushed during binding do not
        /// reach them. The technician validator is registered only outside template mode, where the
        /// technician lookup is still bound. _isDoneBinding is set at the very end;
        /// OnEstimatedCompletionDateTimeChange checks it.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            BindLookupLists();
            BindWorkOrder();
            BindUdfs();
            BindEvents();

            if (!_workOrderTemplateMode)
                ValidatorManager.RegisterCustomValidator(ParentBrariVanForm, techAssignedLookUp, AssignedTechnicianInfoMetadataId, assignedTechnicianValidator_Validating);
                
            _isDoneBinding = true;
        }

        /// <summary>
        /// Reports success when skill routing can auto-apply, and only "completed" otherwise. In
        /// that second case it enables the Apply button, so the routed technician can be applied by
        /// hand.
        /// </summary>
        private void assignedTechnicianValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            e.ValidationStatus = _workOrder.CanSkillRoutingAutoApply ?
                ControlValidationStatus.ValidationSuccessful : ControlValidationStatus.ValidationCompleted;
            applySkillRoutingButton.Enabled = !_workOrder.CanSkillRoutingAutoApply;
        }


        /// <summary>
        /// Commands and date masks are set only after binding. Outside template mode the technician
        /// is validated once at load, so the validator sets the Apply button's state, and then the
        /// policy name is fetched for display.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            SetLookUpAddOnTheFlyProperties();
            SetEditEntityCommands();
            SetDateTimeProperties();

            if (!_workOrderTemplateMode)
            {
                ValidateTechnician();
                LoadPolicy();
            }
        }

        /// <summary>
        /// Validates the labeled control and then its child controls. It runs at load and again
        /// whenever the assigned or skill routing technician changes.
        /// </summary>
        private void ValidateTechnician()
        {
            techAssignedLookUp.Validate();
            techAssignedLookUp.ValidateChildren();
        }

        #endregion

        #region General Methods

        private void ShowPolicyInfo()
        {
            // The policy group box is shown only when the SLA item is licensed; its controls are
            // bound in either case.
            slaGroupBox.Visible = TDE.Licensing.IsItemLicensed(LicenseItemName.Sla);
        }

        private void SetDateTimeProperties()
        {
            SetDateTimePickerProperties(dueDateTimePicker);
            SetDateTimePickerProperties(completedDateTimePicker);
            SetDateTimePickerProperties(udfDateTimePicker1);
            SetDateTimePickerProperties(udfDateTimePicker2);
        }

        /// <summary>
        /// Every picker uses the standard "g" pattern (short date plus short time) as both its edit
        /// mask and its display format. This replaces the "d" edit mask set at design time.
        /// </summary>
        private void SetDateTimePickerProperties(BrariVanLabeledDateTimePicker picker)
        {
            picker.DateEdit.Properties.Mask.EditMask = "g";
            picker.DateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            picker.DateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        #endregion

        #region Data Binding

        /// <summary>
        /// Points each custom field's binding source at one slot of the work order's user-defined
        /// fields: lookup slots 0 to 5, text slots 0 and 1, and date slots 0 and 1. Each control
        /// binds to the slot's Value property, so edits go straight into that slot.
        /// </summary>
        private void BindUdfs()
        {
            UserDefinedFieldsDictionary userDefinedFields = _workOrder.UserDefinedFields;
            bindingSourceLookup1.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][0];
            bindingSourceLookup2.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][1];
            bindingSourceLookup3.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][2];
            bindingSourceLookup4.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][3];
            bindingSourceLookup5.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][4];
            bindingSourceLookup6.DataSource = userDefinedFields[UserDefinedFieldType.Lookup][5];
            bindingSourceText1.DataSource = userDefinedFields[UserDefinedFieldType.Text][0];
            bindingSourceText2.DataSource = userDefinedFields[UserDefinedFieldType.Text][1];
            bindingSourceDate1.DataSource = userDefinedFields[UserDefinedFieldType.Date][0];
            bindingSourceDate2.DataSource = userDefinedFields[UserDefinedFieldType.Date][1];
        }

        /// <summary>
        /// Technicians are loaded only outside template mode, where the technician lookup is still
        /// bound. The custom lookup lists are loaded in both modes.
        /// </summary>
        private void BindLookupLists()
        {
            if (!_workOrderTemplateMode)
                BindTechnicians();

            BindUserLookups();
        }


        /// <summary>
        /// Pairs the six lists with the six lookups by index, so the order of the two arrays must
        /// match: list 1 goes to userLookUp1, and so on.
        /// </summary>
        private void BindUserLookups()
        {
            RetrieveUserLookupInfos();

            IBindingList[] udfLookupInfos = new IBindingList[] { _userLookup1Infos, _userLookup2Infos, _userLookup3Infos, 
                                                                 _userLookup4Infos, _userLookup5Infos, _userLookup6Infos };
            BrariVanLabeledLookUpEdit[] lookups = new BrariVanLabeledLookUpEdit[] { userLookUp1, userLookUp2, userLookUp3,
                                                                                  userLookUp4, userLookUp5, userLookUp6 };

            for (int i = 0; i < udfLookupInfos.Length; i++)
            {
                lookups[i].DataSource = udfLookupInfos[i];
            }
        }

        /// <summary>
        /// Called at the start of Dispose, before the collections themselves are cleared, so the
        /// lookups no longer reference them. The fixed count of 6 matches the array length.
        /// </summary>
        private void UnbindUserLookups()
        {
            BrariVanLabeledLookUpEdit[] lookups = new BrariVanLabeledLookUpEdit[] { userLookUp1, userLookUp2, userLookUp3,
                                                                                  userLookUp4, userLookUp5, userLookUp6 };

            for (int i = 0; i < 6; i++)
                lookups[i].DataSource = null;
        }

        /// <summary>
        /// Retrieves the Control Lookup Info lists from the data store; Adds the UDV's current value (selected by the user)
        /// to the list if the list doesn't already contain it.
        /// </summary>
        private void RetrieveUserLookupInfos()
        {            
            // For each slot, a new info is built holding the field's current value. A value that
            // is not a string becomes null through the as cast. That info is the probe passed to
            // EnsureUDFValueIsInList.
            UserLookup1Info userLookup1 = new UserLookup1Info();
            userLookup1.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][0].Value as string;                        
            // The result is either the cached collection or a copy of it, and it is cast back to
            // its concrete type with as.
            _userLookup1Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp1Infos, userLookup1) as UserLookup1InfoCollection;

            UserLookup2Info userLookup2 = new UserLookup2Info();
            userLookup2.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][1].Value as string;
            _userLookup2Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp2Infos, userLookup2) as UserLookup2InfoCollection;

            UserLookup3Info userLookup3 = new UserLookup3Info();
            userLookup3.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][2].Value as string;
            _userLookup3Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp3Infos, userLookup3) as UserLookup3InfoCollection;

            UserLookup4Info userLookup4 = new UserLookup4Info();
            userLookup4.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][3].Value as string;
            _userLookup4Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp4Infos, userLookup4) as UserLookup4InfoCollection;

            UserLookup5Info userLookup5 = new UserLookup5Info();
            userLookup5.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][4].Value as string;
            _userLookup5Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp5Infos, userLookup5) as UserLookup5InfoCollection;

            UserLookup6Info userLookup6 = new UserLookup6Info();
            userLookup6.Value = _workOrder.UserDefinedFields[UserDefinedFieldType.Lookup][5].Value as string;
            _userLookup6Infos = EnsureUDFValueIsInList(AdministrationAddIn.Instance.DataCache.UserLookUp6Infos, userLookup6) as UserLookup6InfoCollection;
        }

        /// <summary>
        /// Ensures that the BOM item is in the BOM Collection if the collection does not contain it.
        /// </summary>
        /// <param name="coll">The collection being referenced.</param>
        /// <param name="val">The object being checked.</param>
        /// <returns>BOM Collection since that is what is passed in from the calling method.</returns>
        private IBOMCollection EnsureUDFValueIsInList(IBOMCollection coll, object val)
        {
            // Contains uses the collection's own equality to test the probe info. When the value
            // is missing, the collection is cloned first, so the addition goes into a copy rather
            // than the shared cached list. For example, a cached list of A and B with a stored
            // value C is copied before C is handed to EnsureValueIsInList. The collection's null
            // representation is then passed to EnsureValueIsInList for whichever list is returned.
            if (!((IBindingList)coll).Contains(val))
                coll = ((IClonableCollection)coll).Clone(false) as IBOMCollection;

            EnsureValueIsInList((IList)coll, val);
            EnsureValueIsInList((IList)coll, coll.GetNullRepresentation(null));

            return coll;
        }

        /// <summary>
        /// Loads the technicians configured for the work orders area. It makes sure the currently
        /// assigned technician is in that list before the list becomes the lookup's data source, so
        /// the SelectedItem binding can show an assignee from outside that set.
        /// </summary>
        private void BindTechnicians()
        {
            this._techInfos = AdministrationAddIn.GetTechnicians(ShowTechniciansConfiguration.TechniciansArea.WorkOrders);
            this.EnsureValueIsInList(this._techInfos, this._workOrder.AssignedTechnician);
            techAssignedLookUp.DataSource = this._techInfos;
        }

        /// <summary>
        /// The type helper is initialized before the work order reaches the binding source, and its
        /// IsDoneBinding flag is raised only afterwards. This brackets the moment when the Type,
        /// SubType and Category bindings first receive their values.
        /// </summary>
        private void BindWorkOrder()
        {
            workOrderTypeHelperComponent.Init(false);
            workOrderBindingSource.DataSource = this._workOrder;
            workOrderTypeHelperComponent.IsDoneBinding = true;
        }

        /// <summary>
        /// The due date handler is hooked in both modes; the work order dispatcher is hooked only
        /// outside template mode. UnbindEvents repeats the same mode check, so the mode must not
        /// change between the two calls.
        /// </summary>
        private void BindEvents()
        {
            dueDateTimePicker.DateEdit.DateTimeChanged += new EventHandler(OnEstimatedCompletionDateTimeChange);

            if (!_workOrderTemplateMode)
                _workOrder.PropertyChanged += _workOrder_PropertyChanged;
        }

        private void UnbindEvents()
        {
            dueDateTimePicker.DateEdit.DateTimeChanged -= OnEstimatedCompletionDateTimeChange;

            if (!_workOrderTemplateMode)
                _workOrder.PropertyChanged -= _workOrder_PropertyChanged;
        }

        /// <summary>
        /// Changes the state of the data binding for the panel so that the validation state doesn't jump to a ValidationCompleted.
        /// </summary>
        public void BeforeTemplateApply()
        {
            // Lowers the helper's flag. In this panel only BindWorkOrder sets it back to true, so
            // whoever applies the template controls when it is raised again.
            workOrderTypeHelperComponent.IsDoneBinding = false;            
        }

        /// <summary>
        /// Sets the edit entity commands for the lookup controls.
        /// </summary>
        private void SetEditEntityCommands()
        {
            // The three classification lookups share the OpenWorkOrderType command. Each command
            // is fetched by name from a module's command table and then cast, so a command
            // registered under that name with a different type throws InvalidCastException here.
            typeLookUp.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrderType"];
            subtypeLookUp.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrderType"];
            categoryLookUp.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrderType"];
            // The technician and user lookup commands are cast first to their concrete command
            // type and then to the shared base type; both casts must succeed.
            techAssignedLookUp.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenTechnicianCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenTechnician"];
            userLookUp1.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup1Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup1"];
            userLookUp2.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup2Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup2"];
            userLookUp3.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup3Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup3"];
            userLookUp4.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup4Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup4"];
            userLookUp5.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup5Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup5"];
            userLookUp6.EditEntityCommand = (OpenLookupTableEntityCommand)(OpenUserLookup6Command)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenUserLookup6"];
        }

        /// <summary>
        /// Sets the add on the fly properties for the lookup controls.
        /// </summary>
        private void SetLookUpAddOnTheFlyProperties()
        {
            // Each lookup gets the securable operation that controls adding entries on the fly,
            // along with the command that creates them. The three classification lookups share the
            // work order type operation and the NewWorkOrderType command.
            typeLookUp.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            typeLookUp.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderType"];
            subtypeLookUp.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            subtypeLookUp.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderType"];
            categoryLookUp.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType;
            categoryLookUp.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderType"];
            techAssignedLookUp.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
            techAssignedLookUp.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewTechnician"];

            // The six custom lookups are paired by index with NewUserLookup1 to NewUserLookup6,
            // and all of them share one securable operation.
            BrariVanLabeledLookUpEdit[] lookups = new BrariVanLabeledLookUpEdit[] { userLookUp1, userLookUp2, userLookUp3,
                                                                                  userLookUp4, userLookUp5, userLookUp6 };
            string[] newUserLookupCommands = new string[] { "NewUserLookup1", "NewUserLookup2", "NewUserLookup3", 
                                                            "NewUserLookup4", "NewUserLookup5", "NewUserLookup6" };
            for (int i = 0; i < lookups.Length; i++)
            {
                lookups[i].AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUserLookup;
                lookups[i].CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[newUserLookupCommands[i]];
            }
        }

        /// <summary>
        /// Dispatches work order property changes to the matching handlers.
        /// </summary>
        private void _workOrder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names are matched as exact strings, so a renamed work order property would
            // stop reaching its handler without any error. Properties not listed here are ignored.
            switch (e.PropertyName)
            {
                case "Type":
                    OnTypeChanged();
                    break;
                case "SubType":
                    OnSubtypeChanged();
                    break;
                case "Category":
                    OnCategoryChanged();
                    break;
                case "AssignedTechnician":
                    OnTechnicianAssignedChanged();
                    break;
                case "PolicyId":
                    OnPolicyChanged();
                    break;
                case "SkillRoutingTechnician":
                    OnSkillRoutingTechnicianChanged();
                    break;
            }
        }

        private void OnSkillRoutingTechnicianChanged()
        {
            // Need to ensure that the Skill Routing Technician, if any, is present in the
            // LookUpEdit list and validate accordingly
            if (!_workOrderTemplateMode)
            {
                // Adds the technician to whatever list the technician lookup is bound to, which is
                // _techInfos after BindTechnicians.
                EnsureValueIsInList((IList)techAssignedLookUp.DataSource, _workOrder.SkillRoutingTechnician);
                // Revalidating lets the registered technician validator re-evaluate the new skill
                // routing state.
                ValidateTechnician();
            }
        }
        /// <summary>
        /// Any change of PolicyId simply reloads the displayed policy name.
        /// </summary>
        private void OnPolicyChanged()
        {
            LoadPolicy();
        }

        /// <summary>
        /// Shows the policy name, followed by the SLA identifier in parentheses when the policy has
        /// an SLA. For example, policy "Standard" with SLA "Gold" displays "Standard (Gold)". A
        /// null PolicyId, a failed lookup or a null result all leave the text empty.
        /// </summary>
        private void LoadPolicy()
        {
            if (_workOrder.PolicyId != null)
            {
                WorkOrderLifecyclePolicy policyInfo = null;
                // Any exception from connecting or fetching is caught here, so a load failure
                // shows up only as an empty name.
                try
                {
                    // The session lives just for this single fetch and is disposed by the using
                    // block.
                    using (DBSession dbSession = ParentDBSession.Connect())
                    {
                        policyInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderLifecyclePolicy(dbSession, _workOrder.PolicyId);
                    }
                }
                catch
                {
                    // The policy could not be loaded; the name is cleared below.
                }

                if (policyInfo != null)
                {
                    slaNameTextBox.Text = policyInfo.ServiceLevelAgreement == null
                                      ? policyInfo.Name
                                      : String.Format("{0} ({1})",
                                                      policyInfo.Name,
                                                      policyInfo.ServiceLevelAgreement.IdentifierName);
                }
                else
                {
                    slaNameTextBox.Text = String.Empty;
                }
            }
            else
            {
                slaNameTextBox.Text = String.Empty;
            }
        }

        /// <summary>
        /// The service reacts to the new technician first, inside its own session. Then the new
        /// technician is added to the lookup list if missing, and the lookup is revalidated; that
        /// work touches only the user interface.
        /// </summary>
        private void OnTechnicianAssignedChanged()
        {
            if (!_workOrderTemplateMode)
            {
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.HandleAssignedTechnicianChanged(dbSession, this._workOrder);
                }
                EnsureValueIsInList((IList)techAssignedLookUp.DataSource, _workOrder.AssignedTechnician);
                ValidateTechnician();
            }
        }

        /// <summary>
        /// The service is called only outside template mode, and only for a work order that
        /// HelpDeskCommon.IsWorkOrderLocked reports as locked. Unlocked work orders change category
        /// with no service call.
        /// </summary>
        private void OnCategoryChanged()
        {
            if (!_workOrderTemplateMode)
            {
                if (HelpDeskCommon.IsWorkOrderLocked(this._workOrder))
                {
                    using (DBSession dbSession = ParentDBSession.Connect())
                    {
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.HandleCategoryChanged(dbSession, this._workOrder);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same locked-only service call as the category handler. Then, in both modes,
        /// the category lookup's metadata is reapplied using the id returned by GetMetadataId.
        /// </summary>
        private void OnSubtypeChanged()
        {
            if (!_workOrderTemplateMode)
            {
                if (HelpDeskCommon.IsWorkOrderLocked(this._workOrder))
                {
                    using (DBSession dbSession = ParentDBSession.Connect())
                    {
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.HandleSubTypeChanged(dbSession, this._workOrder);
                    }
                }
            }
            ParentBrariVanForm.ApplyMetadata(categoryLookUp, GetMetadataId(categoryLookUp));
        }

        /// <summary>
        /// After the locked-only service call, a type change reapplies metadata for both lower
        /// levels, subtype and category, in both modes. It reads the ids through the MetadataIds
        /// indexer with a true flag, unlike the subtype handler.
        /// </summary>
        private void OnTypeChanged()
        {
            if (!_workOrderTemplateMode)
            {
                if (HelpDeskCommon.IsWorkOrderLocked(this._workOrder))
                {
                    using (DBSession dbSession = ParentDBSession.Connect())
                    {
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.HandleTypeChanged(dbSession, this._workOrder);
                    }
                }
            }
            ParentBrariVanForm.ApplyMetadata(this.MetadataIds[subtypeLookUp], true);
            ParentBrariVanForm.ApplyMetadata(this.MetadataIds[categoryLookUp], true);
        }

        /// <summary>
        /// Validates the Expected Completion Date/Time field when saving.
        /// </summary>
        private void OnEstimatedCompletionDateTimeChange(object sender, EventArgs e)
        {
            // Ignores changes until BindPanelToData has finished, and ignores them for unlocked
            // work orders. Only a due date change on a locked work order reaches the service.
            if (!this._isDoneBinding || !HelpDeskCommon.IsWorkOrderLocked(this._workOrder))
                return;

            using (DBSession dbSession = ParentDBSession.Connect())
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Service.HandleExpectedCompletionDateChanged(dbSession, this._workOrder);
            }
        }

        #endregion

        #region IDisposable Members

        #region Dispose Method

        /// <summary>
        /// Unhooks events and custom lookups before anything else. Each cached list is then cleared
        /// and dropped, bindings and data sources are removed, the type helper is disposed, and the
        /// work order reference is cleared before the base Dispose. Because the method is declared
        /// with new, it runs only when called through a ManageWorkOrderPanel reference; calls
        /// through a base type go to the base method.
        /// </summary>
        public new void Dispose()
        {
            this.UnbindEvents();
            this.UnbindUserLookups();

            // The null checks cover lists that were never loaded; for example, the technician list
            // is not loaded in template mode.
            if (_techInfos != null)
            {
                this._techInfos.Clear();
                this._techInfos = null;
            }

            if (_userLookup1Infos != null)
            {
                this._userLookup1Infos.Clear();
                this._userLookup1Infos = null;
            }

            if (_userLookup2Infos != null)
            {
                this._userLookup2Infos.Clear();
                this._userLookup2Infos = null;
            }

            if (_userLookup3Infos != null)
            {
                this._userLookup3Infos.Clear();
                this._userLookup3Infos = null;
            }

            if (_userLookup4Infos != null)
            {
                this._userLookup4Infos.Clear();
                this._userLookup4Infos = null;
            }

            if (_userLookup5Infos != null)
            {
                this._userLookup5Infos.Clear();
                this._userLookup5Infos = null;
            }

            if (_userLookup6Infos != null)
            {
                this._userLookup6Infos.Clear();
                this._userLookup6Infos = null;
            }

            // Bindings are removed control by control. slaNameTextBox is not listed because it has
            // no binding; LoadPolicy sets its text directly.
            this.typeLookUp.DataBindings.Clear();
            this.subtypeLookUp.DataBindings.Clear();
            this.categoryLookUp.DataBindings.Clear();
            this.completedDateTimePicker.DataBindings.Clear();
            this.techAssignedLookUp.DataBindings.Clear();
            this.dueDateTimePicker.DataBindings.Clear();
            this.slaDueDateTextBox.DataBindings.Clear();
            
            this.userLookUp1.DataBindings.Clear();
            this.userLookUp2.DataBindings.Clear();
            this.userLookUp3.DataBindings.Clear();
            this.userLookUp4.DataBindings.Clear();
            this.userLookUp5.DataBindings.Clear();
            this.userLookUp6.DataBindings.Clear();
            this.udfTextBox1.DataBindings.Clear();
            this.udfTextBox2.DataBindings.Clear();
            this.udfDateTimePicker1.DataBindings.Clear();
            this.udfDateTimePicker2.DataBindings.Clear();
            this.skillRoutingPolicyNameTextBox.DataBindings.Clear();
            this.skillRoutingTechnicianTextBox.DataBindings.Clear();

            // The data sources are released only after the bindings that read them are gone.
            this.techAssignedLookUp.DataSource = null;
            this.workOrderBindingSource.DataSource = null;

            // The helper is disposed and nulled here, so nothing may use
            // workOrderTypeHelperComponent after this Dispose.
            this.workOrderTypeHelperComponent.Dispose();
            this.workOrderTypeHelperComponent = null;

            this.bindingSourceLookup1.DataSource = null;
            this.bindingSourceLookup2.DataSource = null;
            this.bindingSourceLookup3.DataSource = null;
            this.bindingSourceLookup4.DataSource = null;
            this.bindingSourceLookup5.DataSource = null;
            this.bindingSourceLookup6.DataSource = null;
            this.bindingSourceText1.DataSource = null;
            this.bindingSourceText2.DataSource = null;
            this.bindingSourceDate1.DataSource = null;
            this.bindingSourceDate2.DataSource = null;

            // Cleared last, after everything that reads it has been unhooked.
            this._workOrder = null;
            
            base.Dispose();
        }
#endregion

        /// <summary>
        /// The button is enabled only when the validator found that skill routing cannot
        /// auto-apply. Any AssignedTechnician change this causes reaches
        /// OnTechnicianAssignedChanged through the dispatcher.
        /// </summary>
        private void applySkillRoutingButton_Click(object sender, EventArgs e)
        {
            _workOrder.ApplySkillRoutingTechnician();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal (disposing is true) releases the components container; the
            // finalizer path goes straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf63 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf64 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf65 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf66 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf67 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf68 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf69 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf70 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf71 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf72 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf73 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf74 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf75 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf76 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf77 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf78 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf79 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf80 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf81 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf82 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf83 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf84 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf85 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf86 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.categoryGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.techAssignedLookUp = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.workOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dueDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.completedDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.typeLookUp = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.subtypeLookUp = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.categoryLookUp = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.slaGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.slaTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.skillRoutingPolicyNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.slaNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.slaDueDateTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.skillRoutingTechnicianTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.applySkillRoutingButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.udfGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.udfDateTimePicker1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.bindingSourceDate1 = new System.Windows.Forms.BindingSource(this.components);
            this.udfDateTimePicker2 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.bindingSourceDate2 = new System.Windows.Forms.BindingSource(this.components);
            this.udfTextBox1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.bindingSourceText1 = new System.Windows.Forms.BindingSource(this.components);
            this.udfTextBox2 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.bindingSourceText2 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup1 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp2 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup2 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp3 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup3 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp4 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup4 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp5 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup5 = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUp6 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
            this.bindingSourceLookup6 = new System.Windows.Forms.BindingSource(this.components);
            this.policyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.workOrderTypeHelperComponent = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderTypeLookUpHelperComponent(this.components);
            this.categoryGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).BeginInit();
            this.slaGroupBox.SuspendLayout();
            this.slaTableLayout.SuspendLayout();
            this.udfGroupBox.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceText1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceText2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // categoryGroupBox
            // 
            this.categoryGroupBox.AutoSize = true;
            this.categoryGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.categoryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryGroupBox.Location = new System.Drawing.Point(0, 0);
            this.categoryGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.categoryGroupBox.Name = "categoryGroupBox";
            this.categoryGroupBox.Padding = new System.Windows.Forms.Padding(10, 5, 5, 10);
            this.categoryGroupBox.Size = new System.Drawing.Size(424, 143);
            this.categoryGroupBox.TabIndex = 0;
            this.categoryGroupBox.TabStop = false;
            this.categoryGroupBox.Text = "Classification";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.techAssignedLookUp, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.dueDateTimePicker, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.completedDateTimePicker, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.typeLookUp, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.subtypeLookUp, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.categoryLookUp, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 18);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(409, 115);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // techAssignedLookUp
            // 
            this.techAssignedLookUp.Caption = "Assigned Technician:";
            this.techAssignedLookUp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "AssignedTechnician", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.techAssignedLookUp.DataSource = null;
            this.techAssignedLookUp.DisplayMember = "Name";
            this.techAssignedLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.techAssignedLookUp.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.techAssignedLookUp.FormKey = null;
            this.techAssignedLookUp.HasPaddingForErrorIcon = true;
            this.techAssignedLookUp.Location = new System.Drawing.Point(209, 0);
            this.techAssignedLookUp.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.techAssignedLookUp.MaximumSize = new System.Drawing.Size(1000, 35);
            this.techAssignedLookUp.MinimumSize = new System.Drawing.Size(35, 35);
            this.techAssignedLookUp.Name = "techAssignedLookUp";
            this.techAssignedLookUp.Size = new System.Drawing.Size(200, 35);
            this.techAssignedLookUp.TabIndex = 3;
            this.techAssignedLookUp.ValueMember = "Name";
            // 
            // workOrderBindingSource
            // 
            this.workOrderBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.WorkOrder);
            // 
            // dueDateTimePicker
            // 
            this.dueDateTimePicker.Caption = "Expected Completed Date:";
            this.dueDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.workOrderBindingSource, "ExpectedCompletionDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dueDateTimePicker.DateTime = new System.DateTime(((long)(0)));
            this.dueDateTimePicker.DisplayFormatString = "g";
            this.dueDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dueDateTimePicker.EditFormatString = "g";
            this.dueDateTimePicker.EditMask = "d";
            this.dueDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.dueDateTimePicker.FormKey = null;
            this.dueDateTimePicker.HasPaddingForErrorIcon = true;
            this.dueDateTimePicker.Location = new System.Drawing.Point(209, 40);
            this.dueDateTimePicker.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.dueDateTimePicker.Name = "dueDateTimePicker";
            this.dueDateTimePicker.Size = new System.Drawing.Size(200, 35);
            this.dueDateTimePicker.TabIndex = 4;
            this.dueDateTimePicker.Text = "1/1/0001 12:00 AM";
            // 
            // completedDateTimePicker
            // 
            this.completedDateTimePicker.Caption = "Date Completed:";
            this.completedDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.workOrderBindingSource, "EnteredCompletionDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.completedDateTimePicker.DateTime = new System.DateTime(((long)(0)));
            this.completedDateTimePicker.DisplayFormatString = "g";
            this.completedDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.completedDateTimePicker.EditFormatString = "g";
            this.completedDateTimePicker.EditMask = "d";
            this.completedDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.completedDateTimePicker.FormKey = null;
            this.completedDateTimePicker.HasPaddingForErrorIcon = true;
            this.completedDateTimePicker.Location = new System.Drawing.Point(209, 80);
            this.completedDateTimePicker.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.completedDateTimePicker.Name = "completedDateTimePicker";
            this.completedDateTimePicker.Size = new System.Drawing.Size(200, 35);
            this.completedDateTimePicker.TabIndex = 5;
            this.completedDateTimePicker.Text = "1/1/0001 12:00 AM";
            // 
            // typeLookUp
            // 
            this.typeLookUp.Caption = "Type:";
            this.typeLookUp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.typeLookUp.DataSource = null;
            this.typeLookUp.DisplayMember = "Name";
            this.typeLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeLookUp.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.typeLookUp.FormKey = null;
            this.typeLookUp.HasPaddingForErrorIcon = true;
            this.typeLookUp.Location = new System.Drawing.Point(0, 0);
            this.typeLookUp.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.typeLookUp.MaximumSize = new System.Drawing.Size(1000, 35);
            this.typeLookUp.MinimumSize = new System.Drawing.Size(35, 35);
            this.typeLookUp.Name = "typeLookUp";
            this.typeLookUp.Size = new System.Drawing.Size(199, 35);
            this.typeLookUp.TabIndex = 0;
            this.typeLookUp.UpdateCollection = false;
            this.typeLookUp.ValueMember = "Name";
            // 
            // subtypeLookUp
            // 
            this.subtypeLookUp.Caption = "Subtype:";
            this.subtypeLookUp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "SubType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.subtypeLookUp.DataSource = null;
            this.subtypeLookUp.DisplayMember = "Name";
            this.subtypeLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subtypeLookUp.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.subtypeLookUp.FormKey = null;
            this.subtypeLookUp.HasPaddingForErrorIcon = true;
            this.subtypeLookUp.Location = new System.Drawing.Point(0, 40);
            this.subtypeLookUp.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.subtypeLookUp.MaximumSize = new System.Drawing.Size(1000, 35);
            this.subtypeLookUp.MinimumSize = new System.Drawing.Size(35, 35);
            this.subtypeLookUp.Name = "subtypeLookUp";
            this.subtypeLookUp.Size = new System.Drawing.Size(199, 35);
            this.subtypeLookUp.TabIndex = 1;
            this.subtypeLookUp.UpdateCollection = false;
            this.subtypeLookUp.ValueMember = "Name";
            // 
            // categoryLookUp
            // 
            this.categoryLookUp.Caption = "Category:";
            this.categoryLookUp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.categoryLookUp.DataSource = null;
            this.categoryLookUp.DisplayMember = "Name";
            this.categoryLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryLookUp.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.categoryLookUp.FormKey = null;
            this.categoryLookUp.HasPaddingForErrorIcon = true;
            this.categoryLookUp.Location = new System.Drawing.Point(0, 80);
            this.categoryLookUp.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.categoryLookUp.MaximumSize = new System.Drawing.Size(1000, 35);
            this.categoryLookUp.MinimumSize = new System.Drawing.Size(35, 35);
            this.categoryLookUp.Name = "categoryLookUp";
            this.categoryLookUp.Size = new System.Drawing.Size(199, 35);
            this.categoryLookUp.TabIndex = 2;
            this.categoryLookUp.UpdateCollection = false;
            this.categoryLookUp.ValueMember = "Name";
            // 
            // slaGroupBox
            // 
            this.slaGroupBox.AutoSize = true;
            this.slaGroupBox.Controls.Add(this.slaTableLayout);
            this.slaGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.slaGroupBox.Location = new System.Drawing.Point(0, 376);
            this.slaGroupBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.slaGroupBox.Name = "slaGroupBox";
            this.slaGroupBox.Padding = new System.Windows.Forms.Padding(10, 5, 5, 10);
            this.slaGroupBox.Size = new System.Drawing.Size(424, 105);
            this.slaGroupBox.TabIndex = 2;
            this.slaGroupBox.TabStop = false;
            this.slaGroupBox.Text = "Applicable Policies";
            // 
            // slaTableLayout
            // 
            this.slaTableLayout.AutoSize = true;
            this.slaTableLayout.ColumnCount = 3;
            this.slaTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.slaTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.slaTableLayout.Controls.Add(this.skillRoutingPolicyNameTextBox, 0, 0);
            this.slaTableLayout.Controls.Add(this.slaNameTextBox, 0, 1);
            this.slaTableLayout.Controls.Add(this.slaDueDateTextBox, 1, 1);
            this.slaTableLayout.Controls.Add(this.skillRoutingTechnicianTextBox, 1, 0);
            this.slaTableLayout.Controls.Add(this.applySkillRoutingButton, 2, 0);
            this.slaTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaTableLayout.Location = new System.Drawing.Point(10, 18);
            this.slaTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.slaTableLayout.Name = "slaTableLayout";
            this.slaTableLayout.RowCount = 2;
            this.slaTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.slaTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.slaTableLayout.Size = new System.Drawing.Size(409, 77);
            this.slaTableLayout.TabIndex = 0;
            // 
            // skillRoutingPolicyNameTextBox
            // 
            this.skillRoutingPolicyNameTextBox.Caption = "Skill Routing:";
            this.skillRoutingPolicyNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "SkillRoutingPolicyName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.skillRoutingPolicyNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skillRoutingPolicyNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.skillRoutingPolicyNameTextBox.FormKey = null;
            this.skillRoutingPolicyNameTextBox.HasPaddingForErrorIcon = true;
            this.skillRoutingPolicyNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.skillRoutingPolicyNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.skillRoutingPolicyNameTextBox.Name = "skillRoutingPolicyNameTextBox";
            this.skillRoutingPolicyNameTextBox.ReadOnly = true;
            this.skillRoutingPolicyNameTextBox.Size = new System.Drawing.Size(164, 36);
            this.skillRoutingPolicyNameTextBox.TabIndex = 0;
            this.skillRoutingPolicyNameTextBox.TabStop = false;
            // 
            // slaNameTextBox
            // 
            this.slaNameTextBox.Caption = "SLA (Notification/Escalation)";
            this.slaNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.slaNameTextBox.FormKey = null;
            this.slaNameTextBox.HasPaddingForErrorIcon = true;
            this.slaNameTextBox.Location = new System.Drawing.Point(0, 41);
            this.slaNameTextBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.slaNameTextBox.Name = "slaNameTextBox";
            this.slaNameTextBox.ReadOnly = true;
            this.slaNameTextBox.Size = new System.Drawing.Size(164, 36);
            this.slaNameTextBox.TabIndex = 3;
            this.slaNameTextBox.TabStop = false;
            // 
            // slaDueDateTextBox
            // 
            this.slaDueDateTextBox.Caption = "Designated Due Date:";
            this.slaDueDateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "PolicyDueDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.slaDueDateTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaDueDateTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.slaDueDateTextBox.FormKey = null;
            this.slaDueDateTextBox.HasPaddingForErrorIcon = true;
            this.slaDueDateTextBox.Location = new System.Drawing.Point(164, 41);
            this.slaDueDateTextBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.slaDueDateTextBox.Name = "slaDueDateTextBox";
            this.slaDueDateTextBox.ReadOnly = true;
            this.slaDueDateTextBox.Size = new System.Drawing.Size(164, 36);
            this.slaDueDateTextBox.TabIndex = 4;
            this.slaDueDateTextBox.TabStop = false;
            // 
            // skillRoutingTechnicianTextBox
            // 
            this.skillRoutingTechnicianTextBox.Caption = "Designated Technician:";
            this.skillRoutingTechnicianTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "SkillRoutingTechnician", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.skillRoutingTechnicianTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skillRoutingTechnicianTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.skillRoutingTechnicianTextBox.FormKey = null;
            this.skillRoutingTechnicianTextBox.HasPaddingForErrorIcon = true;
            this.skillRoutingTechnicianTextBox.Location = new System.Drawing.Point(164, 0);
            this.skillRoutingTechnicianTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.skillRoutingTechnicianTextBox.Name = "skillRoutingTechnicianTextBox";
            this.skillRoutingTechnicianTextBox.ReadOnly = true;
            this.skillRoutingTechnicianTextBox.Size = new System.Drawing.Size(164, 36);
            this.skillRoutingTechnicianTextBox.TabIndex = 1;
            this.skillRoutingTechnicianTextBox.TabStop = false;
            // 
            // applySkillRoutingButton
            // 
            this.applySkillRoutingButton.Enabled = false;
            this.applySkillRoutingButton.Location = new System.Drawing.Point(328, 13);
            this.applySkillRoutingButton.Margin = new System.Windows.Forms.Padding(0, 13, 5, 0);
            this.applySkillRoutingButton.Name = "applySkillRoutingButton";
            this.applySkillRoutingButton.Size = new System.Drawing.Size(75, 23);
            this.applySkillRoutingButton.TabIndex = 2;
            this.applySkillRoutingButton.Text = "Apply";
            this.applySkillRoutingButton.UseVisualStyleBackColor = true;
            this.applySkillRoutingButton.Click += new System.EventHandler(this.applySkillRoutingButton_Click);
            // 
            // udfGroupBox
            // 
            this.udfGroupBox.AutoSize = true;
            this.udfGroupBox.Controls.Add(this.tableLayoutPanel5);
            this.udfGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udfGroupBox.Location = new System.Drawing.Point(0, 148);
            this.udfGroupBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.udfGroupBox.Name = "udfGroupBox";
            this.udfGroupBox.Padding = new System.Windows.Forms.Padding(10, 5, 5, 10);
            this.udfGroupBox.Size = new System.Drawing.Size(424, 223);
            this.udfGroupBox.TabIndex = 1;
            this.udfGroupBox.TabStop = false;
            this.udfGroupBox.Text = "Custom Fields";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.udfDateTimePicker1, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.udfDateTimePicker2, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.udfTextBox1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.udfTextBox2, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp4, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp5, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.userLookUp6, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(10, 18);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(409, 195);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // udfDateTimePicker1
            // 
            this.udfDateTimePicker1.Caption = "Date 1:";
            this.udfDateTimePicker1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceDate1, "Value", true));
            this.udfDateTimePicker1.DateTime = new System.DateTime(((long)(0)));
            this.udfDateTimePicker1.DisplayFormatString = "g";
            this.udfDateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udfDateTimePicker1.EditFormatString = "g";
            this.udfDateTimePicker1.EditMask = "d";
            this.udfDateTimePicker1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.udfDateTimePicker1.FormKey = null;
            this.udfDateTimePicker1.HasPaddingForErrorIcon = true;
            this.udfDateTimePicker1.Location = new System.Drawing.Point(0, 160);
            this.udfDateTimePicker1.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.udfDateTimePicker1.Name = "udfDateTimePicker1";
            this.udfDateTimePicker1.Size = new System.Drawing.Size(199, 35);
            this.udfDateTimePicker1.TabIndex = 8;
            this.udfDateTimePicker1.Text = "1/1/0001 12:00 AM";
            // 
            // bindingSourceDate1
            // 
            this.bindingSourceDate1.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // udfDateTimePicker2
            // 
            this.udfDateTimePicker2.Caption = "Date 2:";
            this.udfDateTimePicker2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceDate2, "Value", true));
            this.udfDateTimePicker2.DateTime = new System.DateTime(((long)(0)));
            this.udfDateTimePicker2.DisplayFormatString = "g";
            this.udfDateTimePicker2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udfDateTimePicker2.EditFormatString = "g";
            this.udfDateTimePicker2.EditMask = "d";
            this.udfDateTimePicker2.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.udfDateTimePicker2.FormKey = null;
            this.udfDateTimePicker2.HasPaddingForErrorIcon = true;
            this.udfDateTimePicker2.Location = new System.Drawing.Point(209, 160);
            this.udfDateTimePicker2.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.udfDateTimePicker2.Name = "udfDateTimePicker2";
            this.udfDateTimePicker2.Size = new System.Drawing.Size(200, 35);
            this.udfDateTimePicker2.TabIndex = 9;
            this.udfDateTimePicker2.Text = "1/1/0001 12:00 AM";
            // 
            // bindingSourceDate2
            // 
            this.bindingSourceDate2.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // udfTextBox1
            // 
            this.udfTextBox1.Caption = "Text 1:";
            this.udfTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceText1, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udfTextBox1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.udfTextBox1.FormKey = null;
            this.udfTextBox1.HasPaddingForErrorIcon = true;
            this.udfTextBox1.Location = new System.Drawing.Point(0, 120);
            this.udfTextBox1.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.udfTextBox1.Name = "udfTextBox1";
            this.udfTextBox1.Size = new System.Drawing.Size(199, 35);
            this.udfTextBox1.TabIndex = 6;
            // 
            // bindingSourceText1
            // 
            this.bindingSourceText1.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // udfTextBox2
            // 
            this.udfTextBox2.Caption = "Text 2:";
            this.udfTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceText2, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.udfTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.udfTextBox2.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.udfTextBox2.FormKey = null;
            this.udfTextBox2.HasPaddingForErrorIcon = true;
            this.udfTextBox2.Location = new System.Drawing.Point(209, 120);
            this.udfTextBox2.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.udfTextBox2.Name = "udfTextBox2";
            this.udfTextBox2.Size = new System.Drawing.Size(200, 35);
            this.udfTextBox2.TabIndex = 7;
            // 
            // bindingSourceText2
            // 
            this.bindingSourceText2.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp1
            // 
            this.userLookUp1.Caption = "Lookup 1:";
            this.userLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup1, "Value", true));
            this.userLookUp1.DataSource = null;
            this.userLookUp1.DisplayMember = "Value";
            this.userLookUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp1.FormKey = null;
            this.userLookUp1.HasPaddingForErrorIcon = true;
            this.userLookUp1.Location = new System.Drawing.Point(0, 0);
            this.userLookUp1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.userLookUp1.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp1.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp1.Name = "userLookUp1";
            this.userLookUp1.Size = new System.Drawing.Size(199, 35);
            this.userLookUp1.TabIndex = 0;
            this.userLookUp1.ValueMember = "Value";
            // 
            // bindingSourceLookup1
            // 
            this.bindingSourceLookup1.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp2
            // 
            this.userLookUp2.Caption = "Lookup 2:";
            this.userLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup2, "Value", true));
            this.userLookUp2.DataSource = null;
            this.userLookUp2.DisplayMember = "Value";
            this.userLookUp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp2.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp2.FormKey = null;
            this.userLookUp2.HasPaddingForErrorIcon = true;
            this.userLookUp2.Location = new System.Drawing.Point(209, 0);
            this.userLookUp2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.userLookUp2.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp2.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp2.Name = "userLookUp2";
            this.userLookUp2.Size = new System.Drawing.Size(200, 35);
            this.userLookUp2.TabIndex = 1;
            this.userLookUp2.ValueMember = "Value";
            // 
            // bindingSourceLookup2
            // 
            this.bindingSourceLookup2.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp3
            // 
            this.userLookUp3.Caption = "Lookup 3:";
            this.userLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup3, "Value", true));
            this.userLookUp3.DataSource = null;
            this.userLookUp3.DisplayMember = "Value";
            this.userLookUp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp3.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp3.FormKey = null;
            this.userLookUp3.HasPaddingForErrorIcon = true;
            this.userLookUp3.Location = new System.Drawing.Point(0, 40);
            this.userLookUp3.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.userLookUp3.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp3.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp3.Name = "userLookUp3";
            this.userLookUp3.Size = new System.Drawing.Size(199, 35);
            this.userLookUp3.TabIndex = 2;
            this.userLookUp3.ValueMember = "Value";
            // 
            // bindingSourceLookup3
            // 
            this.bindingSourceLookup3.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp4
            // 
            this.userLookUp4.Caption = "Lookup 4:";
            this.userLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup4, "Value", true));
            this.userLookUp4.DataSource = null;
            this.userLookUp4.DisplayMember = "Value";
            this.userLookUp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp4.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp4.FormKey = null;
            this.userLookUp4.HasPaddingForErrorIcon = true;
            this.userLookUp4.Location = new System.Drawing.Point(209, 40);
            this.userLookUp4.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.userLookUp4.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp4.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp4.Name = "userLookUp4";
            this.userLookUp4.Size = new System.Drawing.Size(200, 35);
            this.userLookUp4.TabIndex = 3;
            this.userLookUp4.ValueMember = "Value";
            // 
            // bindingSourceLookup4
            // 
            this.bindingSourceLookup4.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp5
            // 
            this.userLookUp5.Caption = "Lookup 5:";
            this.userLookUp5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup5, "Value", true));
            this.userLookUp5.DataSource = null;
            this.userLookUp5.DisplayMember = "Value";
            this.userLookUp5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp5.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp5.FormKey = null;
            this.userLookUp5.HasPaddingForErrorIcon = true;
            this.userLookUp5.Location = new System.Drawing.Point(0, 80);
            this.userLookUp5.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.userLookUp5.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp5.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp5.Name = "userLookUp5";
            this.userLookUp5.Size = new System.Drawing.Size(199, 35);
            this.userLookUp5.TabIndex = 4;
            this.userLookUp5.ValueMember = "Value";
            // 
            // bindingSourceLookup5
            // 
            this.bindingSourceLookup5.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userLookUp6
            // 
            this.userLookUp6.Caption = "Lookup 6:";
            this.userLookUp6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceLookup6, "Value", true));
            this.userLookUp6.DataSource = null;
            this.userLookUp6.DisplayMember = "Value";
            this.userLookUp6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userLookUp6.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userLookUp6.FormKey = null;
            this.userLookUp6.HasPaddingForErrorIcon = true;
            this.userLookUp6.Location = new System.Drawing.Point(209, 80);
            this.userLookUp6.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.userLookUp6.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userLookUp6.MinimumSize = new System.Drawing.Size(35, 35);
            this.userLookUp6.Name = "userLookUp6";
            this.userLookUp6.Size = new System.Drawing.Size(200, 35);
            this.userLookUp6.TabIndex = 5;
            this.userLookUp6.ValueMember = "Value";
            // 
            // bindingSourceLookup6
            // 
            this.bindingSourceLookup6.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // policyBindingSource
            // 
            this.policyBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.Policy);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.categoryGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.slaGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.udfGroupBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(424, 503);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // workOrderTypeHelperComponent
            // 
            this.workOrderTypeHelperComponent.CategoryLookUp = this.categoryLookUp;
            this.workOrderTypeHelperComponent.IsDoneBinding = true;
            this.workOrderTypeHelperComponent.SubTypeLookUp = this.subtypeLookUp;
            this.workOrderTypeHelperComponent.TypeLookUp = this.typeLookUp;
            // 
            // ManageWorkOrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 503);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf63.ComponentName = "categoryGroupBox";
            metadataLeaf63.Id = 1246;
            metadataLeaf63.ThisComponent = this.categoryGroupBox;
            metadataLeaf64.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf64.Id = 1251;
            metadataLeaf64.ThisComponent = this.techAssignedLookUp;
            metadataLeaf65.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf65.Id = 1252;
            metadataLeaf65.ThisComponent = this.dueDateTimePicker;
            metadataLeaf66.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf66.Id = 1225;
            metadataLeaf66.ThisComponent = this.completedDateTimePicker;
            metadataLeaf67.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf67.Id = 1247;
            metadataLeaf67.ThisComponent = this.typeLookUp;
            metadataLeaf68.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf68.Id = 1248;
            metadataLeaf68.ThisComponent = this.subtypeLookUp;
            metadataLeaf69.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf69.Id = 1249;
            metadataLeaf69.ThisComponent = this.categoryLookUp;
            metadataLeaf70.ComponentName = "slaGroupBox";
            metadataLeaf70.Id = 1253;
            metadataLeaf70.ThisComponent = this.slaGroupBox;
            metadataLeaf71.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf71.Id = 7361;
            metadataLeaf71.ThisComponent = this.skillRoutingPolicyNameTextBox;
            metadataLeaf72.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf72.Id = 1254;
            metadataLeaf72.ThisComponent = this.slaNameTextBox;
            metadataLeaf73.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf73.Id = 1255;
            metadataLeaf73.ThisComponent = this.slaDueDateTextBox;
            metadataLeaf74.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf74.Id = 7362;
            metadataLeaf74.ThisComponent = this.skillRoutingTechnicianTextBox;
            metadataLeaf75.ComponentName = "applySkillRoutingButton";
            metadataLeaf75.Id = 7374;
            metadataLeaf75.ThisComponent = this.applySkillRoutingButton;
            metadataLeaf76.ComponentName = "udfGroupBox";
            metadataLeaf76.Id = 1256;
            metadataLeaf76.ThisComponent = this.udfGroupBox;
            metadataLeaf77.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf77.Id = 1265;
            metadataLeaf77.ThisComponent = this.udfDateTimePicker1;
            metadataLeaf78.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf78.Id = 1266;
            metadataLeaf78.ThisComponent = this.udfDateTimePicker2;
            metadataLeaf79.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf79.Id = 1263;
            metadataLeaf79.ThisComponent = this.udfTextBox1;
            metadataLeaf80.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf80.Id = 1264;
            metadataLeaf80.ThisComponent = this.udfTextBox2;
            metadataLeaf81.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf81.Id = 1257;
            metadataLeaf81.ThisComponent = this.userLookUp1;
            metadataLeaf82.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf82.Id = 1258;
            metadataLeaf82.ThisComponent = this.userLookUp2;
            metadataLeaf83.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf83.Id = 1259;
            metadataLeaf83.ThisComponent = this.userLookUp3;
            metadataLeaf84.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf84.Id = 1260;
            metadataLeaf84.ThisComponent = this.userLookUp4;
            metadataLeaf85.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf85.Id = 1261;
            metadataLeaf85.ThisComponent = this.userLookUp5;
            metadataLeaf86.ComponentName = "BrariVanLabeledLookUpEdit";
            metadataLeaf86.Id = 1262;
            metadataLeaf86.ThisComponent = this.userLookUp6;
            this.MetadataIds.Add(metadataLeaf63);
            this.MetadataIds.Add(metadataLeaf64);
            this.MetadataIds.Add(metadataLeaf65);
            this.MetadataIds.Add(metadataLeaf66);
            this.MetadataIds.Add(metadataLeaf67);
            this.MetadataIds.Add(metadataLeaf68);
            this.MetadataIds.Add(metadataLeaf69);
            this.MetadataIds.Add(metadataLeaf70);
            this.MetadataIds.Add(metadataLeaf71);
            this.MetadataIds.Add(metadataLeaf72);
            this.MetadataIds.Add(metadataLeaf73);
            this.MetadataIds.Add(metadataLeaf74);
            this.MetadataIds.Add(metadataLeaf75);
            this.MetadataIds.Add(metadataLeaf76);
            this.MetadataIds.Add(metadataLeaf77);
            this.MetadataIds.Add(metadataLeaf78);
            this.MetadataIds.Add(metadataLeaf79);
            this.MetadataIds.Add(metadataLeaf80);
            this.MetadataIds.Add(metadataLeaf81);
            this.MetadataIds.Add(metadataLeaf82);
            this.MetadataIds.Add(metadataLeaf83);
            this.MetadataIds.Add(metadataLeaf84);
            this.MetadataIds.Add(metadataLeaf85);
            this.MetadataIds.Add(metadataLeaf86);
            this.Name = "ManageWorkOrderPanel";
            this.Size = new System.Drawing.Size(424, 503);
            this.ConsolidateMetadataIds();
            this.categoryGroupBox.ResumeLayout(false);
            this.categoryGroupBox.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).EndInit();
            this.slaGroupBox.ResumeLayout(false);
            this.slaGroupBox.PerformLayout();
            this.slaTableLayout.ResumeLayout(false);
            this.udfGroupBox.ResumeLayout(false);
            this.udfGroupBox.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceText1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceText2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLookup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        /// <summary>
        /// Owns the binding sources, the layout organizer and the type helper created with it, and
        /// is disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Container for table layout on sla groupbox
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel slaTableLayout;

        /// <summary>
        /// SLA name textbox
        /// </summary>
        private BrariVanLabeledTextBox slaNameTextBox;

        /// <summary>
        /// SLA due date textbox
        /// </summary>
        private BrariVanLabeledTextBox slaDueDateTextBox;

        /// <summary>
        /// Container for first three fields in the Work Order form in the left column
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        /// <summary>
        /// Expected completion/due date picker
        /// </summary>
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker dueDateTimePicker;

        /// <summary>
        /// Table layout for User Defined Field controls
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;

        /// <summary>
        /// User Defined DateTime field 1
        /// </summary>
        private BrariVanLabeledDateTimePicker udfDateTimePicker1;

        /// <summary>
        /// User Defined DateTime field 2
        /// </summary>
        private BrariVanLabeledDateTimePicker udfDateTimePicker2;

        /// <summary>
        /// User Defined TextBox field 1
        /// </summary>
        private BrariVanLabeledTextBox udfTextBox1;

        /// <summary>
        /// User Defined TextBox field 2
        /// </summary>
        private BrariVanLabeledTextBox udfTextBox2;

        /// <summary>
        /// Binding source that the WorkOrder is assigned to
        /// </summary>
        private System.Windows.Forms.BindingSource workOrderBindingSource;

        /// <summary>
        /// Binding source for the user defined list 1
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup1;

        /// <summary>
        /// Binding source for the user defined list 2
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup2;

        /// <summary>
        /// Binding source for the user defined list 3
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup3;

        /// <summary>
        /// Binding source for the user defined list 4
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup4;

        /// <summary>
        /// Binding source for the user defined list 5
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup5;

        /// <summary>
        /// Binding source for the user defined list 6
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLookup6;
        /// <summary>
        /// User Defined Text box binding source
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceText1;
        /// <summary>
        /// User Defined Text box binding source
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceText2;
        /// <summary>
        /// User Defined Date picker binding source
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceDate1;
        /// <summary>
        /// User Defined Date picker binding source
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceDate2;
        private System.Windows.Forms.BindingSource policyBindingSource;
        /// <summary>
        /// Panel for category items
        /// </summary>
        private BrariVanGroupBox categoryGroupBox;
        /// <summary>
        /// Panel for policy items
        /// </summary>
        private BrariVanGroupBox slaGroupBox;
        /// <summary>
        /// Panel for UDF items
        /// </summary>
        private BrariVanGroupBox udfGroupBox;
        /// <summary>
        /// Work Order Completed timestamp edit control
        /// </summary>
        private BrariVanLabeledDateTimePicker completedDateTimePicker;
        /// <summary>
        /// Component to manage consistency amongst the Type, SubType and Cateogry BrariVanLabeledLookUpEdit controls.
        /// </summary>
        private BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderTypeLookUpHelperComponent workOrderTypeHelperComponent;
        /// <summary>
        /// Set to assign tab indexes from the table layouts.
        /// </summary>
        private TableLayoutOrganizer tableLayoutOrganizer1;
        /// <summary>
        /// A single-column outer layout with the classification group in row 0, custom fields in
        /// row 1 and policies in row 2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Work Order Type lookup
        /// </summary>
        private BrariVanLabeledLookUpEdit typeLookUp;
        /// <summary>
        /// Work Order Subtype lookup
        /// </summary>
        private BrariVanLabeledLookUpEdit subtypeLookUp;
        /// <summary>
        /// Work order Category lookup
        /// </summary>
        private BrariVanLabeledLookUpEdit categoryLookUp;
        /// <summary>
        /// Lookup displaying the technician to whom the work order has been assigned
        /// </summary>
        private BrariVanLabeledLookUpEdit techAssignedLookUp;
        /// <summary>
        /// User-defined lookup field 1 
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp1;
        /// <summary>
        /// User-defined lookup field 2
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp2;
        /// <summary>
        /// User-defined lookup field 3
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp3;
        /// <summary>
        /// User-defined lookup field 4
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp4;
        /// <summary>
        /// User-defined lookup field 5
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp5;
        /// <summary>
        /// User-defined lookup field 6
        /// </summary>
        private BrariVanLabeledLookUpEdit userLookUp6;
        /// <summary>
        /// Displays the name of the skill routing policy being used. Read-only.
        /// </summary>
        private BrariVanLabeledTextBox skillRoutingPolicyNameTextBox;
        /// <summary>
        /// Displays the name of the skill routing technician being used. Read-only.
        /// </summary>
        private BrariVanLabeledTextBox skillRoutingTechnicianTextBox;
        /// <summary>
        /// Applies a skill routing technician.
        /// </summary>
        private BrariVanButton applySkillRoutingButton;

        #endregion

     }
}
