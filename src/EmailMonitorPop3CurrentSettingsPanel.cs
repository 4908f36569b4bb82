/*
 * Shows a read-only view of the current inbound POP3 settings held by the administration
 * configuration manager. RefreshSettings reads the server, account name, port and timeout from
 * Pop3EmailConfiguration and writes them into the value labels of the two-column table built by
 * InitializeComponent. The timeout is shown as a localized label, found by matching the stored
 * value against the ids in the timeout collection. Until RefreshSettings is called, the value
 * labels show the designer placeholder text.
 */
#region Header

#region Usings

using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

#endregion

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region EmailMonitorPop3CurrentSettingsPanel Class

    /// <summary>
    /// Shows the inbound configuration settings for the email monitor.
    /// </summary>
    public class EmailMonitorPop3CurrentSettingsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private BrariVanGroupBox popSettingsGroupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel serverLabel;
        private BrariVanLabel serverValueLabel;
        private BrariVanLabel accountNameValueLabel;
        private BrariVanLabel accountNameLabel;
        private BrariVanLabel serverTimeoutLabel;
        private BrariVanLabel serverPortLabel;
        private BrariVanLabel serverPortValueLabel;
        private BrariVanLabel serverTimeoutValueLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public EmailMonitorPop3CurrentSettingsPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the panel.
        /// </summary>
        string IConfigurationPanel.Name
        {
            // Explicit interface member, so callers through IConfigurationPanel get the control
            // Name that InitializeComponent sets, "EmailMonitorPopCurrentSettingsPanel", not the
            // class name.
            get
            {
                return base.Name;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves the current settings panel information
        /// </summary>
        public void Save()
        {

        }
        /// <summary>
        /// Like Save, this has an empty body, as the panel only displays values and holds no edits.
        /// </summary>
        public void Cancel()
        {

        }
        /// <summary>
        /// Refreshes the current settings panel information
        /// </summary>
        public void RefreshSettings()
        {
            string serverTimeoutValue, serverPortValue;
            // Stays empty when no timeout entry matches, so the timeout label is then cleared
            // rather than left with old text.
            string timeoutValueId = string.Empty;
            string server = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration.PopServer;
            string accountName = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration.AccountName;

            serverPortValue = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration.Pop3Port.ToString();
            // Kept as a string because it is compared against each entry's id as a string below.
            serverTimeoutValue = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration.ServerTimeoutValue.ToString();

            BrariVan.Business.Administration.EmailServerTimeoutCollection timeoutCollection = BrariVan.Business.Administration.Administration.ConfigurationManager.Pop3EmailConfiguration.TimeoutValuesCollection;
            foreach (BrariVan.Business.Administration.EmailServerTimeout timeout in timeoutCollection)
            {
                // Both sides go through ToString, so a stored value of 30 matches the entry whose
                // ServerTimeoutId is 30; the first match wins because of the break.
                if (timeout.ServerTimeoutId.ToString() == serverTimeoutValue)
                {
                    // The label text comes from the entry's metadata id through the administration
                    // add-in's localizer, not from the numeric value itself.
                    timeoutValueId = ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLocalizedString(timeout.ServerTimeoutMetadataId, BrariVan.Core.Localization.LocalizerDataType.Label);
                    break;
                }
            }
            // All labels are assigned only after every value has been read.
            serverValueLabel.Text = server;
            accountNameValueLabel.Text = accountName;
            serverPortValueLabel.Text = serverPortValue;
            serverTimeoutValueLabel.Text = timeoutValueId;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The caption labels get numeric metadata ids, while the four value labels get -1;
        /// ConsolidateMetadataIds runs only after all nine leaves are added.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.popSettingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.serverTimeoutLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.accountNameValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.accountNameLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverPortLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverPortValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverTimeoutValueLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.popSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popSettingsGroupBox
            // 
            this.popSettingsGroupBox.CausesValidation = false;
            this.popSettingsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.popSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popSettingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.popSettingsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.popSettingsGroupBox.Name = "popSettingsGroupBox";
            this.popSettingsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.popSettingsGroupBox.Size = new System.Drawing.Size(430, 135);
            this.popSettingsGroupBox.TabIndex = 1;
            this.popSettingsGroupBox.TabStop = false;
            this.popSettingsGroupBox.Text = "Current Configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.serverTimeoutLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.serverLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverValueLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.accountNameValueLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.accountNameLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.serverPortLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.serverPortValueLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.serverTimeoutValueLabel, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(410, 102);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // serverTimeoutLabel
            // 
            this.serverTimeoutLabel.AutoSize = true;
            this.serverTimeoutLabel.CausesValidation = false;
            this.serverTimeoutLabel.IsRequired = false;
            this.serverTimeoutLabel.Location = new System.Drawing.Point(6, 69);
            this.serverTimeoutLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverTimeoutLabel.Name = "serverTimeoutLabel";
            this.serverTimeoutLabel.Size = new System.Drawing.Size(82, 13);
            this.serverTimeoutLabel.TabIndex = 5;
            this.serverTimeoutLabel.Text = "Server Timeout:";
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.CausesValidation = false;
            this.serverLabel.IsRequired = false;
            this.serverLabel.Location = new System.Drawing.Point(6, 3);
            this.serverLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(41, 13);
            this.serverLabel.TabIndex = 0;
            this.serverLabel.Text = "Server:";
            // 
            // serverValueLabel
            // 
            this.serverValueLabel.AutoSize = true;
            this.serverValueLabel.CausesValidation = false;
            this.serverValueLabel.IsRequired = false;
            this.serverValueLabel.Location = new System.Drawing.Point(100, 3);
            this.serverValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverValueLabel.Name = "serverValueLabel";
            this.serverValueLabel.Size = new System.Drawing.Size(36, 13);
            this.serverValueLabel.TabIndex = 1;
            this.serverValueLabel.Text = "server";
            // 
            // accountNameValueLabel
            // 
            this.accountNameValueLabel.AutoSize = true;
            this.accountNameValueLabel.CausesValidation = false;
            this.accountNameValueLabel.IsRequired = false;
            this.accountNameValueLabel.Location = new System.Drawing.Point(100, 25);
            this.accountNameValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.accountNameValueLabel.Name = "accountNameValueLabel";
            this.accountNameValueLabel.Size = new System.Drawing.Size(46, 13);
            this.accountNameValueLabel.TabIndex = 3;
            this.accountNameValueLabel.Text = "account";
            // 
            // accountNameLabel
            // 
            this.accountNameLabel.AutoSize = true;
            this.accountNameLabel.CausesValidation = false;
            this.accountNameLabel.IsRequired = false;
            this.accountNameLabel.Location = new System.Drawing.Point(6, 25);
            this.accountNameLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.accountNameLabel.Name = "accountNameLabel";
            this.accountNameLabel.Size = new System.Drawing.Size(81, 13);
            this.accountNameLabel.TabIndex = 2;
            this.accountNameLabel.Text = "Account Name:";
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.AutoSize = true;
            this.serverPortLabel.CausesValidation = false;
            this.serverPortLabel.IsRequired = false;
            this.serverPortLabel.Location = new System.Drawing.Point(6, 47);
            this.serverPortLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Size = new System.Drawing.Size(63, 13);
            this.serverPortLabel.TabIndex = 4;
            this.serverPortLabel.Text = "Server Port:";
            // 
            // serverPortValueLabel
            // 
            this.serverPortValueLabel.AutoSize = true;
            this.serverPortValueLabel.CausesValidation = false;
            this.serverPortValueLabel.IsRequired = false;
            this.serverPortValueLabel.Location = new System.Drawing.Point(100, 47);
            this.serverPortValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverPortValueLabel.Name = "serverPortValueLabel";
            this.serverPortValueLabel.Size = new System.Drawing.Size(25, 13);
            this.serverPortValueLabel.TabIndex = 6;
            this.serverPortValueLabel.Text = "port";
            // 
            // serverTimeoutValueLabel
            // 
            this.serverTimeoutValueLabel.AutoSize = true;
            this.serverTimeoutValueLabel.CausesValidation = false;
            this.serverTimeoutValueLabel.IsRequired = false;
            this.serverTimeoutValueLabel.Location = new System.Drawing.Point(100, 69);
            this.serverTimeoutValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.serverTimeoutValueLabel.Name = "serverTimeoutValueLabel";
            this.serverTimeoutValueLabel.Size = new System.Drawing.Size(41, 13);
            this.serverTimeoutValueLabel.TabIndex = 7;
            this.serverTimeoutValueLabel.Text = "timeout";
            // 
            // EmailMonitorPop3CurrentSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popSettingsGroupBox);
            metadataLeaf1.ComponentName = "groupBoxPopSettings";
            metadataLeaf1.Id = 6793;
            metadataLeaf1.ThisComponent = this.popSettingsGroupBox;
            metadataLeaf2.ComponentName = "labelServerTimeout";
            metadataLeaf2.Id = 6797;
            metadataLeaf2.ThisComponent = this.serverTimeoutLabel;
            metadataLeaf3.ComponentName = "labelServer";
            metadataLeaf3.Id = 6794;
            metadataLeaf3.ThisComponent = this.serverLabel;
            metadataLeaf4.ComponentName = "labelServerValue";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.serverValueLabel;
            metadataLeaf5.ComponentName = "labelAccountNameValue";
            metadataLeaf5.Id = -1;
            metadataLeaf5.ThisComponent = this.accountNameValueLabel;
            metadataLeaf6.ComponentName = "labelAccountName";
            metadataLeaf6.Id = 6795;
            metadataLeaf6.ThisComponent = this.accountNameLabel;
            metadataLeaf7.ComponentName = "labelServerPort";
            metadataLeaf7.Id = 6796;
            metadataLeaf7.ThisComponent = this.serverPortLabel;
            metadataLeaf8.ComponentName = "labelServerPortValue";
            metadataLeaf8.Id = -1;
            metadataLeaf8.ThisComponent = this.serverPortValueLabel;
            metadataLeaf9.ComponentName = "labelServerTimeoutValue";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = this.serverTimeoutValueLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.Name = "EmailMonitorPopCurrentSettingsPanel";
            this.Size = new System.Drawing.Size(430, 135);
            this.ConsolidateMetadataIds();
            this.popSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
