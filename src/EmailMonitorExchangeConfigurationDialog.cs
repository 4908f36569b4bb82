/*
 * A dialog that edits the Exchange server settings of a PlugInRequestMonitorConfiguration by
 * hosting an EmailMonitorExchangeConfigurationPanel. The constructor only stores the
 * configuration. PreApplyMetadata sets the localized title and help context, then creates the
 * panel and docks it into the scrolling configuration panel. Whether to prompt, validate the
 * connection or save the panel all depend on IsDirty. The connection check and the panel save run
 * only after the base check or save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.ServiceManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// The dialog contains controls for configuring Exchange server information.
    /// </summary>
    public class EmailMonitorExchangeConfigurationDialog : BrariVanDialog
    {
        /// <summary>
        /// Used as the fallback for the localized title and as the initial Text set in
        /// InitializeComponent.
        /// </summary>
        private const string DefaultDialogTitle = "Exchange Server";
        private const int DialogHelpContextId = 1008;

        private EmailMonitorExchangeConfigurationPanel _exchangeSettingsPanel;
        /// <summary>
        /// Kept so that PreApplyMetadata can hand it to the panel, which is created after
        /// InitializeComponent.
        /// </summary>
        private PlugInRequestMonitorConfiguration _plugInRequestMonitorConfiguration;

        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar1;
        private Panel configurationPanel;

        /// <summary>
        /// Initializes a new instance of the EmailMonitorExchangeConfigurationDialog class.
        /// </summary>
        /// <param name="plugInRequestMonitorConfiguration">
        /// A PlugInRequestMonitorConfiguration to modify.
        /// </param>
        public EmailMonitorExchangeConfigurationDialog(PlugInRequestMonitorConfiguration plugInRequestMonitorConfiguration) : base(plugInRequestMonitorConfiguration, null)
        {
            _plugInRequestMonitorConfiguration = plugInRequestMonitorConfiguration;
            InitializeComponent();
        }

        /// <summary>
        /// Add the Exchange Settings Panel to dialog
        /// </summary>
        protected override void PreApplyMetadata()
        {
            // The default title is used when no localized label is found for this id.
            Text = HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(
                    6761, 
                    DefaultDialogTitle);

            HelpContextId = DialogHelpContextId;

            // Until this runs _exchangeSettingsPanel is null, while IsFormValid and Save both
            // dereference it.
            _exchangeSettingsPanel = new EmailMonitorExchangeConfigurationPanel(this, _plugInRequestMonitorConfiguration);
            configurationPanel.Controls.Add(_exchangeSettingsPanel);
            _exchangeSettingsPanel.Dock = DockStyle.Fill;          
        }

        /// <summary>
        /// Determines if the dialog should prompt to save its data.
        /// </summary>
        /// <param name="shouldAlwaysPromptToSaveNew">
        /// A Boolean to determine whether to always prompt if the 
        /// object is new.
        /// </param>
        /// <returns>
        /// Whether to prompt.
        /// </returns>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            // The parameter is ignored, so a new but unchanged configuration does not prompt.
            return IsDirty;
        }

        /// <summary>
        /// Determines if the data in the form is valid.
        /// </summary>
        /// <returns>
        /// A Boolean indicating if the form is valid.
        /// </returns>
        protected override bool IsFormValid()
        {
            bool isValid = base.IsFormValid();
            // The connection test runs only when the base checks pass and something changed; an
            // untouched form skips it.
            if (isValid && IsDirty)
            {
                isValid = _exchangeSettingsPanel.IsConnectionValid();
            }
            return isValid;
        }

        /// <summary>
        /// Handles Save operation in the dialog. 
        /// </summary>
        /// <returns>Return true if operation successful</returns>
        public override bool Save()
        {
            // Captured before base.Save so that the panel save follows the dirty state at the
            // moment Save was called, whatever base.Save does to IsDirty.
            bool isDirty = IsDirty;

            bool isSaveSuccessful = base.Save();

            if (isSaveSuccessful)
            {
                if (isDirty)
                {
                    // A failed base save skips the panel; otherwise the panel's result becomes the
                    // overall result.
                    isSaveSuccessful = _exchangeSettingsPanel.Save();
                }
            }

            return isSaveSuccessful;
        }

        private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
        {
            // Wired to the button bar's AcceptButtonClick in InitializeComponent, as are the
            // cancel and help handlers.
            SaveAndClose();
        }

        private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar1_HelpButtonClick(object sender, System.EventArgs e)
        {
            Help();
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
        /// configurationPanel fills the area above the bottom-docked button bar and scrolls when
        /// the hosted panel is larger than the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            dialogButtonBar1 = new DialogButtonBar();
            configurationPanel = new Panel();
            SuspendLayout();
            //
            // dialogButtonBar1
            //
            dialogButtonBar1.AutoSize = true;
            dialogButtonBar1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dialogButtonBar1.CancelResult = DialogResult.Cancel;
            dialogButtonBar1.Dock = DockStyle.Bottom;
            dialogButtonBar1.FormDefaultButtons = true;
            dialogButtonBar1.Location = new Point(0, 332);
            dialogButtonBar1.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 6770;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 6773;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 6771;
            dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBar1.MinimumSize = new Size(300, 23);
            dialogButtonBar1.Name = "dialogButtonBar1";
            dialogButtonBar1.Padding = new Padding(10);
            dialogButtonBar1.Size = new Size(382, 44);
            dialogButtonBar1.TabIndex = 1;
            dialogButtonBar1.HelpButtonClick += new EventHandler(dialogButtonBar1_HelpButtonClick);
            dialogButtonBar1.AcceptButtonClick += new EventHandler(dialogButtonBar1_AcceptButtonClick);
            dialogButtonBar1.CancelButtonClick += new EventHandler(dialogButtonBar1_CancelButtonClick);
            dialogButtonBar1.ConsolidateMetadataIds();
            //
            // configurationPanel
            //
            configurationPanel.AutoScroll = true;
            configurationPanel.Dock = DockStyle.Fill;
            configurationPanel.Location = new Point(0, 0);
            configurationPanel.Name = "configurationPanel";
            configurationPanel.Size = new Size(382, 332);
            configurationPanel.TabIndex = 2;
            //
            // EmailMonitorExchangeConfigurationDialog
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(382, 376);
            Controls.Add(configurationPanel);
            Controls.Add(dialogButtonBar1);
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = dialogButtonBar1;
            MetadataIds.Add(dialogButtonBarMetadata);
            MinimumSize = new Size(390, 410);
            Name = "EmailMonitorExchangeConfigurationDialog";
            Text = DefaultDialogTitle;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
