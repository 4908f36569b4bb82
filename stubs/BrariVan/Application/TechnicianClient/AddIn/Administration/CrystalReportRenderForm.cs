// Stand-in for the Administration add-in's report window (BrariVan.Application.TechnicianClient.AddIn.Administration):
// the window that shows a rendered report.
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class CrystalReportRenderForm : Form
    {
    }
}
