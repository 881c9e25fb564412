using System;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>General singleton factory class which produces EntityFields objects.</summary>
	public class EntityFieldsFactory
	{
		// empty private constructor
		private EntityFieldsFactory(){}

		/// <summary>Creates a new fully initialized EntityFields object for a complete set of fields for the entity which is related to the Enum value passed in</summary>
		/// <param name="relatedEntityType">ELDETEC.SOLLALOR.Service.Database.EntityType enum value which defines the entity for which the fully initialized EntityFields has to be produced</param>
		/// <returns>A new fully initialized EntityFields object for the entity of the type specified by the parameter: relatedEntityType</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType relatedEntityType)
		{
			// Stays null for any enum value without a case, so callers get null rather than an
			// exception.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = null;
			SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider infoProvider = InheritanceInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();
			// The string in each case must equal the name registered in the providers, such as
			// "FileEntity". The enum member name alone is not enough.
			switch(relatedEntityType)
			{
				case ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "AssignedDefinedFieldPrototypeEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "DefinedFieldPrototypeEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "FileEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileRequestEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "FileRequestEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "RelationEdgeEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "RelationEdgePrototypeEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "RelationPrototypeEntity");
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.SequentialEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(infoProvider, persistenceInfoProvider, "SequentialEntity");
					break;
				// Reached only by an enum value with no case here, for example an int cast to
				// EntityType. Such a value returns null.
				default:
					// this can't occur.
					break;
			}
			return fieldsToReturn;
		}
		
		/// <summary>
		/// Takes a raw entity name, so a mistyped name is not caught by the compiler.
		/// </summary>
		internal static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] CreateFields(string entityName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider _infoProvider = FieldInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider _persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();
			return _infoProvider.GetEntityFieldsArray(entityName, _persistenceInfoProvider);
		}
	}
}
