/*
 * Lets the user edit and send an e-mail or text-message note for a work order, or for a change
 * request's approval queue. The constructors store the note, its work order and, for change
 * notifications, the request for change and decision. The `_newNotification` flag decides whether
 * `PostBindFormToData` fills the note from the manual-notification template. `PostApplyMetadata`
 * adapts the controls to the note's kind and recipient type and registers the address validators.
 * `BindFormToData` puts the note behind the designer bindings. `IsFormValid` writes audit fields
 * and, if asked, saves CC/BCC defaults back to the work order. Each template lookup opens and
 * closes its own `DBSession`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;
using Message = BrariVan.Core.BOM.Notification.Message;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class EmailMessageDialog : BrariVanDialog
    {
        /// <summary>
        /// Assigned to `HelpContextId` in the constructor so the Help button opens this dialog's
        /// topic.
        /// </summary>
        private const int DialogHelpContextId = 2020;

        /// <summary>
        /// Metadata id of the error message shown by the custom validator that requires at least
        /// one recipient address.
        /// </summary>
        private const int EmailAddressRequiredErrorMetadataId = 9061;
        
        private EmailMessageWorkOrderNote _workOrderNote;
        private WorkOrder _workOrder;
        /// <summary>
        /// Set only by the four-argument constructor and otherwise null. It is read only when the
        /// recipient type is `ApprovalQueue`, where it is passed with `_decision` to the
        /// change-management template builder.
        /// </summary>
        private RequestForChange _requestForChange;
        private Decision _decision;
        /// <summary>
        /// True only through the two- and four-argument constructors. It turns on template prefill
        /// in `PostBindFormToData` and turns off the last-modified stamping in `IsFormValid`.
        /// </summary>
        private bool _newNotification;
        /// <summary>
        /// Kept so that a text change in any of the three address boxes can re-run the "at least
        /// one address" check right away, not only on focus loss.
        /// </summary>
        private CustomValidator _emailAddressRequiredValidator;

        private System.ComponentModel.IContainer components;
        private DialogButtonBar emailMessageDialogButtonBar;
        private TableLayoutPanel mainTableLayoutPanel;
        private BrariVanLabeledTextBox toTextBox;
        private BrariVanLabeledTextBox ccTextBox;
        private BrariVanLabeledTextBox bccTextBox;
        private BrariVanGroupBox emailMessageGroupBox;
        private TableLayoutPanel emailMessageTableLayoutPanel;
        private BrariVanAYTTextBox emailMessageMemo;
        private BrariVanButton previewButton;
        private BrariVanButton templateButton;
        private BrariVanCheckBox saveAsDefaultCheckBox;
        private BindingSource woNoteBindingSource;
        private BrariVanCheckBox privateCheckBox;
        private BrariVanCheckBox includeAttachmentsCheckBox;
        
        #region Constructors
        
        /// <summary>
        /// Constructor to use when performing a datbinding operation on an existing EmailMessage. 
        /// </summary>
        /// <param name="workOrderNote"></param>
        public EmailMessageDialog(EmailMessageWorkOrderNote workOrderNote)
        {   
            // This call is required by the designer.
            InitializeComponent();

            // Set help context id
            HelpContextId = DialogHelpContextId;
            
            _workOrderNote = workOrderNote;
            // An existing note finds its work order through `Parent`. The longer constructors
            // overwrite this after chaining.
            _workOrder = workOrderNote.Parent;
            _newNotification = false;
        }

        /// <summary>
        /// Use this constructor to bind a dialog to a new notification object. 
        /// </summary>
        /// <remarks>
        /// Otherwise, when the BindFormToData() is called by the dialog creator, the workOrderNote is not able to retrieve the correct message template 
        /// concerned. 
        /// </remarks>
        /// <param name="workOrderNote"></param>
        /// <param name="workOrder"></param>
        public EmailMessageDialog(EmailMessageWorkOrderNote workOrderNote, WorkOrder workOrder)
            : this(workOrderNote)
        {
            // A new note may not yet be attached to a work order, so the work order passed in
            // replaces the `Parent` value set by the chained constructor.
            _workOrder = workOrder;
            _newNotification = true;
        }

        /// <summary>
        /// Use this constructor to bind a dialog to a new notification object for Change Notification. 
        /// </summary>
        /// <remarks>
        /// Otherwise, when the BindFormToData() is called by the dialog creator, the workOrderNote is not able to retrieve the correct message template 
        /// concerned. 
        /// </remarks>
        /// <param name="workOrderNote"></param>
        /// <param name="workOrder"></param>
        public EmailMessageDialog(EmailMessageWorkOrderNote workOrderNote, WorkOrder workOrder, RequestForChange rfc, Decision decision)
            : this(workOrderNote, workOrder)
        {
            _requestForChange = rfc;
            _decision = decision;
        }

        #endregion
        
        #region Dialog State/Data Synchronization
        
        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata();
            
            SetupUIControls();
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();
            
            // Replaces the designer's type placeholder (`typeof(WorkOrderNote)`) with the actual
            // note, so every binding on the form now reads and writes this instance.
            woNoteBindingSource.DataSource = _workOrderNote;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            
            // Link _dialogButtonBar/AcceptButton and _dialogButtonBar/CancelButton.
            // NOTE: Cannot use the designer to do this because DialogButtonBar is a user control and
            // the form's AcceptButton and CancelButton only like standalone controls (Buttons).
            AcceptButton = emailMessageDialogButtonBar.AcceptButton;
            // The button bar exposes its inner buttons, so Enter and Esc map to accept and cancel.
            CancelButton = emailMessageDialogButtonBar.CancelButton;
            
            // new dialog, load the template-associated controls manually.
            if (_newNotification)
            {
                // For a new note, every value below overwrites what the caller put on the note.
                // Attachments and subject/body come from the template, while CC and BCC come from
                // the work order's saved defaults, not from the template.
                _workOrderNote.IncludeAttachments = GetIncludeAttachmentsFlagFromTemplate(); 
            
                Message message = GetManualNotificationMessageFromTemplate();
                _workOrderNote.ToAddress = message.ToAddresses.DelimitedAddresses();
                _workOrderNote.CcAddress = _workOrder.NotificationCcAddress;
                _workOrderNote.BccAddress = _workOrder.NotificationBccAddress;
                _workOrderNote.MessageSubject = message.Subject;
                _workOrderNote.MessageTemplateText = message.Body;

                // New notes to a technician start private, and all other recipient types start
                // public. The user can change this through the bound Private check box.
                _workOrderNote.IsPrivate = (_workOrderNote.RecipientType == RecipientType.Technician);
            }
        }

        protected override bool IsFormValid()
        {
            bool result = base.IsFormValid();
            
            if (result)
            {
                // Only an existing note that is not `Queued` gets stamped with the current
                // principal and time. New notes and queued notes keep their audit fields
                // unchanged.
                if (!_newNotification && (_workOrderNote.MessageNoteState != MessageNoteState.Queued))
                {
                    _workOrderNote.LastModifiedBy = TDE.Credentials.PrincipalName;
                    _workOrderNote.LastModifiedDate = DateTime.Now;
                }

                // Defaults are copied only when validation succeeded. The check box has
                // `CausesValidation` off and no binding, so its state is read directly here.
                if (saveAsDefaultCheckBox.Checked)
                {
                    _workOrder.NotificationCcAddress = _workOrderNote.CcAddress;
                    _workOrder.NotificationBccAddress = _workOrderNote.BccAddress;
                }
            }

            return result;
        }

        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            // The argument is ignored, so even a new note prompts only when something set
            // `IsDirty`.
            return IsDirty;
        }
        #endregion
        
        protected override Keyoti.RapidSpell.IAYTTextBox[] AsYouTypeControlsToSpellCheck
        {
            get { return new Keyoti.RapidSpell.IAYTTextBox[] { emailMessageMemo }; }
        }

        protected override TextBoxBase[] ControlsToSpellCheck
        {
            get { return new TextBoxBase[] { emailMessageMemo }; }
        }

        /// <summary>
        /// Called from `PostApplyMetadata`, which comes after `base.PostApplyMetadata()`. Title and
        /// group-box captions set here therefore come after the base class has handled metadata.
        /// </summary>
        private void SetupUIControls()
        {
            // Text messages have only a To field, so CC, BCC, the save-defaults check box and the
            // attachments check box are hidden.
            if (_workOrderNote.IsTextMessage)
            {
                ccTextBox.Visible = false;
                bccTextBox.Visible = false;
                
                saveAsDefaultCheckBox.Visible = false;
                includeAttachmentsCheckBox.Visible = false;
                
                Text = Localizer.GetLabelLocalized(8564);
                emailMessageGroupBox.Text =
                    Localizer.GetLabelLocalized(8568);
            }
            else
            {
                emailMessageGroupBox.Text = 
                    Localizer.GetLabelLocalized(8569);
                
                // Any recipient type other than these three keeps the window title already on the
                // form.
                switch (_workOrderNote.RecipientType)
                {
                    case RecipientType.Technician:
                        Text = Localizer.GetLabelLocalized(8565);
                        break;

                    case RecipientType.Client:
                        Text = Localizer.GetLabelLocalized(8566);
                        break;

                    case RecipientType.ApprovalQueue:
                        Text = Localizer.GetLabelLocalized(8567);
                        break;
                }
            }

            // The template editor changes templates for the whole system, so only administrators
            // can open it.
            templateButton.Enabled = TDE.Security.IsAdministrator(); // Admin Only for whole system templates

            // All three address labels get the widest label's width, so the text boxes line up.
            // For example, widths 25, 22 and 30 give 30 for each.
            int recipientFixedLabelSize = Math.Max(Math.Max(toTextBox.LabelControl.Size.Width,
                                                            ccTextBox.LabelControl.Size.Width),
                                                   bccTextBox.LabelControl.Size.Width);
            toTextBox.FixedLabelSize = recipientFixedLabelSize;
            ccTextBox.FixedLabelSize = recipientFixedLabelSize;
            bccTextBox.FixedLabelSize = recipientFixedLabelSize;

            // The To box is always checked for address format. CC and BCC are checked only for
            // e-mail, because they are hidden for text messages.
            ValidatorManager.Register(new EmailFieldValidator(this), toTextBox);
            if (!_workOrderNote.IsTextMessage)
            {
                ValidatorManager.Register(new EmailFieldValidator(this), ccTextBox);
                ValidatorManager.Register(new EmailFieldValidator(this), bccTextBox);
            }

            // The required-address rule is attached to the To box, although for e-mail it looks at
            // all three boxes.
            _emailAddressRequiredValidator = ValidatorManager.RegisterCustomValidator(this, toTextBox, EmailAddressRequiredErrorMetadataId, EmailAddressRequired_Validating);

            toTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
            ccTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
            bccTextBox.TextBox.TextChanged += AddressTextBoxOnTextChanged;
        }

        private void EmailAddressRequired_Validating(object sender, ValidatingCancelEventArgs e)
        {
            if (_workOrderNote.IsTextMessage)
            {
                if (string.IsNullOrWhiteSpace(toTextBox.Text))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(toTextBox.Text) && string.IsNullOrWhiteSpace(ccTextBox.Text) && string.IsNullOrWhiteSpace(bccTextBox.Text))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                }
            }
        }
        
        private bool GetIncludeAttachmentsFlagFromTemplate()
        {
            // Returns false without touching the database, which also keeps the hidden attachments
            // box unchecked.
            if (_workOrderNote.IsTextMessage)
            {
                // NOTE: Text message do not have attachments
                return false;
            }
            
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // `session` is reassigned to the connected session, so both the `using` block and
                // the `finally` block act on that connected instance.
                using (session = session.Connect())
                {
                    // The template is chosen by recipient type alone, unlike the message builder
                    // below, which also needs the work order or change request.
                    Template template =
                        HelpDeskAddIn.Instance.HelpDeskModule.Service.GetManualNotificationTemplate(session,
                                                                                                    _workOrderNote.
                                                                                                        RecipientType);
                                                                                                        
                    return template.ShouldIncludeAttachments;
                }
            }
            finally
            {
                session.Close();
            }
        }

        private Message GetManualNotificationMessageFromTemplate()
        {
            Message result = null;

            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Approval-queue notes are built by the change-management service from the
                    // request for change and decision. All other notes are built by the help-desk
                    // service from the work order and note.
                    if (_workOrderNote.RecipientType == RecipientType.ApprovalQueue)
                    {
                        result = HelpDeskAddIn.Instance.ChangeManagementModule.Service.
                            BuildManualNotificationMessageFromTemplate(session, _requestForChange, _decision);
                    }
                    else
                    {
                        result = HelpDeskAddIn.Instance.HelpDeskModule.Service.
                            BuildManualNotificationMessageFromTemplate(session, _workOrder, _workOrderNote);
                    }
                }
            }
            finally
            {
                session.Close();
            }

            return result;
        }

        /// <summary>
        /// Re-runs the required-address check on every keystroke in any address box, so clearing To
        /// while CC still has text does not leave a stale error.
        /// </summary>
        private void AddressTextBoxOnTextChanged(object sender, EventArgs eventArgs)
        {
            if (_emailAddressRequiredValidator != null)
            {
                _emailAddressRequiredValidator.Validate();
            }
        }

        private void emailMessageDialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        private void emailMessageDialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void emailMessageDialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void EmailMessageDialog_Shown(object sender, EventArgs e)
        {
            // Go to the textbox 
            emailMessageMemo.Focus();

            // Deselect the text when open
            emailMessageMemo.SelectionLength = 0;

            // Put at the end of the all texts in the notification message field, so that the notification agent will 
            // be able to type at the end of the subject line
            emailMessageMemo.SelectionStart = emailMessageMemo.Text.Length;

            emailMessageMemo.ScrollToCaret();
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            string messageToPreview = emailMessageMemo.Text;

            // The preview shows the typed text followed by the template text. For example, typing
            // "Hi" gives "Hi", two line breaks, then the template body. With nothing typed, only
            // the template text is shown.
            if (string.IsNullOrEmpty(messageToPreview))
            {
                messageToPreview = _workOrderNote.MessageTemplateText;                
            }
            else
            {
                messageToPreview += Environment.NewLine + Environment.NewLine + _workOrderNote.MessageTemplateText;
            }

            using (EmailMessagePreviewDialog dialog = new EmailMessagePreviewDialog(messageToPreview, _workOrderNote))
            {
                dialog.ShowDialog();
            }
        }
        
        private void templateButton_Click(object sender, EventArgs e)
        {
            // Opens the template editor that matches the recipient type, then rebuilds the message
            // from the possibly edited template.
            if (_workOrderNote.RecipientType == RecipientType.ApprovalQueue)
            {
                ChangeManagementCommon.ShowManualNotificationsTemplateDialog(this);
            }
            else
            {
                HelpDeskCommon.ShowManualNotificationsTemplateDialog(this, _workOrderNote.RecipientType);
            }
            
            Message message = GetManualNotificationMessageFromTemplate();

            // if the data in the template has changed, update the fields in the note
            if (_workOrderNote.MessageSubject != message.Subject || _workOrderNote.MessageTemplateText != message.Body)
            {
                _workOrderNote.MessageSubject = message.Subject;
                _workOrderNote.MessageTemplateText = message.Body;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Wired by the designer to TextChanged on the To, CC and BCC boxes. Any edit to an address
        /// marks the dialog dirty, even if the text is typed back to its old value.
        /// </summary>
        private void TextBoxChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The address boxes push to the note only on validation (`OnValidation`), while the memo
        /// and the check boxes use the default update mode. Each control is registered in
        /// `MetadataIds` under a localisation id that the base class applies later. The group box
        /// uses id -1, and its caption is set in code instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf toTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf ccTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf bccTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf emailMessageGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf previewButtonMetadata = new MetadataLeaf();
            MetadataLeaf templateButtonMetadata = new MetadataLeaf();
            MetadataLeaf privateCheckBoxMetadata = new MetadataLeaf();
            MetadataLeaf saveAsDefaultCheckBoxMetadata = new MetadataLeaf();
            MetadataLeaf includeAttachmentsCheckBoxMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.toTextBox = new BrariVanLabeledTextBox();
            this.woNoteBindingSource = new BindingSource(this.components);
            this.ccTextBox = new BrariVanLabeledTextBox();
            this.bccTextBox = new BrariVanLabeledTextBox();
            this.emailMessageGroupBox = new BrariVanGroupBox();
            this.emailMessageTableLayoutPanel = new TableLayoutPanel();
            this.emailMessageMemo = new BrariVanAYTTextBox();
            this.previewButton = new BrariVanButton();
            this.templateButton = new BrariVanButton();
            this.privateCheckBox = new BrariVanCheckBox();
            this.saveAsDefaultCheckBox = new BrariVanCheckBox();
            this.includeAttachmentsCheckBox = new BrariVanCheckBox();
            this.emailMessageDialogButtonBar = new DialogButtonBar();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.woNoteBindingSource)).BeginInit();
            this.emailMessageGroupBox.SuspendLayout();
            this.emailMessageTableLayoutPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toTextBox
            // 
            this.toTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toTextBox.AutoSize = true;
            this.toTextBox.Caption = "To:";
            this.toTextBox.DataBindings.Add(new Binding("Text", this.woNoteBindingSource, "ToAddress", true, DataSourceUpdateMode.OnValidation, ""));
            this.toTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.toTextBox.FormKey = null;
            this.toTextBox.HasPaddingForErrorIcon = true;
            this.toTextBox.LabelPosition = LabelPosition.Left;
            this.toTextBox.Location = new Point(3, 3);
            this.toTextBox.Margin = new Padding(3, 3, 5, 3);
            this.toTextBox.Name = "toTextBox";
            this.toTextBox.Size = new Size(609, 20);
            this.toTextBox.TabIndex = 1;
            this.toTextBox.TextChanged += new EventHandler(this.TextBoxChanged);
            // 
            // woNoteBindingSource
            // 
            this.woNoteBindingSource.DataSource = typeof(WorkOrderNote);
            // 
            // ccTextBox
            // 
            this.ccTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ccTextBox.AutoSize = true;
            this.ccTextBox.Caption = "CC:";
            this.ccTextBox.DataBindings.Add(new Binding("Text", this.woNoteBindingSource, "CcAddress", true, DataSourceUpdateMode.OnValidation, ""));
            this.ccTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.ccTextBox.FormKey = null;
            this.ccTextBox.HasPaddingForErrorIcon = true;
            this.ccTextBox.LabelPosition = LabelPosition.Left;
            this.ccTextBox.Location = new Point(3, 29);
            this.ccTextBox.Margin = new Padding(3, 3, 5, 3);
            this.ccTextBox.Name = "ccTextBox";
            this.ccTextBox.Size = new Size(609, 20);
            this.ccTextBox.TabIndex = 3;
            this.ccTextBox.TextChanged += new EventHandler(this.TextBoxChanged);
            // 
            // bccTextBox
            // 
            this.bccTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.bccTextBox.AutoSize = true;
            this.bccTextBox.Caption = "BCC:";
            this.bccTextBox.DataBindings.Add(new Binding("Text", this.woNoteBindingSource, "BccAddress", true, DataSourceUpdateMode.OnValidation, ""));
            this.bccTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.bccTextBox.FormKey = null;
            this.bccTextBox.HasPaddingForErrorIcon = true;
            this.bccTextBox.LabelPosition = LabelPosition.Left;
            this.bccTextBox.Location = new Point(3, 55);
            this.bccTextBox.Margin = new Padding(3, 3, 5, 3);
            this.bccTextBox.Name = "bccTextBox";
            this.bccTextBox.Size = new Size(609, 20);
            this.bccTextBox.TabIndex = 5;
            this.bccTextBox.TextChanged += new EventHandler(this.TextBoxChanged);
            // 
            // emailMessageGroupBox
            // 
            this.emailMessageGroupBox.Controls.Add(this.emailMessageTableLayoutPanel);
            this.emailMessageGroupBox.Dock = DockStyle.Fill;
            this.emailMessageGroupBox.Location = new Point(3, 83);
            this.emailMessageGroupBox.Margin = new Padding(3, 5, 3, 3);
            this.emailMessageGroupBox.Name = "emailMessageGroupBox";
            this.emailMessageGroupBox.Size = new Size(611, 251);
            this.emailMessageGroupBox.TabIndex = 6;
            this.emailMessageGroupBox.TabStop = false;
            this.emailMessageGroupBox.Text = "E-mail Message";
            // 
            // emailMessageTableLayoutPanel
            // 
            this.emailMessageTableLayoutPanel.ColumnCount = 2;
            this.emailMessageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.emailMessageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.emailMessageTableLayoutPanel.Controls.Add(this.emailMessageMemo, 0, 0);
            this.emailMessageTableLayoutPanel.Controls.Add(this.previewButton, 1, 0);
            this.emailMessageTableLayoutPanel.Controls.Add(this.templateButton, 1, 1);
            this.emailMessageTableLayoutPanel.Controls.Add(this.privateCheckBox, 1, 2);
            this.emailMessageTableLayoutPanel.Dock = DockStyle.Fill;
            this.emailMessageTableLayoutPanel.Location = new Point(3, 16);
            this.emailMessageTableLayoutPanel.Name = "emailMessageTableLayoutPanel";
            this.emailMessageTableLayoutPanel.RowCount = 3;
            this.emailMessageTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.emailMessageTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.emailMessageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.emailMessageTableLayoutPanel.Size = new Size(605, 232);
            this.emailMessageTableLayoutPanel.TabIndex = 0;
            // 
            // emailMessageMemo
            // 
            this.emailMessageMemo.AcceptsReturn = true;
            this.emailMessageMemo.AcceptsTab = true;
            this.emailMessageMemo.BorderStyle = BorderStyle.FixedSingle;
            this.emailMessageMemo.ContextMenuStripDefault = null;
            this.emailMessageMemo.DataBindings.Add(new Binding("Text", this.woNoteBindingSource, "Text", true));
            this.emailMessageMemo.Dock = DockStyle.Fill;
            this.emailMessageMemo.GetFocusOnContextMenu = true;
            this.emailMessageMemo.Location = new Point(5, 5);
            this.emailMessageMemo.Margin = new Padding(5);
            this.emailMessageMemo.MaxLength = 0;
            this.emailMessageMemo.Multiline = true;
            this.emailMessageMemo.Name = "emailMessageMemo";
            this.emailMessageTableLayoutPanel.SetRowSpan(this.emailMessageMemo, 3);
            this.emailMessageMemo.ScrollBars = ScrollBars.Vertical;
            this.emailMessageMemo.ShowCutCopyPasteContextMenu = true;
            this.emailMessageMemo.Size = new Size(510, 222);
            this.emailMessageMemo.TabIndex = 0;
            this.emailMessageMemo.UnderlineYOffset = 0;
            // 
            // previewButton
            // 
            this.previewButton.AutoSize = true;
            this.previewButton.Location = new Point(525, 5);
            this.previewButton.Margin = new Padding(5, 5, 5, 3);
            this.previewButton.Name = "previewButton";
            this.previewButton.Size = new Size(75, 23);
            this.previewButton.TabIndex = 2;
            this.previewButton.Text = "Preview...";
            this.previewButton.UseVisualStyleBackColor = true;
            this.previewButton.Click += new EventHandler(this.previewButton_Click);
            // 
            // templateButton
            // 
            this.templateButton.AutoSize = true;
            this.templateButton.Location = new Point(525, 34);
            this.templateButton.Margin = new Padding(5, 3, 5, 5);
            this.templateButton.Name = "templateButton";
            this.templateButton.Size = new Size(75, 23);
            this.templateButton.TabIndex = 3;
            this.templateButton.Text = "Template...";
            this.templateButton.UseVisualStyleBackColor = true;
            this.templateButton.Click += new EventHandler(this.templateButton_Click);
            // 
            // privateCheckBox
            // 
            this.privateCheckBox.AutoSize = true;
            this.privateCheckBox.CausesDirty = true;
            this.privateCheckBox.DataBindings.Add(new Binding("Checked", this.woNoteBindingSource, "IsPrivate", true));
            this.privateCheckBox.Location = new Point(525, 67);
            this.privateCheckBox.Margin = new Padding(5);
            this.privateCheckBox.Name = "privateCheckBox";
            this.privateCheckBox.Size = new Size(59, 17);
            this.privateCheckBox.TabIndex = 3;
            this.privateCheckBox.Text = "Private";
            this.privateCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveAsDefaultCheckBox
            // 
            this.saveAsDefaultCheckBox.AutoSize = true;
            this.saveAsDefaultCheckBox.CausesValidation = false;
            this.saveAsDefaultCheckBox.Location = new Point(3, 340);
            this.saveAsDefaultCheckBox.Name = "saveAsDefaultCheckBox";
            this.saveAsDefaultCheckBox.Size = new Size(273, 17);
            this.saveAsDefaultCheckBox.TabIndex = 9;
            this.saveAsDefaultCheckBox.Text = "Save e-mail addresses as default for this Work Order";
            this.saveAsDefaultCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeAttachmentsCheckBox
            // 
            this.includeAttachmentsCheckBox.AutoSize = true;
            this.includeAttachmentsCheckBox.CausesDirty = true;
            this.includeAttachmentsCheckBox.DataBindings.Add(new Binding("Checked", this.woNoteBindingSource, "IncludeAttachments", true));
            this.includeAttachmentsCheckBox.Location = new Point(3, 363);
            this.includeAttachmentsCheckBox.Name = "includeAttachmentsCheckBox";
            this.includeAttachmentsCheckBox.Size = new Size(221, 17);
            this.includeAttachmentsCheckBox.TabIndex = 10;
            this.includeAttachmentsCheckBox.Text = "Include attachments from the Work Order";
            this.includeAttachmentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // emailMessageDialogButtonBar
            // 
            this.emailMessageDialogButtonBar.AutoSize = true;
            this.emailMessageDialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.emailMessageDialogButtonBar.Dock = DockStyle.Bottom;
            this.emailMessageDialogButtonBar.Location = new Point(10, 393);
            this.emailMessageDialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 8580;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 8582;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 8581;
            this.emailMessageDialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.emailMessageDialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.emailMessageDialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.emailMessageDialogButtonBar.MinimumSize = new Size(300, 23);
            this.emailMessageDialogButtonBar.Name = "emailMessageDialogButtonBar";
            this.emailMessageDialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.emailMessageDialogButtonBar.Size = new Size(617, 43);
            this.emailMessageDialogButtonBar.TabIndex = 1;
            this.emailMessageDialogButtonBar.HelpButtonClick += new EventHandler(this.emailMessageDialogButtonBar_HelpButtonClick);
            this.emailMessageDialogButtonBar.AcceptButtonClick += new EventHandler(this.emailMessageDialogButtonBar_AcceptButtonClick);
            this.emailMessageDialogButtonBar.CancelButtonClick += new EventHandler(this.emailMessageDialogButtonBar_CancelButtonClick);
            this.emailMessageDialogButtonBar.ConsolidateMetadataIds();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.toTextBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.ccTextBox, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.bccTextBox, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.emailMessageGroupBox, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.saveAsDefaultCheckBox, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.includeAttachmentsCheckBox, 0, 5);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(10, 10);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.Size = new Size(617, 383);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // EmailMessageDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 446);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Controls.Add(this.emailMessageDialogButtonBar);
            toTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            toTextBoxMetadata.Id = 8570;
            toTextBoxMetadata.ThisComponent = this.toTextBox;
            ccTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            ccTextBoxMetadata.Id = 8571;
            ccTextBoxMetadata.ThisComponent = this.ccTextBox;
            bccTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            bccTextBoxMetadata.Id = 8572;
            bccTextBoxMetadata.ThisComponent = this.bccTextBox;
            emailMessageGroupBoxMetadata.ComponentName = "emailMessageGroupBox";
            emailMessageGroupBoxMetadata.Id = -1;
            emailMessageGroupBoxMetadata.ThisComponent = this.emailMessageGroupBox;
            previewButtonMetadata.ComponentName = "previewButton";
            previewButtonMetadata.Id = 8578;
            previewButtonMetadata.ThisComponent = this.previewButton;
            templateButtonMetadata.ComponentName = "templateButton";
            templateButtonMetadata.Id = 8579;
            templateButtonMetadata.ThisComponent = this.templateButton;
            privateCheckBoxMetadata.ComponentName = "privateCheckBox";
            privateCheckBoxMetadata.Id = 8577;
            privateCheckBoxMetadata.ThisComponent = this.privateCheckBox;
            saveAsDefaultCheckBoxMetadata.ComponentName = "saveAsDefaultCheckBox";
            saveAsDefaultCheckBoxMetadata.Id = 8575;
            saveAsDefaultCheckBoxMetadata.ThisComponent = this.saveAsDefaultCheckBox;
            includeAttachmentsCheckBoxMetadata.ComponentName = "includeAttachmentsCheckBox";
            includeAttachmentsCheckBoxMetadata.Id = 8576;
            includeAttachmentsCheckBoxMetadata.ThisComponent = this.includeAttachmentsCheckBox;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.emailMessageDialogButtonBar;
            this.MetadataIds.Add(toTextBoxMetadata);
            this.MetadataIds.Add(ccTextBoxMetadata);
            this.MetadataIds.Add(bccTextBoxMetadata);
            this.MetadataIds.Add(emailMessageGroupBoxMetadata);
            this.MetadataIds.Add(previewButtonMetadata);
            this.MetadataIds.Add(templateButtonMetadata);
            this.MetadataIds.Add(privateCheckBoxMetadata);
            this.MetadataIds.Add(saveAsDefaultCheckBoxMetadata);
            this.MetadataIds.Add(includeAttachmentsCheckBoxMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new Size(455, 355);
            this.Name = "EmailMessageDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Send E-mail Message";
            this.Shown += new EventHandler(this.EmailMessageDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.woNoteBindingSource)).EndInit();
            this.emailMessageGroupBox.ResumeLayout(false);
            this.emailMessageTableLayoutPanel.ResumeLayout(false);
            this.emailMessageTableLayoutPanel.PerformLayout();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
