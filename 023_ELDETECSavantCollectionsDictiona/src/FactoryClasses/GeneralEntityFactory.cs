using System;
using System.Data.Common;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses
{
	/// <summary>General purpose EntityFactory, which will return the factory based on the enum value passed in.</summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new entity based on the entity type value passed in</summary>
		/// <param name="entityTypeToCreate">The entity type to create.</param>
		/// <returns>a new entity instance</returns>
		public static IEntity2 Create(EntityType entityTypeToCreate)
		{
			IEntityFactory2 entityFactory = null;
			// There is no default case: an unlisted value leaves the factory null and the method
			// returns null instead of throwing.
			switch(entityTypeToCreate)
			{
				case EntityType.DictionaryEntity:
					entityFactory = new DictionaryEntityFactory();
					break;
				case EntityType.ItemEntity:
					entityFactory = new ItemEntityFactory();
					break;
			}
			IEntity2 newEntity = null;
			if(entityFactory != null)
			{
				newEntity = entityFactory.Create();
			}
			
			return newEntity;
		}
		
		/// <summary>Creates a new entity based on the entity type value passed in</summary>
		/// <param name="entityTypeToCreate">The entity type to create.</param>
		/// <returns>a new entity instance</returns>
		public static IEntity2 CreateMy(EntityType entityTypeToCreate)
		{
			// This mirrors Create but uses the derived factories; both switches must list the same
			// values, or MyEntityFactoryFactory's static constructor fails on the gap.
			IEntityFactory2 entityFactory = null;
			switch(entityTypeToCreate)
			{
				case EntityType.DictionaryEntity:
					entityFactory = new MyDictionaryEntityFactory();
					break;
				case EntityType.ItemEntity:
					entityFactory = new MyItemEntityFactory();
					break;
			}
			IEntity2 newEntity = null;
			if(entityFactory != null)
			{
				// The new factory instance is dropped; callers that need the factory read it back
				// through GetEntityFactory on the returned entity.
				newEntity = entityFactory.Create();
			}
			
			return newEntity;
		}
	}

}
