using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Extends <see cref="EditableObjectChangeEventArgs" /> and provides Solution
    /// information given a changed Solution.
    /// </summary>
    public class SolutionChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Gets the changed Solution.
        /// </summary>
        public Solution Solution
        {
            // The cast holds because the only constructor shown passes a Solution as the editable
            // object.
            get { return (Solution)EditableObject; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionChangeEventArgs" /> class.
        /// </summary>
        /// <param name="solution">The changed Solution.</param>
        /// <param name="editableObjectChangeType">Type of change made to the Solution.</param>
        public SolutionChangeEventArgs(Solution solution, EditableObjectChangeType editableObjectChangeType)
            : base(solution, editableObjectChangeType)
        {
        }
    }
}
