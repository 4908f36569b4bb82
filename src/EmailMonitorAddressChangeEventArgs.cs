/*
 * Event data for a change to an EmailMonitorAddress, exposing the base class's edited object under
 * its real type.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.HelpDesk;

	public class EmailMonitorAddressChangeEventArgs : EditableObjectChangeEventArgs
	{
		// Constructors.
		public EmailMonitorAddressChangeEventArgs( EmailMonitorAddress emailMonitorAddress, EditableObjectChangeType editableObjectChangeType )
			: base( emailMonitorAddress, editableObjectChangeType )
		{
		}

		// Properties
		public EmailMonitorAddress EmailMonitorAddress
		{
			get
			{
				// The cast holds because the constructor accepts only an EmailMonitorAddress.
				return (EmailMonitorAddress)this.EditableObject;
			}
		}	
	}
}
