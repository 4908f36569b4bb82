using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.HelpDesk;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Business.HelpDesk;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// The event args that is defined for the WorkOrderStatusChanged event.
	/// </summary>
	public class WorkOrderStatusChangeEventArgs : EditableObjectChangeEventArgs
	{
		#region Class Properties

		/// <summary>
		/// The WorkOrderStatus that was updated
		/// </summary>
		public WorkOrderStatus WorkOrderStatus
		{
			// The constructor accepts only a WorkOrderStatus, so this cast holds for instances
			// built through it.
			get
			{
				return ((WorkOrderStatus)(base.EditableObject));
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkOrderStatusChangeEventArgs"/> class.
		/// </summary>
		/// <param name="workOrderStatus">The work order status.</param>
		/// <param name="editableObjectChangeType">Type of the editable object change.</param>
		public WorkOrderStatusChangeEventArgs(WorkOrderStatus workOrderStatus, 
			EditableObjectChangeType editableObjectChangeType) : base(workOrderStatus, editableObjectChangeType)
		{
		}
		#endregion
	}
}
