/*
 * Builds, once per process, the table and column mappings that the field factories read. The
 * static constructor of PersistenceInfoProviderSingleton creates one PersistenceInfoProviderCore,
 * whose constructor runs Init. Init calls InitClass(8) first, then one method per entity that
 * registers the table and then each column with its field index. EntityFieldFactory looks up a
 * column here by entity name and field name, and EntityFieldsFactory hands this provider on with
 * an entity name. Every name registered here must therefore match the names those callers pass.
 */
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>Singleton implementation of the ElementValueProvider. This class can't be inherited.</summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>
		/// Assigned only in the static constructor, and readonly keeps it from being replaced, so
		/// all callers share the one provider.
		/// </summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider _providerInstance;
	
		// empty private constructor
		private PersistenceInfoProviderSingleton(){}
	
		/// <summary>static ctor</summary>
		static PersistenceInfoProviderSingleton() => _providerInstance = new ELDETEC.SOLLALOR.Service.Database.HelperClasses.PersistenceInfoProviderCore();

		/// <summary>Gets the singleton instance of the ElementValueProvider</summary>
		/// <returns></returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider GetInstance()
		{
			// No lazy check is needed here, because the runtime runs the static constructor before
			// the first call returns. The field is already set, and each caller gets the same
			// object.
			return _providerInstance;
		}
	}


	/// <summary>Core ElementValueProvider object, which provides meta-data of the adapter mapped persistence information.</summary>
	internal class PersistenceInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.PersistenceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal PersistenceInfoProviderCore()
		{
			// Init runs inside the constructor, so the instance is fully populated before the
			// static constructor stores it where callers can reach it.
			this.Init();
		}

		/// <summary>Method which initialize the entity info objects. </summary>
		private void Init()
		{
			// Runs before any mapping is added. The 8 matches the eight Init*Mappings calls below,
			// so keep the two in step when an entity is added.
			this.InitClass(8);
			InitAssignedDefinedFieldPrototypeEntityMappings();
			InitDefinedFieldPrototypeEntityMappings();
			InitFileEntityMappings();
			InitFileRequestEntityMappings();
			InitRelationEdgeEntityMappings();
			InitRelationEdgePrototypeEntityMappings();
			InitRelationPrototypeEntityMappings();
			InitSequentialEntityMappings();
		}

		/// <summary>Adds the element mappings for entity AssignedDefinedFieldPrototypeEntity </summary>
		private void  InitAssignedDefinedFieldPrototypeEntityMappings()
		{
			// Arguments are entity name, catalog, schema, table name and field count. The 6
			// matches the six field mappings that follow, indexed 0 to 5.
			this.AddElementMapping("AssignedDefinedFieldPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "AssignedDefinedFieldPrototype", 6);
			// Field mapping arguments, in order: entity field, column, nullable flag, SqlDbType as
			// int, max length, scale, precision, identity flag, sequence name, type converter,
			// .NET type and field index. ID is a non-null uniqueidentifier read as Guid and is not
			// marked as an identity column.
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "DefinedFieldPrototypeID", "DefinedFieldPrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			// Precision 10 is the number of digits a SQL int can hold, and every Int column in
			// this file uses it.
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "IsObligatory", "IsObligatory", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "Index", "Index", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "DefaultValue", "DefaultValue", true, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 4);
			this.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "IsSystemAssigned", "IsSystemAssigned", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 5);
		}
		
		/// <summary>Adds the element mappings for entity DefinedFieldPrototypeEntity </summary>
		private void  InitDefinedFieldPrototypeEntityMappings()
		{
			// Five fields with indexes 0 to 4. Name, Type and DefaultValue are nullable
			// varchar(256), and only ID and IsSystemField are non-null.
			this.AddElementMapping("DefinedFieldPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "DefinedFieldPrototype", 5);
			this.AddElementFieldMapping("DefinedFieldPrototypeEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("DefinedFieldPrototypeEntity", "Name", "Name", true, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 1);
			this.AddElementFieldMapping("DefinedFieldPrototypeEntity", "Type", "Type", true, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 2);
			this.AddElementFieldMapping("DefinedFieldPrototypeEntity", "DefaultValue", "DefaultValue", true, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 3);
			this.AddElementFieldMapping("DefinedFieldPrototypeEntity", "IsSystemField", "IsSystemField", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
		}
		
		/// <summary>Adds the element mappings for entity FileEntity </summary>
		private void  InitFileEntityMappings()
		{
			this.AddElementMapping("FileEntity", @"ELDETEC.SOLLALOR20", @"dbo", "File", 5);
			this.AddElementFieldMapping("FileEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			// Name allows up to 1024 characters and Extension allows up to 128, and both are
			// nullable.
			this.AddElementFieldMapping("FileEntity", "Name", "Name", true, (int)SqlDbType.VarChar, 1024, 0, 0, false, "", null, typeof(System.String), 1);
			this.AddElementFieldMapping("FileEntity", "Extension", "Extension", true, (int)SqlDbType.VarChar, 128, 0, 0, false, "", null, typeof(System.String), 2);
			// The length 2147483647 is Int32.MaxValue. The column is nullable and is read as
			// byte[].
			this.AddElementFieldMapping("FileEntity", "Data", "Data", true, (int)SqlDbType.VarBinary, 2147483647, 0, 0, false, "", null, typeof(System.Byte[]), 3);
			// Date is non-null, so every File row carries a DateTime.
			this.AddElementFieldMapping("FileEntity", "Date", "Date", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 4);
		}
		
		/// <summary>Adds the element mappings for entity FileRequestEntity </summary>
		private void  InitFileRequestEntityMappings()
		{
			// Three fields. FileID is a non-null Guid column, so each request row holds a file ID.
			this.AddElementMapping("FileRequestEntity", @"ELDETEC.SOLLALOR20", @"dbo", "FileRequest", 3);
			this.AddElementFieldMapping("FileRequestEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("FileRequestEntity", "FileID", "FileID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			this.AddElementFieldMapping("FileRequestEntity", "Date", "Date", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 2);
		}
		
		/// <summary>Adds the element mappings for entity RelationEdgeEntity </summary>
		private void  InitRelationEdgeEntityMappings()
		{
			this.AddElementMapping("RelationEdgeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationEdge", 5);
			this.AddElementFieldMapping("RelationEdgeEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("RelationEdgeEntity", "RelationEdgePrototypeID", "RelationEdgePrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			// Active and Passive are non-null varchar(128) strings, while Date below is the only
			// nullable column of this entity.
			this.AddElementFieldMapping("RelationEdgeEntity", "Active", "Active", false, (int)SqlDbType.VarChar, 128, 0, 0, false, "", null, typeof(System.String), 2);
			this.AddElementFieldMapping("RelationEdgeEntity", "Passive", "Passive", false, (int)SqlDbType.VarChar, 128, 0, 0, false, "", null, typeof(System.String), 3);
			this.AddElementFieldMapping("RelationEdgeEntity", "Date", "Date", true, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 4);
		}
		
		/// <summary>Adds the element mappings for entity RelationEdgePrototypeEntity </summary>
		private void  InitRelationEdgePrototypeEntityMappings()
		{
			this.AddElementMapping("RelationEdgePrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationEdgePrototype", 6);
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "RelationPrototypeID", "RelationPrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "ActiveType", "ActiveType", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "PassiveType", "PassiveType", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			// DateField is mapped as a non-null int, not as a date type.
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "DateField", "DateField", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
			this.AddElementFieldMapping("RelationEdgePrototypeEntity", "IsSystemEdge", "IsSystemEdge", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 5);
		}
		
		/// <summary>Adds the element mappings for entity RelationPrototypeEntity </summary>
		private void  InitRelationPrototypeEntityMappings()
		{
			// Four fields. ActiveName and PassiveName are non-null varchar(256), unlike the
			// nullable Name of DefinedFieldPrototypeEntity.
			this.AddElementMapping("RelationPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationPrototype", 4);
			this.AddElementFieldMapping("RelationPrototypeEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("RelationPrototypeEntity", "ActiveName", "ActiveName", false, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 1);
			this.AddElementFieldMapping("RelationPrototypeEntity", "PassiveName", "PassiveName", false, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 2);
			this.AddElementFieldMapping("RelationPrototypeEntity", "IsSystemRelation", "IsSystemRelation", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
		}
		
		/// <summary>Adds the element mappings for entity SequentialEntity </summary>
		private void  InitSequentialEntityMappings()
		{
			// This is the only entity here without an ID column. Its two fields are Name at index
			// 0 and Value at index 1.
			this.AddElementMapping("SequentialEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Sequential", 2);
			this.AddElementFieldMapping("SequentialEntity", "Name", "Name", false, (int)SqlDbType.VarChar, 256, 0, 0, false, "", null, typeof(System.String), 0);
			// Value is a non-null bigint read as Int64. Precision 19 is the digit count of the
			// largest bigint, 9223372036854775807.
			this.AddElementFieldMapping("SequentialEntity", "Value", "Value", false, (int)SqlDbType.BigInt, 0, 0, 19, false, "", null, typeof(System.Int64), 1);
		}
	}
}
