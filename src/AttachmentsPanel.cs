/*
 * Shows and edits the attachments of the work order held by the parent form. The constructor takes
 * that order from ParentEditableObject. BindPanelToData then gives the control the order's Id,
 * repository name and handler, and binds the order so the control's Attachments follow it.
 * SynchronizeAttachments re-applies the Id before syncing.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public partial class AttachmentsPanel : BrariVanPanel
    {
        private WorkOrder _workOrder;

        public AttachmentsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();

            // The cast throws if the parent's editable object is not a WorkOrder.
            _workOrder = (WorkOrder) ParentEditableObject;
        }

        /// <summary>
        /// Subscriptions go straight to the inner control, so handlers are held there, not on the
        /// panel.
        /// </summary>
        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged
        {
            add { attachmentsControl.AttachmentCountChanged += value; }
            remove { attachmentsControl.AttachmentCountChanged -= value; }
        }

        public int AttachmentCount
        {
            get { return attachmentsControl.AttachmentCount; }
        }

        protected override void BindPanelToData()
        {
            using (new WaitCursor())
            {
                attachmentsControl.EntityId = _workOrder.Id;
                attachmentsControl.AttachmentRepository = "IncidentRepository";
                attachmentsControl.BaseAttachmentType = BaseAttachmentType.WorkOrder;
                attachmentsControl.AttachmentHandler = new AttachmentHandler();
                workOrderBindingSource.DataSource = _workOrder;
            }
        }

        public void SynchronizeAttachments()
        {
            // Re-reading the Id makes the sync use the order's current value rather than the one
            // set at binding.
            EnsureAttachmentControlEntityIdIsSet();
            // Only BindPanelToData sets the handler here, so before binding the sync is skipped.
            if (attachmentsControl.AttachmentHandler != null)
            {
                attachmentsControl.SynchronizeAttachments();
            }
        }

        private void EnsureAttachmentControlEntityIdIsSet()
        {
            attachmentsControl.EntityId = _workOrder.Id;
        }

        public void AddAttachment()
        {
            attachmentsControl.AddAttachment();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
