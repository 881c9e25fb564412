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
	/// <summary>Enum definition for field index enumeration for ResourceEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum ResourceFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>Type. </summary>
		Type,
		///<summary>PrimaryId. </summary>
		PrimaryId,
		///<summary>SecondaryId. </summary>
		SecondaryId,
		///<summary>TertiaryId. </summary>
		TertiaryId,
		///<summary>State. </summary>
		State,
		///<summary>Description. </summary>
		Description,
		/// <summary>AmountOfFields. 7 fields are present in the enum.</summary>
		AmountOfFields
	}
}
