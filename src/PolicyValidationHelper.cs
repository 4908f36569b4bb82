using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Static helpers that run policy checks on a fresh session and turn a criteria clash into a
    /// localized message and dialog.
    /// </summary>
    public static class PolicyValidationHelper
    {

        /// <summary>
        /// Metadata string ids passed to HelpDeskCommon.GetMetaString; changing them changes which
        /// localized text is shown.
        /// </summary>
        public const int DuplicatePolicyNameMetadataId = 6110;
        public const int PolicyMatchingErrorMessageFormatId = 6111;
        public const int PolicyMatchingErrorCaptionId = 6109;

        /// <summary>
        /// Check if the supplied policy's criteria matches any other policy.
        /// </summary>
        /// <param name="policy">The policy to check</param>
        /// <param name="errorMessage">The user-displayable error message to display should this method return false.</param>
        /// <param name="formSession">A session object initialized by the user's form.</param>
        /// <returns>True if no other policy matches the criteria for this one</returns>
        public static bool IsPolicyCriteriaValid(WorkOrderPolicy policy, ref string errorMessage, DBSession formSession) {
            bool isValid = false;
            // Cleared first so a valid result never carries a message from an earlier call.
            errorMessage = null;

            // A new session is opened from the form's session and disposed here, so the check
            // never leaves the form's session in a changed state.
            using (DBSession session = formSession.Connect()) {
                BrariVan.Core.BOM.Rules.RulesPolicy existingPolicy;
                if (HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyCriteria(session,policy,out existingPolicy)) {
                    // The format string must take the clashing policy's name as its only argument;
                    // existingPolicy is read only when a duplicate was reported.
                    errorMessage = String.Format(HelpDeskCommon.GetMetaString(PolicyMatchingErrorMessageFormatId), existingPolicy.Name);

                    isValid = false;
                } else {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Check if the supplied policy has the same name as any other policy.
        /// </summary>
        /// <param name="policy">The policy to check</param>
        /// <returns>True if another policy has the same name as supplied</returns>
        public static bool IsDuplicatePolicyName(WorkOrderPolicy policy, DBSession formSession) {
            bool isDuplicateName = false;

            using (DBSession session = formSession.Connect()) {
                isDuplicateName = HelpDeskAddIn.Instance.HelpDeskModule.Service.IsDuplicatePolicyName(session,policy);
            }
            return isDuplicateName;
        }

        public static void ShowInvalidMatchingCriteriaErrorMessage(string errorMessage) {
            TDE.ShowDialog(errorMessage, HelpDeskCommon.GetMetaString(PolicyMatchingErrorCaptionId), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

    }
}
