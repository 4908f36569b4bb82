namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using BrariVan.Business.Administration;
    using BrariVan.Business.ChangeManagement;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.BOM.Notification;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Security;
    using BrariVan.Utility.Common;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Framework.ErrorHandling;

    /// <summary>
    /// Represents a command that operates on Change Management IdCollections.
    /// </summary>
    [CommandHandler("RequestForChangeCommand", "Request for Change Command")]
    public abstract class RequestForChangeCommand : ApplicationCommand
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of RequestForChangeCommand
        /// </summary>
        /// <param name="module">The Change Management Module for this command</param>
        public RequestForChangeCommand(ApplicationModule module)
            : base(module)
        {
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Gets an IdCollection (List) of RequestForChanges to be targeted by this command.
        /// </summary>
        protected virtual IdCollection SelectedRequestForChangeIds
        {
            // This is recomputed on every read from the current grid selection, so callers that
            // index it twice may see different selections.
            get { return GetSelectedRequestForChangeIds(); }
        }

        /// <summary>
        /// Gets the number of RequestForChanges targeted by this command.
        /// </summary>
        protected int SelectedRequestForChangesCount
        {
            get
            {
                int count = 0;
                // An editor window shows exactly one request for change, so the count is fixed at
                // 1 whatever any grid reports.
                if (this.ApplicationWindow is IEditor)
                {
                    count = 1;
                }
                else if (RequestForChangeGrid != null)
                {
                    count = RequestForChangeGrid.SelectedDataRowCount;
                }

                return count;
            }
        }

        /// <summary>
        /// Gets the RequestForChange grid
        /// </summary>
        protected BrariVanGrid RequestForChangeGrid
        {
            get
            {
                // Data supplied with the command takes priority over the explorer's own grid; when
                // it is not a grid the result is null.
                if (Data != null)
                {
                    return Data as BrariVanGrid;
                }
                else if (this.ApplicationWindow is IExplorer)
                {
                    // Any IExplorer hosting this command is assumed to be a
                    // ChangeManagementExplorer; another explorer type would fail this cast.
                    ChangeManagementBrowsePanel browsePanel = (ChangeManagementBrowsePanel)((ChangeManagementExplorer)this.ApplicationWindow).BrowseControl;

                    if (browsePanel != null)
                    {
                        return browsePanel.RFCGrid;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the selected RequestForChange objects associated with this command
        /// </summary>
        protected List<RequestForChange> SelectedRequestForChanges
        {
            get
            {
                // A null list means no arguments were supplied; an empty list means arguments were
                // present but none of them was a RequestForChange.
                if (this.ArgumentList != null && this.ArgumentList.Count > 0)
                {
                    List<RequestForChange> rfcs = new List<RequestForChange>();
                    foreach (object arg in this.ArgumentList)
                    {
                        if (arg != null && arg is RequestForChange)
                        {
                            rfcs.Add((RequestForChange)arg);
                        }
                    }

                    return rfcs;
                }

                return null;
            }
        }
        #endregion

        #region Command Implementation

        /// <summary>
        /// Returns a list of rfcIds for RequestForChanges in the command's grid that are selected
        /// </summary>
        private IdCollection GetSelectedRequestForChangeIds()
        {
            return GetSelectedRequestForChangeIds(RequestForChangeGrid);
        }

        private IdCollection GetSelectedRequestForChangeIds(BrariVanGrid requestForChangeGrid)
        {
            IdCollection ids = new IdCollection();
            // With no grid the result is an empty collection rather than null, so callers can
            // always take its count.
            if (requestForChangeGrid == null)
                return ids;

            foreach (BrariVanDataRow selectedRow in requestForChangeGrid.SelectedDataRows)
            {
                // Each selected row must contain an integer ChangeRequestId column, or this cast
                // throws.
                int id = (int)selectedRow["ChangeRequestId"];
                ids.Add(id);
            }

            return ids;
        }

        /// <summary>
        /// Gets the current RequestForChange for this command
        /// </summary>
        /// <returns>The current request for change being viewed/edited
        /// If this command is not being executed on the RFC Detail or RFC Browse Panel, then null is returned</returns>
        protected RequestForChange GetCurrentRequestForChange()
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The connected session replaces the opened one, and the finally block closes
                // whichever instance the variable holds at that point.
                using (dbSession = dbSession.Connect())
                {
                    return GetCurrentRequestForChange(dbSession);
                }
            }
            finally
            {
                dbSession.Close();
            }
        }
        /// <summary>
        /// Gets the current RequestForChange for this command using an existing dbSession
        /// </summary>
        /// <param name="dbSession">The database session</param>
        /// <returns>The current request for change being viewed/edited
        /// If this command is not being executed on the RFC Detail or RFC Browse Panel, then null is returned</returns>
        protected RequestForChange GetCurrentRequestForChange(DBSession dbSession)
        {
            RequestForChange rfc;

            if (this.ApplicationWindow is IExplorer)
            {
                ChangeManagementBrowsePanel browsePanel = (ChangeManagementBrowsePanel)((ChangeManagementExplorer)this.ApplicationWindow).BrowseControl;
                // An explorer window reloads the selected request from the database, while an
                // editor returns its in-memory copy, which may contain unsaved changes.
                int id = browsePanel.SelectedRFCId;
                rfc = HelpDeskAddIn.Instance.ChangeManagementModule.Service.GetRequestForChange(dbSession, id);
            }
            else if (this.ApplicationWindow is IEditor)
            {
                rfc = ((RFCDetailDialog)this.ApplicationWindow).RequestForChange;
            }
            else
            {
                // Callers must only invoke this from the change management explorer or the detail
                // dialog.
                throw new InvalidOperationException("RequestForChange command was called from an invalid window. It must be called from the RequestForChangeBrowsePanel or RequestForChangeDetailWindow");
            }

            return rfc;
        }

        /// <summary>
        /// Validates that the SMTP exists and launches a MessageObjectDialog.
        /// </summary>
        /// <param name="rfc">The request for change that should be included in the message</param>
        /// <param name="decision">The decision that is being reviewed</param>
        protected void BuildAndSendMessage(RequestForChange rfc, Decision decision)
        {
            //Check if SMTP host name is set
            if (ValueUtility.IsEmptyOrNullString(BrariVan.Business.Administration.Administration.ConfigurationManager.SmtpConfiguration.HostName))
            {
                // Neither mail path is attempted until an SMTP host is configured.
                HelpDeskCommon.PromptToConfigureSMTP();
                return;
            }

            // Is ECM enabled?
            if (BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.EcmConfiguration.IsEnabled == false)
            {
                // With ECM disabled the message is sent by the server instead, and no note is
                // stored on the work order.
                BuildAndSendMessageViaEmailClient(rfc, decision);
                return;
            }

            EmailMessageWorkOrderNote emailMessage = new EmailMessageWorkOrderNote(TDE.Session.ClientLoginName,
                MessageNoteState.New)
            {
                IsTextMessage = false,
                RecipientType = RecipientType.ActiveDecisionReviewers
            };

            // An open work order window supplies the work order and its read-only state, which
            // avoids a database round trip.
            if (TDE.ActiveWindow is WorkOrderDetailWindow)
            {
                //WorkOrder Entity Is Opened
                // Create a new email message.
                WorkOrderDetailWindow window = (WorkOrderDetailWindow)TDE.ActiveWindow;
                WorkOrder currentWorkOrder = window.WorkOrder; 
                bool readOnly = window.ReadOnly;

                using (EmailMessageDialog dialog = new EmailMessageDialog(emailMessage, currentWorkOrder, rfc, decision))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // A read-only work order can't keep a draft, so the message is marked sent
                        // straight away; an editable one leaves saving to the window.
                        if (readOnly)
                        {
                            //WorkOrder is readonly, send email and save the message
                            emailMessage.MessageNoteState = MessageNoteState.Sent;
                            emailMessage.MessageSentDate = DateTime.Now;
                        }

                        // Notify Work Order subscribers note is being added.
                        WorkOrderMessageNoteAddEventArgs args = new WorkOrderMessageNoteAddEventArgs(emailMessage, currentWorkOrder, EditableObjectChangeType.Update);
                        HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderMessageNoteAdded(null, args);
                    }
                }
            }
            else
            {
                // A Work Order Entity is not opened
                int workOrderId = (rfc != null) ? rfc.WorkOrderId : decision.RequestForChange.WorkOrderId;

                //Get the Work Order from the database
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        WorkOrder currentWorkOrder = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrder(dbSession, workOrderId, false);
                        WorkOrderPermissionCollection workOrderPermissions = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderPermissions(dbSession, new IdCollection(new int[] { workOrderId }));
                        //Need to check if we can save changes to this Work Order (just the email at this point)
                        bool readOnly = (!workOrderPermissions[0].CanBeModified);

                        // Create a new email message.
                        using (EmailMessageDialog dialog = new EmailMessageDialog(emailMessage, currentWorkOrder, rfc, decision))
                        {
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                //Need to save the message
                                emailMessage.MessageNoteState = MessageNoteState.Sent;
                                // Without an open window the note is always marked sent and saved
                                // immediately, since there is no editor to save it later.
                                emailMessage.MessageSentDate = DateTime.Now;

                                // Add the message to the Work Order.
                                currentWorkOrder.EmailMessageNotes.Add(emailMessage);

                                //WorkOrder is being saved
                                HelpDeskCommon.SaveWorkOrderMessageNotes(dbSession, currentWorkOrder, readOnly);
                            }
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// Sends a manual email to the reviewers.
        /// </summary>
        /// <param name="rfc">The request for change that should be included in the message</param>
        /// <param name="decision">The decision that is being reviewed</param>
        protected void BuildAndSendMessageViaEmailClient(RequestForChange rfc, Decision decision)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    // A null decision means every reviewer of the request is emailed; otherwise
                    // only the reviewer of that decision is.
                    if (decision == null)
                    {
                        HelpDeskAddIn.Instance.ChangeManagementModule.Service.SendReviewersManualEmail(dbSession, rfc.Id);
                    }
                    else
                    {
                        HelpDeskAddIn.Instance.ChangeManagementModule.Service.SendReviewerManualEmail(dbSession, decision.Id);
                    }
                }
            }
            catch (RequestForChangeNotFoundException ex)
            {
                Log.Error(ex);
                // A request or decision deleted in the meantime is reported to the user rather
                // than failing the command; other exceptions propagate.
                TDE.ShowErrorDialog(ex, ex.ErrorCode);
            }
            catch (DecisionNotFoundException ex)
            {
                Log.Error(ex);
                TDE.ShowErrorDialog(ex, ex.ErrorCode);
            }
            finally
            {
                dbSession.Close();
            }
        }
        #endregion
    }
}
