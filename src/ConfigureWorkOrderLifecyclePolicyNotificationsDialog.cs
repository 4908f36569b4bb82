/*
 * Edits the notification settings of a WorkOrderLifecycleNotificationsRecipients object, showing
 * one tab per recipient group: requestor, assigned technician and escalate-to technician. The
 * constructor creates all three RecipientEventPolicyNotificationsPanel instances, each bound to
 * one notifications collection of that object. PreApplyMetadata then adds a tab page for each
 * group whose license item is granted, and gives that panel's controls their metadata ids. The
 * write-only properties push alarm settings into all three panels. Button bar clicks go to
 * SaveAndClose, CancelAndClose or Help, closing asks to save when the dialog is dirty, and
 * destroying the handle disposes the panels.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class ConfigureWorkOrderLifecyclePolicyNotificationsDialog : BrariVanDialog
    {
        /// <summary>
        /// Metadata ids passed to AddPage; each is looked up through the add-in localizer to get
        /// the tab caption.
        /// </summary>
        private const int RequestorPanelMetadataId = 6001;
        private const int TechnicianAssignedPanelMetadataId = 6002;
        private const int EscalateToTechnicianPanelMetadataId = 6003;
        /// <summary>
        /// Internal page names handed to each BrariVanTabPage, kept apart from the localized
        /// caption.
        /// </summary>
        private const string RequestorPanelName = "RequestorPanel";
        private const string TechnicianAssignedPanelName = "TechnicianAssigned";
        private const string EscalateToTechnicianPanelName = "EscalateToTechnician";
        /// <summary>
        /// Created in the constructor whether or not their license item is granted, so the property
        /// setters below always find a panel until OnHandleDestroyed clears these fields.
        /// </summary>
        private RecipientEventPolicyNotificationsPanel _requestorNotificationsPanel;
        private RecipientEventPolicyNotificationsPanel _technicianAssignedNotificationsPanel;
        private RecipientEventPolicyNotificationsPanel _escalateToTechnicianNotificationsPanel;
        /// <summary>
        /// Assigned only when the matching license item is granted; an unlicensed group leaves its
        /// page field null.
        /// </summary>
        private BrariVanTabPage _requestorNotificationsPage;
        private BrariVanTabPage _technicianAssignedNotificationsPage;
        private BrariVanTabPage _escalateToTechnicianNotificationsPage;
        private WorkOrderLifecycleNotificationsRecipients _notificationsRecipients;

        /// <summary>
        /// Write-only; the same value goes to all three panels, including any whose tab was never
        /// added because it is unlicensed.
        /// </summary>
        public string DueDateAlarmTimeFormatString
        {
            set
            {
                _requestorNotificationsPanel.DueDateAlarmTimeFormatString = value;
                _technicianAssignedNotificationsPanel.DueDateAlarmTimeFormatString = value;
                _escalateToTechnicianNotificationsPanel.DueDateAlarmTimeFormatString = value;
            }
        }

        public string ExpectedCompletionAlarmTimeFormatString
        {
            set
            {
                _requestorNotificationsPanel.ExpectedAlarmTimeFormatString = value;
                _technicianAssignedNotificationsPanel.ExpectedAlarmTimeFormatString = value;
                _escalateToTechnicianNotificationsPanel.ExpectedAlarmTimeFormatString = value;
            }
        }

        /// <summary>
        /// Like the other setters, this must be used before the handle is destroyed, because
        /// OnHandleDestroyed sets the panel fields to null.
        /// </summary>
        public bool DueDateAlarmSet
        {
            set
            {
                _requestorNotificationsPanel.DueDateAlarmSet = value;
                _technicianAssignedNotificationsPanel.DueDateAlarmSet = value;
                _escalateToTechnicianNotificationsPanel.DueDateAlarmSet = value;
            }
        }

        public bool ExpectedCompletionAlarmSet
        {
            set
            {
                _requestorNotificationsPanel.ExpectedCompletionAlarmSet = value;
                _escalateToTechnicianNotificationsPanel.ExpectedCompletionAlarmSet = value;
                _technicianAssignedNotificationsPanel.ExpectedCompletionAlarmSet = value;
            }
        }

        /// <summary>
        /// The recipients object is passed to the base dialog and also kept here, so the panels
        /// edit the same collections the base dialog was given.
        /// </summary>
        public ConfigureWorkOrderLifecyclePolicyNotificationsDialog(WorkOrderLifecycleNotificationsRecipients notificationsRecipients, DBSession dbSession)
            : base(notificationsRecipients, dbSession)
        {
            // Must run first, so _brariVanTabControl exists before any page is added to it.
            InitializeComponent();
            HelpContextId = 1014;
            _notificationsRecipients = notificationsRecipients;
            _technicianAssignedNotificationsPanel = new
                RecipientEventPolicyNotificationsPanel(this, _notificationsRecipients.AssignedTechnicianNotifications);
            _requestorNotificationsPanel = new RecipientEventPolicyNotificationsPanel(this, _notificationsRecipients.RequestorNotifications);
            _escalateToTechnicianNotificationsPanel = new
                RecipientEventPolicyNotificationsPanel(this, _notificationsRecipients.EscalateToTechnicianNotifications);
        }

        /// <summary>
        /// Pages are built in this override instead of in the constructor. Each panel's metadata
        /// ids are therefore set while the dialog's metadata is prepared, not while it is being
        /// constructed.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            LoadTabPages();
        }

        /// <summary>
        /// The call order fixes the tab order: requestor, then assigned technician, then
        /// escalate-to technician. Unlicensed groups are skipped and the remaining tabs close up.
        /// </summary>
        private void LoadTabPages()
        {
            LoadRequestorNotificationsPanel();
            LoadTechnicianAssignedNotificationsPanel();
            LoadEscalateToTechnicianNotificationsPanel();
            _brariVanTabControl.SelectedTabPageIndex = 0;
            // The designer sets ShowTabHeader to false, so the headers only appear once the pages
            // are loaded.
            _brariVanTabControl.ShowTabHeader = true;
        }

        private void LoadTechnicianAssignedNotificationsPanel()
        {
            // Only the assigned-technician panel gets metadata ids when this item is licensed;
            // otherwise the panel keeps whatever ids it has by default.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyTechnician))
            {
                _technicianAssignedNotificationsPage = AddPage(
TechnicianAssignedPanelMetadataId,
TechnicianAssignedPanelName,
_technicianAssignedNotificationsPanel);
                _technicianAssignedNotificationsPage.PageShowsInvalidIcon = false;
                // These ids match the escalate-to panel's, except ModifiedCheckBoxMetadataId (8498
                // here, 8499 there) and TabTextMetadataId (6076 here, 6077 there). The checkbox
                // ids 6005, 6007, 6012, 6014, 6016 and 6022 are also used by the requestor panel.
                _technicianAssignedNotificationsPanel.CompletedTemplateButtonMetadataId = 6085;
                _technicianAssignedNotificationsPanel.CompletedCheckBoxMetadataId = 6005;
                _technicianAssignedNotificationsPanel.DueDateTemplateButtonMetadataId = 6084;
                _technicianAssignedNotificationsPanel.DueDateCheckBoxMetadataId = 6007;
                _technicianAssignedNotificationsPanel.BeforeDueDateTemplateButtonMetadataId = 6083;
                _technicianAssignedNotificationsPanel.BeforeDueDateCheckboxMetadataId = 6012;
                _technicianAssignedNotificationsPanel.ExpectedCompletionDateTemplateButtonMetadataId = 6082;
                _technicianAssignedNotificationsPanel.ExpectedCompletionDateCheckBoxMetadataId = 6014;
                _technicianAssignedNotificationsPanel.StatusChangedTemplateButtonMetadataId = 6080;
                _technicianAssignedNotificationsPanel.StatusChangedCheckBoxMetadataId = 6016;
                _technicianAssignedNotificationsPanel.ModifiedButtonMetadataId = 6079;
                _technicianAssignedNotificationsPanel.ModifiedCheckBoxMetadataId = 8498;
                _technicianAssignedNotificationsPanel.NewTemplateButtonMetadataId = 6078;
                _technicianAssignedNotificationsPanel.NewCheckBoxMetadataId = 6882;
                _technicianAssignedNotificationsPanel.BeforeExpectedCompletionDateTemplateButtonMetadataId =
                    6081;
                _technicianAssignedNotificationsPanel.BeforeExpectedCompletionDateCheckBoxMetadataId =
                    6022;
                _technicianAssignedNotificationsPanel.TabTextMetadataId = 6076;
            }
        }

        private void LoadRequestorNotificationsPanel()
        {
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyRequestor))
            {
                _requestorNotificationsPage = AddPage(RequestorPanelMetadataId, RequestorPanelName, _requestorNotificationsPanel);
                _requestorNotificationsPage.PageShowsInvalidIcon = false;
                // The requestor panel has its own template button ids (6004 to 6021, even numbers
                // up to 6008 and then odd ones) and its own Modified and New checkbox ids. Its
                // remaining checkbox ids are shared with the technician panels.
                _requestorNotificationsPanel.CompletedTemplateButtonMetadataId = 6004;
                _requestorNotificationsPanel.CompletedCheckBoxMetadataId = 6005;
                _requestorNotificationsPanel.DueDateTemplateButtonMetadataId = 6006;
                _requestorNotificationsPanel.DueDateCheckBoxMetadataId = 6007;
                _requestorNotificationsPanel.BeforeDueDateTemplateButtonMetadataId = 6008;
                _requestorNotificationsPanel.BeforeDueDateCheckboxMetadataId = 6012;
                _requestorNotificationsPanel.ExpectedCompletionDateTemplateButtonMetadataId = 6013;
                _requestorNotificationsPanel.ExpectedCompletionDateCheckBoxMetadataId = 6014;
                _requestorNotificationsPanel.StatusChangedTemplateButtonMetadataId = 6015;
                _requestorNotificationsPanel.StatusChangedCheckBoxMetadataId = 6016;
                _requestorNotificationsPanel.ModifiedButtonMetadataId = 6017;
                _requestorNotificationsPanel.ModifiedCheckBoxMetadataId = 6018;
                _requestorNotificationsPanel.NewTemplateButtonMetadataId = 6019;
                _requestorNotificationsPanel.NewCheckBoxMetadataId = 6020;
                _requestorNotificationsPanel.BeforeExpectedCompletionDateTemplateButtonMetadataId =
                    6021;
                _requestorNotificationsPanel.BeforeExpectedCompletionDateCheckBoxMetadataId =
                    6022;
                _requestorNotificationsPanel.TabTextMetadataId = 6073;
            }
        }

        private void LoadEscalateToTechnicianNotificationsPanel()
        {
            // The escalate-to group is checked against EventPolicyNotifyBackupTech, not a license
            // item named for escalation.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.EventPolicyNotifyBackupTech))
            {
                _escalateToTechnicianNotificationsPage = AddPage(EscalateToTechnicianPanelMetadataId,
EscalateToTechnicianPanelName,
_escalateToTechnicianNotificationsPanel);
                _escalateToTechnicianNotificationsPage.PageShowsInvalidIcon = false;
                // These match the assigned-technician assignments apart from the Modified checkbox
                // id and the tab text id, so change both methods together when editing the shared
                // ids.
                _escalateToTechnicianNotificationsPanel.CompletedTemplateButtonMetadataId = 6085;
                _escalateToTechnicianNotificationsPanel.CompletedCheckBoxMetadataId = 6005;
                _escalateToTechnicianNotificationsPanel.DueDateTemplateButtonMetadataId = 6084;
                _escalateToTechnicianNotificationsPanel.DueDateCheckBoxMetadataId = 6007;
                _escalateToTechnicianNotificationsPanel.BeforeDueDateTemplateButtonMetadataId = 6083;
                _escalateToTechnicianNotificationsPanel.BeforeDueDateCheckboxMetadataId = 6012;
                _escalateToTechnicianNotificationsPanel.ExpectedCompletionDateTemplateButtonMetadataId = 6082;
                _escalateToTechnicianNotificationsPanel.ExpectedCompletionDateCheckBoxMetadataId = 6014;
                _escalateToTechnicianNotificationsPanel.StatusChangedTemplateButtonMetadataId = 6080;
                _escalateToTechnicianNotificationsPanel.StatusChangedCheckBoxMetadataId = 6016;
                _escalateToTechnicianNotificationsPanel.ModifiedButtonMetadataId = 6079;
                _escalateToTechnicianNotificationsPanel.ModifiedCheckBoxMetadataId = 8499;
                _escalateToTechnicianNotificationsPanel.NewTemplateButtonMetadataId = 6078;
                _escalateToTechnicianNotificationsPanel.NewCheckBoxMetadataId = 6882;
                _escalateToTechnicianNotificationsPanel.BeforeExpectedCompletionDateTemplateButtonMetadataId =
                    6081;
                _escalateToTechnicianNotificationsPanel.BeforeExpectedCompletionDateCheckBoxMetadataId =
                    6022;
                _escalateToTechnicianNotificationsPanel.TabTextMetadataId = 6077;
            }
        }

        /// <summary>
        /// The caption comes from localizing panelDisplayNameMetadataId, and panelName is passed
        /// separately as the page name. For example, the requestor page gets the label for id 6001
        /// and the name "RequestorPanel". The page is returned so that the caller can set
        /// PageShowsInvalidIcon on it.
        /// </summary>
        private BrariVanTabPage AddPage(int panelDisplayNameMetadataId, string panelName, BrariVanPanel panel)
        {
            BrariVanTabPage page = new BrariVanTabPage(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(panelDisplayNameMetadataId),
             panelName, panel);
            _brariVanTabControl.AddPage(page, true);
            return page;
        }

        /// <summary>
        /// Wired to the button bar's AcceptButtonClick in InitializeComponent. The two handlers
        /// below are wired to CancelButtonClick and HelpButtonClick the same way.
        /// </summary>
        private void OnAccept(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// Tab control settings are saved before the dirty check, so they are written even if
        /// PromptToSave later cancels the close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _brariVanTabControl.SaveComponentSettings();
            if (IsDirty)
            {
                // PromptToSave receives the closing arguments and decides Cancel for a dirty
                // dialog.
                PromptToSave(e);
            }
            else
            {
                // Cancel is reset explicitly for a clean dialog, so an earlier handler cannot keep
                // the form open when nothing has changed.
                e.Cancel = false;
            }
            // The base handler runs last, so it sees the Cancel value chosen above.
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Each panel is disposed and its field nulled, so a second handle destruction skips panels
        /// that are already disposed. Panels for unlicensed groups were never added to a page, yet
        /// they are disposed here as well.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_requestorNotificationsPanel != null)
            {
                _requestorNotificationsPanel.Dispose();
                _requestorNotificationsPanel = null;
            }
            if (_technicianAssignedNotificationsPanel != null)
            {
                _technicianAssignedNotificationsPanel.Dispose();
                _technicianAssignedNotificationsPanel = null;
            }
            if (_escalateToTechnicianNotificationsPanel != null)
            {
                _escalateToTechnicianNotificationsPanel.Dispose();
                _escalateToTechnicianNotificationsPanel = null;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
