using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;

namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	#region EntityFactoryBase

	/// <summary>
	/// Base Factory for all entity factories
	/// </summary>
	[Serializable]
	public class EntityFactoryBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCore
	{
		/// <summary>
		/// The name must match the entity name the inheritance provider knows. It is used as the
		/// lookup key for hierarchy relations and for choosing a subtype factory.
		/// </summary>
		private string _entityName; // holds name of entity
		/// <summary>
		/// Selects which fields object and which collection this factory produces. It must agree
		/// with the concrete entity created by Create().
		/// </summary>
		private EntityType _typeOfEntity;
		
		#region Class Constructor
		public EntityFactoryBase(string entityName, EntityType typeOfEntity)
		{
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}

		#endregion
		
		#region Base Class Override Methods
		/// <summary> Creates a specific entity factory based on the entityType passed in</summary>
		/// <param name="entityTypeValue">entity type value of the entity factory to request</param>
		/// <returns>the requested entity factory</returns>
		public override IEntity CreateEntityFromEntityTypeValue(int entityTypeValue) 
		{
			// Ignores this factory's own type and builds whatever type is given. An unknown value
			// yields null.
			return GeneralEntityFactory.Create((ELDETEC.Savant.Security.Database.EntityType)entityTypeValue);
		}
		
		/// <summary>
		/// Creates the fields collection for the entity for which this is a factory. Used in persistence storage.
		/// </summary>
		/// <returns>Fully initialized IEntityFields object.</returns>
		public override IEntityFields CreateFields() 
		{
			// Each call builds a new fields object for this factory's entity type.
			return EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}

		/// <summary>
		/// Creates a new IRelationCollection object with all the relations available to the entity for which this is a factory. Used by prefetch path logic.
		/// </summary>
		/// <param name="objectAlias">The object alias to use for all relations.</param>
		/// <returns>A fully initialized IRelationCollection object with all the relations of the entity for which this is a factory</returns>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias) 
		{
			// Looked up by entity name, so a name that does not match yields relations for the
			// wrong entity, or none at all.
			return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>
		/// Gets the entity factory of the entity to use for the passed in entity row (read from a datareader) by using the inheritance info providers.
		/// </summary>
		/// <param name="fieldValues">the values read from the resultset, to determine the exactly typed entity factory for.</param>
		/// <param name="entityFieldStartIndexesPerEntity">All of the Entity Field Start Indexes per Entity</param>
		/// <returns>entity factory to use</returns>
		public override IEntityFactory GetEntityFactory(object[] fieldValues, System.Collections.Generic.Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The inheritance provider may pick a more specific factory from the row's values and
			// the field start indexes.
			IEntityFactory toReturn = (IEntityFactory)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			if(toReturn == null)
			{
				// Null means no subtype applies, so this factory is used for the row.
				toReturn = this;
			}
			return toReturn;
		}

		/// <summary>Creates a new, empty EntityCollection object which will contain objects of the type which is associated with this factory</summary>
		public override IEntityCollection CreateEntityCollection()
		{ 
			// Null when the type has no case in GeneralEntityCollectionFactory.
			return GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}
		
		#endregion

		#region Properties
		public override string ForEntityName { get { return _entityName;}}
	
		#endregion

	}


	#endregion

	/// <summary>
	/// Factory to create new, empty ResourceEntity objects.
	/// </summary>
	[Serializable]
	public class ResourceEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// The name string and the EntityType value must describe the same entity, or fields,
		/// relations and collections will not match the ResourceEntity that Create() returns.
		/// </summary>
		public ResourceEntityFactory(): base("ResourceEntity", EntityType.ResourceEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty ResourceEntity object.
		/// </summary>
		/// <returns>A new, empty ResourceEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of ResourceEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.ResourceEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty ResourceEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty ResourceEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of ResourceEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			// Replaces the new entity's fields with the given object, so the entity takes on
			// whatever values that object holds. Despite the summary, the result is not empty
			// unless the fields are.
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty ResourcesInRolesEntity objects.
	/// </summary>
	[Serializable]
	public class ResourcesInRolesEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match ResourcesInRolesEntity.
		/// </summary>
		public ResourcesInRolesEntityFactory(): base("ResourcesInRolesEntity", EntityType.ResourcesInRolesEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty ResourcesInRolesEntity object.
		/// </summary>
		/// <returns>A new, empty ResourcesInRolesEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of ResourcesInRolesEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInRolesEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty ResourcesInRolesEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty ResourcesInRolesEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of ResourcesInRolesEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty ResourcesInTasksEntity objects.
	/// </summary>
	[Serializable]
	public class ResourcesInTasksEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match ResourcesInTasksEntity.
		/// </summary>
		public ResourcesInTasksEntityFactory(): base("ResourcesInTasksEntity", EntityType.ResourcesInTasksEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty ResourcesInTasksEntity object.
		/// </summary>
		/// <returns>A new, empty ResourcesInTasksEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of ResourcesInTasksEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInTasksEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty ResourcesInTasksEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty ResourcesInTasksEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of ResourcesInTasksEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty RoleEntity objects.
	/// </summary>
	[Serializable]
	public class RoleEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match RoleEntity.
		/// </summary>
		public RoleEntityFactory(): base("RoleEntity", EntityType.RoleEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty RoleEntity object.
		/// </summary>
		/// <returns>A new, empty RoleEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of RoleEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.RoleEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty RoleEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty RoleEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of RoleEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty StrongPasswordsPolicyEntity objects.
	/// </summary>
	[Serializable]
	public class StrongPasswordsPolicyEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match StrongPasswordsPolicyEntity.
		/// </summary>
		public StrongPasswordsPolicyEntityFactory(): base("StrongPasswordsPolicyEntity", EntityType.StrongPasswordsPolicyEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty StrongPasswordsPolicyEntity object.
		/// </summary>
		/// <returns>A new, empty StrongPasswordsPolicyEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of StrongPasswordsPolicyEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.StrongPasswordsPolicyEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty StrongPasswordsPolicyEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty StrongPasswordsPolicyEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of StrongPasswordsPolicyEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty TaskEntity objects.
	/// </summary>
	[Serializable]
	public class TaskEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match TaskEntity.
		/// </summary>
		public TaskEntityFactory(): base("TaskEntity", EntityType.TaskEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty TaskEntity object.
		/// </summary>
		/// <returns>A new, empty TaskEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of TaskEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.TaskEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty TaskEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty TaskEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of TaskEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty TasksInRolesEntity objects.
	/// </summary>
	[Serializable]
	public class TasksInRolesEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match TasksInRolesEntity.
		/// </summary>
		public TasksInRolesEntityFactory(): base("TasksInRolesEntity", EntityType.TasksInRolesEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty TasksInRolesEntity object.
		/// </summary>
		/// <returns>A new, empty TasksInRolesEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of TasksInRolesEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.TasksInRolesEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty TasksInRolesEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty TasksInRolesEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of TasksInRolesEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty TestTableEntity objects.
	/// </summary>
	[Serializable]
	public class TestTableEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match TestTableEntity.
		/// </summary>
		public TestTableEntityFactory(): base("TestTableEntity", EntityType.TestTableEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty TestTableEntity object.
		/// </summary>
		/// <returns>A new, empty TestTableEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of TestTableEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.TestTableEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty TestTableEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty TestTableEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of TestTableEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty TokenEntity objects.
	/// </summary>
	[Serializable]
	public class TokenEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match TokenEntity.
		/// </summary>
		public TokenEntityFactory(): base("TokenEntity", EntityType.TokenEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty TokenEntity object.
		/// </summary>
		/// <returns>A new, empty TokenEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of TokenEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.TokenEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty TokenEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty TokenEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of TokenEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty UserEntity objects.
	/// </summary>
	[Serializable]
	public class UserEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match UserEntity.
		/// </summary>
		public UserEntityFactory(): base("UserEntity", EntityType.UserEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty UserEntity object.
		/// </summary>
		/// <returns>A new, empty UserEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of UserEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.UserEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty UserEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty UserEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of UserEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty UsersInRolesEntity objects.
	/// </summary>
	[Serializable]
	public class UsersInRolesEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match UsersInRolesEntity.
		/// </summary>
		public UsersInRolesEntityFactory(): base("UsersInRolesEntity", EntityType.UsersInRolesEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty UsersInRolesEntity object.
		/// </summary>
		/// <returns>A new, empty UsersInRolesEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of UsersInRolesEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.UsersInRolesEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty UsersInRolesEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty UsersInRolesEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of UsersInRolesEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	
	/// <summary>
	/// Factory to create new, empty VersionEntity objects.
	/// </summary>
	[Serializable]
	public class VersionEntityFactory : EntityFactoryBase
	{
		#region Class Constructor

		/// <summary>
		/// Name and type must match VersionEntity.
		/// </summary>
		public VersionEntityFactory(): base("VersionEntity", EntityType.VersionEntity)			{ }

		#endregion
		
		#region Base Class Override Methods

		/// <summary>
		/// Creates a new, empty VersionEntity object.
		/// </summary>
		/// <returns>A new, empty VersionEntity object.</returns>
		public override IEntity Create() 
		{
			// implementation of VersionEntity.Create()
			IEntity toReturn = new ELDETEC.Savant.Security.Database.EntityClasses.VersionEntity();
			return toReturn;
		}
		
		/// <summary> Creates a new, empty VersionEntity object, using the entity fields object passed in.</summary>
		/// <returns>A new, empty VersionEntity object.</returns>
		public override IEntity Create(IEntityFields fields) 
		{
			// implementation of VersionEntity.Create(IEntityFields fields)
  			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		#endregion
		
	}
	

	/// <summary>
	/// Factory class to produce new entity collection objects
	/// </summary>
	[Serializable]
	public class GeneralEntityCollectionFactory 
	{
		/// <summary> Creates a new, empty entity collection object associated with the name.</summary>
		/// <param name="typeToUse">Entity of type name to produce an entity collection for</param>
		/// <returns>A new, empty entity collection.</returns>
		public static IEntityCollection Create(EntityType typeToUse) 
		{
			// Each EntityType member needs its own case here. A member added to the enum without a
			// case returns null rather than throwing.
			switch(typeToUse)
			{
				case EntityType.ResourceEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection();
				case EntityType.ResourcesInRolesEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection();
				case EntityType.ResourcesInTasksEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection();
				case EntityType.RoleEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection();
				case EntityType.StrongPasswordsPolicyEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.StrongPasswordsPolicyCollection();
				case EntityType.TaskEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection();
				case EntityType.TasksInRolesEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection();
				case EntityType.TestTableEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.TestTableCollection();
				case EntityType.TokenEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection();
				case EntityType.UserEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.UserCollection();
				case EntityType.UsersInRolesEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection();
				case EntityType.VersionEntity:
					return new ELDETEC.Savant.Security.Database.CollectionClasses.VersionCollection();
				default:
					// Callers must check for null. Any value outside the listed cases, including
					// an int cast to EntityType, ends up here.
					return null;
			}
		}
		
	}


	/// <summary>
	/// Factory class to produce new entity objects
	/// </summary>
	[Serializable]
	public class GeneralEntityFactory 
	{
		/// <summary> Creates a new, empty entity object of the entity type passed in.</summary>
		/// <returns>A new, empty entity.</returns>
		public static IEntity Create(EntityType entityTypeToCreate) 
		{
			IEntityFactory entityFactoryToUse = null;
			// A factory is created per call and then discarded; only the entity it makes is
			// returned.
			switch(entityTypeToCreate)
			{
				case EntityType.ResourceEntity:
					entityFactoryToUse = new ResourceEntityFactory();
					break;
				case EntityType.ResourcesInRolesEntity:
					entityFactoryToUse = new ResourcesInRolesEntityFactory();
					break;
				case EntityType.ResourcesInTasksEntity:
					entityFactoryToUse = new ResourcesInTasksEntityFactory();
					break;
				case EntityType.RoleEntity:
					entityFactoryToUse = new RoleEntityFactory();
					break;
				case EntityType.StrongPasswordsPolicyEntity:
					entityFactoryToUse = new StrongPasswordsPolicyEntityFactory();
					break;
				case EntityType.TaskEntity:
					entityFactoryToUse = new TaskEntityFactory();
					break;
				case EntityType.TasksInRolesEntity:
					entityFactoryToUse = new TasksInRolesEntityFactory();
					break;
				case EntityType.TestTableEntity:
					entityFactoryToUse = new TestTableEntityFactory();
					break;
				case EntityType.TokenEntity:
					entityFactoryToUse = new TokenEntityFactory();
					break;
				case EntityType.UserEntity:
					entityFactoryToUse = new UserEntityFactory();
					break;
				case EntityType.UsersInRolesEntity:
					entityFactoryToUse = new UsersInRolesEntityFactory();
					break;
				case EntityType.VersionEntity:
					entityFactoryToUse = new VersionEntityFactory();
					break;
			}
			IEntity toReturn = null;
			// The switch has no default branch, so an unknown type leaves the factory null. This
			// returns a null entity instead of throwing.
			if (entityFactoryToUse != null)
			{
				toReturn = entityFactoryToUse.Create();
			}
			return toReturn;
		}
		
		
	}
}
