namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;

    /// <summary>
    /// SkillRoutingPolicyChangeEventArgs provides the metadata and properties for a <see cref="SkillRoutingPolicy"/> change
    /// event notification.
    /// </summary>
    public class SkillRoutingPolicyChangeEventArgs : EditableObjectChangeEventArgs
    {
        // Constructors.
        public SkillRoutingPolicyChangeEventArgs(SkillRoutingPolicy policy, EditableObjectChangeType editableObjectChangeType)
            : base(policy, editableObjectChangeType)
        {
        }

        // Properties
        public SkillRoutingPolicy Policy
        {
            // The stored object is always the SkillRoutingPolicy passed to the constructor, so
            // this cast holds.
            get
            {
                return (SkillRoutingPolicy)this.EditableObject;
            }
        }
    }
}
