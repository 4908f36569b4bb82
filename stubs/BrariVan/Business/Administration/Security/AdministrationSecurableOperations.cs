// Stand-in for the administration's securable operations (BrariVan.Business.Administration.Security): the
// rights to add base data on the fly.
using BrariVan.Core.Security;

namespace BrariVan.Business.Administration.Security
{
    public class AdministrationSecurableOperations : ComponentSecurableOperations
    {
        public const string SecurityDomain = "Administration";

        public static readonly SecurableOperation AddOnTheFlyDepartment = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyDepartment", "Add departments on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyLocation = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyLocation", "Add locations on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyTechnician = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyTechnician", "Add technicians on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyUser = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyUser", "Add users on the fly", SecurableOperationPermission.View);
        public static readonly SecurableOperation AddOnTheFlyUserLookup = CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyUserLookup", "Add user lookup values on the fly", SecurableOperationPermission.View);

        private static readonly AdministrationSecurableOperations _instance = new AdministrationSecurableOperations();

        protected AdministrationSecurableOperations()
        {
            AddOperation(AddOnTheFlyDepartment);
            AddOperation(AddOnTheFlyLocation);
            AddOperation(AddOnTheFlyTechnician);
            AddOperation(AddOnTheFlyUser);
            AddOperation(AddOnTheFlyUserLookup);
        }

        public static AdministrationSecurableOperations Instance
        {
            get { return _instance; }
        }
    }
}
