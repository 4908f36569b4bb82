// Stand-in for the product's business objects: namespaces that src/ imports but whose types it does not use;
// each needs one (internal) type so that the import resolves.

namespace BrariVan.Core.BOM.SLA
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.EvMgmt
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.SysMgmt
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Environment
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Collections
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Utility
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Metadata
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.HelpDesk.Searches
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.HelpDesk.ChangeManagement
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Administration.CommandForms
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Membership
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.BOM.Base
{
    internal static class NamespaceAnchor
    {
    }
}
