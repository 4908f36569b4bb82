/*
 * A WinForms panel for editing a Pop3EmailConfiguration: the POP3 server, account name and
 * password. Those three fields are bound through a BindingSource, but the confirm-password box is
 * not bound. Each password box has its own validator, and both validators run the same rule: the
 * two boxes must match. Binding is deferred to BindPanelToData, and PostBindPanelToData then seeds
 * the confirm box and starts tracking changes so the parent form is marked dirty. Save persists
 * the configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class EmailMonitorPop3ServerConfigurationPanel : BrariVanPanel
    {
        /// <summary>
        /// Both password validators pass this id, so both share one invalid-password dialog.
        /// </summary>
        private const int InvalidPasswordDialogMetadataId = 2880;

        private Pop3EmailConfiguration _pop3EmailConfiguration;
        private CustomValidator _passwordValidator1;
        private CustomValidator _passwordValidator2;

        private IContainer components;
        private BrariVanGroupBox serverInformationGroupBox;
        private TableLayoutPanel serverInfoTableLayoutPanel;
        private BrariVanLabeledTextBox incomingServerNameTextBox;
        private BrariVanGroupBox incommingMailServerGroupBox;
        private TableLayoutPanel mailServerTableLayoutPanel;
        private BrariVanLabeledTextBox accountNameTextBox;
        private BrariVanLabeledTextBox accountPasswordTextBox;
        private TableLayoutOrganizer serverSettingsTableLayoutOrganizer;
        private BindingSource emailServerSettingsBindingSource;
        private BrariVanLabeledTextBox accountConfirmPasswordTextBox;

        public EmailMonitorPop3ServerConfigurationPanel(BrariVanForm brariVanForm, Pop3EmailConfiguration pop3EmailConfiguration)
            : base(brariVanForm)
        {
            InitializeComponent();

            // Both boxes use the same Validating handler, so a mismatch is reported whichever box
            // loses focus.
            _passwordValidator1 = ValidatorManager.RegisterCustomValidator(ParentBrariVanForm, accountPasswordTextBox, InvalidPasswordDialogMetadataId, passwordValidator_Validating);
            _passwordValidator1.Validated += passwordValidator1_Validated;

            _passwordValidator2 = ValidatorManager.RegisterCustomValidator(ParentBrariVanForm, accountConfirmPasswordTextBox, InvalidPasswordDialogMetadataId, passwordValidator_Validating);
            _passwordValidator2.Validated += passwordValidator2_Validated;

            _pop3EmailConfiguration = pop3EmailConfiguration;
        }

        /// <summary>
        /// Populates the property values of the objects displayed in the widgets on this BrariVanPanel.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // Replaces the type-only source set in InitializeComponent with the live configuration
            // instance.
            emailServerSettingsBindingSource.DataSource = _pop3EmailConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            // The confirm box has no binding, so it is filled with the stored password here.
            // Otherwise the pair would fail validation as soon as the panel opens.
            accountConfirmPasswordTextBox.Text = _pop3EmailConfiguration.AccountPassword;
            _pop3EmailConfiguration.PropertyChanged += OnPropertyChanged;
        }

        public bool Save()
        {
            // Any exception from SaveChanges propagates, so the method only returns when the save
            // did not throw.
            _pop3EmailConfiguration.SaveChanges();
            return true;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ParentBrariVanForm.IsDirty = true;
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            // Detaching stops the configuration from keeping this panel alive through the handler.
            _pop3EmailConfiguration.PropertyChanged -= OnPropertyChanged;
            base.OnHandleDestroyed(e);
        }

        private void passwordValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // string.Equals is ordinal and case-sensitive, so "Secret" and "secret" are Invalid.
            e.ValidationStatus = accountPasswordTextBox.Text.Equals(accountConfirmPasswordTextBox.Text)
                ? ControlValidationStatus.Valid
                : ControlValidationStatus.Invalid;
        }

        private void passwordValidator1_Validated(object sender, EventArgs e)
        {
            // Revalidates the other box so both error icons agree. The partner's handler is
            // detached first, or each Validated would trigger the other endlessly.
            _passwordValidator2.Validated -= passwordValidator2_Validated;
            _passwordValidator2.Validate();
            _passwordValidator2.Validated += passwordValidator2_Validated;
        }

        private void passwordValidator2_Validated(object sender, EventArgs e)
        {
            _passwordValidator1.Validated -= passwordValidator1_Validated;
            _passwordValidator1.Validate();
            _passwordValidator1.Validated += passwordValidator1_Validated;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the MetadataLeaf ids are registered before ConsolidateMetadataIds runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataLeaf incommingMailServerGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf accountConfirmPasswordMetadata = new MetadataLeaf();
            MetadataLeaf accountNameMetadata = new MetadataLeaf();
            MetadataLeaf accountPasswordMetadata = new MetadataLeaf();
            MetadataLeaf serverInformationGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf incomingServerNameMetadata = new MetadataLeaf();
            incommingMailServerGroupBox = new BrariVanGroupBox();
            mailServerTableLayoutPanel = new TableLayoutPanel();
            accountConfirmPasswordTextBox = new BrariVanLabeledTextBox();
            accountNameTextBox = new BrariVanLabeledTextBox();
            emailServerSettingsBindingSource = new BindingSource(components);
            accountPasswordTextBox = new BrariVanLabeledTextBox();
            serverInformationGroupBox = new BrariVanGroupBox();
            serverInfoTableLayoutPanel = new TableLayoutPanel();
            incomingServerNameTextBox = new BrariVanLabeledTextBox();
            serverSettingsTableLayoutOrganizer = new TableLayoutOrganizer(components);
            incommingMailServerGroupBox.SuspendLayout();
            mailServerTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)emailServerSettingsBindingSource).BeginInit();
            serverInformationGroupBox.SuspendLayout();
            serverInfoTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // incommingMailServerGroupBox
            //
            incommingMailServerGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            incommingMailServerGroupBox.Controls.Add(mailServerTableLayoutPanel);
            incommingMailServerGroupBox.Location = new Point(0, 85);
            incommingMailServerGroupBox.Margin = new Padding(0, 15, 0, 0);
            incommingMailServerGroupBox.Name = "incommingMailServerGroupBox";
            incommingMailServerGroupBox.Padding = new Padding(10);
            incommingMailServerGroupBox.Size = new Size(467, 167);
            incommingMailServerGroupBox.TabIndex = 1;
            incommingMailServerGroupBox.TabStop = false;
            incommingMailServerGroupBox.Text = "Incoming Mail Server";
            //
            // mailServerTableLayoutPanel
            //
            mailServerTableLayoutPanel.ColumnCount = 1;
            mailServerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mailServerTableLayoutPanel.Controls.Add(accountConfirmPasswordTextBox, 0, 2);
            mailServerTableLayoutPanel.Controls.Add(accountNameTextBox, 0, 0);
            mailServerTableLayoutPanel.Controls.Add(accountPasswordTextBox, 0, 1);
            mailServerTableLayoutPanel.Dock = DockStyle.Fill;
            mailServerTableLayoutPanel.Location = new Point(10, 23);
            mailServerTableLayoutPanel.Margin = new Padding(0);
            mailServerTableLayoutPanel.Name = "mailServerTableLayoutPanel";
            mailServerTableLayoutPanel.RowCount = 5;
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle());
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle());
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle());
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle());
            mailServerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            mailServerTableLayoutPanel.Size = new Size(447, 134);
            mailServerTableLayoutPanel.TabIndex = 0;
            //
            // accountConfirmPasswordTextBox
            //
            accountConfirmPasswordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            accountConfirmPasswordTextBox.Caption = "Confirm Password:";
            accountConfirmPasswordTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            accountConfirmPasswordTextBox.FormKey = null;
            accountConfirmPasswordTextBox.HasPaddingForErrorIcon = true;
            accountConfirmPasswordTextBox.Location = new Point(0, 90);
            accountConfirmPasswordTextBox.Margin = new Padding(0, 10, 0, 0);
            accountConfirmPasswordTextBox.Name = "accountConfirmPasswordTextBox";
            accountConfirmPasswordTextBox.PasswordChar = '*';
            accountConfirmPasswordTextBox.Size = new Size(447, 35);
            accountConfirmPasswordTextBox.TabIndex = 5;
            //
            // accountNameTextBox
            //
            accountNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            accountNameTextBox.Caption = "Account Name:";
            accountNameTextBox.DataBindings.Add(new Binding("Text", emailServerSettingsBindingSource, "AccountName", true, DataSourceUpdateMode.OnPropertyChanged, ""));
            accountNameTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            accountNameTextBox.FormKey = null;
            accountNameTextBox.HasPaddingForErrorIcon = true;
            accountNameTextBox.Location = new Point(0, 0);
            accountNameTextBox.Margin = new Padding(0);
            accountNameTextBox.Name = "accountNameTextBox";
            accountNameTextBox.Size = new Size(447, 35);
            accountNameTextBox.TabIndex = 3;
            //
            // emailServerSettingsBindingSource
            //
            emailServerSettingsBindingSource.DataSource = typeof(Pop3EmailConfiguration);
            //
            // accountPasswordTextBox
            //
            accountPasswordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            accountPasswordTextBox.Caption = "Password:";
            accountPasswordTextBox.DataBindings.Add(new Binding("Text", emailServerSettingsBindingSource, "AccountPassword", true, DataSourceUpdateMode.OnPropertyChanged, ""));
            accountPasswordTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            accountPasswordTextBox.FormKey = null;
            accountPasswordTextBox.HasPaddingForErrorIcon = true;
            accountPasswordTextBox.Location = new Point(0, 45);
            accountPasswordTextBox.Margin = new Padding(0, 10, 0, 0);
            accountPasswordTextBox.Name = "accountPasswordTextBox";
            accountPasswordTextBox.PasswordChar = '*';
            accountPasswordTextBox.Size = new Size(447, 35);
            accountPasswordTextBox.TabIndex = 4;
            //
            // serverInformationGroupBox
            //
            serverInformationGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            serverInformationGroupBox.Controls.Add(serverInfoTableLayoutPanel);
            serverInformationGroupBox.Location = new Point(0, 0);
            serverInformationGroupBox.Margin = new Padding(0);
            serverInformationGroupBox.Name = "serverInformationGroupBox";
            serverInformationGroupBox.Padding = new Padding(10);
            serverInformationGroupBox.Size = new Size(467, 70);
            serverInformationGroupBox.TabIndex = 0;
            serverInformationGroupBox.TabStop = false;
            serverInformationGroupBox.Text = "Server Information";
            //
            // serverInfoTableLayoutPanel
            //
            serverInfoTableLayoutPanel.ColumnCount = 1;
            serverInfoTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            serverInfoTableLayoutPanel.Controls.Add(incomingServerNameTextBox, 0, 0);
            serverInfoTableLayoutPanel.Dock = DockStyle.Fill;
            serverInfoTableLayoutPanel.Location = new Point(10, 23);
            serverInfoTableLayoutPanel.Margin = new Padding(0);
            serverInfoTableLayoutPanel.Name = "serverInfoTableLayoutPanel";
            serverInfoTableLayoutPanel.RowCount = 1;
            serverInfoTableLayoutPanel.RowStyles.Add(new RowStyle());
            serverInfoTableLayoutPanel.Size = new Size(447, 37);
            serverInfoTableLayoutPanel.TabIndex = 0;
            //
            // incomingServerNameTextBox
            //
            incomingServerNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            incomingServerNameTextBox.Caption = "Incoming Mail (POP3):";
            incomingServerNameTextBox.DataBindings.Add(new Binding("Text", emailServerSettingsBindingSource, "PopServer", true, DataSourceUpdateMode.OnPropertyChanged, ""));
            incomingServerNameTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            incomingServerNameTextBox.FormKey = null;
            incomingServerNameTextBox.HasPaddingForErrorIcon = true;
            incomingServerNameTextBox.Location = new Point(0, 0);
            incomingServerNameTextBox.Margin = new Padding(0);
            incomingServerNameTextBox.Name = "incomingServerNameTextBox";
            incomingServerNameTextBox.Size = new Size(447, 35);
            incomingServerNameTextBox.TabIndex = 1;
            //
            // serverSettingsTableLayoutOrganizer
            //
            serverSettingsTableLayoutOrganizer.IsSettingTabIndexes = true;
            //
            // EmailMonitorPop3ServerConfigurationPanel
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Controls.Add(incommingMailServerGroupBox);
            Controls.Add(serverInformationGroupBox);
            Font = new Font("Tahoma", 8F);
            Margin = new Padding(0);
            incommingMailServerGroupBoxMetadata.ComponentName = "incommingMailServerGroupBox";
            incommingMailServerGroupBoxMetadata.Id = 1080;
            incommingMailServerGroupBoxMetadata.ThisComponent = incommingMailServerGroupBox;
            accountConfirmPasswordMetadata.ComponentName = "BrariVanLabeledTextBox";
            accountConfirmPasswordMetadata.Id = 2881;
            accountConfirmPasswordMetadata.ThisComponent = accountConfirmPasswordTextBox;
            accountNameMetadata.ComponentName = "BrariVanLabeledTextBox";
            accountNameMetadata.Id = 1081;
            accountNameMetadata.ThisComponent = accountNameTextBox;
            accountPasswordMetadata.ComponentName = "BrariVanLabeledTextBox";
            accountPasswordMetadata.Id = 1082;
            accountPasswordMetadata.ThisComponent = accountPasswordTextBox;
            serverInformationGroupBoxMetadata.ComponentName = "serverInformationGroupBox";
            serverInformationGroupBoxMetadata.Id = 1077;
            serverInformationGroupBoxMetadata.ThisComponent = serverInformationGroupBox;
            incomingServerNameMetadata.ComponentName = "BrariVanLabeledTextBox";
            incomingServerNameMetadata.Id = 1078;
            incomingServerNameMetadata.ThisComponent = incomingServerNameTextBox;
            MetadataIds.Add(incommingMailServerGroupBoxMetadata);
            MetadataIds.Add(accountConfirmPasswordMetadata);
            MetadataIds.Add(accountNameMetadata);
            MetadataIds.Add(accountPasswordMetadata);
            MetadataIds.Add(serverInformationGroupBoxMetadata);
            MetadataIds.Add(incomingServerNameMetadata);
            Name = "EmailMonitorPop3ServerConfigurationPanel";
            Size = new Size(470, 256);
            ConsolidateMetadataIds();
            incommingMailServerGroupBox.ResumeLayout(false);
            mailServerTableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)emailServerSettingsBindingSource).EndInit();
            serverInformationGroupBox.ResumeLayout(false);
            serverInfoTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
