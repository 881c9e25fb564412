using System;
using System.Data.Common;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses
{
	/// <summary>
	/// General purpose / utility Factory for EntityField objects.
	/// </summary>
	public class EntityFieldFactory
	{
		private EntityFieldFactory()
		{
			// no code needed
		}
		/// <summary>
		/// Creates a new IEntityField2 instance for the DictionaryEntity field specified
		/// </summary>
		/// <param name="fieldIndex">Index of the field into the fieldindex enum of the containing entity</param>
		/// <returns>A new EntityField instance</returns>
		public static IEntityField2 Create(DictionaryFieldIndex fieldIndex)
		{
			// A new field object is created on each call; the integer value of the enum is used as
			// the field index, so its order must match the provider's field order.
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DictionaryEntity", (int)fieldIndex));
		}

		/// <summary>
		/// Creates a new IEntityField2 instance for the ItemEntity field specified
		/// </summary>
		/// <param name="fieldIndex">Index of the field into the fieldindex enum of the containing entity</param>
		/// <returns>A new EntityField instance</returns>
		public static IEntityField2 Create(ItemFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ItemEntity", (int)fieldIndex));
		}

		/// <summary>
		/// Creates new EntityField instance for the fieldname specified. The value type depends on the .NET type
		/// which was used in the code generation.
		/// </summary>
		/// <param name="objectName">Name of the entity object to which the field of the name fieldName belongs to.</param>
		/// <param name="fieldName">Name of the field of which the DBField should be retrieved</param>
		/// <returns>ready to use EntityField object</returns>
		public static IEntityField2 Create(string objectName, string fieldName)
		{
			// The names are looked up as given; what happens when a name is unknown depends on the
			// field info provider.
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName));
		}
	}
	/// <summary>general purpose factory for resultset fields</summary>
	public class EntityFieldsFactory
	{
		private EntityFieldsFactory()
		{
			// no code needed
		}
		/// <summary>Creates the EntityFields object for the EntityType value passed in</summary>
		/// <param name="relatedEntityType">EntityType instance</param>
		/// <returns>the EntityFieldsObject for the EntityType requested.</returns>
		public static IEntityFields2 CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			IEntityFields2 toReturn = null;
			IInheritanceInfoProvider infoProvider = InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			// An unknown entity type falls to default and returns null, so the caller receives no
			// fields object.
			switch(relatedEntityType)
			{
				case EntityType.DictionaryEntity:
					toReturn = fieldInfoProvider.GetEntityFields(infoProvider, "DictionaryEntity");
					break;
				case EntityType.ItemEntity:
					toReturn = fieldInfoProvider.GetEntityFields(infoProvider, "ItemEntity");
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates the entity fields object for the entityName specified. Is used by the entity inheritance framework.</summary>
		/// <param name="entityName">Name of the entity fields object to produce</param>
		/// <returns>a clone or a new entity fields object for the given entityname</returns>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			// The array comes from the provider; whether it is shared or copied is up to that
			// provider.
			return fieldInfoProvider.GetEntityFieldsArray(entityName);
		}
	}
}
