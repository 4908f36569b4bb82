/*
 * Names the solutions module's commands as string constants.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class SolutionsModuleCommandName
  {
    #region Constants (12) 
    /// <summary>
    /// Copy, Delete and Open use the bare values "Copy", "Delete" and "Edit", so OpenSolution's
    /// runtime name is "Edit". The other names repeat their identifiers.
    /// </summary>
    public const string CopySolution = "Copy";
    public const string DeleteSolution = "Delete";
    public const string DeleteTopic = "DeleteTopic";
    public const string GetSolutionFromDataRow = "GetSolutionFromDataRow";
    public const string NewSolution = "NewSolution";
    public const string NewTopic = "NewTopic";
    public const string OpenSolution = "Edit";
    public const string OpenTopic = "OpenTopic";
    public const string PrintSolution = "PrintSolution";
    public const string SearchSolutions = "SearchSolutions";
    public const string SetSolutionState = "SetSolutionState";
    public const string ShowSolutionPreview = "ShowSolutionPreview";
    #endregion Constants 
  }
}
