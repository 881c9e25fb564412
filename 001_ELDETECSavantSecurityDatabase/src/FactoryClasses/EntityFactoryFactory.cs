using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	/// <summary>
	/// General factory class which produces real factories, EntityFactory derived instances, based on the type given to the method. 
	/// If a factory is requested for a non-existent type, an exception is thrown. 
	/// </summary>
	[Serializable()]
	public static class EntityFactoryFactory
	{
		/// <summary>
		/// Keyed by the concrete entity class, so lookups by a base or unrelated type find nothing.
		/// </summary>
		private static Dictionary<Type, IEntityFactory> _factoryPerType;

		/// <summary>
		/// CLASS CONSTRUCTOR.
		/// It will initialize the type - factory map. 
		/// </summary>
		static EntityFactoryFactory()
		{
			_factoryPerType = new Dictionary<Type, IEntityFactory>();
			// Every EntityType value gets an entry; adding an enum member without a matching case
			// in GeneralEntityFactory breaks type initialization.
			Array entityTypeValues = System.Enum.GetValues(typeof(EntityType));
			foreach(int entityTypeValue in entityTypeValues)
			{
				IEntity entityOfCorrectType = GeneralEntityFactory.Create((EntityType)entityTypeValue);

				// for every EntityType value, generate a new factory and store it together with the type
				_factoryPerType.Add(entityOfCorrectType.GetType(), entityOfCorrectType.GetEntityFactory());
			}
		}


		/// <summary>
		/// Gets the factory instance for the type specified
		/// </summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns></returns>
		public static IEntityFactory GetFactory(Type typeOfEntity)
		{
			IEntityFactory toReturn = null;
			// An unknown type yields null here rather than an exception.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>
		/// Gets the factory instance for the type specified
		/// </summary>
		/// <param name="typeOfEntity">Type of entity.</param>
		/// <returns></returns>
		public static IEntityFactory GetFactory(EntityType typeOfEntity)
		{
			// Builds a throwaway entity only to learn its runtime type, so each call allocates one
			// entity.
			return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}
}
