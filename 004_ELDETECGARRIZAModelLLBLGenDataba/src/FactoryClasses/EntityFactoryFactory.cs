using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>Generic EntityFactory lookup/instantiation implementation </summary>
	[Serializable]
	public static class EntityFactoryFactory
	{
		#region Class Member Declarations
		/// <summary>
		/// Keyed by the concrete entity class, so each class may appear only once; a second enum
		/// value producing the same class would make Add throw in the static constructor.
		/// </summary>
		private static Dictionary<Type, IEntityFactory> _factoryPerType;
		#endregion

		/// <summary>CCtor</summary>
		static EntityFactoryFactory()
		{
			_factoryPerType = new Dictionary<Type, IEntityFactory>();
			Array e = Enum.GetValues(typeof(EntityType));

			// Builds one throwaway entity per enum value just to learn its class and factory; an
			// enum value with no case in GeneralEntityFactory yields null and fails here.
			foreach(int i in e)
			{
				IEntity entity = GeneralEntityFactory.Create((EntityType)i);
				_factoryPerType.Add(entity.GetType(), entity.GetEntityFactory());
			}
		}


		/// <summary>Gets the factory for the entity represented by the type specified. </summary>
		/// <param name="typeOfEntity">Type of the entity for which a factory is demanded</param>
		/// <returns>The requested factory</returns>
		public static IEntityFactory GetFactory(Type typeOfEntity)
		{
			IEntityFactory toReturn = null;
			// Unknown types are not an error here: TryGetValue leaves toReturn null and null is
			// returned.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>Gets the factory for the entity specified. </summary>
		/// <param name="typeOfEntity">The type of entity for which a factory is demanded.</param>
		/// <returns>The requested factory</returns>
		public static IEntityFactory GetFactory(EntityType typeOfEntity)
		{
			// Creates a new entity on every call only to map the enum value to its class, then
			// reuses the cached lookup.
			return EntityFactoryFactory.GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}
}
