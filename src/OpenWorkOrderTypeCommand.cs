/*
 * Opens an existing work order type for editing. _data is either an info object, converted to a
 * WorkOrderType through the base RetrieveBOMObject, or already a WorkOrderType; a null result
 * shows a not-in-lookup message and returns. The type is edited in WorkOrderTypeDialog together
 * with its Parent, and on OK ModifiedInfoObject is reloaded by Id. The two overrides at the end
 * supply the service calls the base class uses.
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
    /// A class defining the open WorkOrderType command.
    /// </summary>
    [CommandHandler("OpenWorkOrderType")]
    public sealed class OpenWorkOrderTypeCommand : BrariVan.Application.Framework.WinForms.ComboBoxOpenEntityCommand<WorkOrderTypeInfo,WorkOrderType>
    {
        #region Objects

        /// <summary>
        /// Typed view of the base InfoObject; the getter and setter go straight through to it.
        /// </summary>
        public WorkOrderTypeInfo WorkOrderTypeInfo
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
                return BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModuleErrorCode.OpenWorkOrderType;
            }
        }

        public OpenWorkOrderTypeCommand(BrariVan.Application.Framework.AOM.ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Requires an administrator, with no operation-based alternative.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            WorkOrderType workOrderType;
            // Info objects go through the service conversion; anything else is cast with as, which
            // yields null for an unrelated type.
            if (_data is IBOMInfoObject)
            {
                workOrderType = this.RetrieveBOMObject(WorkOrderTypeInfo);
            }
            else
            {
                workOrderType = _data as WorkOrderType;
            }
            if (workOrderType == null)
            {
                this.DisplayItemNotInLookupTableMessage(WorkOrderTypeInfo.Name,2762);
                return;
            }

            DialogResult result = DialogResult.None;
            
            // The dialog receives the type's Parent as well, and the using block disposes the
            // dialog before the result is acted on.
            using (WorkOrderTypeDialog workOrderTypeDialog = new WorkOrderTypeDialog(workOrderType,workOrderType.Parent, EditableObjectChangeType.Edit))
            {
                result = workOrderTypeDialog.ShowDialog();
            }
            
            // Only OK reloads ModifiedInfoObject by Id; otherwise args, when present, is cancelled
            // so the caller treats the edit as abandoned.
            if (result == DialogResult.OK)
            {
                this.ModifiedInfoObject = this.RetrieveInfoObject(workOrderType.Id);
            }
            else if (args != null)
            {
                args.Cancel = true;
            }

        }

        #region RetrieveInfoObject/Convert Template Methods

        protected override WorkOrderType GetBOMObject(DBSession dbSession, WorkOrderTypeInfo tInfoObject)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override WorkOrderTypeInfo GetInfoObject(DBSession dbSession, int id)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderTypeInfo(dbSession, id);
        }

        #endregion  RetrieveInfoObject/Convert Template Methods


        #region ICloneable Members

        public override object Clone()
        {
            OpenWorkOrderTypeCommand command = new OpenWorkOrderTypeCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion  ICloneable Members
    }
}
