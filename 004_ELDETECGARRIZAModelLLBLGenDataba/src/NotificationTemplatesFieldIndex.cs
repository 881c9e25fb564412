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
	/// <summary>Enum definition for field index enumeration for NotificationTemplatesEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum NotificationTemplatesFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>Title. </summary>
		Title,
		///<summary>ContentText. </summary>
		ContentText,
		///<summary>Type. </summary>
		Type,
		///<summary>IsUsed. </summary>
		IsUsed,
		/// <summary>AmountOfFields. 5 fields are present in the enum.</summary>
		AmountOfFields
	}
}
