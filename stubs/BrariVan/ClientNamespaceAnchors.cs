// Stand-in for the client program: namespaces that src/ imports but whose types it does not use; each needs
// one (internal) type so that the import resolves.

namespace BrariVan.Utility
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Utility.Common.Exceptions
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Utility.ExceptionHandling
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Utility.ExceptionHandling.Wrappers
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Framework.ErrorHandling.Exceptions
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.Configuration.Notification
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.ServiceManagement.Interface
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Core.SystemNotification
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.AOM.Integration
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.Framework.Controls.Data.DataSources.DynamicLists
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.CommandHandlers
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.Menus
{
    internal static class NamespaceAnchor
    {
    }
}

namespace BrariVan.Application.TechnicianClient.AddIn.Administration.Forms.EmailMessage
{
    internal static class NamespaceAnchor
    {
    }
}
