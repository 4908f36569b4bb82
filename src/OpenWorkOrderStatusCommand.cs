/*
 * Opens an existing work order status for editing. The command's _data is either an info object,
 * converted to a full WorkOrderStatus through the base RetrieveBOMObject, or already a
 * WorkOrderStatus; if neither yields a status, a not-in-lookup message is shown and nothing else
 * happens. After WorkOrderStatusDialog closes with OK, ModifiedInfoObject is reloaded by Id. The
 * two overrides at the end supply the service conversion and info lookup for the base class.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// A class defining the open WorkOrderStatus command.
    /// </summary>
    [CommandHandler("OpenWorkOrderStatus")]
    public sealed class OpenWorkOrderStatusCommand : BrariVan.Application.Framework.WinForms.ComboBoxOpenEntityCommand<WorkOrderStatusInfo, WorkOrderStatus>
    {
        #region Objects

        /// <summary>
        /// Typed alias over the base InfoObject, so reading or setting it touches the same value
        /// the base class holds.
        /// </summary>
        public WorkOrderStatusInfo WorkOrderStatusInfo
        {
            get
            {
                return InfoObject;
            }
            set
            {
                InfoObject = value;
            }
        }

        #endregion  Objects

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get
            {
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.OpenWorkOrderStatus;
            }
        }

        public OpenWorkOrderStatusCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Administrators only; unlike the New commands, there is no alternative securable
        /// operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            WorkOrderStatus workOrderStatus;
            // An info object is converted; any other value is cast with as, so data of another
            // type becomes null instead of throwing.
            if (_data is IBOMInfoObject)
            {
                workOrderStatus = this.RetrieveBOMObject(WorkOrderStatusInfo);
            }
            else
            {
                workOrderStatus = _data as WorkOrderStatus;
            }
            // Null covers both a failed conversion and data of another type; the message names the
            // status through WorkOrderStatusInfo.
            if (workOrderStatus == null)
            {
                this.DisplayItemNotInLookupTableMessage(WorkOrderStatusInfo.Name, 3254);
                return;
            }

            DialogResult result = DialogResult.None;
            
            using (WorkOrderStatusDialog workOrderStatusDialog = new WorkOrderStatusDialog(workOrderStatus, EditableObjectChangeType.Edit))
            {
                result = workOrderStatusDialog.ShowDialog();
            }
            
            // Only OK refreshes ModifiedInfoObject; args is checked for null because the cancel
            // flag can only be set when there are args.
            if (result == DialogResult.OK)
            {
                this.ModifiedInfoObject = this.RetrieveInfoObject(workOrderStatus.Id);
            }
            else if (args != null)
            {
                args.Cancel = true;
            }

        }

        #region RetrieveInfoObject/Convert Template Methods

        protected override WorkOrderStatus GetBOMObject(DBSession dbSession, WorkOrderStatusInfo tInfoObject)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override WorkOrderStatusInfo GetInfoObject(DBSession dbSession, int id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderStatusInfo(dbSession, id);
        }

        #endregion  RetrieveInfoObject/Convert Template Methods


        #region ICloneable Members

        public override object Clone()
        {
            OpenWorkOrderStatusCommand command = new OpenWorkOrderStatusCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion  ICloneable Members
    }
}
