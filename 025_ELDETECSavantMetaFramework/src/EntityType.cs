///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on:
// Code is generated using templates: SD.TemplateBindings
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
namespace ELDETEC.Savant.MetaFramework
{
	/// <summary>Enum definition for the entities defined in this project. Used with general data-access helper routines / projectors.</summary>
	public enum EntityType
	{
		/// <summary>Member of enum which represents the MetaDataEntity entity type.</summary>
		MetaDataEntity,
		/// <summary>Member of enum which represents the MetaDataInMetaDocumentEntity entity type.</summary>
		MetaDataInMetaDocumentEntity,
		/// <summary>Member of enum which represents the MetaDataItemEntity entity type.</summary>
		MetaDataItemEntity,
		/// <summary>Member of enum which represents the MetaDocumentEntity entity type.</summary>
		MetaDocumentEntity,
	}
}
