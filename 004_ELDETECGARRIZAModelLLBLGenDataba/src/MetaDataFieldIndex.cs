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
	/// <summary>Enum definition for field index enumeration for MetaDataEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum MetaDataFieldIndex
	{
		///<summary>Id. </summary>
		Id,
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
		///<summary>Guid. </summary>
		Guid,
		/// <summary>AmountOfFields. 10 fields are present in the enum.</summary>
		AmountOfFields
	}
}
