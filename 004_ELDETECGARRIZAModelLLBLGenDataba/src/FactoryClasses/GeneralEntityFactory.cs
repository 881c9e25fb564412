/*
 * Turns an EntityType value into an entity object: a switch picks the matching generated factory,
 * and that factory's Create() supplies the instance. No state is kept between calls, so each call
 * builds a new factory. EntityFactoryFactory relies on this method twice: its static constructor
 * calls Create for every EntityType value to learn each entity's runtime type and factory, and its
 * GetFactory(EntityType) calls Create only to read the returned object's type for its dictionary
 * lookup.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>
	/// Factory class which produces IEntity instances based on the passed in EntityType
	/// </summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new IEntity instance based on the passed in EntityType enum value</summary>
		/// <param name="entityTypeToCreate">The type of entity factory to create.</param>
		public static IEntity Create(EntityType entityTypeToCreate)
		{
			// Starting at null means a value with no matching case, such as an integer cast to
			// EntityType outside the listed members, falls through the switch and makes the method
			// return null instead of throwing.
			IEntityFactory entityFactory = null;
			// Each case only picks the factory; creating the entity happens once, after the
			// switch, so adding a new entity type takes just one more case of the same shape.
			switch (entityTypeToCreate)
			{
				case EntityType.AssignedDefinedFieldPrototypeEntity: // AssignedDefinedFieldPrototypeEntity
					entityFactory = new AssignedDefinedFieldPrototypeEntityFactory();
					break;
				case EntityType.DefinedFieldPrototypeEntity: // DefinedFieldPrototypeEntity
					entityFactory = new DefinedFieldPrototypeEntityFactory();
					break;
				case EntityType.DictionaryEntity: // DictionaryEntity
					entityFactory = new DictionaryEntityFactory();
					break;
				case EntityType.FileEntity: // FileEntity
					entityFactory = new FileEntityFactory();
					break;
				case EntityType.FileRequestEntity: // FileRequestEntity
					entityFactory = new FileRequestEntityFactory();
					break;
				case EntityType.ItemEntity: // ItemEntity
					entityFactory = new ItemEntityFactory();
					break;
				case EntityType.MetaDataEntity: // MetaDataEntity
					entityFactory = new MetaDataEntityFactory();
					break;
				case EntityType.MetaDataInMetaDocumentEntity: // MetaDataInMetaDocumentEntity
					entityFactory = new MetaDataInMetaDocumentEntityFactory();
					break;
				case EntityType.MetaDataItemEntity: // MetaDataItemEntity
					entityFactory = new MetaDataItemEntityFactory();
					break;
				case EntityType.MetaDocumentEntity: // MetaDocumentEntity
					entityFactory = new MetaDocumentEntityFactory();
					break;
				case EntityType.NotificationTemplatesEntity: // NotificationTemplatesEntity
					entityFactory = new NotificationTemplatesEntityFactory();
					break;
				case EntityType.PublicationPlaceSequentialsEntity: // PublicationPlaceSequentialsEntity
					entityFactory = new PublicationPlaceSequentialsEntityFactory();
					break;
				case EntityType.RelationEdgeEntity: // RelationEdgeEntity
					entityFactory = new RelationEdgeEntityFactory();
					break;
				case EntityType.RelationEdgePrototypeEntity: // RelationEdgePrototypeEntity
					entityFactory = new RelationEdgePrototypeEntityFactory();
					break;
				case EntityType.RelationPrototypeEntity: // RelationPrototypeEntity
					entityFactory = new RelationPrototypeEntityFactory();
					break;
				case EntityType.ResourceEntity: // ResourceEntity
					entityFactory = new ResourceEntityFactory();
					break;
				case EntityType.ResourcesInRolesEntity: // ResourcesInRolesEntity
					entityFactory = new ResourcesInRolesEntityFactory();
					break;
				case EntityType.ResourcesInTasksEntity: // ResourcesInTasksEntity
					entityFactory = new ResourcesInTasksEntityFactory();
					break;
				case EntityType.RoleEntity: // RoleEntity
					entityFactory = new RoleEntityFactory();
					break;
				case EntityType.SequentialEntity: // SequentialEntity
					entityFactory = new SequentialEntityFactory();
					break;
				case EntityType.StrongPasswordsPolicyEntity: // StrongPasswordsPolicyEntity
					entityFactory = new StrongPasswordsPolicyEntityFactory();
					break;
				case EntityType.TablesEntity: // TablesEntity
					entityFactory = new TablesEntityFactory();
					break;
				case EntityType.TaskEntity: // TaskEntity
					entityFactory = new TaskEntityFactory();
					break;
				case EntityType.TasksInRolesEntity: // TasksInRolesEntity
					entityFactory = new TasksInRolesEntityFactory();
					break;
				case EntityType.TestTableEntity: // TestTableEntity
					entityFactory = new TestTableEntityFactory();
					break;
				case EntityType.TokenEntity: // TokenEntity
					entityFactory = new TokenEntityFactory();
					break;
				// For example, Create(EntityType.UserEntity) sets a UserEntityFactory here, and
				// the call after the switch returns that factory's Create() result, whose runtime
				// type EntityFactoryFactory uses as its dictionary key.
				case EntityType.UserEntity: // UserEntity
					entityFactory = new UserEntityFactory();
					break;
				case EntityType.UsersInRolesEntity: // UsersInRolesEntity
					entityFactory = new UsersInRolesEntityFactory();
					break;
				case EntityType.VersionEntity: // VersionEntity
					entityFactory = new VersionEntityFactory();
					break;

			}
			IEntity toReturn = null;
			// This guard is what turns an unmatched EntityType into a null result rather than a
			// NullReferenceException from calling Create on a missing factory.
			if(entityFactory != null)
			{
				// The entity comes from the factory's parameterless Create, so what it holds at
				// this point is whatever that generated factory sets up.
				toReturn = entityFactory.Create();
			}
			return toReturn;
		}
	}
}
