/*
 * A Windows Forms dialog for editing one skill routing policy: its name, its enabled flag, the
 * technician to assign, and its matching criteria. The constructor takes the policy from the base
 * dialog's editable object, builds the controls, and sets up criteria licensing. BindFormToData
 * loads technicians, wires auto-complete and binds the policy to bindingSource, while
 * PostBindFormToData adds a duplicate-name validator. IsFormValid runs the base checks and then
 * the criteria checks, leaving any criteria message in _policyMatchingErrorMessage for
 * ShowValidationErrorDialog. Persist saves the policy inside a database transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System.Collections.Specialized;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SkillRoutingPolicyDetailWindow : BrariVanDialog
    {
        #region Properties

        #region Public Properties

        /// <summary>
        /// Assigned from EditableObject in the constructor; it is null when the editable object is
        /// not a SkillRoutingPolicy, which InvokePolicyNotification checks for.
        /// </summary>
        public SkillRoutingPolicy Policy
        {
            get { return _policy; }
            set { _policy = value; } 
        }

        #endregion

        #region Private Properties

        private string NullItemString
        {
            get { return _nullItemString; }
        }

        #endregion

        #endregion

        #region Members
        private SkillRoutingPolicy _policy;
        private DepartmentInfoCollection _departmentInfos;
        private TechnicianInfoCollection _techInfos;
        /// <summary>
        /// Filled through a ref argument in IsFormValid and read by ShowValidationErrorDialog to
        /// choose which error dialog to show.
        /// </summary>
        private string _policyMatchingErrorMessage;
        private string _nullItemString;
        private System.ComponentModel.IContainer components;
        public TableLayoutPanel tableLayoutPanel3;

        #endregion

        #region Constructor

        public SkillRoutingPolicyDetailWindow( IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType )
            : base( editableObject, editableObjectChangeType )
        {
            // The cast uses "as", so a wrong object type leaves Policy null rather than throwing.
            Policy = EditableObject as SkillRoutingPolicy;

            InitializeComponent();

            _nullItemString = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized( 4811 );

            // Must run after InitializeComponent, because policyMatchingCriteriaPanel is created
            // there and would still be null before it.
            InitializePolicyMatchingCriteria();
        }

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Technicians are bound and auto-complete is wired before the policy becomes the data
        /// source, so the combo already has its items when the TechnicianId binding sets
        /// SelectedValue.
        /// </summary>
        protected override void BindFormToData()
        {
            BindTechInfos();
            InitComponents();

            bindingSource.DataSource = Policy;

            BindEvents();
        }  

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            ValidatorManager.RegisterCustomValidator( this, nameTextBox, 6110,
                new BrariVan.Application.Framework.WinForms.CustomValidator.ValidatingEventHandler( nameValidator_Validating ) );
        }

        private void BindTechInfos()
        {
            // Sorts by the combo's DisplayMember ("Name" in the designer) only when the collection
            // supports sorting; otherwise the returned order is kept.
            _techInfos = AdministrationAddIn.GetTechnicians( ShowTechniciansConfiguration.TechniciansArea.All );
            if ( _techInfos.SupportsSorting )
            {
                _techInfos.ApplySort( technicianComboBox.DisplayMember, ListSortDirection.Ascending );
            }
            this.technicianComboBox.DataSource = _techInfos;
        }

        private void BindEvents()
        {
            SetComboBoxAddOnTheFlyProperties();
        }

        private void SetComboBoxAddOnTheFlyProperties()
        {
            technicianComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
            // The command is looked up by the key "NewTechnician", and the cast throws if it is
            // not a CreateEntityCommand.
            technicianComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewTechnician"];
        }

        private void InitComponents()
        {
            // The helper attaches to the inner ComboBox and suggests from the shared cache's
            // technician list, not from _techInfos; Init comes after both are set.
            technicianAutoComplete.ComboBox = technicianComboBox.ComboBox;
            technicianAutoComplete.DataSource = AdministrationAddIn.Instance.DataCache.TechnicianInfos;            
            technicianAutoComplete.Init();
        }

        private void InitializePolicyMatchingCriteria()
        {
            policyMatchingCriteriaPanel.ParentBrariVanForm = this;

            // Gives each of the seven criteria kinds its own license item, so the panel can gate
            // each criterion separately.
            PolicyMatchingCriteriaLicensingInfo licenseInfo = new PolicyMatchingCriteriaLicensingInfo();
            licenseInfo.CategoryLicenseName = LicenseItemName.SkillsRouteCategory;
            licenseInfo.DepartmentLicenseName = LicenseItemName.SkillsRouteDepartment;
            licenseInfo.LocationLicenseName = LicenseItemName.SkillsRouteLocation;
            licenseInfo.PriorityLicenseName = LicenseItemName.SkillsRoutePriority;
            licenseInfo.RequestorLicenseName = LicenseItemName.SkillsRouteRequestor;
            licenseInfo.SubTypeLicenseName = LicenseItemName.SkillsRouteSubType;
            licenseInfo.TypeLicenseName = LicenseItemName.SkillsRouteType;

            policyMatchingCriteriaPanel.LicenseInfo = licenseInfo;
        }

        /// <summary>
        /// A positive id gives, for example, "SkillRouting-42"; zero or a negative id gives
        /// "NewSkillRouting-" followed by the current tick count, so unsaved policies get distinct
        /// identifiers.
        /// </summary>
        public static string BuildIdentifier( int policyId )
        {
            string id;
            if ( policyId > 0 )
            {
                id = string.Format( "SkillRouting-{0}", policyId );
            }
            else
            {
                id = string.Format( "{0}SkillRouting-{1}", "New", DateTime.Now.Ticks );
            }
            return id;
        }

        /// <summary>
        /// IsDirty is saved first and put back after the base check passes, so validation does not
        /// change the dirty state; if the base check fails, it returns false before the restore.
        /// </summary>
        protected override bool IsFormValid()
        {
            bool dirty = IsDirty;

            ErrorProvider.Clear();
            // Cleared on every pass, so a message from an earlier failed validation cannot choose
            // the dialog later.
            _policyMatchingErrorMessage = null;
            if ( !base.IsFormValid() )
            {
                return false;
            }

            IsDirty = dirty;

            // The criteria are checked only when the base validation passes, because && stops at
            // the first false.
            return ( base.IsFormValid() && PolicyValidationHelper.IsPolicyCriteriaValid( _policy, ref _policyMatchingErrorMessage, DBSession ) );
        }

        public override void ShowValidationErrorDialog()
        {
            if ( string.IsNullOrEmpty( _policyMatchingErrorMessage ) )
            {
                base.ShowValidationErrorDialog();
            }
            else
            {
                PolicyValidationHelper.ShowInvalidMatchingCriteriaErrorMessage( _policyMatchingErrorMessage );
            }
        }

        #region Persist Methods

        /// <summary>
        /// The save and the commit run as one unit: any exception rolls back the transaction and is
        /// rethrown with "throw;", which keeps the original stack trace.
        /// </summary>
        public override void Persist()
        {
            DBSession.BeginTransaction();
            try
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistSkillRoutingPolicy( DBSession, _policy );
                DBSession.CommitTransaction();
            }
            catch ( Exception )
            {
                DBSession.RollbackTransaction();
                throw;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Event Handlers

        private void OnAccept( object sender, EventArgs e )
        {
            SaveAndClose();
        }

        private void OnCancel( object sender, EventArgs e )
        {
            Close();
        }

        private void dialogButtonBar1_HelpButtonClick( object sender, EventArgs e )
        {
            Help();
        }

        private void policyEnabledCheckBox_CheckedChanged( object sender, EventArgs e )
        {
            // A change to the check box marks the form dirty directly, without waiting for the
            // binding to report it.
            IsDirty = true;
        }

        private void nameValidator_Validating( object sender, ValidatingCancelEventArgs e )
        {
            // A null name skips the database lookup; only a duplicate name marks the field as an
            // error.
            if ( Policy.Name != null && !IsPolicyNameValid() )
            {
                e.ValidationStatus = ControlValidationStatus.Error;
            }
        }

        #region Private Methods

        private bool IsPolicyNameValid()
        {
            bool isDuplicate = false;

            // The connection is opened for this single duplicate-name query and released when the
            // using block ends.
            using ( DBSession.Connect() )
            {
                isDuplicate = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyName( DBSession, _policy );
            }

            return !isDuplicate;
        }

        #endregion

        #endregion

        /// <summary>
        /// Raises SkillRoutingPolicyChanged with the current policy and the given change type;
        /// nothing is raised when Policy is null.
        /// </summary>
        public void InvokePolicyNotification( EditableObjectChangeType editableObjectChangeType )
        {
            if ( Policy != null )
            {
                SkillRoutingPolicyChangeEventArgs args = new SkillRoutingPolicyChangeEventArgs( Policy, editableObjectChangeType );
                HelpDeskAddIn.Instance.HelpDeskModule.Events.SkillRoutingPolicyChanged( this, args );
            }
        }

        #region Dispose

        /// <summary>
        /// Both cached collections are cleared and their references dropped, and then the designer
        /// components and the base form are disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( _departmentInfos != null )
                {
                    _departmentInfos.Clear();
                    _departmentInfos = null;
                }

                if ( _techInfos != null )
                {
                    _techInfos.Clear();
                    _techInfos = null;
                }
            }

            if ( disposing && (components != null) ) components.Dispose();
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkillRoutingPolicyDetailWindow));
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf19 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf20 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer policyMatchingCriteriaPanel1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf21 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf22 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf23 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBar = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.whatGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.technicianComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.bindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.whichGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.policyMatchingCriteriaPanel = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.PolicyMatchingCriteriaPanel();
            this.policyEnabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.nameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer( this.components );
            this.technicianAutoComplete = new BrariVan.Application.TechnicianClient.AddIn.HelpDesk.AutoCompleteHelperComponent( this.components );
            this.whatGroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).BeginInit();
            this.whichGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // whatGroupBox
            // 
            this.whatGroupBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.whatGroupBox.AutoSize = true;
            this.whatGroupBox.Controls.Add( this.technicianComboBox );
            this.whatGroupBox.Location = new System.Drawing.Point( 341, 81 );
            this.whatGroupBox.Margin = new System.Windows.Forms.Padding( 15, 10, 5, 0 );
            this.whatGroupBox.Name = "whatGroupBox";
            this.whatGroupBox.Padding = new System.Windows.Forms.Padding( 10, 10, 5, 10 );
            this.whatGroupBox.Size = new System.Drawing.Size( 307, 82 );
            this.whatGroupBox.TabIndex = 3;
            this.whatGroupBox.TabStop = false;
            this.whatGroupBox.Text = "What";
            // 
            // technicianComboBox
            // 
            this.technicianComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.technicianComboBox.Caption = "Set Technician Assigned To:";
            this.technicianComboBox.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource, "TechnicianId", true ) );
            this.technicianComboBox.DataSource = null;
            this.technicianComboBox.DisplayMember = "Name";
            this.technicianComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.technicianComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.technicianComboBox.FormKey = null;
            this.technicianComboBox.HasPaddingForErrorIcon = true;
            this.technicianComboBox.IsHyperLink = true;
            this.technicianComboBox.Location = new System.Drawing.Point( 10, 23 );
            this.technicianComboBox.Margin = new System.Windows.Forms.Padding( 0, 0, 5, 0 );
            this.technicianComboBox.Name = "technicianComboBox";
            this.technicianComboBox.Size = new System.Drawing.Size( 292, 36 );
            this.technicianComboBox.TabIndex = 0;
            this.technicianComboBox.ValueMember = "Id";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof( BrariVan.Core.BOM.HelpDesk.SkillRoutingPolicy );
            // 
            // whichGroupBox
            // 
            this.whichGroupBox.Controls.Add( this.policyMatchingCriteriaPanel );
            this.whichGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whichGroupBox.Location = new System.Drawing.Point( 0, 81 );
            this.whichGroupBox.Margin = new System.Windows.Forms.Padding( 0, 10, 15, 0 );
            this.whichGroupBox.Name = "whichGroupBox";
            this.whichGroupBox.Padding = new System.Windows.Forms.Padding( 10, 10, 5, 10 );
            this.whichGroupBox.Size = new System.Drawing.Size( 311, 362 );
            this.whichGroupBox.TabIndex = 2;
            this.whichGroupBox.TabStop = false;
            this.whichGroupBox.Text = "Which";
            // 
            // policyMatchingCriteriaPanel
            // 
            this.policyMatchingCriteriaPanel.AutoScroll = true;
            this.policyMatchingCriteriaPanel.AutoScrollMinSize = new System.Drawing.Size( 0, 326 );
            this.policyMatchingCriteriaPanel.AutoSize = true;
            this.policyMatchingCriteriaPanel.DepartmentInfoCollection = null;
            this.policyMatchingCriteriaPanel.DepartmentNumberInfoCollection = null;
            this.policyMatchingCriteriaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyMatchingCriteriaPanel.LicenseInfo = null;
            this.policyMatchingCriteriaPanel.Location = new System.Drawing.Point( 10, 23 );
            this.policyMatchingCriteriaPanel.LocationInfoCollection = null;
            this.policyMatchingCriteriaPanel.Margin = new System.Windows.Forms.Padding( 0 );
            metadataLeaf1.ComponentName = "typeComboBox";
            metadataLeaf1.Id = 2635;
            metadataLeaf2.ComponentName = "categoryComboBox";
            metadataLeaf2.Id = 2637;
            metadataLeaf3.ComponentName = "subTypeComboBox";
            metadataLeaf3.Id = 2636;
            metadataLeaf4.ComponentName = "departmentComboBox";
            metadataLeaf4.Id = 2633;
            metadataLeaf5.ComponentName = "priorityComboBox";
            metadataLeaf5.Id = 6058;
            metadataLeaf6.ComponentName = "requestorSearchControl";
            metadataLeaf6.Id = 2630;
            metadataLeaf7.ComponentName = "createTemplateLabel";
            metadataLeaf7.Id = -1;
            metadataLeaf8.ComponentName = "createTemplateButton";
            metadataLeaf8.Id = -1;
            metadataLeaf9.ComponentName = "locationComboBox";
            metadataLeaf9.Id = 6057;
            metadataLeaf10.ComponentName = "locationCheckBox";
            metadataLeaf10.Id = -1;
            metadataLeaf11.ComponentName = "subtypeCheckBox";
            metadataLeaf11.Id = -1;
            metadataLeaf12.ComponentName = "categoryCheckBox";
            metadataLeaf12.Id = -1;
            metadataLeaf13.ComponentName = "requestorCheckBox";
            metadataLeaf13.Id = -1;
            metadataLeaf14.ComponentName = "clickLabel";
            metadataLeaf14.Id = -1;
            metadataLeaf14.ThisComponent = null;
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf1 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf2 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf3 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf4 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf5 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf6 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf7 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf8 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf9 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf10 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf11 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf12 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf13 );
            this.policyMatchingCriteriaPanel.MetadataIds.Add( metadataLeaf14 );
            this.policyMatchingCriteriaPanel.Name = "policyMatchingCriteriaPanel";
            this.policyMatchingCriteriaPanel.ShowCreateTemplateButton = false;
            this.policyMatchingCriteriaPanel.Size = new System.Drawing.Size( 296, 329 );
            this.policyMatchingCriteriaPanel.TabIndex = 0;
            this.policyMatchingCriteriaPanel.ConsolidateMetadataIds();
            // 
            // policyEnabledCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan( this.policyEnabledCheckBox, 2 );
            this.policyEnabledCheckBox.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.bindingSource, "IsEnabled", true ) );
            this.policyEnabledCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyEnabledCheckBox.Location = new System.Drawing.Point( 0, 453 );
            this.policyEnabledCheckBox.Margin = new System.Windows.Forms.Padding( 0, 10, 15, 5 );
            this.policyEnabledCheckBox.Name = "policyEnabledCheckBox";
            this.policyEnabledCheckBox.Size = new System.Drawing.Size( 638, 17 );
            this.policyEnabledCheckBox.TabIndex = 4;
            this.policyEnabledCheckBox.Text = "Policy Enabled";
            this.policyEnabledCheckBox.UseVisualStyleBackColor = true;
            this.policyEnabledCheckBox.CheckedChanged += new System.EventHandler( this.policyEnabledCheckBox_CheckedChanged );
            // 
            // dialogTextLabel
            // 
            this.tableLayoutPanel3.SetColumnSpan( this.dialogTextLabel, 2 );
            this.dialogTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogTextLabel.IsRequired = false;
            this.dialogTextLabel.Location = new System.Drawing.Point( 0, 0 );
            this.dialogTextLabel.Margin = new System.Windows.Forms.Padding( 0, 0, 5, 0 );
            this.dialogTextLabel.Name = "dialogTextLabel";
            this.dialogTextLabel.Size = new System.Drawing.Size( 648, 26 );
            this.dialogTextLabel.TabIndex = 0;
            this.dialogTextLabel.Text = "S";
            // 
            // nameTextBox
            // 
            this.nameTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.nameTextBox.Caption = "Name:";
            this.nameTextBox.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "" ) );
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.nameTextBox.FormKey = null;
            this.nameTextBox.HasPaddingForErrorIcon = true;
            this.nameTextBox.Location = new System.Drawing.Point( 0, 36 );
            this.nameTextBox.Margin = new System.Windows.Forms.Padding( 0, 10, 0, 0 );
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size( 326, 35 );
            this.nameTextBox.TabIndex = 1;
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point( 10, 485 );
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding( 0 );
            metadataLeaf15.ComponentName = "helpButton";
            metadataLeaf15.Id = 2642;
            metadataLeaf16.ComponentName = "cancelButton";
            metadataLeaf16.Id = 2644;
            metadataLeaf17.ComponentName = "acceptButton";
            metadataLeaf17.Id = 2643;
            this.dialogButtonBar1.MetadataIds.Add( metadataLeaf15 );
            this.dialogButtonBar1.MetadataIds.Add( metadataLeaf16 );
            this.dialogButtonBar1.MetadataIds.Add( metadataLeaf17 );
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size( 300, 23 );
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding( 0, 20, 5, 0 );
            this.dialogButtonBar1.Size = new System.Drawing.Size( 653, 39 );
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler( this.OnCancel );
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler( this.OnAccept );
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler( this.dialogButtonBar1_HelpButtonClick );
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel3.Controls.Add( this.whatGroupBox, 1, 2 );
            this.tableLayoutPanel3.Controls.Add( this.whichGroupBox, 0, 2 );
            this.tableLayoutPanel3.Controls.Add( this.policyEnabledCheckBox, 0, 3 );
            this.tableLayoutPanel3.Controls.Add( this.dialogTextLabel, 0, 0 );
            this.tableLayoutPanel3.Controls.Add( this.nameTextBox, 0, 1 );
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point( 10, 10 );
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 15 );
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.Size = new System.Drawing.Size( 653, 475 );
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // technicianAutoComplete
            // 
            this.technicianAutoComplete.AutocompleteFields = ( (System.Collections.Specialized.StringCollection)( resources.GetObject( "technicianAutoComplete.AutocompleteFields" ) ) );
            this.technicianAutoComplete.ComboBox = null;
            this.technicianAutoComplete.DataSource = null;
            this.technicianAutoComplete.EmptyComboToolTip = "Start typing username";
            // 
            // SkillRoutingPolicyDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size( 668, 534 );
            this.Controls.Add( this.tableLayoutPanel3 );
            this.Controls.Add( this.dialogButtonBar1 );
            this.FormMetadataId = 2625;
            this.HelpButton = true;
            this.HelpContextId = 1061;
            metadataLeaf18.ComponentName = "whatGroupBox";
            metadataLeaf18.Id = 2638;
            metadataLeaf18.ThisComponent = this.whatGroupBox;
            metadataLeaf19.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf19.Id = 2639;
            metadataLeaf19.ThisComponent = this.technicianComboBox;
            metadataLeaf20.ComponentName = "whichGroupBox";
            metadataLeaf20.Id = 2628;
            metadataLeaf20.ThisComponent = this.whichGroupBox;
            policyMatchingCriteriaPanel1.ComponentName = "PolicyMatchingCriteriaPanel";
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf1 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf2 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf3 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf4 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf5 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf6 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf7 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf8 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf9 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf10 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf11 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf12 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf13 );
            policyMatchingCriteriaPanel1.MetadataIds.Add( metadataLeaf14 );
            policyMatchingCriteriaPanel1.ThisComponent = this.policyMatchingCriteriaPanel;
            metadataLeaf21.ComponentName = "policyEnabledCheckBox";
            metadataLeaf21.Id = 2641;
            metadataLeaf21.ThisComponent = this.policyEnabledCheckBox;
            metadataLeaf22.ComponentName = "dialogTextLabel";
            metadataLeaf22.Id = 2626;
            metadataLeaf22.ThisComponent = this.dialogTextLabel;
            metadataLeaf23.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf23.Id = 2627;
            metadataLeaf23.ThisComponent = this.nameTextBox;
            dialogButtonBar.ComponentName = "DialogButtonBar";
            dialogButtonBar.MetadataIds.Add( metadataLeaf15 );
            dialogButtonBar.MetadataIds.Add( metadataLeaf16 );
            dialogButtonBar.MetadataIds.Add( metadataLeaf17 );
            dialogButtonBar.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add( metadataLeaf18 );
            this.MetadataIds.Add( metadataLeaf19 );
            this.MetadataIds.Add( metadataLeaf20 );
            this.MetadataIds.Add( policyMatchingCriteriaPanel1 );
            this.MetadataIds.Add( metadataLeaf21 );
            this.MetadataIds.Add( metadataLeaf22 );
            this.MetadataIds.Add( metadataLeaf23 );
            this.MetadataIds.Add( dialogButtonBar );
            this.MinimumSize = new System.Drawing.Size( 676, 250 );
            this.Name = "SkillRoutingPolicyDetailWindow";
            this.Padding = new System.Windows.Forms.Padding( 10, 10, 5, 10 );
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "SkillRoutingPolicyDetailWindow";
            this.whatGroupBox.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).EndInit();
            this.whichGroupBox.ResumeLayout( false );
            this.whichGroupBox.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout( false );
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        private BrariVanLabel dialogTextLabel;
        private BrariVanLabeledTextBox nameTextBox;
        private BrariVanLabeledComboBox technicianComboBox;

        private System.Windows.Forms.BindingSource bindingSource;
        private AutoCompleteHelperComponent technicianAutoComplete;
        private BrariVanGroupBox whatGroupBox;
        private BrariVanGroupBox whichGroupBox;

        private DialogButtonBar dialogButtonBar1;
        private TableLayoutOrganizer tableLayoutOrganizer1;

        #endregion

        private PolicyMatchingCriteriaPanel policyMatchingCriteriaPanel;
        public BrariVanCheckBox policyEnabledCheckBox;
    }
}
