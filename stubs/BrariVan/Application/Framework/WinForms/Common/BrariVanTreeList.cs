// Stand-in for the client's tree list (BrariVan.Application.Framework.WinForms.Common): the suite's tree
// list with the client's defaults.
using DevExpress.XtraTreeList;

namespace BrariVan.Application.Framework.WinForms.Common
{
    public class BrariVanTreeList : TreeList
    {
    }
}
