/*
 * A modal dialog that edits a MAPI profile for request monitoring by hosting an
 * EmailMonitorMapiMailConfigurationPanel. The constructor hands the configuration to the base
 * dialog, keeps its own reference to it and builds the fixed controls. PreApplyMetadata then sets
 * the localized title and docks a new settings panel, bound to this dialog and that configuration,
 * into the empty configurationPanel. Save runs the base save first and then the panel's save. The
 * button bar's accept, cancel and help clicks map to SaveAndClose, CancelAndClose and Help.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Set the configurations for MAPI profile
    /// </summary>
    public class EmailMonitorMapiConfigurationDialog : BrariVanDialog 
    {
        #region Variables
        /// <summary>
        /// Help context id assigned to HelpContextId in the constructor.
        /// </summary>
        private const int DialogHelpContextId = 1008;
        /// <summary>
        /// Default text passed to the localizer lookup for label 6779 when the title is set.
        /// </summary>
        private const string DefaultDialogTitle = "MAPI Client";
        /// <summary>
        /// Stays null until PreApplyMetadata runs, so Save on a dirty dialog depends on
        /// PreApplyMetadata having run first.
        /// </summary>
        private EmailMonitorMapiMailConfigurationPanel _mapiSettingsPanel = null;
        /// <summary>
        /// Same configuration object passed to the base constructor, kept here so PreApplyMetadata
        /// can give it to the settings panel.
        /// </summary>
        private PlugInRequestMonitorConfiguration _plugInRequestMonitorConfiguration = null;
        #endregion 
        #region Constructor
        /// <summary>
        /// Crates an instance of EmailMonitorMapiConfigurationDialog
        /// </summary>
        /// <param name="plugInRequestMonitorConfiguration">Email configuration</param>
        public EmailMonitorMapiConfigurationDialog(
            PlugInRequestMonitorConfiguration plugInRequestMonitorConfiguration
            )
            :
            base(plugInRequestMonitorConfiguration, null)
        {
            this.HelpContextId = EmailMonitorMapiConfigurationDialog.DialogHelpContextId;
            _plugInRequestMonitorConfiguration = plugInRequestMonitorConfiguration;
            InitializeComponent();
        }
        #endregion 
        #region Methods
        /// <summary>
        /// Initialize data and perform exceptional screen handling before the dialog is displayed.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            // Set the title of the dialog.
            this.Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(6779, EmailMonitorMapiConfigurationDialog.DefaultDialogTitle);
            // The panel receives this dialog as its owner, so it works within this dialog's
            // editing context.
            _mapiSettingsPanel = new EmailMonitorMapiMailConfigurationPanel(this, _plugInRequestMonitorConfiguration);
            // Added after InitializeComponent has built configurationPanel; DockStyle.Fill makes
            // the panel fill the scrollable area above the button bar.
            configurationPanel.Controls.Add(_mapiSettingsPanel);
            _mapiSettingsPanel.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Saves the current selected object. If it fails to save the object is reverted to the original
        /// state before it was editing. 
        /// 
        /// If successful, the base <b>Save()</b> method gets called to perform any final handling.
        /// </summary>
        public override bool Save()
        {
            // IsDirty is read before base.Save, so the panel step below depends on the state
            // before any base handling.
            bool isDirty = this.IsDirty;
            bool success = base.Save();
            if (success)
            {
                // A clean dialog returns the base result without calling the panel; a failed base
                // save also skips the panel.
                if (isDirty)
                {
                    success = _mapiSettingsPanel.Save();
                }
            }
            return success;
        }
        /// <summary>
        /// The argument is ignored; the prompt depends only on IsDirty.
        /// </summary>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            return this.IsDirty;
        }
        #region EventHandling
        /// <summary>
        /// preform Savecommand
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Contains no event data.</param>
        private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
        {
            // Accept saves through the dialog's save path and then closes.
            this.SaveAndClose();
        }
        /// <summary>
        /// preform cancelcommant
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Contains no event data.</param>
        private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }
        /// <summary>
        /// preform help command
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Contains no event data.</param>
        private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }
        #endregion        
        #endregion          
        #region Generated Code
        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar1;
        private System.Windows.Forms.Panel configurationPanel;
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The help, cancel and accept metadata leaves are registered both on the button bar and in
        /// a container bound to the bar that is added to the dialog's own metadata.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButton = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBarContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.configurationPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(0, 242);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            helpButton.ComponentName = "helpButton";
            helpButton.Id = 6785;
            this.dialogButtonBar1.MetadataIds.Add(helpButton);
            cancelButton.ComponentName = "cancelButton";
            cancelButton.Id = 6787;
            this.dialogButtonBar1.MetadataIds.Add(cancelButton);
            acceptButton.ComponentName = "acceptButton";
            acceptButton.Id = 6786;
            this.dialogButtonBar1.MetadataIds.Add(acceptButton);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(10);
            this.dialogButtonBar1.Size = new System.Drawing.Size(342, 44);
            this.dialogButtonBar1.TabIndex = 0;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // configurationPanel
            // 
            this.configurationPanel.AutoScroll = true;
            this.configurationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationPanel.Location = new System.Drawing.Point(0, 0);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(342, 242);
            this.configurationPanel.TabIndex = 1;
            // 
            // EmailMonitorMapiConfigurationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 286);
            this.Controls.Add(this.configurationPanel);
            this.Controls.Add(this.dialogButtonBar1);
            DialogButtonBarContainer.ComponentName = "DialogButtonBar";
            DialogButtonBarContainer.MetadataIds.Add(helpButton);
            DialogButtonBarContainer.MetadataIds.Add(cancelButton);
            DialogButtonBarContainer.MetadataIds.Add(acceptButton);
            DialogButtonBarContainer.ThisComponent = dialogButtonBar1;
            this.MetadataIds.Add(DialogButtonBarContainer);
            this.MinimumSize = new System.Drawing.Size(350, 320);
            this.Name = "EmailMonitorMapiConfigurationDialog";
            this.Text = "MAPI Client";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
