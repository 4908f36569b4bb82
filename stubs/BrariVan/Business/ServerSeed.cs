// Stand-in for the product's database installation (BrariVan.Business): what a fresh installation holds (the
// open and closed work order statuses) and the technician record of whoever signs in.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Business.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business
{
    /// <summary>
    /// Fills a new store with a fresh installation's records and gives every user who signs in a technician
    /// record (the first user to sign in gets technician 1).
    /// </summary>
    public static class ServerSeed
    {
        private const string LoginsKind = "TechnicianLogin";
        private const int LoginsId = 1;

        static ServerSeed()
        {
            DataStore.RegisterSeeder(SeedFreshInstallation);
        }

        /// <summary>Makes sure that the store holds a fresh installation and a technician for the user.</summary>
        public static void Ensure(Credentials credentials)
        {
            if (credentials != null)
            {
                TechnicianIdOf(credentials);
            }
        }

        /// <summary>The id of the signed-in user's technician record (made on first sign-in).</summary>
        public static int TechnicianIdOf(Credentials credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }
            DataStore store = DataStore.Current;
            string login = credentials.PrincipalName ?? credentials.FullName ?? string.Empty;
            lock (store)
            {
                Dictionary<int, string> logins = store.Get(LoginsKind, LoginsId) as Dictionary<int, string>;
                if (logins == null)
                {
                    logins = new Dictionary<int, string>();
                    store.Put(LoginsKind, LoginsId, logins);
                }
                foreach (KeyValuePair<int, string> pair in logins)
                {
                    if (string.Equals(pair.Value, login, StringComparison.OrdinalIgnoreCase) && store.Contains(AdministrationKinds.Technician, pair.Key))
                    {
                        return pair.Key;
                    }
                }
                Technician technician = new Technician();
                technician.Name = credentials.FullName ?? login;
                int id = store.NextId(AdministrationKinds.Technician);
                technician.Id = id;
                store.Put(AdministrationKinds.Technician, id, technician);
                logins[id] = login;
                return id;
            }
        }

        private static void SeedFreshInstallation(DataStore store)
        {
            AddStatus(store, "Open", WorkOrderSystemStatus.Open);
            AddStatus(store, "Closed", WorkOrderSystemStatus.Closed);
        }

        private static void AddStatus(DataStore store, string name, WorkOrderSystemStatus systemStatus)
        {
            if (store.All(HelpDeskKinds.WorkOrderStatus).OfType<WorkOrderStatus>().Any(s => s.SystemStatus == systemStatus && s.IsSystemOwned))
            {
                return;
            }
            WorkOrderStatus status = new WorkOrderStatus();
            status.Name = name;
            status.SystemStatus = systemStatus;
            status.IsSystemOwned = true;
            status.CanBeParent = true;
            status.CanBeChosen = true;
            int id = store.NextId(HelpDeskKinds.WorkOrderStatus);
            status.Id = id;
            store.Put(HelpDeskKinds.WorkOrderStatus, id, status);
        }
    }
}
