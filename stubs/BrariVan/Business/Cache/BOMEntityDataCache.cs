// Stand-in for the product's cache of base data (BrariVan.Business.Cache): the lists that lookups show, read
// from the in-memory store; a refresh flag marks a list to be read again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Business.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Business.Cache
{
    /// <summary>The lists of the cache that a change can mark for reloading.</summary>
    public enum CachedEntityType
    {
        ChangeManagementPolicyEntityType,
        EmailMonitorAddressInfoEntityType,
        IncidentTemplateInfoEntityType,
        IssueDescriptionWorkOrderNoteCategoryEntityType,
        KnowledgeBaseTypeEntityType,
        ResolutionWorkOrderNoteCategoryEntityType,
        ServiceLevelAgreementEntityType,
        SolutionInfoEntityType,
        TechnicianWorkOrderNoteCategoryEntityType,
        WorkOrderStatusInfoEntityType,
        WorkOrderTypeEntityType,
        WorkOrderTypeInfoCategoryEntityType,
        WorkOrderTypeInfoEntityType,
        WorkOrderTypeInfoParentEntityType,
        WorkOrderTypeInfoSubTypeEntityType
    }

    /// <summary>One choice of approval workflow, as the policy dialog lists it.</summary>
    public class ApprovalWorkflowInfo
    {
        public ApprovalWorkflowInfo(ApprovalWorkflowType value)
        {
            Enum = value;
            LocalizedName = value.ToString();
        }

        public ApprovalWorkflowType Enum { get; private set; }

        public string LocalizedName { get; private set; }

        public override string ToString()
        {
            return LocalizedName;
        }
    }

    /// <summary>
    /// The base data lists. Every list is read from the store when asked for, so it always shows what is stored;
    /// <see cref="SetRefreshCacheFlag"/> records which lists a change touched.
    /// </summary>
    public class BOMEntityDataCache
    {
        private readonly HashSet<CachedEntityType> _refreshFlags = new HashSet<CachedEntityType>();

        /// <summary>Marks a list to be read again from the store.</summary>
        public void SetRefreshCacheFlag(CachedEntityType entityType)
        {
            _refreshFlags.Add(entityType);
        }

        // ---- help desk ----

        public WorkOrderTypeCollection WorkOrderTypes
        {
            get
            {
                Read(CachedEntityType.WorkOrderTypeEntityType);
                return Records.Collect<WorkOrderTypeCollection>(Types().Where(t => Level(t) == 0));
            }
        }

        public WorkOrderTypeInfoCollection WorkOrderTypeInfos
        {
            get
            {
                Read(CachedEntityType.WorkOrderTypeInfoEntityType);
                return Records.InfoCollection<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(Types());
            }
        }

        public WorkOrderTypeInfoCollection WorkOrderParentTypeInfos
        {
            get
            {
                Read(CachedEntityType.WorkOrderTypeInfoParentEntityType);
                return Records.InfoCollection<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(Types().Where(t => Level(t) == 0));
            }
        }

        public WorkOrderTypeInfoCollection WorkOrderSubTypeInfos
        {
            get
            {
                Read(CachedEntityType.WorkOrderTypeInfoSubTypeEntityType);
                return Records.InfoCollection<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(Types().Where(t => Level(t) == 1));
            }
        }

        public WorkOrderTypeInfoCollection WorkOrderCategoryInfos
        {
            get
            {
                Read(CachedEntityType.WorkOrderTypeInfoCategoryEntityType);
                return Records.InfoCollection<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(Types().Where(t => Level(t) == 2));
            }
        }

        public WorkOrderStatusInfoCollection WorkOrderStatusInfos
        {
            get
            {
                Read(CachedEntityType.WorkOrderStatusInfoEntityType);
                return Records.InfoCollection<WorkOrderStatusInfoCollection, WorkOrderStatusInfo>(Records.All<WorkOrderStatus>(null, HelpDeskKinds.WorkOrderStatus));
            }
        }

        public ServiceLevelAgreementInfoCollection ServiceLevelAgreements
        {
            get
            {
                Read(CachedEntityType.ServiceLevelAgreementEntityType);
                return Records.InfoCollection<ServiceLevelAgreementInfoCollection, ServiceLevelAgreementInfo>(Records.All<ServiceLevelAgreement>(null, HelpDeskKinds.ServiceLevelAgreement));
            }
        }

        public IncidentTemplateInfoCollection IncidentTemplateInfos
        {
            get
            {
                Read(CachedEntityType.IncidentTemplateInfoEntityType);
                return Records.InfoCollection<IncidentTemplateInfoCollection, IncidentTemplateInfo>(Records.All<IncidentTemplate>(null, HelpDeskKinds.WorkOrder));
            }
        }

        public EmailMonitorAddressInfoCollection EmailMonitorAddressInfos
        {
            get
            {
                Read(CachedEntityType.EmailMonitorAddressInfoEntityType);
                return Records.InfoCollection<EmailMonitorAddressInfoCollection, EmailMonitorAddressInfo>(Records.All<EmailMonitorAddress>(null, HelpDeskKinds.EmailMonitorAddress));
            }
        }

        public SolutionInfoCollection SolutionInfos
        {
            get
            {
                Read(CachedEntityType.SolutionInfoEntityType);
                return Records.InfoCollection<SolutionInfoCollection, SolutionInfo>(Records.All<Solution>(null, HelpDeskKinds.Solution));
            }
        }

        public KnowledgeBaseTypeCollection Topics
        {
            get
            {
                Read(CachedEntityType.KnowledgeBaseTypeEntityType);
                return Records.Collect<KnowledgeBaseTypeCollection>(Records.All<KnowledgeBaseType>(null, HelpDeskKinds.KnowledgeBaseType));
            }
        }

        public IList IssueDescriptionCategories
        {
            get
            {
                Read(CachedEntityType.IssueDescriptionWorkOrderNoteCategoryEntityType);
                return Categories<IssueDescriptionWorkOrderNoteCategory>();
            }
        }

        public IList TechnicianNoteCategories
        {
            get
            {
                Read(CachedEntityType.TechnicianWorkOrderNoteCategoryEntityType);
                return Categories<TechnicianWorkOrderNoteCategory>();
            }
        }

        public IList ResolutionNoteCategories
        {
            get
            {
                Read(CachedEntityType.ResolutionWorkOrderNoteCategoryEntityType);
                return Categories<ResolutionWorkOrderNoteCategory>();
            }
        }

        // ---- change management ----

        public ChangeManagementPolicyCollection ChangeManagementPolicies
        {
            get
            {
                Read(CachedEntityType.ChangeManagementPolicyEntityType);
                return Records.Collect<ChangeManagementPolicyCollection>(Records.All<ChangeManagementPolicy>(null, ChangeManagementKinds.Policy));
            }
        }

        public List<ApprovalWorkflowInfo> ApprovalWorkflowInfos
        {
            get
            {
                return Enum.GetValues(typeof(ApprovalWorkflowType)).Cast<ApprovalWorkflowType>().Select(v => new ApprovalWorkflowInfo(v)).ToList();
            }
        }

        // ---- administration ----

        public TechnicianInfoCollection TechnicianInfos
        {
            get { return Records.InfoCollection<TechnicianInfoCollection, TechnicianInfo>(Records.All<Technician>(null, AdministrationKinds.Technician)); }
        }

        public PriorityInfoCollection PriorityInfos
        {
            get { return Records.InfoCollection<PriorityInfoCollection, PriorityInfo>(Records.All<Priority>(null, AdministrationKinds.Priority)); }
        }

        public DepartmentInfoCollection DepartmentInfos
        {
            get { return Records.InfoCollection<DepartmentInfoCollection, DepartmentInfo>(Records.All<object>(null, AdministrationKinds.Department)); }
        }

        public LocationInfoCollection LocationInfos
        {
            get { return Records.InfoCollection<LocationInfoCollection, LocationInfo>(Records.All<object>(null, AdministrationKinds.Location)); }
        }

        public UserLookup1InfoCollection UserLookUp1Infos
        {
            get { return Lookups<UserLookup1InfoCollection, UserLookup1Info>(1); }
        }

        public UserLookup2InfoCollection UserLookUp2Infos
        {
            get { return Lookups<UserLookup2InfoCollection, UserLookup2Info>(2); }
        }

        public UserLookup3InfoCollection UserLookUp3Infos
        {
            get { return Lookups<UserLookup3InfoCollection, UserLookup3Info>(3); }
        }

        public UserLookup4InfoCollection UserLookUp4Infos
        {
            get { return Lookups<UserLookup4InfoCollection, UserLookup4Info>(4); }
        }

        public UserLookup5InfoCollection UserLookUp5Infos
        {
            get { return Lookups<UserLookup5InfoCollection, UserLookup5Info>(5); }
        }

        public UserLookup6InfoCollection UserLookUp6Infos
        {
            get { return Lookups<UserLookup6InfoCollection, UserLookup6Info>(6); }
        }

        public UserLookup7InfoCollection UserLookUp7Infos
        {
            get { return Lookups<UserLookup7InfoCollection, UserLookup7Info>(7); }
        }

        public UserLookup8InfoCollection UserLookUp8Infos
        {
            get { return Lookups<UserLookup8InfoCollection, UserLookup8Info>(8); }
        }

        // ---- helpers ----

        private void Read(CachedEntityType entityType)
        {
            _refreshFlags.Remove(entityType);
        }

        private static List<WorkOrderType> Types()
        {
            return Records.All<WorkOrderType>(null, HelpDeskKinds.WorkOrderType);
        }

        /// <summary>0 for a type, 1 for a subtype, 2 for a category.</summary>
        private static int Level(WorkOrderType type)
        {
            int level = 0;
            object parent = Records.GetValue(type, "Parent");
            while (parent != null && level < 10)
            {
                level++;
                parent = Records.GetValue(parent, "Parent");
            }
            return level;
        }

        private static IList Categories<T>() where T : class
        {
            BindingCollection<T> categories = Records.Create<BindingCollection<T>>();
            Records.AddAll(categories, Records.All<T>(null, HelpDeskKinds.WorkOrderNoteCategory));
            return categories;
        }

        private static TCollection Lookups<TCollection, TInfo>(int number) where TCollection : class where TInfo : class
        {
            return Records.InfoCollection<TCollection, TInfo>(Records.All<object>(null, AdministrationKinds.UserLookup(number)));
        }
    }
}
