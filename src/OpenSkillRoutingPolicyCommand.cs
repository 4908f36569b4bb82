using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// Used to open Routing Policy.
    /// </summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>routingpolicy, AOM</keywords>
    [CommandHandler(HelpDeskAddInCommandName.OpenSkillRoutingPolicy)]
    public sealed class OpenSkillRoutingPolicyCommand : ComboBoxOpenEntityCommand<int, SkillRoutingPolicy>
    {
        #region Properties

        ///<summary>
        /// Id of the routing policy to open.
        /// </summary>
        public int PolicyId
        {
            // PolicyId is stored in the inherited InfoObject, so the base class and Clone work on
            // the same value.
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// constructor
        /// </summary>
        public OpenSkillRoutingPolicyCommand(ApplicationModule module)
            : base(module)
        {

        }


        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        public override object Clone()
        {
            OpenSkillRoutingPolicyCommand clone = new OpenSkillRoutingPolicyCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns the error code to be used for exceptions.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.OpenSkillRoutingPolicy; }
        }

        /// <summary>
        /// Checks to see if the user has the correct permissions to perform this operation.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Opens the routing policy with the given id.  
        /// Displays a message if the policy cannot be found.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            SkillRoutingPolicy policy = RetrieveBOMObject(PolicyId);

            if (policy == null)
            {
                DisplayItemNotInLookupTableMessage(PolicyId.ToString(), -1);
            }
            else
            {
                // The session is opened before the dialog and always closed in the finally block,
                // even when the user cancels or the window throws.
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (SkillRoutingPolicyDetailWindow window = new SkillRoutingPolicyDetailWindow(policy, EditableObjectChangeType.Edit))
                    {
                        DialogResult result = window.ShowDialog();
                        // The window may replace the policy it was given, so the saved id is taken
                        // from the instance it returns.
                        policy = window.Policy;

                        if (result == DialogResult.OK)
                        {
                            // Connect is used only on OK, so a cancelled edit never opens a
                            // connection or saves anything.
                            using (session = session.Connect())
                            {
                                // ModifiedInfoObject tells the base combo-box command which entry
                                // changed; it is set before the save.
                                ModifiedInfoObject = RetrieveInfoObject(policy.Id);
                                session.SaveChanges();
                            }
                            // Listeners are notified only after SaveChanges has returned without
                            // an exception.
                            window.InvokePolicyNotification(EditableObjectChangeType.Edit);
                        }
                        else
                        {
                            // args can be null, so it is checked before the command is marked as
                            // cancelled.
                            if (args != null)
                                args.Cancel = true;
                        }
                    }

                }
                finally
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Gets an instance of Routing Policy Business object
        /// </summary>
        /// <param name="dbSession">The database session.</param>
        protected override SkillRoutingPolicy GetBOMObject(DBSession dbSession, int policyId)
        {
            return HelpDeskAddIn.Instance.HelpDeskModule.Service.GetSkillRoutingPolicy(dbSession, policyId);
        }

        /// <summary>
        /// Gets the routing policy id of the policy with the given id.
        /// </summary>
        /// <param name="dbSession">The database session.</param>
        protected override int GetInfoObject(DBSession dbSession, int id)
        {
            // The info object is the id itself; no database read is needed.
            return id;
        }

        #endregion
    }
}
