/*
 * Generic base for commands that delete note-category lookup entries of type T. Subclasses supply
 * GetObjectToDelete and DeleteObject, and ExecuteCore drives them. It asks for confirmation, then
 * for each selected id it loads the object and deletes it inside one transaction. After the commit
 * it raises a WorkOrderNoteCategoryChanged delete event per object. A ProviderException shows an
 * object-locked dialog through the administration add-in's localizer, using ObjectLockedMessage
 * and ObjectLockedTitle, and rolls back.
 */
using System;
using System.Collections.Generic;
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
    /// DeleteTaskNoteCategoryCommand deletes the selected work order note category entries.
    /// </summary>
    public abstract class DeleteTaskNoteCategoryCommand<T> : DeleteBaseDataCommand
    {
        /// <summary>
        /// Default label ids for the object-locked dialog; subclasses may overwrite them in their
        /// constructors, as the technician variant does with 3861 and 3860.
        /// </summary>
        protected int ObjectLockedMessage = 3692;
        protected int ObjectLockedTitle = 3691;

        public DeleteTaskNoteCategoryCommand(ApplicationModule module)
            : base(module)
        {
            SupportsMultiDelete = true;
        }

        /// <summary>
        /// Error code reported when a subclass does not override this property.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return HelpDeskModuleErrorCode.DeleteIssueDescriptionWorkOrderNoteCategory; }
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
                        // Confirmation text and caption come from the HelpDesk localizer indexer,
                        // with EntityName inserted into the message.
                        if (TDE.ShowDialog(string.Format(HelpDeskAddIn.Instance.Localizer[DeleteMessageId], EntityName),
                            HelpDeskAddIn.Instance.Localizer[DeleteCaptionId], MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            args.Cancel = true;
                            return;
                        }

                        int[] entitiesToDelete;
                        // A single selection is wrapped as a one-element array so the loop below
                        // handles both cases alike.
                        if (EntityIDs == null)
                        {
                            entitiesToDelete = new int[] { EntityId };
                        }
                        else
                        {
                            entitiesToDelete = EntityIDs;
                        }

                        // All deletes share this transaction, so they are committed or rolled back
                        // together.
                        dbSession.BeginTransaction();
                        try
                        {
                            List<T> deletedObjects = new List<T>();
                            foreach (int id in entitiesToDelete)
                            {
                                // For each id the subclass hook loads the entity first, and then
                                // the second hook deletes it within the same session.
                                T objectToDelete = GetObjectToDelete(dbSession, id);
                                DeleteObject(dbSession, objectToDelete);
                                // The notification is raised only after the commit succeeded.
                                deletedObjects.Add(objectToDelete);
                            }

                            dbSession.SaveChanges();
                            dbSession.CommitTransaction();

                            // Iterates only the objects whose delete ran before the commit, in
                            // selection order.
                            foreach (T deletedObject in deletedObjects)
                            {
                                RaiseBaseDataDeleted(deletedObject);
                            }
                        }
                        catch (ProviderException)
                        {
                            string objectName = "";
                            // The locked-object texts are read from the administration add-in's
                            // localizer, not the HelpDesk one.
                            string lockedMessage = string.Format(((BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn)AdministrationAddIn.Instance).Localizer.GetLabelLocalized(ObjectLockedMessage), objectName);
                            TDE.ShowDialog(lockedMessage, ((BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn)AdministrationAddIn.Instance).Localizer.GetLabelLocalized(ObjectLockedTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Undoes every delete issued so far in the loop.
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

        /// <summary>
        /// Loads the entity for the given id using the caller's session and transaction.
        /// </summary>
        protected abstract T GetObjectToDelete(DBSession dbSession, int id);

        protected void RaiseBaseDataDeleted(T deletedObject)
        {
            WorkOrderNoteCategory workOrderNoteCategory;

            // T must be a WorkOrderNoteCategory; any other type throws here, after the row has
            // already been deleted and committed.
            if (deletedObject is WorkOrderNoteCategory)
            {
                workOrderNoteCategory = deletedObject as WorkOrderNoteCategory;
            }
            else
            {
                throw new InvalidCastException("object is not of type WorkOrderNoteCategory");
            }

            // Listeners get the category tagged with the Delete change type.
            WorkOrderNoteCategoryChangeEventArgs eventArgs = new WorkOrderNoteCategoryChangeEventArgs(workOrderNoteCategory, EditableObjectChangeType.Delete);
            HelpDeskAddIn.Instance.HelpDeskModule.Events.WorkOrderNoteCategoryChanged(this, eventArgs);
        }

        /// <summary>
        /// Deletes within the caller's transaction; nothing persists until ExecuteCore commits.
        /// </summary>
        protected abstract void DeleteObject(DBSession dbSession, T objectToDelete);

    }
}
