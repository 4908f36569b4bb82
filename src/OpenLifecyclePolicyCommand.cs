using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>
    /// Used to open lifecycle policy.
    /// </summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>lifecyclepolicy,AOM</keywords>
    [CommandHandler(HelpDeskAddInCommandName.OpenLifecyclePolicy)]
    public sealed class OpenLifecyclePolicyCommand : ComboBoxOpenEntityCommand<int, WorkOrderLifecyclePolicy>
    {
        #region Properties

        ///<summary>
        /// Id of the lifecycle policy to open.
        /// </summary>
        public int PolicyId
        {
            // PolicyId is stored in the inherited InfoObject, so the base class's lookup and
            // cloning see the same value without a separate field.
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        /// <summary>
        /// Holds the agreement to pass to the detail window for one execution only; ExecuteCore
        /// resets it after the window closes.
        /// </summary>
        private ServiceLevelAgreement _boundToSLA = null;
        public ServiceLevelAgreement BoundToSLA
        {
            get
            {
                return _boundToSLA;
            }
            set
            {
                _boundToSLA = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// constructor
        /// </summary>
        public OpenLifecyclePolicyCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        public override object Clone()
        {
            OpenLifecyclePolicyCommand clonedObject = new OpenLifecyclePolicyCommand(Module);
            CloneProperties(clonedObject);
            return clonedObject;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns the error code to be used for exceptions.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenLifecyclePolicy; }
        }

        /// <summary>
        /// Checks to see if the user has the correct permissions to perform this operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Opens the lifecycle policy with the given id.  Displays a message if the policy cannot be found.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // RetrieveBOMObject goes through GetBOMObject below; a null result means the id no
            // longer matches a policy.
            WorkOrderLifecyclePolicy policy = RetrieveBOMObject(PolicyId);

            if (policy == null)
            {
                // The -1 argument is passed through unchanged to the base message routine.
                DisplayItemNotInLookupTableMessage(PolicyId.ToString(), -1);
            }
            else
            {
                DialogResult result = DialogResult.None;
                using (LifecyclePolicyDetailWindow window = new LifecyclePolicyDetailWindow(policy, EditableObjectChangeType.Edit))
                {
                    // The SLA must be set before ShowDialog so the window can use it while it is
                    // open.
                    window.BoundToSLA = BoundToSLA;
                    result = window.ShowDialog();
                    // The window may hand back a different policy instance than the one passed in,
                    // so the local variable is refreshed from it.
                    policy = window.Policy;

                    if (result == DialogResult.OK)
                    {
                        // Listeners are notified only when the user confirms with OK; any other
                        // result marks the command as cancelled.
                        window.InvokePolicyNotification(EditableObjectChangeType.Edit);
                    }
                    else
                    {
                        // args can be null when the command is run without event arguments, so it
                        // is checked before cancelling.
                        if (args != null)
                            args.Cancel = true;

                    }
                    // Clearing the SLA after every run keeps a later execution from reusing a
                    // binding it was not given.
                    _boundToSLA = null;
                }
            }
        }

        /// <summary>
        /// Gets an instance of LifecyclePolicy.Business object
        /// </summary>
        /// <param name="dbSession">The database session.</param>
        protected override WorkOrderLifecyclePolicy GetBOMObject(DBSession dbSession, int policyId)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderLifecyclePolicy(dbSession, policyId);
        }

        /// <summary>
        /// Gets the lifecycle policy id of the policy with the given id.
        /// </summary>
        /// <param name="dbSession">The database session.</param>
        protected override int GetInfoObject(DBSession dbSession, int id)
        {
            // The info object here is the id itself, so nothing needs to be read from the database
            // session.
            return id;
        }

        #endregion
    }
}
