using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.FactoryClasses
{
	/// <summary>Factory class for entity IEntityFields instance creation</summary>
	public class EntityFieldsFactory
	{
		/// <summary>Hidden CTor, no instantiation possible</summary>
		private EntityFieldsFactory()
		{
		}

		/// <summary>Creates a new IEntityFields object implementation which is ready for the entity related to the entity type passed in. Will consider inheritance in
		/// case the entity in question is a subtype of another type.</summary>
		/// <param name="relatedEntityType">Type of the entity.</param>
		/// <returns>the requested IEntityFields object ready to use with the entity specified by relatedEntityType.</returns>
		public static IEntityFields CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// An EntityType with no case below returns null.
			IEntityFields toReturn = null;
			IInheritanceInfoProvider inheritanceInfoToUse = InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider fieldInfoToUse = FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoToUse = PersistenceInfoProviderSingleton.GetInstance();
			switch(relatedEntityType)
			{
				case EntityType.MetaDataEntity:
					// The entity name string is the lookup key into the providers and must match
					// the names registered in the persistence mappings.
					toReturn = fieldInfoToUse.GetEntityFields(inheritanceInfoToUse, persistenceInfoToUse, "MetaDataEntity");
					break;
				case EntityType.MetaDataInMetaDocumentEntity:
					toReturn = fieldInfoToUse.GetEntityFields(inheritanceInfoToUse, persistenceInfoToUse, "MetaDataInMetaDocumentEntity");
					break;
				case EntityType.MetaDataItemEntity:
					toReturn = fieldInfoToUse.GetEntityFields(inheritanceInfoToUse, persistenceInfoToUse, "MetaDataItemEntity");
					break;
				case EntityType.MetaDocumentEntity:
					toReturn = fieldInfoToUse.GetEntityFields(inheritanceInfoToUse, persistenceInfoToUse, "MetaDocumentEntity");
					break;
			}
			return toReturn;
		}

		/// <summary>Creates a standalone array of entity fields, ready to use for a few element classes in the framework</summary>
		/// <param name="entityName">Name of the entity.</param>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			IFieldInfoProvider fieldInfoProvider = HelperClasses.FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider =  HelperClasses.PersistenceInfoProviderSingleton.GetInstance();
			// Returns a fresh array each call, built from field info plus persistence info for the
			// named entity.
			return fieldInfoProvider.GetEntityFieldsArray(entityName, persistenceInfoProvider);
		}
	}
}
