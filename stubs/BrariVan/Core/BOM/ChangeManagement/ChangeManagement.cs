// Stand-in for the product's business objects (BrariVan.Core.BOM.ChangeManagement).

namespace BrariVan.Core.BOM.ChangeManagement
{
    public class RequestForChange
    {
    }

    public class Decision
    {
    }

    public class DecisionCollection
    {
    }

    public class ChangeManagementPolicy
    {
    }

    public class ChangeManagementPolicyCollection
    {
    }

    public class ChangeReviewerCollection
    {
    }
}
