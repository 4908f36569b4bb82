/*
 * Wraps a work order so form controls can bind to it: each property reads and writes straight
 * through to the object held by the base class. The constructor subscribes to the requestor's
 * phone change events and relays a Number change as a change of RequestorCallbackPhoneNumber, so
 * bound controls refresh when the phone is edited elsewhere. TemplateName works only when the
 * wrapped object is a WorkOrderTemplate.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    internal class WorkOrderBindingDataSource : BaseBindingDataSource
    {        
        /// <summary>
        /// Casts the object given to the base constructor, so every property below assumes it is a
        /// WorkOrder.
        /// </summary>
        private WorkOrder WorkOrder => (WorkOrder)_dataObject;

        public WorkOrderBindingDataSource(WorkOrder workOrder) : base(workOrder)
        {
            // Requestor and its Phone must be non-null when the data source is built, or this
            // subscription fails.
            this.WorkOrder.Requestor.Phone.PropertyChanged += new PropertyChangedEventHandler(Phone_PropertyChanged);            
        }

        #region public properties

        public int Id
        {
            get
            {
                return WorkOrder.Id;
            }
        }

        /// <summary>
        /// Both accessors go through Requestor.Phone, so they share the non-null requirement of the
        /// constructor.
        /// </summary>
        public string RequestorCallbackPhoneNumber
        {
            get
            {
                return WorkOrder.Requestor.Phone.Number;
            }

            set
            {
                WorkOrder.Requestor.Phone.Number = value;                
            }
        }

        public int? AssetId
        {
            get
            {
                return WorkOrder.AssetId;
            }
            set
            {
                WorkOrder.AssetId = value;
            }
        }

        public string Summary
        {
            get
            {
                return WorkOrder.Summary;
            }
            set
            {
                WorkOrder.Summary = value;
            }
        }

        public PriorityInfo Priority
        {
            get
            { 
                return WorkOrder.Priority; 
            }
            set
            {
                WorkOrder.Priority = value;
            }
        }

        public WorkOrderStatus Status
        {
            get
            {
                return WorkOrder.Status;
            }

            set
            {
                WorkOrder.Status = value;
            }
        }

        public string TemplateName
        {
            get
            {
                // For a plain work order both the getter and the setter throw
                // NotImplementedException, so this property should only be bound when the data
                // source wraps a template.
                if (WorkOrder is WorkOrderTemplate)
                {
                    return ((WorkOrderTemplate)WorkOrder).TemplateName;
                }

                throw new NotImplementedException();
            }
            set
            {
                if(WorkOrder is WorkOrderTemplate)
                {
                    ((WorkOrderTemplate)WorkOrder).TemplateName = value;
                }
                else
                {
                    throw new NotImplementedException();
                }                
            }
        }


        #endregion

        #region  private methods

        private void Phone_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the phone's "Number" change is forwarded, under this class's property name so
            // bindings on RequestorCallbackPhoneNumber see it; other phone properties are ignored.
            switch (e.PropertyName)
            {
                case "Number":
                    OnPropertyChanged("RequestorCallbackPhoneNumber");                    
                    break;
            }
        }

        #endregion
    }
}
