// Stand-in for the product's administration service (BrariVan.Business.Administration): technicians, users
// and priorities kept in the in-memory store, and the administration's settings.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    /// <summary>Record kinds of the administration in the store.</summary>
    internal static class AdministrationKinds
    {
        public const string Technician = "Technician";
        public const string User = "User";
        public const string Priority = "Priority";
        public const string Department = "Department";
        public const string DepartmentNumber = "DepartmentNumber";
        public const string Location = "Location";

        public static string UserLookup(int number)
        {
            return "UserLookup" + number;
        }
    }

    /// <summary>The administration service that <see cref="AdministrationFactory.GetInstance"/> hands out.</summary>
    public class Administration : IDisposable
    {
        private static readonly AdministrationConfigurationManager _configurationManager = new AdministrationConfigurationManager();

        internal Administration(Credentials credentials)
        {
            Credentials = credentials;
        }

        public Credentials Credentials { get; private set; }

        /// <summary>The administration's settings (mail servers, technician lists, self service, operating hours).</summary>
        public static AdministrationConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }

        public void Dispose()
        {
        }

        // ---- technicians ----

        public Technician GetTechnician(DBSession dbSession, int technicianId)
        {
            return Records.Get<Technician>(dbSession, AdministrationKinds.Technician, technicianId);
        }

        public TechnicianInfo GetTechnicianInfo(DBSession dbSession, int technicianId)
        {
            return Records.Info<TechnicianInfo>(GetTechnician(dbSession, technicianId));
        }

        public TechnicianCollection FindTechniciansByName(DBSession dbSession, string name)
        {
            return Records.Collect<TechnicianCollection>(Records.All<Technician>(dbSession, AdministrationKinds.Technician)
                .Where(t => string.Equals(Records.GetString(t, "Name"), name, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>Whether the signed-in user may work with the technician (every technician is in the one technician group here).</summary>
        public bool CheckAccessToTechnician(TechnicianInfo technician)
        {
            return technician == null || DataStore.Current.Get(AdministrationKinds.Technician, technician.Id) != null;
        }

        public bool CheckAccessToTechnician(Technician technician)
        {
            return technician == null || DataStore.Current.Get(AdministrationKinds.Technician, technician.Id) != null;
        }

        // ---- users ----

        public UserInfo GetUserInfo(DBSession dbSession, int userId)
        {
            return Records.Info<UserInfo>(Records.Get<User>(dbSession, AdministrationKinds.User, userId));
        }

        /// <summary>The one user with that full name; ObjectNotFoundException when there is none, MultipleObjectsFoundException when there are several.</summary>
        public User GetUserByFullName(DBSession dbSession, string fullName)
        {
            List<User> users = Records.All<User>(dbSession, AdministrationKinds.User)
                .Where(u => string.Equals(u.FullName, fullName, StringComparison.OrdinalIgnoreCase)).ToList();
            if (users.Count == 0)
            {
                throw new ObjectNotFoundException("No user is named " + fullName + ".");
            }
            if (users.Count > 1)
            {
                throw new MultipleObjectsFoundException(users.Count + " users are named " + fullName + ".");
            }
            dbSession.Track(AdministrationKinds.User, users[0]);
            return users[0];
        }

        public User Convert(DBSession dbSession, UserInfo info)
        {
            return info == null ? null : Records.Get<User>(dbSession, AdministrationKinds.User, info.Id);
        }

        // ---- priorities ----

        public PriorityInfoCollection GetAllPriorityInfos(DBSession dbSession)
        {
            return Records.InfoCollection<PriorityInfoCollection, PriorityInfo>(Records.All<Priority>(dbSession, AdministrationKinds.Priority));
        }

        public PriorityInfo GetPriorityInfo(DBSession dbSession, int priorityId)
        {
            return Records.Info<PriorityInfo>(Records.Get<Priority>(dbSession, AdministrationKinds.Priority, priorityId));
        }

        public void PersistPriority(DBSession dbSession, Priority priority)
        {
            Records.Persist(dbSession, AdministrationKinds.Priority, priority);
        }

        public Priority Convert(DBSession dbSession, PriorityInfo info)
        {
            return info == null ? null : Records.Get<Priority>(dbSession, AdministrationKinds.Priority, info.Id);
        }
    }

    /// <summary>Hands out administration service instances for a signed-in user.</summary>
    public static class AdministrationFactory
    {
        public static Administration GetInstance(Credentials credentials)
        {
            ServerSeed.Ensure(credentials);
            return new Administration(credentials);
        }
    }
}
