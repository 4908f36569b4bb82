/*
 * Wraps a WorkOrder business object as an application entity. Both constructors reject any other
 * object type with an ApplicationErrorException. An optional change management policy is stored
 * and handed to the WorkOrderDetailWindow that the entity creates as its editor.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    class WorkOrderEntity : ApplicationEntity
    {
        private readonly ChangeManagementPolicy _policy;

        public WorkOrderEntity(object bomObject, EditableObjectChangeType changeType)
            : base(bomObject, changeType)
        {
            // Without a policy argument, the window receives a null CMPolicy.
            _policy = null;
            // The type check runs after the base constructor has already received the object.
            if (!(bomObject is WorkOrder))
                throw new ApplicationErrorException(ErrorCode.InvalidArgumentType, typeof(WorkOrder).Name, bomObject.GetType().Name);
        }

        public WorkOrderEntity(object bomObject, EditableObjectChangeType changeType, ChangeManagementPolicy policy)
            : base(bomObject, changeType)
        {
            _policy = policy;
            if (!(bomObject is WorkOrder))
                throw new ApplicationErrorException(ErrorCode.InvalidArgumentType, typeof(WorkOrder).Name, bomObject.GetType().Name);
        }

        #region Overrides of EditableObject

        protected override IEditor CreateEditorCore()
        {
            // The cast cannot fail, because both constructors have already verified that BomObject
            // is a WorkOrder.
            WorkOrder wo = (WorkOrder)BomObject;

            // Construct the window and set the change management policy.
            return new WorkOrderDetailWindow(wo, ChangeType) { CMPolicy = _policy };

        }
        #endregion
    }
}
