/*
 * A Dictionary<int, int> with no added members, giving the map its own type.
 */
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    internal class AssignmentIncidentDictionary : Dictionary<int, int>
    {
    }
}
