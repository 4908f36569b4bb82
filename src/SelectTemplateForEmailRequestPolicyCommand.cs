using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    ///<summary>
    /// Selects the template to use for the EmailRequestPolicy that is being added.
    ///</summary>
    /// <LastReviewedDate>05/03/2012</LastReviewedDate>
    /// <keywords>emailrequestpolicy,AOM</keywords>
    [CommandHandler( HelpDeskAddInCommandName.SelectTemplateForEmailRequestPolicy )]
    public sealed class SelectTemplateForEmailRequestPolicyCommand : WorkOrderCommand
    {
        #region Properties

        ///<summary>
        /// Selected template.
        ///</summary>
        public IncidentTemplate Template
        {
            get { return _template; }
            private set { _template = value; }
        }
        private IncidentTemplate _template;

        ///<summary>
        /// Selected template info.
        ///</summary>
        public IncidentTemplateInfo TemplateInfo
        {
            get { return _templateInfo; }
            private set { _templateInfo = value; }
        }
        private IncidentTemplateInfo _templateInfo;

        /// <summary>
        /// Returns the error code to be used for exceptions.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.SelectTemplateForEmailRequestPolicy; }
        }

        #endregion

        #region Public Methods

        ///<summary>
        /// Constructor.
        ///</summary>
        public SelectTemplateForEmailRequestPolicyCommand( ApplicationModule module )
            : base( module )
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Enable this command for all work orders selected.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            // The command is enabled no matter what is selected, because it picks a template
            // rather than acting on a work order.
            get { return true; }
        }

        ///<summary>
        /// Validates that user can select a work order template.
        ///</summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization( HelpDeskSecurableOperations.ModifyWorkOrder );
            ValidateLicense( LicenseItemName.Templates );
            ValidateLicense( LicenseItemName.Receive );
        }

        ///<summary>
        /// Opens the ApplyTemplateDialog to select a work order template.
        ///</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Both values are reset first, so a cancelled dialog leaves them null rather than
            // holding an earlier choice.
            Template = null;
            TemplateInfo = null;
            using (ApplyTemplateDialog dialog = new ApplyTemplateDialog())
            {
            // Templates that have assignments are listed too, because an e-mail request policy may
            // use them.
            dialog.HideTemplatesWithAssignments = false;
            DialogResult result = dialog.ShowDialog();    
            
                if (result == DialogResult.OK)
                {
                    Template = dialog.Template;
                    // The info is loaded by id in a separate session; it is set only when the user
                    // confirms.
                    TemplateInfo = GetIncidentTemplateInfo(Template.Id);
                }
                else
            {
                args.Cancel = true;
            }
            }
        }


        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        public override object Clone()
        {
            SelectTemplateForEmailRequestPolicyCommand clone = new SelectTemplateForEmailRequestPolicyCommand( Module );
            CloneProperties( clone );
            return clone;
        }

        private IncidentTemplateInfo GetIncidentTemplateInfo(int id)
        {
            IncidentTemplateInfo result = null;

            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The connected session replaces the variable, so the finally block closes the
                // session returned by Connect.
                using (session = session.Connect())
                {
                    result = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetIncidentTemplateInfo(session, id);
                }
            }
            finally
            {
                session.Close();
            }
            return result;
        }

        #endregion
    }
}
