namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.HelpDesk;

	/// <summary>
	/// EmailRequestPolicyChangeEventArgs provides the metadata and properties for a <see cref="EmailRequestPolicy"/> change
	/// event notification.
	/// </summary>
	public class EmailRequestPolicyChangeEventArgs : EditableObjectChangeEventArgs
	{
		// Constructors.
		public EmailRequestPolicyChangeEventArgs( EmailRequestPolicy policy, EditableObjectChangeType editableObjectChangeType )
			: base( policy, editableObjectChangeType )
		{
		}

		// Properties
		public EmailRequestPolicy Policy
		{
			get
			{
				// The cast holds because the only constructor passes an EmailRequestPolicy to the
				// base.
				return (EmailRequestPolicy)this.EditableObject;
			}
		}
	}
}
