using System;
using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for EntityFactories</summary>
	[System.Serializable]
	public static class EntityFactoryFactory
	{
		/// <summary>
		/// Keyed by the runtime entity class, so every entity class needs a distinct type for
		/// lookups by Type to resolve.
		/// </summary>
		private static Dictionary<Type, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory> _factoryPerType;

		/// <summary> Initializes the <see cref="EntityFactoryFactory"/> class.</summary>
		static EntityFactoryFactory()
		{
			// Filled once, when the type initializes, and only read afterwards. Lookups need no
			// locking as long as nothing adds to the map later.
			_factoryPerType = new Dictionary<Type, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory>();
			// Every value of the enum is visited. If GeneralEntityFactory.Create returns null for
			// any value, the next lines throw, and the whole class fails to initialize with a
			// TypeInitializationException.
			foreach (int i in Enum.GetValues(typeof(ELDETEC.SOLLALOR.Service.Database.EntityType)))
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityOfType = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.GeneralEntityFactory.Create((ELDETEC.SOLLALOR.Service.Database.EntityType)i);
				// Dictionary.Add throws on a duplicate key, so two enum values must never map to
				// the same entity class.
				_factoryPerType.Add(entityOfType.GetType(), entityOfType.GetEntityFactory());
			}
		}
		
		/// <summary>Gets the factory per Entity name</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>The factory for the entity if it was found, otherwise null</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(Type typeOfEntity)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory toReturn=null;
			// TryGetValue leaves toReturn null for an unregistered type. A miss therefore returns
			// null rather than throwing.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>Gets the factory belonging to the typeOfEntity passed in</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>The factory for the entity passed in</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(ELDETEC.SOLLALOR.Service.Database.EntityType typeOfEntity)
		{
			// A throwaway entity is built only to learn its runtime class. An enum value with no
			// factory case makes Create return null, and GetType then throws
			// NullReferenceException instead of returning null.
			return EntityFactoryFactory.GetFactory(ELDETEC.SOLLALOR.Service.Database.FactoryClasses.GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}
}
