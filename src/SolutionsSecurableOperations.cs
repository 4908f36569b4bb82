/*
 * Holds a single instance, created by the static field initializer and returned through Instance;
 * the protected constructor stops outside code, except subclasses, from creating others.
 */
using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Administration.Security;
    using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class SolutionsSecurableOperations : HelpDeskSecurableOperations
    {
        protected SolutionsSecurableOperations()
        {
        }

        public static SolutionsSecurableOperations Instance
        {
            get { return SolutionsSecurableOperations._instance; }
        }

        private static SolutionsSecurableOperations _instance = new SolutionsSecurableOperations();        
    }
}
