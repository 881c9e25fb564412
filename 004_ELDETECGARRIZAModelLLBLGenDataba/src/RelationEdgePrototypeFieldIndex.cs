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
	/// <summary>Enum definition for field index enumeration for RelationEdgePrototypeEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum RelationEdgePrototypeFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>RelationPrototypeId. </summary>
		RelationPrototypeId,
		///<summary>ActiveType. </summary>
		ActiveType,
		///<summary>PassiveType. </summary>
		PassiveType,
		///<summary>DateField. </summary>
		DateField,
		///<summary>IsSystemEdge. </summary>
		IsSystemEdge,
		/// <summary>AmountOfFields. 6 fields are present in the enum.</summary>
		AmountOfFields
	}
}
