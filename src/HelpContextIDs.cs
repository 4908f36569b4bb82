namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// Help topics (context ids of the help file) of the add-in's windows that keep no topic
  /// constant of their own. Work order windows use topic 2000 and knowledge base windows 7000.
  /// </summary>
  internal static class HelpContextIDs
  {
    /// <summary>
    /// The work orders explorer shows the work order topic, as the change management explorer
    /// shows the topic of its request for change window (8051) and the solutions explorer the
    /// knowledge base topic.
    /// </summary>
    internal const int HelpDeskexplorer = 2000;

    /// <summary>
    /// Copying a work order is described under the work order topic.
    /// </summary>
    internal const int CopyWorkOrderDialog = 2000;

    /// <summary>
    /// The solution search of Insert Solution shows the knowledge base topic that every
    /// solution window uses.
    /// </summary>
    internal const int InsertSolutionDialog = 7000;
  }
}
