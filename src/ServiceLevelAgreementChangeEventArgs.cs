/*
 * Event data for a change to a ServiceLevelAgreement, exposing the base class's edited object
 * under its real type.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk {
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.BOM;
	using BrariVan.Core.BOM.HelpDesk;

	public class ServiceLevelAgreementChangeEventArgs : EditableObjectChangeEventArgs
	{	
		// Constructors.
		public ServiceLevelAgreementChangeEventArgs( ServiceLevelAgreement serviceLevelAgreement, EditableObjectChangeType editableObjectChangeType )
			: base( serviceLevelAgreement, editableObjectChangeType )
		{
		}

		// Properties
		public ServiceLevelAgreement ServiceLevelAgreement
		{
			get
			{
				// The cast holds because the constructor accepts only a ServiceLevelAgreement.
				return (ServiceLevelAgreement)this.EditableObject;
			}
		}
	}
}
