/*
 * Holds the string names of the help desk configuration panels, covering email monitoring, email
 * request policy, notes, notification templates, scheduling, spell checking, printing and base
 * data. Each value matches its identifier except one, so the literal is the name other code
 * receives.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class HelpDeskConfigurationPanelNames
  {
    #region Constants (35) 
    /// <summary>
    /// "Email" here and "EMail" in the EMailMonitor... names below are different strings under
    /// ordinal comparison, which string.Equals uses by default, so the two spellings cannot be
    /// swapped for each other.
    /// </summary>
    public const string EmailMonitorAddressPanel = "EmailMonitorAddressPanel";
    public const string EmailMonitorMailTypeSelectionPanel = "EmailMonitorMailTypeSelectionPanel";
    public const string EmailMonitorMapiMailConfigurationPanel = "EmailMonitorMapiMailConfigurationPanel";
    public const string EmailRequestPolicyConfigurationPanel = "EmailRequestPolicyConfigurationPanel";
    public const string EMailMonitorConfigurationPanel = "EMailMonitorConfigurationPanel";
    public const string EMailMonitorRulesConfigurationPanel = "EMailMonitorRulesConfigurationPanel";
    public const string EMailMonitorSettingsConfigurationPanel = "EMailMonitorSettingsConfigurationPanel";
    public const string EMailMonitorStatusConfigurationPanel = "EMailMonitorStatusConfigurationPanel";
    public const string HelpDeskAutoLogPanel = "HelpDeskAutoLogPanel";
    public const string HelpDeskBaseDataPanel = "HelpDeskBaseDataPanel";
    public const string HelpDeskLandingConfigurationPanel = "HelpDeskLandingConfigurationPanel";
    public const string HelpDeskNotesConfigurationPanel = "HelpDeskNotesConfigurationPanel";
    /// <summary>
    /// The three note category panels (issue description, resolution, technician) match the three
    /// note category kinds in HelpDeskAddInCommandName. Only the resolution panel breaks the
    /// "...Panel" value pattern.
    /// </summary>
    public const string IssueDescriptionWorkOrderNoteCategoryPanel = "IssueDescriptionWorkOrderNoteCategoryPanel";
    /// <summary>
    /// "LifeCycle" has a capital C here, while HelpDeskAddInCommandName spells its policy names
    /// "Lifecycle"; the two sets of strings are separate.
    /// </summary>
    public const string LifeCycleBaseDataPanel = "LifeCycleBaseDataPanel";
    public const string PriorityBaseDataPanel = "PriorityBaseDataPanel";
    /// <summary>
    /// The value ends in "View" instead of the "Panel" used by the identifier and every other
    /// value, so matching code must use "ResolutionWorkOrderNoteCategoryView".
    /// </summary>
    public const string ResolutionWorkOrderNoteCategoryPanel = "ResolutionWorkOrderNoteCategoryView";
    public const string RulesBodyConfigurationPanel = "RulesBodyConfigurationPanel";
    public const string RulesSendersConfigurationPanel = "RulesSendersConfigurationPanel";
    public const string RulesSubjectsConfigurationPanel = "RulesSubjectsConfigurationPanel";
    /// <summary>
    /// ScheduledWorkOrdersPanel, WorkOrderEventSchedulingPanel,
    /// WorkOrderScheduleMonitorAutomatedSchedulePanel and WorkOrderSchedulesPanel are four distinct
    /// names with similar wording, and each must be used exactly as written.
    /// </summary>
    public const string ScheduledWorkOrdersPanel = "ScheduledWorkOrdersPanel";
    public const string SkillRoutingBaseDataPanel = "SkillRoutingBaseDataPanel";
    public const string SLAPanel = "SLAPanel";
    public const string SLaMSpellCheckingConfigurationPanel = "SLaMSpellCheckingConfigurationPanel";
    public const string TechnicianNotificationTemplatesPanel = "TechnicianNotificationTemplatesPanel";
    public const string TechnicianWorkOrderNoteCategoryPanel = "TechnicianWorkOrderNoteCategoryPanel";
    public const string UserNotificationTemplatesPanel = "UserNotificationTemplatesPanel";
    public const string WorkOrderEventsPanel = "WorkOrderEventsPanel";
    public const string WorkOrderEventSchedulingPanel = "WorkOrderEventSchedulingPanel";
    public const string WorkOrderNotificationTemplatesPanel = "WorkOrderNotificationTemplatesPanel";
    public const string WorkOrderPrintOutputConfigurationPanel = "WorkOrderPrintOutputConfigurationPanel";
    public const string WorkOrderScheduleMonitorAutomatedSchedulePanel = "WorkOrderScheduleMonitorAutomatedSchedulePanel";
    public const string WorkOrderSchedulesPanel = "WorkOrderSchedulesPanel";
    public const string WorkOrderStatusBaseDataPanel = "WorkOrderStatusBaseDataPanel";
    public const string WorkOrderTemplateBaseDataPanel = "WorkOrderTemplateBaseDataPanel";
    public const string WorkOrderTypesPanel = "WorkOrderTypesPanel";
    #endregion Constants 
  }
}
