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
	/// <summary>Enum definition for field index enumeration for TasksInRolesEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum TasksInRolesFieldIndex
	{
		///<summary>RoleId. </summary>
		RoleId,
		///<summary>TaskId. </summary>
		TaskId,
		///<summary>AllowType. </summary>
		AllowType,
		///<summary>DenyType. </summary>
		DenyType,
		/// <summary>AmountOfFields. 4 fields are present in the enum.</summary>
		AmountOfFields
	}
}
