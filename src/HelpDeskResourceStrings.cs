namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// Ids of labels in the client's metadata store that the add-in reads by name rather than by
  /// a constant of the reading class.
  /// </summary>
  internal static class HelpDeskResourceStrings
  {
    /// <summary>
    /// The name of the lookup table that change management policies are kept in: the label of
    /// the "Change Management Policies" base data panel of the administration console.
    /// </summary>
    internal const int IdChangeManagementPolicy = 5840;
  }
}
