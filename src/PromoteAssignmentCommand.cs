/*
 * Promotes a single selected assignment into a new incident. ExecuteCore requires exactly one
 * selected work order and asks the user to confirm. It then finds the assignment's parent incident
 * and checks modify rights and open editors on both before anything changes. PromoteAssignment
 * locks the assignment and its parent, creates the incident, saves, and records the new and parent
 * ids in _updatedWorkOrderIds. That shared list decides whether the update notification is sent
 * and whether a work order is opened, so those two calls must come after the promotion.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>This command promotes an assignment into a new incident.</summary>
    ///<LastReviewedDate>05/03/2012</LastReviewedDate>
    ///<keywords>assignments,AOM</keywords>
    [CommandHandler(HelpDeskAddInCommandName.PromoteAssignment)]
    public sealed class PromoteAssignmentCommand : WorkOrderCommand
    {
        #region Constants

        /// <summary>
        /// Grid column read by IsAssignment; its value is cast straight to int, so the selected row
        /// must hold a non-null integer here.
        /// </summary>
        private const string WorkOrderTypeIdColumnName = "WorkOrderTypeId";

        /// <summary>
        /// Work order type value that marks a row as an assignment; any other type id makes
        /// IsAssignment false.
        /// </summary>
        private const int AssignmentWorkOrderTypeId = 1;

        /// <summary>
        /// Sentinel for a missing parent; GetParentIncidentIdOfAssignment throws if the id it reads
        /// still equals this value.
        /// </summary>
        private const int InvalidIncidentId = -1;

        /// <summary>
        /// Localized label ids for the two lock-conflict dialogs shown by PromoteAssignment; each
        /// message id has a matching title id.
        /// </summary>
        private const int AssignmentLockedByOtherUserMetadataId = 6033;
        private const int AssignmentLockedByOtherUserTitleMetadataId = 6032;
        private const int ParentIncidentLockedByOtherUserMetadataId = 6031;
        private const int ParentIncidentLockedByOtherUserTitleMetadataId = 6030;

        /// <summary>
        /// Label ids for the Yes/No confirmation, which is asked before anything is looked up or
        /// locked.
        /// </summary>
        private const int ConfirmPromoteAssignmentMessageId = 5170;
        private const int ConfirmPromoteAssignmentTitleId = 5171;

        /// <summary>
        /// Message used when the rights check drops the assignment or its parent from the checked
        /// ids.
        /// </summary>
        private const int InsufficientRightsToPromoteAssignmentDialogMessageMetadataId = 6034;

        /// <summary>
        /// Passed to HelpDeskCommon.AreSelectedWorkOrderEditorsClosed for an assignment or incident
        /// found deleted while its editor was open.
        /// </summary>
        private const int AssignmentIsDeletedDuringEditMetadataId = 1723;
        private const int IncidentIsDeletedDuringEditMetadataId = 1722;

        #endregion

        #region Properties

        ///<summary>
        /// Gets whether the selected work order is an assignment or not
        ///</summary>
        public bool IsAssignment
        {
            get
            {
                bool isAssignment = false;

                // True only when exactly one row is selected and its type id equals the assignment
                // type; with no grid or several selected rows it stays false.
                if( WorkOrderGrid != null && WorkOrderGrid.SelectedDataRowCount == 1 )
                {
                    BrariVanDataRow dataRow = WorkOrderGrid.SelectedDataRow;
                    int workOrderType = ( int )dataRow[WorkOrderTypeIdColumnName];
                    isAssignment = ( workOrderType == AssignmentWorkOrderTypeId );
                }

                return isAssignment;
            }
        }



        #endregion

        #region Private Fields

        /// <summary>
        /// Filled by PromoteAssignment with the new incident and its parent after a successful
        /// promotion, then read by NotifyAddInOfUpdatedWorkOrders and OpenPromotedIncident; it is
        /// cleared at the start of each promotion so ids from an earlier run are not reused.
        /// </summary>
        private IdCollection _updatedWorkOrderIds = new IdCollection();

        #endregion

        #region Public Methods

        public PromoteAssignmentCommand(ApplicationModule module)
            : base(module)
        {

        }

        #endregion

        #region Protected Methods

        ///<inheritdoc />
        protected override void AuthorizeCommand()
        {
            // Both checks apply: the user needs the modify-work-order operation and the tiered
            // work orders license item.
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
            ValidateLicense(LicenseItemName.TieredWorkOrders);
        }

        ///<inheritdoc />
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnablingPrerequisiteMet = false;
                // Enabled only for a single selected work order that the user may modify and that
                // the grid shows as the assignment type.
                if(  SelectedWorkOrdersCount == 1
                  && CanModifySelectedWorkOrder
                  && IsAssignment )
                {
                    isEnablingPrerequisiteMet = true;
                }

                return isEnablingPrerequisiteMet;
            }
        }

        ///<inheritdoc />
        public override object Clone()
        {
            PromoteAssignmentCommand clonedObject = new PromoteAssignmentCommand(Module);
            CloneProperties(clonedObject);
            return clonedObject;
        }

        ///<inheritdoc />
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.PromoteAssignment; }
        }

        ///<inheritdoc />
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            //Ensure only one assignment selected
            if( SelectedWorkOrderIds.Count != 1 )
            {
                // The command acts only on SelectedWorkOrderIds[0], so any other count is rejected
                // before the confirmation dialog appears.
                throw new InvalidOperationException( string.Format( "Invalid SelectedWorkOrderIds.Count of {0}, "
                           + "PromoteAssignmentCommand requires that only 1 assignment be selected.", SelectedWorkOrderIds.Count ) );
            }

            // Declining the confirmation skips every lookup and lock and cancels the execution.
            if( IsAssignmentPromotionConfirmedByUser() )
            {
                using( WaitCursor cursor = new WaitCursor() )
                {
                    //Ensure selected assignment belongs to an incident and the user has rights
                    int assignmentId    = SelectedWorkOrderIds[0];
                    // The parent is read before the rights check because
                    // IsUserAllowedToPromoteAssignment must check both work orders.
                    int parentIncidentId  = GetParentIncidentIdOfAssignment( assignmentId );
                    bool canBePromoted = IsUserAllowedToPromoteAssignment( assignmentId, parentIncidentId );

                    if( canBePromoted )
                    {
                        //Promote assignment to incident
                        DBSession session = DBSession.OpenNew( TDE.Credentials );
                        // The session is closed in finally even if the promotion throws;
                        // PromoteAssignment connects on it internally.
                        try
                        {
                            PromoteAssignment( session, assignmentId );
                        }
                        finally
                        {
                            session.Close();
                        }

                        // Notification and opening run after the session is closed; both do
                        // nothing when PromoteAssignment left _updatedWorkOrderIds empty, as after
                        // a lock conflict.
                        NotifyAddInOfUpdatedWorkOrders();

                        //Open newly created incident
                        OpenPromotedIncident( assignmentId );
                    }
                    else
                    {
                        // Either the rights check failed or an editor could not be closed, so the
                        // execution is cancelled.
                        args.Cancel = true;
                    }
                }
            }
            else
            {
                args.Cancel = true;
            }
        }

        private bool IsAssignmentPromotionConfirmedByUser()
        {
            // Any result other than Yes counts as not confirmed.
            DialogResult result = HelpDeskAddIn.ShowDialog( ConfirmPromoteAssignmentMessageId, 
                                                  ConfirmPromoteAssignmentTitleId, 
                                                  MessageBoxButtons.YesNo, 
                                                  MessageBoxIcon.Question );
            bool isConfirmed = ( result == DialogResult.Yes );
            return isConfirmed;
        }

        private int GetParentIncidentIdOfAssignment( int assignmentId )
        {
            int parentIncidentId = InvalidIncidentId;

            // A fresh session is opened and connected just for this lookup, and it is closed in
            // finally whether or not the lookup throws.
            DBSession session1 = DBSession.OpenNew( TDE.Credentials );
            try
            {
                AssignmentInfo assignmentInfo;

                using( DBSession session2 = session1.Connect() )
                {
                    assignmentInfo = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentInfo(session1, assignmentId);
                    // Taken from the service's assignment info; if it equals InvalidIncidentId,
                    // the check below throws.
                    parentIncidentId = assignmentInfo.ParentIncidentId;
                }
            }
            finally
            {
                if( session1 != null )
                {
                    session1.Close();
                }
            }

            //Should never happen
            if( parentIncidentId == InvalidIncidentId )
            {
                // An assignment without a parent cannot be promoted, so this is raised as an error
                // rather than treated as a cancel.
                throw new ArgumentException( string.Format( "Assignment[{0}] has no parent. Its parentIncidentId is {1}", assignmentId, InvalidIncidentId ) );
            }

            return parentIncidentId;
        }

        private bool IsUserAllowedToPromoteAssignment( int assignmentId, int parentIncidentId )
        {
            bool isUserAllowedToPromote = true;

            // Both ids go into one collection so a single call checks rights on the assignment and
            // on its parent.
            IdCollection selectedWorkOrderIds = new IdCollection();
            selectedWorkOrderIds.Add( assignmentId );
            selectedWorkOrderIds.Add( parentIncidentId );

            //Checks rights for selected work order(s) and closes their editors. Ensures rights on parent as well since our command
            //is only based on the selected assignment. Other users could have closed a parent incident that the current
            //user has the right to promote...
            EnsureUserIsAuthorizedToModifyOrDeleteSelectedWorkOrders( ref selectedWorkOrderIds,
                                                                      InsufficientRightsToPromoteAssignmentDialogMessageMetadataId,
                                                                      UiConstants.InsufficientRightsToModifyDialogCaptionMetadataId,
                                                                      //Next 2 params are not applicable so they are hardcoded
                                                                      checkModifyRights: true,
                                                                      checkDeleteRights: false );

            //User does not have sufficient rights to promote the assignment
            if( selectedWorkOrderIds.Count < 2 )
            {
                // The ref collection comes back with fewer than two ids when either work order
                // failed the rights check; for example, rights on the assignment alone leave one
                // id, and promotion is refused.
                isUserAllowedToPromote = false;
            }
            else
            {
                // Reached only with both ids present; this is false when an editor stays open or a
                // work order was deleted, and the two deletion messages are used for those cases.
                bool areNecessaryWorkOrdersEditlessAndAlive = HelpDeskCommon.AreSelectedWorkOrderEditorsClosed( selectedWorkOrderIds,
                                                                                                                AssignmentIsDeletedDuringEditMetadataId,
                                                                                                                IncidentIsDeletedDuringEditMetadataId );

                //If could not look at a particular work order, or if one if not alive anymore,
                //it is better not to edit the work order
                if( !areNecessaryWorkOrdersEditlessAndAlive )
                {
                    isUserAllowedToPromote = false;
                }
            }

            return isUserAllowedToPromote;
        }


        private void PromoteAssignment( DBSession dbSession, int assignmentId )
        {
            // Cleared first so that a blocked or failed promotion leaves the list empty and the
            // later notification and open are skipped.
            _updatedWorkOrderIds.Clear();

            using( DBSession session1 = dbSession.Connect() )
            {
                // Loaded with true, after which WasLocked tells whether the lock was obtained and
                // WasAlreadyLockedBySelf whether this user already held it.
                Assignment assignment = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignment( session1, assignmentId, true );
                // Captured before any change so the finally block releases only a lock this
                // command took itself.
                bool wasAssignmentAlreadyLocked = assignment.WasAlreadyLockedBySelf;

                //Try to lock assignment
                if( assignment.WasLocked )
                {
                    try
                    {
                        //Lock parent
                        Incident parentIncident = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIncident( session1, assignment.ParentIncidentId, true );
                        // The same lock rule applies to the parent: a lock the user already held
                        // is kept after the promotion.
                        bool wasParentAlreadyLocked = parentIncident.WasAlreadyLockedBySelf;

                        if( parentIncident.WasLocked )
                        {
                            try
                            {
                                //Do the actual promotion
                                Incident promotedIncident = CreateIncidentFromAssignment( session1, assignment );

                                // Added only after CreateIncidentFromAssignment returns, so an
                                // exception there leaves the list empty.
                                _updatedWorkOrderIds.Add( promotedIncident.Id ); //Indicate updated work orders
                                _updatedWorkOrderIds.Add( parentIncident.Id );
                            }
                            finally
                            {
                                //If was locked prior to code execution, leave it locked
                                if( !wasParentAlreadyLocked )
                                {
                                    // Runs even if the creation throws, so the parent is not left
                                    // locked by this command.
                                    HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder( session1, parentIncident );
                                }
                            }
                        }
                        else
                        {
                            //Could not lock parent
                            string lockedParentMessage = string.Format( HelpDeskAddIn.Localizer.GetLabelLocalized( ParentIncidentLockedByOtherUserMetadataId, "Cannot promote the selected assignment because its parent Work Order, {0}, is currently locked by {1}." ), parentIncident.Id, parentIncident.LockedBy );
                            string lockedParentTitle = HelpDeskAddIn.Localizer.GetLabelLocalized( ParentIncidentLockedByOtherUserTitleMetadataId, "Cannot Promote Assignment with Locked Parent" );

                            // When the parent is locked by someone else, the list stays empty, but
                            // the assignment lock is still released and SaveChanges still runs.
                            TDE.ShowDialog( lockedParentMessage, lockedParentTitle );
                        }
                    }
                    finally
                    {
                        //If was locked prior to code execution, leave it locked
                        if( !wasAssignmentAlreadyLocked )
                        {
                            // Released before SaveChanges below; a lock the user already held is
                            // left in place.
                            HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder( session1, assignment );
                        }
                    }

                    //Save changes
                    session1.SaveChanges();
                }
                else
                {
                    //Could not lock assignment
                    string lockedAssignmentMessage = string.Format( HelpDeskAddIn.Localizer.GetLabelLocalized( AssignmentLockedByOtherUserMetadataId, "Cannot promote selected assignment because it is currently locked by {0}" ), assignment.LockedBy );
                    // When the assignment is locked by another user, nothing is changed or saved,
                    // and the empty list stops the notification and the open.
                    string lockedAssignmentTitle = HelpDeskAddIn.Localizer.GetLabelLocalized( AssignmentLockedByOtherUserTitleMetadataId, "Cannot promote locked assignment" );

                    TDE.ShowDialog( lockedAssignmentMessage, lockedAssignmentTitle );
                }
            }
        }

        private Incident CreateIncidentFromAssignment( DBSession dbSession, Assignment assignment )
        {
            // The service builds the incident from the assignment, and its last-modified values
            // are then set in the same session, so the caller's SaveChanges persists both.
            Incident promotedIncident = HelpDeskAddIn.Instance.HelpDeskModule.Service.CreateIncidentFromAssignment( dbSession, assignment );
            HelpDeskCommon.SetWorkOrderLastModifiedValues( dbSession, promotedIncident );
            return promotedIncident;
        }

        /// <summary>
        /// Releases a lock only when the user did not hold it before loading, which is the same
        /// rule PromoteAssignment applies inline.
        /// </summary>
        private void UnlockWorkOrder( DBSession dbSession,  WorkOrder lockedWorkOrder )
        {
            //Unlock work order if the user had to lock it
            if( !lockedWorkOrder.WasAlreadyLockedBySelf )
            {
                HelpDeskAddIn.Instance.HelpDeskModule.Service.UnlockWorkOrder( dbSession, lockedWorkOrder );
            }
        }

        private void NotifyAddInOfUpdatedWorkOrders()
        {
            //Notify add-ins of updated work orders (assignment and parent)
            //These work orders may already be closed but a notification is still required
            if( _updatedWorkOrderIds.Count > 0 ){
                // Raised only when PromoteAssignment recorded ids, and sent once with the whole
                // list.
                HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrdersUpdated( this, _updatedWorkOrderIds );
            }
        }

        private void OpenPromotedIncident( int assignmentId )
        {
            // Nothing is opened when no promotion took place, for example after a lock conflict.
            if( _updatedWorkOrderIds.Count == 0 )
                return;

            using( WaitCursor cursor = new WaitCursor() )
            {
                //Open
                try
                {
                    // Opens the work order with the id passed in, which is the id of the selected
                    // assignment.
                    HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder( assignmentId );
                }
                catch( Exception e )
                {
                    // Any failure while opening is wrapped with the open-work-order error code
                    // rather than this command's PromoteAssignment code.
                    throw new ApplicationErrorException( e, HelpDeskModuleErrorCode.OpenWorkOrder );
                }
            }
        }

        #endregion
    }
}
