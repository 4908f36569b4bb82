// Stand-in for the help desk's securable operations (BrariVan.Business.HelpDesk): the work order rights and
// the rights to add base data on the fly.
using BrariVan.Core.Security;

namespace BrariVan.Business.HelpDesk
{
    public class HelpDeskSecurableOperations : ComponentSecurableOperations
    {
        public const string SecurityDomain = "HelpDesk";

        public static readonly SecurableOperation ViewWorkOrder = CreateOperation(SecurityDomain, "ViewWorkOrder", "View work orders", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddWorkOrder = CreateOperation(SecurityDomain, "AddWorkOrder", "Add work orders", SecurableOperationPermission.Add);
        public static readonly SecurableOperation ModifyWorkOrder = CreateOperation(SecurityDomain, "ModifyWorkOrder", "Modify work orders", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation DeleteWorkOrder = CreateOperation(SecurityDomain, "DeleteWorkOrder", "Delete work orders", SecurableOperationPermission.Delete);

        public static readonly SecurableOperation AddOnTheFlyEmailMonitorAddress = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyEmailMonitorAddress", "Add email monitor addresses on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyIssueDescriptionCategory = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyIssueDescriptionCategory", "Add issue description categories on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyPriority = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyPriority", "Add priorities on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyResolutionNoteCategory = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyResolutionNoteCategory", "Add resolution note categories on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyServiceLevelAgreement = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyServiceLevelAgreement", "Add service level agreements on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyTechnicianNoteCategory = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyTechnicianNoteCategory", "Add technician note categories on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyWorkOrderStatus = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyWorkOrderStatus", "Add work order statuses on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyWorkOrderType = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyWorkOrderType", "Add work order types on the fly", SecurableOperationPermission.View);

        // Declared after the operations: static fields initialise in textual order and the constructor adds them.
        private static readonly HelpDeskSecurableOperations _instance = new HelpDeskSecurableOperations();

        protected HelpDeskSecurableOperations()
        {
            AddOperation(ViewWorkOrder);
            AddOperation(AddWorkOrder);
            AddOperation(ModifyWorkOrder);
            AddOperation(DeleteWorkOrder);
            AddOperation(AddOnTheFlyEmailMonitorAddress);
            AddOperation(AddOnTheFlyIssueDescriptionCategory);
            AddOperation(AddOnTheFlyPriority);
            AddOperation(AddOnTheFlyResolutionNoteCategory);
            AddOperation(AddOnTheFlyServiceLevelAgreement);
            AddOperation(AddOnTheFlyTechnicianNoteCategory);
            AddOperation(AddOnTheFlyWorkOrderStatus);
            AddOperation(AddOnTheFlyWorkOrderType);
        }

        public static HelpDeskSecurableOperations Instance
        {
            get { return _instance; }
        }
    }
}
