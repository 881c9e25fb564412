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
	/// <summary>Enum definition for field index enumeration for AssignedDefinedFieldPrototypeEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum AssignedDefinedFieldPrototypeFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>DefinedFieldPrototypeId. </summary>
		DefinedFieldPrototypeId,
		///<summary>IsObligatory. </summary>
		IsObligatory,
		///<summary>Index. </summary>
		Index,
		///<summary>DefaultValue. </summary>
		DefaultValue,
		///<summary>IsSystemAssigned. </summary>
		IsSystemAssigned,
		/// <summary>AmountOfFields. 6 fields are present in the enum.</summary>
		AmountOfFields
	}
}
