using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.DaoClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
namespace ELDETEC.Savant.MetaFramework.FactoryClasses
{
	/// <summary>Base Factory class for the creation of a specific type of entity. This is the base class for all entity specific factory classes.</summary>
	[Serializable()]
	public class EntityFactoryBase : EntityFactoryCore
	{
		private string _entityName;
		private EntityType _typeOfEntity;

		/// <summary>CTor</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">Name of the entity type.</param>
		public EntityFactoryBase(string entityName, EntityType typeOfEntity)
		{
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}

		/// <summary>Creates a new IEntity object of the type this factory is responsible for, and will pass the EntityType object passed in to it,
		/// to the factory which is associated with the entity. This is used for prefetch of sub-types in hierarchies.</summary>
		/// <param name="entityTypeValue">The <see cref="EntityType"/> value of the entity to load</param>
		/// <returns>a new IEntity object of the type of <see cref="EntityType"/>.</returns>
		/// <remarks>This is used for prefetch of sub-types entities in hierarchies: i.e. a single database query can query multiple entity types which are each in the
		/// same hierarchy and all are related to each other in this hierarchy.</remarks>
		public override IEntity CreateEntityFromEntityTypeValue(Int32 entityTypeValue) 
		{
			// The cast is unchecked, so an int that matches no EntityType member yields null from
			// the general factory instead of an exception.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}

		/// <summary>Creates the element fields container to use for the entity object for which this factory is built.</summary>
		/// <returns>IEntityFields implementation filled with the <see cref="IEntityField2"/> objects for the fieldsPersistenceInfoObject passed in.</returns>
		public override IEntityFields CreateFields()
		{
			// Fields come from the type given at construction, not from the concrete factory
			// subclass, so the name and type passed to the base constructor must describe the same
			// entity.
			return EntityFieldsFactory.CreateEntityFieldsObject(this._typeOfEntity);
		}

		/// <summary>Creates the hierarchy helper related to the entity so relations for inheritance hierarchies can be added.</summary>
		/// <param name="objectAlias">The object alias.</param>
		/// <returns>
		/// QueryRelation with relations added.</returns>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>
		/// Gets the factory to use by the entity for which this factory is meant. This method is called on the 'default' factory of this entity, and should return the factory to be used for this
		/// entity's factory selector
		/// </summary>
		/// <param name="fieldValues">The field values.</param>
		/// <param name="entityFieldStartIndexesPerEntity">contains a lookup table which contains per entity name the starting index for the given entity's field values</param>
		/// <returns>IEntityFactory instance or <b>null</b> when no dynamic factory is requested for the entity.</returns>
		/// <exception cref="InvalidOperationException">When the entity doesn't want to handle dynamic factory selection.</exception>
		public override IEntityFactory GetEntityFactory(Object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The provider may pick a subtype factory from the row's field values; null means no
			// subtype applies, and this factory is used so callers never receive null.
			IEntityFactory toReturn = (IEntityFactory)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			if(toReturn == null)
			{
				toReturn = this;
			}
			return toReturn;
		}

		/// <summary>Creates a new, clean to use EntityCollection for the entity this factory is for.</summary>
		/// <returns>the requested element collection object</returns>
		public override IEntityCollection CreateEntityCollection()
		{
			return GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}

		/// <summary>This property has to return the name of the entity for which it has to generate HasExistanceCheck/Fields/HierarchyHelpers, which are
		/// entities of the type specified with the construction of the factory. Optionally for subclassing scenario's this value can be preceded by a prefix of 
		/// a $ typespecifier seperated by a :: seperator.</summary>
		public override string ForEntityName
		{
			get { return _entityName; }
		}
	}
	
	/// <summary>Factory to create new IEntity objects of type MetaDataEntity</summary>
	[Serializable()]
	public class MetaDataEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataEntityFactory() : base("MetaDataEntity", EntityType.MetaDataEntity) { }

