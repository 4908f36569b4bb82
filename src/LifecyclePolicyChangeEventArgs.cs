namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;

    /// <summary>
    /// LifecyclePolicyChangeEventArgs provides the metadata and properties for a <see cref="WorkOrderLifecyclePolicy"/> change
    /// event notification.
    /// </summary>
    public class LifecyclePolicyChangeEventArgs : EditableObjectChangeEventArgs
    {
        // Constructors.
        public LifecyclePolicyChangeEventArgs( WorkOrderLifecyclePolicy policy, EditableObjectChangeType editableObjectChangeType )
            : base( policy, editableObjectChangeType )
        {
        }

        // Properties
        public WorkOrderLifecyclePolicy Policy
        {
            // Returns the object given to the constructor, typed back as a
            // WorkOrderLifecyclePolicy; that type is always what was stored.
            get
            {
                return (WorkOrderLifecyclePolicy)this.EditableObject;
            }
        }
    }
}
