/*
 * Edits one e-mail request policy in a WinForms dialog. The policy has matching criteria (To
 * address, subject, requestor, requestor department, requestor location), each switched on by its
 * own checkbox, and actions (auto-response, assigned technician, work order template,
 * use-To-address). BindFormToData sets things up in a fixed order: commands, then lookup lists,
 * then subject Format/Parse handlers, then the policy instance on the binding source, then
 * authorization and default-policy handling, then lookup commands. On save, IsFormValid adds
 * database duplicate checks after the base validation. Those checks show their own warnings and
 * set a flag so ShowValidationErrorDialog skips its generic dialog once. Persist copies the
 * checkbox states into the policy's "defined" flags and then saves inside a transaction.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;


namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
   /// <summary>
   /// Dialog window concrete class used to edit an EmailRequestPolicy.
   /// </summary>
   public class EmailRequestPolicyDialog : BrariVanDialog
   {
      #region Member Variables

      /// <summary>
      /// Lookup lists held by the form so OnHandleDestroyed can release them. Four come from the
      /// administration DataCache; the technician list comes from
      /// AdministrationAddIn.GetTechnicians.
      /// </summary>
      private EmailMonitorAddressInfoCollection _emailMonitorAddressInfos         = null;
      private DepartmentInfoCollection          _departmentInfos                  = null;
      private LocationInfoCollection            _locationInfos                    = null;
      private TechnicianInfoCollection          _techInfos                        = null;
      private IncidentTemplateInfoCollection    _incidentTemplateInfos            = null;
      /// <summary>
      /// Taken from the help-desk module's shared command collection in SetUpCommands. It runs the
      /// template picker, and its IsAuthorized decides whether panel1 is shown.
      /// </summary>
      private SelectTemplateForEmailRequestPolicyCommand   _selectTemplateCommand = null;
      /// <summary>
      /// Created new for each dialog in SetUpCommands and set as the work order template lookup's
      /// edit command in SetLookUpEditHyperLinkDoubleClickCommands.
      /// </summary>
      private OpenIncidentTemplateCommand                  _openIncidentTemplateCommand = null;
      private CommandObserver                              _selectTemplateCommandObserver = null;
      /// <summary>
      /// Set by IsFormValid when a duplicate name or criteria check fails.
      /// ShowValidationErrorDialog reads it and resets it, so the generic error dialog is skipped
      /// exactly once.
      /// </summary>
      private bool _uniquePolicyValidationErrorOccurred = false;

      /// <summary>
      /// Metadata ids passed to the localizer and to HelpDeskAddIn.ShowDialog to get the null-item
      /// label and the duplicate-warning title and messages.
      /// </summary>
      private const int AnyCriteriaLabelMetadataId = 4811;
      private const int DuplicateDialogTitleMetadataId = 6109;
      private const int DuplicateNameDialogMessageMetadataId = 6110;
      private const int DuplicateMatchingCriteriaDialogMessageMetadataId = 6111;
      
      /// <summary>
      /// Localized text shown in place of an unset criterion. Only the constructor that takes an
      /// editable object assigns it; the default constructor leaves it null.
      /// </summary>
      private string _nullItemString;

      #endregion

      /// <summary>
      /// Gets the policy.
      /// </summary>
      /// <value>The policy.</value>
      public EmailRequestPolicy Policy
      {
         get
         {
            // The base class stores the edited object as IEditableObject. A reference cast throws
            // InvalidCastException for any other type and passes null through unchanged.
            return (EmailRequestPolicy)EditableObject;
         }
      }

      /// <summary>
      /// Gets the null item string.
      /// </summary>
      /// <value>The null item string.</value>
      private string NullItemString
      {
         get
         {
            return _nullItemString;
         }
      }


      /// <summary>
      /// Default constructor.
      /// </summary>
      public EmailRequestPolicyDialog()
      {
         // Builds the controls only. The null-item string and the requestor NullText stay unset on
         // this path.
         InitializeComponent();
      }

      /// <summary>
      /// Constructor used when showing this class.
      /// </summary>
      /// <param name="editableObject">The editableObject</param>
      /// <param name="editableObjectChangeType">The editableObjectChangeType.</param>
      public EmailRequestPolicyDialog(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
         : base(editableObject, editableObjectChangeType)
      {
         // InitializeComponent must run first, because the next two lines read the metadata-driven
         // localizer result into a control that the designer code creates.
         InitializeComponent();
         _nullItemString = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(AnyCriteriaLabelMetadataId);  // "Any"
         // The requestor search control has no Bind method of its own like the other lookups, so
         // its NullText is set here once.
         requestorSearchControl.LookUpEdit.Properties.NullText = _nullItemString;
      }


      /// <summary>
      /// Binds the form to the data.
      /// </summary>
      protected override void BindFormToData()
      {
         // Must come before CheckForControlsToDisable, which reads
         // _selectTemplateCommand.IsAuthorized, and before BindEvents, which assigns
         // _openIncidentTemplateCommand as an edit command.
         SetUpCommands();
         // The lookup lists are assigned before the policy instance is given to the binding source
         // below.
         BindInfoCollections();
         // Hooks Format and Parse onto the "Text" binding that InitializeComponent added, so the
         // subject's null value is converted from the first time the policy is pushed into the
         // control.
         SetUpSubjectTextBoxBindings();
         // The designer set the binding source's DataSource to the EmailRequestPolicy type.
         // Assigning the instance here makes every designer binding (name, enabled, criteria,
         // actions) read and write this policy.
         emailRequestPolicyBindingSource.DataSource = Policy;
         CheckForControlsToDisable();

         // For the default policy the criteria checkboxes are disabled and left unchecked. The
         // criteria controls keep the designer's Enabled = false, so its matching criteria stay
         // locked.
         if (Policy.IsDefaultPolicy())
         {
            DisableDefaultPolicyControls();
         }
         else
         {
            // Setting Checked raises CheckedChanged only when the value changes. A flag that is
            // true enables its control through the handlers below. A flag that is false leaves the
            // checkbox at its designer default, so no handler runs.
            PullCheckboxes();
         }
         // Runs last, after the edit command instance exists and the lists are bound.
         BindEvents();
      }


      /// <summary>
      /// Checks if the user's role was authorized to execute some commands. 
      /// If not set some controls to be invisible.
      /// </summary>
      private void CheckForControlsToDisable()
      {
         // panel1 holds both the work order template lookup and its select button, so an
         // unauthorized role sees neither.
         if (!_selectTemplateCommand.IsAuthorized) panel1.Visible = false;
      }


      /// <summary>
      /// Sets controls to read-only.
      /// </summary>
      private void DisableDefaultPolicyControls()
      {
         // Only the name, the enabled flag and the criteria checkboxes are locked. The controls in
         // the actions group stay editable.
         policyNameTextBox.ReadOnly            = true;
         policyEnabledCheckBox.ReadOnly        = true;
         toAddressCheckBox.Enabled             = false;
         subjectCheckBox.Enabled               = false;
         requestorCheckBox.Enabled             = false;
         departmentCheckBox.Enabled            = false;
         locationCheckBox.Enabled              = false;
         defaultPolicyCannotBeModifiedLabel.Visible = true;
      }


      /// <summary>
      /// Sets up the subject text box bindings.
      /// </summary>
      private void SetUpSubjectTextBoxBindings()
      {
         // The indexer returns the "Text" binding created in InitializeComponent. Parse turns
         // control text into the Subject value, and Format turns Subject into display text.
         subjectTextBox.DataBindings["Text"]. Parse += new ConvertEventHandler(subjectTextBox_Parse);
         subjectTextBox.DataBindings["Text"].Format += new ConvertEventHandler(subjectTextBox_Format);
      }


      /// <summary>
      /// Sets up the commands.
      /// </summary>
      private void SetUpCommands()
      {
         // The indexed command is cast to its concrete type; a command of another type under this
         // key would throw InvalidCastException.
         _selectTemplateCommand = (SelectTemplateForEmailRequestPolicyCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["SelectTemplateForEmailRequestPolicy"];
         _openIncidentTemplateCommand = new OpenIncidentTemplateCommand(HelpDeskAddIn.Instance.HelpDeskModule);
         _openIncidentTemplateCommand.ValidateCommandState();
         _selectTemplateCommandObserver = new CommandObserver(_selectTemplateCommand);
         // Registers selectTemplateButton with an observer on the select-template command, linking
         // the button to that command's state.
         _selectTemplateCommandObserver.Add(selectTemplateButton);
      }


      /// <summary>
      /// Binds the info collections.
      /// </summary>
      private void BindInfoCollections()
      {
         BindEmailMonitorAddressInfos();
         BindDepartmentInfos();
         BindLocationInfos();
         BindTechInfos();
         BindIncidentTemplateInfos();
      }


      /// <summary>
      /// Posts the bind form to data.
      /// </summary>
      protected override void PostBindFormToData()
      {
         // Stretches the subject box up to the edit button. With the designer values, the button
         // Left is 194 and its left margin is 5, which gives a width of 189.
         subjectTextBox.Width = subjectEditButton.Left - subjectEditButton.Margin.Left;
      }


      /// <summary>
      /// Overridden to manually remove/dispose all those event objects stored within the Collection objects.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnHandleDestroyed(EventArgs e)
      {
         // The base handler runs first. The fields are then dropped one by one, and each null
         // check makes a repeated call do nothing.
         base.OnHandleDestroyed(e);

         //Remove the references to all of the InfoCollections within the datacache 
         //through this form, since we are done with the relationship and also because most 
         //of these collections are included with modular instances of Collection 
         //(which have internal event lists) as part of their type and would otherwise never be 
         //garbage collected because these collections are ALWAYS referenced. The lists that
         //the datacache holds are let go without being cleared, as other screens still show them.
         if (_emailMonitorAddressInfos != null)
         {
            _emailMonitorAddressInfos = null;  //so that if we get called again we are still happy
         }

         if (_departmentInfos != null)
         {
            _departmentInfos = null;
         }


         if (_locationInfos != null)
         {
            _locationInfos = null;
         }

         // _techInfos is the only list here that does not come from the DataCache, so it is the
         // only one whose items are cleared before the reference is dropped.
         if (_techInfos != null)
         {
            _techInfos.Clear();
            _techInfos = null;
         }

         if (_incidentTemplateInfos != null)
         {
            _incidentTemplateInfos = null;
         }

      }


      /// <summary>
      /// Binds the email monitor address infos.
      /// </summary>
      private void BindEmailMonitorAddressInfos()
      {
         // Same cached list the DataCache exposes. It is not sorted, unlike the department,
         // location, template and technician lists.
         _emailMonitorAddressInfos = AdministrationAddIn.Instance.DataCache.EmailMonitorAddressInfos;

         // The policy's current ToAddress goes through EnsureValueIsInList on this list before the
         // list becomes the lookup's DataSource.
         EnsureValueIsInList(_emailMonitorAddressInfos, Policy.ToAddress);
         
         toAddressLookUpEdit.LookUpEdit.Properties.NullText = this.NullItemString; 
         toAddressLookUpEdit.DataSource = _emailMonitorAddressInfos;
      }


      /// <summary>
      /// Binds the incident template infos.
      /// </summary>
      private void BindIncidentTemplateInfos()
      {
         _incidentTemplateInfos = AdministrationAddIn.Instance.DataCache.IncidentTemplateInfos;
         if (_incidentTemplateInfos.SupportsSorting)
         {
            // Sorts ascending by the lookup's DisplayMember, which the designer set to
            // "TemplateName". Lists that do not support sorting keep their order.
            _incidentTemplateInfos.ApplySort(workOrderTemplateLookUpEdit.DisplayMember, ListSortDirection.Ascending);
         }
         // No NullText is set for this lookup, unlike the criteria lookups.
         workOrderTemplateLookUpEdit.DataSource = _incidentTemplateInfos;
      }


      /// <summary>
      /// Binds the department infos.
      /// </summary>
      public void BindDepartmentInfos()
      {
         _departmentInfos = AdministrationAddIn.Instance.DataCache.DepartmentInfos;
         if (_departmentInfos.SupportsSorting)
         {
            // Sorts by the designer's DisplayMember "Name" when the list allows it; the same
            // pattern is used for locations and technicians.
            _departmentInfos.ApplySort(departmentLookUpEdit.DisplayMember, ListSortDirection.Ascending);
         }
         departmentLookUpEdit.LookUpEdit.Properties.NullText = NullItemString;
         departmentLookUpEdit.DataSource = _departmentInfos;
      }


      /// <summary>
      /// Binds the location infos.
      /// </summary>
      private void BindLocationInfos()
      {
         _locationInfos = AdministrationAddIn.Instance.DataCache.LocationInfos;
         if (_locationInfos.SupportsSorting)
         {
            _locationInfos.ApplySort(locationLookUpEdit.DisplayMember, ListSortDirection.Ascending);
         }
         locationLookUpEdit.LookUpEdit.Properties.NullText = NullItemString;
         locationLookUpEdit.DataSource = _locationInfos;
      }


      /// <summary>
      /// Binds the tech infos.
      /// </summary>
      private void BindTechInfos()
      {
         // Only technicians for the call-center area are offered. The list is bound through the
         // "EditValue" binding to AssignedTechnicianId, with ValueMember "Id".
         _techInfos = AdministrationAddIn.GetTechnicians(ShowTechniciansConfiguration.TechniciansArea.CallCenter);
         if (_techInfos.SupportsSorting) _techInfos.ApplySort(technicianLookUpEdit.DisplayMember, ListSortDirection.Ascending);
         technicianLookUpEdit.DataSource = _techInfos;
      }


      /// <summary>
      /// Binds the events.
      /// </summary>
      private void BindEvents()
      {
         //Set up LookUpEdit events to respond to a double-click on the hyperlink within the control
         SetLookUpEditHyperLinkDoubleClickCommands();

         //Set up LookUpEdit properties for use with adding on the fly
         SetLookUpEditAddOnTheFlyProperties();
      }


      /// <summary>
      /// Handles the format event of the subjectTextBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
      private void subjectTextBox_Format(object sender, ConvertEventArgs e)
      {
         // A null Subject is shown as the null-item label; for example, a policy with no subject
         // displays that label in the box.
         if (e.Value == null) e.Value = _nullItemString;
      }


      /// <summary>
      /// Handles the parse event of the subjectTextBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
      private void subjectTextBox_Parse(object sender, ConvertEventArgs e)
      {
         // Reverses Format: text equal to the null-item label is stored as a null Subject. Any
         // other text, including an edited expression, is stored as typed.
         if (e.Value.Equals(_nullItemString)) e.Value = null;
      }


      /// <summary>
      /// Sets the LookUpEdit add on the fly properties.
      /// </summary>
      private void SetLookUpEditAddOnTheFlyProperties()
      {
         //Email monitor address
         toAddressLookUpEdit.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddOnTheFlyEmailMonitorAddress;
         // Each criteria lookup gets a securable operation and a create command from its module's
         // command collection. The requestor and work order template controls get neither here.
         toAddressLookUpEdit.CreateEntityCommand = (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewEmailMonitorAddress"];

         //Department
         departmentLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
         departmentLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"];

         //Location
         locationLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
         locationLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"];

         //Technician
         technicianLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
         technicianLookUpEdit.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewTechnician"];
      }


      /// <summary>
      /// Sets the LookUpEdit HyperLinkDoubleClickCommands.
      /// </summary>
      private void SetLookUpEditHyperLinkDoubleClickCommands()
      {
         //Set LookUpEdit's edit commands
         toAddressLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenEmailMonitorAddress"];
         // Each edit command is cast to OpenLookupTableEntityCommand from the module's command
         // collection; a command of another type under the key throws.
         departmentLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"];
         locationLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenLocation"];
         technicianLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenTechnician"];
         // The template lookup uses the dialog's own OpenIncidentTemplateCommand instance, which
         // SetUpCommands must already have created.
         workOrderTemplateLookUpEdit.EditEntityCommand = _openIncidentTemplateCommand;
      }


      /// <summary>
      /// Check if the form is valid.
      /// </summary>
      /// <returns></returns>
      protected override bool IsFormValid()
      {
         // Base validation runs first. The duplicate queries run only when it passes, so the
         // database is not queried for a form that already fails.
         bool isFormValid = base.IsFormValid();
         if (isFormValid)
         {
            bool isValid = EnsureUniquePolicyNameAndMatchingCriteria();
            if (!isValid)
            {
               // Tells ShowValidationErrorDialog that a specific duplicate warning has already
               // been shown.
               _uniquePolicyValidationErrorOccurred = true;
               isFormValid = false;
            }
         }

         return isFormValid;

      }


      /// <summary>
      /// Shows the validation error dialog.
      /// </summary>
      public override void ShowValidationErrorDialog()
      {
         // After a failed duplicate check the user has already seen a warning. The flag is reset
         // and the generic dialog is skipped; later failures show it again.
         if (_uniquePolicyValidationErrorOccurred)
         {
            _uniquePolicyValidationErrorOccurred = false;
            return;
         }

         base.ShowValidationErrorDialog();
      }


      /// <summary>
      /// Ensures the unique policy name and matching criteria.
      /// </summary>
      /// <returns></returns>
      private bool EnsureUniquePolicyNameAndMatchingCriteria()
      {
         bool duplicatePolicyFound = false;
         // Both duplicate queries share one connection, which is opened here and released when the
         // using block ends.
         using (base.DBSession.Connect())
         {
            // Confirm that the new Cloned Name is a non-duplicate
            duplicatePolicyFound = HasDuplicatePolicyName(base.DBSession, Policy);

            // Confirm that the Cloned Name/Criteria combination is not a duplicate
            if (!duplicatePolicyFound)
            {
               // Runs only when the name is unique, so at most one warning dialog appears. For
               // example, a duplicate name returns false at once without querying the criteria.
               duplicatePolicyFound = HasDuplicatePolicyMatchingCriteria(base.DBSession, Policy);
            }
         }
         // duplicatePolicyFound will now be true if ONE or BOTH duplicates were found
         bool isValid = !duplicatePolicyFound;

         return isValid;
      }


      /// <summary>
      /// Determines whether [has duplicate policy name] [the specified db session].
      /// </summary>
      /// <param name="dbSession">The db session.</param>
      /// <param name="currentEmailRequestPolicy">The current email request policy.</param>
      /// <returns>
      /// 	<c>true</c> if [has duplicate policy name] [the specified db session]; otherwise, <c>false</c>.
      /// </returns>
      private bool HasDuplicatePolicyName(DBSession dbSession, EmailRequestPolicy currentEmailRequestPolicy)
      {
         // The module service makes the decision for the given session and policy. This method
         // only adds the warning dialog and returns the result unchanged.
         bool duplicate = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyName(dbSession, currentEmailRequestPolicy);
         if (duplicate)
         {
            HelpDeskAddIn.Instance.ShowDialog(DuplicateNameDialogMessageMetadataId,
                                              DuplicateDialogTitleMetadataId,
                                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
         return duplicate;
      }


      /// <summary>
      /// Determines whether [has duplicate policy matching criteria] [the specified db session].
      /// </summary>
      /// <param name="dbSession">The db session.</param>
      /// <param name="currentEmailRequestPolicy">The current email request policy.</param>
      /// <returns>
      /// 	<c>true</c> if [has duplicate policy matching criteria] [the specified db session]; otherwise, <c>false</c>.
      /// </returns>
      private bool HasDuplicatePolicyMatchingCriteria(DBSession dbSession, EmailRequestPolicy currentEmailRequestPolicy)
      {
         RulesPolicy duplicatePolicy;
         // The service also returns the conflicting policy through the out parameter. Its Name is
         // passed to ShowDialog with the criteria message and title.
         bool duplicate = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyCriteria(dbSession, currentEmailRequestPolicy, out duplicatePolicy);
         if (duplicate)
         {
            HelpDeskAddIn.Instance.ShowDialog(DuplicateMatchingCriteriaDialogMessageMetadataId,
                                              DuplicateDialogTitleMetadataId,
                                              MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                              duplicatePolicy.Name);
         }
         return duplicate;
      }


      /// <summary>
      /// Persists this instance.
      /// </summary>
      public override void Persist()
      {
         //Set boolean properties for filters using checkboxes
         PushCheckboxes();
         
         // open transaction
         base.DBSession.BeginTransaction();
         // Persisting and committing share one try block. Any exception from either rolls the
         // transaction back before it propagates.
         try
         {
            // persist
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistEmailRequestPolicy(base.DBSession, Policy);
            base.DBSession.CommitTransaction();
         }
         catch (Exception)
         {
            base.DBSession.RollbackTransaction();
            // A bare throw rethrows the same exception with its original stack trace after the
            // rollback.
            throw;
         }
      }


      /// <summary>
      /// Communicates the dialogs editable object change and other dialog parameters to other Modules and AddIns.
      /// </summary>
      /// <param name="editableObjectChangeType">Enumeration for the way the editable object was changed since the last edit or save.</param>
      public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
      {
         // Base notification first, then the help-desk module's EmailRequestPolicyChanged event
         // with this policy and change type.
         base.NotifyEditableObjectChanged(editableObjectChangeType);
         EmailRequestPolicyChangeEventArgs eventArgs = new EmailRequestPolicyChangeEventArgs(Policy, editableObjectChangeType);
         HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailRequestPolicyChanged(this, eventArgs);
      }


      /// <summary>
      /// Handles the Click event of the subjectEditButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void subjectEditButton_Click(object sender, EventArgs e)
      {
         // The subject expression is edited in a separate modal dialog, which the using block
         // disposes. The designer made subjectTextBox read-only.
         using (EmailRequestSubjectRegularExpressionDialog dialog = new EmailRequestSubjectRegularExpressionDialog())
         {
            // Seeds the editor with the current Subject, which may be null when no subject is set.
            dialog.SubjectRegularExpression = Policy.Subject;
            DialogResult dr = dialog.ShowDialog();
            // Any result other than Cancel is accepted, so OK or any other close result applies
            // the edited expression.
            if (dr != DialogResult.Cancel)
            {
               subjectTextBox.Text = dialog.SubjectRegularExpression;
               // The designer binding updates only OnValidation, so WriteValue pushes the new text
               // into Policy.Subject at once, going through subjectTextBox_Parse.
               subjectTextBox.DataBindings["Text"].WriteValue();
            }
         }
      }


      /// <summary>
      /// Handles the Click event of the autoResponseTemplateButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void autoResponseTemplateButton_Click(object sender, EventArgs e)
      {
         // Passes this dialog to the shared helper that opens the auto-response notification
         // template dialog.
         HelpDeskCommon.ShowAutoResponseNotificationsTemplateDialog(this);
      }


      /// <summary>
      /// Handles the Click event of the selectTemplateButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void selectTemplateButton_Click(object sender, EventArgs e)
      {
         CommandExecutionEventArgs eventArgs = new CommandExecutionEventArgs("SelectTemplate");

         // Execute may set Cancel on the event args. The command's TemplateInfo and Template are
         // read only when it does not.
         _selectTemplateCommand.Execute(this, eventArgs);
         if (!eventArgs.Cancel)
         {
            IncidentTemplateInfo templateInfo = _selectTemplateCommand.TemplateInfo;
            // The picked template's info goes through EnsureValueIsInList on the template list
            // before it is selected.
            EnsureValueIsInList(_incidentTemplateInfos, templateInfo);
            // The lookup's ValueMember is "Id", so selecting by the template's Id picks the
            // matching entry. The cast throws if Template is not a WorkOrder.
            workOrderTemplateLookUpEdit.SelectedValue = ((WorkOrder)_selectTemplateCommand.Template).Id;
         }
      }


      /// <summary>
      /// Handles the CheckedChanged event of the toAddressCheckBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void ToAddressCheckBoxChanged(object sender, EventArgs e)
      {
         // Shared lookup overload: it enables the To address lookup from the checkbox and clears
         // it when unchecked.
         CheckStateChanged(toAddressLookUpEdit, toAddressCheckBox);
      }


      /// <summary>
      /// Handles the CheckedChanged event of the subjectCheckBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void SubjectCheckBoxChanged(object sender, EventArgs e)
      {
         // The subject has no lookup control, so it gets its own handler. The text box and the
         // edit button follow the checkbox together.
         subjectEditButton.Enabled = subjectCheckBox.Checked;
         subjectTextBox.Enabled = subjectCheckBox.Checked;

         if (!subjectCheckBox.Checked)
         {
            // Writing the null-item label and then calling WriteValue makes Parse store a null
            // Subject. The error icon on the inner TextBox is then cleared.
            subjectTextBox.Text = _nullItemString;
            Binding subjectDataBinding = subjectTextBox.DataBindings["Text"];
            if (subjectDataBinding != null)
            {
               subjectDataBinding.WriteValue();
            }
            base.ErrorProvider.SetError(subjectTextBox.TextBox, null);
         }
      }


      /// <summary>
      /// Handles the CheckedChanged event of the requestorCheckBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void RequestorCheckBoxChanged(object sender, EventArgs e)
      {
         // Resolves to the EntitySearchGridLookUpEdit overload, because requestorSearchControl is
         // a UserSearchGridLookUpEdit.
         CheckStateChanged(requestorSearchControl, requestorCheckBox);
      }


      /// <summary>
      /// Handles the CheckedChanged event of the departmentCheckBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void DepartmentCheckBoxChanged(object sender, EventArgs e)
      {
         CheckStateChanged(departmentLookUpEdit, departmentCheckBox);
      }


      /// <summary>
      /// Handles the CheckedChanged event of the locationCheckBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void LocationCheckBoxChanged(object sender, EventArgs e)
      {
         CheckStateChanged(locationLookUpEdit, locationCheckBox);
      }


      /// <summary>
      /// Checks the state changed.
      /// </summary>
      /// <param name="lookupEdit">The lookup edit.</param>
      /// <param name="checkBox">The check box.</param>
      private void CheckStateChanged(BrariVanLabeledLookUpEdit lookupEdit, CheckBox checkBox)
      {
         // Checked enables the lookup. Unchecked clears it, writes the cleared SelectedItem back
         // to the policy when the binding exists, and removes any error icon.
         lookupEdit.Enabled = checkBox.Checked;

         if (!checkBox.Checked)
         {
            lookupEdit.Clear();
            Binding dataBinding = lookupEdit.DataBindings["SelectedItem"];
            if (dataBinding != null)
            {
               dataBinding.WriteValue();
            }
            base.ErrorProvider.SetError(lookupEdit.Control, null);
         }
      }


      /// <summary>
      /// Checks the state changed.
      /// </summary>
      /// <param name="searchControl">The search control.</param>
      /// <param name="checkBox">The check box.</param>
      private void CheckStateChanged(EntitySearchGridLookUpEdit searchControl, CheckBox checkBox)
      {
         // Checked enables the search control. Unchecked clears its selection and removes any
         // error icon on its inner control.
         searchControl.Enabled = checkBox.Checked;

         if (!checkBox.Checked)
         {
            searchControl.Clear();
            base.ErrorProvider.SetError(searchControl.Control, null);
         }
      }


      /// <summary>
      /// Handles the AcceptButtonClick event of the dialogButtonBar control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
      {
         // Accept, Cancel and Help are forwarded unchanged to the base dialog's SaveAndClose,
         // CancelAndClose and Help.
         base.SaveAndClose();
      }


      /// <summary>
      /// Handles the CancelButtonClick event of the dialogButtonBar control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
      {
         base.CancelAndClose();
      }


      /// <summary>
      /// Handles the HelpButtonClick event of the dialogButtonBar control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
      {
         base.Help();
      }


      /// <summary>
      /// Called from a control that changes a policy on this dialog to invoke a 
      /// notification. Implemented to update the Policy subclasses.
      /// </summary>
      /// <param name="editableObjectChangeType"></param>
      public void InvokePolicyNotification(EditableObjectChangeType editableObjectChangeType)
      {
         // Policy is null when the dialog has no editable object; nothing is raised then.
         if (Policy != null)
         {
            EmailRequestPolicyChangeEventArgs eventArgs = new EmailRequestPolicyChangeEventArgs(Policy, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailRequestPolicyChanged(this, eventArgs);
         }
      }


      /// <summary>
      /// Pull the checkboxes.
      /// </summary>
      private void PullCheckboxes()
      {
         // Pulls each "defined" flag into its checkbox, and the CheckedChanged handlers enable the
         // matching controls. PushCheckboxes is the reverse mapping.
         toAddressCheckBox.Checked   = Policy.IsToAddressDefined;
         subjectCheckBox.Checked     = Policy.IsSubjectDefined;
         requestorCheckBox.Checked   = Policy.IsRequestorDefined;
         departmentCheckBox.Checked  = Policy.IsRequestorDepartmentDefined;
         locationCheckBox.Checked    = Policy.IsRequestorLocationDefined;
      }


      /// <summary>
      /// Push the checkboxes.
      /// </summary>
      private void PushCheckboxes()
      {
         // Each flag is set from its checkbox, so this must run before persisting to record the
         // criteria the user checked or unchecked.
         Policy.IsRequestorDefined           = requestorCheckBox.Checked;
         // The department and location checkboxes map to the RequestorDepartment and
         // RequestorLocation flags, matching PullCheckboxes.
         Policy.IsRequestorDepartmentDefined = departmentCheckBox.Checked;
         Policy.IsRequestorLocationDefined   = locationCheckBox.Checked;
         Policy.IsToAddressDefined           = toAddressCheckBox.Checked;
         Policy.IsSubjectDefined             = subjectCheckBox.Checked;
      }
      
      
      #region Form Designer Generated Code

      /// <summary>
      /// Owns the binding source and the TableLayoutOrganizer, both created with this container in
      /// InitializeComponent, and is disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private BrariVan.Application.Framework.WinForms.BrariVanCheckBox policyEnabledCheckBox;
      private BrariVan.Application.Framework.WinForms.BrariVanGroupBox matchingCriteriaGroupBox;
      private BrariVan.Application.Framework.WinForms.BrariVanGroupBox actionsGroupBox;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox policyNameTextBox;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel dialogTextLabel;
      private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
      private System.Windows.Forms.TableLayoutPanel conditionTableLayoutPanel;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit locationLookUpEdit;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit departmentLookUpEdit;
      private System.Windows.Forms.CheckBox requestorCheckBox;
      private System.Windows.Forms.CheckBox departmentCheckBox;
      private System.Windows.Forms.CheckBox locationCheckBox;
      private BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit requestorSearchControl;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit toAddressLookUpEdit;
      private System.Windows.Forms.CheckBox subjectCheckBox;
      private System.Windows.Forms.CheckBox toAddressCheckBox;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private BrariVan.Application.Framework.WinForms.BrariVanCheckBox sendAutoResponseCheckBox;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit technicianLookUpEdit;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel createWorkOrderLabel;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel setTechnicianAssignedHelpTextLabel;
      private BrariVan.Application.Framework.WinForms.BrariVanCheckBox useToAddressCheckBox;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel useToAddressHelpTextLabel;
      /// <summary>
      /// Every bound control goes through this source. The designer gives it the EmailRequestPolicy
      /// type, and BindFormToData replaces that with the edited instance.
      /// </summary>
      private System.Windows.Forms.BindingSource emailRequestPolicyBindingSource;
      /// <summary>
      /// Bound to Subject with OnValidation updates. It is read-only, so text reaches it only
      /// through the regex editor or the subject checkbox handler.
      /// </summary>
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox subjectTextBox;
      private BrariVan.Application.Framework.WinForms.BrariVanButton subjectEditButton;
      private System.Windows.Forms.Panel subjectPanel;
      private BrariVan.Application.Framework.WinForms.BrariVanButton autoResponseTemplateButton;
      /// <summary>
      /// Holds the work order template lookup and selectTemplateButton; it is hidden when the
      /// select-template command is not authorized.
      /// </summary>
      private System.Windows.Forms.Panel panel1;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit workOrderTemplateLookUpEdit;
      private BrariVan.Application.Framework.WinForms.BrariVanButton selectTemplateButton;
      /// <summary>
      /// Hidden in the designer and shown only by DisableDefaultPolicyControls.
      /// </summary>
      private BrariVan.Application.Framework.WinForms.BrariVanLabel defaultPolicyCannotBeModifiedLabel;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // Only the designer container is disposed here. The base class handles the rest of
         // disposal.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      /// <summary>
      ///  Initializes the component.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf26 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf27 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf28 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf29 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf30 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf31 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf32 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf33 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf34 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf35 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf36 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf37 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf38 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf39 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf40 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf41 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf42 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf43 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         this.policyEnabledCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
         this.emailRequestPolicyBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.matchingCriteriaGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
         this.conditionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.subjectCheckBox = new System.Windows.Forms.CheckBox();
         this.toAddressCheckBox = new System.Windows.Forms.CheckBox();
         this.toAddressLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
         this.locationLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
         this.departmentLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
         this.requestorCheckBox = new System.Windows.Forms.CheckBox();
         this.departmentCheckBox = new System.Windows.Forms.CheckBox();
         this.locationCheckBox = new System.Windows.Forms.CheckBox();
         this.requestorSearchControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.UserSearchGridLookUpEdit();
         this.subjectPanel = new System.Windows.Forms.Panel();
         this.subjectTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
         this.subjectEditButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.defaultPolicyCannotBeModifiedLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.actionsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.autoResponseTemplateButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.useToAddressCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
         this.technicianLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
         this.sendAutoResponseCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
         this.createWorkOrderLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.setTechnicianAssignedHelpTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.useToAddressHelpTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.workOrderTemplateLookUpEdit = new BrariVan.Application.Framework.WinForms.BrariVanLabeledLookUpEdit();
         this.selectTemplateButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.policyNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
         this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.emailRequestPolicyBindingSource)).BeginInit();
         this.matchingCriteriaGroupBox.SuspendLayout();
         this.conditionTableLayoutPanel.SuspendLayout();
         this.subjectPanel.SuspendLayout();
         this.actionsGroupBox.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         this.panel1.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // policyEnabledCheckBox
         // 
         this.policyEnabledCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.policyEnabledCheckBox.AutoSize = true;
         this.policyEnabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailRequestPolicyBindingSource, "IsEnabled", true));
         this.policyEnabledCheckBox.Location = new System.Drawing.Point(0, 442);
         this.policyEnabledCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
         this.policyEnabledCheckBox.Name = "policyEnabledCheckBox";
         this.policyEnabledCheckBox.Size = new System.Drawing.Size(285, 17);
         this.policyEnabledCheckBox.TabIndex = 4;
         this.policyEnabledCheckBox.Text = "_policy Enabled";
         this.policyEnabledCheckBox.UseVisualStyleBackColor = true;
         // 
         // emailRequestPolicyBindingSource
         // 
         this.emailRequestPolicyBindingSource.DataSource = typeof(BrariVan.Core.BOM.HelpDesk.EmailRequestPolicy);
         // 
         // matchingCriteriaGroupBox
         // 
         this.matchingCriteriaGroupBox.Controls.Add(this.conditionTableLayoutPanel);
         this.matchingCriteriaGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.matchingCriteriaGroupBox.Location = new System.Drawing.Point(0, 68);
         this.matchingCriteriaGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
         this.matchingCriteriaGroupBox.Name = "matchingCriteriaGroupBox";
         this.matchingCriteriaGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
         this.matchingCriteriaGroupBox.Size = new System.Drawing.Size(290, 364);
         this.matchingCriteriaGroupBox.TabIndex = 2;
         this.matchingCriteriaGroupBox.TabStop = false;
         this.matchingCriteriaGroupBox.Text = "_matching Criteria";
         // 
         // conditionTableLayoutPanel
         // 
         this.conditionTableLayoutPanel.AutoSize = true;
         this.conditionTableLayoutPanel.ColumnCount = 2;
         this.conditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.conditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.conditionTableLayoutPanel.Controls.Add(this.subjectCheckBox, 0, 1);
         this.conditionTableLayoutPanel.Controls.Add(this.toAddressCheckBox, 0, 0);
         this.conditionTableLayoutPanel.Controls.Add(this.toAddressLookUpEdit, 1, 0);
         this.conditionTableLayoutPanel.Controls.Add(this.locationLookUpEdit, 1, 4);
         this.conditionTableLayoutPanel.Controls.Add(this.departmentLookUpEdit, 1, 3);
         this.conditionTableLayoutPanel.Controls.Add(this.requestorCheckBox, 0, 2);
         this.conditionTableLayoutPanel.Controls.Add(this.departmentCheckBox, 0, 3);
         this.conditionTableLayoutPanel.Controls.Add(this.locationCheckBox, 0, 4);
         this.conditionTableLayoutPanel.Controls.Add(this.requestorSearchControl, 1, 2);
         this.conditionTableLayoutPanel.Controls.Add(this.subjectPanel, 1, 1);
         this.conditionTableLayoutPanel.Controls.Add(this.defaultPolicyCannotBeModifiedLabel, 0, 5);
         this.conditionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
         this.conditionTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
         this.conditionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
         this.conditionTableLayoutPanel.Name = "conditionTableLayoutPanel";
         this.conditionTableLayoutPanel.RowCount = 6;
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.conditionTableLayoutPanel.Size = new System.Drawing.Size(275, 263);
         this.conditionTableLayoutPanel.TabIndex = 1;
         // 
         // subjectCheckBox
         // 
         this.subjectCheckBox.AutoSize = true;
         this.subjectCheckBox.Location = new System.Drawing.Point(0, 45);
         this.subjectCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.subjectCheckBox.Name = "subjectCheckBox";
         this.subjectCheckBox.Size = new System.Drawing.Size(15, 14);
         this.subjectCheckBox.TabIndex = 8;
         this.subjectCheckBox.UseVisualStyleBackColor = true;
         this.subjectCheckBox.CheckedChanged += new System.EventHandler(this.SubjectCheckBoxChanged);
         // 
         // toAddressCheckBox
         // 
         this.toAddressCheckBox.AutoSize = true;
         this.toAddressCheckBox.Location = new System.Drawing.Point(0, 0);
         this.toAddressCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.toAddressCheckBox.Name = "toAddressCheckBox";
         this.toAddressCheckBox.Size = new System.Drawing.Size(15, 14);
         this.toAddressCheckBox.TabIndex = 7;
         this.toAddressCheckBox.UseVisualStyleBackColor = true;
         this.toAddressCheckBox.CheckedChanged += new System.EventHandler(this.ToAddressCheckBoxChanged);
         // 
         // toAddressLookUpEdit
         // 
         this.toAddressLookUpEdit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.toAddressLookUpEdit.Caption = "_\"to\" Address:";
         this.toAddressLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailRequestPolicyBindingSource, "ToAddress", true));
         this.toAddressLookUpEdit.DataSource = null;
         this.toAddressLookUpEdit.DisplayMember = "Name";
         this.toAddressLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.toAddressLookUpEdit.Enabled = false;
         this.toAddressLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.toAddressLookUpEdit.FormKey = null;
         this.toAddressLookUpEdit.HasPaddingForErrorIcon = true;
         this.toAddressLookUpEdit.Location = new System.Drawing.Point(20, 0);
         this.toAddressLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.toAddressLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
         this.toAddressLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
         this.toAddressLookUpEdit.Name = "toAddressLookUpEdit";
         this.toAddressLookUpEdit.Size = new System.Drawing.Size(255, 35);
         this.toAddressLookUpEdit.TabIndex = 6;
         this.toAddressLookUpEdit.ValueMember = "EmailAddress";
         // 
         // locationLookUpEdit
         // 
         this.locationLookUpEdit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.locationLookUpEdit.Caption = "_requestor Location:";
         this.locationLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailRequestPolicyBindingSource, "RequestorLocation", true));
         this.locationLookUpEdit.DataSource = null;
         this.locationLookUpEdit.DisplayMember = "Name";
         this.locationLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.locationLookUpEdit.Enabled = false;
         this.locationLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.locationLookUpEdit.FormKey = null;
         this.locationLookUpEdit.HasPaddingForErrorIcon = true;
         this.locationLookUpEdit.Location = new System.Drawing.Point(20, 182);
         this.locationLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.locationLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
         this.locationLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
         this.locationLookUpEdit.Name = "locationLookUpEdit";
         this.locationLookUpEdit.Size = new System.Drawing.Size(255, 35);
         this.locationLookUpEdit.TabIndex = 5;
         this.locationLookUpEdit.ValueMember = "Name";
         // 
         // departmentLookUpEdit
         // 
         this.departmentLookUpEdit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.departmentLookUpEdit.Caption = "_requestor Department:";
         this.departmentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailRequestPolicyBindingSource, "RequestorDepartment", true));
         this.departmentLookUpEdit.DataSource = null;
         this.departmentLookUpEdit.DisplayMember = "Name";
         this.departmentLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.departmentLookUpEdit.Enabled = false;
         this.departmentLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.departmentLookUpEdit.FormKey = null;
         this.departmentLookUpEdit.HasPaddingForErrorIcon = true;
         this.departmentLookUpEdit.Location = new System.Drawing.Point(20, 137);
         this.departmentLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.departmentLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
         this.departmentLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
         this.departmentLookUpEdit.Name = "departmentLookUpEdit";
         this.departmentLookUpEdit.Size = new System.Drawing.Size(255, 35);
         this.departmentLookUpEdit.TabIndex = 3;
         this.departmentLookUpEdit.ValueMember = "Name";
         // 
         // requestorCheckBox
         // 
         this.requestorCheckBox.AutoSize = true;
         this.requestorCheckBox.Location = new System.Drawing.Point(0, 92);
         this.requestorCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.requestorCheckBox.Name = "requestorCheckBox";
         this.requestorCheckBox.Size = new System.Drawing.Size(15, 14);
         this.requestorCheckBox.TabIndex = 0;
         this.requestorCheckBox.UseVisualStyleBackColor = true;
         this.requestorCheckBox.CheckedChanged += new System.EventHandler(this.RequestorCheckBoxChanged);
         // 
         // departmentCheckBox
         // 
         this.departmentCheckBox.AutoSize = true;
         this.departmentCheckBox.Location = new System.Drawing.Point(0, 137);
         this.departmentCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.departmentCheckBox.Name = "departmentCheckBox";
         this.departmentCheckBox.Size = new System.Drawing.Size(15, 14);
         this.departmentCheckBox.TabIndex = 2;
         this.departmentCheckBox.UseVisualStyleBackColor = true;
         this.departmentCheckBox.CheckedChanged += new System.EventHandler(this.DepartmentCheckBoxChanged);
         // 
         // locationCheckBox
         // 
         this.locationCheckBox.AutoSize = true;
         this.locationCheckBox.Location = new System.Drawing.Point(0, 182);
         this.locationCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.locationCheckBox.Name = "locationCheckBox";
         this.locationCheckBox.Size = new System.Drawing.Size(15, 14);
         this.locationCheckBox.TabIndex = 4;
         this.locationCheckBox.UseVisualStyleBackColor = true;
         this.locationCheckBox.CheckedChanged += new System.EventHandler(this.LocationCheckBoxChanged);
         // 
         // requestorSearchControl
         // 
         this.requestorSearchControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.requestorSearchControl.ButtonAccessibleDefaultActionDescription = null;
         this.requestorSearchControl.ButtonAccessibleDescription = null;
         this.requestorSearchControl.ButtonAccessibleName = null;
         this.requestorSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
         this.requestorSearchControl.Caption = "_requestor:";
         this.requestorSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.emailRequestPolicyBindingSource, "Requestor", true));
         this.requestorSearchControl.DisplayMember = "FullName";
         this.requestorSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.requestorSearchControl.Enabled = false;
         this.requestorSearchControl.EntitySearchItem = null;
         this.requestorSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.requestorSearchControl.FormKey = null;
         this.requestorSearchControl.HasPaddingForErrorIcon = true;
         this.requestorSearchControl.Location = new System.Drawing.Point(20, 92);
         this.requestorSearchControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.requestorSearchControl.MaximumSize = new System.Drawing.Size(1000, 35);
         this.requestorSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
         this.requestorSearchControl.Name = "requestorSearchControl";
         this.requestorSearchControl.SearchAttributes = null;
         this.requestorSearchControl.Size = new System.Drawing.Size(255, 35);
         this.requestorSearchControl.TabIndex = 1;
         this.requestorSearchControl.ValueMember = "UserID";
         // 
         // subjectPanel
         // 
         this.subjectPanel.AutoSize = true;
         this.subjectPanel.Controls.Add(this.subjectTextBox);
         this.subjectPanel.Controls.Add(this.subjectEditButton);
         this.subjectPanel.Location = new System.Drawing.Point(20, 45);
         this.subjectPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.subjectPanel.Name = "subjectPanel";
         this.subjectPanel.Padding = new System.Windows.Forms.Padding(0, 1, 15, 0);
         this.subjectPanel.Size = new System.Drawing.Size(249, 37);
         this.subjectPanel.TabIndex = 13;
         // 
         // subjectTextBox
         // 
         this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.subjectTextBox.Caption = "_subject";
         this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emailRequestPolicyBindingSource, "Subject", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
         this.subjectTextBox.Enabled = false;
         this.subjectTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.subjectTextBox.FormKey = null;
         this.subjectTextBox.HasPaddingForErrorIcon = false;
         this.subjectTextBox.Location = new System.Drawing.Point(0, 1);
         this.subjectTextBox.Margin = new System.Windows.Forms.Padding(0);
         this.subjectTextBox.Name = "subjectTextBox";
         this.subjectTextBox.ReadOnly = true;
         this.subjectTextBox.Size = new System.Drawing.Size(189, 35);
         this.subjectTextBox.TabIndex = 10;
         // 
         // subjectEditButton
         // 
         this.subjectEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.subjectEditButton.AutoSize = true;
         this.subjectEditButton.Enabled = false;
         this.subjectEditButton.Location = new System.Drawing.Point(194, 14);
         this.subjectEditButton.Margin = new System.Windows.Forms.Padding(5, 13, 0, 0);
         this.subjectEditButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.subjectEditButton.MinimumSize = new System.Drawing.Size(40, 23);
         this.subjectEditButton.Name = "subjectEditButton";
         this.subjectEditButton.Size = new System.Drawing.Size(40, 23);
         this.subjectEditButton.TabIndex = 0;
         this.subjectEditButton.Text = "edit";
         this.subjectEditButton.UseVisualStyleBackColor = true;
         this.subjectEditButton.Click += new System.EventHandler(this.subjectEditButton_Click);
         // 
         // defaultPolicyCannotBeModifiedLabel
         // 
         this.defaultPolicyCannotBeModifiedLabel.AutoSize = true;
         this.conditionTableLayoutPanel.SetColumnSpan(this.defaultPolicyCannotBeModifiedLabel, 2);
         this.defaultPolicyCannotBeModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.defaultPolicyCannotBeModifiedLabel.IsRequired = false;
         this.defaultPolicyCannotBeModifiedLabel.Location = new System.Drawing.Point(0, 227);
         this.defaultPolicyCannotBeModifiedLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.defaultPolicyCannotBeModifiedLabel.Name = "defaultPolicyCannotBeModifiedLabel";
         this.defaultPolicyCannotBeModifiedLabel.Size = new System.Drawing.Size(275, 26);
         this.defaultPolicyCannotBeModifiedLabel.TabIndex = 14;
         this.defaultPolicyCannotBeModifiedLabel.Text = "This is the default policy.  Its matching criteria cannot be changed.";
         this.defaultPolicyCannotBeModifiedLabel.Visible = false;
         // 
         // actionsGroupBox
         // 
         this.actionsGroupBox.Controls.Add(this.tableLayoutPanel2);
         this.actionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.actionsGroupBox.Location = new System.Drawing.Point(305, 68);
         this.actionsGroupBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 0);
         this.actionsGroupBox.Name = "actionsGroupBox";
         this.actionsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
         this.actionsGroupBox.Size = new System.Drawing.Size(291, 364);
         this.actionsGroupBox.TabIndex = 3;
         this.actionsGroupBox.TabStop = false;
         this.actionsGroupBox.Text = "_actions";
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.AutoSize = true;
         this.tableLayoutPanel2.ColumnCount = 1;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel2.Controls.Add(this.autoResponseTemplateButton, 0, 1);
         this.tableLayoutPanel2.Controls.Add(this.useToAddressCheckBox, 0, 6);
         this.tableLayoutPanel2.Controls.Add(this.technicianLookUpEdit, 0, 3);
         this.tableLayoutPanel2.Controls.Add(this.sendAutoResponseCheckBox, 0, 0);
         this.tableLayoutPanel2.Controls.Add(this.createWorkOrderLabel, 0, 2);
         this.tableLayoutPanel2.Controls.Add(this.setTechnicianAssignedHelpTextLabel, 0, 4);
         this.tableLayoutPanel2.Controls.Add(this.useToAddressHelpTextLabel, 0, 7);
         this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 5);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.RowCount = 8;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel2.Size = new System.Drawing.Size(276, 264);
         this.tableLayoutPanel2.TabIndex = 0;
         // 
         // autoResponseTemplateButton
         // 
         this.autoResponseTemplateButton.AutoSize = true;
         this.autoResponseTemplateButton.Location = new System.Drawing.Point(20, 22);
         this.autoResponseTemplateButton.Margin = new System.Windows.Forms.Padding(20, 0, 0, 15);
         this.autoResponseTemplateButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.autoResponseTemplateButton.MinimumSize = new System.Drawing.Size(70, 23);
         this.autoResponseTemplateButton.Name = "autoResponseTemplateButton";
         this.autoResponseTemplateButton.Size = new System.Drawing.Size(75, 23);
         this.autoResponseTemplateButton.TabIndex = 18;
         this.autoResponseTemplateButton.Text = "_template...";
         this.autoResponseTemplateButton.UseVisualStyleBackColor = true;
         this.autoResponseTemplateButton.Click += new System.EventHandler(this.autoResponseTemplateButton_Click);
         // 
         // useToAddressCheckBox
         // 
         this.useToAddressCheckBox.AutoSize = true;
         this.useToAddressCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailRequestPolicyBindingSource, "UseToAddressForNotifications", true));
         this.useToAddressCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.useToAddressCheckBox.Location = new System.Drawing.Point(0, 219);
         this.useToAddressCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
         this.useToAddressCheckBox.Name = "useToAddressCheckBox";
         this.useToAddressCheckBox.Size = new System.Drawing.Size(276, 17);
         this.useToAddressCheckBox.TabIndex = 16;
         this.useToAddressCheckBox.Text = "_use \"To\" Address for e-mail";
         this.useToAddressCheckBox.UseVisualStyleBackColor = true;
         // 
         // technicianLookUpEdit
         // 
         this.technicianLookUpEdit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.technicianLookUpEdit.Caption = "_set Technician Assigned to:";
         this.technicianLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emailRequestPolicyBindingSource, "AssignedTechnicianId", true));
         this.technicianLookUpEdit.DataSource = null;
         this.technicianLookUpEdit.DisplayMember = "Name";
         this.technicianLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.technicianLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.technicianLookUpEdit.FormKey = null;
         this.technicianLookUpEdit.HasPaddingForErrorIcon = true;
         this.technicianLookUpEdit.Location = new System.Drawing.Point(0, 83);
         this.technicianLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.technicianLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
         this.technicianLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
         this.technicianLookUpEdit.Name = "technicianLookUpEdit";
         this.technicianLookUpEdit.Size = new System.Drawing.Size(276, 35);
         this.technicianLookUpEdit.TabIndex = 13;
         this.technicianLookUpEdit.ValueMember = "Id";
         // 
         // sendAutoResponseCheckBox
         // 
         this.sendAutoResponseCheckBox.AutoSize = true;
         this.sendAutoResponseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailRequestPolicyBindingSource, "SendAutoResponse", true));
         this.sendAutoResponseCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.sendAutoResponseCheckBox.Location = new System.Drawing.Point(0, 0);
         this.sendAutoResponseCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
         this.sendAutoResponseCheckBox.Name = "sendAutoResponseCheckBox";
         this.sendAutoResponseCheckBox.Size = new System.Drawing.Size(276, 17);
         this.sendAutoResponseCheckBox.TabIndex = 10;
         this.sendAutoResponseCheckBox.Text = "_send auto-response";
         this.sendAutoResponseCheckBox.UseVisualStyleBackColor = true;
         // 
         // createWorkOrderLabel
         // 
         this.createWorkOrderLabel.AutoSize = true;
         this.createWorkOrderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.createWorkOrderLabel.IsRequired = false;
         this.createWorkOrderLabel.Location = new System.Drawing.Point(0, 60);
         this.createWorkOrderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.createWorkOrderLabel.Name = "createWorkOrderLabel";
         this.createWorkOrderLabel.Size = new System.Drawing.Size(276, 13);
         this.createWorkOrderLabel.TabIndex = 12;
         this.createWorkOrderLabel.Text = "_create a new Work Order based on the e-mail and";
         // 
         // setTechnicianAssignedHelpTextLabel
         // 
         this.setTechnicianAssignedHelpTextLabel.AutoSize = true;
         this.setTechnicianAssignedHelpTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.setTechnicianAssignedHelpTextLabel.IsRequired = false;
         this.setTechnicianAssignedHelpTextLabel.Location = new System.Drawing.Point(20, 128);
         this.setTechnicianAssignedHelpTextLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 10);
         this.setTechnicianAssignedHelpTextLabel.Name = "setTechnicianAssignedHelpTextLabel";
         this.setTechnicianAssignedHelpTextLabel.Size = new System.Drawing.Size(256, 26);
         this.setTechnicianAssignedHelpTextLabel.TabIndex = 14;
         this.setTechnicianAssignedHelpTextLabel.Text = "_technicians Assigned via E-mail Request Policies take precedent over Skill-Routin" +
             "g Policies.";
         // 
         // useToAddressHelpTextLabel
         // 
         this.useToAddressHelpTextLabel.AutoSize = true;
         this.useToAddressHelpTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.useToAddressHelpTextLabel.IsRequired = false;
         this.useToAddressHelpTextLabel.Location = new System.Drawing.Point(20, 238);
         this.useToAddressHelpTextLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
         this.useToAddressHelpTextLabel.Name = "useToAddressHelpTextLabel";
         this.useToAddressHelpTextLabel.Size = new System.Drawing.Size(256, 26);
         this.useToAddressHelpTextLabel.TabIndex = 17;
         this.useToAddressHelpTextLabel.Text = "_(All notification e-mails will be sent from the e-mail address to which the requ" +
             "est was sent.)";
         // 
         // panel1
         // 
         this.panel1.AutoSize = true;
         this.panel1.Controls.Add(this.workOrderTemplateLookUpEdit);
         this.panel1.Controls.Add(this.selectTemplateButton);
         this.panel1.Location = new System.Drawing.Point(0, 164);
         this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.panel1.Name = "panel1";
         this.panel1.Padding = new System.Windows.Forms.Padding(0, 1, 15, 0);
         this.panel1.Size = new System.Drawing.Size(276, 45);
         this.panel1.TabIndex = 21;
         // 
         // workOrderTemplateLookUpEdit
         // 
         this.workOrderTemplateLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.workOrderTemplateLookUpEdit.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
         this.workOrderTemplateLookUpEdit.Caption = "_apply Work Order Template:";
         this.workOrderTemplateLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emailRequestPolicyBindingSource, "TemplateId", true));
         this.workOrderTemplateLookUpEdit.DataSource = null;
         this.workOrderTemplateLookUpEdit.DisplayMember = "TemplateName";
         this.workOrderTemplateLookUpEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.workOrderTemplateLookUpEdit.FormKey = null;
         this.workOrderTemplateLookUpEdit.HasPaddingForErrorIcon = false;
         this.workOrderTemplateLookUpEdit.Location = new System.Drawing.Point(0, 0);
         this.workOrderTemplateLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
         this.workOrderTemplateLookUpEdit.MaximumSize = new System.Drawing.Size(1000, 35);
         this.workOrderTemplateLookUpEdit.MinimumSize = new System.Drawing.Size(35, 35);
         this.workOrderTemplateLookUpEdit.Name = "workOrderTemplateLookUpEdit";
         this.workOrderTemplateLookUpEdit.Size = new System.Drawing.Size(226, 35);
         this.workOrderTemplateLookUpEdit.TabIndex = 16;
         this.workOrderTemplateLookUpEdit.ValueMember = "Id";
         // 
         // selectTemplateButton
         // 
         this.selectTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.selectTemplateButton.AutoSize = true;
         this.selectTemplateButton.Location = new System.Drawing.Point(231, 14);
         this.selectTemplateButton.Margin = new System.Windows.Forms.Padding(5, 13, 15, 0);
         this.selectTemplateButton.MaximumSize = new System.Drawing.Size(200, 21);
         this.selectTemplateButton.MinimumSize = new System.Drawing.Size(21, 21);
         this.selectTemplateButton.Name = "selectTemplateButton";
         this.selectTemplateButton.Size = new System.Drawing.Size(26, 21);
         this.selectTemplateButton.TabIndex = 0;
         this.selectTemplateButton.Text = "...";
         this.selectTemplateButton.UseVisualStyleBackColor = true;
         this.selectTemplateButton.Click += new System.EventHandler(this.selectTemplateButton_Click);
         // 
         // policyNameTextBox
         // 
         this.policyNameTextBox.Caption = "_policy Name";
         this.policyNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emailRequestPolicyBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
         this.policyNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.policyNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.policyNameTextBox.FormKey = null;
         this.policyNameTextBox.HasPaddingForErrorIcon = true;
         this.policyNameTextBox.Location = new System.Drawing.Point(0, 23);
         this.policyNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this.policyNameTextBox.Name = "policyNameTextBox";
         this.policyNameTextBox.Size = new System.Drawing.Size(300, 35);
         this.policyNameTextBox.TabIndex = 1;
         // 
         // dialogTextLabel
         // 
         this.dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.dialogTextLabel.AutoSize = true;
         this.tableLayoutPanel1.SetColumnSpan(this.dialogTextLabel, 2);
         this.dialogTextLabel.IsRequired = false;
         this.dialogTextLabel.Location = new System.Drawing.Point(0, 0);
         this.dialogTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
         this.dialogTextLabel.Name = "dialogTextLabel";
         this.dialogTextLabel.Size = new System.Drawing.Size(596, 13);
         this.dialogTextLabel.TabIndex = 0;
         this.dialogTextLabel.Text = "_explantion of what policy does and how to create one";
         // 
         // dialogButtonBar
         // 
         this.dialogButtonBar.AutoSize = true;
         this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
         this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.dialogButtonBar.FormDefaultButtons = true;
         this.dialogButtonBar.Location = new System.Drawing.Point(10, 469);
         this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
         metadataLeaf3.ComponentName = "helpButton";
         metadataLeaf3.Id = 5122;
         metadataLeaf4.ComponentName = "cancelButton";
         metadataLeaf4.Id = 5124;
         metadataLeaf5.ComponentName = "acceptButton";
         metadataLeaf5.Id = 5123;
         this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
         this.dialogButtonBar.MetadataIds.Add(metadataLeaf4);
         this.dialogButtonBar.MetadataIds.Add(metadataLeaf5);
         this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
         this.dialogButtonBar.Name = "dialogButtonBar";
         this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
         this.dialogButtonBar.Size = new System.Drawing.Size(601, 43);
         this.dialogButtonBar.TabIndex = 1;
         this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
         this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
         this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
         this.dialogButtonBar.ConsolidateMetadataIds();
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.Controls.Add(this.policyEnabledCheckBox, 0, 3);
         this.tableLayoutPanel1.Controls.Add(this.matchingCriteriaGroupBox, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.actionsGroupBox, 1, 2);
         this.tableLayoutPanel1.Controls.Add(this.policyNameTextBox, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.dialogTextLabel, 0, 0);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 4;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.Size = new System.Drawing.Size(601, 459);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // tableLayoutOrganizer1
         // 
         this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
         // 
         // EmailRequestPolicyDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(616, 522);
         this.Controls.Add(this.tableLayoutPanel1);
         this.Controls.Add(this.dialogButtonBar);
         this.FormMetadataId = 5104;
         this.HelpContextId = 1100;
         metadataLeaf26.ComponentName = "policyEnabledCheckBox";
         metadataLeaf26.Id = 5121;
         metadataLeaf26.ThisComponent = this.policyEnabledCheckBox;
         metadataLeaf27.ComponentName = "matchingCriteriaGroupBox";
         metadataLeaf27.Id = 5107;
         metadataLeaf27.ThisComponent = this.matchingCriteriaGroupBox;
         metadataLeaf28.ComponentName = "BrariVanLabeledLookUpEdit";
         metadataLeaf28.Id = 5108;
         metadataLeaf28.ThisComponent = this.toAddressLookUpEdit;
         metadataLeaf29.ComponentName = "BrariVanLabeledLookUpEdit";
         metadataLeaf29.Id = 5111;
         metadataLeaf29.ThisComponent = this.locationLookUpEdit;
         metadataLeaf30.ComponentName = "BrariVanLabeledLookUpEdit";
         metadataLeaf30.Id = 5110;
         metadataLeaf30.ThisComponent = this.departmentLookUpEdit;
         metadataLeaf31.ComponentName = "UserSearchGridLookUpEdit";
         metadataLeaf31.Id = 5109;
         metadataLeaf31.ThisComponent = this.requestorSearchControl;
         metadataLeaf32.ComponentName = "BrariVanLabeledTextBox";
         metadataLeaf32.Id = 6044;
         metadataLeaf32.ThisComponent = this.subjectTextBox;
         metadataLeaf33.ComponentName = "subjectEditButton";
         metadataLeaf33.Id = 6045;
         metadataLeaf33.ThisComponent = this.subjectEditButton;
         metadataLeaf34.ComponentName = "defaultPolicyCannotBeModifiedLabel";
         metadataLeaf34.Id = 6256;
         metadataLeaf34.ThisComponent = this.defaultPolicyCannotBeModifiedLabel;
         metadataLeaf35.ComponentName = "actionsGroupBox";
         metadataLeaf35.Id = 5112;
         metadataLeaf35.ThisComponent = this.actionsGroupBox;
         metadataLeaf36.ComponentName = "autoResponseTemplateButton";
         metadataLeaf36.Id = 6055;
         metadataLeaf36.ThisComponent = this.autoResponseTemplateButton;
         metadataLeaf37.ComponentName = "useToAddressCheckBox";
         metadataLeaf37.Id = 5119;
         metadataLeaf37.ThisComponent = this.useToAddressCheckBox;
         metadataLeaf38.ComponentName = "BrariVanLabeledLookUpEdit";
         metadataLeaf38.Id = 5116;
         metadataLeaf38.ThisComponent = this.technicianLookUpEdit;
         metadataLeaf39.ComponentName = "sendAutoResponseCheckBox";
         metadataLeaf39.Id = 5113;
         metadataLeaf39.ThisComponent = this.sendAutoResponseCheckBox;
         metadataLeaf40.ComponentName = "createWorkOrderLabel";
         metadataLeaf40.Id = 5115;
         metadataLeaf40.ThisComponent = this.createWorkOrderLabel;
         metadataLeaf41.ComponentName = "setTechnicianAssignedHelpTextLabel";
         metadataLeaf41.Id = 5117;
         metadataLeaf41.ThisComponent = this.setTechnicianAssignedHelpTextLabel;
         metadataLeaf42.ComponentName = "useToAddressHelpTextLabel";
         metadataLeaf42.Id = 5120;
         metadataLeaf42.ThisComponent = this.useToAddressHelpTextLabel;
         metadataLeaf43.ComponentName = "BrariVanLabeledLookUpEdit";
         metadataLeaf43.Id = 5118;
         metadataLeaf43.ThisComponent = this.workOrderTemplateLookUpEdit;
         metadataLeaf1.ComponentName = "selectTemplateButton";
         metadataLeaf1.Id = 6056;
         metadataLeaf1.ThisComponent = this.selectTemplateButton;
         metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
         metadataLeaf2.Id = 5106;
         metadataLeaf2.ThisComponent = this.policyNameTextBox;
         metadataLeaf6.ComponentName = "dialogTextLabel";
         metadataLeaf6.Id = 5105;
         metadataLeaf6.ThisComponent = this.dialogTextLabel;
         metadataContainer1.ComponentName = "DialogButtonBar";
         metadataContainer1.MetadataIds.Add(metadataLeaf3);
         metadataContainer1.MetadataIds.Add(metadataLeaf4);
         metadataContainer1.MetadataIds.Add(metadataLeaf5);
         metadataContainer1.ThisComponent = this.dialogButtonBar;
         metadataLeaf7.ComponentName = "searchButton";
         metadataLeaf7.Id = 5118;
         metadataLeaf7.ThisComponent = null;
         metadataLeaf8.ComponentName = "searchButton";
         metadataLeaf8.Id = -1;
         metadataLeaf8.ThisComponent = null;
         metadataLeaf9.ComponentName = "searchButton";
         metadataLeaf9.Id = -1;
         metadataLeaf9.ThisComponent = null;
         metadataLeaf10.ComponentName = "searchButton";
         metadataLeaf10.Id = -1;
         metadataLeaf10.ThisComponent = null;
         metadataLeaf11.ComponentName = "searchButton";
         metadataLeaf11.Id = -1;
         metadataLeaf11.ThisComponent = null;
         metadataLeaf12.ComponentName = "searchButton";
         metadataLeaf12.Id = -1;
         metadataLeaf12.ThisComponent = null;
         metadataLeaf13.ComponentName = "searchButton";
         metadataLeaf13.Id = -1;
         metadataLeaf13.ThisComponent = null;
         this.MetadataIds.Add(metadataLeaf26);
         this.MetadataIds.Add(metadataLeaf27);
         this.MetadataIds.Add(metadataLeaf28);
         this.MetadataIds.Add(metadataLeaf29);
         this.MetadataIds.Add(metadataLeaf30);
         this.MetadataIds.Add(metadataLeaf31);
         this.MetadataIds.Add(metadataLeaf32);
         this.MetadataIds.Add(metadataLeaf33);
         this.MetadataIds.Add(metadataLeaf34);
         this.MetadataIds.Add(metadataLeaf35);
         this.MetadataIds.Add(metadataLeaf36);
         this.MetadataIds.Add(metadataLeaf37);
         this.MetadataIds.Add(metadataLeaf38);
         this.MetadataIds.Add(metadataLeaf39);
         this.MetadataIds.Add(metadataLeaf40);
         this.MetadataIds.Add(metadataLeaf41);
         this.MetadataIds.Add(metadataLeaf42);
         this.MetadataIds.Add(metadataLeaf43);
         this.MetadataIds.Add(metadataLeaf1);
         this.MetadataIds.Add(metadataLeaf2);
         this.MetadataIds.Add(metadataLeaf6);
         this.MetadataIds.Add(metadataContainer1);
         this.MetadataIds.Add(metadataLeaf7);
         this.MetadataIds.Add(metadataLeaf8);
         this.MetadataIds.Add(metadataLeaf9);
         this.MetadataIds.Add(metadataLeaf10);
         this.MetadataIds.Add(metadataLeaf11);
         this.MetadataIds.Add(metadataLeaf12);
         this.MetadataIds.Add(metadataLeaf13);
         this.MinimumSize = new System.Drawing.Size(624, 549);
         this.Name = "EmailRequestPolicyDialog";
         this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
         this.Text = "_email Request Policy";
         ((System.ComponentModel.ISupportInitialize)(this.emailRequestPolicyBindingSource)).EndInit();
         this.matchingCriteriaGroupBox.ResumeLayout(false);
         this.matchingCriteriaGroupBox.PerformLayout();
         this.conditionTableLayoutPanel.ResumeLayout(false);
         this.conditionTableLayoutPanel.PerformLayout();
         this.subjectPanel.ResumeLayout(false);
         this.subjectPanel.PerformLayout();
         this.actionsGroupBox.ResumeLayout(false);
         this.actionsGroupBox.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion Form Designer Generated Code

   }
}