		/// <summary>Creates a new, empty MetaDataEntity object.</summary>
		/// <returns>A new, empty MetaDataEntity object.</returns>
		public override IEntity Create()
		{
			// Each call builds a new entity with its default fields; the overload taking fields
			// replaces them afterwards.
			IEntity toReturn = new MetaDataEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty MetaDataEntity object prefilled with the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields with a passed in fields collection.</param>
		/// <returns>An empty MetaDataEntity object with a user-defined fields collection object.</returns>
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// The passed fields object is assigned as is, replacing the defaults created by the
			// parameterless Create.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	/// <summary>Factory to create new IEntity objects of type MetaDataInMetaDocumentEntity</summary>
	[Serializable()]
	public class MetaDataInMetaDocumentEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataInMetaDocumentEntityFactory() : base("MetaDataInMetaDocumentEntity", EntityType.MetaDataInMetaDocumentEntity) { }

		/// <summary>Creates a new, empty MetaDataInMetaDocumentEntity object.</summary>
		/// <returns>A new, empty MetaDataInMetaDocumentEntity object.</returns>
		public override IEntity Create()
		{
			IEntity toReturn = new MetaDataInMetaDocumentEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty MetaDataInMetaDocumentEntity object prefilled with the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields with a passed in fields collection.</param>
		/// <returns>An empty MetaDataInMetaDocumentEntity object with a user-defined fields collection object.</returns>
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	/// <summary>Factory to create new IEntity objects of type MetaDataItemEntity</summary>
	[Serializable()]
	public class MetaDataItemEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataItemEntityFactory() : base("MetaDataItemEntity", EntityType.MetaDataItemEntity) { }

		/// <summary>Creates a new, empty MetaDataItemEntity object.</summary>
		/// <returns>A new, empty MetaDataItemEntity object.</returns>
		public override IEntity Create()
		{
			IEntity toReturn = new MetaDataItemEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty MetaDataItemEntity object prefilled with the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields with a passed in fields collection.</param>
		/// <returns>An empty MetaDataItemEntity object with a user-defined fields collection object.</returns>
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	/// <summary>Factory to create new IEntity objects of type MetaDocumentEntity</summary>
	[Serializable()]
	public class MetaDocumentEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDocumentEntityFactory() : base("MetaDocumentEntity", EntityType.MetaDocumentEntity) { }

		/// <summary>Creates a new, empty MetaDocumentEntity object.</summary>
		/// <returns>A new, empty MetaDocumentEntity object.</returns>
		public override IEntity Create()
		{
			IEntity toReturn = new MetaDocumentEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty MetaDocumentEntity object prefilled with the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields with a passed in fields collection.</param>
		/// <returns>An empty MetaDocumentEntity object with a user-defined fields collection object.</returns>
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	/// <summary>Factory class for GeneralEntityCollections. It will create the appropriate EntityCollection object based on the Type value passed in.</summary>
	[Serializable()]
	public class GeneralEntityCollectionFactory
	{
		/// <summary>Creates a new EntityCollection object based on the EntityType value passed in</summary>
		/// <param name="typeToUse">The type of EntityCollection to return</param>
		/// <returns>The appropriate EntityCollection subtype or NULL if an invalid value was passed in.</returns>
		public static IEntityCollection Create(EntityType typeToUse)
		{
			switch (typeToUse)
			{
				case EntityType.MetaDataEntity:
					// Any value outside these four cases returns null, so callers must check
					// before using the collection.
					return new MetaDataCollection();
				case EntityType.MetaDataInMetaDocumentEntity:
					return new MetaDataInMetaDocumentCollection();
				case EntityType.MetaDataItemEntity:
					return new MetaDataItemCollection();
				case EntityType.MetaDocumentEntity:
					return new MetaDocumentCollection();
				default:
					return null;
			}
		}
	}
	
	/// <summary>Factory class for GeneralEntity objects. It will create the appropriate Entity subtype based on the Type value passed in.</summary>
	[Serializable()]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new Entity object based on the Entity value passed in</summary>
		/// <param name="entityTypeToCreate">The Entity value for which the corresponding Entity implementation is returned</param>
		/// <returns>An IEntity implementation corresponding to the passed in entity value, null if it can't be created</returns>
		public static IEntity Create(EntityType entityTypeToCreate)
		{
			IEntityFactory entityFactoryToUse = null;
			switch(entityTypeToCreate)
			{
				case EntityType.MetaDataEntity:
					entityFactoryToUse = new MetaDataEntityFactory();
					break;
				case EntityType.MetaDataInMetaDocumentEntity:
					entityFactoryToUse = new MetaDataInMetaDocumentEntityFactory();
					break;
				case EntityType.MetaDataItemEntity:
					entityFactoryToUse = new MetaDataItemEntityFactory();
					break;
				case EntityType.MetaDocumentEntity:
					entityFactoryToUse = new MetaDocumentEntityFactory();
					break;
			}

			// Stays null when the switch matched no case, which is the documented null result for
			// an unknown entity type.
			IEntity toReturn = null;
			if(entityFactoryToUse != null)
			{
				toReturn = entityFactoryToUse.Create();
			}
			return toReturn;
		}
	}
			
	/// <summary>Singleton implementation of the EntityFactory factory. This factory generates EntityFactory objects using the entity enum values</summary>
	[Serializable()]
	public static class EntityFactoryFactory
	{
		private static Dictionary<Type, IEntityFactory> _factoryPerType;

		/// <summary>Initializes the <see cref="EntityFactoryFactory"/> class.</summary>
		static EntityFactoryFactory()
		{
			_factoryPerType = new Dictionary<Type, IEntityFactory>();
			// Builds one factory per EntityType member at type initialisation; adding an enum
			// member without a case in GeneralEntityFactory makes Create return null and this loop
			// throw, failing the whole static constructor.
			foreach(int entityTypeValue in Enum.GetValues(typeof(EntityType)))
			{
				IEntity dummy = GeneralEntityFactory.Create((EntityType)entityTypeValue);
				// Keyed by the entity's runtime Type; two enum members mapping to the same class
				// would make Add throw on the duplicate key.
				_factoryPerType.Add(dummy.GetType(), dummy.GetEntityFactory());
			}
		}

		/// <summary>Gets the factory singleton for the entity type passed in.</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>factory singleton for the entity type passed in or null if not found</returns>
		public static IEntityFactory GetFactory(System.Type typeOfEntity)
		{
			IEntityFactory toReturn = null;
			// TryGetValue leaves toReturn null for an unregistered type, giving the documented
			// null result instead of a KeyNotFoundException.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>Gets the factory singleton for the entity enum number value passed in.</summary>
		/// <param name="typeOfEntity">Type of the entity.</param>
		/// <returns>factory singleton for the entity type passed in or null if not found</returns>
		public static IEntityFactory GetFactory(EntityType typeOfEntity)
		{
			// Creates a throwaway entity only to learn its runtime Type; an unknown enum value
			// makes Create return null and GetType throw a NullReferenceException.
			return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
		
	}


	/// <summary>Central class for retrieving entity factories objects. </summary>
	public class ElementCreator : ElementCreatorBase
	{
		/// <summary>Creates a new IEntityFactory instance of the type mapped with the EntityType parameter passed in.</summary>
		/// <param name="entityTypeValue">The EntityType to search the factory instance for.</param>
		/// <returns>instance of the requested factory type or null if not found</returns>
		public IEntityFactory GetFactory(Int32 entityTypeValue) 
		{
			return (IEntityFactory)GetFactoryImpl(entityTypeValue);
		}

		/// <summary>Creates a new IEntityFactory instance of the type mapped with the EntityType parameter passed in.</summary>
		/// <param name="typeOfEntity">The typed of entity.</param>
		/// <returns>instance of the requested factory type or null if not found</returns>
		public IEntityFactory GetFactory(Type typeOfEntity) 
		{
			return (IEntityFactory)GetFactoryImpl(typeOfEntity);
		}

		/// <summary>Creates a new result set fields object with the number of fields specified.</summary>
		/// <param name="numberOfFields">The number of fields.</param>
		/// <returns>IEntityFields implementation with exactly numberOfFields fields.</returns>
		public IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// The count is passed straight through; callers must fill exactly that many slots.
			return new ResultsetFields(numberOfFields);
		}

		/// <summary>Creates a new TypedList Data Access object.</summary>
		/// <returns>the TypedListDAO element.</returns>
		public IDao GetTypedListDao()
		{
			return new TypedListDAO();
		}

		/// <summary>Creates a <see cref="IDynamicRelation"/> instance which joins the DerivedTableDefinition passed in with the default queryable element for the entity type
		/// passed in.</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <returns>A ready to use DynamicRelation object. This implementation uses the inheritence info provider to correctly join sub/super type related elements if
		/// inheritance based referenced are involved in sub/super relationships</returns>
		/// <exception cref="ORMQueryConstructionException">When on one side of the relation is a DerivedTableDefinition, but the other side isn't of the same type, or
		/// when a DerivedTableDefinition instance is passed in in the entityType parameter.</exception>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new RelationClasses.DynamicRelation(leftOperand);
		}

		/// <summary>Creates a <see cref="IDynamicRelation"/> instance which joins the DerivedTableDefinition objects passed in using the joinType and onClause passed in.</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="onClause">The ON clause.</param>
		/// <returns>A ready to use DynamicRelation object. This implementation uses the inheritence info provider to correctly join sub/super type related elements if
		/// inheritance based referenced are involved in sub/super relationships</returns>
		/// <exception cref="ORMQueryConstructionException">When on one side of the relation is a DerivedTableDefinition, but the other side isn't of the same type, or
		/// when a DerivedTableDefinition instance is passed in in the entityType parameter.</exception>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new RelationClasses.DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		/// <summary>Creates a <see cref="IDynamicRelation"/> instance which joins the DerivedTableDefinition with the queryable element of the 
		/// type specified with the entityType parameter</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasRightOperand">The alias of the right operand. Use String.Empty to indicate no alias is required.</param>
		/// <param name="onClause">The ON clause.</param>
		/// <returns>A ready to use DynamicRelation object. This implementation uses the inheritence info provider to correctly join sub/super type related elements if
		/// inheritance based referenced are involved in sub/super relationships</returns>
		/// <exception cref="ORMQueryConstructionException">When on one side of the relation is a DerivedTableDefinition, but the other side isn't of the same type, or
		/// when a DerivedTableDefinition instance is passed in in the entityType parameter.</exception>
		/// <exception cref="ArgumentException">when the string in rightOperandEntityName doesn't represent a known element in the metadata</exception>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// Enum.Parse is case-sensitive here (false), so the entity name must match the
			// EntityType member name exactly, e.g. "MetaDataEntity"; otherwise it throws
			// ArgumentException.
			return new RelationClasses.DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}

		/// <summary>Creates a <see cref="IDynamicRelation"/> instance which joins the leftOperandEntityName queryable element with the queryable element of the 
		/// type specified with the rightOperandEntityName parameter</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasLeftOperand">The alias of the left operand.</param>
		/// <param name="aliasRightOperand">The alias of the right operand.</param>
		/// <param name="onClause">The ON clause.</param>
		/// <returns>
		/// A ready to use DynamicRelation object. This implementation uses the inheritence info provider to correctly join sub/super type related elements if inheritance based referenced are involved in sub/super relationships
		/// </returns>
		/// <exception cref="ArgumentException">when the string in leftOperandEntityName or rightOperandEntityName don't represent a known element in the metadata.</exception>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both names are parsed case-sensitively; either one not matching an EntityType member
			// throws ArgumentException before any relation is built.
			return new RelationClasses.DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName, false), joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}
		
		
		/// <summary>
		/// Retrieves the inheritance info provider for this factory.
		/// </summary>
		/// <returns>Concrete instance of an IInheritanceInfoProvider</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Creates a new IEntityFactory instance of the type mapped with the EntityType parameter passed in.</summary>
		/// <param name="entityTypeValue">The EntityType to search the factory instance for.</param>
		/// <returns>instance of the requested factory type or null if not found</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue) 
		{
			// The int is cast without checking, so an unknown value ends in the null dereference
			// inside EntityFactoryFactory.GetFactory(EntityType).
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary>Creates a new IEntityFactory instance of the type mapped with the EntityType parameter passed in.</summary>
		/// <param name="typeOfEntity">The typed of entity.</param>
		/// <returns>instance of the requested factory type or null if not found</returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity) 
		{
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
