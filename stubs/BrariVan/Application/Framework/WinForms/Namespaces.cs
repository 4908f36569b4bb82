// Stand-in for the client's WinForms sub-namespaces that the add-in imports (with using directives) but
// whose types it does not name; each holds an internal marker so the namespace exists.
namespace BrariVan.Application.Framework.WinForms.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Controls.TreeList
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Controls.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Grid
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Grid.XtraGrid
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Forms
{
    internal static class NamespaceMarker
    {
    }
}

namespace BrariVan.Application.Framework.WinForms.Columns
{
    internal static class NamespaceMarker
    {
    }
}
