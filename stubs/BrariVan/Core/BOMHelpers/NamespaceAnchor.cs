// Stand-in for the product's business object helpers (BrariVan.Core.BOMHelpers): src/ imports the namespace
// but uses none of its types, so it holds one internal type that makes the import resolve.
namespace BrariVan.Core.BOMHelpers
{
    internal static class NamespaceAnchor
    {
    }
}
