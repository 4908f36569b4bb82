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

        // ---- user lookup values (deleted by name from the administration console) ----

        public UserLookup1 GetUserLookup1(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup1>(dbSession, AdministrationKinds.UserLookup(1), id);
        }

        public void DeleteUserLookup1(DBSession dbSession, UserLookup1 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(1), value.Id);
        }

        public UserLookup2 GetUserLookup2(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup2>(dbSession, AdministrationKinds.UserLookup(2), id);
        }

        public void DeleteUserLookup2(DBSession dbSession, UserLookup2 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(2), value.Id);
        }

        public UserLookup3 GetUserLookup3(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup3>(dbSession, AdministrationKinds.UserLookup(3), id);
        }

        public void DeleteUserLookup3(DBSession dbSession, UserLookup3 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(3), value.Id);
        }

        public UserLookup4 GetUserLookup4(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup4>(dbSession, AdministrationKinds.UserLookup(4), id);
        }

        public void DeleteUserLookup4(DBSession dbSession, UserLookup4 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(4), value.Id);
        }

        public UserLookup5 GetUserLookup5(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup5>(dbSession, AdministrationKinds.UserLookup(5), id);
        }

        public void DeleteUserLookup5(DBSession dbSession, UserLookup5 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(5), value.Id);
        }

        public UserLookup6 GetUserLookup6(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup6>(dbSession, AdministrationKinds.UserLookup(6), id);
        }

        public void DeleteUserLookup6(DBSession dbSession, UserLookup6 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(6), value.Id);
        }

        public UserLookup7 GetUserLookup7(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup7>(dbSession, AdministrationKinds.UserLookup(7), id);
        }

        public void DeleteUserLookup7(DBSession dbSession, UserLookup7 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(7), value.Id);
        }

        public UserLookup8 GetUserLookup8(DBSession dbSession, int id)
        {
            return Records.Get<UserLookup8>(dbSession, AdministrationKinds.UserLookup(8), id);
        }

        public void DeleteUserLookup8(DBSession dbSession, UserLookup8 value)
        {
            Records.Delete(dbSession, AdministrationKinds.UserLookup(8), value.Id);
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
