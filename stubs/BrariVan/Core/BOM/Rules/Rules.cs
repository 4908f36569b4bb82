// Stand-in for the product's business objects (BrariVan.Core.BOM.Rules): the base of named policies.
namespace BrariVan.Core.BOM.Rules
{
    public class RulesPolicy : LockableBusinessObject
    {
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }
    }
}
