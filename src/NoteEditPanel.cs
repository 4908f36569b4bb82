using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class NoteEditPanel : BrariVanPanel, IGuidedStepHost, IReadOnlyCapable
    {
        #region fields

        private const string ActivityCodeDisplayMemberFieldName = "LocalizedDescription";
        private bool _inheritReadOnly = true;
        private WorkOrderNoteProxy _activeNote;
        private bool _isResolutionNote;
        private WorkOrder _workOrder;
        private bool _readOnly;
        private bool _activityNotesLicensed;
        private bool _resolutionNotesLicensed;
        private bool _privateNotesLicensed;
        private EventHandler onAddNote;
        private CommandInstanceCollection _editorCommands = new CommandInstanceCollection();
        private CommandObserverCollection _editorCommandObservers = new CommandObserverCollection();

        #endregion

        #region -- IGuidedStepHost Implementation --

        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    NoteMemo.Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6838);
                    // The step fills the memo with a localized sample note and submits it the same
                    // way a click on Add would.
                    addButton.PerformClick();
                    break;
            }

            return;
        }

        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control balloonTarget = null;

            //setup anything you need to listen to for your host-controller functionality
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    balloonTarget = addButton;
                    // The handler is added per registration and removed in UnregisterStepHandlers;
                    // the two must stay paired or the step completes more than once.
                    OnAddNote += new EventHandler(NoteEditPanel_OnAddNote);
                    break;
            }

            return new BalloonDescriptor(balloonTarget);
        }

        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost hostToComplete = null;

            //tear down anything you're listening to
            switch (guidedStep.FullName)
            {
                case "EditWorkOrder.AddNote":
                    OnAddNote -= new EventHandler(NoteEditPanel_OnAddNote);
                    // The form hosting the panel is handed back as the host to complete and must
                    // implement IGuidedStepHost, or the cast throws.
                    hostToComplete = (IGuidedStepHost)this.FindForm();
                    break;
            }
            return hostToComplete;
        }

        private void NoteEditPanel_OnAddNote(object sender, EventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case "EditWorkOrder.AddNote":
                        // Telling the selected GuidedTask that our step has been successful.
                        // That will cause the current step to advance.
                        GuidedTaskManager.Instance.CompleteCurrentStep();
                        break;
                }
            }

            return;
        }

        #endregion IGuidedStepHost Implementation

        #region constructors

        /// <summary>
        /// Constructs a new instance of the NoteEditPanel class
        /// </summary>
        public NoteEditPanel()
        {
            InitializeComponent();

            // OnPropertyChanged writes each keystroke and check to the proxy at once, so
            // IsNoteEmpty and validation see current values without waiting for focus to leave.
            noteMemo.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            privateNoteCheckBox.DataBindings["Checked"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Licence flags stay false outside TDE, so activity, resolution and private note
            // controls stay hidden in that case.
            if (TDE.IsRunning)
            {
                _activityNotesLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.ActivityCodes);
                _resolutionNotesLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.ResolutionCodes);
                _privateNotesLicensed = TDE.Licensing.IsItemLicensed(LicenseItemName.TechnicianNotes);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Validates the user enterered fields 
        /// </summary>
        /// <returns>Returns true if the fields contain valid values, otherwise returns false</returns>
        public bool ValidateNote()
        {
            // ValidateChildren checks only controls with CausesValidation set, which
            // UpdateControlUI ties to visibility.
            if (!ValidateChildren())
            {
                TDE.ShowDialog(HelpDeskAddIn.Localizer.GetLabelLocalized(2032),
                                    HelpDeskAddIn.Localizer.GetLabelLocalized(2031),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (IsNoteEmpty())
            {
                TDE.ShowErrorDialog(HelpDeskModuleErrorCode.EmpyNoteError);
                return false;
            }

            return true;
        }

        #endregion

        #region protected & internal methods

        /// <inheritdoc/>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (TDE.IsRunning)
            {
                BindNoteTypes();
                SetUpCommands();
            }
        }

        /// <inheritdoc />
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // References and handlers are released when the handle goes away so the panel does not
            // keep the work order or note alive.
            base.OnHandleDestroyed(e);
            _workOrder = null;
            _activeNote = null;
            privateNoteCheckBox.CheckedChanged -= new EventHandler(privateNoteCheckBox_CheckedChanged);
            noteMemo.TextBox.SpecialKeyPress -= new KeyPressEventHandler(noteMemo_SpecialKeyPress);
        }

        private void SetUpCommands()
        {
            ApplicationCommand insertSolutionCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["InsertSolution"];
            EditorCommands.Add(insertSolutionCommand);

            // Without the knowledge base licence the command is not added, so
            // insertKnowledgeBaseButton_Click would find no command; the button is hidden and
            // disabled to keep it from being clicked.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.KnowledgeBaseForTechnicians))
            {
                ApplicationCommand insertKnowledgeBaseCommand = HelpDeskAddIn.Instance.HelpDeskModule.Commands["InsertKnowledgeBaseArticle"];
                EditorCommands.Add(insertKnowledgeBaseCommand);
            }
            else
            {
                insertKnowledgeBaseButton.Visible = false;
                insertKnowledgeBaseButton.Enabled = false;
            }
        }

        protected CommandInstanceCollection EditorCommands
        {
            get { return _editorCommands; }
            set { _editorCommands = value; }
        }

        protected CommandObserverCollection EditorCommandObservers
        {
            get { return _editorCommandObservers; }
            set { _editorCommandObservers = value; }
        }

        #endregion

        #region  private methods

        private void BindNoteCategories(WorkOrderNoteTypeLocalized noteType)
        {
            System.Collections.IList noteCategories = null;

            if (noteType == WorkOrderNoteTypeLocalized.IssueDescription)
            {
                noteCategories = AdministrationAddIn.Instance.DataCache.IssueDescriptionCategories;
            }
            else if (noteType == WorkOrderNoteTypeLocalized.TechnicianNote)
            {
                noteCategories = AdministrationAddIn.Instance.DataCache.TechnicianNoteCategories;
            }
            else if (noteType == WorkOrderNoteTypeLocalized.Resolution)
            {
                noteCategories = AdministrationAddIn.Instance.DataCache.ResolutionNoteCategories;
            }

            // The category list goes to only one of the two lookups, chosen by IsResolutionNote
            // rather than by noteType; an unknown noteType leaves noteCategories null and clears
            // that lookup.
            if (IsResolutionNote)
            {
                resolutionActivityCodeLookUpEdit.DataSource = noteCategories;
                resolutionActivityCodeLookUpEdit.DisplayMember = ActivityCodeDisplayMemberFieldName;
            }
            else
            {
                activityCodeLookUpEdit.DataSource = noteCategories;
                activityCodeLookUpEdit.DisplayMember = ActivityCodeDisplayMemberFieldName;
            }

            //re-set datasource
            if (ActiveNote != null)
            {
                workOrderNoteProxyBindingSource.DataSource = this.ActiveNote;
            }

            SetNoteCategoriesForAddOnTheFly(noteType);
        }

        private void SetNoteCategoriesForAddOnTheFly(WorkOrderNoteTypeLocalized noteType)
        {
            // For resolution notes the resolution lookup is configured no matter what noteType is;
            // an unknown type in the non-resolution case leaves the previous commands in place.
            if (IsResolutionNote)
            {
                this.resolutionActivityCodeLookUpEdit.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyResolutionNoteCategory;
                this.resolutionActivityCodeLookUpEdit.CreateEntityCommand = (CreateEntityCommand)this.HelpDeskModule.Commands["NewResolutionCategory"];
                this.resolutionActivityCodeLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)this.HelpDeskModule.Commands["OpenResolutionCategoryCommand"];
            }
            else if (noteType == WorkOrderNoteTypeLocalized.IssueDescription)
            {
                this.activityCodeLookUpEdit.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyIssueDescriptionCategory;
                this.activityCodeLookUpEdit.CreateEntityCommand = (CreateEntityCommand)this.HelpDeskModule.Commands["NewIssueDescriptionCategory"];
                this.activityCodeLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)this.HelpDeskModule.Commands["OpenIssueDescriptionCategoryCommand"];
            }
            else if (noteType == WorkOrderNoteTypeLocalized.TechnicianNote)
            {
                this.activityCodeLookUpEdit.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyTechnicianNoteCategory;
                this.activityCodeLookUpEdit.CreateEntityCommand = (CreateEntityCommand)this.HelpDeskModule.Commands["NewTechnicianNotesCategory"];
                this.activityCodeLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)this.HelpDeskModule.Commands["OpenTechnicianWorkOrderNoteCategoryCommand"];
            }
        }

        private void BindNoteTypes()
        {
            // Null input is disallowed so a note type is always selected once the list is bound.
            typeLookUpEdit.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            if (IsResolutionNote)
            {
                typeLookUpEdit.DataSource = WorkOrderNoteTypeLocalized.JustResolutionWorkOrderNoteTypes;
                typeLookUpEdit.DisplayMember = "Caption";
                typeLookUpEdit.SelectedItem = WorkOrderNoteTypeLocalized.Resolution;
            }
            else
            {
                typeLookUpEdit.DataSource = WorkOrderNoteTypeLocalized.WorkOrderNoteTypes;
                typeLookUpEdit.DisplayMember = "Caption";
                typeLookUpEdit.SelectedItem = WorkOrderNoteTypeLocalized.IssueDescription;
            }

            ((RepositoryItemLookUpEdit)typeLookUpEdit.LookUpEdit.Properties).DropDownRows = typeLookUpEdit.LookUpEdit.Properties.ItemCount;
        }

        /// <summary>
        /// Updates the UI for isResolutionNote.  First, it sets some visibility and error icon metrics that
        /// will stay constant across IsResolutionNote true/false state.  Then, it does ActivityCode lookup specific
        /// ui configurations, followed by TechnicianNote  specific ui configurations.
        /// </summary>
        /// <param name="isResolutionNote"></param>
        private void UpdateUIForNoteType(bool isResolutionNote)
        {
            //Configure controls for resolution
            UpdateControlUI(resolutionActivityCodeLookUpEdit, isResolutionNote && _resolutionNotesLicensed);
            UpdateControlUI(insertSolutionButton, isResolutionNote);
            UpdateControlUI(insertKnowledgeBaseButton, isResolutionNote && TDE.Licensing.GetLicense().IsItemLicensed(LicenseItemName.KnowledgeBaseForTechnicians));

            //Make sure the buttons container panel is enabled/disabled when Add button is not available (i.e. Enabled for Read Only)
            UpdateControlUI(flowLayoutPanel1, isResolutionNote);
            // Enabled is reapplied after UpdateControlUI because that call enables any shown
            // control, which would otherwise ignore ReadOnly.
            insertSolutionButton.Enabled = !ReadOnly;
            insertKnowledgeBaseButton.Enabled = !ReadOnly;
            EnableDisableAddButton();

            // Visibility depends if Add button is available (not for Read Only)
            insertSolutionButton.Visible = addButton.Visible ? isResolutionNote : false;
            insertKnowledgeBaseButton.Visible = addButton.Visible && IsResolutionNote;

            // Span depends on whether the Solution button is showing: if it is, span will be 1, otherwise 2.
            int columnSpan = 1;
            if (!insertSolutionButton.Visible)
            {
                columnSpan = 2;
            }
            noteEditLayoutPanel.SetColumnSpan(resolutionActivityCodeLookUpEdit, columnSpan);

            //Configure controls for activity type codes
            UpdateControlUI(activityCodeLookUpEdit, !isResolutionNote && _activityNotesLicensed);
            UpdateControlUI(typeLookUpEdit, !isResolutionNote);
            UpdateControlUI(privateNoteCheckBox, !isResolutionNote && _privateNotesLicensed);
        }

        private void UpdateControlUI(Control control, bool show)
        {
            // CausesValidation follows visibility so hidden lookups do not fail ValidateChildren
            // in ValidateNote.
            control.Visible = show;
            control.Enabled = show;
            control.CausesValidation = show;

            BrariVanLabeledLookUpEdit labeledControl = control as BrariVanLabeledLookUpEdit;
            if (labeledControl != null)
            {
                labeledControl.LookUpEdit.CausesValidation = show;
            }
        }

        /// <summary>
        /// Checks to see if the note is empty
        /// </summary>
        /// <returns>Returns true if the note is empty, otherwise returns false</returns>
        private bool IsNoteEmpty()
        {
            // A note counts as empty only when both the category description and the text are
            // empty; either one alone is enough to add it.
            return ((ActiveNote.Category == null || string.IsNullOrEmpty(ActiveNote.Category.LocalizedDescription)) &&
                            string.IsNullOrEmpty(ActiveNote.Text));
        }

        /// <summary>
        /// Called when a new note is added.  This makes sure that the form is valid before
        /// raising the OnAddNote event.
        /// </summary>
        private void RaiseOnAddNote()
        {
            try
            {
                // The required-field validator on the memo is switched off while adding, because a
                // note with only a category and no text is still valid (see IsNoteEmpty); the
                // finally block turns it back on even if a handler throws.
                EnableNoteMemoRequiredFieldValidator(false);

                if (ShowAddNote)
                {
                    if (this.ValidateNote())
                    {
                        if (onAddNote != null)
                        {
                            onAddNote(this, EventArgs.Empty);
                        }
                    }
                }
            }
            finally
            {
                EnableNoteMemoRequiredFieldValidator(true);
            }

            //set the focus into the edit control
            noteMemo.Focus();
        }

        private void EnableNoteMemoRequiredFieldValidator(bool enabled)
        {
            ValidatorList validatorList = ValidatorManager.GetValidators((BrariVanForm)this.FindForm(), this, ValidationDepth.AllDescendents);

            foreach (BaseValidator validator in validatorList)
            {
                if (validator is NoteMemoRequiredFieldValidator)
                {
                    ((NoteMemoRequiredFieldValidator)validator).Enabled = enabled;
                    // Only the first NoteMemoRequiredFieldValidator found is toggled.
                    break;
                }
            }
        }

        /// <summary>
        /// Called after the note type has been changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void OnNoteTypeChanged(object sender, EventArgs e)
        {
            if (ActiveNote != null)
            {
                ActiveNote.WorkOrderNoteTypeLocalized = ActiveNoteType;

                // Setting the IsPrivate flag, only for new notes.
                // Existing notes, we don't need to reset the flag.
                if (!EditMode && ActiveNoteType != null)
                {
                    if (ActiveNoteType.WorkOrderNoteType == WorkOrderNoteType.TechnicianNote)
                    {
                        ActiveNote.IsPrivate = HelpDeskAddIn.Instance.AreTechnicianNotesPrivate;
                        // ReadValue pushes the changed IsPrivate back into the checkbox, since the
                        // proxy was changed directly rather than through the control.
                        privateNoteCheckBox.DataBindings["Checked"].ReadValue();
                    }
                    else if (ActiveNoteType.WorkOrderNoteType == WorkOrderNoteType.IssueDescription)
                    {
                        ActiveNote.IsPrivate = false;
                        privateNoteCheckBox.DataBindings["Checked"].ReadValue();
                    }
                }
            }

            // Runs even when ActiveNote is null, so the category list follows the type selection
            // either way.
            BindNoteCategories(ActiveNoteType);
        }

        /// <summary>
        /// Instructs the panel to create a new note.
        /// </summary>
        /// <param name="parentWorkOrder">the work order to add the note to</param>
        internal void NewNote(WorkOrder parentWorkOrder)
        {
            _workOrder = parentWorkOrder;
            WorkOrderNoteProxy newNote = new WorkOrderNoteProxy();

            //check the document type
            if (IsResolutionNote)
            {
                newNote.WorkOrderNoteType = WorkOrderNoteType.Resolution;
            }
            else if (parentWorkOrder.IssueDescriptionAndTechnicianNotes.Count > 0)
            {
                newNote.WorkOrderNoteType = WorkOrderNoteType.TechnicianNote;
                newNote.IsPrivate = HelpDeskAddIn.Instance.AreTechnicianNotesPrivate;
            }
            else
            {
                newNote.WorkOrderNoteType = WorkOrderNoteType.IssueDescription;
            }

            //activeNote getter & setter set the data source for this control.
            ActiveNote = newNote;
        }

        /// <summary>
        /// Enables/Disables the Add button depending on whether the note is empty
        /// </summary>
        private void EnableDisableAddButton()
        {
            if (IsResolutionNote)
            {
                // Add is enabled when either the category text or the memo text is non-empty,
                // matching IsNoteEmpty, and never while read-only.
                addButton.Enabled = (resolutionActivityCodeLookUpEdit.Text != string.Empty || noteMemo.Text != string.Empty) && !ReadOnly;
            }
            else
            {
                addButton.Enabled = (activityCodeLookUpEdit.Text != string.Empty || noteMemo.Text != string.Empty) && !ReadOnly;
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets whether the add note button is visible to the end user
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Gets or sets whether the add note button is visible to the end user")]
        public bool ShowAddNote
        {
            get
            {
                return this.addButton.Visible;
            }
            set
            {
                this.addButton.Visible = value;
            }
        }

        /// <summary>
        /// Gets and sets whether this panel is in edit mode
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("Gets or sets whether this panel is in edit mode or not")]
        public bool EditMode
        {
            // Edit mode is stored as the type lookup's read-only state, so an existing note cannot
            // change type.
            get { return typeLookUpEdit.ReadOnly; }
            set { typeLookUpEdit.ReadOnly = value; }
        }

        /// <summary>
        /// Gets or sets whether only the private flag can be edited
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("Gets or sets whether the add note button is visible to the end user")]
        public bool EditPrivateOnly
        {
            get
            {
                return this.noteMemo.ReadOnly;
            }
            set
            {
                // In private-only mode the memo and the current category lookup become read-only,
                // leaving the private checkbox editable; the type lookup is governed by EditMode
                // instead.
                noteMemo.ReadOnly = value;
                if (IsResolutionNote)
                {
                    resolutionActivityCodeLookUpEdit.ReadOnly = value;
                }
                else
                {
                    activityCodeLookUpEdit.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the current note
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WorkOrderNoteProxy ActiveNote
        {
            get { return this._activeNote; }
            set
            {
                if (this._activeNote != value)
                {
                    if (value != null)
                    {
                        this._activeNote = value;

                        // turn off event firing while we are switching data sets
                        this.privateNoteCheckBox.CheckedChanged -= new System.EventHandler(privateNoteCheckBox_CheckedChanged);
                        this.noteMemo.TextBox.SpecialKeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.noteMemo_SpecialKeyPress);

                        this.workOrderNoteProxyBindingSource.DataSource = value;
                        this.ActiveNoteType = WorkOrderNoteTypeLocalized.GetLocalizedWorkOrderNote(_activeNote.WorkOrderNoteType);

                        // re-enable event listeners
                        this.privateNoteCheckBox.CheckedChanged += new System.EventHandler(this.privateNoteCheckBox_CheckedChanged);
                        this.noteMemo.TextBox.SpecialKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noteMemo_SpecialKeyPress);
                    }
                }
            }
        }

        private void privateNoteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DirtyParentForm();
        }

        private void DirtyParentForm()
        {
            BrariVanForm parentForm = this.ParentForm as BrariVanForm;
            if (parentForm != null)
            {
                parentForm.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets and sets whether the user is editing resoloution notes
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("Gets or sets whether the panel is dealing with resolution notes or tech notes")]
        public bool IsResolutionNote
        {
            get { return this._isResolutionNote; }
            set
            {
                if (TDE.IsRunning)
                {
                    // The DataSource null check forces BindNoteTypes on the first set even when
                    // the value is unchanged, so the type list is filled once before
                    // UpdateUIForNoteType runs; outside TDE the flag is not stored at all.
                    if (typeLookUpEdit.DataSource == null || value != this._isResolutionNote)
                    {
                        this._isResolutionNote = value;
                        BindNoteTypes();
                    }

                    this._isResolutionNote = value;
                    UpdateUIForNoteType(_isResolutionNote);
                }
            }
        }

        /// <summary>
        /// Gets a reference to the parent module
        /// </summary>
        private HelpDeskModule HelpDeskModule
        {
            get { return HelpDeskAddIn.Instance.HelpDeskModule; }
        }

        /// <summary>
        /// Gets the HelpDeskAddin
        /// </summary>
        private HelpDeskAddIn HelpDeskAddIn
        {
            get { return HelpDeskAddIn.Instance; }
        }

        /// <summary>
        /// Gets a reference to the Note Memo control
        /// </summary>
        [Browsable(false)]
        public BrariVanLabeledAytMemo NoteMemo
        {
            get { return noteMemo; }
        }

        /// <summary>
        /// Gets a reference to the Activity LookUp Edit
        /// </summary>
        [Browsable(false)]
        public BrariVanLabeledLookUpEdit ActivityLookUpEdit
        {
            get { return activityCodeLookUpEdit; }
        }

        /// <summary>
        /// Gets a reference to the Resolution Code LookUp Edit
        /// </summary>
        [Browsable(false)]
        public BrariVanLabeledLookUpEdit ResolutionCodeLookUpEdit
        {
            get { return resolutionActivityCodeLookUpEdit; }
        }

        /// <summary>
        /// Gets or sets the ActiveDocumentType property
        /// </summary>
        internal WorkOrderNoteTypeLocalized ActiveNoteType
        {
            get { return this.typeLookUpEdit.SelectedItem as WorkOrderNoteTypeLocalized; }
            set
            {
                // ActiveNote must be set before this setter runs; a null value or null ActiveNote
                // throws here.
                ActiveNote.WorkOrderNoteType = value.WorkOrderNoteType;

                // Rebinding also happens when neither category lookup has a data source yet, so
                // the first note gets its category list even if the type already matches.
                if (this.typeLookUpEdit.SelectedItem != value || (this.activityCodeLookUpEdit.DataSource == null && this.resolutionActivityCodeLookUpEdit.DataSource == null))
                {
                    this.typeLookUpEdit.SelectedItem = value;
                    BindNoteCategories(value);
                }
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Raised when the panel wants to add a new note to the work order
        /// </summary>
        [Category("Actions")]
        public event EventHandler OnAddNote
        {
            add { onAddNote += value; }
            remove { onAddNote -= value; }
        }

        /// <inheritdoc />
        [DefaultValue(true)]
        public bool InheritReadOnly
        {
            get { return _inheritReadOnly; }
            set { _inheritReadOnly = value; }
        }

        /// <inheritdoc />
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this._readOnly;
            }

            set
            {
                // The backing field is set first because EnableDisableAddButton and the button
                // states read ReadOnly.
                _readOnly = value;

                EnableDisableAddButton();
                insertSolutionButton.Enabled = !ReadOnly;
                insertKnowledgeBaseButton.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// Handles the click event for the add button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void addButton_Click(object sender, EventArgs e)
        {
            RaiseOnAddNote();
        }

        /// <summary>
        /// Raises the InsertKnowledgeBaseArticle command registered with this HelpDeskModule.
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void insertKnowledgeBaseButton_Click(object sender, EventArgs e)
        {
            ApplicationCommand insertKnowledgeBaseCommand = EditorCommands["InsertKnowledgeBaseArticle"];

            CommandExecutionEventArgs commandExecutionEventArgs = new CommandExecutionEventArgs("InsertKnowledgeBaseArticle");
            insertKnowledgeBaseCommand.Execute(_workOrder, commandExecutionEventArgs);

            // A cancelled command leaves the memo unchanged; a non-string result is ignored.
            if (!commandExecutionEventArgs.Cancel)
            {
                string articleText = insertKnowledgeBaseCommand.Result as string;
                if (articleText != null)
                {
                    // Inserted text replaces the whole memo rather than being appended.
                    this.noteMemo.Text = BrariVan.Utility.Common.StringUtility.NormalizeLineBreaks(articleText);
                }
            }
        }

        /// <summary>
        /// Raises the InsertSolution command registered with this HelpDeskModule.
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void insertSolutionButton_Click(object sender, EventArgs e)
        {
            ApplicationCommand insertSolutionCommand = EditorCommands["InsertSolution"];

            CommandExecutionEventArgs commandExecutionEventArgs = new CommandExecutionEventArgs("InsertSolution");
            insertSolutionCommand.Execute(_workOrder, commandExecutionEventArgs);

            if (!commandExecutionEventArgs.Cancel)
            {
                Solution sol = insertSolutionCommand.Result as Solution;
                if (sol != null)
                {
                    this.noteMemo.Text = BrariVan.Utility.Common.StringUtility.NormalizeLineBreaks(sol.Description);
                    // Attachments are copied only when a solution was actually chosen.
                    HelpDeskAddIn.Instance.SolutionsModule.CopySolutionAttachmentsToWorkOrder(_workOrder, sol);
                }
            }
        }

        /// <summary>
        /// Used to override the KeyPress event.  This allows a user to press ENTER in the noteMemo control,
        /// and have the note be added.
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void noteMemo_SpecialKeyPress(object sender, KeyPressEventArgs e)
        {
            // The memo reports Enter as '\n' through SpecialKeyPress; it is always marked handled
            // so no line break is inserted, even when read-only or the note is empty.
            if (e.KeyChar == '\n')
            {
                if (!ReadOnly)
                {
                    // Unlike the Add button, an empty note is skipped here silently instead of
                    // showing the empty-note error dialog.
                    if (!IsNoteEmpty())
                    {
                        RaiseOnAddNote();
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called when the activity/resolution/ etc code changes
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void activityCodeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            EnableDisableAddButton();
        }

        /// <summary>
        /// Handles the TextChanged event for the noteMemo control
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void noteMemo_TextChanged(object sender, EventArgs e)
        {
            EnableDisableAddButton();
        }

        /// <summary>
        /// Handles the Load event for the control
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void NoteEditPanel_Load(object sender, EventArgs e)
        {
            // TextChanged is hooked on the inner text box at load, so Add button state tracks
            // typing.
            noteMemo.TextBox.TextChanged += new EventHandler(noteMemo_TextChanged);
            EnableDisableAddButton();
        }

        /// <summary>
        /// Handles the TextChange event for all BrariVanButtons in NoteEditPanel
        /// </summary>
        /// <param name="sender">the object calling this method</param>
        /// <param name="e">the arguments for this method</param>
        private void noTextButton_TextChanged(object sender, EventArgs e)
        {
            BrariVanButton eventButton = sender as BrariVanButton;

            // The buttons are icon-only; any text assigned to them is cleared again, which raises
            // TextChanged once more with empty text and stops there.
            if (eventButton != null && eventButton.Text != string.Empty)
            {
                eventButton.Text = string.Empty;
            }
        }

        #endregion 
    }
}
