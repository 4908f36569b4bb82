/*
 * Collects the help desk add-in's command names as string constants. Comment headings group them
 * into work order, solution, template, reporting, email request, scheduling, note category and
 * base data commands. Most values copy their identifiers, but a few do not, so the literal value,
 * not the identifier, is the name other code receives.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class HelpDeskAddInCommandName
  {
    #region Constants (66) 
    // HelpDesk Commands
    public const string NewWorkOrder = "NewWorkOrder";
    public const string NewAssignment = "NewAssignment";
    public const string OpenWorkOrder = "OpenWorkOrder";
    /// <summary>
    /// GoToWorkOrder and OpenWorkOrder are separate names with separate values, and
    /// HelpDeskMenuBarKeys gives them separate paths and shortcuts (Ctrl+G and Ctrl+O).
    /// </summary>
    public const string GoToWorkOrder = "GoToWorkOrder";
    public const string OpenWorkOrderType = "OpenWorkOrderType";
    public const string SaveWorkOrder = "SaveWorkOrder";
    public const string DeleteWorkOrder = "DeleteWorkOrder";
    public const string PrintWorkOrder = "PrintWorkOrder";
    public const string CopyWorkOrder = "CopyWorkOrder";
    public const string EmailRequestor = "EmailRequestor";
    /// <summary>
    /// The value is "NotifyTechnician", not the identifier. It matches the segment in the
    /// Edit.NotifyTechnician menu path, under which HelpDeskMenuBarKeys nests separate Email and
    /// SMS items.
    /// </summary>
    public const string EmailTechnician = "NotifyTechnician";
    /// <summary>
    /// The value "SMSTechnician" also differs from its identifier, so a text search for
    /// "TextMessageTechnician" will not find the runtime name.
    /// </summary>
    public const string TextMessageTechnician = "SMSTechnician";
    public const string AssignToIncident = "AssignToIncident";
    public const string NewWorkOrderType = "NewWorkOrderType";
    public const string NewWorkOrderStatus = "NewWorkOrderStatus";
    public const string OpenWorkOrderStatus = "OpenWorkOrderStatus";
    public const string ApplyTemplate = "ApplyTemplate";
    public const string SelectTemplate = "SelectTemplate";
    public const string SelectTemplateForEmailRequestPolicy = "SelectTemplateForEmailRequestPolicy";
    public const string AssignTechnician = "AssignTechnician";
    public const string ChangeWorkOrderStatus = "ChangeWorkOrderStatus";
    public const string NewPriority = "NewPriority";
    public const string OpenPriority = "OpenPriority";
    /// <summary>
    /// Follows the same Get...FromDataRow pattern as GetRequestForChangeFromDataRowCommand and
    /// SolutionsModuleCommandName.GetSolutionFromDataRow, each with its own distinct value.
    /// </summary>
    public const string GetWorkOrderFromDataRow = "GetWorkOrderFromDataRow";
    public const string SearchWorkOrders = "SearchWorkOrders";
    public const string SearchIncidents = "SearchIncidents";
    public const string ShowWorkOrderPreview = "ShowWorkOrderPreview";

    // Solution Commands
    public const string InsertSolution = "InsertSolution";
    public const string InsertKnowledgeBaseArticle = "InsertKnowledgeBaseArticle";
    /// <summary>
    /// The identifier reads "KnowledgeBased", while the value reads "KnowledgeBase"; only the value
    /// is seen at run time.
    /// </summary>
    public const string GetKnowledgeBasedURLFromDataRow = "GetKnowledgeBaseURLFromDataRow";
    public const string SearchKnowledgeBase = "SearchKnowledgeBase";
    public const string ShowKnowledgeBasePreview = "ShowKnowledgeBasePreview";

    // Work Order Template Commands
    public const string NewWorkOrderTemplate = "NewWorkOrderTemplate";
    /// <summary>
    /// The value is the generic "GetCurrentEntity", with no mention of templates, even though it
    /// sits under the template heading.
    /// </summary>
    public const string GetCurrentEntity = "GetCurrentEntity";
    /// <summary>
    /// These three delete names differ only in the note category: issue description, resolution or
    /// technician. Each category also has a New and an Open name further down.
    /// </summary>
    public const string DeleteIssueDescriptionWorkOrderNoteCategory = "DeleteIssueDescriptionWorkOrderNoteCategory";
    public const string DeleteResolutionWorkOrderNoteCategory = "DeleteResolutionWorkOrderNoteCategory";
    public const string DeleteTechnicianWorkOrderNoteCategory = "DeleteTechnicianWorkOrderNoteCategory";

    // Reporting Commands
    public const string OpenWorkOrderReport = "OpenWorkOrderReport";

    // Post HelpDesk Actions
    public const string AddAttachment = "AddAttachment";
    public const string OpenIncidentTemplate = "OpenIncidentTemplate";

    // Email Request Commands
    public const string TakeControl = "TakeControl";
    /// <summary>
    /// PromoteAssignment also has a menu entry, Edit.PromoteAssignment with Ctrl+Alt+P, in
    /// HelpDeskMenuBarKeys.
    /// </summary>
    public const string PromoteAssignment = "PromoteAssignment";

    // Email Request Base Data
    public const string PurgeEmailRequestSystemLogMessages = "PurgeEmailRequestSystemLogMessages";

    // Email Request Configuration Panel
    public const string NewEmailMonitorAddress = "NewEmailMonitorAddress";
    public const string OpenEmailMonitorAddress = "OpenEmailMonitorAddress";
    public const string DeleteEmailMonitorAddress = "DeleteEmailMonitorAddress";
    public const string NewEmailRequestPolicy = "NewEmailRequestPolicy";
    public const string OpenEmailRequestPolicy = "OpenEmailRequestPolicy";
    public const string DeleteEmailRequestPolicy = "DeleteEmailRequestPolicy";

    // HelpDeskWorkOrderSchedulingCommands
    public const string NewWorkOrderSchedule = "NewWorkOrderSchedule";
    public const string OpenWorkOrderSchedule = "OpenWorkOrderSchedule";
    public const string PrintWorkOrderTypes = "PrintWorkOrderTypes";

    // HelpDeskWorkOrderNoteCategoryCommands
    public const string NewWorkOrderNoteCategory = "NewWorkOrderNoteCategory";
    public const string NewIssueDescriptionCategory = "NewIssueDescriptionCategory";
    public const string NewResolutionCategory = "NewResolutionCategory";
    public const string NewTechnicianNotesCategory = "NewTechnicianNotesCategory";
    public const string OpenWorkOrderNoteCategory = "OpenWorkOrderNoteCategory";
    /// <summary>
    /// The value "OpenResolutionCategoryCommand" differs from the identifier. Like the two values
    /// after it, it ends in "Command", whereas the New...Category values above do not.
    /// </summary>
    public const string OpenResolutionWorkOrderNoteCategory = "OpenResolutionCategoryCommand";
    public const string OpenTechnicianWorkOrderNoteCategoryCommand = "OpenTechnicianWorkOrderNoteCategoryCommand";
    public const string OpenIssueDescriptionCategoryCommand = "OpenIssueDescriptionCategoryCommand";

    // HelpDeskBaseDataPanel
    public const string NewServiceLevelAgreement = "NewServiceLevelAgreement";
    /// <summary>
    /// Service level agreements, lifecycle policies and skill routing policies each come as a New
    /// and Open pair whose values match their identifiers.
    /// </summary>
    public const string OpenServiceLevelAgreement = "OpenServiceLevelAgreement";
    public const string NewLifecyclePolicy = "NewLifecyclePolicy";
    public const string OpenLifecyclePolicy = "OpenLifecyclePolicy";
    public const string NewSkillRoutingPolicy = "NewSkillRoutingPolicy";
    public const string OpenSkillRoutingPolicy = "OpenSkillRoutingPolicy";
    #endregion Constants 
  }
}
