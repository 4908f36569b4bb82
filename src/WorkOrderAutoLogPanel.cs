/*
 * Shows the auto log of one work order inside a BrariVan panel. BindPanelToData hides some fields,
 * loads the entries through a short-lived database session, tells the AutoLogControl how to
 * present each kind of entry, and then subscribes to the parent detail window's Saved event. After
 * a save, the log reloads at once if the panel is visible. Otherwise a flag defers the reload
 * until OnVisibleChanged. Hyperlink clicks in the log are routed by entry full name, either to
 * opening a work order or to the notification review dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Panel that shows the auto log of a work order.
    /// </summary>
    public class WorkOrderAutoLogPanel : BrariVanPanel
    {
        #region Constants
        /// <summary>
        /// These entry names serve both as presentation configuration keys and as case labels in
        /// autoLogControl_HyperLinkClicked, so renaming one changes both its presentation and its
        /// click routing.
        /// </summary>
        private const string NotificationEntry = "NotificationReference.NotificationMessageId";
        private const string AttachmentEntry = "TASKS.AttachmentOwnerId";
        private const string ParentItemEntry = "TASKS.PARENTWOID";
        private const string ChildItemEntry = "TASKS.AssignmentId";
        private const string PromoteAssignmentEntry = "TASKS.WorkOrderTypeId";
        /// <summary>
        /// Metadata ids passed with the label configurations for promoted work orders and for
        /// assignments.
        /// </summary>
        private const int PromoteAssignmentMetadataId = 6035;
        private const int PromoteParentMetadataId = 6036;
        #endregion

        // Private attributes
        private int _workOrderId;
        /// <summary>
        /// Set when a save happens while the panel is hidden, and cleared once OnVisibleChanged has
        /// rebound the log.
        /// </summary>
        private bool _needToUpdateAutoLog;

        // Designer attributes
        private IContainer components;
        private AutoLogControl autoLogControl;

        #region Construction
        /// <summary>
        /// The Constructor for the WorkOrderAutoLogPanel.
        /// </summary>
        public WorkOrderAutoLogPanel(BrariVanForm parentBrariVanForm, int workOrderId)
            : base(parentBrariVanForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Save the work order id
            _workOrderId = workOrderId;
        }
        #endregion

        #region Overrides of BrariVanPanel
        /// <summary>
        /// Bind the panel to its data
        /// </summary>
        protected override void BindPanelToData()
        {
            // Disposing the WaitCursor at the end of the using block restores the cursor, even if
            // binding throws.
            using (new WaitCursor())
            {
                // Set hidden fields.
                SetHiddenFields();

                // Bind auto log
                BindAutoLog();
                // Bind methods for events
                BindEvents();
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Bind events
        /// </summary>
        private void BindEvents()
        {
            // Save method to rebind the auto log after saving
            if (ParentBrariVanForm is Framework.WinForms.BrariVanDetailWindow)
                ((BrariVanDetailWindow) ParentBrariVanForm).Saved += OnSaved;
        }

        /// <summary>
        /// Save event handler to rebind the auto log after saving
        /// </summary>
        private void OnSaved(object sender, EditableObjectChangeEventArgs e)
        {
            // A hidden panel does not query the database after every save; the reload waits until
            // it is shown.
            if (Visible)
                BindAutoLog();
            else
                _needToUpdateAutoLog = true;
        }

        /// <summary>
        /// When visibility has changed, rebind auto log if needed
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call runs first so the normal visibility handling completes before the log
            // is reloaded.
            base.OnVisibleChanged(e);
            if (Visible && _needToUpdateAutoLog)
            {
                BindAutoLog();
                _needToUpdateAutoLog = false;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Bind the auto log
        /// </summary>
        private void BindAutoLog()
        {
            // Get the id of the work order
            if(ParentForm is BrariVanDetailWindow)
            {
                // Inside a detail window, the id is taken from the edited work order, replacing
                // the constructor value, so the log follows the object that was just saved.
                _workOrderId = ((WorkOrder) ParentEditableObject).Id;
            }
            AutoLogEntryCollection entries = GetAutoLogEntries();
            // Layout stays suspended while the data source and all configuration items are
            // applied, and is resumed at the end of the method.
            autoLogControl.SuspendLayout();
            // Set the data source to the work order auto log entries
            autoLogControl.DataSource = entries;

            // Configure presentation for the attachment entry
            autoLogControl.AddConfigurationItem(AttachmentEntry, AutoLogPresentationMode.Data, AutoLogItemType.Reference);
            // Configure presentation for notification references
            autoLogControl.AddConfigurationItem(NotificationEntry, AutoLogPresentationMode.Data | AutoLogPresentationMode.NotificationDetailLink, AutoLogItemType.Reference);
            // Configure presentation for notes
            autoLogControl.AddConfigurationItem("TaskNote.WOID", AutoLogPresentationMode.Header | AutoLogPresentationMode.Hidden | AutoLogPresentationMode.DocumentLink, AutoLogItemType.Reference);
            // Note text is shown as the entry content, and the private flag is shown as a prefix
            // to it.
            autoLogControl.AddConfigurationItem("TaskNote.NoteText", AutoLogPresentationMode.Content, AutoLogItemType.Field);
            autoLogControl.AddConfigurationItem("TaskNote.IsPrivateFlag", AutoLogPresentationMode.Prefix, AutoLogItemType.Field);

            // Configure presentation for when work order is promoted/demoted
            autoLogControl.AddConfigurationItem(PromoteAssignmentEntry, AutoLogPresentationMode.Label, 3, PromoteAssignmentMetadataId);

            // Configure presentation for assignments
            autoLogControl.AddConfigurationItem(ChildItemEntry, AutoLogPresentationMode.Hidden | AutoLogPresentationMode.Label, 3, PromoteParentMetadataId);
            // Configure presentation for all other items
            autoLogControl.AddConfigurationItem("TASKS.TYPE", AutoLogPresentationMode.Data, AutoLogItemType.Field, 0);
            // The type fields get the trailing integers 0, 1 and 2 in sequence, alongside
            // TASKS.TYPE.
            autoLogControl.AddConfigurationItem("TASKS.WOTYPE2", AutoLogPresentationMode.Data, AutoLogItemType.Field, 1);
            autoLogControl.AddConfigurationItem("TASKS.WOTYPE3", AutoLogPresentationMode.Data, AutoLogItemType.Field, 2);
            // The parent work order reference is hidden, but it still appears as a case in the
            // hyperlink switch.
            autoLogControl.AddConfigurationItem(ParentItemEntry, AutoLogPresentationMode.Hidden);
            autoLogControl.AddConfigurationItem(ChildItemEntry, AutoLogPresentationMode.Hidden, AutoLogItemType.Reference);

            autoLogControl.ResumeLayout();
        }

        /// <summary>
        /// Get the entries
        /// </summary>
        private AutoLogEntryCollection GetAutoLogEntries()
        {
            // An id of 0 means no work order to read, so an empty collection is returned without
            // opening a session.
            if (_workOrderId == 0)
                return new AutoLogEntryCollection();

            // Connect replaces the variable inside the using block. If Connect throws, finally
            // closes the originally opened session. If it succeeds, the connected session is
            // disposed by using and then also closed in finally.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Returning from inside the using block still disposes the connection and runs
                    // finally before the caller gets the entries.
                    return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAllWorkOrderAutoLogEntries(session, _workOrderId);
                }
            }
            finally
            {
                if (session != null)
                    session.Close();
            }
        }

        private void SetHiddenFields()
        {
            // Full field names that the auto log control should not display.
            string[] tobeHiddenFields = new string[]
                                            {
                                                "TASKS.WO_NUM",
                                                "TASKS.WS_NUM",
                                                "TASKS.PolicyPendingDueAlarmDate",
                                                "TASKS.PolicyOverdueAlarmDate",
                                                "TASKS.USERID",
                                                "ChangeRequest.WOID"
                                            };
            
            autoLogControl.HiddenFields.AddRange(tobeHiddenFields);
        }
        #endregion

        #region Auto log events
        private void autoLogControl_HyperLinkClicked(object sender, AutoLogHyperLinkEventArgs e)
        {
            // Only these three entry names react to a click. Any other hyperlink, such as a note
            // document link, is ignored here.
            switch (e.EntryFullName)
            {
                case ChildItemEntry:
                    OpenAssignment(e.EntryId);
                    break;
                case ParentItemEntry:
                    OpenIncident(e.EntryId);
                    break;
                case NotificationEntry:
                    OpenNotification(e.EntryId);
                    break;
            }
        }

        /// <summary>
        /// Notification ids are shown in the review dialog of the administration add-in, not as
        /// work orders.
        /// </summary>
        private void OpenNotification(int id)
        {
            AdministrationAddIn.Instance.ShowNotificationReviewDialog(id);
        }
        /// <summary>
        /// Parent incidents and child assignments open through the same work order command.
        /// </summary>
        private void OpenIncident(int id)
        {
            OpenWorkOrder(id);
        }
        private void OpenAssignment(int id)
        {
            OpenWorkOrder(id);
        }

        /// <summary>
        /// Open a workorder by id.
        /// </summary>
        /// <param name="id"></param>
        protected void OpenWorkOrder(int id)
        {
            // The command is looked up by name. The as cast gives null if it is missing or of
            // another type, and then the click does nothing.
            OpenWorkOrderCommand command = HelpDeskAddIn.Instance.HelpDeskModule.Commands["OpenWorkOrder"] as OpenWorkOrderCommand;
            if (command != null)
            {
                // A fresh argument list is built on each call, so the shared command opens only
                // this id and not ids from earlier clicks.
                command.ArgumentList = new List<int>();
                command.ArgumentList.Add(id);
                command.Execute(this);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            MetadataContainer metadataContainer = new MetadataContainer();
            this.autoLogControl = new AutoLogControl();
            this.SuspendLayout();
            // 
            // autoLogControl
            // 
            this.autoLogControl.DataSource = null;
            this.autoLogControl.Dock = DockStyle.Fill;
            this.autoLogControl.Location = new System.Drawing.Point(0, 0);
            this.autoLogControl.Margin = new Padding(0, 0, 5, 0);
            this.autoLogControl.Name = "autoLogControl";
            this.autoLogControl.Size = new System.Drawing.Size(379, 494);
            this.autoLogControl.TabIndex = 0;
            this.autoLogControl.HyperLinkClicked += new EventHandler<AutoLogHyperLinkEventArgs>(this.autoLogControl_HyperLinkClicked);
            this.autoLogControl.ConsolidateMetadataIds();
            // 
            // WorkOrderAutoLogPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.autoLogControl);
            metadataContainer.ComponentName = "AutoLogControl";
            metadataContainer.ThisComponent = this.autoLogControl;
            this.MetadataIds.Add(metadataContainer);
            this.Name = "WorkOrderAutoLogPanel";
            this.Size = new System.Drawing.Size(379, 494);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
