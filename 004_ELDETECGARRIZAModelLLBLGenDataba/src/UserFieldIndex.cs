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
	/// <summary>Enum definition for field index enumeration for UserEntity.</summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	public enum UserFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>Login. </summary>
		Login,
		///<summary>FirstName. </summary>
		FirstName,
		///<summary>LastName. </summary>
		LastName,
		///<summary>Email. </summary>
		Email,
		///<summary>IsActive. </summary>
		IsActive,
		///<summary>IsAnonymous. </summary>
		IsAnonymous,
		///<summary>PasswordModificationDate. </summary>
		PasswordModificationDate,
		///<summary>ShouldChangePassword. </summary>
		ShouldChangePassword,
		///<summary>Salt. </summary>
		Salt,
		///<summary>HashedPassword. </summary>
		HashedPassword,
		///<summary>ResetPassword. </summary>
		ResetPassword,
		///<summary>Type. </summary>
		Type,
		/// <summary>AmountOfFields. 13 fields are present in the enum.</summary>
		AmountOfFields
	}
}
