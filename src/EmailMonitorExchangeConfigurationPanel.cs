/*
 * Binds a PlugInRequestMonitorConfiguration to text boxes for Exchange server, mailbox, domain
 * user and password, and checks those values by building a MAPI profile through MapiAccessManager.
 * Binding happens first, then PostBindPanelToData subscribes to the configuration's
 * PropertyChanged so that later edits mark the form dirty and clear the _connectionTested flag.
 * The Test Connection button and Save both go through TestConnection when the flag is clear. Save
 * then stops the mail monitor, creates the profile with CreateProfile and only then persists the
 * configuration. When MAPI reports that administrator rights are needed, the user is asked whether
 * to retry with the grant-access variant of the same call.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  using System;
  using System.IO;
  using System.Windows.Forms;
  using BrariVan.Application.Framework.AOM;
  using BrariVan.Application.Framework.WinForms;
  using BrariVan.Application.TechnicianClient.AddIn.Administration;
  using BrariVan.Core.ServiceManagement;
  using BrariVan.Framework.ErrorHandling;
  using BrariVan.Utility.Common;
  using BrariVan.Utility.Common.Mapi;
  using System.Drawing;

  /// <summary>
  /// Configuration panel for email monitor using Exchange Server communication for protocol.
  /// </summary>
  public class EmailMonitorExchangeConfigurationPanel : BrariVanPanel
  {
    #region Fields

    private const int AccountSelectorDialogTitle = 1411;
    /// <summary>
    /// Shared configuration that the binding source edits, that every MAPI call reads its six
    /// arguments from, and that successful calls write resolved or created names back into.
    /// </summary>
    private PlugInRequestMonitorConfiguration _plugInRequestMonitorConfiguration;
    /// <summary>
    /// True only after a verify or create call returned Success. It is cleared on rebinding and by
    /// any configuration property change except ProfileName, and IsConnectionValid reads it to skip
    /// a second test.
    /// </summary>
    private bool _connectionTested;
    /// <summary>
    /// Cached localized strings; null means not yet loaded, and the properties below fill them on
    /// first read.
    /// </summary>
    private string _questionDialogTitle;
    private string _userNotAdminMessage;
    private string _makeUserAdminMessage;
    private string _userMustBeAdminMessage;
    private string _infoDialogTitle;

    #endregion

    #region Properties

    private string QuestionDialogTitle
    {
      get
      {
        // If the localizer returns null, the check stays true and the lookup is repeated on every
        // read.
        if (_questionDialogTitle == null)
        {
          // This title comes from the AdministrationAddIn localizer, while the other strings here
          // use HelpDeskAddIn's.
          _questionDialogTitle = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6753); //Question
        }
        return _questionDialogTitle;
      }
    }

    /// <summary>
    /// String used when a test connection is made and the user is not an admin.
    /// </summary>
    private string UserNotAdminMessage
    {
      get
      {
        if (_userNotAdminMessage == null)
        {
          _userNotAdminMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6758); //This user is not local administrator
        }
        return _userNotAdminMessage;
      }
    }

    /// <summary>
    /// String used when making the user an administrator.
    /// </summary>
    private string MakeUserAdminMessage
    {
      get
      {
        if (_makeUserAdminMessage == null)
        {
          _makeUserAdminMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6759); //Would you like to make this user local administrator?        
        }
        return _makeUserAdminMessage;
      }
    }

    /// <summary>
    /// String used when user cannot be made an administrator.
    /// </summary>
    private string UserMustBeAdminMessage
    {
      get
      {
        if (_userMustBeAdminMessage == null)
        {
          _userMustBeAdminMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6760); //This user must be local administrator
        }
        return _userMustBeAdminMessage;
      }
    }

    /// <summary>
    /// The informational dialog title.
    /// </summary>
    private string InfoDialogTitle
    {
      get
      {
        if (_infoDialogTitle == null)
        {
          _infoDialogTitle = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6752);   //Information          
        }
        return _infoDialogTitle;
      }
    }

    #endregion

    #region Constructor

    public EmailMonitorExchangeConfigurationPanel(BrariVanForm brariVanForm, PlugInRequestMonitorConfiguration plugInRequestMonitorConfiguration)
      :
      base(brariVanForm)
    {
      _plugInRequestMonitorConfiguration = plugInRequestMonitorConfiguration;

      // Fails before InitializeComponent, so no controls exist when the folder is missing.
      DirectoryInfo commonFilesFolderFolder = TDE.ProductDeploymentValues.CommonFilesFolder;
      if (commonFilesFolderFolder == null)
      {
        throw new HelpDeskModuleException(ErrorCode.InvalidConfigurationValue, "CommonFilesFolder=null");
      }
      // Assigned through the type name, so this is a static setting that every later
      // MapiAccessManager call in the process shares.
      MapiAccessManager.CommonFilesFolderPath = commonFilesFolderFolder.FullName;

      InitializeComponent();
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Bind data to the panel using the related component(s).
    /// </summary>
    protected override void BindPanelToData()
    {
      // Replaces the designer's type-only DataSource with the live object, which the four text box
      // bindings then read and write.
      exchangeConfigurationBindingSource.DataSource = _plugInRequestMonitorConfiguration;
    }

    #endregion

    #region PostBindPanelToData

    protected override void PostBindPanelToData()
    {
      // Runs before the PropertyChanged subscription, so any change this call raises neither marks
      // the form dirty nor clears the tested flag.
      _plugInRequestMonitorConfiguration.InitializeDomainUserName();
      _connectionTested = false;
      _plugInRequestMonitorConfiguration.PropertyChanged += OnPropertyChanged;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Event for handling selecting a user.
    /// </summary>
    private void selectUserButton_Click(object sender, EventArgs e)
    {
      SelectDomainUser(Handle, _plugInRequestMonitorConfiguration);
    }

    /// <summary>
    /// Handles the profile name being changed.
    /// </summary>
    private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // A null or empty PropertyName, meaning all properties changed, also compares unequal and
      // resets the flag. ProfileName is excluded because CreateProfile writes it after a
      // successful create.
      if (string.Compare(e.PropertyName, "ProfileName") != 0)
      {
        _connectionTested = false;
        ParentBrariVanForm.IsDirty = true;
      }
    }

    /// <summary>
    /// Validate the profile and immediately return a Pass Fail message box result.
    /// </summary>
    private void testConnectionButton_Click(object sender, EventArgs e)
    {
      // Both buttons have CausesValidation false, so clicking one does not validate the fields;
      // this explicit call does it before any MAPI work.
      if (ValidateChildren())
      {
        TestConnection();
      }
      else
      {
        ParentBrariVanForm.ShowValidationErrorDialog();
      }
    }

    #endregion

    protected override void OnHandleDestroyed(EventArgs e)
    {
      // Detaches the handler so the configuration object no longer calls into a panel whose window
      // is gone.
      _plugInRequestMonitorConfiguration.PropertyChanged -= OnPropertyChanged;
      base.OnHandleDestroyed(e);
    }

    /// <summary>
    /// Saves the configuration and returns true, if it is successfully persisted, otherwise, false.
    /// </summary>
    public bool Save()
    {
      //A successfully tested connection must have any changes to the connection validated and created before saving.
      if (!IsConnectionValid())
      {
        // IsConnectionValid may run a full test with dialogs; false here leaves the configuration
        // unsaved.
        return false;
      }

      using (new WaitCursor())
      {
        //Give the e-mail monitor a chance to complete its processing.
        HelpDeskAddIn.Instance.HelpDeskModule.Service.StopAndWaitForMailMonitorToCompleteIfRunning();
      }
      // Lets pending window messages, such as repaints after the wait cursor ends, run before the
      // profile work starts.
      System.Windows.Forms.Application.DoEvents();

      //Create the profile.
      if (!CreateProfile())
      {
        return false;
      }

      // Reached only after the profile exists, so the saved ProfileName is the one CreateProfile
      // just stored.
      _plugInRequestMonitorConfiguration.SaveChanges();
      return true;
    }

    /// <summary>
    /// Returns true, if the connection is tested and is valid, otherwise, false.
    /// </summary>
    public bool IsConnectionValid()
    {
      //When not tested, test the connection, which will create the profile to try.
      if (!_connectionTested)
      {
        // Only an untested state reaches the server; once a test or create has succeeded, this
        // returns true without contacting MAPI until a property change clears the flag.
        if (!TestConnection())
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Show a dialog to select a domain user.
    /// </summary>
    public static void SelectDomainUser(IntPtr handle, PlugInRequestMonitorConfiguration pluginRequestMonitorConfiguration)
    {
      string selectedUserAccount;
      // A false return, such as a cancelled picker, leaves MonitorDomainUser unchanged.
      if (IDsObjectPickerDialog.SelectUser(out selectedUserAccount))
      {
        pluginRequestMonitorConfiguration.MonitorDomainUser = selectedUserAccount;
      }
    }

    /// <summary>
    /// Tests the connection to validate the information supplied is accurate.
    /// </summary>
    /// <returns>True, if the connection is valid, otherwise, false.</returns>
    private bool TestConnection()
    {
      // Stays null only if VerifyProfile throws, and in that case the code below is never reached.
      ProfileAccessResult profileAccessResult = null;
      // The finally block restores the default cursor on success, early return and exception
      // alike.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        profileAccessResult = MapiAccessManager.VerifyProfile(
          _plugInRequestMonitorConfiguration.ExchangeServerName,
          _plugInRequestMonitorConfiguration.MailBoxName,
          _plugInRequestMonitorConfiguration.MonitorDomainName,
          _plugInRequestMonitorConfiguration.MonitorUserName,
          _plugInRequestMonitorConfiguration.MonitorPassword,
          _plugInRequestMonitorConfiguration.AutoCreatedMapiProfileName);

        // Answering Yes replaces the result with the grant-access attempt, whose code is then
        // checked below like any other.
        if (profileAccessResult.ResultCode == MapiAccessResultCode.AdministratorPrivilegesNeeded)
        {
          if (TDE.ShowDialog(UserNotAdminMessage + Environment.NewLine + MakeUserAdminMessage,
            QuestionDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            profileAccessResult = MapiAccessManager.VerifyProfileAndGrantAccess(
              _plugInRequestMonitorConfiguration.ExchangeServerName,
              _plugInRequestMonitorConfiguration.MailBoxName,
              _plugInRequestMonitorConfiguration.MonitorDomainName,
              _plugInRequestMonitorConfiguration.MonitorUserName,
              _plugInRequestMonitorConfiguration.MonitorPassword,
              _plugInRequestMonitorConfiguration.AutoCreatedMapiProfileName);
          }
          else
          {
            TDE.ShowDialog(UserMustBeAdminMessage, InfoDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            errorProvider.SetError(userNameLabeledTextBox.TextBox, UserMustBeAdminMessage);
            // Returns before UpdateUIWithValidation runs, so error icons from an earlier test on
            // other fields stay visible.
            return false;
          }
        }

        // These write-backs happen before _connectionTested is set to true, so a change
        // notification they raise cannot leave the flag cleared after a success.
        if (profileAccessResult.ResultCode == MapiAccessResultCode.Success)
        {
          //When the resolved mailbox name is different, update the mailbox name with its resolved value.
          if (profileAccessResult.ResolvedMailboxName.IsNotEmptyOrNullString())
          {
            _plugInRequestMonitorConfiguration.MailBoxName = profileAccessResult.ResolvedMailboxName;
          }

          //When the exchange server is different, update the server name with its resolved value.
          if (profileAccessResult.ResolvedExchangeServerName.IsNotEmptyOrNullString())
          {
            _plugInRequestMonitorConfiguration.ExchangeServerName = profileAccessResult.ResolvedExchangeServerName;
          }
        }
      }
      catch (UnauthorizedAccessException ex)
      {
        // Only UnauthorizedAccessException is wrapped; other exceptions propagate unchanged, with
        // the cursor still reset.
        throw new HelpDeskModuleException(ex, HelpDeskModuleErrorCode.UserNotLocalAdministrator);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
      // On success the count dialog appears first; UpdateUIWithValidation still runs afterwards
      // and clears all three error icons.
      if (profileAccessResult.ResultCode == MapiAccessResultCode.Success)
      {
        _connectionTested = true;
        ShowTestSuccessDialog(profileAccessResult.NumberOfEmailsInMailbox);
      }

      //If no other positive result has occured, indicate there is a problem.
      UpdateUIWithValidation(profileAccessResult);
      // A grant-access retry that still fails, or any other non-Success code, returns false after
      // its error is shown on the matching field.
      return (profileAccessResult.ResultCode == MapiAccessResultCode.Success);
    }

    /// <summary>
    /// Indicates the validation problem by displaying a user interface error where appropraite.
    /// </summary>
    private void UpdateUIWithValidation(ProfileAccessResult profileAccessResult)
    {
      //Reset everything.
      errorProvider.SetError(mailboxNameLabeledTextBox.TextBox, string.Empty);
      // All three fields are cleared before one is set, so only the latest result's error shows.
      // The password box is never marked.
      errorProvider.SetError(serverNameLabeledTextBox.TextBox, string.Empty);
      errorProvider.SetError(userNameLabeledTextBox.TextBox, string.Empty);
      //Set what needs to be indicated for errors.
      string debugMessage = MapiAccessResultMessage.GetErrorMessageOrException(profileAccessResult.ResultCode,
        profileAccessResult.ErrorMessage);
      // For example, LoginFailed puts the message on the user name box, and ServerNotFound puts it
      // on the server name box. Success, lack of connectivity and unlisted codes mark nothing.
      switch (profileAccessResult.ResultCode)
      {
        case MapiAccessResultCode.MailboxNotFoundOnServer:
          errorProvider.SetError(mailboxNameLabeledTextBox.TextBox, debugMessage);
          break;

        case MapiAccessResultCode.ServerNotFound:
          errorProvider.SetError(serverNameLabeledTextBox.TextBox, debugMessage);
          break;

        case MapiAccessResultCode.AdministratorPrivilegesNeeded:
          errorProvider.SetError(userNameLabeledTextBox.TextBox, debugMessage);
          break;

        case MapiAccessResultCode.LoginFailed:
          errorProvider.SetError(userNameLabeledTextBox.TextBox, debugMessage);
          break;

        case MapiAccessResultCode.ProfileNotCreatedDueToLackOfConnectivity:
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Creates the profile.
    /// </summary>
    /// <returns>True when the profile is created.</returns>
    private bool CreateProfile()
    {
      ProfileAccessResult profileAccessResult = null;
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        // Passes the same six values as VerifyProfile, including the last auto-created profile
        // name.
        profileAccessResult = MapiAccessManager.CreateProfile(
          _plugInRequestMonitorConfiguration.ExchangeServerName,
          _plugInRequestMonitorConfiguration.MailBoxName,
          _plugInRequestMonitorConfiguration.MonitorDomainName,
          _plugInRequestMonitorConfiguration.MonitorUserName,
          _plugInRequestMonitorConfiguration.MonitorPassword,
          _plugInRequestMonitorConfiguration.AutoCreatedMapiProfileName);

        if (profileAccessResult.ResultCode == MapiAccessResultCode.AdministratorPrivilegesNeeded)
        {
          if (TDE.ShowDialog(UserNotAdminMessage + Environment.NewLine + MakeUserAdminMessage,
            QuestionDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            profileAccessResult = MapiAccessManager.CreateProfileAndGrantAccess(
              _plugInRequestMonitorConfiguration.ExchangeServerName,
              _plugInRequestMonitorConfiguration.MailBoxName,
              _plugInRequestMonitorConfiguration.MonitorDomainName,
              _plugInRequestMonitorConfiguration.MonitorUserName,
              _plugInRequestMonitorConfiguration.MonitorPassword,
              _plugInRequestMonitorConfiguration.AutoCreatedMapiProfileName);
          }
          else
          {
            TDE.ShowDialog(UserMustBeAdminMessage, InfoDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Unlike TestConnection, a refusal here sets no error icon on the user name box.
            return false;
          }
        }
      }
      catch (UnauthorizedAccessException ex)
      {
        // Wrapped the same way as in TestConnection; Save then sees the exception instead of a
        // false return.
        throw new HelpDeskModuleException(ex, HelpDeskModuleErrorCode.UserNotLocalAdministrator);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
      if (profileAccessResult.ResultCode == MapiAccessResultCode.Success)
      {
        // The created name goes into both properties, so the next verify or create passes it as
        // AutoCreatedMapiProfileName.
        _plugInRequestMonitorConfiguration.AutoCreatedMapiProfileName = profileAccessResult.CreatedProfileName;
        _plugInRequestMonitorConfiguration.ProfileName = profileAccessResult.CreatedProfileName;
        // Set after both writes, so a reset caused by the AutoCreatedMapiProfileName change cannot
        // leave the flag false.
        _connectionTested = true;
      }

      //If no other positive result has occurred, indicate there is a problem.
      UpdateUIWithValidation(profileAccessResult);
      return (profileAccessResult.ResultCode == MapiAccessResultCode.Success);
    }

    private void ShowTestSuccessDialog(int numberOfEmailsInMailbox)
    {
      string successTestMessage = String.Empty;
      // Zero and one get their own strings. Any other count, including a negative one, uses the
      // format string; for example, 5 fills {0} with 5.
      switch (numberOfEmailsInMailbox)
      {
        case 0:
          successTestMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6747); //Success! No e-mails found in mailbox
          break;
        case 1:
          successTestMessage = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6748); //Success! 1 e-mail found in mailbox.
          break;
        default:
          successTestMessage = string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6749),
            numberOfEmailsInMailbox); //Success! There were {0} e-mails found in the mailbox.
          break;
      }
      TDE.ShowDialog(successTestMessage, InfoDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components owns the binding source and the error provider, since both were built with it,
      // so disposing it releases them.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Designer-Generated Code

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
      this.configurationDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
      this.settingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
      this.testConnectionButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
      this.selectUserButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
      this.exchangeConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.serverNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.mailboxNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.userNameLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.passwordLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
      this.settingsGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exchangeConfigurationBindingSource)).BeginInit();
      this.panel1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // configurationDescriptionLabel
      // 
      this.configurationDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.configurationDescriptionLabel.AutoSize = true;
      this.configurationDescriptionLabel.CausesValidation = false;
      this.configurationDescriptionLabel.IsRequired = false;
      this.configurationDescriptionLabel.Location = new System.Drawing.Point(9, 9);
      this.configurationDescriptionLabel.Margin = new System.Windows.Forms.Padding(9);
      this.configurationDescriptionLabel.Name = "configurationDescriptionLabel";
      this.configurationDescriptionLabel.Size = new System.Drawing.Size(339, 39);
      this.configurationDescriptionLabel.TabIndex = 0;
      this.configurationDescriptionLabel.Text = "Enter Server and Mailbox name for the Exchange Server.  Specify the login credent" +
          "ials to use when receiving e-mail messages sent to this mailbox.";
      // 
      // settingsGroupBox
      // 
      this.settingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.settingsGroupBox.Controls.Add(this.passwordLabeledTextBox);
      this.settingsGroupBox.Controls.Add(this.userNameLabeledTextBox);
      this.settingsGroupBox.Controls.Add(this.mailboxNameLabeledTextBox);
      this.settingsGroupBox.Controls.Add(this.serverNameLabeledTextBox);
      this.settingsGroupBox.Controls.Add(this.testConnectionButton);
      this.settingsGroupBox.Controls.Add(this.selectUserButton);
      this.settingsGroupBox.Location = new System.Drawing.Point(9, 57);
      this.settingsGroupBox.Margin = new System.Windows.Forms.Padding(9, 0, 9, 9);
      this.settingsGroupBox.Name = "settingsGroupBox";
      this.settingsGroupBox.Size = new System.Drawing.Size(339, 257);
      this.settingsGroupBox.TabIndex = 1;
      this.settingsGroupBox.TabStop = false;
      this.settingsGroupBox.Text = "Exchange Server Settings";
      // 
      // testConnectionButton
      // 
      this.testConnectionButton.AutoSize = true;
      this.testConnectionButton.CausesValidation = false;
      this.testConnectionButton.Location = new System.Drawing.Point(19, 220);
      this.testConnectionButton.Name = "testConnectionButton";
      this.testConnectionButton.Size = new System.Drawing.Size(121, 23);
      this.testConnectionButton.TabIndex = 5;
      this.testConnectionButton.Text = "Test Connection";
      this.testConnectionButton.UseVisualStyleBackColor = true;
      this.testConnectionButton.Click += new System.EventHandler(this.testConnectionButton_Click);
      // 
      // selectUserButton
      // 
      this.selectUserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.selectUserButton.CausesValidation = false;
      this.selectUserButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.selectUserButton.Location = new System.Drawing.Point(285, 134);
      this.selectUserButton.Name = "selectUserButton";
      this.selectUserButton.Size = new System.Drawing.Size(27, 24);
      this.selectUserButton.TabIndex = 3;
      this.selectUserButton.Text = "...";
      this.selectUserButton.UseVisualStyleBackColor = true;
      this.selectUserButton.Click += new System.EventHandler(this.selectUserButton_Click);
      // 
      // exchangeConfigurationBindingSource
      // 
      this.exchangeConfigurationBindingSource.DataSource = typeof(BrariVan.Core.ServiceManagement.PlugInRequestMonitorConfiguration);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.tableLayoutPanel1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(357, 338);
      this.panel1.TabIndex = 21;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.configurationDescriptionLabel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.settingsGroupBox, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(357, 338);
      this.tableLayoutPanel1.TabIndex = 1;
      // 
      // errorProvider
      // 
      this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.errorProvider.ContainerControl = this;
      // 
      // serverNameLabeledTextBox
      // 
      this.serverNameLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.serverNameLabeledTextBox.Caption = "Server Name:";
      this.serverNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.exchangeConfigurationBindingSource, "ExchangeServerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.serverNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.serverNameLabeledTextBox.FormKey = null;
      this.serverNameLabeledTextBox.HasPaddingForErrorIcon = true;
      this.serverNameLabeledTextBox.Location = new System.Drawing.Point(19, 25);
      this.serverNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
      this.serverNameLabeledTextBox.Name = "serverNameLabeledTextBox";
      this.serverNameLabeledTextBox.Size = new System.Drawing.Size(317, 35);
      this.serverNameLabeledTextBox.TabIndex = 0;
      // 
      // mailboxNameLabeledTextBox
      // 
      this.mailboxNameLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mailboxNameLabeledTextBox.Caption = "Mailbox Name (Typically a user name):";
      this.mailboxNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.exchangeConfigurationBindingSource, "MailBoxName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.mailboxNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.mailboxNameLabeledTextBox.FormKey = null;
      this.mailboxNameLabeledTextBox.HasPaddingForErrorIcon = true;
      this.mailboxNameLabeledTextBox.Location = new System.Drawing.Point(19, 73);
      this.mailboxNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
      this.mailboxNameLabeledTextBox.Name = "mailboxNameLabeledTextBox";
      this.mailboxNameLabeledTextBox.Size = new System.Drawing.Size(317, 35);
      this.mailboxNameLabeledTextBox.TabIndex = 1;
      // 
      // userNameLabeledTextBox
      // 
      this.userNameLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userNameLabeledTextBox.Caption = "User Name ( ex. \\\\domain\\user ):";
      this.userNameLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.exchangeConfigurationBindingSource, "MonitorDomainUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.userNameLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.userNameLabeledTextBox.FormKey = null;
      this.userNameLabeledTextBox.HasPaddingForErrorIcon = true;
      this.userNameLabeledTextBox.Location = new System.Drawing.Point(19, 121);
      this.userNameLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
      this.userNameLabeledTextBox.Name = "userNameLabeledTextBox";
      this.userNameLabeledTextBox.Size = new System.Drawing.Size(263, 35);
      this.userNameLabeledTextBox.TabIndex = 2;
      // 
      // passwordLabeledTextBox
      // 
      this.passwordLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.passwordLabeledTextBox.Caption = "Password:";
      this.passwordLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.exchangeConfigurationBindingSource, "MonitorPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.passwordLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
      this.passwordLabeledTextBox.FormKey = null;
      this.passwordLabeledTextBox.HasPaddingForErrorIcon = true;
      this.passwordLabeledTextBox.Location = new System.Drawing.Point(19, 169);
      this.passwordLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
      this.passwordLabeledTextBox.Name = "passwordLabeledTextBox";
      this.passwordLabeledTextBox.PasswordChar = '*';
      this.passwordLabeledTextBox.Size = new System.Drawing.Size(317, 35);
      this.passwordLabeledTextBox.TabIndex = 4;
      // 
      // EmailMonitorExchangeConfigurationPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      metadataLeaf1.ComponentName = "configurationDescriptionLabel";
      metadataLeaf1.Id = 6762;
      metadataLeaf1.ThisComponent = this.configurationDescriptionLabel;
      metadataLeaf2.ComponentName = "settingsGroupBox";
      metadataLeaf2.Id = 6763;
      metadataLeaf2.ThisComponent = this.settingsGroupBox;
      metadataLeaf3.ComponentName = "testConnectionButton";
      metadataLeaf3.Id = 6769;
      metadataLeaf3.ThisComponent = this.testConnectionButton;
      metadataLeaf4.ComponentName = "selectUserButton";
      metadataLeaf4.Id = 6772;
      metadataLeaf4.ThisComponent = this.selectUserButton;
      metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf5.Id = 6765;
      metadataLeaf5.ThisComponent = this.serverNameLabeledTextBox;
      metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf6.Id = 6766;
      metadataLeaf6.ThisComponent = this.mailboxNameLabeledTextBox;
      metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf7.Id = 6767;
      metadataLeaf7.ThisComponent = this.userNameLabeledTextBox;
      metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
      metadataLeaf8.Id = 6768;
      metadataLeaf8.ThisComponent = this.passwordLabeledTextBox;
      this.MetadataIds.Add(metadataLeaf1);
      this.MetadataIds.Add(metadataLeaf2);
      this.MetadataIds.Add(metadataLeaf3);
      this.MetadataIds.Add(metadataLeaf4);
      this.MetadataIds.Add(metadataLeaf5);
      this.MetadataIds.Add(metadataLeaf6);
      this.MetadataIds.Add(metadataLeaf7);
      this.MetadataIds.Add(metadataLeaf8);
      this.Name = "EmailMonitorExchangeConfigurationPanel";
      this.Size = new System.Drawing.Size(357, 338);
      this.ConsolidateMetadataIds();
      this.settingsGroupBox.ResumeLayout(false);
      this.settingsGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exchangeConfigurationBindingSource)).EndInit();
      this.panel1.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }
      
    #endregion

    /// <summary>
    /// Container created in InitializeComponent; Dispose frees it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private BrariVanLabel configurationDescriptionLabel;
    private BrariVanGroupBox settingsGroupBox;
    private BrariVanButton selectUserButton;
    private BrariVanButton testConnectionButton;
    /// <summary>
    /// Error icons are set by UpdateUIWithValidation and the admin-refusal branch of
    /// TestConnection, and never blink.
    /// </summary>
    private ErrorProvider errorProvider;
    /// <summary>
    /// The text boxes bind to it with OnPropertyChanged update mode, so each keystroke writes the
    /// configuration and, through OnPropertyChanged, marks the form dirty and untested.
    /// </summary>
    private BindingSource exchangeConfigurationBindingSource;
    /// <summary>
    /// Bound to MonitorPassword and masked with '*'.
    /// </summary>
    private BrariVanLabeledTextBox passwordLabeledTextBox;
    /// <summary>
    /// Bound to MonitorDomainUser, and marked for both login failures and administrator-rights
    /// errors.
    /// </summary>
    private BrariVanLabeledTextBox userNameLabeledTextBox;
    private BrariVanLabeledTextBox mailboxNameLabeledTextBox;
    private BrariVanLabeledTextBox serverNameLabeledTextBox;
  }
}
