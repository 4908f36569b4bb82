/*
 * Lets the user pick a Solution in a search dialog and announces it for a work order. ExecuteCore
 * shows a wait cursor, configures an EntitySearchDialog with the solution search item, its
 * metadata ids and help id, and shows it modally. On OK with a Solution selected, it sets Result
 * and raises SolutionInserted with the sender as the work order; any other dialog result cancels
 * the command. Clone builds a new instance on the same module and copies properties through
 * CloneProperties.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    using System;
    using System.Windows.Forms;

    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Framework.ErrorHandling;

    /// <summary>
    /// Registers this class as the handler for the command named "InsertSolution".
    /// </summary>
    [CommandHandler( "InsertSolution" )]
    public sealed class InsertSolutionCommand : InsertIntoResolutionNoteCommand
    {
        // Constructors.  
		public InsertSolutionCommand( ApplicationModule module ) : base( module ) 
        {
        }
        
		// Properties.		
        protected override ErrorCode ErrorCode
        {
            get
            {
                // Error code reported for failures of this command.
                return HelpDeskModuleErrorCode.InsertSolution;
            }
        }

        // protected/private methods.
        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            using ( new WaitCursor() )
            {
                using ( EntitySearchDialog dialog = new EntitySearchDialog() )
                {
                    // Create search item.
                    EntitySearchItem searchItem = SolutionsSearchItems.SolutionSearchItem;
                    searchItem.EntitySearchMetadata = SolutionsSearchMetadata.InsertSolutionMetadataIds;

                    // Place the built search item into the search dialog.
                    dialog.EntitySearchItem = searchItem;
                    dialog.AddOnTheFlySecurableOperation = HelpDeskSecurableOperations.AddWorkOrder;
					dialog.HelpContextId = HelpContextIDs.InsertSolutionDialog;

                    // Display the dialog.
                    DialogResult result = dialog.ShowDialog();
                    if ( result == DialogResult.OK )
                    {
                        // If the user selects OK, set the result and raise the insert event.
                        WorkOrder workOrder = sender as WorkOrder;
                        // If nothing is selected or the selection is not a Solution, Result
                        // becomes null, no event is raised and args.Cancel stays unset.
                        Solution entity = dialog.SelectedEntity as Solution;

                        this.Result = entity;

                        if ( this.Result != null )
                        {
                            this.HelpDeskAddIn.HelpDeskModule.Events.SolutionInserted( this, new SolutionInsertEventArgs( workOrder, entity ) );
                        }
                    }
                    else
                    {
                        // Any result other than OK, such as closing the dialog, marks the command
                        // as cancelled.
                        args.Cancel = true;
                    }
                }
            }
        }

        public override Object Clone()
        {
            InsertSolutionCommand command = new InsertSolutionCommand( this.Module );
            this.CloneProperties( command );

            return command;
        }
    }
}
