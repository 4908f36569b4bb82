using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Represents an action that opens the selected topic.
    /// </summary>
    [CommandHandler("OpenTopic")]
    public sealed class OpenTopicCommand : SolutionCommand
    {
        /// <summary>
        /// Gets the error code to be returned upon error.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.OpenTopic;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enabling prerequisite met.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enabling prerequisite met; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool prerequisiteMet = false;
                // Unlike opening a solution, the tree is not checked for null here, so this needs
                // a tree with a focused node.
                if (SelectedSolutionsCount >= 1 && SolutionTree.FocusedNode.Tag != null)
                {
                    prerequisiteMet = true;
                }
                return prerequisiteMet;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenTopicCommand" /> class.
        /// </summary>
        /// <param name="module">The module that owns this command.</param>
        public OpenTopicCommand(ApplicationModule module)
            : base(module)
        { }

        #region AOM Override Methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Opening a topic needs only view rights.
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        /// <summary>
        /// Invokes the command code
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">Arguments containing event-specific data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                try
                {
                    // The topic id comes from the explorer window's current topic, not from the
                    // command data.
                    HelpDeskAddIn.Instance.SolutionsModule.OpenTopic(
                        SolutionsCommon.GetCurrentTopicId(ApplicationWindow as SolutionsExplorer));
                }
                catch (Exception ex)
                {
                    throw new ApplicationErrorException(ex, CommandErrorCode.InvalidPropertyValue, Data);
                }
            }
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
            OpenTopicCommand command = new OpenTopicCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion
    }
}
