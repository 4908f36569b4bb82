// Placeholder written by helper/client; owner: helper/server
// Stand-in for the data access layer's unit of work (BrariVan.Core.DataAccess): only the shape that the
// client framework's CreateEntityCommand needs until the server stand-in provides the real one.
using System;
using BrariVan.Core.Credential;

namespace BrariVan.Core.DataAccess
{
    public class DBSession : IDisposable
    {
        public Credentials Credentials { get; private set; }

        public static DBSession OpenNew(Credentials credentials)
        {
            return new DBSession { Credentials = credentials };
        }

        public DBSession Connect()
        {
            return this;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
