/*
 * Applies a chosen issue template to the current work order in two database steps on the detail
 * window's session. The first step checks that the current user holds the work order's lock and
 * looks up the acting technician. If the template has assignment templates, it can also ask the
 * user to confirm a change management policy match, and any refusal ends the command there. The
 * second step applies the template and, for an Incident, processes each pending assignment and
 * raises change events. Template and DetailWindow must both be set before execution.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Implements a BrariVan! command that creates an issue based on a selected issue template.
    /// </summary>
    [CommandHandler("ApplyTemplate")]
    public sealed class ApplyTemplateCommand : WorkOrderCommand
    {
        #region Constants
        
        /// <summary>
        /// Metadata ids turned into text by HelpDeskCommon.GetMetaString for the policy-match
        /// confirmation: 6140 is the caption and 6141 the message.
        /// </summary>
        private const int IncidentAssignmentsMatchedCaptionId = 6140;
        private const int IncidentAssignmentsMatchedMessageId = 6141;

        #endregion

        #region Constructors

        /// <summary>
       /// Initializes a new instance of the ApplyTemplateCommand class.
       /// </summary>
       /// <param name="module">The ApplicationModule that the command belongs to.</param>
        public ApplyTemplateCommand(ApplicationModule module) : base (module) { }

        #endregion
        #region Properties

        /// <summary>
        /// Required input: ExecuteCore throws when this is still null, before any session is
        /// opened.
        /// </summary>
        private IncidentTemplate _template;
        public IncidentTemplate Template
        {
            get { return _template; }
            set { _template = value; }
        }

        /// <summary>
        /// Target of the template; only when it is an Incident do pending assignments get processed
        /// and change events get raised, since the 'as' cast otherwise leaves incident null.
        /// </summary>
        private WorkOrder _workOrder;
        public WorkOrder WorkOrder
        {
            get { return _workOrder; }
            set { _workOrder = value; }
        }

        /// <summary>
        /// Source of the DBSession that both connection blocks in ExecuteCore use; it is set only
        /// through the write-only DetailWindow property, so that must be assigned before execution.
        /// </summary>
        private WorkOrderDetailWindow _detailWindow;

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.ApplyTemplate; }
        }

        #endregion

        #region Methods

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // For example, one selected work order that can be modified gives true, while zero
                // or two selected work orders give false.
                bool result = false;

                // Do not allow Apply Template when there are no work orders in the database matching the current filter.
                if (SelectedWorkOrdersCount == 1 && CanModifySelectedWorkOrder == true)
                {
                    result = true;
                }

                return result;
            }
        }

        #endregion

        public WorkOrderDetailWindow DetailWindow
        {
            set { _detailWindow = value; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ModifyWorkOrder);
            //This command is set as authorized in ValidateExecutionAuthorization
            //  but it is checking whether templates can be applied. 
            if (IsAuthorized)
            {
                // The license is checked only if the operation check left the command authorized.
                ValidateLicense(LicenseItemName.Templates);
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (Template == null)
            {
                throw new NullReferenceException("Template is required");
            }

            Incident incident = WorkOrder as Incident;
            TechnicianInfo technician;

            DBSession dbSession = _detailWindow.DBSession;
            // First unit of work, used only for validation; every return inside it ends the
            // command before the template is applied.
            using (dbSession = dbSession.Connect())
            {
                // A false result means this user does not hold the lock, so the user is told who
                // has it and nothing is changed.
                if (HelpDeskCommon.IsWorkOrderLocked(this.WorkOrder) == false)
                {
                    HelpDeskCommon.NotifyUserOfWorkOrderLockedByOtherUsers(this.WorkOrder);
                    return;
                }

                int clientIdentifier = TDE.Session.ClientIdentifier;
                // Read here but used in the second block as the technician passed to
                // ApplyIncidentTemplate.
                technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, clientIdentifier);


                //Does the template have an assignment that matches a policy?
                int assignmentTemplateCount = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentTemplateCount(dbSession, Template.Id);
                // With no assignment templates there is nothing to match, so the policy lookup and
                // the dialog are skipped.
                if (assignmentTemplateCount > 0)
                {
                    // Filled by reference in HasAssignmentsMatchingPolicies; if
                    // ChangeManagementModule is null, the && short-circuits, no lookup runs and no
                    // dialog is shown.
                    ChangeManagementPoliciesByWorkOrder incidentMatchingPolicies = new ChangeManagementPoliciesByWorkOrder();

                    //Is BrariVan! licensed for ChangeManagement and is there a match?
                    bool matchFoundAndShouldConfirm = (HelpDeskAddIn.Instance.ChangeManagementModule != null) && HelpDeskAddIn.Instance.ChangeManagementModule.Service.HasAssignmentsMatchingPolicies(dbSession, Template, ref incidentMatchingPolicies);

                    //Show message warning of match, and only continue if OK
                    if (matchFoundAndShouldConfirm)
                    {
                        DialogResult result = TDE.ShowDialog(HelpDeskCommon.GetMetaString(IncidentAssignmentsMatchedMessageId), HelpDeskCommon.GetMetaString(IncidentAssignmentsMatchedCaptionId));
                        if (result != DialogResult.OK)
                        {   // Do not continue with the operation.
                            return;
                        }
                    }
                }
            }

            dbSession = _detailWindow.DBSession;
            // A second Connect call opens the unit of work that changes data, after the first
            // using block has ended.
            using (dbSession = dbSession.Connect())
            {
                BrariVan.Business.HelpDesk.HelpDesk service = HelpDeskAddIn.Instance.HelpDeskModule.Service;
                service.ApplyIncidentTemplate(dbSession, incident, Template, technician, false);

                if (incident != null)
                {
                    foreach (Assignment child in incident.PendingAssignments)
                    {
                        service.HandlePolicyMatchingCriteriaChanged(dbSession, child);

                        // Billing is recalculated only when the assigned technician has a rate; a
                        // null rate skips CalculateBilling for that child, but policy handling
                        // still runs.
                        double? chargeRate = service.GetTechnicianRate(dbSession, child.AssignedTechnician);
                        if (chargeRate != null)
                        {
                            service.CalculateBilling(dbSession, child);
                        }
                    }

                    // Raised with a null sender and only after every pending assignment has been
                    // handled, so listeners see the finished incident.
                    HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderChanged(null, new WorkOrderChangeEventArgs(incident, EditableObjectChangeType.Modify));
                    HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderTemplateApplied(null, new WorkOrderChangeEventArgs(incident, EditableObjectChangeType.Modify));
                    HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderAttachmentsChanged(null, new WorkOrderChangeEventArgs(incident, EditableObjectChangeType.Modify));
                }
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this command.
        /// </summary>
        /// <returns>A copy of this command.</returns>
        public override object Clone()
        {
            ApplyTemplateCommand clone = new ApplyTemplateCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion
    }   // End Class ApplyTemplateCommand
}
