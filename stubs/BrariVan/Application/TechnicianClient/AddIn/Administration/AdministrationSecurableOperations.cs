// Stand-in for the Administration add-in's securable operations
// (BrariVan.Application.TechnicianClient.AddIn.Administration): the rights to add base data while filling in
// another form. The add-in registers them with the client's security when it loads.
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class AdministrationSecurableOperations : ComponentSecurableOperations
    {
        public const string SecurityDomain = "Administration";

        public static readonly SecurableOperation AddOnTheFlyDepartment =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyDepartment", "Add departments on the fly", SecurableOperationPermission.Add);

        public static readonly SecurableOperation AddOnTheFlyLocation =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyLocation", "Add locations on the fly", SecurableOperationPermission.Add);

        public static readonly SecurableOperation AddOnTheFlyTechnician =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyTechnician", "Add technicians on the fly", SecurableOperationPermission.Add);

        public static readonly SecurableOperation AddOnTheFlyUser =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyUser", "Add users on the fly", SecurableOperationPermission.Add);

        public static readonly SecurableOperation AddOnTheFlyUserLookup =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyUserLookup", "Add user lookup values on the fly", SecurableOperationPermission.Add);

        private static readonly AdministrationSecurableOperations _instance = new AdministrationSecurableOperations();

        private AdministrationSecurableOperations()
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
