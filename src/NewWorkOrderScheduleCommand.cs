/*
 * Creates a work order schedule by opening the schedule dialog in create mode over a fresh
 * WorkOrderSchedule. On OK the filled object is published as NewEntity. Any other result clears
 * NewEntity and cancels the execution. Authorization requires administrator rights.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Creates a new WorkOrderSchedule through the schedule dialog.
	/// </summary>
	[CommandHandler("NewWorkOrderSchedule")]
    public sealed class NewWorkOrderScheduleCommand : CreateEntityCommand
	{
		#region Constructors
		/// <summary>Create NewWorkOrderScheduleCommand.</summary>
		public NewWorkOrderScheduleCommand(ApplicationModule module)
			: base(module)
		{
		}
		#endregion

        #region Private methods

        #region Properties
        /// <summary>
        /// Error code reported for failures in this command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewWorkOrderSchedule; }
        }
        #endregion

        #region Public methods

            #region ICloneable Members

            public override object Clone()
            {
                NewWorkOrderScheduleCommand newWorkOrderScheduleCommand = new NewWorkOrderScheduleCommand(Module);
                CloneProperties(newWorkOrderScheduleCommand);

                return newWorkOrderScheduleCommand;
            }

            #endregion
        #endregion
		#endregion

        #region Protected methods

        /// <summary>
        /// Only users who pass the administrator check may run this command.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // All users that have admin module rights (part of user rights if not explorer contact) can open base data.
            base.ValidateAdministratorAuthorization();
        }

        #endregion

        #region Overridden methods

            #region ApplicationCommand Members

            protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
            {
                // The dialog edits this instance in place, so after OK it holds the values the
                // user entered.
                WorkOrderSchedule newWorkOrderSchedule = new WorkOrderSchedule();

                // The using disposes the dialog on every result once it closes.
                using (WorkOrderScheduleDialog dialog = new WorkOrderScheduleDialog(newWorkOrderSchedule, EditableObjectChangeType.Create))
                {
                    // show the dialog
                    DialogResult result = dialog.ShowDialog();

                    // check the result
                    if (result == DialogResult.OK)
                        NewEntity = newWorkOrderSchedule;
                    else
                    {
                        // NewEntity is cleared so that a cancelled dialog leaves no partially
                        // filled schedule behind.
                        NewEntity = null;
                        args.Cancel = true;
                    }
                }
            }

            #endregion
		#endregion
	}
}
