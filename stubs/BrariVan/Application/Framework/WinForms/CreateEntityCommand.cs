// Stand-in for the client's entity creation command (BrariVan.Application.Framework.WinForms). Written by
// helper/client, which the brief gives the command classes; src/ uses it in files that import this namespace
// but not BrariVan.Application.Framework.AOM, so it lives here.
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>
    /// A command that creates a new entity; it leaves the new entity and its summary ("info") object.
    /// </summary>
    public abstract class CreateEntityCommand : ApplicationCommand
    {
        protected CreateEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// A name typed by the user for the new entity (for example in a combo box).
        /// </summary>
        public string EntityName { get; set; }

        public object NewEntity { get; set; }

        public object NewEntityInfo { get; set; }

        /// <summary>
        /// Reads the summary object of the entity with the given id in a new session.
        /// </summary>
        protected object RefreshInfoObject(int id)
        {
            BrariVan.Core.DataAccess.DBSession session = BrariVan.Core.DataAccess.DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    return GetInfoObject(session, id);
                }
            }
            finally
            {
                session.Close();
            }
        }

        protected virtual object GetInfoObject(BrariVan.Core.DataAccess.DBSession dbSession, int id)
        {
            return null;
        }
    }
}
