#region Header

#region Usings

using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Business.Administration;

using BrariVan.Application.Framework.AOM;

#endregion

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region EmailMonitorPop3ConfigurationDialog class

    /// <summary>
    /// Used to edit the POP3/SMTP configuration details.
    /// </summary>
    public class EmailMonitorPop3ConfigurationDialog : BrariVanDialog
    {
        #region Constants

        private const string DefaultDialogTitle = "POP3/SMTP";
        private const int DialogHelpContextId = 1008;

        #endregion

        #region Member Variables

        /// <summary>
        /// Created in PreApplyMetadata, not in the constructor; Save relies on that having run
        /// first.
        /// </summary>
        private EmailMonitorPop3ConfigurationPanel _pop3SettingsPanel;
        private Pop3EmailConfiguration _pop3EmailConfiguration;
        private System.ComponentModel.IContainer components;
        private DialogButtonBar dialogButtonBar1;
        private Panel configurationPanel;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pop3EmailConfiguration">The POP3/SMTP configuration details.</param>
        public EmailMonitorPop3ConfigurationDialog(Pop3EmailConfiguration pop3EmailConfiguration)
            : base(pop3EmailConfiguration, (DBSession)null)
        {
            // Set before InitializeComponent, so the help id is already in place while the
            // designer code runs.
            this.HelpContextId = DialogHelpContextId;
            _pop3EmailConfiguration = pop3EmailConfiguration;

            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Prepares the visual components of the dialog.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            // Set up short-cut to the HelpDesk client add-in instance.
            var localizer = HelpDeskAddIn.Instance;

            // Set the text.
            this.Text = localizer.Localizer.GetLabelLocalized(6804, DefaultDialogTitle);

            //Ensure the correct panel is shown
            _pop3SettingsPanel = new EmailMonitorPop3ConfigurationPanel(this,
                _pop3EmailConfiguration);
            // The panel is added to the fill area rather than the form, so it sits above the
            // docked button bar and can scroll.
            this.configurationPanel.Controls.Add(_pop3SettingsPanel);
            _pop3SettingsPanel.Dock = DockStyle.Fill;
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

        #region Public Methods

        /// <summary>
        /// Performs a save on the settings panel if 
        /// it is dirty.
        /// </summary>
        /// <returns>True if the save is successful, false otherwise.</returns>
        public override bool Save()
        {
            // Dirty state is read before base.Save runs, so the panel save still happens even if
            // the base save resets the flag.
            bool firstPanelDirty = this.IsDirty;
            bool result = base.Save();

            // The panel is saved only when the base save succeeds and there were changes; an
            // unchanged dialog returns the base result without touching the panel.
            if (result == true)
            {
                if (firstPanelDirty == true)
                {
                    // A failed panel save makes the whole save return false.
                    result = _pop3SettingsPanel.Save();
                }
            }

            return result;
        }

        /// <summary>
        /// Indicates whether or not the event object should prompt the user to 
        /// save itself before the dialog closes.
        /// </summary>
        /// <param name="shouldAlwaysPromptToSaveNew">A bool value indicating whether or not the value should be a new instance that has not been persisted.  
        /// A true value indicates the event object should always be prompted to save.</param>
        /// <returns>Returns true if the user should be prompted to save.</returns>
        /// <note type="inheritinfo">Classes that inherit from BrariVanDialog that wish to utilize its built in save/dirty flag handling
        /// functionality must override this method.</note>
        public override bool ShouldPromptToSave(bool shouldAlwaysPromptToSaveNew)
        {
            // Check to see if there are any dirty panels to save
            return this.IsDirty;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Accept button clicked event handler.
        /// </summary>
        /// <param name="sender">The control that sent the event.</param>
        /// <param name="e">Data about the event.</param>
        private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
        {
            // SaveAndClose goes through the dialog's save handling, so an unchanged configuration
            // closes without being written.
            this.SaveAndClose();
        }

        /// <summary>
        /// Cancel button clicked event handler.
        /// </summary>
        /// <param name="sender">The control that sent the event.</param>
        /// <param name="e">Data about the event.</param>
        private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
        {
            // CancelAndClose may ask about unsaved changes first, as ShouldPromptToSave answers
            // from IsDirty.
            this.CancelAndClose();
        }

        /// <summary>
        /// Help button clicked event handler.
        /// </summary>
        /// <param name="sender">The control that sent the event.</param>
        /// <param name="e">Data about the event.</param>
        private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
        {
            // Uses the HelpContextId set in the constructor.
            this.Help();
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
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
            this.dialogButtonBar1.Location = new System.Drawing.Point(0, 372);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 6806;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 6808;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 6807;
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(10);
            this.dialogButtonBar1.Size = new System.Drawing.Size(412, 44);
            this.dialogButtonBar1.TabIndex = 1;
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
            this.configurationPanel.Size = new System.Drawing.Size(412, 372);
            this.configurationPanel.TabIndex = 2;
            // 
            // EmailMonitorPop3ConfigurationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 416);
            this.Controls.Add(this.configurationPanel);
            this.Controls.Add(this.dialogButtonBar1);
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(420, 450);
            this.Name = "EmailMonitorPop3ConfigurationDialog";
            this.Text = DefaultDialogTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    #endregion
}
