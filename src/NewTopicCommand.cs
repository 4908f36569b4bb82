using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class represents an action to create a new Solution Topic.
    /// </summary>
    [CommandHandler("NewTopic")]
    public sealed class NewTopicCommand : SolutionCommand
    {
        #region Fields

        /// <summary>
        /// The parent topic.
        /// </summary>
        private global::BrariVan.Core.BOM.HelpDesk.KnowledgeBaseType _parentTopic;

        /// <summary>
        /// Determines if the UI should be shown.
        /// </summary>
        private bool _showUI = true;

        #endregion

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.NewTopic;
            }
        }

        /// <summary>
        /// Gets or sets the parent topic.
        /// </summary>
        /// <value>The parent topic.</value>
        public KnowledgeBaseType ParentTopic
        {
            get { return _parentTopic; }
            set { _parentTopic = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show UI].
        /// </summary>
        /// <value><c>true</c> if [show UI]; otherwise, <c>false</c>.</value>
        public bool ShowUI
        {
            get { return _showUI; }
            set { _showUI = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewTopicCommand"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public NewTopicCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region AOM Override Methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);
        }

        /// <summary>
        /// Ensures the command logic.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // An explicitly set parent topic wins; otherwise the topic focused in the explorer
            // window is used, which may be null.
            KnowledgeBaseType parentTopic = _parentTopic == null ?
                SolutionsCommon.GetCurrentTopic(ApplicationWindow as SolutionsExplorer) : _parentTopic;

            using (WaitCursor cursor = new WaitCursor())
            {
                try
                {
                    // Create a leaf topic
                    KnowledgeBaseType topic = CreateTopic(parentTopic);

                    // Show UI
                    if (_showUI)
                    {
                        // With the UI shown, saving is left to the topic dialog; only an OK result
                        // returns the topic.
                        if (HelpDeskAddIn.Instance.SolutionsModule.NewTopic(topic) != DialogResult.OK)
                        {
                            // Result is cleared on cancel so callers can test it for null.
                            Result = null;
                            args.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // If user decides not to see the UI, then topic should be saved explicitly.
                        SolutionsCommon.SaveTopic(topic);
                    }

                    // Return topic.
                    Result = topic;
                }
                catch (Exception ex)
                {
                    throw new ApplicationErrorException(ex, CommandErrorCode.InvalidPropertyValue, Data);
                }
            } // end using
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Creates the topic.
        /// </summary>
        /// <param name="parentTopic">The parent topic.</param>
        /// <returns>KnowledgeBaseType.</returns>
        private KnowledgeBaseType CreateTopic(KnowledgeBaseType parentTopic)
        {
            KnowledgeBaseType topic = new KnowledgeBaseType();

            // Set its name.
            topic.Name = HelpDeskCommon.GetMetaString(1873);

            // Add it to the parent topic.
            if (parentTopic != null)
            {
                parentTopic.KnowledgeBaseTypes.Add(topic);
            }

            return topic;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Gets the clone.
        /// </summary>
        /// <returns>ApplicationCommand.</returns>
        public override object Clone()
        {
            // A clone gets a fresh instance on the same module, then copies the shared command
            // properties.
            NewTopicCommand command = new NewTopicCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion
    }
}
