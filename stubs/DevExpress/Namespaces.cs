// Stand-in namespaces of the control suite that the add-in imports but takes no type from
// (DevExpress.Xpo, .Xpo.DB, .XtraPrinting, .XtraEditors.ViewInfo, .XtraEditors.Columns,
// .XtraTreeList.Handler, .XtraTreeList.Util, .XtraTreeList.HitInfo): each holds only an internal
// marker so that its using directive resolves.
namespace DevExpress.Xpo
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Xpo.DB
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrinting
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.Columns
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Handler
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Util
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.HitInfo
{
    internal static class NamespaceMarker
    {
    }
}
