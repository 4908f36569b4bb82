// Placeholder written by helper/winforms; owner: helper/server
// Stand-in for a row of a data access view (BrariVan.Core.DataAccess): the rows that the client's grids show.
using System.Data;

namespace BrariVan.Core.DataAccess
{
    public class BrariVanDataRow : DataRow
    {
        public BrariVanDataRow(DataRowBuilder builder)
            : base(builder)
        {
        }
    }
}
