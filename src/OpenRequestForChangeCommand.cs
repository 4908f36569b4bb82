namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    using BrariVan.Business.ChangeManagement;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.ChangeManagement;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;

 	/// <summary>
    /// Command for opening a request for change.
    /// </summary>
    [CommandHandler("OpenRequestForChangeCommand")]
    public class OpenRequestForChangeCommand : RequestForChangeCommand
    {
        #region Accessors
        /// <summary>
        /// The ErrorCode for this command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            // Errors raised while this command runs are reported under this code.
            get { return ChangeManagementModuleErrorCode.OpenRequestForChangeError; }
        }

        /// <summary>
        /// A bool indicating whether or not enabling prerequisites are met such that command should be in enabled state.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            // The command is enabled only when at least one request is selected.
            get { return (this.SelectedRequestForChangesCount > 0) ? true : false ; }
        }      
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of OpenRequestForChangeCommand
        /// </summary>
        /// <param name="module">Change Managmenet Module</param>
        public OpenRequestForChangeCommand(ApplicationModule module)
            : base(module)
        {
        }
        #endregion

        #region Command Implementation

        /// <summary>
        /// Authorize this Command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Administrators, or users allowed to view requests for change, may open them.
            ValidateAdministratorAuthorizationOrOperation(ChangeManagementSecurableOperations.ViewRequestForChange);
        }
        
        /// <summary>
        /// Creates a deep copy of the current object.
        /// </summary>
        /// <returns>The newly cloned ApplicationCommand object</returns>
        public override object Clone()
        {
            OpenRequestForChangeCommand newObject = new OpenRequestForChangeCommand(base.Module);
            this.CloneProperties(newObject);

            return newObject;
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <param name="sender">The object that generated this command's execution event.</param>
        /// <param name="args">A CommandExecutionEventArgs containing relevant information about this event.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (SelectedRequestForChangesCount > 0)
            {
                // The RFCDetailDialog built in the data framework takes in a RequestForChange instead of
                // just an id.  The RequestForChange is a bare bones (but valid format) 
                // because we don't want to fully populate it until we need the data.  The RFCDetailDialog
                // will know how to fully populate the object it gets.  Having it fully populated creates
                // an extra transaction (or many extra transactions if the full set of summary stuff is 
                // pulled) up front which will not always be needed.  This way, we do what's fast and can
                // fill in the data only when needed.
                RFCDetailDialog changeEntityDialog = new RFCDetailDialog();
                // Only the first selected id is opened; any further selections are ignored.
                changeEntityDialog.RequestForChange = ChangeManagementModule.GetRequestForChange(this.SelectedRequestForChangeIds[0]);

                changeEntityDialog.ShowDialog();
            }
        }
        #endregion
    }
}
