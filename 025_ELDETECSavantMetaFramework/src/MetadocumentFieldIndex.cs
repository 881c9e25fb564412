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
	/// <summary>Enum definition for MetaDocumentFields. Used to identify fields inside an entity.</summary>
	public enum MetaDocumentFieldIndex
	{
		///<summary>ID. </summary>
		ID,
		///<summary>RootID. </summary>
		RootID,
		///<summary>PrimaryType. </summary>
		PrimaryType,
		///<summary>SecondaryType. </summary>
		SecondaryType,
		/// <summary>Counts the amount of fields for MetaDocumentEntity</summary>
		AmountOfFields
	}
}
