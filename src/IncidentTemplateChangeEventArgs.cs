namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.HelpDesk;

	/// <summary>
	/// IncidentTemplateChangeEventArgs provides the metadata and properties for a <see cref="IncidentTemplate"/> change
	/// event notification.
	/// </summary>
	public class IncidentTemplateChangeEventArgs : EditableObjectChangeEventArgs
	{
		// Constructors.
		public IncidentTemplateChangeEventArgs( IncidentTemplate incidentTemplate, EditableObjectChangeType editableObjectChangeType )
			: base( incidentTemplate, editableObjectChangeType )
		{
		}

		// Properties
		public IncidentTemplate IncidentTemplate
		{
			get
			{
				// The constructor only accepts an IncidentTemplate, so the stored object always
				// casts back.
				return (IncidentTemplate)this.EditableObject;
			}
		}
	}
}
