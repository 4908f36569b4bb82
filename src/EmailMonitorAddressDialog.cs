/*
 * A dialog for viewing or editing one EmailMonitorAddress: its e-mail address and its display
 * name. The constructor takes the address and change type, and makes the dialog read-only for
 * non-administrators and for deletes. BindFormToData points the binding source at the address.
 * PostBindFormToData then attaches duplicate checks that compare the entered text against the
 * EmailMonitorAddressInfos held in the administration add-in's data cache. Accepting runs
 * SaveAndClose. Persist writes through the help desk service on the dialog's DBSession, and
 * NotifyEditableObjectChanged raises the module's EmailMonitorAddressChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A dialog for adding e-mail monitor address and display name.
    /// </summary>
    public partial class EmailMonitorAddressDialog : BrariVanDialog
    {
        /// <summary>
        /// Message ids handed to RegisterCustomValidator together with the matching validator,
        /// which reports ControlValidationStatus.DuplicateError on a clash.
        /// </summary>
        private const int AddressNotUniqueErrorMessageId = 7263;
        private const int DisplayNameNotUniqueErrorMessageId = 7264;

        private IContainer components;
        private DialogButtonBar dialogButtonBar;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel dialogTextLabel;
        private BrariVanLabeledTextBox emailMonitorAddressTextBox;
        private BrariVanLabeledTextBox displayNameTextBox;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource emailMonitorAddressBindingSource;

        /// <summary>
        /// Gets EmailMonitorAddress related to this dialog.
        /// </summary>
        public EmailMonitorAddress EmailMonitorAddress
        {
            get
            {
                // A plain cast: null when there is no editable object, and an InvalidCastException
                // if the base holds some other type.
                return (EmailMonitorAddress)EditableObject;
            }
        }

        /// <summary>
        /// Constructor for BrariVanManager.
        /// </summary>
        public EmailMonitorAddressDialog()
        {
            // Passes no editable object or change type to the base and leaves ReadOnly at its
            // default.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for developer friendly instantiating.
        /// </summary>
        /// <param name="emailMonitorAddress">The underlying EmailMonitorAddress of this dialog.</param>
        /// <param name="editableObjectChangeType">The EditableObjectChangeType.</param>
        public EmailMonitorAddressDialog(EmailMonitorAddress emailMonitorAddress, EditableObjectChangeType editableObjectChangeType) : base(emailMonitorAddress, editableObjectChangeType)
        {
            InitializeComponent();

            // force read only if not administrator
            bool readOnly = !TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.Delete;
            // Only an administrator opening the dialog for something other than Delete gets an
            // editable form; a delete is shown read-only even to an administrator.
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Override BindFormToData to fill form with underlying data.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();
            // Replaces the design-time typeof(EmailMonitorAddress) source set in
            // InitializeComponent, so both text box bindings now read from and write to this
            // instance.
            emailMonitorAddressBindingSource.DataSource = EmailMonitorAddress;
        }

        /// <summary>
        /// Post process of form metadata initialization.
        /// </summary>
        protected override void PostBindFormToData()
        {
            // Each validator is tied to one text box and one message id.
            base.PostBindFormToData();
            // E-mail address validation.
            ValidatorManager.RegisterCustomValidator(this, emailMonitorAddressTextBox, AddressNotUniqueErrorMessageId, emailMonitorAddressValidator_Validating);
            // Display name validation.
            ValidatorManager.RegisterCustomValidator(this, displayNameTextBox, DisplayNameNotUniqueErrorMessageId, displayNameValidator_Validating);
        }

        /// <summary>
        /// Fails when another monitored address already uses the e-mail address (trimmed, in any
        /// case). An empty address is left to the required check.
        /// </summary>
        private void emailMonitorAddressValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Reads the control text rather than the bound object, because the bindings use
            // DataSourceUpdateMode.OnValidation and the object may not yet hold the typed value.
            string address = emailMonitorAddressTextBox.Text.Trim();
            if (address.Length == 0)
            {
                return;
            }

            // Linear scan of the whole cache, stopping at the first clash.
            foreach (EmailMonitorAddressInfo emailMonitorAddressInfo in AdministrationAddIn.Instance.DataCache.EmailMonitorAddressInfos)
            {
                if (IsOtherAddress(emailMonitorAddressInfo) && IsSameText(emailMonitorAddressInfo.EmailAddress, address))
                {
                    e.ValidationStatus = ControlValidationStatus.DuplicateError;
                    return;
                }
            }
        }

        /// <summary>
        /// Fails when another monitored address already has the display name (trimmed, in any
        /// case). An empty display name is left to the required check.
        /// </summary>
        private void displayNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Trimmed so that leading or trailing spaces alone cannot make a name look unique.
            string displayName = displayNameTextBox.Text.Trim();
            if (displayName.Length == 0)
            {
                return;
            }

            foreach (EmailMonitorAddressInfo emailMonitorAddressInfo in AdministrationAddIn.Instance.DataCache.EmailMonitorAddressInfos)
            {
                // Example: a stored name "Support " and an entry " support" both become "support"
                // after trimming and match ignoring case, so another record with that name fails
                // the check.
                if (IsOtherAddress(emailMonitorAddressInfo) && IsSameText(emailMonitorAddressInfo.Name, displayName))
                {
                    e.ValidationStatus = ControlValidationStatus.DuplicateError;
                    return;
                }
            }
        }

        /// <summary>
        /// The address being edited is stored under its own id, so it never counts as its own
        /// duplicate (a dialog without an address compares against every stored one).
        /// </summary>
        private bool IsOtherAddress(EmailMonitorAddressInfo emailMonitorAddressInfo)
        {
            // When EmailMonitorAddress is null, no cached entry is excluded.
            return EmailMonitorAddress == null || emailMonitorAddressInfo.Id != EmailMonitorAddress.Id;
        }

        /// <summary>
        /// Callers pass already-trimmed entered text; the stored text is trimmed here, and a null
        /// stored value never matches.
        /// </summary>
        private static bool IsSameText(string storedText, string enteredText)
        {
            return storedText != null && string.Equals(storedText.Trim(), enteredText, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Persist the underlying EmailMonitorAddress.
        /// </summary>
        public override void Persist()
        {
            base.Persist();
            // Runs after the base persist and uses the same DBSession.
            HelpDeskAddIn.Instance.HelpDeskModule.Service.PersistEmailMonitorAddress(DBSession, EmailMonitorAddress);
        }

        /// <summary>
        /// Notifies the EmailMonitorAddressChanged event with a specified EditableObjectChangeType.
        /// </summary>
        /// <param name="editableObjectChangeType">The EditableObjectChangeType.</param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);

            // The event carries the edited address and the same change type that the base was
            // notified with.
            EmailMonitorAddressChangeEventArgs e = new EmailMonitorAddressChangeEventArgs(EmailMonitorAddress, editableObjectChangeType);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailMonitorAddressChanged(this, e);
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // Wired to the button bar's AcceptButtonClick in InitializeComponent, as are the
            // cancel and help handlers below.
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the binding source and the table layout organizer created with
                // it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both text bindings have formatting enabled and null shown as an empty string. Row 0 is
        /// 100 percent, so extra height goes to the explanation label. The three button metadata
        /// leaves are registered both on the button bar and in the form's DialogButtonBar
        /// container. Binding source init and layout are suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf dialogTextLabelMetadata = new MetadataLeaf();
            MetadataLeaf emailMonitorAddressTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf displayNameTextBoxMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            dialogTextLabel = new BrariVanLabel();
            emailMonitorAddressTextBox = new BrariVanLabeledTextBox();
            emailMonitorAddressBindingSource = new BindingSource(components);
            displayNameTextBox = new BrariVanLabeledTextBox();
            dialogButtonBar = new DialogButtonBar();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutOrganizer = new TableLayoutOrganizer(components);
            ((ISupportInitialize)emailMonitorAddressBindingSource).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // dialogTextLabel
            //
            dialogTextLabel.AutoSize = true;
            dialogTextLabel.Dock = DockStyle.Fill;
            dialogTextLabel.IsRequired = false;
            dialogTextLabel.Location = new Point(0, 0);
            dialogTextLabel.Margin = new Padding(0, 0, 5, 0);
            dialogTextLabel.Name = "dialogTextLabel";
            dialogTextLabel.Size = new Size(328, 48);
            dialogTextLabel.TabIndex = 0;
            dialogTextLabel.Text = "_explanation of how the Address is used.\r\n";
            //
            // emailMonitorAddressTextBox
            //
            emailMonitorAddressTextBox.Caption = "_e-mail Monitor Address:";
            emailMonitorAddressTextBox.DataBindings.Add(new Binding("Text", emailMonitorAddressBindingSource, "Email.Address", true, DataSourceUpdateMode.OnValidation, ""));
            emailMonitorAddressTextBox.Dock = DockStyle.Fill;
            emailMonitorAddressTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            emailMonitorAddressTextBox.FormKey = null;
            emailMonitorAddressTextBox.HasPaddingForErrorIcon = true;
            emailMonitorAddressTextBox.Location = new Point(0, 58);
            emailMonitorAddressTextBox.Margin = new Padding(0, 10, 0, 0);
            emailMonitorAddressTextBox.Name = "emailMonitorAddressTextBox";
            emailMonitorAddressTextBox.Size = new Size(333, 35);
            emailMonitorAddressTextBox.TabIndex = 1;
            //
            // emailMonitorAddressBindingSource
            //
            emailMonitorAddressBindingSource.DataSource = typeof(EmailMonitorAddress);
            //
            // displayNameTextBox
            //
            displayNameTextBox.Caption = "_display Name:";
            displayNameTextBox.DataBindings.Add(new Binding("Text", emailMonitorAddressBindingSource, "Name", true, DataSourceUpdateMode.OnValidation, ""));
            displayNameTextBox.Dock = DockStyle.Fill;
            displayNameTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            displayNameTextBox.FormKey = null;
            displayNameTextBox.HasPaddingForErrorIcon = true;
            displayNameTextBox.Location = new Point(0, 103);
            displayNameTextBox.Margin = new Padding(0, 10, 0, 0);
            displayNameTextBox.Name = "displayNameTextBox";
            displayNameTextBox.Size = new Size(333, 35);
            displayNameTextBox.TabIndex = 2;
            //
            // dialogButtonBar
            //
            dialogButtonBar.AcceptResult = DialogResult.OK;
            dialogButtonBar.AutoSize = true;
            dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dialogButtonBar.CancelResult = DialogResult.Cancel;
            dialogButtonBar.Dock = DockStyle.Bottom;
            dialogButtonBar.FormDefaultButtons = true;
            dialogButtonBar.Location = new Point(10, 148);
            dialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 5136;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 5138;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 5137;
            dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBar.MinimumSize = new Size(300, 23);
            dialogButtonBar.Name = "dialogButtonBar";
            dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            dialogButtonBar.Size = new Size(333, 43);
            dialogButtonBar.TabIndex = 1;
            dialogButtonBar.CancelButtonClick += new EventHandler(dialogButtonBar_CancelButtonClick);
            dialogButtonBar.AcceptButtonClick += new EventHandler(dialogButtonBar_AcceptButtonClick);
            dialogButtonBar.HelpButtonClick += new EventHandler(dialogButtonBar_HelpButtonClick);
            dialogButtonBar.ConsolidateMetadataIds();
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(dialogTextLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(emailMonitorAddressTextBox, 0, 1);
            tableLayoutPanel1.Controls.Add(displayNameTextBox, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(333, 138);
            tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutOrganizer
            //
            tableLayoutOrganizer.IsSettingTabIndexes = true;
            //
            // EmailMonitorAddressDialog
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(348, 201);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(dialogButtonBar);
            FormMetadataId = 5132;
            MaximumSize = new Size(450, 400);
            dialogTextLabelMetadata.ComponentName = "dialogTextLabel";
            dialogTextLabelMetadata.Id = 5133;
            dialogTextLabelMetadata.ThisComponent = dialogTextLabel;
            emailMonitorAddressTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            emailMonitorAddressTextBoxMetadata.Id = 5134;
            emailMonitorAddressTextBoxMetadata.ThisComponent = emailMonitorAddressTextBox;
            displayNameTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            displayNameTextBoxMetadata.Id = 5135;
            displayNameTextBoxMetadata.ThisComponent = displayNameTextBox;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = dialogButtonBar;
            MetadataIds.Add(dialogTextLabelMetadata);
            MetadataIds.Add(emailMonitorAddressTextBoxMetadata);
            MetadataIds.Add(displayNameTextBoxMetadata);
            MetadataIds.Add(dialogButtonBarMetadata);
            MinimumSize = new Size(355, 230);
            Name = "EmailMonitorAddressDialog";
            Padding = new Padding(10, 10, 5, 10);
            Text = "EmailMonitorAddressDialog";
            ((ISupportInitialize)emailMonitorAddressBindingSource).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
