/*
 * Shows the account and MAPI profile that the request monitor currently uses, as read-only labels
 * inside a group box. Nothing on the panel can be edited, so Save and Cancel have empty bodies.
 * RefreshSettings reads the live values from the global ServiceManagement configuration each time
 * it is called, so the labels show only designer text until a caller runs it.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Localization;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents current configuration panel for Email Monitor for MAPI
    /// </summary>
    public class EmailMonitorMapiCurrentSettingsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constructor
        /// <summary>
        /// Initialized a new instance of the EmailMonitorMapiCurrentSettingsPanel
        /// </summary>
        public EmailMonitorMapiCurrentSettingsPanel()
        {
            InitializeComponent();
        }
        #endregion 
        #region Methods
        /// <summary>
        /// Saves values from the controls to the underlying data object.
        /// </summary>
        public void Save()
        {
            
        }
        /// <summary>
        /// Canceles changes made to the underlying data object
        /// </summary>
        public void Cancel()
        {

        }
        /// <summary>
        /// Refreshs the settings on the form with the current settings
        /// </summary>
        public void RefreshSettings()
        {
            // Domain and user come from the global configuration manager, not from an object
            // passed to this panel.
            string domain = BrariVan.Core.ServiceManagement.ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.MonitorDomainName;
            string userName = BrariVan.Core.ServiceManagement.ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.MonitorUserName;
            // Joins domain and user into one display name; how an empty domain is handled is up to
            // StringUtility.
            string fullName = StringUtility.CombineDomainUserName(domain, userName);
            
            userNameValueLabel.Text = fullName;
          // The profile name is read from the same global configuration object as the account.
          profileNameValueLabel.Text = BrariVan.Core.ServiceManagement.ServiceManagement.ConfigurationManager.PlugInRequestMonitorConfiguration.ProfileName;
        }
        #endregion 
        #region IConfigurationPanel
        /// <summary>
        /// Explicit interface member that returns the control's Name, set to
        /// "EmailMonitorMapiCurrentSettingsPanel" in InitializeComponent.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                return base.Name;
            }
        }
        #endregion
        #region Generated Code
        private System.ComponentModel.IContainer components;
        private BrariVanGroupBox mapiSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel userNameLabel;
        private BrariVanLabel userNameValueLabel;
        private BrariVanLabel profileNameValueLabel;
        private BrariVanLabel profileNameLabel;
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The two caption labels and the group box get metadata ids 6774 to 6776, while both value
        /// labels get -1 because their text is filled in by RefreshSettings.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf groupBoxMapiSettings = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelUserName = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelUserNameValue = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelProfileNameValue = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelProfileName = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.mapiSettingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.userNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.userNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.profileNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.profileNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.mapiSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapiSettingsGroupBox
            // 
            this.mapiSettingsGroupBox.CausesValidation = false;
            this.mapiSettingsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.mapiSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapiSettingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.mapiSettingsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.mapiSettingsGroupBox.Name = "mapiSettingsGroupBox";
            this.mapiSettingsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.mapiSettingsGroupBox.Size = new System.Drawing.Size(322, 85);
            this.mapiSettingsGroupBox.TabIndex = 0;
            this.mapiSettingsGroupBox.TabStop = false;
            this.mapiSettingsGroupBox.Text = "Current Configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.userNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.userNameValueLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.profileNameValueLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.profileNameLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(302, 52);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.CausesValidation = false;
            this.userNameLabel.IsRequired = false;
            this.userNameLabel.Location = new System.Drawing.Point(6, 3);
            this.userNameLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(63, 13);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = "User Name:";
            // 
            // userNameValueLabel
            // 
            this.userNameValueLabel.AutoSize = true;
            this.userNameValueLabel.CausesValidation = false;
            this.userNameValueLabel.IsRequired = false;
            this.userNameValueLabel.Location = new System.Drawing.Point(88, 3);
            this.userNameValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.userNameValueLabel.Name = "userNameValueLabel";
            this.userNameValueLabel.Size = new System.Drawing.Size(53, 13);
            this.userNameValueLabel.TabIndex = 1;
            this.userNameValueLabel.Text = "username";
            // 
            // profileNameValueLabel
            // 
            this.profileNameValueLabel.AutoSize = true;
            this.profileNameValueLabel.CausesValidation = false;
            this.profileNameValueLabel.IsRequired = false;
            this.profileNameValueLabel.Location = new System.Drawing.Point(88, 25);
            this.profileNameValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.profileNameValueLabel.Name = "profileNameValueLabel";
            this.profileNameValueLabel.Size = new System.Drawing.Size(35, 13);
            this.profileNameValueLabel.TabIndex = 3;
            this.profileNameValueLabel.Text = "profile";
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.AutoSize = true;
            this.profileNameLabel.CausesValidation = false;
            this.profileNameLabel.IsRequired = false;
            this.profileNameLabel.Location = new System.Drawing.Point(6, 25);
            this.profileNameLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size(70, 13);
            this.profileNameLabel.TabIndex = 2;
            this.profileNameLabel.Text = "Profile Name:";
            // 
            // EmailMonitorMapiCurrentSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mapiSettingsGroupBox);
            groupBoxMapiSettings.ComponentName = "groupBoxMapiSettings";
            groupBoxMapiSettings.Id = 6774;
            groupBoxMapiSettings.ThisComponent = mapiSettingsGroupBox;
            this.MetadataIds.Add(groupBoxMapiSettings);
            labelUserName.ComponentName = "labelUserName";
            labelUserName.Id = 6775;
            labelUserName.ThisComponent = userNameLabel;
            this.MetadataIds.Add(labelUserName);
            labelUserNameValue.ComponentName = "labelUserNameValue";
            labelUserNameValue.Id = -1;
            labelUserNameValue.ThisComponent = userNameValueLabel;
            this.MetadataIds.Add(labelUserNameValue);
            labelProfileNameValue.ComponentName = "labelProfileNameValue";
            labelProfileNameValue.Id = -1;
            labelProfileNameValue.ThisComponent = profileNameValueLabel;
            this.MetadataIds.Add(labelProfileNameValue);
            labelProfileName.ComponentName = "labelProfileName";
            labelProfileName.Id = 6776;
            labelProfileName.ThisComponent = profileNameLabel;
            this.MetadataIds.Add(labelProfileName);
            this.Name = "EmailMonitorMapiCurrentSettingsPanel";
            this.Size = new System.Drawing.Size(322, 85);
            this.ConsolidateMetadataIds();
            this.mapiSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
