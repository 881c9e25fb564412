///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

using HelperClasses = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

#pragma warning disable 1591

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>base class for EntityFactory implementations.</summary>
	[Serializable]
	public class EntityFactoryBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCore
	{
		/// <summary>
		/// This is part of the serialized state of the [Serializable] factory, together with the
		/// enum below.
		/// </summary>
		string _entityName;
		ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType _typeOfEntity;

		/// <summary>CTor</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">The enum which is equal to the typeof(..) of the entity</param>
		public EntityFactoryBase(string entityName, ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType typeOfEntity)
		{
			// The name is the key for the hierarchy lookups in CreateHierarchyRelations and
			// GetEntityFactory. It is also what ForEntityName reports, so it must be the entity
			// class name exactly as each derived factory passes it.
			_entityName = entityName;
			// The enum drives CreateFields and CreateEntityCollection, so it must name the same
			// entity as entityName. Both fields are set only here and never change afterwards.
			_typeOfEntity = typeOfEntity;
		}

		/// <summary>Creates a new entity based on the field values passed on.</summary>
		/// <param name="entityTypeValue">The entity type integer value defining which type of entity should be created.</param>
		/// <returns>Typed entity</returns>
		/// <remarks>Entity must implement IEntity for it to be created successfully.</remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// The integer is cast to the enum with no range check. Any value is accepted and
			// passed on. The entity built depends only on entityTypeValue, not on _typeOfEntity,
			// so it may be of a different kind than this factory's.
			return GeneralEntityFactory.Create((ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType)entityTypeValue);
		}

		/// <summary>Creates new IEntityFields object which represents the set of fields related to the entity for this factory.</summary>
		/// <returns>Empty IEntityFields object</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			// The fields set follows _typeOfEntity. If the enum given to the constructor did not
			// match the entity class that Create builds, these fields would describe a different
			// entity.
			return EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}

		/// <summary>Creates a new IRelationCollection with all the relations defined on the IEntity for which this factory is intended.</summary>
		/// <param name="objectAlias">The object alias.</param>
		/// <returns>Emtpy related elements collection</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			// The lookup key is _entityName, so it must match the name the inheritance info
			// provider knows for this entity. The alias is passed through unchanged so relations
			// can target an aliased entity in a query.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>Gets the entity factory to use for the specific entity based on the field values. </summary>
		/// <param name="fieldValues">The field values.</param>
		/// <param name="entityFieldStartIndexesPerEntity">starting field indexes per entity in the fieldvalues</param>
		/// <returns>the factory to use to produce entity</returns>
		/// <remarks>Uses the inheritance info to produce the right entity factory.</remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The inheritance info provider picks the factory from the row's field values, using
			// _entityName as the hierarchy key. For a type outside any hierarchy, or a row that
			// matches no subtype, it yields null.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			// Falling back to this factory means such a row is always built as this factory's own
			// entity type. This method therefore never returns null.
			if (toReturn == null)
			{
				toReturn = this;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityCollection for the entity this factory is for.</summary>
		/// <returns>A new IEntityCollection for the entity this factory is for.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection CreateEntityCollection()
		{
			// The collection comes from the switch in GeneralEntityCollectionFactory. An entity
			// type with no case there makes this return null, so a new entity type needs its
			// factory class and a case in that switch.
			return GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}
			
		/// <summary>Gets the name of the Entity this Factory creates. </summary>
		/// <remarks>
		/// The name of the Entity is the name of the complete namespace minus the namespace common to all
		/// entities i.e.: 'CompanyName.ProductName.DatabaseSpecific.EntityClasses.CustomerEntity' becomes
		/// 'CustomerEntity'</remarks>
		public override string ForEntityName
		{
			// This returns the name given to the constructor unchanged; derived factories pass the
			// bare entity class name.
			get { return _entityName;}
		}
	}

	#region Class AssignedDefinedFieldPrototypeEntityFactory

	/// <summary>Factory class for AssignedDefinedFieldPrototypeEntity</summary>
	[Serializable]
	public class AssignedDefinedFieldPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public AssignedDefinedFieldPrototypeEntityFactory() : base("AssignedDefinedFieldPrototypeEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.AssignedDefinedFieldPrototypeEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// Each call builds a new instance; no entity is reused between calls.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			// Create() is called first, so the entity's own constructor runs before its fields are
			// replaced.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			// The given fields object replaces the one built by the constructor; no values are
			// merged. The caller owns the shape of the fields, which should come from CreateFields
			// for this same factory.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class DefinedFieldPrototypeEntityFactory

	/// <summary>Factory class for DefinedFieldPrototypeEntity</summary>
	[Serializable]
	public class DefinedFieldPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public DefinedFieldPrototypeEntityFactory() : base("DefinedFieldPrototypeEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DefinedFieldPrototypeEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new instance is returned on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.DefinedFieldPrototypeEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			// The entity is built through the parameterless Create, then its fields are swapped
			// for the given ones.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			// Whatever fields the constructor set up are dropped here in favor of the passed
			// object.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class DictionaryEntityFactory

	/// <summary>Factory class for DictionaryEntity</summary>
	[Serializable]
	public class DictionaryEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public DictionaryEntityFactory() : base("DictionaryEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new DictionaryEntity on every call; the factory keeps no entity state.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.DictionaryEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			// The default entity is built first, then its fields are replaced, as in every factory
			// in this file.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			// Fields passed in should come from CreateFields of this factory, so they match
			// DictionaryEntity.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class FileEntityFactory

	/// <summary>Factory class for FileEntity</summary>
	[Serializable]
	public class FileEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public FileEntityFactory() : base("FileEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new FileEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			// The constructor runs first and the fields object is assigned after it.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			// The assignment replaces the constructor's fields entirely.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class FileRequestEntityFactory

	/// <summary>Factory class for FileRequestEntity</summary>
	[Serializable]
	public class FileRequestEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public FileRequestEntityFactory() : base("FileRequestEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new FileRequestEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileRequestEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class ItemEntityFactory

	/// <summary>Factory class for ItemEntity</summary>
	[Serializable]
	public class ItemEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public ItemEntityFactory() : base("ItemEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new ItemEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class MetaDataEntityFactory

	/// <summary>Factory class for MetaDataEntity</summary>
	[Serializable]
	public class MetaDataEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataEntityFactory() : base("MetaDataEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new MetaDataEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class MetaDataInMetaDocumentEntityFactory

	/// <summary>Factory class for MetaDataInMetaDocumentEntity</summary>
	[Serializable]
	public class MetaDataInMetaDocumentEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataInMetaDocumentEntityFactory() : base("MetaDataInMetaDocumentEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new MetaDataInMetaDocumentEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataInMetaDocumentEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class MetaDataItemEntityFactory

	/// <summary>Factory class for MetaDataItemEntity</summary>
	[Serializable]
	public class MetaDataItemEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDataItemEntityFactory() : base("MetaDataItemEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataItemEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new MetaDataItemEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataItemEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class MetaDocumentEntityFactory

	/// <summary>Factory class for MetaDocumentEntity</summary>
	[Serializable]
	public class MetaDocumentEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public MetaDocumentEntityFactory() : base("MetaDocumentEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new MetaDocumentEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDocumentEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class NotificationTemplatesEntityFactory

	/// <summary>Factory class for NotificationTemplatesEntity</summary>
	[Serializable]
	public class NotificationTemplatesEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public NotificationTemplatesEntityFactory() : base("NotificationTemplatesEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.NotificationTemplatesEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new NotificationTemplatesEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.NotificationTemplatesEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class PublicationPlaceSequentialsEntityFactory

	/// <summary>Factory class for PublicationPlaceSequentialsEntity</summary>
	[Serializable]
	public class PublicationPlaceSequentialsEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public PublicationPlaceSequentialsEntityFactory() : base("PublicationPlaceSequentialsEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.PublicationPlaceSequentialsEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new PublicationPlaceSequentialsEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.PublicationPlaceSequentialsEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class RelationEdgeEntityFactory

	/// <summary>Factory class for RelationEdgeEntity</summary>
	[Serializable]
	public class RelationEdgeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public RelationEdgeEntityFactory() : base("RelationEdgeEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new RelationEdgeEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.RelationEdgeEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class RelationEdgePrototypeEntityFactory

	/// <summary>Factory class for RelationEdgePrototypeEntity</summary>
	[Serializable]
	public class RelationEdgePrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public RelationEdgePrototypeEntityFactory() : base("RelationEdgePrototypeEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new RelationEdgePrototypeEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.RelationEdgePrototypeEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class RelationPrototypeEntityFactory

	/// <summary>Factory class for RelationPrototypeEntity</summary>
	[Serializable]
	public class RelationPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public RelationPrototypeEntityFactory() : base("RelationPrototypeEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new RelationPrototypeEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.RelationPrototypeEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class ResourceEntityFactory

	/// <summary>Factory class for ResourceEntity</summary>
	[Serializable]
	public class ResourceEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public ResourceEntityFactory() : base("ResourceEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new ResourceEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ResourceEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class ResourcesInRolesEntityFactory

	/// <summary>Factory class for ResourcesInRolesEntity</summary>
	[Serializable]
	public class ResourcesInRolesEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public ResourcesInRolesEntityFactory() : base("ResourcesInRolesEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new ResourcesInRolesEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ResourcesInRolesEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class ResourcesInTasksEntityFactory

	/// <summary>Factory class for ResourcesInTasksEntity</summary>
	[Serializable]
	public class ResourcesInTasksEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public ResourcesInTasksEntityFactory() : base("ResourcesInTasksEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new ResourcesInTasksEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ResourcesInTasksEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class RoleEntityFactory

	/// <summary>Factory class for RoleEntity</summary>
	[Serializable]
	public class RoleEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public RoleEntityFactory() : base("RoleEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new RoleEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.RoleEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class SequentialEntityFactory

	/// <summary>Factory class for SequentialEntity</summary>
	[Serializable]
	public class SequentialEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public SequentialEntityFactory() : base("SequentialEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.SequentialEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new SequentialEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.SequentialEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class StrongPasswordsPolicyEntityFactory

	/// <summary>Factory class for StrongPasswordsPolicyEntity</summary>
	[Serializable]
	public class StrongPasswordsPolicyEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public StrongPasswordsPolicyEntityFactory() : base("StrongPasswordsPolicyEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.StrongPasswordsPolicyEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new StrongPasswordsPolicyEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.StrongPasswordsPolicyEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class TablesEntityFactory

	/// <summary>Factory class for TablesEntity</summary>
	[Serializable]
	public class TablesEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public TablesEntityFactory() : base("TablesEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TablesEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new TablesEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TablesEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class TaskEntityFactory

	/// <summary>Factory class for TaskEntity</summary>
	[Serializable]
	public class TaskEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public TaskEntityFactory() : base("TaskEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new TaskEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TaskEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class TasksInRolesEntityFactory

	/// <summary>Factory class for TasksInRolesEntity</summary>
	[Serializable]
	public class TasksInRolesEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public TasksInRolesEntityFactory() : base("TasksInRolesEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new TasksInRolesEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TasksInRolesEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class TestTableEntityFactory

	/// <summary>Factory class for TestTableEntity</summary>
	[Serializable]
	public class TestTableEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public TestTableEntityFactory() : base("TestTableEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TestTableEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new TestTableEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TestTableEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class TokenEntityFactory

	/// <summary>Factory class for TokenEntity</summary>
	[Serializable]
	public class TokenEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public TokenEntityFactory() : base("TokenEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new TokenEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TokenEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class UserEntityFactory

	/// <summary>Factory class for UserEntity</summary>
	[Serializable]
	public class UserEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public UserEntityFactory() : base("UserEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new UserEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UserEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class UsersInRolesEntityFactory

	/// <summary>Factory class for UsersInRolesEntity</summary>
	[Serializable]
	public class UsersInRolesEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public UsersInRolesEntityFactory() : base("UsersInRolesEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new UsersInRolesEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UsersInRolesEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class VersionEntityFactory

	/// <summary>Factory class for VersionEntity</summary>
	[Serializable]
	public class VersionEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public VersionEntityFactory() : base("VersionEntity", ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.VersionEntity) { }

		/// <summary>Creates a new, empty entity</summary>
		/// <returns>A new, empty entity</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create() 
		{
			// A new VersionEntity on every call.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.VersionEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty entity with the fields object passed in as the Fields object to use. This is a shortcut to CreateFields and individually setting a new fields object.</summary>
		/// <param name="fields">The fields object to associate with the new entity.</param>
		/// <returns>Returns the newly created entity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
		
	#endregion


	#region Class GeneralEntityCollectionFactory

	/// <summary>Factory for entity collections. This class is thread-safe.</summary>
	[Serializable]
	public class GeneralEntityCollectionFactory
	{
		/// <summary>Creates a new IEntityCollection object using the type enum passed in</summary>
		/// <param name="typeToUse">Type of the entity collection object to create.</param>
		/// <returns>A new IEntityCollection object of the type requested</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection Create(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType typeToUse)
		{
			// Every call returns a new, separate collection; nothing is cached or shared. That is
			// why the method is static and keeps no state. Each case must pair an entity type with
			// the collection class for that same type, or lists of one kind would hold another.
			switch(typeToUse)
			{
				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.AssignedDefinedFieldPrototypeEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DefinedFieldPrototypeEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DefinedFieldPrototypeCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataItemEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataItemCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.NotificationTemplatesEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.NotificationTemplatesCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.PublicationPlaceSequentialsEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.PublicationPlaceSequentialsCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgeCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationPrototypeCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourceCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.SequentialEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.SequentialCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.StrongPasswordsPolicyEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.StrongPasswordsPolicyCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TablesEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TablesCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TasksInRolesCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TestTableEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TestTableCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UserCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection();

				case ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.VersionEntity:
					return new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.VersionCollection();

				// Enum values with no case, including integers cast to the enum that match no
				// member, return null instead of throwing. Callers must check for null.
				default:
					return null;
			}
		}
		
	}
	#endregion
	
}

#pragma warning restore
