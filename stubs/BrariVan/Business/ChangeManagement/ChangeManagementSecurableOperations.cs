// Stand-in for change management's securable operations (BrariVan.Business.ChangeManagement).
using BrariVan.Core.Security;

namespace BrariVan.Business.ChangeManagement
{
    public class ChangeManagementSecurableOperations : ComponentSecurableOperations
    {
        public const string SecurityDomain = "ChangeManagement";

        public static readonly SecurableOperation ViewRequestForChange = CreateOperation(SecurityDomain, "ViewRequestForChange", "View requests for change", SecurableOperationPermission.View);
        public static readonly SecurableOperation ReassignDecisionReviewer = CreateOperation(SecurityDomain, "ReassignDecisionReviewer", "Reassign decision reviewers", SecurableOperationPermission.Execute);

        protected ChangeManagementSecurableOperations()
        {
            AddOperation(ViewRequestForChange);
            AddOperation(ReassignDecisionReviewer);
        }
    }
}
