// Stand-in for the parts of the product's business layer and services (BrariVan.Business.*,
// BrariVan.Core.Search.Admin, BrariVan.Core.Services.HelpDesk, BrariVan.Core.DataAccess.Interface) that the
// add-in imports but whose types it does not use: one internal marker per namespace so that its usings resolve.
namespace BrariVan.Business.HelpDesk.Assignments { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Durations { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Managers { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Reasons { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Resolutions { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Schedules { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Tasks { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Teams { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Technicians { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Types { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.Urgencies { internal static class NamespaceMarker { } }
namespace BrariVan.Business.HelpDesk.WorkOrders { internal static class NamespaceMarker { } }
namespace BrariVan.Business.ChangeManagement.Cis { internal static class NamespaceMarker { } }
namespace BrariVan.Business.ChangeManagement.Issues { internal static class NamespaceMarker { } }
namespace BrariVan.Business.ChangeManagement.Inventories { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Security { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Events { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Workgroups { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.WorkgroupMembers { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Vendors { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Suppliers { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Sites { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Regions { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Phones { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Locations { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.CustomFormFields { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.CostCenters { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Contacts { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Classifications { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Cache { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Administration.Buildings { internal static class NamespaceMarker { } }
namespace BrariVan.Business.Inventory.Currencies { internal static class NamespaceMarker { } }
namespace BrariVan.Core.Search.Admin { internal static class NamespaceMarker { } }
namespace BrariVan.Core.Services.HelpDesk { internal static class NamespaceMarker { } }
namespace BrariVan.Core.DataAccess.Interface { internal static class NamespaceMarker { } }
