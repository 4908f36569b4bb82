// Stand-in for the product's rules engine (BrariVan.Business): which work order policies a work order meets.
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business
{
    internal static class PolicyMatching
    {
        /// <summary>
        /// Whether the policy is in force and the work order meets every criterion it defines (requestor,
        /// requestor's department and location, type, subtype, category, priority); an undefined criterion
        /// matches everything.
        /// </summary>
        public static bool Matches(WorkOrderPolicy policy, WorkOrder workOrder)
        {
            ChangeManagementPolicy changePolicy = policy as ChangeManagementPolicy;
            if (changePolicy != null ? !changePolicy.IsActive : !policy.IsEnabled)
            {
                return false;
            }
            User user = workOrder.Requestor == null ? null : workOrder.Requestor.User;
            return Same(policy.User, user)
                && Same(policy.Department, user == null ? null : user.Department)
                && Same(policy.Location, user == null ? null : user.Location)
                && Same(policy.Type, workOrder.Type)
                && Same(policy.SubType, workOrder.SubType)
                && Same(policy.Category, workOrder.Category)
                && Same(policy.Priority, workOrder.Priority);
        }

        /// <summary>The first policy (in id order) that the work order meets, or null.</summary>
        public static T FirstMatch<T>(IEnumerable<T> policies, WorkOrder workOrder) where T : WorkOrderPolicy
        {
            return policies.FirstOrDefault(p => Matches(p, workOrder));
        }

        /// <summary>A criterion left empty matches; a defined one needs the same record.</summary>
        private static bool Same(object wanted, object actual)
        {
            return wanted == null || (actual != null && DataStore.IdOf(wanted) == DataStore.IdOf(actual));
        }
    }
}
