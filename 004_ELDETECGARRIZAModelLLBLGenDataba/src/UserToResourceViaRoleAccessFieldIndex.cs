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
	/// <summary>Enum definition for field index enumeration for UserToResourceViaRoleAccessTypedView.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum UserToResourceViaRoleAccessFieldIndex
	{
		///<summary>UserToken. </summary>
		UserToken,
		///<summary>AllowType. </summary>
		AllowType,
		///<summary>DenyType. </summary>
		DenyType,
		///<summary>ResourceType. </summary>
		ResourceType,
		///<summary>ResourcePrimaryId. </summary>
		ResourcePrimaryId,
		///<summary>ResourceSecondaryId. </summary>
		ResourceSecondaryId,
		///<summary>ResourceTeritaryId. </summary>
		ResourceTeritaryId,
		///<summary>ResourceState. </summary>
		ResourceState,
		/// <summary>AmountOfFields. 8 fields are present in the enum.</summary>
		AmountOfFields
	}
}
