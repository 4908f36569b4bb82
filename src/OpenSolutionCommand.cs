using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// This class represents an action that opens the selected Solution.
    /// </summary>
    [CommandHandler("Edit")]
    public sealed class OpenSolutionCommand : SolutionCommand
    {
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return SolutionsModuleErrorCode.OpenSolution;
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
                // At least one solution must be selected before either source below is checked.
                if (SelectedSolutionsCount >= 1)
                {
                    // From grid in the right pane
                    if (Data is BrariVanGrid)
                    {
                        prerequisiteMet = true;
                    }
                    else if (SolutionTree != null && SolutionTree.FocusedNode.Tag != null)
                    {
                        prerequisiteMet = true;
                    }
                }
                return prerequisiteMet;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenSolutionCommand"/> class.
        /// </summary>
        /// <param name="module">The owning module.</param>
        public OpenSolutionCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region AOM Override Methods

        /// <summary>
        /// Authorizes the command before it is run.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Opening needs only view rights, not add rights.
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.ViewWorkOrder);
        }

        /// <summary>
        /// Ensures the command logic.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                try
                {
                    // Opens the solution identified by the current selection.
                    HelpDeskAddIn.Instance.SolutionsModule.OpenSolution(SelectedSolutionId);
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown with the command data attached.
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
            OpenSolutionCommand command = new OpenSolutionCommand(Module);
            CloneProperties(command);
            return command;
        }

        #endregion
    }
}
