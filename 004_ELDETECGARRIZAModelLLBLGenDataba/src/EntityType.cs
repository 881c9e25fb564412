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
	/// <summary>Enum definition for all the entity types defined in this namespace.</summary>
	public enum EntityType
	{
		///<summary>AssignedDefinedFieldPrototypeEntity</summary>
		AssignedDefinedFieldPrototypeEntity,
		///<summary>DefinedFieldPrototypeEntity</summary>
		DefinedFieldPrototypeEntity,
		///<summary>DictionaryEntity</summary>
		DictionaryEntity,
		///<summary>FileEntity</summary>
		FileEntity,
		///<summary>FileRequestEntity</summary>
		FileRequestEntity,
		///<summary>ItemEntity</summary>
		ItemEntity,
		///<summary>MetaDataEntity</summary>
		MetaDataEntity,
		///<summary>MetaDataInMetaDocumentEntity</summary>
		MetaDataInMetaDocumentEntity,
		///<summary>MetaDataItemEntity</summary>
		MetaDataItemEntity,
		///<summary>MetaDocumentEntity</summary>
		MetaDocumentEntity,
		///<summary>NotificationTemplatesEntity</summary>
		NotificationTemplatesEntity,
		///<summary>PublicationPlaceSequentialsEntity</summary>
		PublicationPlaceSequentialsEntity,
		///<summary>RelationEdgeEntity</summary>
		RelationEdgeEntity,
		///<summary>RelationEdgePrototypeEntity</summary>
		RelationEdgePrototypeEntity,
		///<summary>RelationPrototypeEntity</summary>
		RelationPrototypeEntity,
		///<summary>ResourceEntity</summary>
		ResourceEntity,
		///<summary>ResourcesInRolesEntity</summary>
		ResourcesInRolesEntity,
		///<summary>ResourcesInTasksEntity</summary>
		ResourcesInTasksEntity,
		///<summary>RoleEntity</summary>
		RoleEntity,
		///<summary>SequentialEntity</summary>
		SequentialEntity,
		///<summary>StrongPasswordsPolicyEntity</summary>
		StrongPasswordsPolicyEntity,
		///<summary>TablesEntity</summary>
		TablesEntity,
		///<summary>TaskEntity</summary>
		TaskEntity,
		///<summary>TasksInRolesEntity</summary>
		TasksInRolesEntity,
		///<summary>TestTableEntity</summary>
		TestTableEntity,
		///<summary>TokenEntity</summary>
		TokenEntity,
		///<summary>UserEntity</summary>
		UserEntity,
		///<summary>UsersInRolesEntity</summary>
		UsersInRolesEntity,
		///<summary>VersionEntity</summary>
		VersionEntity
	}
}
