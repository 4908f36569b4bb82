/*
 * Shows one recipient's lifecycle event notification settings as a single column of check boxes,
 * with a "Template..." button under each one. Each check box is bound through a BindingSource to a
 * flag on a LifecycleEventNotifications object. The constructor builds the controls, keeps the
 * settings object and applies licensing. BindPanelToData then points the binding source at that
 * object, and PostApplyMetadata replaces control texts with localized labels for every metadata id
 * the host has set. The host also supplies the alarm texts and the alarm-set flags that enable the
 * two "before" events, while the settings' recipient type picks which template set the buttons
 * open.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Licensing;
using TDE = BrariVan.Application.Framework.AOM.TDE;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Panel that binds the notification flags of one recipient of a work order lifecycle policy
    /// (requestor, assigned technician or technician escalated to) to check boxes, with a template
    /// button for each event. The hosting dialog gives the labels through the *MetadataId
    /// properties, because the three recipients share this panel but not their labels.
    /// </summary>
    public class RecipientEventPolicyNotificationsPanel : BrariVanPanel
    {
        /// <summary>
        /// Sentinel for "no label from metadata". Every id field starts at this value, and
        /// ApplyLabel skips any control whose id still equals it, so that control keeps its
        /// designer text.
        /// </summary>
        private const int NoMetadataId = -1;

        /// <summary>
        /// The settings object the check boxes edit in place once BindPanelToData has run. It must
        /// not be null, because TemplateRecipientType reads its RecipientType without a check.
        /// </summary>
        private LifecycleEventNotifications _notifications;

        /// <summary>
        /// Each id field pairs with one control in PostApplyMetadata. The host writes them through
        /// the public properties, and only values other than -1 change a text.
        /// </summary>
        private int _tabTextMetadataId = NoMetadataId;
        private int _newCheckBoxMetadataId = NoMetadataId;
        private int _newTemplateButtonMetadataId = NoMetadataId;
        private int _modifiedCheckBoxMetadataId = NoMetadataId;
        /// <summary>
        /// Holds the id for modifiedTemplateButton, even though its name lacks "Template" unlike
        /// the other button ids.
        /// </summary>
        private int _modifiedButtonMetadataId = NoMetadataId;
        private int _statusChangedCheckBoxMetadataId = NoMetadataId;
        private int _statusChangedTemplateButtonMetadataId = NoMetadataId;
        private int _beforeExpectedCompletionDateCheckBoxMetadataId = NoMetadataId;
        private int _beforeExpectedCompletionDateTemplateButtonMetadataId = NoMetadataId;
        private int _expectedCompletionDateCheckBoxMetadataId = NoMetadataId;
        private int _expectedCompletionDateTemplateButtonMetadataId = NoMetadataId;
        private int _beforeDueDateCheckboxMetadataId = NoMetadataId;
        private int _beforeDueDateTemplateButtonMetadataId = NoMetadataId;
        private int _dueDateCheckBoxMetadataId = NoMetadataId;
        private int _dueDateTemplateButtonMetadataId = NoMetadataId;
        private int _completedCheckBoxMetadataId = NoMetadataId;
        private int _completedTemplateButtonMetadataId = NoMetadataId;

        #region Designer Variables
        /// <summary>
        /// Owns notificationsBindingSource and tableLayoutOrganizer1, which are created with it, so
        /// Dispose releases them with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel tabTextLabel;
        private BrariVanCheckBox newCheckBox;
        private BrariVanButton newTemplateButton;
        private BrariVanCheckBox modifiedCheckBox;
        private BrariVanButton modifiedTemplateButton;
        private BrariVanCheckBox statusChangedCheckBox;
        private BrariVanButton statusChangedTemplateButton;
        private BrariVanCheckBox beforeExpectedCompletionDateCheckBox;
        private BrariVanLabel expectedCompletionAlarmLabel;
        private BrariVanButton beforeExpectedCompletionDateTemplateButton;
        private BrariVanCheckBox expectedCompletionDateCheckBox;
        private BrariVanButton expectedCompletionDateTemplateButton;
        private BrariVanCheckBox beforeDueDateCheckBox;
        private BrariVanLabel dueDateAlarmLabel;
        private BrariVanButton beforeDueDateTemplateButton;
        private BrariVanCheckBox dueDateCheckBox;
        private BrariVanButton dueDateTemplateButton;
        private BrariVanCheckBox completedCheckBox;
        private BrariVanButton completedTemplateButton;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        /// <summary>
        /// At design time the DataSource is the LifecycleEventNotifications type, so the bindings
        /// resolve but show no values. Each of the eight check boxes binds Checked to one flag
        /// through it, with formatting enabled: Created, Modified, StatusModified,
        /// ExpectedCompletionPendingDue, ExpectedCompletionOverdue, PolicyPendingDue, PolicyOverdue
        /// and Completed.
        /// </summary>
        private BindingSource notificationsBindingSource;
        #endregion

        /// <summary>
        /// The parent form goes to the base panel, and the template handlers later pass
        /// ParentBrariVanForm to each dialog they open.
        /// </summary>
        public RecipientEventPolicyNotificationsPanel(BrariVanForm parent, LifecycleEventNotifications notifications)
            : base(parent)
        {
            // Must run before ApplyLicense, which passes tableLayoutPanel1 and several controls
            // created here; run earlier, it would pass null fields.
            InitializeComponent();
            // The settings are stored before licensing and binding, so BindPanelToData finds them
            // set; the check boxes edit this object in place and the dialog saves it.
            _notifications = notifications;
            // Licensing runs only once, at construction, so a licence change while the panel is
            // open does not reach these controls.
            ApplyLicense();
        }

        #region Alarm settings

        /// <summary>
        /// Text of the policy's due date alarm (its offset, or that it is not set), shown under
        /// the "before due date" event.
        /// </summary>
        public string DueDateAlarmTimeFormatString
        {
            // Writes straight to the label with no formatting of its own, so the host must give
            // finished text; until then the label shows the designer's "Alarm not set".
            get { return dueDateAlarmLabel.Text; }
            set { dueDateAlarmLabel.Text = value; }
        }

        /// <summary>
        /// Text of the policy's expected completion alarm, shown under the "before expected
        /// completion date" event.
        /// </summary>
        public string ExpectedAlarmTimeFormatString
        {
            get { return expectedCompletionAlarmLabel.Text; }
            set { expectedCompletionAlarmLabel.Text = value; }
        }

        /// <summary>
        /// Without a due date alarm there is no "before due date" moment, so that event can be
        /// neither chosen nor templated.
        /// </summary>
        public bool DueDateAlarmSet
        {
            // There is no backing field: the check box's Enabled state is the value. The setter
            // keeps the template button in step, so both change together.
            get { return beforeDueDateCheckBox.Enabled; }
            set
            {
                // Disabling only stops the user from changing the check box. A PolicyPendingDue
                // flag that was already true stays true in the bound object.
                beforeDueDateCheckBox.Enabled = value;
                beforeDueDateTemplateButton.Enabled = value;
            }
        }

        /// <summary>
        /// Same as DueDateAlarmSet, for the expected completion alarm.
        /// </summary>
        public bool ExpectedCompletionAlarmSet
        {
            get { return beforeExpectedCompletionDateCheckBox.Enabled; }
            set
            {
                // As above, a disabled "before expected completion" check box leaves
                // ExpectedCompletionPendingDue as it was.
                beforeExpectedCompletionDateCheckBox.Enabled = value;
                beforeExpectedCompletionDateTemplateButton.Enabled = value;
            }
        }

        #endregion

        #region Metadata ids

        /// <summary>
        /// Label id for the header on row 0. Left at -1, the designer prompt "Select which
        /// events..." stays.
        /// </summary>
        public int TabTextMetadataId
        {
            get { return _tabTextMetadataId; }
            set { _tabTextMetadataId = value; }
        }

        public int NewCheckBoxMetadataId
        {
            get { return _newCheckBoxMetadataId; }
            set { _newCheckBoxMetadataId = value; }
        }

        public int NewTemplateButtonMetadataId
        {
            get { return _newTemplateButtonMetadataId; }
            set { _newTemplateButtonMetadataId = value; }
        }

        public int ModifiedCheckBoxMetadataId
        {
            get { return _modifiedCheckBoxMetadataId; }
            set { _modifiedCheckBoxMetadataId = value; }
        }

        /// <summary>
        /// Id for modifiedTemplateButton. Setting it has no effect on the display until
        /// PostApplyMetadata runs.
        /// </summary>
        public int ModifiedButtonMetadataId
        {
            get { return _modifiedButtonMetadataId; }
            set { _modifiedButtonMetadataId = value; }
        }

        public int StatusChangedCheckBoxMetadataId
        {
            get { return _statusChangedCheckBoxMetadataId; }
            set { _statusChangedCheckBoxMetadataId = value; }
        }

        public int StatusChangedTemplateButtonMetadataId
        {
            get { return _statusChangedTemplateButtonMetadataId; }
            set { _statusChangedTemplateButtonMetadataId = value; }
        }

        public int BeforeExpectedCompletionDateCheckBoxMetadataId
        {
            get { return _beforeExpectedCompletionDateCheckBoxMetadataId; }
            set { _beforeExpectedCompletionDateCheckBoxMetadataId = value; }
        }

        public int BeforeExpectedCompletionDateTemplateButtonMetadataId
        {
            get { return _beforeExpectedCompletionDateTemplateButtonMetadataId; }
            set { _beforeExpectedCompletionDateTemplateButtonMetadataId = value; }
        }

        public int ExpectedCompletionDateCheckBoxMetadataId
        {
            get { return _expectedCompletionDateCheckBoxMetadataId; }
            set { _expectedCompletionDateCheckBoxMetadataId = value; }
        }

        public int ExpectedCompletionDateTemplateButtonMetadataId
        {
            get { return _expectedCompletionDateTemplateButtonMetadataId; }
            set { _expectedCompletionDateTemplateButtonMetadataId = value; }
        }

        /// <summary>
        /// Id for beforeDueDateCheckBox, with the property and field spelled "Checkbox" as they
        /// stand.
        /// </summary>
        public int BeforeDueDateCheckboxMetadataId
        {
            get { return _beforeDueDateCheckboxMetadataId; }
            set { _beforeDueDateCheckboxMetadataId = value; }
        }

        public int BeforeDueDateTemplateButtonMetadataId
        {
            get { return _beforeDueDateTemplateButtonMetadataId; }
            set { _beforeDueDateTemplateButtonMetadataId = value; }
        }

        public int DueDateCheckBoxMetadataId
        {
            get { return _dueDateCheckBoxMetadataId; }
            set { _dueDateCheckBoxMetadataId = value; }
        }

        public int DueDateTemplateButtonMetadataId
        {
            get { return _dueDateTemplateButtonMetadataId; }
            set { _dueDateTemplateButtonMetadataId = value; }
        }

        public int CompletedCheckBoxMetadataId
        {
            get { return _completedCheckBoxMetadataId; }
            set { _completedCheckBoxMetadataId = value; }
        }

        public int CompletedTemplateButtonMetadataId
        {
            get { return _completedTemplateButtonMetadataId; }
            set { _completedTemplateButtonMetadataId = value; }
        }

        #endregion

        /// <summary>
        /// The dialog sets the ids when it adds the panel's page, before metadata is applied, so
        /// the labels are read here; an id left at -1 keeps the designer text.
        /// </summary>
        protected override void PostApplyMetadata()
        {
            // The base step runs first; the label texts below are then written in layout order,
            // from the header on row 0 down to the completed button on row 18.
            base.PostApplyMetadata();
            // Example: TabTextMetadataId left at -1 skips this call, while an id of 5 replaces the
            // header with localized label 5.
            ApplyLabel(tabTextLabel, _tabTextMetadataId);
            ApplyLabel(newCheckBox, _newCheckBoxMetadataId);
            ApplyLabel(newTemplateButton, _newTemplateButtonMetadataId);
            ApplyLabel(modifiedCheckBox, _modifiedCheckBoxMetadataId);
            // The one pairing where the field name (_modifiedButtonMetadataId) differs from the
            // control's name pattern.
            ApplyLabel(modifiedTemplateButton, _modifiedButtonMetadataId);
            ApplyLabel(statusChangedCheckBox, _statusChangedCheckBoxMetadataId);
            ApplyLabel(statusChangedTemplateButton, _statusChangedTemplateButtonMetadataId);
            ApplyLabel(beforeExpectedCompletionDateCheckBox, _beforeExpectedCompletionDateCheckBoxMetadataId);
            ApplyLabel(beforeExpectedCompletionDateTemplateButton, _beforeExpectedCompletionDateTemplateButtonMetadataId);
            ApplyLabel(expectedCompletionDateCheckBox, _expectedCompletionDateCheckBoxMetadataId);
            ApplyLabel(expectedCompletionDateTemplateButton, _expectedCompletionDateTemplateButtonMetadataId);
            // The field for this check box is spelled _beforeDueDateCheckboxMetadataId, with a
            // lower-case "b".
            ApplyLabel(beforeDueDateCheckBox, _beforeDueDateCheckboxMetadataId);
            ApplyLabel(beforeDueDateTemplateButton, _beforeDueDateTemplateButtonMetadataId);
            ApplyLabel(dueDateCheckBox, _dueDateCheckBoxMetadataId);
            ApplyLabel(dueDateTemplateButton, _dueDateTemplateButtonMetadataId);
            ApplyLabel(completedCheckBox, _completedCheckBoxMetadataId);
            ApplyLabel(completedTemplateButton, _completedTemplateButtonMetadataId);
        }

        /// <summary>
        /// Until this runs, the check boxes are bound only to the type and hold no settings values.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Replaces the design-time type source with the live settings so the check boxes read
            // and write their flags.
            notificationsBindingSource.DataSource = _notifications;
        }

        /// <summary>
        /// Shared by all seventeen label slots in PostApplyMetadata. It changes only the Text
        /// property and nothing else on the control.
        /// </summary>
        private void ApplyLabel(Control control, int metadataId)
        {
            // Example: -1 leaves the control untouched; any other value, including 0 or a negative
            // other than -1, is passed to the localizer.
            if (metadataId != NoMetadataId)
            {
                // Whatever the localizer returns replaces the designer text, even if it is an
                // empty string.
                control.Text = Localizer.GetLabelLocalized(metadataId);
            }
        }

        /// <summary>
        /// The template dialogs tell users from technicians: the requestor's templates are the
        /// user ones, the assigned and escalation technicians share the technician ones.
        /// </summary>
        private RecipientType TemplateRecipientType
        {
            get
            {
                // Example: Technician maps to Technician, while User or any other recipient type
                // maps to User.
                return _notifications.RecipientType == RecipientType.Technician
                    ? RecipientType.Technician
                    : RecipientType.User;
            }
        }

        /// <summary>
        /// Each template handler differs only in the HelpDeskCommon dialog it calls. All of them
        /// pass the same parent form and mapped recipient type, and none of them reads a result or
        /// touches the bound flags.
        /// </summary>
        private void OnNewTemplate(object sender, System.EventArgs e)
        {
            HelpDeskCommon.ShowCreateWorkOrderNotificationTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnModifiedTemplate(object sender, System.EventArgs e)
        {
            HelpDeskCommon.ShowWorkOrderModifiedNotificationTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnStatusChangedTemplate(object sender, System.EventArgs e)
        {
            // Opens the status changed template dialog; the method name is used exactly as
            // HelpDeskCommon spells it.
            HelpDeskCommon.ShowWorkOrderStatusModifiedNotificationTemplatDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnBeforeExpectedCompletionDateTemplate(object sender, System.EventArgs e)
        {
            // The two expected completion handlers open separate dialogs: pending due for the
            // "before" event, overdue for "date passed".
            HelpDeskCommon.ShowExpectedCompletionPendingDueTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnExpectedCompletionDateTemplate(object sender, System.EventArgs e)
        {
            HelpDeskCommon.ShowExpectedCompletionOverdueTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnBeforeDueDateTemplate(object sender, System.EventArgs e)
        {
            // The two due date handlers likewise open separate dialogs: pending due for "before
            // due date", overdue for "due date passed".
            HelpDeskCommon.ShowPolicyPendingDueTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnDueDateTemplate(object sender, System.EventArgs e)
        {
            HelpDeskCommon.ShowPolicyOverdueTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void OnCompletedTemplate(object sender, System.EventArgs e)
        {
            HelpDeskCommon.ShowCompletedTemplateDialog(ParentBrariVanForm, TemplateRecipientType);
        }

        private void ApplyLicense()
        {
            // When TDE.IsRunning is false, no licence item is applied and every control stays as
            // the designer left it.
            if (!TDE.IsRunning)
            {
                return;
            }

            // The due date events follow the SLA licence and the expected completion alarm its own
            // item, as the policy's alarm settings do in LifecyclePolicyDetailWindow.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla, tableLayoutPanel1, beforeDueDateCheckBox);
            // Five controls follow the Sla item here: the "before due date" check box, its alarm
            // label and its button, then the "due date passed" check box and its button.
            // tableLayoutPanel1 is passed with each control.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla, tableLayoutPanel1, dueDateAlarmLabel);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla, tableLayoutPanel1, beforeDueDateTemplateButton);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla, tableLayoutPanel1, dueDateCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.Sla, tableLayoutPanel1, dueDateTemplateButton);
            // Only the "before expected completion date" check box, its alarm label and its button
            // go to EventPolicyPendingOverdue. The "expected completion date passed" pair below
            // them is passed to no item.
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, tableLayoutPanel1, beforeExpectedCompletionDateCheckBox);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, tableLayoutPanel1, expectedCompletionAlarmLabel);
            HelpDeskCommon.ApplyLicenseItem(LicenseItemName.EventPolicyPendingOverdue, tableLayoutPanel1, beforeExpectedCompletionDateTemplateButton);
        }

        #region Component Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when reached from a finalizer; managed components are then left
            // alone and only the base runs.
            if (disposing && (components != null))
            {
                // Releases the binding source and the layout organizer held by the container.
                components.Dispose();
            }
            // The base Control.Dispose also disposes child controls, including tableLayoutPanel1
            // and everything it holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabTextLabel = new BrariVanLabel();
            this.newCheckBox = new BrariVanCheckBox();
            this.newTemplateButton = new BrariVanButton();
            this.modifiedCheckBox = new BrariVanCheckBox();
            this.modifiedTemplateButton = new BrariVanButton();
            this.statusChangedCheckBox = new BrariVanCheckBox();
            this.statusChangedTemplateButton = new BrariVanButton();
            this.beforeExpectedCompletionDateCheckBox = new BrariVanCheckBox();
            this.expectedCompletionAlarmLabel = new BrariVanLabel();
            this.beforeExpectedCompletionDateTemplateButton = new BrariVanButton();
            this.expectedCompletionDateCheckBox = new BrariVanCheckBox();
            this.expectedCompletionDateTemplateButton = new BrariVanButton();
            this.beforeDueDateCheckBox = new BrariVanCheckBox();
            this.dueDateAlarmLabel = new BrariVanLabel();
            this.beforeDueDateTemplateButton = new BrariVanButton();
            this.dueDateCheckBox = new BrariVanCheckBox();
            this.dueDateTemplateButton = new BrariVanButton();
            this.completedCheckBox = new BrariVanCheckBox();
            this.completedTemplateButton = new BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.notificationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.notificationsBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notificationsBindingSource
            // 
            this.notificationsBindingSource.DataSource = typeof(Core.BOM.HelpDesk.LifecycleEventNotifications);
            // 
            // tabTextLabel
            // 
            this.tabTextLabel.AutoSize = true;
            this.tabTextLabel.IsRequired = false;
            this.tabTextLabel.Location = new System.Drawing.Point(0, 0);
            this.tabTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tabTextLabel.Name = "tabTextLabel";
            this.tabTextLabel.Size = new System.Drawing.Size(112, 13);
            this.tabTextLabel.TabIndex = 30;
            this.tabTextLabel.Text = "Select which events...";
            // 
            // newCheckBox
            // 
            this.newCheckBox.AutoSize = true;
            this.newCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "Created", true));
            this.newCheckBox.Location = new System.Drawing.Point(0, 23);
            this.newCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.newCheckBox.Name = "newCheckBox";
            this.newCheckBox.Size = new System.Drawing.Size(200, 17);
            this.newCheckBox.TabIndex = 0;
            this.newCheckBox.Text = "New";
            this.newCheckBox.UseVisualStyleBackColor = true;
            // 
            // newTemplateButton
            // 
            this.newTemplateButton.AutoSize = true;
            this.newTemplateButton.Location = new System.Drawing.Point(18, 42);
            this.newTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.newTemplateButton.Name = "newTemplateButton";
            this.newTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.newTemplateButton.TabIndex = 1;
            this.newTemplateButton.Text = "Template...";
            this.newTemplateButton.UseVisualStyleBackColor = true;
            this.newTemplateButton.Click += new System.EventHandler(this.OnNewTemplate);
            // 
            // modifiedCheckBox
            // 
            this.modifiedCheckBox.AutoSize = true;
            this.modifiedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "Modified", true));
            this.modifiedCheckBox.Location = new System.Drawing.Point(0, 80);
            this.modifiedCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.modifiedCheckBox.Name = "modifiedCheckBox";
            this.modifiedCheckBox.Size = new System.Drawing.Size(200, 17);
            this.modifiedCheckBox.TabIndex = 2;
            this.modifiedCheckBox.Text = "Modified";
            this.modifiedCheckBox.UseVisualStyleBackColor = true;
            // 
            // modifiedTemplateButton
            // 
            this.modifiedTemplateButton.AutoSize = true;
            this.modifiedTemplateButton.Location = new System.Drawing.Point(18, 99);
            this.modifiedTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.modifiedTemplateButton.Name = "modifiedTemplateButton";
            this.modifiedTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.modifiedTemplateButton.TabIndex = 3;
            this.modifiedTemplateButton.Text = "Template...";
            this.modifiedTemplateButton.UseVisualStyleBackColor = true;
            this.modifiedTemplateButton.Click += new System.EventHandler(this.OnModifiedTemplate);
            // 
            // statusChangedCheckBox
            // 
            this.statusChangedCheckBox.AutoSize = true;
            this.statusChangedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "StatusModified", true));
            this.statusChangedCheckBox.Location = new System.Drawing.Point(0, 137);
            this.statusChangedCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.statusChangedCheckBox.Name = "statusChangedCheckBox";
            this.statusChangedCheckBox.Size = new System.Drawing.Size(200, 17);
            this.statusChangedCheckBox.TabIndex = 4;
            this.statusChangedCheckBox.Text = "Status Changed";
            this.statusChangedCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusChangedTemplateButton
            // 
            this.statusChangedTemplateButton.AutoSize = true;
            this.statusChangedTemplateButton.Location = new System.Drawing.Point(18, 156);
            this.statusChangedTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.statusChangedTemplateButton.Name = "statusChangedTemplateButton";
            this.statusChangedTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.statusChangedTemplateButton.TabIndex = 5;
            this.statusChangedTemplateButton.Text = "Template...";
            this.statusChangedTemplateButton.UseVisualStyleBackColor = true;
            this.statusChangedTemplateButton.Click += new System.EventHandler(this.OnStatusChangedTemplate);
            // 
            // beforeExpectedCompletionDateCheckBox
            // 
            this.beforeExpectedCompletionDateCheckBox.AutoSize = true;
            this.beforeExpectedCompletionDateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "ExpectedCompletionPendingDue", true));
            this.beforeExpectedCompletionDateCheckBox.Location = new System.Drawing.Point(0, 194);
            this.beforeExpectedCompletionDateCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.beforeExpectedCompletionDateCheckBox.Name = "beforeExpectedCompletionDateCheckBox";
            this.beforeExpectedCompletionDateCheckBox.Size = new System.Drawing.Size(200, 17);
            this.beforeExpectedCompletionDateCheckBox.TabIndex = 6;
            this.beforeExpectedCompletionDateCheckBox.Text = "Before Expected Completion Date";
            this.beforeExpectedCompletionDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // expectedCompletionAlarmLabel
            // 
            this.expectedCompletionAlarmLabel.AutoSize = true;
            this.expectedCompletionAlarmLabel.IsRequired = false;
            this.expectedCompletionAlarmLabel.Location = new System.Drawing.Point(18, 213);
            this.expectedCompletionAlarmLabel.Margin = new System.Windows.Forms.Padding(18, 2, 0, 0);
            this.expectedCompletionAlarmLabel.Name = "expectedCompletionAlarmLabel";
            this.expectedCompletionAlarmLabel.Size = new System.Drawing.Size(80, 13);
            this.expectedCompletionAlarmLabel.TabIndex = 31;
            this.expectedCompletionAlarmLabel.Text = "Alarm not set";
            // 
            // beforeExpectedCompletionDateTemplateButton
            // 
            this.beforeExpectedCompletionDateTemplateButton.AutoSize = true;
            this.beforeExpectedCompletionDateTemplateButton.Location = new System.Drawing.Point(18, 228);
            this.beforeExpectedCompletionDateTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.beforeExpectedCompletionDateTemplateButton.Name = "beforeExpectedCompletionDateTemplateButton";
            this.beforeExpectedCompletionDateTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.beforeExpectedCompletionDateTemplateButton.TabIndex = 7;
            this.beforeExpectedCompletionDateTemplateButton.Text = "Template...";
            this.beforeExpectedCompletionDateTemplateButton.UseVisualStyleBackColor = true;
            this.beforeExpectedCompletionDateTemplateButton.Click += new System.EventHandler(this.OnBeforeExpectedCompletionDateTemplate);
            // 
            // expectedCompletionDateCheckBox
            // 
            this.expectedCompletionDateCheckBox.AutoSize = true;
            this.expectedCompletionDateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "ExpectedCompletionOverdue", true));
            this.expectedCompletionDateCheckBox.Location = new System.Drawing.Point(0, 266);
            this.expectedCompletionDateCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.expectedCompletionDateCheckBox.Name = "expectedCompletionDateCheckBox";
            this.expectedCompletionDateCheckBox.Size = new System.Drawing.Size(200, 17);
            this.expectedCompletionDateCheckBox.TabIndex = 8;
            this.expectedCompletionDateCheckBox.Text = "Expected Completion Date Passed";
            this.expectedCompletionDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // expectedCompletionDateTemplateButton
            // 
            this.expectedCompletionDateTemplateButton.AutoSize = true;
            this.expectedCompletionDateTemplateButton.Location = new System.Drawing.Point(18, 285);
            this.expectedCompletionDateTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.expectedCompletionDateTemplateButton.Name = "expectedCompletionDateTemplateButton";
            this.expectedCompletionDateTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.expectedCompletionDateTemplateButton.TabIndex = 9;
            this.expectedCompletionDateTemplateButton.Text = "Template...";
            this.expectedCompletionDateTemplateButton.UseVisualStyleBackColor = true;
            this.expectedCompletionDateTemplateButton.Click += new System.EventHandler(this.OnExpectedCompletionDateTemplate);
            // 
            // beforeDueDateCheckBox
            // 
            this.beforeDueDateCheckBox.AutoSize = true;
            this.beforeDueDateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "PolicyPendingDue", true));
            this.beforeDueDateCheckBox.Location = new System.Drawing.Point(0, 323);
            this.beforeDueDateCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.beforeDueDateCheckBox.Name = "beforeDueDateCheckBox";
            this.beforeDueDateCheckBox.Size = new System.Drawing.Size(200, 17);
            this.beforeDueDateCheckBox.TabIndex = 10;
            this.beforeDueDateCheckBox.Text = "Before Due Date";
            this.beforeDueDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // dueDateAlarmLabel
            // 
            this.dueDateAlarmLabel.AutoSize = true;
            this.dueDateAlarmLabel.IsRequired = false;
            this.dueDateAlarmLabel.Location = new System.Drawing.Point(18, 342);
            this.dueDateAlarmLabel.Margin = new System.Windows.Forms.Padding(18, 2, 0, 0);
            this.dueDateAlarmLabel.Name = "dueDateAlarmLabel";
            this.dueDateAlarmLabel.Size = new System.Drawing.Size(80, 13);
            this.dueDateAlarmLabel.TabIndex = 32;
            this.dueDateAlarmLabel.Text = "Alarm not set";
            // 
            // beforeDueDateTemplateButton
            // 
            this.beforeDueDateTemplateButton.AutoSize = true;
            this.beforeDueDateTemplateButton.Location = new System.Drawing.Point(18, 357);
            this.beforeDueDateTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.beforeDueDateTemplateButton.Name = "beforeDueDateTemplateButton";
            this.beforeDueDateTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.beforeDueDateTemplateButton.TabIndex = 11;
            this.beforeDueDateTemplateButton.Text = "Template...";
            this.beforeDueDateTemplateButton.UseVisualStyleBackColor = true;
            this.beforeDueDateTemplateButton.Click += new System.EventHandler(this.OnBeforeDueDateTemplate);
            // 
            // dueDateCheckBox
            // 
            this.dueDateCheckBox.AutoSize = true;
            this.dueDateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "PolicyOverdue", true));
            this.dueDateCheckBox.Location = new System.Drawing.Point(0, 395);
            this.dueDateCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.dueDateCheckBox.Name = "dueDateCheckBox";
            this.dueDateCheckBox.Size = new System.Drawing.Size(200, 17);
            this.dueDateCheckBox.TabIndex = 12;
            this.dueDateCheckBox.Text = "Due Date Passed";
            this.dueDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // dueDateTemplateButton
            // 
            this.dueDateTemplateButton.AutoSize = true;
            this.dueDateTemplateButton.Location = new System.Drawing.Point(18, 414);
            this.dueDateTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 5);
            this.dueDateTemplateButton.Name = "dueDateTemplateButton";
            this.dueDateTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.dueDateTemplateButton.TabIndex = 13;
            this.dueDateTemplateButton.Text = "Template...";
            this.dueDateTemplateButton.UseVisualStyleBackColor = true;
            this.dueDateTemplateButton.Click += new System.EventHandler(this.OnDueDateTemplate);
            // 
            // completedCheckBox
            // 
            this.completedCheckBox.AutoSize = true;
            this.completedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.notificationsBindingSource, "Completed", true));
            this.completedCheckBox.Location = new System.Drawing.Point(0, 452);
            this.completedCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.completedCheckBox.Name = "completedCheckBox";
            this.completedCheckBox.Size = new System.Drawing.Size(200, 17);
            this.completedCheckBox.TabIndex = 14;
            this.completedCheckBox.Text = "Completed";
            this.completedCheckBox.UseVisualStyleBackColor = true;
            // 
            // completedTemplateButton
            // 
            this.completedTemplateButton.AutoSize = true;
            this.completedTemplateButton.Location = new System.Drawing.Point(18, 471);
            this.completedTemplateButton.Margin = new System.Windows.Forms.Padding(18, 2, 5, 0);
            this.completedTemplateButton.Name = "completedTemplateButton";
            this.completedTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.completedTemplateButton.TabIndex = 15;
            this.completedTemplateButton.Text = "Template...";
            this.completedTemplateButton.UseVisualStyleBackColor = true;
            this.completedTemplateButton.Click += new System.EventHandler(this.OnCompletedTemplate);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabTextLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.newCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.newTemplateButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.modifiedCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.modifiedTemplateButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.statusChangedCheckBox, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.statusChangedTemplateButton, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.beforeExpectedCompletionDateCheckBox, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionAlarmLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.beforeExpectedCompletionDateTemplateButton, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionDateCheckBox, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.expectedCompletionDateTemplateButton, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.beforeDueDateCheckBox, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.dueDateAlarmLabel, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.beforeDueDateTemplateButton, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.dueDateCheckBox, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.dueDateTemplateButton, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.completedCheckBox, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.completedTemplateButton, 0, 18);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 19;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 499);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // RecipientEventPolicyNotificationsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RecipientEventPolicyNotificationsPanel";
            this.Size = new System.Drawing.Size(300, 499);
            ((System.ComponentModel.ISupportInitialize)(this.notificationsBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
