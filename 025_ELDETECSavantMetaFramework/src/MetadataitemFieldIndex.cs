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
	// Will be typecast to int when used in an indexer (this[int index])
	/// <summary>Enum definition for MetaDataItemFields. Used to identify fields inside an entity.</summary>
	public enum MetaDataItemFieldIndex
	{
		///<summary>ID. </summary>
		ID,
		///<summary>MetadataID. </summary>
		MetadataID,
		///<summary>Text. </summary>
		Text,
		///<summary>Integer. </summary>
		Integer,
        ///<summary>GUID. </summary>
        GUID,
		/// <summary>Counts the amount of fields for MetaDataItemEntity</summary>
		AmountOfFields
	}
}
