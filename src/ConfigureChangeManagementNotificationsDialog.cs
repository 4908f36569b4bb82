/*
 * Edits the notification flags of a change management policy in a tabbed dialog, with one tab for
 * reviewers and one for assigned technicians. The tabs are built in PreApplyMetadata, not in the
 * constructor. Each tab panel receives its own clone of the policy, so edits stay off the caller's
 * object until Accept copies the selected flags back and saves. A panel is created even when its
 * licence item is missing; only its tab page is left out. On closing, tab settings are stored and
 * a save prompt appears if the dialog is dirty. When the handle is destroyed, both panels are
 * disposed and the closing handler is removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using DevExpress.XtraEditors;
using TDE = BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class ConfigureChangeManagementNotificationsDialog : BrariVanDialog
    {
        #region constants

        /// <summary>
        /// Label metadata ids that AddPage localizes into the tab captions.
        /// </summary>
        const Int32 ReviewerPanelMetadataId = 5909;
        const Int32 TechnicianPanelMetadataId = 5920;

        private const Int32 ChangeManagementNotificationsHelpContextId = 8075;
        private const String ReviewerPanelName = "ReviewerPanel";
        private const String TechnicianAssignedPanelName = "TechnicianAssigned";

        #endregion

        #region private and protected variables

        private ReviewerNotificationsPanel _reviewerNotificationsPanel;
        private TechnicianAssignedNotificationsPanel _technicianAssignedNotificationsPanel;
        private BrariVanTabPage _reviewerNotificationsPage;
        private BrariVanTabPage _technicianAssignedNotificationsPage;
        /// <summary>
        /// The caller's policy; the panels only edit clones of it, and OnAcceptButton is the only
        /// place that writes back into it.
        /// </summary>
        private ChangeManagementPolicy _policy;

        private System.ComponentModel.IContainer components;

        private DialogButtonBar dialogButtonBar;
        private BrariVanTabControl _brariVanTabControl;
        private BrariVanLabel configureChangeManagementPolicyLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #endregion

        #region constructors

        /// <summary>
        /// The policy and session also go to the base dialog. The help context set here replaces
        /// the 8070 that InitializeComponent assigns, leaving 8075.
        /// </summary>
        public ConfigureChangeManagementNotificationsDialog(ChangeManagementPolicy policy, DBSession dbSession)
            : base(policy, dbSession)
        {
            InitializeComponent();
            this.HelpContextId = ChangeManagementNotificationsHelpContextId;
            this._policy = policy;
        }

        #endregion

        #region overrided base methods

        /// <summary>
        /// Builds both panels and any licensed pages; the dialog has no tab pages until this hook
        /// runs.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            this.LoadTabPages();
        }

        protected override void PostApplyMetadata()
        {
            base.PostApplyMetadata();
        }

        /// <summary>
        /// Disposes the panels and clears their fields, then detaches the FormClosing handler that
        /// InitializeComponent attached.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_reviewerNotificationsPanel != null)
            {
                _reviewerNotificationsPanel.Dispose();
                _reviewerNotificationsPanel = null;
            }

            if (_technicianAssignedNotificationsPanel != null)
            {
                _technicianAssignedNotificationsPanel.Dispose();
                _technicianAssignedNotificationsPanel = null;
            }
            
            this.FormClosing -= this.OnFormClosing;
            base.OnHandleDestroyed(e);
        }

        #endregion helper methods

        #region private methods

        /// <summary>
        /// If only the technician item is licensed, no page is selected here and the header keeps
        /// the hidden setting from the designer. If neither item is licensed, the tab control stays
        /// empty.
        /// </summary>
        private void LoadTabPages()
        {
            this.LoadReviewerNotificationsPanel();
            this.LoadTechnicianNotificationsPanel();

            if (_reviewerNotificationsPage != null)
            {
                this._brariVanTabControl.SelectedTabPage = _reviewerNotificationsPage;
                this._brariVanTabControl.ShowTabHeader = true;
            }
        }

        private void LoadTechnicianNotificationsPanel()
        {
            // Built even without a licence, because OnAcceptButton reads this panel's Policy
            // unconditionally and would fail on a null panel.
            this._technicianAssignedNotificationsPanel = new TechnicianAssignedNotificationsPanel(this, this._policy.Clone());

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyTechnician))
            {
                _technicianAssignedNotificationsPage = this.AddPage(TechnicianPanelMetadataId, TechnicianAssignedPanelName, _technicianAssignedNotificationsPanel);

                // The invalid-state icon is turned off, so the tab image set on the next line is
                // shown.
                _technicianAssignedNotificationsPage.PageShowsInvalidIcon = false;
                _technicianAssignedNotificationsPage.Image = Resources.emailtechnician_16_16x16;
            }
        }

        private void LoadReviewerNotificationsPanel()
        {
            this._reviewerNotificationsPanel = new ReviewerNotificationsPanel(this, this._policy.Clone());

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.ChangeManagementPolicyNotifyReviewers))
            {
                _reviewerNotificationsPage = this.AddPage(ReviewerPanelMetadataId, ReviewerPanelName, _reviewerNotificationsPanel);

                _reviewerNotificationsPage.PageShowsInvalidIcon = false;
                _reviewerNotificationsPage.Image = Resources.emailuser_16x16;
            }
        }

        /// <summary>
        /// Turns the metadata id into the localized caption, creates a page wrapping the panel, and
        /// adds it to the tab control.
        /// </summary>
        BrariVanTabPage AddPage(Int32 panelDisplayNameMetadataId, String panelName, BrariVanPanel panel)
        {
            BrariVanTabPage page = new BrariVanTabPage(
                 HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(panelDisplayNameMetadataId),
                 panelName,
                 panel);

            _brariVanTabControl.AddPage(page, true);

            return page;
        }

        /// <summary>
        /// Copies five reviewer flags and two technician flags from the panels' clones into the
        /// original policy. A panel whose page was not added still holds its untouched clone, so
        /// its flags are written back with the values they had at load.
        /// </summary>
        private void OnAcceptButton(object sender, System.EventArgs e)
        {
            this._policy.NotifyReviewersOfActive = _reviewerNotificationsPanel.Policy.NotifyReviewersOfActive;
            this._policy.NotifyReviewersOfCancelled = _reviewerNotificationsPanel.Policy.NotifyReviewersOfCancelled;
            this._policy.NotifyReviewersOfFinalDecision = _reviewerNotificationsPanel.Policy.NotifyReviewersOfFinalDecision;
            this._policy.NotifyReviewersOfInformationResponse = _reviewerNotificationsPanel.Policy.NotifyReviewersOfInformationResponse;
            this._policy.NotifyReviewersOfOverdue = _reviewerNotificationsPanel.Policy.NotifyReviewersOfOverdue;

            this._policy.NotifyTechnicianOfFinalDecision = _technicianAssignedNotificationsPanel.Policy.NotifyTechnicianOfFinalDecision;
            this._policy.NotifyTechnicianOfRequestForInformation = _technicianAssignedNotificationsPanel.Policy.NotifyTechnicianOfRequestForInformation;

            SaveAndClose();
        }

        private void OnCancelButton(object sender, System.EventArgs e)
        {
            CancelAndClose();
        }

        private void OnHelpButton(object sender, System.EventArgs e)
        {
            this.Help();
        }

        /// <summary>
        /// Tab settings are saved first, whatever happens next. A dirty dialog lets PromptToSave
        /// decide e.Cancel; a clean one always closes.
        /// </summary>
        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            _brariVanTabControl.SaveComponentSettings();
            if (IsDirty)
                PromptToSave(e);
            else e.Cancel = false;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the panels are released in
            // OnHandleDestroyed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf configureChangeManagementPolicyLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.configureChangeManagementPolicyLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this._brariVanTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // configureChangeManagementPolicyLabel
            // 
            this.configureChangeManagementPolicyLabel.AutoSize = true;
            this.configureChangeManagementPolicyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configureChangeManagementPolicyLabel.IsRequired = false;
            this.configureChangeManagementPolicyLabel.Location = new System.Drawing.Point(3, 0);
            this.configureChangeManagementPolicyLabel.Name = "configureChangeManagementPolicyLabel";
            this.configureChangeManagementPolicyLabel.Size = new System.Drawing.Size(532, 26);
            this.configureChangeManagementPolicyLabel.TabIndex = 1;
            this.configureChangeManagementPolicyLabel.Text = "Notifications can be set to the Reviewer(s) or Technician(s) Assigned throughout various points during the Work Order Lyfecycle.";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 423);
            this.dialogButtonBar.Margin = new Padding(0);
            helpButtonMetadataLeaf.ComponentName = "helpButton";
            helpButtonMetadataLeaf.Id = 5906;
            cancelButtonMetadataLeaf.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf.Id = 5908;
            acceptButtonMetadataLeaf.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf.Id = 5907;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(538, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += this.OnHelpButton;
            this.dialogButtonBar.AcceptButtonClick += this.OnAcceptButton;
            this.dialogButtonBar.CancelButtonClick += this.OnCancelButton;
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // _brariVanTabControl
            // 
            this._brariVanTabControl.AutoSaveSettings = false;
            this._brariVanTabControl.BackColor = System.Drawing.Color.Transparent;
            this._brariVanTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._brariVanTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._brariVanTabControl.Location = new System.Drawing.Point(0, 46);
            this._brariVanTabControl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);            
            this._brariVanTabControl.Name = "_brariVanTabControl";
            this._brariVanTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this._brariVanTabControl.ShowTabHeader = false;
            this._brariVanTabControl.Size = new System.Drawing.Size(538, 367);
            this._brariVanTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._brariVanTabControl.TabIndex = 0;
            this._brariVanTabControl.TabSelectionMenuVisible = false;
            this._brariVanTabControl.UserSettingsKey = "";
            this._brariVanTabControl.UseUserSettings = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.configureChangeManagementPolicyLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._brariVanTabControl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(538, 413);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ConfigureChangeManagementNotificationsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 476);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 5904;
            this.HelpContextId = 8070;
            configureChangeManagementPolicyLabelMetadataLeaf.ComponentName = "configureChangeManagementPolicyLabel";
            configureChangeManagementPolicyLabelMetadataLeaf.Id = 5905;
            configureChangeManagementPolicyLabelMetadataLeaf.ThisComponent = this.configureChangeManagementPolicyLabel;
            dialogButtonBarMetadataContainer.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadataContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
            dialogButtonBarMetadataContainer.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(configureChangeManagementPolicyLabelMetadataLeaf);
            this.MetadataIds.Add(dialogButtonBarMetadataContainer);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "ConfigureChangeManagementNotificationsDialog";
            this.Padding = new Padding(10);
            this.Text = "ConfigureNotificationsDialog";
            this.FormClosing += this.OnFormClosing;
            this._brariVanTabControl.LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
