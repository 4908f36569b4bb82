using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>
    /// Used to open the detail window of the selected work order template
    /// </summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>templates,AOM</keywords>
    public class OpenWorkOrderTemplateCommand : ApplicationCommand
    {
        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public OpenWorkOrderTemplateCommand(ApplicationModule module)
            : base(module)
        {
        }

        #endregion
        #region Private Constants

        /// <summary>
        /// Metadata to warn the user when there are more than x items selected.
        /// </summary>
        private const int _WarnOnEditingManyRowsMessageMetadataId = 798;

        /// <summary>
        /// Metadata for the title of the dialog warning the user when there are more than x items selected.
        /// </summary>
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 797;

        /// <summary>
        /// The threshold to "trigger" warning the user when the number of editors to be opened is
        /// above x.
        /// </summary>
        private const int _WarnOnEditingManyRowsThreshold = 5;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Opens the detail window of the selected work order template
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The cast requires callers to supply WorkOrderEventArgs; any other argument type
            // throws InvalidCastException.
            IdCollection workOrderIds = ((WorkOrderEventArgs)args).WorkOrderIds;

            // A count of 6 or more asks for confirmation first; with exactly 5, the windows open
            // without a prompt.
            if (workOrderIds.Count > _WarnOnEditingManyRowsThreshold)
            {
                // workOrderIds.Count is passed as the value to show in the localized warning text.
                DialogResult result = HelpDeskAddIn.Instance.ShowDialog(_WarnOnEditingManyRowsMessageMetadataId, _WarnOnEditingManyRowsMessageTitleMetadataId, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, workOrderIds.Count);
                if (result == DialogResult.No)
                    return;
            }

            // The wait cursor stays up until every editor has been opened and is restored even if
            // one of them throws.
            using (WaitCursor cursor = new WaitCursor())
            {
                foreach (int workOrderId in (IdCollection) workOrderIds)
                {
                    HelpDeskAddIn.Instance.HelpDeskModule.OpenWorkOrder(workOrderId);
                }
            }

        }

        /// <summary>
        /// Clones this command
        /// </summary>
        public override object Clone()
        {
            OpenWorkOrderTemplateCommand cloneCommand = new OpenWorkOrderTemplateCommand(Module);
            CloneProperties(cloneCommand);
            return cloneCommand;
        }

        /// <summary>
        /// Returns the error code to be used for exceptions.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenWorkOrderTemplate; }
        }

        #endregion
    }
}
