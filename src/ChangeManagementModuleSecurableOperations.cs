/*
 * Extends the Change Management securable operations with one extra add-on-the-fly operation for
 * policies. It exposes a single shared instance, and that instance's constructor registers the
 * operation.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Contains <see cref="ComponentSecurableOperations"/> objects to be used by
    /// the <c>ChangeManagementModule</c> component of the HelpDesk Addin.
    /// </summary>
    public class ChangeManagementModuleSecurableOperations : ChangeManagementSecurableOperations
    {
        private static readonly int MetadataIDAddOnFlyPolicy = 6350;

        /// <summary>
        /// This is built during static initialization, which reads the HelpDesk add-in's localizer,
        /// so that add-in must already be in TDE.AddIns when this class is first touched.
        /// </summary>
        public static readonly SecurableOperation AddOnTheFlyChangeManagementPolicy =
            ComponentSecurableOperations.CreateAddOnTheFlyOperation(
            ChangeManagementSecurableOperations.SecurityDomain,
            "AddOnTheFlyChangeManagementPolicy",
            TDE.AddIns[HelpDeskAddIn.Key].Localizer[MetadataIDAddOnFlyPolicy], SecurableOperationPermission.View);
        

        public static ChangeManagementModuleSecurableOperations Instance
        {
            get { return _instance; }
        }


        /// <summary>
        /// This field must stay after the operation field. Static initializers run in text order,
        /// so moving it above would make the constructor add a null operation.
        /// </summary>
        private static ChangeManagementModuleSecurableOperations _instance = new ChangeManagementModuleSecurableOperations();

        protected ChangeManagementModuleSecurableOperations()
        {
            base.AddOperation(AddOnTheFlyChangeManagementPolicy);
        }

    }
}
