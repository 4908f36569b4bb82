/*
 * Shows a two-tab editor for one POP3 email configuration, with a server tab and an advanced tab,
 * each a child panel given the same configuration object. The tabs are built only when the base
 * class calls BindPanelToData, not in the constructor, so the child panel fields stay null until
 * then and calling Save earlier would throw. Save hands off to both child panels and reports the
 * combined result.
 */
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class EmailMonitorPop3ConfigurationPanel : BrariVanPanel
    {
        private const int _panelTitleMetadataId = 1101;
        private const int _generalPanelTitleMetadataId = 1068;
        private const int _serverPanelTitleMetadataId = 1076;
        private const int _advancedPanelTitleMetadataId = 1059;
        private const int _panelHelpContextId = 1002;

        private System.ComponentModel.IContainer components;
        private BrariVanTabControl emailConfigurationTabControl;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer emailSettingsTableLayoutOrganizer;
        private BrariVanLabel labelConfigurationDescription;

        private EmailMonitorPop3ServerConfigurationPanel _serverEmailSettingsPanel;
        private EmailMonitorPop3AdvancedConfigurationPanel _advancedEmailSettingsPanel;

        /// <summary>
        /// Both child panels receive this same instance, so edits from either tab land on one
        /// shared object.
        /// </summary>
        private Pop3EmailConfiguration _pop3EmailConfiguration;

        public EmailMonitorPop3ConfigurationPanel(BrariVanForm brariVanForm, Pop3EmailConfiguration pop3EmailConfiguration)
            : base(brariVanForm)
        {
            InitializeComponent();
            _pop3EmailConfiguration = pop3EmailConfiguration;
        }

        protected override void BindPanelToData()
        {
            BuildTabs();
        }

        private void BuildTabs()
        {
            // Server
            _serverEmailSettingsPanel = new EmailMonitorPop3ServerConfigurationPanel(this.ParentBrariVanForm, _pop3EmailConfiguration);
            // The tab title comes from the add-in localizer, keyed by the metadata id constant.
            var serverBrariVanTabPage = new BrariVanTabPage(HelpDeskAddIn.Instance.Localizer.GetLocalizedString(_serverPanelTitleMetadataId), "serversEmailSettingsTab", _serverEmailSettingsPanel);

            // Advanced
            _advancedEmailSettingsPanel = new EmailMonitorPop3AdvancedConfigurationPanel(this.ParentBrariVanForm, _pop3EmailConfiguration);
            var advancedBrariVanTabPage = new BrariVanTabPage(HelpDeskAddIn.Instance.Localizer.GetLocalizedString(_advancedPanelTitleMetadataId), "advancedEmailSettingsTab", _advancedEmailSettingsPanel);

			emailConfigurationTabControl.AddPage(serverBrariVanTabPage, true);
			emailConfigurationTabControl.AddPage(advancedBrariVanTabPage, true);

			// The server tab is selected first, and the header is shown only now because the
			// designer starts it hidden before any pages exist.
			emailConfigurationTabControl.SelectedTabPage = serverBrariVanTabPage;
            emailConfigurationTabControl.ShowTabHeader = true;
        }

        public bool Save()
        {
            // The && short-circuits: if the server panel's Save returns false, the advanced
            // panel's Save is never called, and the method returns false.
            bool saveSuccessfull = _serverEmailSettingsPanel.Save() && _advancedEmailSettingsPanel.Save();
            return saveSuccessfull;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns designer-created components such as the table layout
            // organizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.labelConfigurationDescription = new BrariVanLabel();
            this.emailConfigurationTabControl = new BrariVanTabControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.emailSettingsTableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelConfigurationDescription
            // 
            this.labelConfigurationDescription.AutoSize = true;
            this.labelConfigurationDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelConfigurationDescription.IsRequired = false;
            this.labelConfigurationDescription.Location = new System.Drawing.Point(9, 9);
            this.labelConfigurationDescription.Margin = new System.Windows.Forms.Padding(9);
            this.labelConfigurationDescription.Name = "labelConfigurationDescription";
            this.labelConfigurationDescription.Size = new System.Drawing.Size(351, 26);
            this.labelConfigurationDescription.TabIndex = 1;
            this.labelConfigurationDescription.Text = "Enter the URL for your POP3 server.  Specify the account credentials to use when r" +
    "eceiving e-mail messages.";
            // 
            // emailConfigurationTabControl
            // 
            this.emailConfigurationTabControl.AutoSaveSettings = false;
            this.emailConfigurationTabControl.BackColor = System.Drawing.SystemColors.Control;
            this.emailConfigurationTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.emailConfigurationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailConfigurationTabControl.Location = new System.Drawing.Point(9, 44);
            this.emailConfigurationTabControl.Margin = new System.Windows.Forms.Padding(9, 0, 9, 9);
            this.emailConfigurationTabControl.Name = "emailConfigurationTablControl";
            this.emailConfigurationTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this.emailConfigurationTabControl.ShowTabHeader = false;
            this.emailConfigurationTabControl.Size = new System.Drawing.Size(351, 242);
            this.emailConfigurationTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.emailConfigurationTabControl.TabIndex = 0;
            this.emailConfigurationTabControl.TabSelectionMenuVisible = false;
            this.emailConfigurationTabControl.UserSettingsKey = "";
            this.emailConfigurationTabControl.UseUserSettings = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.emailConfigurationTabControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelConfigurationDescription, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 295);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // emailSettingsTableLayoutOrganizer
            // 
            this.emailSettingsTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // EmailMonitorPop3ConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "labelConfigurationDescription";
            metadataLeaf1.Id = 6805;
            metadataLeaf1.ThisComponent = this.labelConfigurationDescription;
            this.MetadataIds.Add(metadataLeaf1);
            this.Name = "EmailMonitorPop3SettingsConfigurationPanel";
            this.Size = new System.Drawing.Size(369, 295);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.emailConfigurationTabControl)).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
		}


		#endregion
	}
}
