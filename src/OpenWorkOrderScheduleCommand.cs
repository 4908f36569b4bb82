/*
 * Opens an existing work order schedule for editing. GetWorkOrderSchedule loads it by EntityId
 * through a short-lived database session. ExecuteCore then shows the schedule dialog in modify
 * mode over that object. A result other than OK cancels the execution, but only when args is not
 * null. Running the command requires administrator rights.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Opens the selected WorkOrderSchedule for modification.
	/// </summary>
	[CommandHandler("OpenWorkOrderSchedule")]
    public sealed class OpenWorkOrderScheduleCommand : OpenLookupTableEntityCommand
	{
		#region Constructors
		/// <summary>Create OpenWorkOrderScheduleCommand.</summary>
		public OpenWorkOrderScheduleCommand(ApplicationModule module)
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
            get { return HelpDeskModuleErrorCode.OpenWorkOrderSchedule; }
        }
        #endregion

        #region Public methods

            #region ICloneable Members

            public override object Clone()
            {
                OpenWorkOrderScheduleCommand openWorkOrderScheduleCommand = new OpenWorkOrderScheduleCommand(Module);
                CloneProperties(openWorkOrderScheduleCommand);

                return openWorkOrderScheduleCommand;
            }

            #endregion
        #endregion
		#endregion

        #region Protected methods

        /// <summary>
        /// Only users who pass the administrator check may open a schedule.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // All users that have admin module rights (part of user rights if not explorer contact) can open base data.
            base.ValidateAdministratorAuthorization();
        }

        #endregion

        #region Overridden methods

            #region ApplicationCommand Members

            /// <summary>
            /// The schedule is loaded before the dialog is created, and its session is already
            /// closed by the time the dialog shows.
            /// </summary>
            protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
            {
                WorkOrderSchedule workOrderSchedule = GetWorkOrderSchedule();

                // Modify mode tells the dialog it is editing an existing schedule rather than a
                // new one.
                using (WorkOrderScheduleDialog dialog = new WorkOrderScheduleDialog(workOrderSchedule, EditableObjectChangeType.Modify))
                {
                    // show the dialog
                    DialogResult result = dialog.ShowDialog();

                    // check the result
                    if (result != DialogResult.OK && args != null)
                        args.Cancel = true;
                }
            }

            #endregion

            #region WorkOrder Command Accessor Methods

            private WorkOrderSchedule GetWorkOrderSchedule()
            {
                // Opened with the current user's credentials and reassigned to the connected
                // session inside the using.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        // The value is returned after the using and the finally both run, so the
                        // caller receives an object whose session is closed.
                        return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderSchedule(dbSession, EntityId);
                    }
                }
                finally
                {
                    // Runs on every path, including the return above and any exception from the
                    // service.
                    dbSession.Close();
                }
            }

            #endregion
		#endregion
	}
}
