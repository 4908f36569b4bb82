/*
 * Shows the e-mail request monitor's current Exchange settings as read-only text: server, mailbox,
 * domain-qualified user and profile name. InitializeComponent builds a group box holding a
 * two-column table of caption and value labels, and it registers each label with the base panel's
 * metadata list. RefreshSettings must run after construction to replace the designer placeholder
 * texts with values read from the shared plug-in monitor configuration. Save and Cancel do nothing
 * because the panel edits no values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.WinForms;
using System.Drawing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Panel showing the current Exchange settings of the e-mail request monitor.
	/// </summary>
	public class EmailMonitorExchangeCurrentSettingsPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Fills the whole panel and holds the table, titled "Current Configuration".
		/// </summary>
		private BrariVanGroupBox exchangeSettingsGroupBox;
		/// <summary>
		/// Two columns and four rows: captions in column 0 and values in column 1, with server in
		/// row 0, mailbox in row 1, user in row 2 and profile in row 3.
		/// </summary>
		private TableLayoutPanel tableLayoutPanel1;
		private BrariVanLabel userNameLabel;
		private BrariVanLabel userNameValueLabel;
		private BrariVanLabel serverNameValueLabel;
		private BrariVanLabel serverNameLabel;
		private BrariVanLabel mailboxNameLabel;
		private BrariVanLabel mailboxNameValueLabel;
		private BrariVanLabel profileNameLabel;
		private BrariVanLabel profileNameValueLabel;

		#region Constructor/Destructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmailMonitorExchangeCurrentSettingsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Save any changes that were passed into form
		/// </summary>
		public void Save()
		{
			// nothing to save
		}

		/// <summary>
		/// Cancel any changes that were passed into form
		/// </summary>
		public void Cancel()
		{
		}

		/// <summary>
		/// Refresh the display 
		/// </summary>
		public void RefreshSettings()
		{
			// Each value is read from the shared configuration at the moment of the call, so
			// changes made elsewhere appear only after another refresh.
			string serverName = ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.ExchangeServerName;
			string mailboxName = ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.MailBoxName;
			string monitorDomainName = ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.MonitorDomainName;
			string monitorUserName = ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.MonitorUserName;
			// The domain and user name are joined into one display string by StringUtility, which
			// decides the exact format.
			string combinedUserName = StringUtility.CombineDomainUserName(monitorDomainName, monitorUserName);

			// Overwrites the designer placeholders "server", "mailbox", "username" and "profile".
			serverNameValueLabel.Text = serverName;
			mailboxNameValueLabel.Text = mailboxName;
			userNameValueLabel.Text = combinedUserName;
			profileNameValueLabel.Text = ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.ProfileName;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Get panel name.
		/// </summary>
		string IConfigurationPanel.Name
		{
			get
			{
				// Explicit interface member that returns the control's Name, which
				// InitializeComponent sets to "EmailMonitorExchangeCurrentSettingsPanel".
				return this.Name;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Dispose of an instance.
		/// </summary>
		/// <param name="disposing">Disposing?</param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it can still be null here and must
			// be checked.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private Methods

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            MetadataLeaf brariVanMetadata1 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata2 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata3 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata4 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata5 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata6 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata7 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata8 = new MetadataLeaf();
            MetadataLeaf brariVanMetadata9 = new MetadataLeaf();
            this.exchangeSettingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.serverNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.userNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.userNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.mailboxNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.mailboxNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.profileNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.profileNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.exchangeSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exchangeSettingsGroupBox
            // 
            this.exchangeSettingsGroupBox.CausesValidation = false;
            this.exchangeSettingsGroupBox.Controls.Add( this.tableLayoutPanel1 );
            this.exchangeSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exchangeSettingsGroupBox.Location = new System.Drawing.Point( 0, 0 );
            this.exchangeSettingsGroupBox.Margin = new System.Windows.Forms.Padding( 0 );
            this.exchangeSettingsGroupBox.Name = "exchangeSettingsGroupBox";
            this.exchangeSettingsGroupBox.Padding = new System.Windows.Forms.Padding( 10 );
            this.exchangeSettingsGroupBox.Size = new System.Drawing.Size( 390, 135 );
            this.exchangeSettingsGroupBox.TabIndex = 1;
            this.exchangeSettingsGroupBox.TabStop = false;
            this.exchangeSettingsGroupBox.Text = "Current Configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.Controls.Add( this.serverNameLabel, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.serverNameValueLabel, 1, 0 );
            this.tableLayoutPanel1.Controls.Add( this.userNameLabel, 0, 2 );
            this.tableLayoutPanel1.Controls.Add( this.userNameValueLabel, 1, 2 );
            this.tableLayoutPanel1.Controls.Add( this.mailboxNameLabel, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.mailboxNameValueLabel, 1, 1 );
            this.tableLayoutPanel1.Controls.Add( this.profileNameLabel, 0, 3 );
            this.tableLayoutPanel1.Controls.Add( this.profileNameValueLabel, 1, 3 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 10, 23 );
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 370, 102 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // serverNameLabel
            // 
            this.serverNameLabel.AutoSize = true;
            this.serverNameLabel.CausesValidation = false;
            this.serverNameLabel.IsRequired = false;
            this.serverNameLabel.Location = new System.Drawing.Point( 6, 3 );
            this.serverNameLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.serverNameLabel.Name = "serverNameLabel";
            this.serverNameLabel.Size = new System.Drawing.Size( 72, 13 );
            this.serverNameLabel.TabIndex = 2;
            this.serverNameLabel.Text = "Server Name:";
            // 
            // serverNameValueLabel
            // 
            this.serverNameValueLabel.AutoSize = true;
            this.serverNameValueLabel.CausesValidation = false;
            this.serverNameValueLabel.IsRequired = false;
            this.serverNameValueLabel.Location = new System.Drawing.Point( 95, 3 );
            this.serverNameValueLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.serverNameValueLabel.Name = "serverNameValueLabel";
            this.serverNameValueLabel.Size = new System.Drawing.Size( 36, 13 );
            this.serverNameValueLabel.TabIndex = 3;
            this.serverNameValueLabel.Text = "server";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.CausesValidation = false;
            this.userNameLabel.IsRequired = false;
            this.userNameLabel.Location = new System.Drawing.Point( 6, 47 );
            this.userNameLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size( 63, 13 );
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = "User Name:";
            // 
            // userNameValueLabel
            // 
            this.userNameValueLabel.AutoSize = true;
            this.userNameValueLabel.CausesValidation = false;
            this.userNameValueLabel.IsRequired = false;
            this.userNameValueLabel.Location = new System.Drawing.Point( 95, 47 );
            this.userNameValueLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.userNameValueLabel.Name = "userNameValueLabel";
            this.userNameValueLabel.Size = new System.Drawing.Size( 53, 13 );
            this.userNameValueLabel.TabIndex = 1;
            this.userNameValueLabel.Text = "username";
            // 
            // mailboxNameLabel
            // 
            this.mailboxNameLabel.AutoSize = true;
            this.mailboxNameLabel.CausesValidation = false;
            this.mailboxNameLabel.IsRequired = false;
            this.mailboxNameLabel.Location = new System.Drawing.Point( 6, 25 );
            this.mailboxNameLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.mailboxNameLabel.Name = "mailboxNameLabel";
            this.mailboxNameLabel.Size = new System.Drawing.Size( 77, 13 );
            this.mailboxNameLabel.TabIndex = 4;
            this.mailboxNameLabel.Text = "Mailbox Name:";
            // 
            // mailboxNameValueLabel
            // 
            this.mailboxNameValueLabel.AutoSize = true;
            this.mailboxNameValueLabel.CausesValidation = false;
            this.mailboxNameValueLabel.IsRequired = false;
            this.mailboxNameValueLabel.Location = new System.Drawing.Point( 95, 25 );
            this.mailboxNameValueLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.mailboxNameValueLabel.Name = "mailboxNameValueLabel";
            this.mailboxNameValueLabel.Size = new System.Drawing.Size( 42, 13 );
            this.mailboxNameValueLabel.TabIndex = 5;
            this.mailboxNameValueLabel.Text = "mailbox";
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.AutoSize = true;
            this.profileNameLabel.CausesValidation = false;
            this.profileNameLabel.IsRequired = false;
            this.profileNameLabel.Location = new System.Drawing.Point( 6, 69 );
            this.profileNameLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size( 70, 13 );
            this.profileNameLabel.TabIndex = 0;
            this.profileNameLabel.Text = "Profile Name:";
            // 
            // profileNameValueLabel
            // 
            this.profileNameValueLabel.AutoSize = true;
            this.profileNameValueLabel.CausesValidation = false;
            this.profileNameValueLabel.IsRequired = false;
            this.profileNameValueLabel.Location = new System.Drawing.Point( 95, 69 );
            this.profileNameValueLabel.Margin = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
            this.profileNameValueLabel.Name = "profileNameValueLabel";
            this.profileNameValueLabel.Size = new System.Drawing.Size( 35, 13 );
            this.profileNameValueLabel.TabIndex = 1;
            this.profileNameValueLabel.Text = "profile";
            // 
            // EmailMonitorExchangeCurrentSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.exchangeSettingsGroupBox );
            brariVanMetadata1.ComponentName = "groupBoxExchangeSettings";
            brariVanMetadata1.Id = 6788;
            brariVanMetadata1.ThisComponent = this.exchangeSettingsGroupBox;
            brariVanMetadata2.ComponentName = "labelServerName";
            brariVanMetadata2.Id = 6789;
            brariVanMetadata2.ThisComponent = this.serverNameLabel;
            brariVanMetadata3.ComponentName = "labelServerNameValue";
            brariVanMetadata3.Id = -1;
            brariVanMetadata3.ThisComponent = this.serverNameValueLabel;
            brariVanMetadata4.ComponentName = "labelUserName";
            brariVanMetadata4.Id = 6791;
            brariVanMetadata4.ThisComponent = this.userNameLabel;
            brariVanMetadata5.ComponentName = "labelUserNameValue";
            brariVanMetadata5.Id = -1;
            brariVanMetadata5.ThisComponent = this.userNameValueLabel;
            brariVanMetadata6.ComponentName = "labelMailboxName";
            brariVanMetadata6.Id = 6790;
            brariVanMetadata6.ThisComponent = this.mailboxNameLabel;
            brariVanMetadata7.ComponentName = "labelMailboxNameValue";
            brariVanMetadata7.Id = -1;
            brariVanMetadata7.ThisComponent = this.mailboxNameValueLabel;
            brariVanMetadata8.ComponentName = "labelProfileName";
            brariVanMetadata8.Id = 6792;
            brariVanMetadata8.ThisComponent = this.profileNameLabel;
            brariVanMetadata9.ComponentName = "labelProfileNameValue";
            brariVanMetadata9.Id = -1;
            brariVanMetadata9.ThisComponent = this.profileNameValueLabel;
            this.MetadataIds.Add( brariVanMetadata1 );
            this.MetadataIds.Add( brariVanMetadata2 );
            this.MetadataIds.Add( brariVanMetadata3 );
            this.MetadataIds.Add( brariVanMetadata4 );
            this.MetadataIds.Add( brariVanMetadata5 );
            this.MetadataIds.Add( brariVanMetadata6 );
            this.MetadataIds.Add( brariVanMetadata7 );
            this.MetadataIds.Add( brariVanMetadata8 );
            this.MetadataIds.Add( brariVanMetadata9 );
            this.Name = "EmailMonitorExchangeCurrentSettingsPanel";
            this.Size = new System.Drawing.Size( 390, 135 );
            // BrariVan! Code
            this.ConsolidateMetadataIds();
            this.exchangeSettingsGroupBox.ResumeLayout( false );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout( false );

        }
		#endregion

		#endregion



	}
}
