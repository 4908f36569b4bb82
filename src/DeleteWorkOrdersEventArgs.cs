/*
 * Carries the ids of work orders to delete and of their parent work orders. Each getter creates an
 * empty IdCollection on first read if none was set, so a handler can read or add ids without a
 * null check.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	using System;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Administration;
	using BrariVan.Business.HelpDesk;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.HelpDesk;

	public class DeleteWorkOrdersEventArgs : EventArgs
	{
		// members
		private IdCollection _workOrderIds = null;
        private IdCollection _parentWorkOrderIds = null;

		// Constructors.
		public DeleteWorkOrdersEventArgs() : base()
		{
		}

		public DeleteWorkOrdersEventArgs(  IdCollection workOrderIds ) : base()
		{
			// A null argument is accepted here; the next read of WorkOrderIds then returns a fresh
			// empty collection instead of null.
			this.WorkOrderIds = workOrderIds;
		}

        public DeleteWorkOrdersEventArgs( IdCollection workOrderIds, IdCollection parentWorkOrderIds ) : base()
        {
            this.WorkOrderIds = workOrderIds;
            this.ParentWorkOrderIds = parentWorkOrderIds;
        }

		// Properties.
		public IdCollection WorkOrderIds
		{
			get	
			{
				// Once created, the same collection is returned on later reads, so ids added by
				// one reader are seen by the next.
				if ( _workOrderIds == null )
				{
					_workOrderIds = new IdCollection();
				}

				return _workOrderIds;
			}
			set
			{
				_workOrderIds = value;
			}
		}

        public IdCollection ParentWorkOrderIds
        {
            get
            {
                // Same lazy rule as WorkOrderIds: with the one-argument constructor, this reads as
                // an empty collection.
                if ( _parentWorkOrderIds == null )
                {
                    _parentWorkOrderIds = new IdCollection();
                }

                return _parentWorkOrderIds;
            }
            set
            {
                _parentWorkOrderIds = value;
            }
        }
	}

	
}
