using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Provides accompanying information for all Solution-related events.
    /// </summary>
    public class SolutionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Settable after construction so handlers can change the id.
        /// </summary>
        private int _solutionId;

        /// <summary>
        /// Gets or sets the Solution ID of the Solution.
        /// </summary>
        public int SolutionId
        {
            get { return _solutionId; }
            set { _solutionId = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionEventArgs" /> class.
        /// </summary>
        /// <param name="solutionId">The Solution ID of the Solution.</param>
        /// <remarks>
        /// You can get the ID of a solution through the Id properties in Solution.
        /// </remarks>
        public SolutionEventArgs(int solutionId)
        {
            _solutionId = solutionId;
        }
    }

    /// <summary>
    /// Extends <see cref="SolutionEventArgs" /> and Provides accompanying information for Solution-related events when
    /// a Solution is copied.
    /// </summary>
    public class SolutionCopyEventArgs : SolutionEventArgs
    {
        private int _sourceSolutionId;

        /// <summary>
        /// Gets or sets the Solution ID of the Solution that was the source of the copy.
        /// </summary>
        public int SourceSolutionId
        {
            get { return _sourceSolutionId; }
            set { _sourceSolutionId = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionCopyEventArgs" /> class.
        /// </summary>
        /// <param name="sourceSolutionId">The Solution ID of the Solution that acted as the source of the copy.</param>
        /// <param name="solutionId">The Solution ID of the Solution that was the target of the copy.</param>
        /// <remarks>
        /// You can get the ID of a Solution through the Id properties in Solution.
        /// </remarks>
        public SolutionCopyEventArgs(int sourceSolutionId, int solutionId)
            : base(solutionId)
        {
            // Set through the property after the base constructor has stored the target id.
            SourceSolutionId = sourceSolutionId;
        }
    }

    /// <summary>
    /// Extends <see cref="SolutionEventArgs" /> and Provides accompanying information for Solution-related events when
    /// a Solution is being created.
    /// </summary>
    public class SolutionCreateEventArgs : SolutionEventArgs
    {
        /// <summary>
        /// Stays null when built from an id alone.
        /// </summary>
        private Solution _solution;

        /// <summary>
        /// Gets the new Solution.
        /// </summary>
        public Solution Solution
        {
            get { return _solution; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionCreateEventArgs" /> class.
        /// </summary>
        /// <param name="solution">The new Solution.</param>
        /// <remarks>
        /// You can get the ID of a Solution through the Id properties in Solution.
        /// </remarks>
        public SolutionCreateEventArgs(Solution solution)
            : base(solution.Id)
        {
            _solution = solution;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionCreateEventArgs" /> class.
        /// </summary>
        /// <param name="solutionId">The solution id.</param>
        public SolutionCreateEventArgs(int solutionId)
            : base(solutionId)
        {
        }
    }
}
