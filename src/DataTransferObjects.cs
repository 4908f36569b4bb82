using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Business.Cache;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// Central hub for change management notifications; each notifier marks the policy cache for
	/// refresh before raising its event.
	/// </summary>
	public class ChangeManagementModuleEvents
	{
		#region Member Event Variables

		/// <summary>
		/// ChangeManagementPolicyChange event.
		/// </summary>
		public event EventHandler<ChangeManagementPolicyChangeEventArgs> ChangeManagementPolicyChange;

		/// <summary>
		/// RequestForChangeCreate event.
		/// </summary>
		public event EventHandler<RequestForChangeEventArgs> RequestForChangeCreate;

		/// <summary>
		/// RequestForChangeChange event.
		/// </summary>
		public event EventHandler<RequestForChangeEventArgs> RequestForChangeChange;
		#endregion

		/// <summary>
		/// Gets the BOMEntityDataCache from AdministrationAddIn
		/// </summary>
		internal BOMEntityDataCache DataCache
		{
			get
			{
				return AdministrationAddIn.Instance.DataCache;
			}
		}

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public ChangeManagementModuleEvents()
		{
		}
		#endregion

		/// <summary>
		/// Dropping every subscriber lets handlers be released; raising afterwards only refreshes
		/// the cache flag.
		/// </summary>
		public void Dispose()
		{
			ChangeManagementPolicyChange = null;
			RequestForChangeChange = null;
			RequestForChangeCreate = null;
		}

		/// <summary>
		/// Notifies subscribers of the change to the specified ChangeManagementPolicy
		/// </summary>
		/// <param name="sender">The source of the change.</param>
		/// <param name="args">The event data.</param>
		public void ChangeManagementPolicyChanged(object sender, ChangeManagementPolicyChangeEventArgs args)
		{
			DataCache.SetRefreshCacheFlag(CachedEntityType.ChangeManagementPolicyEntityType);

			// Notify event subscribers
			if (ChangeManagementPolicyChange != null)
			{
				ChangeManagementPolicyChange(sender, args);
			}
		}

		/// <summary>
		/// Notifies subscribers of the change to the specified RequestForChange
		/// </summary>
		/// <param name="sender">The source of the change.</param>
		/// <param name="args">The event data.</param>
		public void RequestForChangeChanged(object sender, RequestForChangeEventArgs args)
		{
			// Request changes also flag the policy entity type for refresh, not a request-specific
			// type.
			DataCache.SetRefreshCacheFlag(CachedEntityType.ChangeManagementPolicyEntityType);

			// Notify event subscribers
			if (RequestForChangeChange != null)
			{
				RequestForChangeChange(sender, args);
			}
		}

		/// <summary>
		/// Notifies subscribers of the creation of the specified RequestForChange
		/// </summary>
		/// <param name="sender">The source of the change.</param>
		/// <param name="args">The event data.</param>
		public void RequestForChangeCreated(object sender, RequestForChangeEventArgs args)
		{
			// Creation flags the same policy cache entry as the other notifiers, before any
			// subscriber runs.
			DataCache.SetRefreshCacheFlag(CachedEntityType.ChangeManagementPolicyEntityType);

			// Notify event subscribers
			if (RequestForChangeCreate != null)
			{
				RequestForChangeCreate(sender, args);
			}
		}
	}

    /// <summary>
	/// Provides data for events related to modifications to Change Management Policy.
	/// </summary>
	public class ChangeManagementPolicyChangeEventArgs : EditableObjectChangeEventArgs
	{
		/// <summary>
		/// Gets the ChangeManagementPolicy that has changed.
		/// </summary>
		public ChangeManagementPolicy Policy
		{
			// The cast assumes the base stored a ChangeManagementPolicy, which the constructor
			// guarantees.
			get { return ((ChangeManagementPolicy)EditableObject); }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="policy">
		/// Policy that the event arguments describe.
		/// </param>
		/// <param name="editableObjectChangeType">
		/// The modification performed on the Change Management Policy and contained within these event arguments.
		/// </param>
		public ChangeManagementPolicyChangeEventArgs(ChangeManagementPolicy policy, EditableObjectChangeType editableObjectChangeType)
			: base(policy, editableObjectChangeType)
		{
		}
	}

	/// <summary>
	/// Provides data for events related to modifications to RequestForChange.
	/// </summary>
	public class RequestForChangeEventArgs : EditableObjectChangeEventArgs
	{
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="rfc">RFC.</param>
        /// <param name="editableObjectChangeType">Change type.</param>
        public RequestForChangeEventArgs(RequestForChange rfc, EditableObjectChangeType editableObjectChangeType)
			: base(rfc, editableObjectChangeType) { }

        /// <summary>
        /// Get the RFC.
        /// </summary>
		public RequestForChange RFC
		{
            get { return (RequestForChange)EditableObject; }
        }
	}
}
