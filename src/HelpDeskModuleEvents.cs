using System;

using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.HelpDesk;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DataAccess.Interface;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Exceptions;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.ServiceManagement.Interface;
using BrariVan.Core.SystemNotification;
using BrariVan.Business.Administration;
using BrariVan.Business.Reporting;
using BrariVan.Business.Cache;
using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Search;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Collection of Add-in specific events to be shared with other Add-ins.
	/// </summary>
	public sealed class HelpDeskModuleEvents
	{
        /// <summary>
        /// This event is raised when a WorkOrderType is changed.
        /// </summary>
        public event EventHandler<WorkOrderTypeChangeEventArgs> WorkOrderTypeChange;

        /// <summary>
        /// This event is raised when a WorkOrder is changed by the UI,
        /// but not through a workflow.
        /// </summary>
        public event EventHandler<WorkOrderChangeEventArgs> WorkOrderChange;

        /// <summary>
        /// This event is raised when a WorkOrder is copied.
        /// </summary>
        public event EventHandler<WorkOrderCopyEventArgs> WorkOrderCopy;

        /// <summary>
        /// This event is raised when WorkOrders are deleted.
        /// </summary>
        public event EventHandler<DeleteWorkOrdersEventArgs> WorkOrdersDelete;

        /// <summary>
        /// This event is raised when a WorkOrder is updated.
        /// </summary>
        public event EventHandler<MultiWorkOrderEventArgs> WorkOrdersUpdate;

        /// <summary>
        /// This event is raised when a WorkOrder status is changed by the UI,
        /// but not through a workflow.
        /// </summary>
        public event EventHandler<WorkOrderStatusChangeEventArgs> WorkOrderStatusChange;

        /// <summary>
        /// This event is raised when a WorkOrder changes the hours of operation on the workorder.
        /// </summary>
        public event EventHandler<WorkOrderChangeEventArgs> WorkOrderHoursOfOperationChange;

        /// <summary>
        /// This event is raised when a WorkOrderNoteCategory is changed.
        /// </summary>
        public event EventHandler<WorkOrderNoteCategoryChangeEventArgs> WorkOrderNoteCategoryChange;

        /// <summary>
        /// This event is raised when a WorkOrderMessageNote is added.
        /// </summary>
        public event EventHandler<WorkOrderMessageNoteAddEventArgs> WorkOrderMessageNoteAdd;

        /// <summary>
        /// This event is raised when a WorkOrderTemplate is applied to the workorder.
        /// </summary>
        public event EventHandler<WorkOrderChangeEventArgs> WorkOrderTemplateApply;

        /// <summary>
        /// This event is raised whenever StandardAttachments or NoteAttachments are 
        /// changed by a user
        /// </summary>
        public event EventHandler<WorkOrderChangeEventArgs> WorkOrderAttachmentsChange;

        /// <summary>
        /// This event is raised when a lifecycle policy is added, modified, removed, rearranged.
        /// </summary>
        public event EventHandler<LifecyclePolicyChangeEventArgs> LifecyclePolicyChange;

        /// <summary>
        /// This event is raised when a skill-based routing policy is added, modified, removed, rearranged.
        /// </summary>
        public event EventHandler<SkillRoutingPolicyChangeEventArgs> SkillRoutingPolicyChange;

        /// <summary>
        /// This event is raised when a service level agreement is added, modified, removed, rearranged.
        /// </summary>
        public event EventHandler<ServiceLevelAgreementChangeEventArgs> ServiceLevelAgreementChange;

        /// <summary>
        /// This event is raised when a inbound email address is added, modified, or removed.
        /// </summary>
        public event EventHandler<EmailMonitorAddressChangeEventArgs> EmailMonitorAddressChange;

        /// <summary>
        /// This event is raised when an email request  policy is added, modified, removed, or rearranged.
        /// </summary>
        public event EventHandler<EmailRequestPolicyChangeEventArgs> EmailRequestPolicyChange;

        /// <summary>
        /// This event is raised when a solution becomes available for suggesting
        /// </summary>
        public event EventHandler<SolutionInsertEventArgs> SolutionInsert;

        /// <summary>
		/// Access the add-in's shared data cache.
		/// </summary>
		internal BOMEntityDataCache DataCache
		{
			// The getter always goes through the administration add-in's instance. This hub keeps
			// no cache of its own, and every flag it sets lands in that shared cache.
			get
			{
				// Depends on AdministrationAddIn.Instance having been created. Any method here
				// that sets a refresh flag needs the administration add-in loaded first.
				return (AdministrationAddIn.Instance.DataCache);
			}
		}

        /// <summary>
        /// Releases all event subscribers.
        /// </summary>
        public void Dispose()
		{
            // Null out all unnecessary references
            this.WorkOrderTypeChange = null;
            // Every event is cleared so that subscribers held by this shared hub can be collected.
            // An event added to the class must also be nulled here, or its handlers stay reachable
            // after Dispose.
            this.WorkOrderChange = null;
            this.WorkOrderCopy = null;
            this.WorkOrdersDelete = null;
            this.WorkOrdersUpdate = null;
            this.WorkOrderStatusChange = null;
            this.WorkOrderHoursOfOperationChange = null;
            this.WorkOrderNoteCategoryChange = null;
            this.WorkOrderMessageNoteAdd = null;
            this.WorkOrderTemplateApply = null;
            this.WorkOrderAttachmentsChange = null;
            this.LifecyclePolicyChange = null;
            this.SkillRoutingPolicyChange = null;
            this.ServiceLevelAgreementChange = null;
            this.EmailMonitorAddressChange = null;
            this.EmailRequestPolicyChange = null;
            this.SolutionInsert = null;
        }

        #region Event Methods

        /// <summary>
        /// Invokes the event <see cref="WorkOrderNoteCategoryChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderNoteCategoryChanged(object sender, WorkOrderNoteCategoryChangeEventArgs args)
        {
            // Only these three category subtypes have their own cache entry. Any other
            // WorkOrderNoteCategory type reaches subscribers without a cache flag being set, so a
            // new subtype needs its own branch here.
            if (args.WorkOrderNoteCategory is IssueDescriptionWorkOrderNoteCategory)
                DataCache.SetRefreshCacheFlag(CachedEntityType.IssueDescriptionWorkOrderNoteCategoryEntityType);
            else if (args.WorkOrderNoteCategory is TechnicianWorkOrderNoteCategory)
                DataCache.SetRefreshCacheFlag(CachedEntityType.TechnicianWorkOrderNoteCategoryEntityType);
            else if (args.WorkOrderNoteCategory is ResolutionWorkOrderNoteCategory)
                DataCache.SetRefreshCacheFlag(CachedEntityType.ResolutionWorkOrderNoteCategoryEntityType);

            // The cache flag is set before subscribers run, so a handler that reads the note
            // categories from the cache sees them marked for reloading.
            if (this.WorkOrderNoteCategoryChange != null)
            {
                this.WorkOrderNoteCategoryChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderTypeChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderTypeChanged(object sender, WorkOrderTypeChangeEventArgs args)
        {
            // One work order type change marks the type list and all four derived info views
            // (parent, sub type, category and the plain info) for reloading. Leaving one out would
            // let that view show stale type data.
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderTypeEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderTypeInfoEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderTypeInfoParentEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderTypeInfoSubTypeEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderTypeInfoCategoryEntityType);

            // Subscribers are notified only after all five flags are set. A handler that reloads
            // from the cache then sees the current state of every type view.
            if (this.WorkOrderTypeChange != null)
            {
                this.WorkOrderTypeChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderChanged(object sender, WorkOrderChangeEventArgs args)
        {
            // Only templates feed the cached incident template info. An ordinary work order, or a
            // null WorkOrder, is passed on to subscribers without touching the cache.
            if (args.WorkOrder != null && args.WorkOrder is WorkOrderTemplate)
                DataCache.SetRefreshCacheFlag(CachedEntityType.IncidentTemplateInfoEntityType);

            if (this.WorkOrderChange != null)
            {
                this.WorkOrderChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderMessageNoteAdd"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderMessageNoteAdded(object sender, WorkOrderMessageNoteAddEventArgs args)
        {
            // No cache entry depends on message notes, so the event is only forwarded.
            if (this.WorkOrderMessageNoteAdd != null)
            {
                this.WorkOrderMessageNoteAdd(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrdersDelete"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="deletedWorkOrderIds">Ids of deleted workorders.</param>
        /// <param name="parentWorkOrderIds">Ids of the parent workorders.</param>
        public void WorkOrdersDeleted(object sender, IdCollection deletedWorkOrderIds, IdCollection parentWorkOrderIds)
        {
            // The flag is set unconditionally, even when nobody subscribes, because the deleted
            // ids are not checked to see whether any of them were templates.
            DataCache.SetRefreshCacheFlag(CachedEntityType.IncidentTemplateInfoEntityType);

            if (WorkOrdersDelete != null)
            {
                // The args object is built only when there is at least one subscriber. The raw id
                // collections are passed on unchanged, whether empty or null.
                DeleteWorkOrdersEventArgs args = new DeleteWorkOrdersEventArgs(deletedWorkOrderIds, parentWorkOrderIds);
                WorkOrdersDelete(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrdersUpdate"/> for a single 
        /// updated workorder.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="updatedWorkOrderId">Id of updated workorder.</param>
        public void WorkOrderUpdated(object sender, int updatedWorkOrderId)
        {
            // With no subscribers the single-id collection is never built, so a single-id update
            // costs nothing when no one is listening.
            if (WorkOrdersUpdate != null)
            {
                IdCollection idCollection = new IdCollection();
                idCollection.Add(updatedWorkOrderId);
                // A single id is wrapped in a one-element collection and sent through the multi-id
                // path. Subscribers therefore always receive MultiWorkOrderEventArgs, whether one
                // work order or many changed.
                WorkOrdersUpdated(sender, idCollection);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrdersUpdate"/> for multiple
        /// updated workorders.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="updatedWorkOrderIds">Collection of updated workorder Ids.</param>
        public void WorkOrdersUpdated(object sender, IdCollection updatedWorkOrderIds)
        {
            if (WorkOrdersUpdate != null)
            {
                // The collection is passed on as given. An empty collection is still raised to
                // subscribers.
                MultiWorkOrderEventArgs args = new MultiWorkOrderEventArgs(updatedWorkOrderIds);
                WorkOrdersUpdate(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderCopy"/>.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="args">contains properties about the event.</param>
        public void WorkOrderCopied(object sender, WorkOrderCopyEventArgs args)
        {
            // Copies touch no cached data, so the event is only forwarded.
            if (this.WorkOrderCopy != null)
            {
                this.WorkOrderCopy(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderStatusChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderStatusChanged(object sender, WorkOrderStatusChangeEventArgs args)
        {
            // Status info is marked for reloading whether or not any handler is attached, so the
            // next read from the cache picks up the change.
            DataCache.SetRefreshCacheFlag(CachedEntityType.WorkOrderStatusInfoEntityType);

            if (WorkOrderStatusChange != null)
            {
                WorkOrderStatusChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderHoursOfOperationChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="changedWorkOrderId">Id of the workorder that is changed.</param>
        public void WorkOrderBillingChanged(object sender, int changedWorkOrderId)
        {
            // Despite its name, this method raises the hours of operation event. The args are
            // built from the id alone with the HoursOfOperation change type, so subscribers
            // receive no WorkOrder object.
            if (this.WorkOrderHoursOfOperationChange != null)
            {
                WorkOrderChangeEventArgs args = new WorkOrderChangeEventArgs(changedWorkOrderId, EditableObjectChangeType.HoursOfOperation);
                this.WorkOrderHoursOfOperationChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderTemplateApply"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void WorkOrderTemplateApplied(object sender, WorkOrderChangeEventArgs args)
        {
            // Applying a template changes a work order, not a template, so no template cache flag
            // is set here.
            if (this.WorkOrderTemplateApply != null)
            {
                this.WorkOrderTemplateApply(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="WorkOrderAttachmentsChange"/> when
        /// the StandardAttachments collection or NoteAttachments collections 
        /// are changed by a user
        /// </summary>
        /// <param name="sender">Object sending the notification</param>
        /// <param name="args">Argument detailing the change.</param>
        public void WorkOrderAttachmentsChanged(object sender, WorkOrderChangeEventArgs args)
        {
            // Attachments are not cached, so the event is only forwarded.
            if (this.WorkOrderAttachmentsChange != null)
            {
                this.WorkOrderAttachmentsChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="SkillRoutingPolicyChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void SkillRoutingPolicyChanged(object sender, SkillRoutingPolicyChangeEventArgs args)
        {
            // Routing policies have no cache flag here. Subscribers have to reload them
            // themselves.
            if (this.SkillRoutingPolicyChange != null)
            {
                this.SkillRoutingPolicyChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="LifecyclePolicyChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void LifecyclePolicyChanged(object sender, LifecyclePolicyChangeEventArgs args)
        {
            // Lifecycle policies have no cache flag here. Subscribers have to reload them
            // themselves.
            if (this.LifecyclePolicyChange != null)
            {
                this.LifecyclePolicyChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="ServiceLevelAgreementChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void ServiceLevelAgreementChanged(object sender, ServiceLevelAgreementChangeEventArgs args)
        {
            // The cached agreements are flagged before subscribers run, so handlers that look up
            // agreements read fresh data.
            DataCache.SetRefreshCacheFlag(CachedEntityType.ServiceLevelAgreementEntityType);

            if (this.ServiceLevelAgreementChange != null)
            {
                this.ServiceLevelAgreementChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="EmailMonitorAddressChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void EmailMonitorAddressChanged(object sender, EmailMonitorAddressChangeEventArgs args)
        {
            // The cached monitored mailbox info is flagged before subscribers are told, for the
            // same reason.
            DataCache.SetRefreshCacheFlag(CachedEntityType.EmailMonitorAddressInfoEntityType);

            if (this.EmailMonitorAddressChange != null)
            {
                this.EmailMonitorAddressChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="EmailRequestPolicyChange"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void EmailRequestPolicyChanged(object sender, EmailRequestPolicyChangeEventArgs args)
        {
            // Email request policies have no cache flag here, unlike monitored mailboxes in
            // EmailMonitorAddressChanged.
            if (this.EmailRequestPolicyChange != null)
            {
                this.EmailRequestPolicyChange(sender, args);
            }
        }

        /// <summary>
        /// Invokes the event <see cref="SolutionInsert"/>.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="args">arguments containing information about the event.</param>
        public void SolutionInserted(object sender, SolutionInsertEventArgs args)
        {
            // Nothing is cached for solutions, so the event is only forwarded.
            if (this.SolutionInsert != null)
            {
                this.SolutionInsert(sender, args);
            }
        }

        #endregion
    }
}
