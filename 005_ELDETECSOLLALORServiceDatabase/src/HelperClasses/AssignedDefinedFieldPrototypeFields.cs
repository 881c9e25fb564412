/*
 * Exposes each AssignedDefinedFieldPrototypeEntity column as a static property that builds a new
 * EntityField on every read. Each getter passes its field index to EntityFieldFactory.Create. That
 * method takes the field info from FieldInfoProviderSingleton and the column info from
 * PersistenceInfoProviderSingleton. The column is looked up by entity name and field name, so
 * these fields must keep matching the names registered in
 * InitAssignedDefinedFieldPrototypeEntityMappings.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity AssignedDefinedFieldPrototypeEntity</summary>
	public class AssignedDefinedFieldPrototypeFields
	{
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField ID
		{
			// Every read constructs a separate instance, so changing one returned field does not
			// affect fields returned by later reads. The cast holds because Create always
			// constructs an EntityField.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.ID); }
		}
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.DefinedFieldPrototypeID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField DefinedFieldPrototypeID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeID); }
		}
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.IsObligatory field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField IsObligatory
		{
			// Mapped as a non-null int column, so predicates on this field compare Int32 values,
			// such as 0 or 1, rather than bool.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.IsObligatory); }
		}
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.Index field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Index
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.Index); }
		}
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.DefaultValue field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField DefaultValue
		{
			// The only nullable column of this entity, a varchar of at most 256 characters read as
			// string.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.DefaultValue); }
		}
		/// <summary>Creates a new AssignedDefinedFieldPrototypeEntity.IsSystemAssigned field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField IsSystemAssigned
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned); }
		}

	}
}
