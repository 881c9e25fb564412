using System;
using System.Collections.Generic;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses
{
	/// <summary>Entity factory class, for entities of type MyDictionaryEntity</summary>
	[Serializable]
	public class MyDictionaryEntityFactory : DictionaryEntityFactory
	{
		/// <summary>Creates a new entity instance</summary>
		/// <returns>Ready to use new entity of type MyDictionaryEntity</returns>
		public override IEntity2 Create()
		{
			// Overriding both Create overloads matters: the framework uses the fields overload
			// when it materializes fetched rows, so leaving that one out would give base entities
			// from queries.
			IEntity2 toReturn = new MyDictionaryEntity();
			return toReturn;
		}
		/// <summary>Creates a new entity instance</summary>
		/// <param name="fields">Fields object to use, instead of the default, and to set as the fields for this entity.</param>
		/// <returns>Ready to use new entity of type MyDictionaryEntity</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new MyDictionaryEntity(fields);
			return toReturn;
		}

		/// <summary> Creates a new IEntityCollection instance which is meant to be used with entities of this type</summary>
		/// <returns>Ready to use new IEntityCollection for entities of type MyDictionaryEntity</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection is typed on the derived entity and holds this factory, so entities it
			// creates are MyDictionaryEntity.
			return new EntityCollection<MyDictionaryEntity>(this);
		}
	}

	/// <summary>Entity factory class, for entities of type MyItemEntity</summary>
	[Serializable]
	public class MyItemEntityFactory : ItemEntityFactory
	{
		/// <summary>Creates a new entity instance</summary>
		/// <returns>Ready to use new entity of type MyItemEntity</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new MyItemEntity();
			return toReturn;
		}
		/// <summary>Creates a new entity instance</summary>
		/// <param name="fields">Fields object to use, instead of the default, and to set as the fields for this entity.</param>
		/// <returns>Ready to use new entity of type MyItemEntity</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new MyItemEntity(fields);
			return toReturn;
		}

		/// <summary> Creates a new IEntityCollection instance which is meant to be used with entities of this type</summary>
		/// <returns>Ready to use new IEntityCollection for entities of type MyItemEntity</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Typed on MyItemEntity with this factory, so new entities added through the
			// collection are the derived type.
			return new EntityCollection<MyItemEntity>(this);
		}
	}

	/// <summary>Static entity factory for all entities. Use this factory object to obtain new entity factories.</summary>
	[Serializable]
	public static class MyEntityFactoryFactory
	{
		/// <summary>Dictionary with the EntityFactory objects, keyed on type of factory produced for</summary>
		private static Dictionary<Type, IEntityFactory2> _factoryPerType;

		/// <summary>
		/// CCtor
		/// </summary>
		static MyEntityFactoryFactory()
		{
			// This has the same rules as EntityFactoryFactory, but it is keyed by the My types:
			// looking up a base type such as ItemEntity returns null.
			_factoryPerType = new Dictionary<Type, IEntityFactory2>();
			Array values = Enum.GetValues(typeof(EntityType));
			foreach(int value in values)
			{
				// Each enum value needs a case in CreateMy, or a null entity makes the type
				// initializer throw on its first use.
				IEntity2 toInspect = GeneralEntityFactory.CreateMy((EntityType)value);
				_factoryPerType.Add(toInspect.GetType(), toInspect.GetEntityFactory());
			}
		}
	
		/// <summary>Gets the instance of the factory singleton for the type mentioned.</summary>
		/// <param name="typeOfEntity">The type of the entity.</param>
		/// <returns>entity factory singleton for entity of type passed in</returns>
		public static IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			IEntityFactory2 toReturn = null;
			if(_factoryPerType.TryGetValue(typeOfEntity, out toReturn))
			{
				return toReturn;
			}

			return null;
		}

		/// <summary>Returns the factory belonging to the entity type passed in</summary>
		/// <param name="typeOfEntity">Type of entity to get the factory for</param>
		/// <returns>the requested factory or null if not found</returns>
		public static IEntityFactory2 GetFactory(EntityType typeOfEntity)
		{
			// The enum is resolved to the derived runtime type first, so the value returned is the
			// factory of the My entity.
			return GetFactory(GeneralEntityFactory.CreateMy(typeOfEntity).GetType());
		}
	}

	/// <summary>ElementCreator class which additionaly returns My classes.</summary>
	public class MyElementCreator : ElementCreator
	{
		#region Methods inherited from ElementCreatorBase which provide the actual element creations.

		/// <summary> Actual implementation for GetFactory(int entityTypeValue) </summary>
		/// <param name="entityTypeValue">The entity type value of the Entity to get the factory for</param>
		/// <returns>An entity factory for the entity which is indicated by the entityTypeValue</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// These overrides route every factory lookup by the framework to the derived
			// factories, so fetches through this creator produce My entities.
			return MyEntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary> Actual implementation for GetFactory(Type typeOfEntity)</summary>
		/// <param name="typeOfEntity">Type of the Entity</param>
		/// <returns>an entity factory for the entity which is indicated by the type parameter</returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			return MyEntityFactoryFactory.GetFactory(typeOfEntity);
		}

		#endregion
	}
}
