///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.9.1
// Code is generated on: 
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
///////////////////////////////////////////////////////////////

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database
{
	/// <summary>Enum definition for field index enumeration for PublicationPlaceSequentialsEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum PublicationPlaceSequentialsFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>PublicationPlacePrototypeName. </summary>
		PublicationPlacePrototypeName,
		///<summary>PublicationPlacePrototypeShortcut. </summary>
		PublicationPlacePrototypeShortcut,
		///<summary>PublicationPlaceAutoincrementFieldName. </summary>
		PublicationPlaceAutoincrementFieldName,
		///<summary>IndexCondition. </summary>
		IndexCondition,
		///<summary>IndexValue. </summary>
		IndexValue,
		///<summary>IndexValueState. </summary>
		IndexValueState,
		/// <summary>AmountOfFields. 7 fields are present in the enum.</summary>
		AmountOfFields
	}
}
