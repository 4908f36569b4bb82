/*
 * Defines a closed set of help desk error codes. The constructor is private, so the only instances
 * are the static readonly fields below, each built from a string of the form Module.HelpDesk.NNN
 * and tagged with a default message attribute. Command classes return one of them from their
 * ErrorCode override. HelpDeskAddInException and HelpDeskModuleException take one together with a
 * params object[] that they hand to BaseException, and messages with composite-format slots such
 * as {0} and {1} pair with those parameters. The numbers run 001 to 091 in declaration order, one
 * per field, so the next free code in this list is 092.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms.Forms;
	using BrariVan.Business.ChangeManagement;
	using BrariVan.Business.HelpDesk;
	using BrariVan.Business.Inventory;
	using BrariVan.Business.Reporting;
	using BrariVan.Core.BOM;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Licensing;
	using BrariVan.Core.Localization;
	using System.Linq;
    using BrariVan.Core.Search.Admin;
    using System.ComponentModel;
    using BrariVan.Core.Configuration;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.SystemLog;

	/// <summary>
	/// Sealed and derived from the framework ErrorCode, so each field can be returned wherever an
	/// ErrorCode is expected, as the command ErrorCode properties and the exception constructors
	/// do.
	/// </summary>
	public sealed class HelpDeskModuleErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
	{
		/// <summary>
		/// Private so that no other code can create a code with an arbitrary string; the value goes
		/// straight to the base ErrorCode, and each field below passes a different one.
		/// </summary>
		private HelpDeskModuleErrorCode(string code)
			: base(code)
		{
		}

		/// <summary>
		/// Codes 001 to 006 cover actions on a single work order and its search dialog; none of
		/// their messages has a slot, so no parameters are needed when they are raised.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new workOrder")]
		public static readonly HelpDeskModuleErrorCode NewWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.001");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening workOrder")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.002");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error saving workOrder")]
		public static readonly HelpDeskModuleErrorCode SaveWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.003");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error printing workOrder")]
		public static readonly HelpDeskModuleErrorCode PrintWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.004");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting workOrder(s)")]
		public static readonly HelpDeskModuleErrorCode DeleteWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.005");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Could not open search workOrder dialog")]
		public static readonly HelpDeskModuleErrorCode OpenSearchWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.006");
		/// <summary>
		/// Code 007 sits among the work order codes, while the other priority codes are 026, 053
		/// and 054 further down, so numbering does not group codes by entity.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating priority")]
		public static readonly HelpDeskModuleErrorCode NewPriority = new HelpDeskModuleErrorCode("Module.HelpDesk.007");
		/// <summary>
		/// One {0} slot, which the message text fills with the attachment being created, so one
		/// parameter should accompany this code; the same holds for 009 and 010 below.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while creating attachment: {0}. ")]
		public static readonly HelpDeskModuleErrorCode CreateAttachment = new HelpDeskModuleErrorCode("Module.HelpDesk.008");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while deleting attachment: {0}.")]
		public static readonly HelpDeskModuleErrorCode DeleteAttachment = new HelpDeskModuleErrorCode("Module.HelpDesk.009");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while getting content of attachment: {0}.")]
		public static readonly HelpDeskModuleErrorCode GetAttachmentContent = new HelpDeskModuleErrorCode("Module.HelpDesk.010");
		/// <summary>
		/// Two slots: {0} is the original name and {1} the new name, so the parameters must be
		/// passed in that order or the message will read backwards.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while persisting an attachment with original name {0}, to new name: {1}.")]
		public static readonly HelpDeskModuleErrorCode PersistAttachment = new HelpDeskModuleErrorCode("Module.HelpDesk.011");
		/// <summary>
		/// Same two-slot pattern as 011: old name first, new name second.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while renaming an attachment from {0}, to {1}.")]
		public static readonly HelpDeskModuleErrorCode RenameAttachment = new HelpDeskModuleErrorCode("Module.HelpDesk.012");
		/// <summary>
		/// 013 is the copy action, and 014 and 015 cover closing the copy and delete dialogs, so a
		/// failure while a dialog closes gets its own code rather than the action's.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error copying the workOrder.")]
		public static readonly HelpDeskModuleErrorCode CopyWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.013");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while closing the copy workOrder dialog.")]
		public static readonly HelpDeskModuleErrorCode CloseCopyWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.014");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while closing the delete workOrder dialog.")]
		public static readonly HelpDeskModuleErrorCode CloseDeleteWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.015");
		/// <summary>
		/// 016 links a work order to a parent incident; 076 further down concerns promoting an
		/// assignment.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while assigning a work order to a parent incident.")]
		public static readonly HelpDeskModuleErrorCode AssignToIncident = new HelpDeskModuleErrorCode("Module.HelpDesk.016");
		/// <summary>
		/// 017 and 018 both concern sending mail, one to the requestor and one to a technician;
		/// neither message has a slot.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while sending email to workOrder requestor")]
		public static readonly HelpDeskModuleErrorCode EmailRequestor = new HelpDeskModuleErrorCode("Module.HelpDesk.017");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while attempting to e-mail technician")]
		public static readonly HelpDeskModuleErrorCode EmailTechnician = new HelpDeskModuleErrorCode("Module.HelpDesk.018");
		/// <summary>
		/// 019 reuses the exact text of 001, and 021, 022 and 023 likewise reuse the text of 002 or
		/// 001, so a user sees the same message for a work order and for its type or status; only
		/// the code string tells them apart.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new workOrder")]
		public static readonly HelpDeskModuleErrorCode NewWorkOrderType = new HelpDeskModuleErrorCode("Module.HelpDesk.019");
		/// <summary>
		/// 020 covers searching for work orders, as distinct from 006, which is opening the search
		/// dialog.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error searching for workOrders.")]
		public static readonly HelpDeskModuleErrorCode SearchWorkOrders = new HelpDeskModuleErrorCode("Module.HelpDesk.020");
		/// <summary>
		/// OpenWorkOrderTypeCommand returns this from its ErrorCode property.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening workOrder")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrderType = new HelpDeskModuleErrorCode("Module.HelpDesk.021");
		/// <summary>
		/// 022 is what NewWorkOrderStatusCommand reports and 023 what OpenWorkOrderStatusCommand
		/// reports, through their ErrorCode properties.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new workOrder")]
		public static readonly HelpDeskModuleErrorCode NewWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.022");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening workOrder")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.023");
		/// <summary>
		/// 024 concerns turning a data row back into a work order; 063 below is the knowledge base
		/// equivalent for a selected answer.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error getting workOrder from data row")]
		public static readonly HelpDeskModuleErrorCode GetWorkOrderFromDataRow = new HelpDeskModuleErrorCode("Module.HelpDesk.024");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error assigning technician to work order.")]
		public static readonly HelpDeskModuleErrorCode AssignTechnician = new HelpDeskModuleErrorCode("Module.HelpDesk.025");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening priority")]
		public static readonly HelpDeskModuleErrorCode OpenPriority = new HelpDeskModuleErrorCode("Module.HelpDesk.026");
		/// <summary>
		/// 027 and 028 follow the action-plus-close pattern of 013 to 015, as do 029 and 030 for
		/// templates, with 031 for picking the template inside that dialog.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error changing work order status.")]
		public static readonly HelpDeskModuleErrorCode ChangeWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.027");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing the change work order status dialog.")]
		public static readonly HelpDeskModuleErrorCode CloseChangeWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.028");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error applying template to work order.")]
		public static readonly HelpDeskModuleErrorCode ApplyTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.029");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing the apply template dialog.")]
		public static readonly HelpDeskModuleErrorCode CloseApplyTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.030");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error selecting the template to apply from the Apply Template dialog.")]
		public static readonly HelpDeskModuleErrorCode SelectTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.031");
		/// <summary>
		/// 032 to 034 are the codes that NewIssueDescriptionCategoryCommand,
		/// NewResolutionCategoryCommand and NewTechnicianNotesCategoryCommand return, in that
		/// order; unlike most fields here, their names end in Error.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new Issue Description Activity Code")]
		public static readonly HelpDeskModuleErrorCode NewIssueDescriptionCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.032");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new Resolution Category.")]
		public static readonly HelpDeskModuleErrorCode NewResolutionCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.033");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new Technician Note Category.")]
		public static readonly HelpDeskModuleErrorCode NewTechnicianNoteCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.034");
		/// <summary>
		/// 035 is the general note category open code, with 046 to 048 below for each of the three
		/// category kinds.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening a work order note category.")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrderNoteCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.035");
		/// <summary>
		/// A validation message rather than a failed action: it carries no slot and states the rule
		/// that a note needs a category, text or both.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("A note must at least have a category or text. A note cannot be empty.")]
		public static readonly HelpDeskModuleErrorCode EmpyNoteError = new HelpDeskModuleErrorCode("Module.HelpDesk.036");
		/// <summary>
		/// 037 covers inserting a solution on a work order; 057 covers inserting a knowledge base
		/// article.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error inserting solution on workorder.")]
		public static readonly HelpDeskModuleErrorCode InsertSolution = new HelpDeskModuleErrorCode("Module.HelpDesk.037");
		/// <summary>
		/// 038 and 039 are the SLA pair; later pairs such as 042/044 and 043/045 split create and
		/// open by two numbers instead of one.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating new SLA.")]
		public static readonly HelpDeskModuleErrorCode NewServiceLevelAgreement = new HelpDeskModuleErrorCode("Module.HelpDesk.038");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening SLA.")]
		public static readonly HelpDeskModuleErrorCode OpenServiceLevelAgreement = new HelpDeskModuleErrorCode("Module.HelpDesk.039");
		/// <summary>
		/// 040 to 041 and 051 to 054 are the save and close codes for work order types, statuses
		/// and priorities.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error saving work order type.")]
		public static readonly HelpDeskModuleErrorCode SaveWorkOrderType = new HelpDeskModuleErrorCode("Module.HelpDesk.040");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing work order type.")]
		public static readonly HelpDeskModuleErrorCode CloseWorkOrderType = new HelpDeskModuleErrorCode("Module.HelpDesk.041");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating lifecycle policy.")]
		public static readonly HelpDeskModuleErrorCode NewLifecyclePolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.042");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating skill routing policy.")]
		public static readonly HelpDeskModuleErrorCode NewSkillRoutingPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.043");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening lifecycle policy.")]
		public static readonly HelpDeskModuleErrorCode OpenLifecyclePolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.044");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening skill routing policy.")]
		public static readonly HelpDeskModuleErrorCode OpenSkillRoutingPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.045");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening resolution work order note category.")]
		public static readonly HelpDeskModuleErrorCode OpenResolutionWorkOrderNoteCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.046");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening technician work order note category.")]
		public static readonly HelpDeskModuleErrorCode OpenTechnicianWorkOrderNoteCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.047");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening issue description category.")]
		public static readonly HelpDeskModuleErrorCode OpenIssueDescriptionCategoryError = new HelpDeskModuleErrorCode("Module.HelpDesk.048");
		/// <summary>
		/// 049 and 050 cover work order templates; applying a template is under 029 to 031.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening a work order template.")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrderTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.049");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting a work order template")]
		public static readonly HelpDeskModuleErrorCode DeleteWorkOrderTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.050");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error Saving new Work Order Status")]
		public static readonly HelpDeskModuleErrorCode SaveWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.051");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing Work Order Status")]
		public static readonly HelpDeskModuleErrorCode CloseWorkOrderStatus = new HelpDeskModuleErrorCode("Module.HelpDesk.052");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error saving a Priority")]
		public static readonly HelpDeskModuleErrorCode SavePriority = new HelpDeskModuleErrorCode("Module.HelpDesk.053");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing a Priority")]
		public static readonly HelpDeskModuleErrorCode ClosePriority = new HelpDeskModuleErrorCode("Module.HelpDesk.054");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error closing a Priority")]
		public static readonly HelpDeskModuleErrorCode GetCurrentEntity = new HelpDeskModuleErrorCode("Module.HelpDesk.055");
		/// <summary>
		/// 056 covers the work order preview; 064 is the separate preview code for knowledge base
		/// articles.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error showing preview.")]
		public static readonly HelpDeskModuleErrorCode ShowWorkOrderPreview = new HelpDeskModuleErrorCode("Module.HelpDesk.056");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error inserting knowledge base article.")]
		public static readonly HelpDeskModuleErrorCode InsertKnowledgeBaseArticle = new HelpDeskModuleErrorCode("Module.HelpDesk.057");
		/// <summary>
		/// 058 to 060 are the delete counterparts of the three note category kinds created under
		/// 032 to 034.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting IssueDescriptionWorkOrderNoteCategory")]
		public static readonly HelpDeskModuleErrorCode DeleteIssueDescriptionWorkOrderNoteCategory = new HelpDeskModuleErrorCode("Module.HelpDesk.058");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting ResolutionWorkOrderNoteCategory")]
		public static readonly HelpDeskModuleErrorCode DeleteResolutionWorkOrderNoteCategory = new HelpDeskModuleErrorCode("Module.HelpDesk.059");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting TechnicianWorkOrderNoteCategory")]
		public static readonly HelpDeskModuleErrorCode DeleteTechnicianWorkOrderNoteCategory = new HelpDeskModuleErrorCode("Module.HelpDesk.060");
		/// <summary>
		/// 061 covers reports for one or more work orders; 062 to 064 cover the knowledge base
		/// search, the link taken from a selected answer, and its preview.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening report for work order(s).")]
		public static readonly HelpDeskModuleErrorCode OpenWorkOrderReport = new HelpDeskModuleErrorCode("Module.HelpDesk.061");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error searching knowledge base")]
		public static readonly HelpDeskModuleErrorCode KnowledgeBaseSearchError = new HelpDeskModuleErrorCode("Module.HelpDesk.062");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error getting the knowledge base Url from the selected answer")]
		public static readonly HelpDeskModuleErrorCode GetKnowledgeBaseURLFromDataRowError = new HelpDeskModuleErrorCode("Module.HelpDesk.063");
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error previewing the knowledge base article.")]
		public static readonly HelpDeskModuleErrorCode ShowKnowledgeBasePreviewError = new HelpDeskModuleErrorCode("Module.HelpDesk.064");
		/// <summary>
		/// 065 is the close code for the main work order dialog, alongside the copy and delete
		/// dialog close codes at 014 and 015.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while closing the workOrder dialog.")]
		public static readonly HelpDeskModuleErrorCode CloseWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.065");
		/// <summary>
		/// From 066 onward the codes mostly concern mail monitoring: Lotus configuration, purging
		/// email request log messages, monitor addresses and email request policies, with new, open
		/// and delete codes for both addresses and policies.
		/// </summary>
		[BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error configuring mail monitor for Lotus.")]
		public static readonly HelpDeskModuleErrorCode ConfigureMailMonitorForLotus = new HelpDeskModuleErrorCode("Module.HelpDesk.066");
        /// <summary>
        /// 067 carries no slot, so it is raised without parameters.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while purging email request system log messages.")]
        public static readonly HelpDeskModuleErrorCode PurgeEmailRequestSystemLogMessages = new HelpDeskModuleErrorCode("Module.HelpDesk.067");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while creating an email monitor address.")]
        public static readonly HelpDeskModuleErrorCode NewEmailMonitorAddress = new HelpDeskModuleErrorCode("Module.HelpDesk.068");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while opening an email monitor address.")]
        public static readonly HelpDeskModuleErrorCode OpenEmailMonitorAddress = new HelpDeskModuleErrorCode("Module.HelpDesk.069");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while deleting an email monitor address.")]
        public static readonly HelpDeskModuleErrorCode DeleteEmailMonitorAddress = new HelpDeskModuleErrorCode("Module.HelpDesk.070");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while creating an email request policy.")]
        public static readonly HelpDeskModuleErrorCode NewEmailRequestPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.071");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while opening an email request policy.")]
        public static readonly HelpDeskModuleErrorCode OpenEmailRequestPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.072");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while deleting an email request policy.")]
        public static readonly HelpDeskModuleErrorCode DeleteEmailRequestPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.073");
        /// <summary>
        /// 074 is the template picker for email request policies, distinct from 031, the picker in
        /// the work order Apply Template dialog.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while selecting a template for an email request policy.")]
        public static readonly HelpDeskModuleErrorCode SelectTemplateForEmailRequestPolicy = new HelpDeskModuleErrorCode("Module.HelpDesk.074");
        /// <summary>
        /// 075 concerns incident templates, next to 049 and 050 for work order templates.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while opening an incident template.")]
        public static readonly HelpDeskModuleErrorCode OpenIncidentTemplate = new HelpDeskModuleErrorCode("Module.HelpDesk.075");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while promoting the assignment.")]
        public static readonly HelpDeskModuleErrorCode PromoteAssignment = new HelpDeskModuleErrorCode("Module.HelpDesk.076");
        /// <summary>
        /// 077 covers finding a work order and 078 the rights check on opening one.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error finding work order.")]
        public static readonly HelpDeskModuleErrorCode FindWorkOrder = new HelpDeskModuleErrorCode("Module.HelpDesk.077");
        /// <summary>
        /// One {0} slot naming the work order the user lacked rights to open, so the caller should
        /// pass a value identifying that work order as the single parameter.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("You do not have sufficient rights to open work order {0}.")]
        public static readonly HelpDeskModuleErrorCode InsufficientRights = new HelpDeskModuleErrorCode("Module.HelpDesk.078");
        /// <summary>
        /// 079 is the text message counterpart of 018, with no slot.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while attempting to Text Message technician")]
        public static readonly HelpDeskModuleErrorCode TextMessageTechnician = new HelpDeskModuleErrorCode("Module.HelpDesk.079");
        /// <summary>
        /// 080 to 089 are mail connection problems; 080, 081, 085, 087 and 089 have no slot, while
        /// 082, 083, 084, 086 and 088 each take one parameter.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Failed to check email. Please ensure user has rights to the mailbox.")]
        public static readonly HelpDeskModuleErrorCode EmailAccessError = new HelpDeskModuleErrorCode("Module.HelpDesk.080");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Could not find the MAPIPT.exe file in your installation.")]
        public static readonly HelpDeskModuleErrorCode MapiAccessInstallationError = new HelpDeskModuleErrorCode("Module.HelpDesk.081");
        /// <summary>
        /// The {0} slot in 082 and 083 identifies the MAPI profile the message refers to.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating MAPI profile: {0}.")]
        public static readonly HelpDeskModuleErrorCode CreateMAPIProfile = new HelpDeskModuleErrorCode("Module.HelpDesk.082");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error deleting MAPI profile: {0}.")]
        public static readonly HelpDeskModuleErrorCode DeleteMAPIProfile = new HelpDeskModuleErrorCode("Module.HelpDesk.083");
        /// <summary>
        /// In 084 and 086 the slot receives the text of the underlying error, so the caller passes
        /// the error detail rather than a name.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("The following error occurred while connecting to the server: {0}.")]
        public static readonly HelpDeskModuleErrorCode ExchangeServerConnectionError = new HelpDeskModuleErrorCode("Module.HelpDesk.084");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while launching the Mapipt.exe process.")]
        public static readonly HelpDeskModuleErrorCode MapiStartupProcessError = new HelpDeskModuleErrorCode("Module.HelpDesk.085");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("The following error occurred while checking email: {0}.")]
        public static readonly HelpDeskModuleErrorCode CheckEmailError = new HelpDeskModuleErrorCode("Module.HelpDesk.086");
        /// <summary>
        /// No slot; the message itself tells the user that local administrator rights are needed to
        /// set up the monitor against Exchange Server.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("The currently logged in user is not an Administrator. The user you are logged in as must be an Administrator of this machine in order to successfully set up E-Mail Monitor to use Exchange Server.")]
        public static readonly HelpDeskModuleErrorCode UserNotLocalAdministrator = new HelpDeskModuleErrorCode("Module.HelpDesk.087");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred while launching the TIUserPermissionsTool.exe process: {0}.")]
        public static readonly HelpDeskModuleErrorCode UserPermissionsToolError = new HelpDeskModuleErrorCode("Module.HelpDesk.088");
        /// <summary>
        /// 089 covers testing the Lotus Notes setup, next to 066 for configuring it.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("An error occurred testing the Lotus Notes configuration.")]
        public static readonly HelpDeskModuleErrorCode ErrorTestingLotusNotes = new HelpDeskModuleErrorCode("Module.HelpDesk.089");
        /// <summary>
        /// 090 and 091 are the last codes, for creating and opening a work order schedule.
        /// </summary>
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error creating Work Order Schedule.")]
        public static readonly HelpDeskModuleErrorCode NewWorkOrderSchedule = new HelpDeskModuleErrorCode("Module.HelpDesk.090");
        [BrariVan.Framework.ErrorHandling.DefaultErrorMessage("Error opening Work Order Schedule.")]
        public static readonly HelpDeskModuleErrorCode OpenWorkOrderSchedule = new HelpDeskModuleErrorCode("Module.HelpDesk.091");
    }
}
