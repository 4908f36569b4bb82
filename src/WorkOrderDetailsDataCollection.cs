/*
 * A named collection type for WorkOrderDetailsData items, adding nothing to Collection<T>.
 */
using System.Collections.ObjectModel;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class WorkOrderDetailsDataCollection : Collection<WorkOrderDetailsData>
	{
	}
}
