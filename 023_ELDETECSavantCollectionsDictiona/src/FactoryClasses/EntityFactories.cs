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
	/// <summary>Generic Entity Factory base class, which is used to create entity objects.</summary>
	[Serializable]
	public class EntityFactoryBase2 : EntityFactoryCore2
	{
		/// <summary>
		/// The entity name is the key used for every inheritance-provider lookup below and must
		/// match the name the field and inheritance providers were set up with.
		/// </summary>
		private string _entityName;
		private EntityType _typeOfEntity;
	
		/// <summary>CTor</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">the type of the entity</param>
		public EntityFactoryBase2(string entityName, EntityType typeOfEntity)
		{
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}

		/// <summary>Creates the entity fields object for the entity this factory creates.</summary>
		/// <returns>An entity fields object ready to use</returns>
		public override IEntityFields2 CreateFields()
		{
			// Fields are built from the enum value, while hierarchy, type filter and factory
			// lookups use the name; the two constructor arguments must therefore name the same
			// entity.
			return EntityFieldsFactory.CreateEntityFieldsObject(this._typeOfEntity);
		}

		/// <summary>Creates an entity of the entity type value specified</summary>
		/// <param name="entityTypeValue">type of the entity to create</param>
		/// <returns>A ready to use entity object, and based upon the entity type specified</returns>
		public override IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// This always yields base-type entities, because GeneralEntityFactory.Create never
			// returns the My types, whatever the factory subclass is.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}
	
		/// <summary>Creates the relations collection which represents the type hierarchy for the type of entity this factory produces.</summary>
		/// <param name="objectAlias">The object alias.</param>
		/// <returns>ready to use IRelationCollection, containing the hierarchy for the type of entity this factory produces.</returns>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>Creates the entity factory for the entity instance passed. Is especially of use in Inheritence hierarchy scenario's
		/// where the factories change due to entity data changes. </summary>
		/// <param name="fieldValues">The field values of the entity to use to determine the entity factory to return</param>
		/// <param name="entityFieldStartIndexesPerEntity">The start indexes per entity.</param>
		/// <returns>an IEntityFactory2 instance, based upon the field values passed in</returns>
		public override IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			 // The provider may choose a subtype factory from the row's values; when it returns
			 // null the row is materialized with this factory, which keeps a derived factory such
			 // as MyItemEntityFactory in use.
			 IEntityFactory2 factoryToUse = (IEntityFactory2)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			if(factoryToUse == null)
			{
				factoryToUse = this;
			}
			
			return factoryToUse;
				
		}
	
		/// <summary>Creates the predicate for the type filter which has to be used to limit the selected entities to only the entities specified</summary>
		/// <param name="negate">flag to negate the filter, false to just return the filter. The predicate returned should filter 
		/// onto the type passed into this method.</param>
		/// <param name="objectAlias">The object alias.</param>
		/// <returns>Ready to use IPredicateExpression.</returns>
		public override IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias)
		{
			// ForEntityName is read here instead of the field; an override of ForEntityName in a
			// subclass would change the filter but not the other lookups.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, objectAlias, negate);
		}

		/// <summary>returns the name of the entity this factory instance creates.</summary>
		/// <value>The name of the entity this factory instance is for.</value>
		public override string ForEntityName
		{
			get { return _entityName;}
		}
	}

	/// <summary>Entity factory class, for entities of type DictionaryEntity</summary>
	[Serializable]
	public class DictionaryEntityFactory : EntityFactoryBase2 
	{
		/// <summary>Entity Factory CTor</summary>
		public DictionaryEntityFactory() : base("DictionaryEntity", EntityType.DictionaryEntity) { }

		/// <summary>Creates a new entity instance</summary>
		/// <returns>Ready to use new entity of type DictionaryEntity</returns>
		public override IEntity2 Create()
		{
			// Overridden in MyDictionaryEntityFactory; anything changed here does not reach the
			// derived entities.
			IEntity2 toReturn = new DictionaryEntity();
			return toReturn;
		}

		/// <summary>Creates a new entity instance</summary>
		/// <param name="fields">Fields object to use, instead of the default, and to set as the fields for this entity.</param>
		/// <returns>Ready to use new entity of type DictionaryEntity</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new DictionaryEntity(fields);
			return toReturn;
		}

		/// <summary> Creates a new IEntityCollection instance which is meant to be used with entities of this type</summary>
		/// <returns>Ready to use new IEntityCollection for entities of type DictionaryEntity</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection holds this factory, so a derived factory that calls this base method
			// would still get an EntityCollection typed for DictionaryEntity.
			return new EntityCollection<DictionaryEntity>(this);
		}
	}

	/// <summary>Entity factory class, for entities of type ItemEntity</summary>
	[Serializable]
	public class ItemEntityFactory : EntityFactoryBase2 
	{
		/// <summary>Entity Factory CTor</summary>
		public ItemEntityFactory() : base("ItemEntity", EntityType.ItemEntity) { }

		/// <summary>Creates a new entity instance</summary>
		/// <returns>Ready to use new entity of type ItemEntity</returns>
		public override IEntity2 Create()
		{
			// Overridden in MyItemEntityFactory; changes here affect only plain ItemEntity
			// instances.
			IEntity2 toReturn = new ItemEntity();
			return toReturn;
		}

		/// <summary>Creates a new entity instance</summary>
		/// <param name="fields">Fields object to use, instead of the default, and to set as the fields for this entity.</param>
		/// <returns>Ready to use new entity of type ItemEntity</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new ItemEntity(fields);
			return toReturn;
		}

		/// <summary> Creates a new IEntityCollection instance which is meant to be used with entities of this type</summary>
		/// <returns>Ready to use new IEntityCollection for entities of type ItemEntity</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<ItemEntity>(this);
		}
	}

	/// <summary>Static entity factory for all entities. Use this factory object to obtain new entity factories.</summary>
	[Serializable]
	public static class EntityFactoryFactory
	{
		/// <summary>Dictionary with the EntityFactory objects, keyed on type of factory produced for</summary>
		private static Dictionary<Type, IEntityFactory2> _factoryPerType;

		/// <summary>
		/// CCtor
		/// </summary>
		static EntityFactoryFactory()
		{
			// Filled once in the static constructor and read-only afterwards, so lookups need no
			// locking. Each enum value yields one entry keyed by the runtime type of a sample
			// entity.
			_factoryPerType = new Dictionary<Type, IEntityFactory2>();
			Array values = Enum.GetValues(typeof(EntityType));
			foreach(int value in values)
			{
				// If an enum value has no case in GeneralEntityFactory.Create, toInspect is null
				// and the type initializer throws, so every EntityType member needs a case there.
				IEntity2 toInspect = GeneralEntityFactory.Create((EntityType)value);
				// Add throws on a duplicate key, so two enum values that map to the same entity
				// class would make the type unusable.
				_factoryPerType.Add(toInspect.GetType(), toInspect.GetEntityFactory());
			}
		}
	
		/// <summary>Gets the instance of the factory singleton for the type mentioned.</summary>
		/// <param name="typeOfEntity">The type of the entity.</param>
		/// <returns>entity factory singleton for entity of type passed in</returns>
		public static IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			// An unknown type, including the derived My types, which are never registered here,
			// gives null rather than an exception.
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
			// A throwaway entity is created only to find its runtime type; an unhandled enum value
			// makes Create return null and GetType throw NullReferenceException.
			return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}

	/// <summary>ElementCreator class which creates instances of Entities and related classes based on an enum.</summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator2, IElementCreatorCore
	{
		#region IElementCreator2 Members

		/// <summary>Gets the factory of the Entity related to the entity type value passed in.</summary>
		/// <param name="entityTypeValue">The entity type value of the Entity to get the factory for</param>
		/// <returns>An entity factory for the entity which is indicated by the entityTypeValue</returns>
		public IEntityFactory2 GetFactory(int entityTypeValue)
		{
			// The cast is needed because GetFactoryImpl returns the core interface; it holds
			// because both overrides return IEntityFactory2 or null.
			return (IEntityFactory2)this.GetFactoryImpl(entityTypeValue);
		}

		/// <summary>Gets the factory of the Entity related to the entity Type passed in.</summary>
		/// <param name="typeOfEntity">Type of the Entity</param>
		/// <returns>an entity factory for the entity which is indicated by the type parameter</returns>
		public IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			return (IEntityFactory2)this.GetFactoryImpl(typeOfEntity);
		}


		/// <summary> Creates new resultset instance of the requested type, based on the type and the number of fields</summary>
		/// <param name="numberOfFields">The number of fields.</param>
		/// <returns>IEntityFields instance with the asked type of fields.</returns>
		public IEntityFields2 CreateResultsetFields(int numberOfFields)
		{
			return new ResultsetFields(numberOfFields);
		}

		#endregion

		#region Methods inherited from ElementCreatorBase which provide the actual element creations.

		/// <summary> Creates a new IDynamicRelation object which can be used as a relation object with one side a derivedTableDefinition, on the other side any other type of relation element. The join predicate is not included, you'll have to add that separately.</summary>
		/// <param name="leftOperand">left operand of the predicate within IDynamicRelation, which will be used to express SOURCE in SOURCE JOIN TARGET ON SOURCE.PK = TARGET.FK.
		/// </param>
		/// <returns>
		/// ready to use IDynamicRelation element
		/// </returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new DynamicRelation(leftOperand);
		}
	
		/// <summary> Creates a new IDynamicRelationToDerivedTable object which can be used as a relation object with one side a derivedTableDefinition, on the other side a derivedTableDefinition. The join predicate is not included, you'll have to add that separately.</summary>
		/// <param name="leftOperand">left operand of the predicate within IDynamicRelation, which will be used to express SOURCE in SOURCE JOIN TARGET ON SOURCE.PK = TARGET.FK.</param>
		/// <param name="joinType">The type of join (e.g. inner, left)</param>
		/// <param name="rightOperand">right operand of the predicate within IDynamicRelation, which will be used to express TARGET in SOURCE JOIN TARGET ON SOURCE.PK = TARGET.FK.</param>
		/// <param name="onClause">on clause to use.</param>
		/// <returns>
		/// ready to use IDynamicRelation element
		/// </returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		/// <summary> Creates a new IDynamicRelation object which can be used as a relation object with only one side a derivedTableDefinition, on the other side any other type of relation element. The join predicate is not included, you'll have to add that separately.</summary>
		/// <param name="leftOperand">left operand of the predicate within IDynamicRelation, which will be used to express SOURCE in SOURCE JOIN TARGET ON SOURCE.PK = TARGET.FK.
		/// </param><param name="joinType">The type of join (e.g. inner, left)</param>
		/// <param name="rightOperandEntityName">right operand of the predicate within IDynamicRelation, which will be used to express TARGET in SOURCE JOIN TARGET ON SOURCE.PK = TARGET.FK</param>
		/// <param name="aliasRightOperand">The alias of the table / view of the right operand.</param>
		/// <param name="onClause">on clause to use.</param>
		/// <returns>
		/// ready to use IDynamicRelation element
		/// </returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
			// not an EntityType member.
			return new DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName), aliasRightOperand, onClause);
		}

		/// <summary> Creates a new IDynamicRelation object using the two entity enum values passed in as the left and right operand of the predicate. The predicate operator and type of join is determined by the type of join and the operator strings passed in.</summary>
		/// <param name="leftOperandEntityName">Name of the entity to use as the left operand of the relation (SOURCE -> SOURCE JOIN TARGET ON ...)</param>
		/// <param name="joinType">The join type.</param>
		/// <param name="rightOperandEntityName">Name of the entity to use as the right operand of the relation (TARGET -> SOURCE JOIN TARGET ON ...)</param>
		/// <param name="aliasLeftOperand">The alias of the table / view of the left operand.</param>
		/// <param name="aliasRightOperand">The alias of the table / view of the right operand.</param>
		/// <param name="onClause">on clause to use.</param>
		/// <returns> ready to use IDynamicRelation element</returns>
		/// <remarks>The alias parameters are only used if the left or right operands are of the type DerivedTableDefinition, otherwise they're ignored.</remarks>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both names must be exact EntityType member names; a mismatch in either throws
			// ArgumentException before any relation is built.
			return new DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName), 
				joinType, 
				(EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName), 
				aliasLeftOperand, 
				aliasRightOperand, 
				onClause);
		}

		
		/// <summary>Obtains the inheritance info provider instance.</summary>
		/// <returns>Instance of InheritanceInfoProviderSingleton</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Actual implementation for GetFactory(int entityTypeValue) </summary>
		/// <param name="entityTypeValue">The entity type value of the Entity to get the factory for</param>
		/// <returns>An entity factory for the entity which is indicated by the entityTypeValue</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// MyElementCreator overrides both GetFactoryImpl methods, so these base versions only
			// matter when ElementCreator itself is used.
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary> Actual implementation for GetFactory(Type typeOfEntity)</summary>
		/// <param name="typeOfEntity">Type of the Entity</param>
		/// <returns>an entity factory for the entity which is indicated by the type parameter</returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
		#endregion
	}
}
