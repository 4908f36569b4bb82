/*
 * A WinForms panel for editing the MAPI mail monitor's login (domain user, password, profile) held
 * on a shared PlugInRequestMonitorConfiguration object. The constructor sets the static MAPI
 * common-files path and builds the controls. BindPanelToData points the binding source at the
 * configuration, and PostBindPanelToData then loads profiles when credentials exist and subscribes
 * to its PropertyChanged events. OnHandleDestroyed removes that subscription. Save checks the
 * credentials against MAPI first, and only on success commits the configuration and stops any
 * running mail monitor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Mapi;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Configuration Panel for the MAPI Mail Processing
    /// </summary>
    public class EmailMonitorMapiMailConfigurationPanel : BrariVanPanel
    {
        private const string DefaultDialogTitle = "Information";

        /// <summary>
        /// The configuration is edited in place through the data bindings, so every keystroke in a
        /// bound control writes straight into this object.
        /// </summary>
        private PlugInRequestMonitorConfiguration _plugInRequestMonitorConfiguration;

        /// <summary>
        /// Owns the binding source, error provider and layout organizer so that Dispose releases
        /// them together.
        /// </summary>
        private IContainer components;
        private ErrorProvider errorProvider;
        private BrariVanLabel mapiMailConfigurationDescriptionLabel;
        private BrariVanButton getProfilesButton;
        private Panel panel1;
        private BrariVanGroupBox settingsGroupBox;
        private BrariVanButton selectUserButton;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BindingSource userCredentialsBindingSource;
        private BrariVanLabeledComboBox profileNameLabeledComboBox;
        private BrariVanLabeledTextBox passwordLabeledTextBox;
        private BrariVanLabeledTextBox userNameLabeledTextBox;

        #region Constructor & Destructor

        /// <summary>
        /// ctor
        /// </summary>
        public EmailMonitorMapiMailConfigurationPanel(BrariVanForm brariVanForm, PlugInRequestMonitorConfiguration plugInRequestMonitorConfiguration)
            : base(brariVanForm)
        {
            // Note: The Pass-In objects are added to the BindingSource later (in BindPanelToData) because
            //       they are not complete at this time, but we need this done before load panel Handle is called later.
            _plugInRequestMonitorConfiguration = plugInRequestMonitorConfiguration;

            // The folder is checked before InitializeComponent, so a missing value throws before
            // any control is created.
            DirectoryInfo commonFilesFolder = ProductDeploymentValues.CommonFilesFolder;
            if (commonFilesFolder == null)
            {
                throw new HelpDeskModuleException(ErrorCode.InvalidConfigurationValue, "CommonFilesFolder=null");
            }
            // This is a static setting, so it also affects every later MapiAccessManager call made
            // by other code in the process.
            MapiAccessManager.CommonFilesFolderPath = commonFilesFolder.FullName;

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Save the panel data
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // On failure, VerifyUser has already set the error icon on the user name box, and
            // nothing is committed.
            if (!VerifyUser())
            {
                return false;    // Can't verify usage, so don't save
            }

            // Changes are committed before the monitor is stopped, so the monitor's next run picks
            // up the new settings.
            _plugInRequestMonitorConfiguration.SaveChanges();
            using (new WaitCursor())
            {
                // This call blocks until the monitor finishes, so the wait cursor is shown for its
                // whole length.
                HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Check to determine if user can be verified for MAPI e-mail
        /// </summary>
        /// <returns></returns>
        private bool VerifyUser()
        {
            // Passes the separate domain, user and password values rather than the combined
            // MonitorDomainUser string that the text box is bound to.
            MapiAccessResultCode mapiAccessResult = MapiAccessManager.VerifyUser(_plugInRequestMonitorConfiguration.MonitorDomainName, _plugInRequestMonitorConfiguration.MonitorUserName, _plugInRequestMonitorConfiguration.MonitorPassword);
            UpdateErrorProvider(mapiAccessResult);
            return (mapiAccessResult == MapiAccessResultCode.Success);
        }

        /// <summary>
        /// Update the e-Mail dialog with any error.  The value of the profiles are ignored here.
        /// </summary>
        /// <param name="resultCode"></param>
        private void UpdateErrorProvider(MapiAccessResultCode resultCode)
        {
            // A success result clears any earlier error text from the user name box.
            if (resultCode == MapiAccessResultCode.Success)
            {
                errorProvider.SetError(userNameLabeledTextBox.TextBox, null);
                return;
            }

            // GetErrorMessageOrException() will not return null!
            string errorMessage = MapiAccessResultMessage.GetErrorMessageOrException(resultCode);

            // Only these two codes set an error message. Any other failure code leaves the
            // existing error text as it was.
            switch (resultCode)
            {
                case MapiAccessResultCode.FileError:
                    // Usually the file dlls are missing
                    errorProvider.SetError(userNameLabeledTextBox.TextBox, errorMessage);
                    break;

                case MapiAccessResultCode.UserCannotBeVerified:
                    errorProvider.SetError(userNameLabeledTextBox.TextBox, errorMessage);
                    break;
            }
        }

        /// <summary>
        /// Get the profiles to display in the drop down.
        /// </summary>
        private void GetProfiles()
        {
            // Fetches profiles with the same three credential values that VerifyUser uses.
            ProfilesResult profilesResult = MapiAccessManager.GetProfiles(_plugInRequestMonitorConfiguration.MonitorDomainName, _plugInRequestMonitorConfiguration.MonitorUserName, _plugInRequestMonitorConfiguration.MonitorPassword);

            if (profilesResult.ResultCode == MapiAccessResultCode.Success)
            {
                // The data source is cleared first, so the list is replaced rather than merged. If
                // zero profiles come back, the combo box stays empty.
                profileNameLabeledComboBox.DataSource = null;

                // Handle new profiles and (optionally) defaultProfile that exists
                if (profilesResult.MapiProfiles.Count > 0)
                {
                    profileNameLabeledComboBox.DataSource = profilesResult.MapiProfiles;
                }

                // The default profile is used only when no profile is stored yet. A stored name is
                // kept even if it is missing from the new list.
                if (string.IsNullOrEmpty(_plugInRequestMonitorConfiguration.ProfileName))
                {
                    _plugInRequestMonitorConfiguration.ProfileName = profilesResult.DefaultProfileName;
                }

                // When a new or updated profilesResult.MapiProfiles were (newly) obtained, there may be an existing value for _plugInRequestMonitorConfiguration.ProfileName
                // that matches a profile in the combobox.  Set this value (as initiallly) as the value in the combobox since
                // ddata display controls are not visible or processed (later) since this executes as part of BindPanelToData().
                if (profileNameLabeledComboBox.Items.Contains(_plugInRequestMonitorConfiguration.ProfileName))
                {
                    profileNameLabeledComboBox.Text = _plugInRequestMonitorConfiguration.ProfileName;
                }
            }

            // Runs on failure too. In that case the combo box keeps whatever list it already had.
            UpdateErrorProvider(profilesResult.ResultCode);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Bind the controls to the dataSource.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Replaces the type-only data source set in InitializeComponent with the live
            // configuration instance.
            userCredentialsBindingSource.DataSource = _plugInRequestMonitorConfiguration;
        }

        /// <summary>
        /// PostBind any additional handling
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // Runs before the check below, which reads MonitorDomainUser.
            _plugInRequestMonitorConfiguration.InitializeDomainUserName();

            // Profiles are fetched only when both a user and a password exist, so no MAPI call is
            // made with empty credentials.
            if (!string.IsNullOrEmpty(_plugInRequestMonitorConfiguration.MonitorDomainUser) &&
                !string.IsNullOrEmpty(_plugInRequestMonitorConfiguration.MonitorPassword))
            {
                GetProfiles();
            }

            // The subscription comes after GetProfiles, so a default profile name filled in during
            // loading does not mark the form dirty.
            _plugInRequestMonitorConfiguration.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
            // Sets the refresh button's initial state, because OnPropertyChanged only runs on
            // later changes.
            EnableDisableRefreshButton();
        }

        #endregion

        #region Events

        /// <summary>
        /// Follows the same path as the initial load, but because the handler is now subscribed,
        /// any ProfileName it sets marks the form dirty.
        /// </summary>
        void getProfilesButton_Click(object sender, System.EventArgs e)
        {
            // Refresh profiles
            GetProfiles();
        }

        /// <summary>
        /// Select a new user from the AD list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectUserButton_Click(object sender, EventArgs e)
        {
            // Reuses the selection helper of the Exchange panel, passing this panel's window
            // handle. Any chosen user reaches this panel back through PropertyChanged.
            EmailMonitorExchangeConfigurationPanel.SelectDomainUser(Handle, _plugInRequestMonitorConfiguration);
        }

        /// <summary>
        /// When a property changes (either by this Panel or EmailMonitorConfigurationPanel), update screen and dirty field.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of user clears the profile list. A password change keeps the existing
            // list.
            if (string.Compare(e.PropertyName, "MonitorDomainUser") == 0)
            {
                // Empty the list of profiles
                profileNameLabeledComboBox.DataSource = null;
            }

            EnableDisableRefreshButton();

            // Every property change marks the form dirty, including a profile picked in the combo
            // box, because its SelectedItem is bound to ProfileName.
            ParentBrariVanForm.IsDirty = true;
        }

        /// <summary>
        /// Refresh button is only valid with a username and password.
        /// </summary>
        private void EnableDisableRefreshButton()
        {
            // Uses MonitorUserName and MonitorPassword. For example, a user name with an empty
            // password leaves the button disabled.
            getProfilesButton.Enabled = (!ValueUtility.IsEmptyOrNullString(_plugInRequestMonitorConfiguration.MonitorUserName) && !ValueUtility.IsEmptyOrNullString(_plugInRequestMonitorConfiguration.MonitorPassword));
        }

        #endregion

        #region Handle destroyed

        /// <summary>
        /// Detach the property change from the config panel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate with the same target and method removes the earlier subscription.
            // This stops the shared configuration from calling into a panel whose handle no longer
            // exists.
            _plugInRequestMonitorConfiguration.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The three bindings use OnPropertyChanged, so edits reach the configuration immediately
        /// and fire OnPropertyChanged. The combo box is a DropDownList, so only a profile from the
        /// fetched list can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf settingsGroupBoxMetadata = new MetadataLeaf();
            MetadataLeaf getProfilesButtonMetadata = new MetadataLeaf();
            MetadataLeaf selectUserButtonMetadata = new MetadataLeaf();
            MetadataLeaf userNameMetadata = new MetadataLeaf();
            MetadataLeaf passwordMetadata = new MetadataLeaf();
            MetadataLeaf profileNameMetadata = new MetadataLeaf();
            this.mapiMailConfigurationDescriptionLabel = new BrariVanLabel();
            this.settingsGroupBox = new BrariVanGroupBox();
            this.getProfilesButton = new BrariVanButton();
            this.selectUserButton = new BrariVanButton();
            this.userCredentialsBindingSource = new BindingSource(this.components);
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.userNameLabeledTextBox = new BrariVanLabeledTextBox();
            this.passwordLabeledTextBox = new BrariVanLabeledTextBox();
            this.profileNameLabeledComboBox = new BrariVanLabeledComboBox();
            this.settingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.userCredentialsBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mapiMailConfigurationDescriptionLabel
            // 
            this.mapiMailConfigurationDescriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapiMailConfigurationDescriptionLabel.AutoSize = true;
            this.mapiMailConfigurationDescriptionLabel.CausesValidation = false;
            this.mapiMailConfigurationDescriptionLabel.IsRequired = false;
            this.mapiMailConfigurationDescriptionLabel.Location = new Point(9, 9);
            this.mapiMailConfigurationDescriptionLabel.Margin = new Padding(9);
            this.mapiMailConfigurationDescriptionLabel.Name = "mapiMailConfigurationDescriptionLabel";
            this.mapiMailConfigurationDescriptionLabel.Size = new Size(328, 39);
            this.mapiMailConfigurationDescriptionLabel.TabIndex = 0;
            this.mapiMailConfigurationDescriptionLabel.Text = "Specify the login credentials and associated profile that connects to your MAPI client to your e-mail system.  (ex. Groupwise, Outlook, Outlook Express, etc.)";
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.settingsGroupBox.Controls.Add(this.profileNameLabeledComboBox);
            this.settingsGroupBox.Controls.Add(this.passwordLabeledTextBox);
            this.settingsGroupBox.Controls.Add(this.userNameLabeledTextBox);
            this.settingsGroupBox.Controls.Add(this.getProfilesButton);
            this.settingsGroupBox.Controls.Add(this.selectUserButton);
            this.settingsGroupBox.Location = new Point(9, 57);
            this.settingsGroupBox.Margin = new Padding(9, 0, 9, 9);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new Size(328, 169);
            this.settingsGroupBox.TabIndex = 1;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Settings";
            // 
            // getProfilesButton
            // 
            this.getProfilesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.getProfilesButton.CausesValidation = false;
            this.getProfilesButton.Image = Properties.Resources.Refresh;
            this.getProfilesButton.Location = new Point(275, 126);
            this.getProfilesButton.Margin = new Padding(0, 10, 0, 0);
            this.getProfilesButton.Name = "getProfilesButton";
            this.getProfilesButton.Size = new Size(27, 25);
            this.getProfilesButton.TabIndex = 4;
            this.getProfilesButton.UseVisualStyleBackColor = true;
            this.getProfilesButton.Click += new EventHandler(this.getProfilesButton_Click);
            // 
            // selectUserButton
            // 
            this.selectUserButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.selectUserButton.CausesValidation = false;
            this.selectUserButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.selectUserButton.Location = new Point(275, 36);
            this.selectUserButton.Name = "selectUserButton";
            this.selectUserButton.Size = new Size(27, 25);
            this.selectUserButton.TabIndex = 1;
            this.selectUserButton.Text = "...";
            this.selectUserButton.UseVisualStyleBackColor = true;
            this.selectUserButton.Click += new EventHandler(this.selectUserButton_Click);
            // 
            // userCredentialsBindingSource
            // 
            this.userCredentialsBindingSource.DataSource = typeof(PlugInRequestMonitorConfiguration);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(346, 252);
            this.panel1.TabIndex = 20;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.mapiMailConfigurationDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingsGroupBox, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(346, 252);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // userNameLabeledTextBox
            // 
            this.userNameLabeledTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.userNameLabeledTextBox.Caption = "User Name ( ex. \\\\domain\\user ):";
            this.userNameLabeledTextBox.DataBindings.Add(new Binding("Text", this.userCredentialsBindingSource, "MonitorDomainUser", true, DataSourceUpdateMode.OnPropertyChanged));
            this.userNameLabeledTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.userNameLabeledTextBox.FormKey = null;
            this.userNameLabeledTextBox.HasPaddingForErrorIcon = true;
            this.userNameLabeledTextBox.Location = new Point(15, 23);
            this.userNameLabeledTextBox.Margin = new Padding(0);
            this.userNameLabeledTextBox.Name = "userNameLabeledTextBox";
            this.userNameLabeledTextBox.Size = new Size(257, 35);
            this.userNameLabeledTextBox.TabIndex = 0;
            // 
            // passwordLabeledTextBox
            // 
            this.passwordLabeledTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.passwordLabeledTextBox.Caption = "Password:";
            this.passwordLabeledTextBox.DataBindings.Add(new Binding("Text", this.userCredentialsBindingSource, "MonitorPassword", true, DataSourceUpdateMode.OnPropertyChanged));
            this.passwordLabeledTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.passwordLabeledTextBox.FormKey = null;
            this.passwordLabeledTextBox.HasPaddingForErrorIcon = true;
            this.passwordLabeledTextBox.Location = new Point(15, 68);
            this.passwordLabeledTextBox.Margin = new Padding(0);
            this.passwordLabeledTextBox.Name = "passwordLabeledTextBox";
            this.passwordLabeledTextBox.PasswordChar = '*';
            this.passwordLabeledTextBox.Size = new Size(310, 35);
            this.passwordLabeledTextBox.TabIndex = 2;
            // 
            // profileNameLabeledComboBox
            // 
            this.profileNameLabeledComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.profileNameLabeledComboBox.Caption = "Profile Name:";
            this.profileNameLabeledComboBox.DataBindings.Add(new Binding("SelectedItem", this.userCredentialsBindingSource, "ProfileName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.profileNameLabeledComboBox.DataSource = null;
            this.profileNameLabeledComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.profileNameLabeledComboBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.profileNameLabeledComboBox.FormKey = null;
            this.profileNameLabeledComboBox.HasPaddingForErrorIcon = true;
            this.profileNameLabeledComboBox.Location = new Point(15, 113);
            this.profileNameLabeledComboBox.Margin = new Padding(0);
            this.profileNameLabeledComboBox.Name = "profileNameLabeledComboBox";
            this.profileNameLabeledComboBox.Size = new Size(257, 36);
            this.profileNameLabeledComboBox.TabIndex = 3;
            // 
            // EmailMonitorMapiMailConfigurationPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            descriptionLabelMetadata.ComponentName = "mapiMailConfigurationDescriptionLabel";
            descriptionLabelMetadata.Id = 6780;
            descriptionLabelMetadata.ThisComponent = this.mapiMailConfigurationDescriptionLabel;
            settingsGroupBoxMetadata.ComponentName = "settingsGroupBox";
            settingsGroupBoxMetadata.Id = 6781;
            settingsGroupBoxMetadata.ThisComponent = this.settingsGroupBox;
            getProfilesButtonMetadata.ComponentName = "getProfilesButton";
            getProfilesButtonMetadata.Id = -1;
            getProfilesButtonMetadata.ThisComponent = this.getProfilesButton;
            selectUserButtonMetadata.ComponentName = "selectUserButton";
            selectUserButtonMetadata.Id = -1;
            selectUserButtonMetadata.ThisComponent = this.selectUserButton;
            userNameMetadata.ComponentName = "BrariVanLabeledTextBox";
            userNameMetadata.Id = 6782;
            userNameMetadata.ThisComponent = this.userNameLabeledTextBox;
            passwordMetadata.ComponentName = "BrariVanLabeledTextBox";
            passwordMetadata.Id = 6783;
            passwordMetadata.ThisComponent = this.passwordLabeledTextBox;
            profileNameMetadata.ComponentName = "BrariVanLabeledComboBox";
            profileNameMetadata.Id = 6784;
            profileNameMetadata.ThisComponent = this.profileNameLabeledComboBox;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(settingsGroupBoxMetadata);
            this.MetadataIds.Add(getProfilesButtonMetadata);
            this.MetadataIds.Add(selectUserButtonMetadata);
            this.MetadataIds.Add(userNameMetadata);
            this.MetadataIds.Add(passwordMetadata);
            this.MetadataIds.Add(profileNameMetadata);
            this.Name = "EmailMonitorMapiMailConfigurationPanel";
            this.Size = new Size(346, 252);
            this.ConsolidateMetadataIds();
            this.settingsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.userCredentialsBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
