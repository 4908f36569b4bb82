/*
 * Defines the fixed set of error codes for Change Management commands. Each public static field
 * holds one instance built from a code string of the form Module.ChangeManagement.NNN, and the
 * DefaultErrorMessage attribute on that field carries the text paired with the code. The thirteen
 * fields match, by name, the thirteen commands that ChangeManagementModule.LoadCommands adds. The
 * protected constructor limits new codes to this class or classes derived from it.
 */
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains <see cref="ErrorCode"/> objects to be used by the <c>ChangeManagementModule</c>
    /// component of the HelpDesk Addin.
    /// </summary>
    public class ChangeManagementModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// The numeric suffixes run from 001 to 013 in declaration order, with no gaps or repeats,
        /// so a new code would take 014. A new code also needs its own DefaultErrorMessage
        /// attribute, placed directly above its field, because the attribute applies to the field
        /// that follows it.
        /// </summary>
        [DefaultErrorMessage("Error creating new Change Management Policy")]
        public static readonly ChangeManagementModuleErrorCode NewChangeManagementPolicyError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.001");

        [DefaultErrorMessage("Error opening change management policy.")]
        public static readonly ChangeManagementModuleErrorCode OpenChangeManagementPolicyError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.002");

        [DefaultErrorMessage("Error creating new Request For Change.")]
        public static readonly ChangeManagementModuleErrorCode NewRequestForChangeError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.003");

        /// <summary>
        /// Here 004 is the single-reviewer email and 005 the all-reviewers email, which is the
        /// reverse of the order in which LoadCommands adds those two commands.
        /// </summary>
        [DefaultErrorMessage("Error emailing decision reviewer.")]
        public static readonly ChangeManagementModuleErrorCode EmailDecisionReviewerError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.004");

        [DefaultErrorMessage("Error emailing all active decision reviewers.")]
        public static readonly ChangeManagementModuleErrorCode EmailAllActiveDecisionReviewersError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.005");

        [DefaultErrorMessage("Error getting RFC from data row.")]
        public static readonly ChangeManagementModuleErrorCode GetRequestForChangeFromDataRowError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.006");

        [DefaultErrorMessage("Error opening related WorkOrder.")]
        public static readonly ChangeManagementModuleErrorCode OpenRelatedWorkOrderError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.007");

        [DefaultErrorMessage("Error opening Request for Change.")]
        public static readonly ChangeManagementModuleErrorCode OpenRequestForChangeError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.008");

        [DefaultErrorMessage("Error printing Request for Change.")]
        public static readonly ChangeManagementModuleErrorCode PrintRequestForChangeError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.009");

        [DefaultErrorMessage("Error reassigning decision reviewer.")]
        public static readonly ChangeManagementModuleErrorCode ReassignDecisionReviewerError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.010");

        [DefaultErrorMessage("Error Responding To Information Request.")]
        public static readonly ChangeManagementModuleErrorCode RespondToInformationRequestError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.011");

        [DefaultErrorMessage("Error Search RequestForChanges.")]
        public static readonly ChangeManagementModuleErrorCode SearchRequestForChangesError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.012");

        [DefaultErrorMessage("Error ShowRequestForChangePreview.")]
        public static readonly ChangeManagementModuleErrorCode ShowRequestForChangePreviewError = new ChangeManagementModuleErrorCode("Module.ChangeManagement.013");

        /// <summary>
        /// The constructor is protected rather than public, so instances arise only from the static
        /// fields here or from a subclass. The code string is handed unchanged to the ErrorCode
        /// base.
        /// </summary>
        protected ChangeManagementModuleErrorCode(string code)
            : base(code)
        {
        }

    }
}
