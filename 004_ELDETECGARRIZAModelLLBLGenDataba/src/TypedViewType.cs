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
	/// <summary>Enum definition for typed view enumeration.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum TypedViewType
	{
		///<summary>GetdateTypedView</summary>
		GetdateTypedView,
		///<summary>UserToResourceViaRoleAccessTypedView</summary>
		UserToResourceViaRoleAccessTypedView,
		///<summary>UserToResourceViaTaskAccessTypedView</summary>
		UserToResourceViaTaskAccessTypedView,
		///<summary>UserToTaskAccessTypedView</summary>
		UserToTaskAccessTypedView
	}
}
