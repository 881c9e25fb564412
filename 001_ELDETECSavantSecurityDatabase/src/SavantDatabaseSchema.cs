namespace ELDETEC.Savant.Security.Database
{
	/// <summary>Enum defining all the entity types available in project ELDETEC.Savant.Security.Database.</summary>
	public enum EntityType
	{
		/// <summary>Member of enum which represents EntityType.ResourceEntity in project ELDETEC.Savant.Security.Database </summary>
		ResourceEntity,
		/// <summary>Member of enum which represents EntityType.ResourcesInRolesEntity in project ELDETEC.Savant.Security.Database </summary>
		ResourcesInRolesEntity,
		/// <summary>Member of enum which represents EntityType.ResourcesInTasksEntity in project ELDETEC.Savant.Security.Database </summary>
		ResourcesInTasksEntity,
		/// <summary>Member of enum which represents EntityType.RoleEntity in project ELDETEC.Savant.Security.Database </summary>
		RoleEntity,
		/// <summary>Member of enum which represents EntityType.StrongPasswordsPolicyEntity in project ELDETEC.Savant.Security.Database </summary>
		StrongPasswordsPolicyEntity,
		/// <summary>Member of enum which represents EntityType.TaskEntity in project ELDETEC.Savant.Security.Database </summary>
		TaskEntity,
		/// <summary>Member of enum which represents EntityType.TasksInRolesEntity in project ELDETEC.Savant.Security.Database </summary>
		TasksInRolesEntity,
		/// <summary>Member of enum which represents EntityType.TestTableEntity in project ELDETEC.Savant.Security.Database </summary>
		TestTableEntity,
		/// <summary>Member of enum which represents EntityType.TokenEntity in project ELDETEC.Savant.Security.Database </summary>
		TokenEntity,
		/// <summary>Member of enum which represents EntityType.UserEntity in project ELDETEC.Savant.Security.Database </summary>
		UserEntity,
		/// <summary>Member of enum which represents EntityType.UsersInRolesEntity in project ELDETEC.Savant.Security.Database </summary>
		UsersInRolesEntity,
		/// <summary>Member of enum which represents EntityType.VersionEntity in project ELDETEC.Savant.Security.Database </summary>
		VersionEntity,
	}

	/// <summary>Enum used to specify the field index of the field 'Date' of typed view 'Getdate'</summary>
	public enum GetdateFieldIndex
	{
		/// <summary></summary>
		Date,
		/// <summary></summary>
		AmountOfFields
	}

	/// <summary>Enum defining all fields of TypedViews in project ELDETEC.Savant.Security.Database.</summary>
	public enum TypedViewType
	{
		/// <summary></summary>
		GetdateTypedView,
		/// <summary></summary>
		UserToResourceViaRoleAccessTypedView,
		/// <summary></summary>
		UserToResourceViaTaskAccessTypedView,
		/// <summary></summary>
		UserToTaskAccessTypedView,
	}
	#region Fields per entity

	/// <summary>Enum used to specify the field indexes of fields in the entity 'Resource'. </summary>
	public enum ResourceFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field Type </summary>
		Type,
		/// <summary>Field index for field PrimaryID </summary>
		PrimaryID,
		/// <summary>Field index for field SecondaryID </summary>
		SecondaryID,
		/// <summary>Field index for field TertiaryID </summary>
		TertiaryID,
		/// <summary>Field index for field State </summary>
		State,
		/// <summary>Field index for field Description </summary>
		Description,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'ResourcesInRoles'. </summary>
	public enum ResourcesInRolesFieldIndex
	{
		/// <summary>Field index for field RoleID </summary>
		RoleID,
		/// <summary>Field index for field ResourceID </summary>
		ResourceID,
		/// <summary>Field index for field AllowType </summary>
		AllowType,
		/// <summary>Field index for field DenyType </summary>
		DenyType,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'ResourcesInTasks'. </summary>
	public enum ResourcesInTasksFieldIndex
	{
		/// <summary>Field index for field TaskID </summary>
		TaskID,
		/// <summary>Field index for field ResourceID </summary>
		ResourceID,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'Role'. </summary>
	public enum RoleFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field Name </summary>
		Name,
		/// <summary>Field index for field Description </summary>
		Description,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'StrongPasswordsPolicy'. </summary>
	public enum StrongPasswordsPolicyFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field PreviousForceStrongPasswordsValue </summary>
		PreviousForceStrongPasswordsValue,
		/// <summary>Field index for field ForceStrongPasswordsModificationDate </summary>
		ForceStrongPasswordsModificationDate,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'Task'. </summary>
	public enum TaskFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field Name </summary>
		Name,
		/// <summary>Field index for field Description </summary>
		Description,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'TasksInRoles'. </summary>
	public enum TasksInRolesFieldIndex
	{
		/// <summary>Field index for field RoleID </summary>
		RoleID,
		/// <summary>Field index for field TaskID </summary>
		TaskID,
		/// <summary>Field index for field AllowType </summary>
		AllowType,
		/// <summary>Field index for field DenyType </summary>
		DenyType,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'TestTable'. </summary>
	public enum TestTableFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field TestField1 </summary>
		TestField1,
		/// <summary>Field index for field TestField2 </summary>
		TestField2,
		/// <summary>Field index for field TestField3 </summary>
		TestField3,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'Token'. </summary>
	public enum TokenFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field StartDate </summary>
		StartDate,
		/// <summary>Field index for field EndDate </summary>
		EndDate,
		/// <summary>Field index for field UserID </summary>
		UserID,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'User'. </summary>
	public enum UserFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field Login </summary>
		Login,
		/// <summary>Field index for field FirstName </summary>
		FirstName,
		/// <summary>Field index for field LastName </summary>
		LastName,
		/// <summary>Field index for field Email </summary>
		Email,
		/// <summary>Field index for field IsActive </summary>
		IsActive,
		/// <summary>Field index for field IsAnonymous </summary>
		IsAnonymous,
		/// <summary>Field index for field PasswordModificationDate </summary>
		PasswordModificationDate,
		/// <summary>Field index for field ShouldChangePassword </summary>
		ShouldChangePassword,
		/// <summary>Field index for field Salt </summary>
		Salt,
		/// <summary>Field index for field HashedPassword </summary>
		HashedPassword,
		/// <summary>Field index for field ResetPassword </summary>
		ResetPassword,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'UsersInRoles'. </summary>
	public enum UsersInRolesFieldIndex
	{
		/// <summary>Field index for field RoleID </summary>
		RoleID,
		/// <summary>Field index for field UserID </summary>
		UserID,
		/// <summary>Field index for field AssignationDate </summary>
		AssignationDate,
		/// <summary>Field index for field ExpirationDate </summary>
		ExpirationDate,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the entity 'Version'. </summary>
	public enum VersionFieldIndex
	{
		/// <summary>Field index for field ID </summary>
		ID,
		/// <summary>Field index for field Major </summary>
		Major,
		/// <summary>Field index for field Minor </summary>
		Minor,
		/// <summary>Field index for field Patch </summary>
		Patch,
		/// <summary>Field index for field Build </summary>
		Build,
		/// <summary>Field index for field InstallationDate </summary>
		InstallationDate,
		/// <summary>Dummy value which always indicates the amount of fields in this entity</summary>
		AmountOfFields, 
	}

	#endregion

	#region Fields per typed view 

	/// <summary>Enum used to specify the field indexes of fields in the typed view 'UserToResourceViaRoleAccess'. </summary>
	public enum UserToResourceViaRoleAccessFieldIndex
	{
		/// <summary>Field index for field UserToken in typed view UserToResourceViaRoleAccess</summary>
		UserToken,
		/// <summary>Field index for field AllowType in typed view UserToResourceViaRoleAccess</summary>
		AllowType,
		/// <summary>Field index for field DenyType in typed view UserToResourceViaRoleAccess</summary>
		DenyType,
		/// <summary>Field index for field ResourceType in typed view UserToResourceViaRoleAccess</summary>
		ResourceType,
		/// <summary>Field index for field ResourcePrimaryID in typed view UserToResourceViaRoleAccess</summary>
		ResourcePrimaryID,
		/// <summary>Field index for field ResourceSecondaryID in typed view UserToResourceViaRoleAccess</summary>
		ResourceSecondaryID,
		/// <summary>Field index for field ResourceTeritaryID in typed view UserToResourceViaRoleAccess</summary>
		ResourceTeritaryID,
		/// <summary>Field index for field ResourceState in typed view UserToResourceViaRoleAccess</summary>
		ResourceState,
		/// <summary>Dummy value which always indicates the amount of fields in this typed view</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the typed view 'UserToResourceViaTaskAccess'. </summary>
	public enum UserToResourceViaTaskAccessFieldIndex
	{
		/// <summary>Field index for field UserToken in typed view UserToResourceViaTaskAccess</summary>
		UserToken,
		/// <summary>Field index for field TaskName in typed view UserToResourceViaTaskAccess</summary>
		TaskName,
		/// <summary>Field index for field AllowType in typed view UserToResourceViaTaskAccess</summary>
		AllowType,
		/// <summary>Field index for field DenyType in typed view UserToResourceViaTaskAccess</summary>
		DenyType,
		/// <summary>Field index for field ResourceType in typed view UserToResourceViaTaskAccess</summary>
		ResourceType,
		/// <summary>Field index for field ResourcePrimaryID in typed view UserToResourceViaTaskAccess</summary>
		ResourcePrimaryID,
		/// <summary>Field index for field ResourceTeritaryID in typed view UserToResourceViaTaskAccess</summary>
		ResourceTeritaryID,
		/// <summary>Field index for field ResourceState in typed view UserToResourceViaTaskAccess</summary>
		ResourceState,
		/// <summary>Field index for field ResourceSecondaryID in typed view UserToResourceViaTaskAccess</summary>
		ResourceSecondaryID,
		/// <summary>Dummy value which always indicates the amount of fields in this typed view</summary>
		AmountOfFields, 
	}
	/// <summary>Enum used to specify the field indexes of fields in the typed view 'UserToTaskAccess'. </summary>
	public enum UserToTaskAccessFieldIndex
	{
		/// <summary>Field index for field TaskName in typed view UserToTaskAccess</summary>
		TaskName,
		/// <summary>Field index for field UserToken in typed view UserToTaskAccess</summary>
		UserToken,
		/// <summary>Field index for field AllowType in typed view UserToTaskAccess</summary>
		AllowType,
		/// <summary>Field index for field DenyType in typed view UserToTaskAccess</summary>
		DenyType,
		/// <summary>Dummy value which always indicates the amount of fields in this typed view</summary>
		AmountOfFields, 
	}

	#endregion

}
