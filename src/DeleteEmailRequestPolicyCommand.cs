using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// DeleteEmailRequestPolicyCommand deletes the selected EmailRequestPolicy entry, unless it is the default policy.
    /// </summary>
    [CommandHandler("DeleteEmailRequestPolicy")]
    public class DeleteEmailRequestPolicyCommand : DeleteBaseDataCommand
    {
        protected int DeleteEmailRequestPolicyTitleId = 5102;
        protected int DeleteEmailRequestPolicyMessageId = 5103;

        public DeleteEmailRequestPolicyCommand(ApplicationModule module)
        : base(module)
        {
            SupportsMultiDelete = false;
        }

        public override object Clone()
        {
            DeleteEmailRequestPolicyCommand newCommand = new DeleteEmailRequestPolicyCommand(Module);

            CloneProperties(newCommand);
            newCommand.EntityId = EntityId;

            return newCommand;
        }

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.DeleteEmailRequestPolicy; }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool defaultPolicy = false;

                // Only a single selected policy is checked; several selected ids or no id (-1)
                // leave the command disabled.
                if (EntityId != -1 && (EntityIDs == null || EntityIDs.Length == 1))
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        using (dbSession = dbSession.Connect())
                        {
                            EmailRequestPolicy emailRequestPolicy = ((HelpDeskModule)Module).Service.GetEmailRequestPolicy(dbSession, EntityId);
                            // True when the policy is not the default, so the default policy can
                            // never be deleted through this command.
                            defaultPolicy = !emailRequestPolicy.IsDefaultPolicy();
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }
                }

                return defaultPolicy;
            }
        }

        private void RaiseBaseDataDeleted(EmailRequestPolicy emailRequestPolicy)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailRequestPolicyChanged(this,
                new EmailRequestPolicyChangeEventArgs(emailRequestPolicy, EditableObjectChangeType.Delete));
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        string warningMessage = string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(this.DeleteEmailRequestPolicyMessageId), EntityName);
                        if (TDE.ShowDialog(warningMessage, HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(this.DeleteEmailRequestPolicyTitleId),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            args.Cancel = true;
                            return;
                        }

                        int[] entitiesToDelete;
                        if (EntityIDs == null)
                        {
                            entitiesToDelete = new int[] { EntityId };
                        }
                        else
                        {
                            entitiesToDelete = EntityIDs;
                        }

                        System.Collections.Generic.Dictionary<int, string> deletedIds = new System.Collections.Generic.Dictionary<int, string>(entitiesToDelete.Length);

                        System.Collections.Generic.List<EmailRequestPolicy> deletedEntities = new System.Collections.Generic.List<EmailRequestPolicy>(entitiesToDelete.Length);

                        dbSession.BeginTransaction();
                        try
                        {
                            foreach (int id in entitiesToDelete)
                            {
                                EmailRequestPolicy scheduleEntity = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetEmailRequestPolicy(dbSession, id);
                                // The default policy is checked again at run time and silently
                                // skipped instead of deleted.
                                if (!scheduleEntity.IsDefaultPolicy())
                                {
                                    deletedIds.Add(scheduleEntity.Id, scheduleEntity.Name);

                                    HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteEmailRequestPolicy(dbSession, scheduleEntity);

                                    deletedEntities.Add(scheduleEntity);
                                }
                            }
                            dbSession.SaveChanges();
                            dbSession.CommitTransaction();

                            // Post change notifications once the deletions are committed
                            foreach (EmailRequestPolicy deletedEntity in deletedEntities)
                            {
                                RaiseBaseDataDeleted(deletedEntity);
                            }
                        }

                        catch (ProviderException)
                        {
                            string objectName = "";
                            string lockedMessage = string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DefaultObjectLockedTextID), objectName);
                            TDE.ShowDialog(lockedMessage, HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DefaultObjectLockedTitleID),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            dbSession.RollbackTransaction();
                            dbSession.RollbackTransaction();
                        }
                    }                    
                }
            }
            finally
            {
                dbSession.Close();
            }
        }
    }
}
