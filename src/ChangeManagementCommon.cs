/*
 * Static helpers shared by the change-management screens, with no state beyond constants.
 * GetUpToDateDecision reloads a Decision by its Id through a short-lived database session and
 * returns it detached. Each template method fills an OpenNotificationTemplateCommandEventArgs with
 * a caption metadata id, a description metadata id, the shared help context id, a template name
 * and a recipient type, then runs a new OpenNotificationTemplateCommand against the calling form.
 * The two exception methods resolve a message id and a title id through
 * HelpDeskCommon.GetMetaString and pass both strings to TDE.ShowDialog.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;

using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A class containing common Change Management Code.
    /// </summary>
    public class ChangeManagementCommon
    {
        #region Metadata Id constants

        #region Stale Id Constants

        /// <summary>
        /// Internal rather than private so other classes in this assembly can use the same ids.
        /// This id is resolved through HelpDeskCommon.GetMetaString to give the title of the
        /// stale-object dialog.
        /// </summary>
        internal const int StaleObjectTitleId = 6136;
        /// <summary>
        /// Resolved through HelpDeskCommon.GetMetaString to give the body text of the stale-object
        /// dialog.
        /// </summary>
        internal const int StaleObjectMessageId = 6137;

        #endregion

        #region Invalid State Transition Constants

        /// <summary>
        /// Internal like the stale ids. Resolved to the title of the dialog shown for an invalid
        /// workflow state transition.
        /// </summary>
        internal const int InvalidStateTransitionTitleId = 6138;
        /// <summary>
        /// Resolved to the body text of the invalid-state-transition dialog.
        /// </summary>
        internal const int InvalidStateTransitionMessageId = 6139;

        #endregion

        #region New Request For Change Template Constants
        /// <summary>
        /// Each template region holds a pair of ids: the description id goes to
        /// DescriptionMetadataId and the title id goes to DialogCaptionMetadataId in the matching
        /// Show method.
        /// </summary>
        private const int NewRequestForChangeTemplatePanelDescriptionMetadataId = 6153;
        private const int NewRequestForChangeTemplateDialogTitleMetadataId = 5933;
        #endregion

        #region Information Provided Template Constants
        private const int InformationProvidedTemplatePanelDescriptionMetadataId = 6154;
        private const int InformationProvidedTemplateDialogTitleMetadataId = 5932;
        #endregion

        #region Cancelled Request For Change Template Constants
        private const int CancelledRequestForChangeTemplatePanelDescriptionMetadataId = 6155;
        private const int CancelledRequestForChangeTemplateDialogTitleMetadataId = 5931;
        #endregion

        #region Overdue Request For Change Template Constants
        private const int OverdueRequestForChangeTemplatePanelDescriptionMetadataId = 6156;
        private const int OverdueRequestForChangeTemplateDialogTitleMetadataId = 5930;
        #endregion

        #region Information Request Template Constants
        private const int InformationRequestTemplatePanelDescriptionMetadataId = 6159;
        private const int InformationRequestTemplateDialogTitleMetadataId = 5926;
        #endregion

        #region Final Decision Template Constants
        /// <summary>
        /// Final decision has two pairs, one for users and one for technicians;
        /// ShowFinalDecisionTemplateDialog picks a pair from its recipientType argument.
        /// </summary>
        private const int FinalDecisionForUserTemplatePanelDescriptionMetadataId = 6157;
        private const int FinalDecisionForTechnicianTemplatePanelDescriptionMetadataId = 6158;
        private const int FinalDecisionForUserTemplateDialogTitleMetadataId = 5929;
        private const int FinalDecisionForTechnicianTemplateDialogTitleMetadataId = 5925;
        #endregion

        #region Manual Notification Template Constants
        private const int ManualNotificationTemplateDialogTitleMetadataId = 5928;
        private const int ManualNotificationTemplatePanelDescriptionMetadataId = 6160;
        #endregion

        /// <summary>
        /// Every template dialog in this class uses this same help context id, whatever the
        /// template.
        /// </summary>
        private const int CMNotificationTemplatesHelpContextId = 8070;

        #endregion

        #region UpToDateDecision methods

        /// <summary>
        /// Given an out-of-date <see cref="Decision"/> business object, returns the most current version of the object from the database.
        /// </summary>
        /// <param name="decision">An out-of-date <see cref="Decision"/> object</param>
        /// <returns>A current <see cref="Decision"/> object</returns>
        public static Decision GetUpToDateDecision( Decision decision )
        {
            // A null decision skips the database entirely and is returned as null, so callers need
            // not check before calling.
            if( decision != null )
            {
                // A fresh session is opened for each call with the current TDE credentials, so the
                // result never depends on a session the caller already holds.
                DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
                try
                {
                    // Connect's result replaces dbSession, so the finally block checks the
                    // connected session. If Connect throws, the assignment never happens and the
                    // finally block checks the session that was opened.
                    using( dbSession = dbSession.Connect() )
                    {
                        // The decision is fetched again by its Id alone, so any unsaved changes on
                        // the passed-in object are not carried into the returned one.
                        decision = HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetDecision(dbSession, decision.Id);
                        // Detaching lets the returned object be used after this session is
                        // disposed and closed.
                        dbSession.Detach( decision );
                    }
                }
                finally
                {
                    // Runs whether the lookup completed or threw, so a session left open by a
                    // failure is still closed. The IsOpen check avoids closing it twice.
                    if( dbSession.IsOpen )
                    {
                        dbSession.Close();
                    }
                }
            }

            // Returns either the null input or the freshly loaded, detached decision. The caller's
            // original object is not updated; callers must use the returned instance.
            return decision;
        }

        #endregion

        #region Template methods

        /// <summary>
        /// Shows the New Request For Change template dialog.
        /// </summary>
        public static void ShowNewRequestForChangeTemplateDialog( BrariVanForm brariVanForm )
        {
            // A new args object and a new command are created on each call; nothing is cached
            // between dialog openings.
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = NewRequestForChangeTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = NewRequestForChangeTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            // The template name string selects which notification template the dialog edits, so it
            // must match the stored template's name exactly.
            openNotificationTemplateCommandEventArgs.TemplateName = "ActiveDecision";
            // This template is addressed to users.
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.User;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Information Provided template dialog.
        /// </summary>
        public static void ShowInformationProvidedTemplateDialog( BrariVanForm brariVanForm )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = InformationProvidedTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = InformationProvidedTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            // The information response is also addressed to users.
            openNotificationTemplateCommandEventArgs.TemplateName = "InformationResponse";
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.User;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Cancelled Request For Change template dialog.
        /// </summary>
        public static void ShowCancelledRequestForChangeTemplateDialog( BrariVanForm brariVanForm )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = CancelledRequestForChangeTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = CancelledRequestForChangeTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            openNotificationTemplateCommandEventArgs.TemplateName = "CancelledRequestForChange";
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.User;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Overdue Request For Change template dialog.
        /// </summary>
        public static void ShowOverdueRequestForChangeTemplateDialog( BrariVanForm brariVanForm )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = OverdueRequestForChangeTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = OverdueRequestForChangeTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            openNotificationTemplateCommandEventArgs.TemplateName = "OverdueRequestForChange";
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.User;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Final Decision template dialog.
        /// </summary>
        public static void ShowFinalDecisionTemplateDialog( BrariVanForm brariVanForm, RecipientType recipientType )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            // Only RecipientType.User selects the user caption and description. Any other value
            // falls to the technician pair below.
            if( recipientType == RecipientType.User )
            {
                openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId =
                    FinalDecisionForUserTemplateDialogTitleMetadataId;
                openNotificationTemplateCommandEventArgs.DescriptionMetadataId =
                    FinalDecisionForUserTemplatePanelDescriptionMetadataId;
            }
            else
            {
                openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId =
                    FinalDecisionForTechnicianTemplateDialogTitleMetadataId;
                openNotificationTemplateCommandEventArgs.DescriptionMetadataId =
                    FinalDecisionForTechnicianTemplatePanelDescriptionMetadataId;
            }
            // The recipient type passed in is copied to the args unchanged, so it always agrees
            // with the chosen caption pair.
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            openNotificationTemplateCommandEventArgs.TemplateName = "FinalDecision";
            openNotificationTemplateCommandEventArgs.RecipientType = recipientType;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Information Request template dialog.
        /// </summary>
        public static void ShowInformationRequestTemplateDialog( BrariVanForm brariVanForm )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = InformationRequestTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = InformationRequestTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            openNotificationTemplateCommandEventArgs.TemplateName = "InformationRequest";
            // The only template here addressed to technicians rather than users.
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.Technician;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        /// <summary>
        /// Shows the Manual RFC Request template dialog.
        /// </summary>
        public static void ShowManualNotificationsTemplateDialog( BrariVanForm brariVanForm )
        {
            OpenNotificationTemplateCommandEventArgs openNotificationTemplateCommandEventArgs = new OpenNotificationTemplateCommandEventArgs();
            openNotificationTemplateCommandEventArgs.DialogCaptionMetadataId = ManualNotificationTemplateDialogTitleMetadataId;
            openNotificationTemplateCommandEventArgs.DescriptionMetadataId = ManualNotificationTemplatePanelDescriptionMetadataId;
            openNotificationTemplateCommandEventArgs.HelpContextId = CMNotificationTemplatesHelpContextId;
            openNotificationTemplateCommandEventArgs.TemplateName = "ManualRequestForChange";
            // The manual notification is addressed to users.
            openNotificationTemplateCommandEventArgs.RecipientType = RecipientType.User;

            OpenNotificationTemplateCommand openNotificationTemplateCommand =
                new OpenNotificationTemplateCommand();
            openNotificationTemplateCommand.Execute( brariVanForm, openNotificationTemplateCommandEventArgs );
        }

        #endregion

        #region Exception methods

        /// <summary>
        /// Calls TDE.ShowDialog passing the needed string values.
        /// </summary>
        public static void ShowStaleObjectExceptionMessage()
        {
            // ShowDialog takes the message first and the title second, hence the order of the two
            // lookups.
            TDE.ShowDialog( HelpDeskCommon.GetMetaString( StaleObjectMessageId ), HelpDeskCommon.GetMetaString( StaleObjectTitleId ) );
        }

        /// <summary>
        /// Calls TDE.ShowDialog passing the needed string values.
        /// </summary>
        public static void ShowInvalidWorkflowStateTransitionExceptionMessage()
        {
            // Same message-then-title order as the stale-object dialog, using the
            // invalid-transition ids.
            TDE.ShowDialog( HelpDeskCommon.GetMetaString( InvalidStateTransitionMessageId ), HelpDeskCommon.GetMetaString( InvalidStateTransitionTitleId ) );
        }

        #endregion
    }
}
