using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Base class for concrete entity factories</summary>
	[Serializable]
	public class EntityFactoryBase : EntityFactoryCore
	{
		private string _entityName;
		private EntityType _typeOfEntity;

		/// <summary>CTor</summary>
		/// <param name="entityName">Name of the entity</param>
		/// <param name="typeOfEntity">Type of Entity enum value, for resolving entities which have been created using templates as one of the project items</param>
		public EntityFactoryBase(string entityName, EntityType typeOfEntity)
		{
			// The entity name is used to look up inheritance info, and the type value is used to
			// create fields and collections. The two must describe the same entity.
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}
		
		/// <summary>Creates a new entity using the entityTypeValue specified. Used for creating entities which are in a hierarchy</summary>
		/// <param name="entityTypeValue">the entity type value to create an entity for.</param>
		public override IEntity CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// The int must be a valid EntityType value. Creation goes through the general factory,
			// so an entity in a hierarchy gets its concrete type.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}
		
		/// <summary>Creates a new IEntityFields collection object with the poco fields objects inside it.</summary>
		public override IEntityFields CreateFields()
		{
			// Fields are created from the stored type, not from the entity name.
			return ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}

		/// <summary>Creates a new IRelationCollection object with the relations the entity needs to create for a hierarchy</summary>
		/// <param name="objectAlias">The alias for the entity in the query to create.</param>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			// The object alias is passed through, so that aliased hierarchy joins reference the
			// correct table alias.
			return ELDETEC.SOLLALOR.Service.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>Gets the entity factory which produces the entities of this factory</summary>
		/// <param name="fieldValues">Current field values as present in the resultset, so an instance of an entity can be looked up based on the values in the fields </param>
		/// <param name="entityFieldStartIndexesPerEntity">Dictionary which contains the start indexes into the EntityFields mapped on all the available entities by name. When null is passed the construction of entity instances happens for a single entity type, specified by objectName</param>
		/// <returns>IEntityFactory which takes the fieldValues given</returns>
		public override IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The provider may choose a subtype factory based on the values in the row.
			IEntityFactory toReturn = (IEntityFactory)ELDETEC.SOLLALOR.Service.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			if(toReturn == null)
			{
				// When the provider returns no subtype factory, as with an entity outside any
				// hierarchy, this factory is used as it is.
				toReturn = this;
			}
			return toReturn;
		}

		/// <summary>Creates a new IEntityCollection object which will contain entities created by this factory.</summary>
		public override IEntityCollection CreateEntityCollection()
		{
			// The collection type is chosen from the stored EntityType value.
			return GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}

		/// <summary>Gets the name of the entity this factory is for</summary>
		public override string ForEntityName
		{
			get { return _entityName;}
		}
	}
}
