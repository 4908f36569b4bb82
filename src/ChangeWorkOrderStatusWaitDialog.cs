/*
 * Runs a status-change delegate over a set of work orders while a modal wait dialog is shown, then
 * closes the dialog. The constructor stores every argument and calls ShowDialog, so it does not
 * return until the dialog has closed. The inherited WaitDialog decides when
 * PerformActionMethodAndClose runs. That method passes the stored values to the delegate.
 */
using System;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Dialogs;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class ChangeWorkOrderStatusWaitDialog : WaitDialog
    {
        private ChangeStatusOfWorkOrdersDelegate _actionMethod;
        IdCollection _selectedWorkOrderIds;
        DBSession _dbSession;
        WorkOrderStatus _newWorkOrderStatus;
        WorkOrderNote _workOrderNote;
        DateTime _dateCompleted;

        private System.ComponentModel.IContainer components;
        
        protected ChangeStatusOfWorkOrdersDelegate ActionMethod
        {
            get { return _actionMethod; }
            set { _actionMethod = value; }
        }

        /// <summary>
        /// The arguments are stored before ShowDialog because the action reads them while the
        /// dialog is showing.
        /// </summary>
        public ChangeWorkOrderStatusWaitDialog(Form parentForm, ChangeStatusOfWorkOrdersDelegate actionMethod, int formMetadataId, int waitMessageMetadataId, IdCollection selectedWorkOrderIds, DBSession dbSession, WorkOrderStatus newWorkOrderStatus, WorkOrderNote workOrderNote, DateTime dateCompleted)
        {
            InitializeComponent();

            this.ActionMethod = actionMethod;

            base.FormMetadataId = formMetadataId;
            base.WaitMessageMetadataId = waitMessageMetadataId;

            CenterWaitDialogOverParent(parentForm);

            _selectedWorkOrderIds = selectedWorkOrderIds;
            _dbSession = dbSession;
            _newWorkOrderStatus = newWorkOrderStatus;
            _workOrderNote = workOrderNote;
            _dateCompleted = dateCompleted;
            
            ShowDialog();   // Shows form modally
        }

        protected override void PerformActionMethodAndClose()
        {
            try
            {
                // With no delegate the dialog simply closes.
                if (ActionMethod != null)
                    ActionMethod(_selectedWorkOrderIds, _dbSession, _newWorkOrderStatus, _workOrderNote, _dateCompleted);
            }
            finally
            {
                // Closing in finally ensures the dialog is dismissed even if the action throws,
                // and the exception still propagates.
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ChangeWorkOrderStatusWaitDialog";
        }
    }
}
