using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Provides accompanying information for <see cref="AddIn.HelpDesk.NewSolutionCommand" />.
    /// </summary>
    public class SolutionCommandExecutionEventArgs : CommandExecutionEventArgs
    {
        /// <summary>
        /// Both values are fixed at construction; there are no setters.
        /// </summary>
        private ResolutionWorkOrderNote _note;
        private KnowledgeBaseType _topic;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionCommandExecutionEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="note">The note.</param>
        /// <param name="topic">The topic.</param>
        public SolutionCommandExecutionEventArgs(string name, ResolutionWorkOrderNote note, KnowledgeBaseType topic)
            : base(name)
        {
            // Either argument may be null; NewSolutionCommand reads only the topic.
            _note = note;
            _topic = topic;
        }

        #region Properties

        /// <summary>
        /// Gets the note.
        /// </summary>
        /// <value>The note.</value>
        public ResolutionWorkOrderNote Note
        {
            get { return _note; }
        }

        /// <summary>
        /// Gets the topic.
        /// </summary>
        /// <value>The topic.</value>
        public KnowledgeBaseType Topic
        {
            get { return _topic; }
        }
        #endregion
    }
}
