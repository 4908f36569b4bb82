/*
 * Pairs the solutions module's menu paths with integer Ids and defines its keyboard shortcuts as
 * Windows Forms Keys values.
 */
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  public static class SolutionsMenuBarKeys
  {
    #region Constants (12) 
    public const string Delete = "Edit.Delete";
    public const int DeleteId = 526;

    public const string NewSolution = "File.NewSolution";
    public const int NewSolutionId = 1898;

    public const string NewTopic = "File.NewTopic";
    public const int NewTopicId = 1897;

    /// <summary>
    /// Open uses the path "Edit.Open" under Edit, and Delete uses the generic "Edit.Delete", while
    /// the new and print items sit under File.
    /// </summary>
    public const string Open = "Edit.Open";
    public const int OpenId = 1882;

    public const string PrintSolution = "File.PrintSolution";
    public const int PrintSolutionId = 523;

    public const string SearchSolutions = "Tools.Search";
    public const int SearchSolutionsId = 536;
    #endregion Constants 

    #region Fields (7) 
    public const Keys DeleteSolutionShortcutKeys = Keys.Delete;
    /// <summary>
    /// New solution has two shortcuts, Ctrl+Shift+S here and Ctrl+N below, held as separate
    /// constants.
    /// </summary>
    public const Keys NewSolutionGlobalShortcutKey = Keys.S | Keys.Shift | Keys.Control;
    public const Keys NewSolutionShortcutKeys = Keys.N | Keys.Control;
    public const Keys NewTopicShortcutKeys = Keys.T | Keys.Control;
    public const Keys OpenShortcutKeys = Keys.O | Keys.Control;
    public const Keys PrintSolutionShortcutKeys = Keys.P | Keys.Control;
    public const Keys SearchSolutionsShortcutKeys = Keys.F | Keys.Control;
    #endregion Fields 
  }
}
