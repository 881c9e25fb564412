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
	/// <summary>Enum definition for MetaDataFields. Used to identify fields inside an entity.</summary>
	public enum MetaDataFieldIndex
	{
		///<summary>ID. </summary>
		ID,
		///<summary>Name. </summary>
		Name,
		///<summary>Text. </summary>
		Text,
		///<summary>Integer. </summary>
		Integer,
		///<summary>Boolean. </summary>
		Boolean,
		///<summary>Date. </summary>
		Date,
		///<summary>Image. </summary>
		Image,
		///<summary>Money. </summary>
		Money,
		///<summary>Decimal. </summary>
		Decimal,
		///<summary>GUID. </summary>
        GUID,
		/// <summary>Counts the amount of fields for MetaDataEntity</summary>
		AmountOfFields
	}
}
