// Stand-in for the product's business objects (BrariVan.Core.BOM.Rules).

namespace BrariVan.Core.BOM.Rules
{
    public class RulesPolicy
    {
    }
}
