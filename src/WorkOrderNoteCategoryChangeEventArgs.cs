using System;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	/// <summary>
	/// The event args that is defined for the WorkOrderNoteCategoryChanged event.
	/// </summary>
	public class WorkOrderNoteCategoryChangeEventArgs : EditableObjectChangeEventArgs
	{
		#region Data Members

		/// <summary>
		/// Zero until a caller sets it.
		/// </summary>
		private int _parentId;
		#endregion

		#region Class Properties

		/// <summary>
		/// The WorkOrderNoteCategory that was updated
		/// </summary>
		public WorkOrderNoteCategory WorkOrderNoteCategory
		{
			// The cast throws if the base object is not a WorkOrderNoteCategory; the constructor
			// only accepts that type.
			get
			{
				return ((WorkOrderNoteCategory)(base.EditableObject));
			}
		}

		/// <summary>
		/// Parent Id for the selected Category
		/// </summary>

		public int ParentId
		{
		    get
		        {
		        return _parentId;
		        }
		    set
		        {
		        _parentId = value;
		        }
		    }

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkOrderNoteCategoryChangeEventArgs"/> class.
		/// </summary>
		/// <param name="workOrderNoteCategory">The work order note category.</param>
		/// <param name="editableObjectChangeType">Type of the editable object change.</param>
		public WorkOrderNoteCategoryChangeEventArgs(WorkOrderNoteCategory workOrderNoteCategory, 
			EditableObjectChangeType editableObjectChangeType) : base(workOrderNoteCategory, editableObjectChangeType)
		{
			// Callers that need a parent set it after construction; zero is the default.
			ParentId = 0;
		}
		#endregion
	}
}
