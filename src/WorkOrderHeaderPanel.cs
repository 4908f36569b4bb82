/*
 * Edits the header fields of a work order: requestor, callback number, asset, ID, summary,
 * priority, status and, in template mode, the template name. PreBindPanelToData caches the form's
 * editable object in _workOrder. BindPanelToData then fills the lookup lists and the binding
 * source while IsDoneBinding is false, and attaches event handlers afterwards. PostBindPanelToData
 * installs the add-on-the-fly and edit commands. User edits reach the work order through data
 * bindings and through SetRequestor and SetAsset. Work order property changes call the help desk
 * service when the work order is locked. OnHandleDestroyed detaches the handlers and drops the
 * cached state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.XPO;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class WorkOrderHeaderPanel : BrariVanPanel, IGuidedStepHost
    {
        #region Constants

        /// <summary>
        /// Key into statusLookUpEdit.DataBindings. It must match the "SelectedItem" binding that
        /// InitializeComponent adds, or BindStatuses cannot hook Parse and Format.
        /// </summary>
        private const string SelectedItem = "SelectedItem";
        /// <summary>
        /// Passed to HelpDeskCommon.GetMetaString in SetStatusImage to get the tooltip text for the
        /// status image.
        /// </summary>
        private const int StatusImageTooltipId = 6147;

        /// <summary>
        /// Label ids that the constructor passes to the localizer for the captions of the asset
        /// lookup's identifier and name columns.
        /// </summary>
        private const int AssetIDMetadataId = 3;
        private const int AssetNameMetadataId = 499;

        #endregion

        #region Private Member Variables

        /// <summary>
        /// Stays false while lookups and bindings are being set up. Every property and edit-value
        /// handler checks it, so values written by the binding itself are not treated as user
        /// changes.
        /// </summary>
        private bool _isDoneBinding = false;

        // This field exists in order to avoid constantly retrieving a cast version of ParentBrariVanForm.EditableObject
        private WorkOrder _workOrder;

        /// <summary>
        /// Lists shown by the priority and status lookups. Both are read from the administration
        /// data cache and emptied in OnHandleDestroyed. PresetDefaultStatus needs _statuses filled
        /// by BindStatuses first.
        /// </summary>
        private PriorityInfoCollection _priorityInfos;
        private WorkOrderStatusInfoCollection _statuses;
        private bool _workOrderTemplateMode;
        private BrariVan.Business.Inventory.Inventory _inventoryService;
        /// <summary>
        /// Change request linked to this work order. SetStatusImage fills it through
        /// IsChangeControlled, or OnRequestForChangeChange sets it. Once it is non-null,
        /// SetStatusImage skips the lookup.
        /// </summary>
        private RequestForChange _rfc;


        #endregion

        #region GuidedStep

        /// <summary>
        /// Registers step handlers for GuidedSteps created by WorkOrderHeaderPanel and returns a BalloonDescriptor for the step.
        /// </summary>
        /// <param name="guidedStep">The GuidedStep to register handlers for</param>
        /// <returns>A <see cref="BalloonDescriptor"/> which contains information about how the GuidedStep should be displayed.</returns>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            //any adds to this switch should also have an equivalent remove in UnregisterStepHandlers

            Control balloonControl = null;
            // Default placement of the balloon. A step not handled in the switch gets these values
            // with a null control.
            AnchorPosition anchorPosition = AnchorPosition.North_Left;
            Point locationOffset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.SouthEast;

            switch (guidedStep.FullName)
            {
                case "CreateWorkOrder.SelectRequestor":

                    // The requestor step points at the requestor control from the east. It
                    // subscribes OnRequestorChanged(object, PropertyChangedEventArgs) to the
                    // requestor, so picking a user completes the step; UnregisterStepHandlers
                    // removes that subscription.
                    balloonControl = requestorSearchControl.Control;
                    anchorPosition = AnchorPosition.East;
                    beakPosition = BeakPosition.West;

                    ((WorkOrder)(object)ParentBrariVanForm.EditableObject).Requestor.PropertyChanged += OnRequestorChanged;

                    break;

                case "CreateWorkOrder.EnterSummary":

                    balloonControl = summaryTextBox.Control;
                    // The summary step can be completed by hand, or performed by the system
                    // through PerformStep.
                    guidedStep.AllowManualCompletion = true;
                    guidedStep.AllowSystemExecution = true;

                    break;
            }

            return new BalloonDescriptor(balloonControl, anchorPosition, locationOffset, beakPosition);
        }

        /// <summary>
        /// Removes the previously registered step handlers.
        /// </summary>
        /// <param name="guidedStep">The <see cref="GuidedStep"/> to remove handlers for</param>
        /// <returns>A <see cref="IGuidedStepHost"/> representing the source of the previous registration</returns>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            // Stays null for steps this panel did not register.
            IGuidedStepHost previousRegistrationSource = null;

            switch(guidedStep.FullName)
            {
                case "CreateWorkOrder.SelectRequestor":

                    ((WorkOrder)(object)ParentBrariVanForm.EditableObject).Requestor.PropertyChanged -= OnRequestorChanged;

                    previousRegistrationSource = this;
                    
                    break;
                
                case "CreateWorkOrder.EnterSummary":

                    // The summary step reports the containing form as its registration source, not
                    // this panel.
                    previousRegistrationSource = (IGuidedStepHost)FindForm(); //this form

                    break;
            }

            return previousRegistrationSource;
        }

        /// <summary>
        /// Responds to GuidedSteps which this object is responsible for performing.
        /// </summary>
        /// <param name="guidedStep">The GuidedStep to perform</param>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
            //any addition to this switch should be also registered in RegisterStepHandlers

            switch(guidedStep.FullName)
            {
                // Fills the summary with a localized label and completes the step. Because the
                // summary binding updates on property change, the text reaches the work order's
                // Summary at once.
                case "CreateWorkOrder.EnterSummary":
                    
                    summaryTextBox.Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6837);
                    
                    GuidedTaskManager.Instance.CompleteCurrentStep();

                    break;
            }
        }

        /// <summary>
        /// Separate from the parameterless OnRequestorChanged, although both listen to
        /// Requestor.PropertyChanged. This one only completes the current guided step when "User"
        /// changes, and it ignores IsDoneBinding.
        /// </summary>
        private void OnRequestorChanged(object sender, PropertyChangedEventArgs e)
        {
            //If the requestor of the Work Order object has changed for any reason then the step is completed.
            if(e.PropertyName == "User") GuidedTaskManager.Instance.CompleteCurrentStep();
        }

        #endregion

        #region Private Properties

        [DefaultValue(false)]
        private bool IsDoneBinding
        {
            get { return _isDoneBinding; }
            set { _isDoneBinding = value; }
        }

        private HelpDeskModule HelpDeskModule
        {
            get { return HelpDeskAddIn.Instance.HelpDeskModule; }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        public bool WorkOrderTemplateMode
        {
            get { return _workOrderTemplateMode; }
            // Turning template mode off sets -1 as the template name box's metadata id, the same
            // value ConfigureTemplateMetadata uses when that box is hidden.
            set
            {
                _workOrderTemplateMode = value;

                if (!WorkOrderTemplateMode)
                {
                    SetMetadataId(templateNameTextBox, -1);
                }
            }
        }

        [Browsable(false)]
        public bool CanOpenParent
        {
            // True only when the work order is an Assignment with a ParentIncidentId above 0 and
            // the service reports that parent as viewable. Each read opens a database connection.
            // PreBindPanelToData uses it to enable idTextBox.
            get
            {
                bool canOpenParent = false;

                if (_workOrder is Assignment && ((Assignment)_workOrder).ParentIncidentId > 0)
                {
                    int incidentId = ((Assignment)_workOrder).ParentIncidentId;

                    using (ParentDBSession.Connect())
                    {
                        WorkOrderPermission permission = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermission(ParentDBSession, incidentId);

                        canOpenParent = permission.CanBeViewed;
                    }
                }

                return canOpenParent;
            }
        }
        #endregion

        #region Public Methods

        public WorkOrderHeaderPanel()
        {
            InitializeComponent();

			//Only executes when running under the BrariVan client, not the server.
            if (TDE.IsRunning)
            {
                // Runs only under the client. The localizer supplies the captions for the asset
                // grid columns added below.
                ILocalizer localizer = Localization.GetDefaultLocalizer();

                this.idTextBox.ButtonImage = Properties.Resources.gotoparent;
                
                // With add-on-the-fly assets enabled, the requestor shows FullName instead of the
                // designer's "NameAndId".
                if (HelpDeskAddIn.Instance.AddOnTheFlyAssetEnabled)
                {
                    this.requestorSearchControl.DisplayMember = "FullName";
				}

				// Hidden by default. ConfigureTemplateMode shows it only for an IncidentTemplate.
				this.templateNameTextBox.Visible = false;

				// The inner lookup uses the AssetName and AssetID fields, which are among those
				// that AssetInfoXPServerCollection loads through DisplayableProperties.
				this.assetSearchControl.LookUpEdit.Properties.DisplayMember = "AssetName";
				this.assetSearchControl.LookUpEdit.Properties.ValueMember = "AssetID";

				// Adds the name as the first grid column and the identifier as the second, each
				// with a localized caption.
				GridColumn nameCol = this.assetSearchControl.LookUpEdit.Properties.View.Columns.AddField("AssetName");
				nameCol.VisibleIndex = 0;
				nameCol.Caption = localizer.GetLabelLocalized(AssetNameMetadataId);

				GridColumn idCol = this.assetSearchControl.LookUpEdit.Properties.View.Columns.AddField("AssetIdentifier");
				idCol.VisibleIndex = 1;
				idCol.Caption = localizer.GetLabelLocalized(AssetIDMetadataId);

				this.assetSearchControl.LookUpEdit.Properties.MinimumPopupWidth = 300;
			}
        }

        #endregion

        #region Private Methods

        #region Attaching and Detaching Event Handlers
        /// <summary>
        /// Must stay paired with DetachEventHandlers, because OnRequestorChanged detaches and
        /// reattaches around its work. Calling Attach twice without a Detach would subscribe each
        /// handler twice. Removal works with new delegate instances because delegates compare equal
        /// by target and method.
        /// </summary>
        private void AttachEventHandlers()
        {
            requestorSearchControl.EditValueChanged += new EventHandler(requestorSearchControl_EditValueChanged);
            assetSearchControl.EditValueChanged += new EventHandler(assetSearchControl_EditValueChanged);
            idTextBox.NavigationClick += new EventHandler(OnIdTextBoxNavigationClick);

            this._workOrder.PropertyChanged += new PropertyChangedEventHandler(WorkOrder_PropertyChanged);
            // Subscribes to the Requestor and Phone objects that are current at this moment.
            this._workOrder.Requestor.PropertyChanged += new PropertyChangedEventHandler(Requestor_PropertyChanged);
            this._workOrder.Requestor.Phone.PropertyChanged += new PropertyChangedEventHandler(Phone_PropertyChanged);

            statusLookUpEdit.ImageClicked += new EventHandler(statusLookUpEdit_ImageClicked);
            // Change management events are wired only when that module is present. Both RFC create
            // and RFC change go to the same handler.
            if (HelpDeskAddIn.Instance.ChangeManagementModule != null)
            {
                HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeCreate   += new EventHandler<RequestForChangeEventArgs>(OnRequestForChangeChange);
                HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange += new EventHandler<RequestForChangeEventArgs>(OnRequestForChangeChange);
            }

			// Add-on-the-fly asset hooks exist only when the inventory module is present.
			// DetachEventHandlers checks the same condition.
			if (TDE.Integration.InventoryModule != null)
			{
				assetSearchControl.AfterAddOnTheFly += new System.ComponentModel.AddingNewEventHandler(AssetSearchControlAfterAddOnTheFly);
				assetSearchControl.BeforeAddOnTheFly += new EventHandler(AssetSearchControlBeforeAddOnTheFly);
			}
		}

        private void DetachEventHandlers()
        {
            requestorSearchControl.EditValueChanged -= new EventHandler(requestorSearchControl_EditValueChanged);
            assetSearchControl.EditValueChanged -= new EventHandler(assetSearchControl_EditValueChanged);
            idTextBox.NavigationClick -= new EventHandler(OnIdTextBoxNavigationClick);

            this._workOrder.PropertyChanged -= new PropertyChangedEventHandler(WorkOrder_PropertyChanged);
            this._workOrder.Requestor.PropertyChanged -= new PropertyChangedEventHandler(Requestor_PropertyChanged);
            this._workOrder.Requestor.Phone.PropertyChanged -= new PropertyChangedEventHandler(Phone_PropertyChanged);

            statusLookUpEdit.ImageClicked -= new EventHandler(statusLookUpEdit_ImageClicked);
            if (HelpDeskAddIn.Instance.ChangeManagementModule != null)
            {
                HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeCreate  -= new EventHandler<RequestForChangeEventArgs>(OnRequestForChangeChange);
                HelpDeskAddIn.Instance.ChangeManagementModule.Events.RequestForChangeChange -= new EventHandler<RequestForChangeEventArgs>(OnRequestForChangeChange);
            }
			if (TDE.Integration.InventoryModule != null)
			{
				assetSearchControl.AfterAddOnTheFly -= new System.ComponentModel.AddingNewEventHandler(AssetSearchControlAfterAddOnTheFly);
				assetSearchControl.BeforeAddOnTheFly -= new EventHandler(AssetSearchControlBeforeAddOnTheFly);
			}
		}
        #endregion

        #region AttachEventHandler Private Event Handlers
        /// <summary>
        /// After binding, a changed requestor phone number is added to the callback list unless it
        /// is already there or empty.
        /// </summary>
        private void Phone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsDoneBinding)
            {
                switch (e.PropertyName)
                {
                    case "Number":
                        InsertCallbackNumber(_workOrder.Requestor.Phone.Number);
                        break;
                }
            }
        }

        /// <summary>
        /// A "User" change on the requestor starts the server-side requestor handling in
        /// OnRequestorChanged().
        /// </summary>
        private void Requestor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsDoneBinding)
            {
                switch (e.PropertyName)
                {
                    case "User":
                        OnRequestorChanged();
                        break;
                }
            }
        }

        /// <summary>
        /// Routes asset and priority changes to the service handlers. All other work order
        /// properties are ignored here.
        /// </summary>
        private void WorkOrder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsDoneBinding)
            {
                switch (e.PropertyName)
                {
                    case "AssetId":
                        OnAssetChanged();
                        break;
                    case "Priority":
                        OnPriorityChanged();
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Assets are bound first, so their filter exists before BindWorkOrder calls SetAssetFilter
        /// through SetRequestorSearchControlValue.
        /// </summary>
        private void BindLookupLists()
        {
            BindAssets();
            BindPriorities();
            BindStatuses();
        }

        /// <summary>
        /// The status lookup lists WorkOrderStatusInfo objects, while the work order holds a
        /// WorkOrderStatus. The Format and Parse handlers convert between the two on each transfer.
        /// </summary>
        private void BindStatuses()
        {
            _statuses = GetStatusInfos();
            
            // The current status is converted so that EnsureValueIsInList can be applied to
            // _statuses with it.
            WorkOrderStatusInfo currentStatus = ConvertWorkOrderStatus(_workOrder.Status);
            EnsureValueIsInList(_statuses, currentStatus);

            // The status lookup does not accept a null entry from the user.
            statusLookUpEdit.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            statusLookUpEdit.DataSource = _statuses;
            statusLookUpEdit.DataBindings[SelectedItem].Parse += WorkOrderHeaderPanel_Parse;
            statusLookUpEdit.DataBindings[SelectedItem].Format += WorkOrderHeaderPanel_Format;
        }

        /// <summary>
        /// Converts the work order's status into a list item. A value that is not a WorkOrderStatus
        /// turns into null through "as", and ConvertWorkOrderStatus returns null for it.
        /// </summary>
        private void WorkOrderHeaderPanel_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = ConvertWorkOrderStatus(e.Value as WorkOrderStatus);
            }
        }

        /// <summary>
        /// Converts the selected list item back into a WorkOrderStatus before it is written to the
        /// work order. An item with Id 0 becomes null.
        /// </summary>
        private void WorkOrderHeaderPanel_Parse(object sender, ConvertEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = ConvertWorkOrderStatusInfo(e.Value as WorkOrderStatusInfo);
            }
        }

        private void BindPriorities()
        {
            _priorityInfos = GetPriorityInfos();
            
            // EnsureValueIsInList is applied with the current priority before the list becomes the
            // DataSource.
            EnsureValueIsInList(_priorityInfos, _workOrder.Priority);
            priorityLookUpEdit.DataSource = _priorityInfos;
        }

        /// <summary>
        /// Skipped in template mode. The filter admits the work order's own asset plus every asset
        /// whose StateId is not 1. For AssetId 42 the filter is "AssetID = 42 OR StateId != 1".
        /// With no asset, or an id of 0 or less, it is only "StateId != 1". SetAssetFilter falls
        /// back to this AllFilterOperator.
        /// </summary>
        private void BindAssets()
        {
            if (!_workOrderTemplateMode)
            {
                assetSearchControl.DataSource = AssetInfoXPServerCollection;

                if (_workOrder.AssetId.HasValue && _workOrder.AssetId > 0)
                {
                    assetSearchControl.SelectedValue = _workOrder.AssetId;
                    assetSearchControl.LookUpEdit.Properties.AllFilterOperator = CriteriaOperator.Parse("AssetID = ? OR StateId != 1", _workOrder.AssetId);
                }
                else
                {
                    assetSearchControl.LookUpEdit.Properties.AllFilterOperator = CriteriaOperator.Parse("StateId != 1");
                }
            }
        }

        /// <summary>
        /// Created lazily on first use and kept in a static field, so all panels share one server
        /// collection. Only the three named properties are loaded.
        /// </summary>
        private static AssetInfoXPServerCollectionSource AssetInfoXPServerCollection
        {
            get
            {
                if (_assetInfoXPServerCollection == null)
                {
                    _assetInfoXPServerCollection = new AssetInfoXPServerCollectionSource();
                    _assetInfoXPServerCollection.DisplayableProperties = "AssetID;AssetIdentifier;AssetName";
                }

                return _assetInfoXPServerCollection;
            }
        }

        /// <summary>
        /// The requestor is set by code rather than by binding, and this happens before the binding
        /// source gets its data. The designer bindings all target WorkOrderBindingDataSource, so
        /// the work order is wrapped in one.
        /// </summary>
        private void BindWorkOrder()
        {
            SetRequestorSearchControlValue();

            workOrderBindingSource.DataSource = new WorkOrderBindingDataSource(_workOrder);

            if (WorkOrderTemplateMode)
            {
                // The template name binding is added only in template mode and updates on
                // validation, not on every keystroke.
                templateNameTextBox.DataBindings.Add("Text", workOrderBindingSource, "TemplateName", true, DataSourceUpdateMode.OnValidation, "");
            }
        }

        /// <summary>
        /// Sets the work order to the status whose Id is 1, skipping null entries. If no entry has
        /// Id 1, the status is left as it is. _statuses must already be filled by BindStatuses, or
        /// the foreach throws.
        /// </summary>
        internal void PresetDefaultStatus()
        {
            foreach (WorkOrderStatusInfo wosi in _statuses)
            {
                if (wosi != null)
                {
                    if (wosi.Id == 1)
                        _workOrder.Status = ConvertWorkOrderStatusInfo(wosi);
                }
            }
        }

        /// <summary>
        /// Returns null for a null status or Id 0. Otherwise it asks the help desk service, which
        /// opens a connection for each call.
        /// </summary>
        private WorkOrderStatusInfo ConvertWorkOrderStatus(WorkOrderStatus status)
        {
            WorkOrderStatusInfo statusInfo = null;

            //A WorkOrderStatus with an Id of 0 does not exist on the server. No need to attempt a server
            //round trip.
            if (status != null && status.Id != 0)
            {
                using (ParentDBSession.Connect())
                {
                    statusInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.
                        GetWorkOrderStatusInfo(ParentDBSession, status.Id);
                }
            }

            return statusInfo;
        }

        /// <summary>
        /// The reverse of ConvertWorkOrderStatus, with the same null and Id 0 short-cut.
        /// </summary>
        private WorkOrderStatus ConvertWorkOrderStatusInfo(WorkOrderStatusInfo statusInfo)
        {
            WorkOrderStatus status = null;

            //A WorkOrderStatusInfo with an Id of 0 does not exist on the server. No need to attempt a server
            //round trip.
            if (statusInfo != null && statusInfo.Id != 0)
            {
                using (ParentDBSession.Connect())
                {
                    status = HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(
                        ParentDBSession, statusInfo);
                }
            }

            return status;
        }

        private WorkOrderStatusInfoCollection GetStatusInfos()
        {
            WorkOrderStatusInfoCollection statusInfos = AdministrationAddIn.Instance.DataCache.WorkOrderStatusInfos;
            return statusInfos;
        }

        private PriorityInfoCollection GetPriorityInfos()
        {
            PriorityInfoCollection priorityInfos = AdministrationAddIn.Instance.DataCache.PriorityInfos;
            return priorityInfos;
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Caches the editable object before binding. Navigation is offered only for an Assignment,
        /// and the box is enabled only when CanOpenParent allows opening the parent.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            _workOrder = (WorkOrder)ParentBrariVanForm.EditableObject;
            idTextBox.IsNavigationEnabled = _workOrder is Assignment;
            idTextBox.Enabled = CanOpenParent;

            if (this.WorkOrderTemplateMode)
            {
                ConfigureTemplateMode();
            }
        }

        /// <summary>
        /// IsDoneBinding is false while the lists and bindings are filled, and the finally block
        /// sets it back even if binding throws. Handlers are attached only afterwards, so values
        /// written during binding reach no handler.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            IsDoneBinding = false;

            try
            {
                BindLookupLists();
                BindWorkOrder();
            }
            finally
            {
                IsDoneBinding = true;
            }

            AttachEventHandlers();

            SetStatusImage();
        }

        protected override void EndApplyMetadata()
        {
            base.EndApplyMetadata();

            // The navigation tooltip is set only when navigation was enabled in
            // PreBindPanelToData.
            if (idTextBox.IsNavigationEnabled)
            {
                ParentBrariVanForm.SetToolTip(idTextBox.Button, ParentBrariVanForm.Localizer.GetLocalizedString(9257, LocalizerDataType.Label));
            }
        }

        internal void SetControlsReadOnly()
        {
            // In template mode only the callback number box is disabled.
            if (this.WorkOrderTemplateMode)
            {
                this.callbackNumberComboBox.Enabled = false;
            }
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            SetAddOnTheFlyProperties();
            SetEditEntityCommands();
        }

        /// <summary>
        /// With no user name, the broad filter from BindAssets is reused. With a name, the filter
        /// admits the current asset or assets with StateId not 1 owned by that user. If AssetId has
        /// no value, -1 is used, so the first branch matches no asset with a positive id.
        /// </summary>
        private void SetAssetFilter(string userFullName)
        {
            CriteriaOperator filter;

            if (string.IsNullOrEmpty(userFullName))
            {
                filter = assetSearchControl.LookUpEdit.Properties.AllFilterOperator;
            }
            else
            {
                filter = CriteriaOperator.Parse(
                    "AssetID = ? OR (StateId != 1 AND [UserInfo.FullName] = ?)",
                    new object[] { _workOrder.AssetId.HasValue ? _workOrder.AssetId.GetValueOrDefault() : -1, userFullName });
            }

            assetSearchControl.LookUpEdit.Properties.FilterOperator = filter;
        }

        /// <summary>
        /// Sets the search item and edit commands for each lookup. The asset commands are set only
        /// when the inventory module exists, and its create command only when add-on-the-fly assets
        /// are enabled.
        /// </summary>
        private void SetEditEntityCommands()
        {
            requestorSearchControl.EntitySearchItem = AdministrationSearchItems.RequestorEntitySearchItem;

            requestorSearchControl.HelpContextId = 2009;

            if (TDE.Integration.InventoryModule != null)
            {
                if (HelpDeskAddIn.Instance.AddOnTheFlyAssetEnabled)
                {
                    //Share the same security operation between the two controls.
                    assetSearchControl.AddOnTheFlySecurableOperation = requestorSearchControl.AddOnTheFlySecurableOperation;

                    //Add On The Fly feature
                    assetSearchControl.CreateEntityCommand = (CreateEntityCommand)TDE.Integration.NewAssetByIdentifierCommand;

                    assetSearchControl.LookUpEdit.Properties.AllowEmptyResultSet = true;
                }
               
                assetSearchControl.EditEntityCommand = (OpenLookupTableEntityCommand)TDE.Integration.OpenLookupAssetCommand;
                assetSearchControl.EntitySearchItem = TDE.Integration.InventoryModule.EntitySearchItems[typeof(AssetInfo).FullName];
            }

            // Commands are looked up by key in the help desk module and cast to the type each
            // control expects.
            priorityLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenPriority"];
            statusLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrderStatus"];
        }

        /// <summary>
        /// Add on the fly is done thru the OpenLookup which has no knowledge of BrariVanEntityGridLookUpEdit
        /// so this is required in order to bind correctly the newly created asset.
        /// </summary>
        private void AssetSearchControlAfterAddOnTheFly(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            // Only an AssetInfo result is applied. Its id is written into the lookup's EditValue
            // so the control shows the new asset.
            if (e.NewObject is AssetInfo)
            {
                assetSearchControl.LookUpEdit.EditValue = ((AssetInfo)e.NewObject).Id;
            }
        }

        /// <summary>
        /// Passes the requestor's user id (currently selected in the lookup control) to the precreate
        /// event of the other lookup control, allowing the precreate handlers to add the requestor 
        /// to data object from the passed id.
        /// </summary>
        private void AssetSearchControlBeforeAddOnTheFly(object sender, System.EventArgs e)
        {
            //update the command's data (passed to the OpenLookupTable as a property of OpenLookUpData) to the id of the user
            assetSearchControl.CreateEntityCommand.Data = requestorSearchControl.LookUpEdit.EditValue;
        }

        /// <summary>
        /// Sets the required properties for add on the fly functionality.
        /// </summary>
        private void SetAddOnTheFlyProperties()
        {
            // Priority and status lookups each get their own security operation and "New" command
            // for add-on-the-fly creation.
            priorityLookUpEdit.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyPriority;
            priorityLookUpEdit.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewPriority"];

            statusLookUpEdit.AddOnTheFlySecurableOperation = BrariVan.Business.HelpDesk.HelpDeskSecurableOperations.AddOnTheFlyWorkOrderStatus;
            statusLookUpEdit.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewWorkOrderStatus"];
        }

        /// <summary>
        /// Click behavior to navigate to parent work order
        /// </summary>
        private void OnIdTextBoxNavigationClick(object sender, EventArgs e)
        {
            // Opens the parent incident of an Assignment. For any other work order the click does
            // nothing.
            if (_workOrder is Assignment)
            {
                int incidentId = ((Assignment)_workOrder).ParentIncidentId;
                HelpDeskCommon.OpenWorkOrder(incidentId);
            }
        }

        /// <summary>
        /// Ignored during binding. Afterwards the selected UserInfo is pushed into the work order's
        /// requestor.
        /// </summary>
        private void requestorSearchControl_EditValueChanged(object sender, EventArgs e)
        {
            if (IsDoneBinding)
            {
                SetRequestor(requestorSearchControl.SelectedItem as UserInfo);
            }
        }

        /// <summary>
        /// A null selection clears both user and name. A UserInfo with Id 0 is a free-text
        /// requestor: the name is kept without a user, and the control is re-synced. Any other id
        /// is converted to a User through the administration service. Setting User lets
        /// Requestor_PropertyChanged react when the requestor raises a "User" change.
        /// </summary>
        private void SetRequestor(UserInfo userInfo)
        {
            if (userInfo == null)
            {
                _workOrder.Requestor.User = null;
                _workOrder.Requestor.Name = null;
            }
            else
            {
                if (userInfo.Id == 0)
                {
                    _workOrder.Requestor.User = null;
                    _workOrder.Requestor.Name = userInfo.FullName;

                    SetRequestorSearchControlValue();
                }
                else
                {
                    using (DBSession session = ParentDBSession.Connect())
                    {
                        _workOrder.Requestor.User = AdministrationAddIn.Instance.AdministrationModule.
                            Service.Convert(session, userInfo);
                    }
                }
            }
        }

        /// <summary>
        /// All handlers are detached first, so changes made by the service and by
        /// SetRequestorSearchControlValue do not re-enter this method. The finally block reattaches
        /// them even if the service throws. Work happens only after binding and only for a locked
        /// work order.
        /// </summary>
        private void OnRequestorChanged()
        {
            DetachEventHandlers();
            try
            {
                //This guard is required because the requestor becomes null (when the Requestor gets disposed?)
                //after the user has been inserted into the database.
                if (IsDoneBinding && HelpDeskCommon.IsWorkOrderLocked(_workOrder))
                {
                    using (ParentDBSession.Connect())
                    {
                        HelpDeskModule.Service.HandleWorkOrderRequestorChanged(ParentDBSession, _workOrder);
                    }

                    SetRequestorSearchControlValue();
                }
            }
            finally
            {
                AttachEventHandlers();
            }
        }

        /// <summary>
        /// Chooses what the control shows: the user's id if a user is set, otherwise a UserInfo
        /// built from the free-text name, otherwise nothing. It then rebuilds the callback list
        /// and, outside template mode, filters assets by the user's full name (null for no user).
        /// </summary>
        private void SetRequestorSearchControlValue()
        {
            if (_workOrder != null)
            {
                User user = _workOrder.Requestor.User;
                if (user != null)
                {
                    requestorSearchControl.SelectedValue = user.Id;
                }
                else if (!string.IsNullOrEmpty(_workOrder.Requestor.Name))
                {
                    requestorSearchControl.SelectedItem = new UserInfo(_workOrder.Requestor.Name);
                }
                else
                {
                    requestorSearchControl.Clear();
                }

                BuildCallbackNumberList();

                if (!this._workOrderTemplateMode)
                    SetAssetFilter(user != null ? user.FullName : null); 
            }
        }

        /// <summary>
        /// Ignored during binding. Afterwards the selected asset is copied to the work order.
        /// </summary>
        private void assetSearchControl_EditValueChanged(object sender, EventArgs e)
        {
            if (IsDoneBinding)
            {
                SetAsset(assetSearchControl.SelectedItem as AssetInfo);
            }
        }

        /// <summary>
        /// A null selection leaves AssetId unchanged, so clearing the control here does not clear
        /// the work order's asset.
        /// </summary>
        private void SetAsset(AssetInfo assetInfo)
        {
            if (assetInfo != null) { _workOrder.AssetId = assetInfo.Id; }
        }

        /// <summary>
        /// The service is called only for a locked work order, with its own connection.
        /// </summary>
        private void OnAssetChanged()
        {
            if (IsDoneBinding && HelpDeskCommon.IsWorkOrderLocked(_workOrder))
            {
                using (DBSession session = ParentDBSession.Connect())
                {
                    HelpDeskModule.Service.HandleWorkOrderAssetChanged(session, _workOrder);
                }
            }
        }

        /// <summary>
        /// Outside template mode, the list is rebuilt as an empty entry, then the user's phone and
        /// fax, then the requestor's phone. If the user's phone equals the requestor's phone, the
        /// list holds the empty entry, the phone once and the fax.
        /// </summary>
        private void BuildCallbackNumberList()
        {
            if (!this.WorkOrderTemplateMode)
            {
                if (_workOrder != null)
                {
                    callbackNumberComboBox.Items.Clear();
                    callbackNumberComboBox.Items.Add(string.Empty);

                    User user = _workOrder.Requestor.User;
                    if (user != null)

                    {
                        InsertCallbackNumber(user.Phone.Number);
                        InsertCallbackNumber(user.Fax.Number);
                    }

                    InsertCallbackNumber(_workOrder.Requestor.Phone.Number);
                }
            }
        }

        /// <summary>
        /// Empty numbers and numbers already in the list are skipped.
        /// </summary>
        private void InsertCallbackNumber(string number)
        {
            if (!string.IsNullOrEmpty(number))
            {
                if (!callbackNumberComboBox.Items.Contains(number))
                {
                    callbackNumberComboBox.Items.Add(number);
                }
            }
        }

        /// <summary>
        /// The summary is the only field checked while typing, and also the only field in the full
        /// spell check below.
        /// </summary>
        public override Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get
            {
                return new Keyoti.RapidSpell.IAYTTextBox[] { summaryTextBox.TextBox };
            }
        }

        public override TextBoxBase [] ControlsToSpellCheck
        {
            get
            {
                return new TextBoxBase[] {summaryTextBox.TextBox };
            }
        }

        /// <summary>
        /// Template mode is excluded here as well as the unlocked case, unlike OnAssetChanged.
        /// </summary>
        private void OnPriorityChanged()
        {
            if (IsDoneBinding && (!WorkOrderTemplateMode) && (HelpDeskCommon.IsWorkOrderLocked(_workOrder)))
            {
                using (DBSession session = ParentDBSession.Connect())
                {
                    HelpDeskAddIn.Instance.HelpDeskModule.Service.HandlePriorityChanged(session, _workOrder);
                }
            }
        }

        #endregion

        #region Template Mode Methods
        /// <summary>
        /// The template name is shown only for an IncidentTemplate. The asset control loses its
        /// bindings and becomes read-only, so it no longer writes AssetId.
        /// </summary>
        private void ConfigureTemplateMode()
        {
            templateNameTextBox.Visible = _workOrder is IncidentTemplate;
			assetSearchControl.DataBindings.Clear();
			this.assetSearchControl.ReadOnly = true;
			ConfigureTemplateMetadata();
        }

		/// <summary>
		/// Swaps in the metadata ids for template mode. The template name box gets -1 when it is
		/// hidden.
		/// </summary>
		private void ConfigureTemplateMetadata()
		{
			if (!templateNameTextBox.Visible)
			{
				this.SetMetadataId(templateNameTextBox, -1);
			}

			this.SetMetadataId(requestorSearchControl, 1984);
			this.SetMetadataId(callbackNumberComboBox, 1985);
			this.SetMetadataId(assetSearchControl, 1986);
			this.SetMetadataId(idTextBox, 1987);
			this.SetMetadataId(summaryTextBox, 1988);
			this.SetMetadataId(priorityLookUpEdit, 1989);
			this.SetMetadataId(statusLookUpEdit, 1990);
		}
		#endregion

		#region Icons

		/// <summary>
		/// Returns without an image for an unsaved work order (Id 0), when change management is
		/// absent, or when the work order is not change-controlled. Otherwise it shows the change
		/// icon with its tooltip.
		/// </summary>
		private void SetStatusImage()
        {
            if (_workOrder.Id == 0)
            {
                return;
            }
            if (HelpDeskAddIn.Instance.ChangeManagementModule == null)
            {
                return;
            }

            if (_rfc == null)
            {
                if (!ChangeManagementModule.IsChangeControlled(_workOrder, out _rfc))
                {
                    return;
                }
            }

            statusLookUpEdit.Image = Properties.Resources.CM_Icon16x16.ToBitmap();

            ParentBrariVanForm.SetToolTip(statusLookUpEdit.PictureBox, HelpDeskCommon.GetMetaString(StatusImageTooltipId));
        }

        #endregion

        #region Finalize and Dispose

        /// <summary>
        /// DetachEventHandlers dereferences _workOrder, so it has to run before the field is set to
        /// null.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DetachEventHandlers();
            _workOrder = null;

            if (_priorityInfos != null)
            {
                _priorityInfos.Clear();
                _priorityInfos = null;
            }

            if (_statuses != null)
            {
                _statuses.Clear();
                _statuses = null;
            }

            if (_inventoryService != null)
            {
                _inventoryService.Dispose();
                _inventoryService = null;
            }
        }

        #endregion

        #region Change Management
        /// <summary>
        /// Event handler for when a RequestForChange is updated to reflect the added/removed
        /// work order.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e"><see cref="RequestForChangeEventArgs" /></param>
        private void OnRequestForChangeChange(object sender, RequestForChangeEventArgs e)
        {
            // Requests for change that name another work order are ignored. A matching one
            // replaces _rfc and refreshes the icon.
            if ((e.RFC != null) && (e.RFC.WorkOrderId == _workOrder.Id))
            {
                _rfc = e.RFC;
                SetStatusImage();
            }
        }

        /// <summary>
        /// Clicking the status image opens the "Change Management" panel of the parent detail
        /// window.
        /// </summary>
        private void statusLookUpEdit_ImageClicked(object sender, EventArgs e)
        {
            ((WorkOrderDetailWindow)ParentBrariVanForm).ShowPanel("Change Management");
        }
        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container, which owns workOrderBindingSource.
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer Generated Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkOrderHeaderPanel));
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.assetSearchControl = new BrariVan.Application.Framework.WinForms.EntitySearchGridLookUpEdit();
			this.workOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.summaryTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledAytTextBox();
			this.callbackNumberComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.idTextBox = new BrariVan.Application.Framework.WinForms.Common.BrariVanNavigableTextBox();
			this.templateNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.requestorSearchControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit();
			this.priorityLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
			this.statusLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// assetSearchControl
			// 
			this.assetSearchControl.ButtonAccessibleDefaultActionDescription = null;
			this.assetSearchControl.ButtonAccessibleDescription = null;
			this.assetSearchControl.ButtonAccessibleName = null;
			this.assetSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.assetSearchControl.Caption = "Asset:";
			this.tableLayoutPanel1.SetColumnSpan(this.assetSearchControl, 3);
			this.assetSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.workOrderBindingSource, "AssetId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.assetSearchControl.DisplayMember = "Name";
			this.assetSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.assetSearchControl.EntitySearchItem = null;
			this.assetSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.assetSearchControl.FormKey = null;
			this.assetSearchControl.HasPaddingForErrorIcon = true;
			this.assetSearchControl.Location = new System.Drawing.Point(588, 43);
			this.assetSearchControl.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.assetSearchControl.MaximumSize = new System.Drawing.Size(0, 35);
			this.assetSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
			this.assetSearchControl.Name = "assetSearchControl";
			this.assetSearchControl.Padding = new System.Windows.Forms.Padding(0, 0, 40, 0);
			this.assetSearchControl.SearchAttributes = null;
			this.assetSearchControl.Size = new System.Drawing.Size(281, 35);
			this.assetSearchControl.TabIndex = 3;
			this.assetSearchControl.ValueMember = "Id";
			// 
			// workOrderBindingSource
			// 
			this.workOrderBindingSource.DataSource = typeof(BrariVan.Application.TechnicianClient.AddIn.HelpDesk.WorkOrderBindingDataSource);
			// 
			// summaryTextBox
			// 
			this.summaryTextBox.Caption = "Summary:";
			this.tableLayoutPanel1.SetColumnSpan(this.summaryTextBox, 3);
			this.summaryTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Summary", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
			this.summaryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.summaryTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.summaryTextBox.FormKey = null;
			this.summaryTextBox.HasPaddingForErrorIcon = true;
			this.summaryTextBox.Location = new System.Drawing.Point(3, 83);
			this.summaryTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.summaryTextBox.MaximumSize = new System.Drawing.Size(0, 35);
			this.summaryTextBox.Name = "summaryTextBox";
			this.summaryTextBox.Size = new System.Drawing.Size(585, 35);
			this.summaryTextBox.TabIndex = 5;
			// 
			// callbackNumberComboBox
			// 
			this.callbackNumberComboBox.AutoSize = true;
			this.callbackNumberComboBox.Caption = "Callback number:";
			this.callbackNumberComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "RequestorCallbackPhoneNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, ""));
			this.callbackNumberComboBox.DataSource = null;
			this.callbackNumberComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.callbackNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.callbackNumberComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.callbackNumberComboBox.FormKey = null;
			this.callbackNumberComboBox.HasPaddingForErrorIcon = true;
			this.callbackNumberComboBox.IsValidationEnabled = false;
			this.callbackNumberComboBox.Location = new System.Drawing.Point(393, 43);
			this.callbackNumberComboBox.Margin = new System.Windows.Forms.Padding(0);
			this.callbackNumberComboBox.MaximumSize = new System.Drawing.Size(0, 36);
			this.callbackNumberComboBox.MinimumSize = new System.Drawing.Size(0, 36);
			this.callbackNumberComboBox.Name = "callbackNumberComboBox";
			this.callbackNumberComboBox.Size = new System.Drawing.Size(195, 36);
			this.callbackNumberComboBox.TabIndex = 2;
			// 
			// idTextBox
			// 
			this.idTextBox.Caption = "ID:";
			this.idTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Id", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.idTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.idTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.idTextBox.FormKey = null;
			this.idTextBox.HasPaddingForErrorIcon = true;
			this.idTextBox.IsNavigationEnabled = true;
			this.idTextBox.Location = new System.Drawing.Point(879, 43);
			this.idTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.idTextBox.MaximumSize = new System.Drawing.Size(0, 35);
			this.idTextBox.MinimumSize = new System.Drawing.Size(0, 35);
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.ReadOnly = true;
			this.idTextBox.Size = new System.Drawing.Size(103, 35);
			this.idTextBox.TabIndex = 4;
			// 
			// templateNameTextBox
			// 
			this.templateNameTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.templateNameTextBox.Caption = "Template name:";
			this.tableLayoutPanel1.SetColumnSpan(this.templateNameTextBox, 2);
			this.templateNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.templateNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.templateNameTextBox.FormKey = null;
			this.templateNameTextBox.HasPaddingForErrorIcon = true;
			this.templateNameTextBox.Location = new System.Drawing.Point(3, 3);
			this.templateNameTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.templateNameTextBox.MaximumSize = new System.Drawing.Size(0, 35);
			this.templateNameTextBox.MinimumSize = new System.Drawing.Size(0, 35);
			this.templateNameTextBox.Name = "templateNameTextBox";
			this.templateNameTextBox.Size = new System.Drawing.Size(390, 35);
			this.templateNameTextBox.TabIndex = 0;
			// 
			// requestorSearchControl
			// 
			this.requestorSearchControl.ButtonAccessibleDefaultActionDescription = null;
			this.requestorSearchControl.ButtonAccessibleDescription = null;
			this.requestorSearchControl.ButtonAccessibleName = null;
			this.requestorSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.requestorSearchControl.Caption = "Requestor:";
			this.tableLayoutPanel1.SetColumnSpan(this.requestorSearchControl, 2);
			this.requestorSearchControl.DisplayMember = "NameAndId";
			this.requestorSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.requestorSearchControl.EntitySearchItem = null;
			this.requestorSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.requestorSearchControl.FormKey = null;
			this.requestorSearchControl.HasPaddingForErrorIcon = true;
			this.requestorSearchControl.Location = new System.Drawing.Point(3, 43);
			this.requestorSearchControl.Margin = new System.Windows.Forms.Padding(0, 0, 10, 5);
			this.requestorSearchControl.MaximumSize = new System.Drawing.Size(0, 35);
			this.requestorSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
			this.requestorSearchControl.Name = "requestorSearchControl";
			this.requestorSearchControl.Padding = new System.Windows.Forms.Padding(0, 0, 40, 0);
			this.requestorSearchControl.SearchAttributes = null;
			this.requestorSearchControl.Size = new System.Drawing.Size(380, 35);
			this.requestorSearchControl.TabIndex = 1;
			this.requestorSearchControl.ValueMember = "UserID";
			// 
			// priorityLookUpEdit
			// 
			this.priorityLookUpEdit.Caption = "Priority:";
			this.tableLayoutPanel1.SetColumnSpan(this.priorityLookUpEdit, 2);
			this.priorityLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "Priority", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.priorityLookUpEdit.DataSource = null;
			this.priorityLookUpEdit.DisplayMember = "Name";
			this.priorityLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.priorityLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.priorityLookUpEdit.FormKey = null;
			this.priorityLookUpEdit.HasPaddingForErrorIcon = true;
			this.priorityLookUpEdit.Location = new System.Drawing.Point(588, 83);
			this.priorityLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
			this.priorityLookUpEdit.MaximumSize = new System.Drawing.Size(0, 35);
			this.priorityLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
			this.priorityLookUpEdit.Name = "priorityLookUpEdit";
			this.priorityLookUpEdit.Size = new System.Drawing.Size(194, 35);
			this.priorityLookUpEdit.TabIndex = 6;
			this.priorityLookUpEdit.ValueMember = "Name";
			// 
			// statusLookUpEdit
			// 
			this.statusLookUpEdit.Caption = "Status:";
			this.tableLayoutPanel1.SetColumnSpan(this.statusLookUpEdit, 2);
			this.statusLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.workOrderBindingSource, "Status", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusLookUpEdit.DataSource = null;
			this.statusLookUpEdit.DisplayMember = "LocalizedName";
			this.statusLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.statusLookUpEdit.FormKey = null;
			this.statusLookUpEdit.HasPaddingForErrorIcon = true;
			this.statusLookUpEdit.Location = new System.Drawing.Point(782, 83);
			this.statusLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
			this.statusLookUpEdit.MaximumSize = new System.Drawing.Size(0, 35);
			this.statusLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
			this.statusLookUpEdit.Name = "statusLookUpEdit";
			this.statusLookUpEdit.Size = new System.Drawing.Size(200, 35);
			this.statusLookUpEdit.TabIndex = 7;
			this.statusLookUpEdit.ValueMember = "Id";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.89796F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.tableLayoutPanel1.Controls.Add(this.assetSearchControl, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.summaryTextBox, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.callbackNumberComboBox, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.idTextBox, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.templateNameTextBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.requestorSearchControl, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.statusLookUpEdit, 5, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(985, 123);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// WorkOrderHeaderPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tableLayoutPanel1);
			metadataLeaf1.ComponentName = "EntitySearchLookUpEdit";
			metadataLeaf1.Id = 1202;
			metadataLeaf1.ThisComponent = this.assetSearchControl;
			metadataLeaf2.ComponentName = "BrariVanLabeledAytTextBox";
			metadataLeaf2.Id = 1204;
			metadataLeaf2.ThisComponent = this.summaryTextBox;
			metadataLeaf3.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf3.Id = 1201;
			metadataLeaf3.ThisComponent = this.callbackNumberComboBox;
			metadataLeaf4.ComponentName = "BrariVanNavigableTextBox";
			metadataLeaf4.Id = 1203;
			metadataLeaf4.ThisComponent = this.idTextBox;
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 1970;
			metadataLeaf5.ThisComponent = this.templateNameTextBox;
			metadataLeaf6.ComponentName = "EntitySearchLookUpEdit";
			metadataLeaf6.Id = 1200;
			metadataLeaf6.ThisComponent = this.requestorSearchControl;
			metadataLeaf7.ComponentName = "BrariVanLabeledLookUpEdit";
			metadataLeaf7.Id = 1205;
			metadataLeaf7.ThisComponent = this.priorityLookUpEdit;
			metadataLeaf8.ComponentName = "BrariVanLabeledLookUpEdit";
			metadataLeaf8.Id = 1206;
			metadataLeaf8.ThisComponent = this.statusLookUpEdit;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.Name = "WorkOrderHeaderPanel";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(991, 129);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.workOrderBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

		private System.ComponentModel.IContainer components;
		private BrariVanLabeledAytTextBox summaryTextBox;
		private BrariVanLabeledComboBox callbackNumberComboBox;
		private System.Windows.Forms.BindingSource workOrderBindingSource;
		private Framework.WinForms.Common.BrariVanNavigableTextBox idTextBox;
		private BrariVanLabeledTextBox templateNameTextBox;
		private UserSearchGridLookUpEdit requestorSearchControl;
		private EntitySearchGridLookUpEdit assetSearchControl;
		private BrariVanLabeledLookUpEdit priorityLookUpEdit;
		private BrariVanLabeledLookUpEdit statusLookUpEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Static backing field for AssetInfoXPServerCollection, shared by every instance of the
		/// panel.
		/// </summary>
		private static AssetInfoXPServerCollectionSource _assetInfoXPServerCollection;
	}
}
