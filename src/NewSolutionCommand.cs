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
    /// This class represents an action that creates a Solution.
    /// </summary>
    [CommandHandler("NewSolution")]
    public sealed class NewSolutionCommand : CreateEntityCommand
    {
        /// <summary>
        /// Gets the error code for exceptions.
        /// </summary>
        /// <value>The error code for exceptions.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.NewSolution;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewSolutionCommand"/> class.
        /// </summary>
        /// <param name="module">The owner module.</param>
        public NewSolutionCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region AOM overriden methods

        /// <summary>
        /// Tests to see if the security manager is authorized to execute the method.
        /// </summary>
        /// <exception cref="BrariVan.Core.Security.UnauthorizedAccessException">An exception if the security is not authorized to run the command</exception>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);
        }

        /// <summary>
        /// Ensures the command logic.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                try
                {
                    // Stays null unless the args carry a topic or the user picks one, so the
                    // solution may be created without a topic.
                    KnowledgeBaseType topic = null;
                    bool onTheFly = false;

                    // if this is from the explorer, then it has an associated topic.
                    SolutionCommandExecutionEventArgs solutionArgs = args as SolutionCommandExecutionEventArgs;
                    // Args of this type come from the explorer and already carry the topic, so no
                    // prompt is shown.
                    if (solutionArgs != null)
                    {
                        topic = solutionArgs.Topic;
                    }
                    // otherwise user have to create it
                    else if (args.CommandName == "AddOnTheFly")
                    {
                        onTheFly = true;

                        // prompt for topic (need to create the topic if currently there is none).
                        if (SolutionsCommon.PromptForTopic(ref topic, null) == false)
                        {
                            // Cancelling the topic prompt cancels the whole command before any
                            // solution is created.
                            args.Cancel = true;
                            return;
                        }
                    }

                    Solution solution = HelpDeskAddIn.Instance.SolutionsModule.NewSolution(topic);

                    if (onTheFly)
                    {
                        SolutionDetailWindow window = new SolutionDetailWindow(
                            solution,
                            EditableObjectChangeType.Create);

                        window.MinimizeBox = false;
                        window.MaximizeBox = false;

                        // Show this control as modeless if the sender is the search dialog.
                        if (sender is ModuleSearchDialog)
                        {
                            window.Show();
                        }
                        else
                        {
                            DialogResult dialogResult = window.ShowDialog();

                            // Any result other than OK, including closing the window, counts as a
                            // cancel.
                            args.Cancel = !(dialogResult == DialogResult.OK);

                            if (args.Cancel == false)
                            {
                                NewEntity = window.Solution;
                                NewEntityInfo = window.Solution;
                            }
                            else
                            {
                                // Cleared on cancel so a caller never reads an entity from an
                                // earlier run.
                                NewEntity = null;
                                NewEntityInfo = null;
                            }

                            // Only the modal window is disposed here; the modeless one must stay
                            // alive after this method returns.
                            window.Dispose();
                        }
                    }
                    else
                    {
                        // Start editing.
                        SolutionEntity solutionEntity = new SolutionEntity(solution, EditableObjectChangeType.Create);
                        // Outside the on-the-fly path the solution is handed to an editing entity
                        // instead of a dialog.
                        solutionEntity.Activate();
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including one from the dialog, is rethrown with the same code
                    // and the command data.
                    throw new ApplicationErrorException(ex, CommandErrorCode.InvalidPropertyValue, Data);
                }
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // A clone gets a fresh instance on the same module, then copies the shared command
            // properties.
            NewSolutionCommand command = new NewSolutionCommand(Module);
            CloneProperties(command);

            return command;
        }

        #endregion
    }
}
