/*
 * Creates a new help-desk work order and opens it in an editor. If the first command argument is
 * an Incident, the new work order is an Assignment under it; otherwise it is a stand-alone
 * Incident. When timing logging is enabled, the elapsed time is logged and shown in the status
 * bar.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    [CommandHandler("NewWorkOrder")]
    public sealed class NewWorkOrderCommand : CreateEntityCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.NewWorkOrder; }
        }

        public NewWorkOrderCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(HelpDeskSecurableOperations.AddWorkOrder);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (new WaitCursor())
            {
                Stopwatch timerStopwatch = new Stopwatch();
                Incident parentIncident = null;
                WorkOrder newWorkOrder;
                
                // Only the first argument is examined; an argument of any type other than Incident
                // is ignored, so a new Incident is created.
                if (ArgumentList != null && ArgumentList.Count > 0)
                {
                    parentIncident = ArgumentList[0] as Incident;
                }

                if (parentIncident == null)
                {
                    newWorkOrder = new Incident();
                }
                else
                {
                    newWorkOrder = new Assignment();
                    ((Assignment)newWorkOrder).ParentIncidentId = parentIncident.Id;
                }

                // The object returned by CreateNewWorkOrder replaces the local one, so the editor
                // receives whatever that call produces.
                newWorkOrder = HelpDeskCommon.CreateNewWorkOrder(newWorkOrder);

                // The New change type marks the entity as unsaved, not as an existing record being
                // edited.
                WorkOrderEntity editor = new WorkOrderEntity(newWorkOrder, EditableObjectChangeType.New);
                editor.Activate();

                // The stopwatch is stopped even when timing logging is off, but its time is used
                // only when logging is enabled.
                timerStopwatch.Stop();
                if (Log.IsTimingLoggingEnabled)
                {
                    String message = "New work order created";

                    Log.Timing(timerStopwatch, message);
                    // The same text is written to the log and, with the elapsed seconds added, to
                    // the status bar.
                    TDE.ShowStatus(message + " in " + timerStopwatch.ElapsedSeconds() + " secs.");
                }
            }
        }

		public override object Clone()
		{
		    var command = new NewWorkOrderCommand(Module);
			CloneProperties(command);
			return command;
		}
	}
}
