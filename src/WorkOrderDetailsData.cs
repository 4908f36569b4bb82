/*
 * Carries the details of one work order as a plain data holder. It holds the WorkOrder itself,
 * display strings such as summary, status and technician, two nullable dates and two permission
 * flags. There is no logic: each property simply reads or writes its backing field, and nothing
 * keeps the strings in step with the WorkOrder.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    #region Using Directives

    using System;
    using Application.Framework.AOM;
    using Core.BOM.HelpDesk;

    #endregion

    public class WorkOrderDetailsData
    {
        #region Private Members

        /// <summary>
        /// This reference and all the strings start as null, and nothing here fills them from the
        /// work order.
        /// </summary>
        private WorkOrder _workOrder;
        private string _summary;
        private string _action;
        private string _technician;
        private string _priority;
        private string _status;
        private string _notes;
        private string _description;
        /// <summary>
        /// Nullable, so a work order without a due date holds null instead of a placeholder date.
        /// The expected date below works the same way.
        /// </summary>
        private DateTime? _dueDate;
        private string _resolution;
        private DateTime? _expectedDate;
        private string _type;        
        /// <summary>
        /// Both flags are false until a caller sets them.
        /// </summary>
        private bool _allowDelete;
        private bool _allowModify;

        #endregion

        #region Public Members

        public WorkOrder WorkOrder
        {
            get { return _workOrder; }
            set { _workOrder = value; }
        }
        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }
        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }
        public string Technician
        {
            get { return _technician; }
            set { _technician = value; }
        }
        public string Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }        
        public DateTime? DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }
        public string Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }
        public DateTime? ExpectedDate
        {
            get { return _expectedDate; }
            set { _expectedDate = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public bool AllowDelete
        {
            get { return _allowDelete; }
            set { _allowDelete = value; }
        }
        public bool AllowModify
        {
            get { return _allowModify; }
            set { _allowModify = value; }
        }

        #endregion
    }
}
