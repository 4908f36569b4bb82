// Stand-in for the report engine's shared types (CrystalDecisions.Shared): database logon settings.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string UserID { get; set; }

        public string Password { get; set; }

        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public bool IntegratedSecurity { get; set; }
    }

    /// <summary>
    /// This stub holds only the connection, while the real class also carries the table and report
    /// names.
    /// </summary>
    public class TableLogOnInfo
    {
        public TableLogOnInfo()
        {
            ConnectionInfo = new ConnectionInfo();
        }

        public ConnectionInfo ConnectionInfo { get; set; }
    }
}
