// Stand-in for the report engine (CrystalDecisions.CrystalReports.Engine): a report definition loaded by
// file name with its database logon. Printing goes through the Administration add-in's reporting module,
// which writes the report's data to a file instead of a printer.
using System;
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public Table(string name)
        {
            Name = name;
            LogOnInfo = new TableLogOnInfo();
        }

        public string Name { get; private set; }

        public TableLogOnInfo LogOnInfo { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo ?? new TableLogOnInfo();
        }
    }

    public class Tables : List<Table>
    {
    }

    public class Database
    {
        private readonly Tables _tables = new Tables();

        public Tables Tables
        {
            get { return _tables; }
        }
    }

    public class Subreports : List<ReportDocument>
    {
    }

    public class ReportDocument
    {
        private readonly Database _database = new Database();
        private readonly Subreports _subreports = new Subreports();

        public string FileName { get; private set; }

        public Database Database
        {
            get { return _database; }
        }

        public Subreports Subreports
        {
            get { return _subreports; }
        }

        public ConnectionInfo DatabaseLogon { get; private set; }

        /// <summary>
        /// Loads the report definition from a file. The file must exist.
        /// </summary>
        public void Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Report file not found.", fileName);
            }
            FileName = fileName;
        }

        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            DatabaseLogon = new ConnectionInfo { UserID = user, Password = password, ServerName = server, DatabaseName = database };
        }
    }
}
