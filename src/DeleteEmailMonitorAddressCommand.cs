/*
 * Deletes one or more email monitor address entries after the user confirms, all in one database
 * transaction, then raises a delete change event for each removed entry. ExecuteCore opens and
 * connects a session, shows a yes/no dialog, and takes the ids from EntityIDs or, failing that,
 * from the single EntityId. It loads each entry through the help desk service and deletes it, then
 * saves and commits. Events are raised only after the commit succeeds. A ProviderException shows
 * the object-locked dialog and rolls the transaction back, and the finally block closes the
 * session on every path.
 */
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
    /// DeleteEmailMonitorAddressCommand deletes the selected EmailMonitorAddress entries from the lookup table.
    /// </summary>
    [CommandHandler("DeleteEmailMonitorAddress")]
    public class DeleteEmailMonitorAddressCommand : DeleteBaseDataCommand
    {
        /// <summary>
        /// Localizer label ids for the confirmation text and caption; they are protected fields, so
        /// a derived command can assign other ids.
        /// </summary>
        protected int DeleteEmailMonitorAddressMessageId = 5131;
        protected int DeleteEmailMonitorAddressCaptionId = 5130;

        public DeleteEmailMonitorAddressCommand(ApplicationModule module)
        : base(module)
        {
            // Lets the command act on a multi-row selection, which ExecuteCore reads from
            // EntityIDs.
            SupportsMultiDelete = true;
        }

        public override object Clone()
        {
            DeleteEmailMonitorAddressCommand newCommand = new DeleteEmailMonitorAddressCommand(Module);

            CloneProperties(newCommand);
            newCommand.EntityId = EntityId;

            return newCommand;
        }

        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.DeleteEmailMonitorAddress; }
        }


        /// <summary>
        /// Enabling depends on no extra prerequisite here, so the getter returns true
        /// unconditionally.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Listeners to EmailMonitorAddressChanged receive the deleted entity tagged with the
        /// Delete change type.
        /// </summary>
        private void RaiseBaseDataDeleted(EmailMonitorAddress emailMonitorAddress)
        {
            HelpDeskAddIn.Instance.HelpDeskModule.Events.EmailMonitorAddressChanged(this,
                new EmailMonitorAddressChangeEventArgs(emailMonitorAddress, EditableObjectChangeType.Delete));
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The variable is reassigned to the connected session inside the using, so both the
            // using and the finally act on that connected instance.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        // The entity name is inserted into the localized message's format
                        // placeholder.
                        string warningMessage = string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(this.DeleteEmailMonitorAddressMessageId), EntityName);
                        if (TDE.ShowDialog(warningMessage, HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(this.DeleteEmailMonitorAddressCaptionId),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            // A No answer marks the execution cancelled and returns before any
                            // transaction begins, so nothing is deleted.
                            args.Cancel = true;
                            return;
                        }

                        int[] entitiesToDelete;
                        // Without a multi-selection the single EntityId becomes a one-element
                        // array, for example EntityId 7 gives { 7 }.
                        if (EntityIDs == null)
                        {
                            entitiesToDelete = new int[] { EntityId };
                        }
                        else
                        {
                            entitiesToDelete = EntityIDs;
                        }

                        System.Collections.Generic.Dictionary<int, string> deletedIds = new System.Collections.Generic.Dictionary<int, string>(entitiesToDelete.Length);

                        System.Collections.Generic.List<EmailMonitorAddress> deletedEntities = new System.Collections.Generic.List<EmailMonitorAddress>(entitiesToDelete.Length);

                        // Every delete joins this one transaction, so a failure part way through
                        // leaves none of them committed.
                        dbSession.BeginTransaction();
                        try
                        {
                            foreach (int id in entitiesToDelete)
                            {
                                EmailMonitorAddress scheduleEntity = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetEmailMonitorAddress(dbSession, id);
                                deletedIds.Add(scheduleEntity.Id, scheduleEntity.Name);

                                HelpDeskAddIn.Instance.HelpDeskModule.Service.DeleteEmailMonitorAddress(dbSession, scheduleEntity);

                                deletedEntities.Add(scheduleEntity);
                            }

                            // Pending changes are flushed before the commit so that the commit
                            // covers all the deletes.
                            dbSession.SaveChanges();
                            dbSession.CommitTransaction();

                            // Post change notifications once the deletions are committed
                            foreach (EmailMonitorAddress deletedEntity in deletedEntities)
                            {
                                RaiseBaseDataDeleted(deletedEntity);
                            }
                        }

                        catch (ProviderException)
                        {
                            string objectName = "";
                            // The lock message uses the default object-locked label id supplied by
                            // the base command.
                            string lockedMessage = string.Format(HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DefaultObjectLockedTextID), objectName);
                            TDE.ShowDialog(lockedMessage, HelpDeskAddIn.Instance.Localizer.GetLabelLocalized(DefaultObjectLockedTitleID),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Rolling back discards every delete already issued in this loop,
                            // including those that succeeded before the failing id.
                            dbSession.RollbackTransaction();
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path, including the early return after a No answer.
                dbSession.Close();
            }
        }
    }
}
