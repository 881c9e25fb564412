/*
 * Registers how each of 29 entities and 4 typed views maps to a database table or view and to its
 * columns, so the ORM base class can turn entity fields into column references. The constructor
 * runs Init, which first tells the base class how many elements to expect and then calls one
 * private method per element. Each of those methods adds its element with catalog, schema, target
 * name and field count, then adds one column mapping per field. Field indexes run from zero up to
 * that count minus one. All mapping state is held by PersistenceInfoProviderBase; this class only
 * fills it.
 */
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Implementation of the PersistenceInfoProvider which holds the mappings of all entities and typed views 
	/// to their database elements. 
	/// </summary>
	internal class PersistenceInfoProviderCore : PersistenceInfoProviderBase
	{
		/// <summary>
		/// Builds the whole mapping set during construction, so a new instance already holds every
		/// element and column mapping; no method here adds mappings later.
		/// </summary>
		internal PersistenceInfoProviderCore()
		{
            Init();
		}
	
		/// <summary>Method which initializes all PersistentInfo objects</summary>		
		private void Init()
		{
			// 33 is the number of Init...Mappings calls that follow: 29 entity methods plus 4
			// typed view methods. Adding or removing an element means changing this count as well.
			// It runs before any element is added so the base class is set up first.
			InitClass(33);
            // Each call registers a separate element under its own name and none reads another
            // element's mappings, so the order of these calls carries no dependency.
            InitAssignedDefinedFieldPrototypeEntityMappings();
					InitDefinedFieldPrototypeEntityMappings();
					InitDictionaryEntityMappings();
					InitFileEntityMappings();
					InitFileRequestEntityMappings();
					InitItemEntityMappings();
					InitMetaDataEntityMappings();
					InitMetaDataInMetaDocumentEntityMappings();
					InitMetaDataItemEntityMappings();
					InitMetaDocumentEntityMappings();
					InitNotificationTemplatesEntityMappings();
					InitPublicationPlaceSequentialsEntityMappings();
					InitRelationEdgeEntityMappings();
					InitRelationEdgePrototypeEntityMappings();
					InitRelationPrototypeEntityMappings();
					InitResourceEntityMappings();
					InitResourcesInRolesEntityMappings();
					InitResourcesInTasksEntityMappings();
					InitRoleEntityMappings();
					InitSequentialEntityMappings();
					InitStrongPasswordsPolicyEntityMappings();
					InitTablesEntityMappings();
					InitTaskEntityMappings();
					InitTasksInRolesEntityMappings();
					InitTestTableEntityMappings();
					InitTokenEntityMappings();
					InitUserEntityMappings();
					InitUsersInRolesEntityMappings();
					InitVersionEntityMappings();
					// Typed views are registered with the same calls and the same catalog and
					// schema as the entities. Every view column below is flagged non-nullable and
					// none is an identity.
					InitGetdateTypedViewMappings();
					InitUserToResourceViaRoleAccessTypedViewMappings();
					InitUserToResourceViaTaskAccessTypedViewMappings();
					InitUserToTaskAccessTypedViewMappings();
		}

		/// <summary>Inits AssignedDefinedFieldPrototypeEntity's mappings</summary>
		private void InitAssignedDefinedFieldPrototypeEntityMappings()
		{
			// Arguments are element name, catalog, schema, target table or view name, and field
			// count. The count of 6 sizes this element's field slots, so the field mappings below
			// must use indexes 0 through 5, each exactly once. The element is added before its
			// fields so they have an element to attach to.
			base.AddElementMapping("AssignedDefinedFieldPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "AssignedDefinedFieldPrototype", 6);
			// Arguments are element name, field name, column name, nullable flag, SqlDbType cast
			// to int, max length, scale, precision, identity flag, identity expression, type
			// converter (null means none), .NET type and field index. Here field "Id" maps to
			// column "ID" as a non-null uniqueidentifier read as Guid at index 0. It is not
			// flagged as identity.
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "DefinedFieldPrototypeId", "DefinedFieldPrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			// IsObligatory is an int column with precision 10 rather than a bit, so the field
			// holds an int, not a bool. IsSystemAssigned below and most other Is... flags in this
			// file follow the same int pattern.
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "IsObligatory", "IsObligatory", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "Index", "Index", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
			// DefaultValue is the only nullable column of this element. As varchar it is
			// non-Unicode, with at most 256 characters.
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "DefaultValue", "DefaultValue", true, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
			base.AddElementFieldMapping("AssignedDefinedFieldPrototypeEntity", "IsSystemAssigned", "IsSystemAssigned", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 5);
		}
		/// <summary>Inits DefinedFieldPrototypeEntity's mappings</summary>
		private void InitDefinedFieldPrototypeEntityMappings()
		{
			// Five fields, indexes 0 to 4. Only Id and IsSystemField are required; Name, Type and
			// DefaultValue are nullable varchar(256).
			base.AddElementMapping("DefinedFieldPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "DefinedFieldPrototype", 5);
			base.AddElementFieldMapping("DefinedFieldPrototypeEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("DefinedFieldPrototypeEntity", "Name", "Name", true, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("DefinedFieldPrototypeEntity", "Type", "Type", true, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("DefinedFieldPrototypeEntity", "DefaultValue", "DefaultValue", true, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			// IsSystemField is stored as an int flag, not as a bit.
			base.AddElementFieldMapping("DefinedFieldPrototypeEntity", "IsSystemField", "IsSystemField", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 4);
		}
		/// <summary>Inits DictionaryEntity's mappings</summary>
		private void InitDictionaryEntityMappings()
		{
			// Four fields. Unlike Description, Name is required and limited to nvarchar(1024).
			base.AddElementMapping("DictionaryEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Dictionary", 4);
			base.AddElementFieldMapping("DictionaryEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("DictionaryEntity", "Name", "Name", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			// A length of 2147483647, which is int.MaxValue, is what this file gives to unbounded
			// columns such as Description here, File.Data and NotificationTemplates.ContentText.
			base.AddElementFieldMapping("DictionaryEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("DictionaryEntity", "IsReadOnly", "IsReadOnly", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
		}
		/// <summary>Inits FileEntity's mappings</summary>
		private void InitFileEntityMappings()
		{
			// Five fields. Only Id and Date are required; Name, Extension and Data may be null.
			base.AddElementMapping("FileEntity", @"ELDETEC.SOLLALOR20", @"dbo", "File", 5);
			base.AddElementFieldMapping("FileEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("FileEntity", "Name", "Name", true, (int)SqlDbType.VarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			// Extension is varchar with at most 128 characters, a smaller limit than the 1024
			// allowed for Name.
			base.AddElementFieldMapping("FileEntity", "Extension", "Extension", true, (int)SqlDbType.VarChar, 128, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			// Data is an unbounded varbinary read as byte[]. Because it is nullable, a row can be
			// stored without content.
			base.AddElementFieldMapping("FileEntity", "Data", "Data", true, (int)SqlDbType.VarBinary, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Byte[]), 3);
			// Date is a required DateTime, so an insert must supply it.
			base.AddElementFieldMapping("FileEntity", "Date", "Date", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 4);
		}
		/// <summary>Inits FileRequestEntity's mappings</summary>
		private void InitFileRequestEntityMappings()
		{
			// Three fields, all required: an insert must give ID, FileID and Date.
			base.AddElementMapping("FileRequestEntity", @"ELDETEC.SOLLALOR20", @"dbo", "FileRequest", 3);
			base.AddElementFieldMapping("FileRequestEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// FileID has the same uniqueidentifier type as File.ID.
			base.AddElementFieldMapping("FileRequestEntity", "FileId", "FileID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("FileRequestEntity", "Date", "Date", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 2);
		}
		/// <summary>Inits ItemEntity's mappings</summary>
		private void InitItemEntityMappings()
		{
			// Six fields. Id, DictionaryID and Key are required; FatherID, Value and Flywight may
			// be null.
			base.AddElementMapping("ItemEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Item", 6);
			base.AddElementFieldMapping("ItemEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// FatherID is the one nullable Guid of this element, while DictionaryID just below is
			// required.
			base.AddElementFieldMapping("ItemEntity", "FatherId", "FatherID", true, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("ItemEntity", "DictionaryId", "DictionaryID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 2);
			// Key is a required nvarchar(1024), the same length as Dictionary.Name.
			base.AddElementFieldMapping("ItemEntity", "Key", "Key", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			base.AddElementFieldMapping("ItemEntity", "Value", "Value", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
			// Flywight is an unbounded nullable nvarchar, like Value.
			base.AddElementFieldMapping("ItemEntity", "Flywight", "Flywight", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 5);
		}
		/// <summary>Inits MetaDataEntity's mappings</summary>
		private void InitMetaDataEntityMappings()
		{
			// Ten fields, indexes 0 to 9. Apart from the key and Name, every column is nullable,
			// with one column for each value kind: text, integer, bit, date, binary, two decimals
			// and Guid.
			base.AddElementMapping("MetaDataEntity", @"ELDETEC.SOLLALOR20", @"dbo", "MetaData", 10);
			// BigInt with precision 19, mapped to Int64. The identity flag is true with
			// SCOPE_IDENTITY(), the SQL Server function that returns the last identity value
			// inserted in the current scope. As a result, the key is produced by the database on
			// insert rather than set by the caller.
			base.AddElementFieldMapping("MetaDataEntity", "Id", "ID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, true, @"SCOPE_IDENTITY()"	, null, typeof(System.Int64), 0);
			// Name allows only 32 Unicode characters, the shortest string limit in this element.
			base.AddElementFieldMapping("MetaDataEntity", "Name", "Name", false, (int)SqlDbType.NVarChar, 32, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("MetaDataEntity", "Text", "Text", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("MetaDataEntity", "Integer", "Integer", true, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 3);
			// Boolean is a bit column read as bool, unlike the int flags used elsewhere.
			base.AddElementFieldMapping("MetaDataEntity", "Boolean", "Boolean", true, (int)SqlDbType.Bit, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Boolean), 4);
			base.AddElementFieldMapping("MetaDataEntity", "Date", "Date", true, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 5);
			// Image is capped at 8000 bytes, unlike File.Data, which is unbounded.
			base.AddElementFieldMapping("MetaDataEntity", "Image", "Image", true, (int)SqlDbType.VarBinary, 8000, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Byte[]), 6);
			// Scale 5 and precision 19 make this decimal(19,5): 19 digits in all, 5 after the
			// point, leaving at most 14 before it. For example, 12345678901234.12345 fits, but a
			// value with 15 integer digits does not. Decimal below uses the same limits.
			base.AddElementFieldMapping("MetaDataEntity", "Money", "Money", true, (int)SqlDbType.Decimal, 0, (byte)5, (byte)19, false, ((string)(""))	, null, typeof(System.Decimal), 7);
			base.AddElementFieldMapping("MetaDataEntity", "Decimal", "Decimal", true, (int)SqlDbType.Decimal, 0, (byte)5, (byte)19, false, ((string)(""))	, null, typeof(System.Decimal), 8);
			// Field Guid maps to column "GUID". Column names are passed exactly as the database
			// spells them.
			base.AddElementFieldMapping("MetaDataEntity", "Guid", "GUID", true, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 9);
		}
		/// <summary>Inits MetaDataInMetaDocumentEntity's mappings</summary>
		private void InitMetaDataInMetaDocumentEntityMappings()
		{
			// Two fields and no Id of its own. Both are required BigInt columns, the same type as
			// the identity keys of MetaData and MetaDocument, and neither is an identity.
			base.AddElementMapping("MetaDataInMetaDocumentEntity", @"ELDETEC.SOLLALOR20", @"dbo", "MetaDataInMetaDocument", 2);
			base.AddElementFieldMapping("MetaDataInMetaDocumentEntity", "MetadataId", "MetadataID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 0);
			base.AddElementFieldMapping("MetaDataInMetaDocumentEntity", "DocumentId", "DocumentID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 1);
		}
		/// <summary>Inits MetaDataItemEntity's mappings</summary>
		private void InitMetaDataItemEntityMappings()
		{
			// Five fields. Id and MetadataID are required; Text, Integer and Guid may be null.
			base.AddElementMapping("MetaDataItemEntity", @"ELDETEC.SOLLALOR20", @"dbo", "MetaDataItem", 5);
			// Another BigInt identity read back through SCOPE_IDENTITY(), so callers do not assign
			// Id on insert.
			base.AddElementFieldMapping("MetaDataItemEntity", "Id", "ID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, true, @"SCOPE_IDENTITY()"	, null, typeof(System.Int64), 0);
			// MetadataID is a required BigInt, the same type as MetaData.Id.
			base.AddElementFieldMapping("MetaDataItemEntity", "MetadataId", "MetadataID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 1);
			base.AddElementFieldMapping("MetaDataItemEntity", "Text", "Text", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("MetaDataItemEntity", "Integer", "Integer", true, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 3);
			base.AddElementFieldMapping("MetaDataItemEntity", "Guid", "GUID", true, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 4);
		}
		/// <summary>Inits MetaDocumentEntity's mappings</summary>
		private void InitMetaDocumentEntityMappings()
		{
			// Five fields, with a BigInt identity key.
			base.AddElementMapping("MetaDocumentEntity", @"ELDETEC.SOLLALOR20", @"dbo", "MetaDocument", 5);
			// The database assigns Id on insert, read back through SCOPE_IDENTITY().
			base.AddElementFieldMapping("MetaDocumentEntity", "Id", "ID", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, true, @"SCOPE_IDENTITY()"	, null, typeof(System.Int64), 0);
			// RootID is a nullable BigInt of the same type as Id.
			base.AddElementFieldMapping("MetaDocumentEntity", "RootId", "RootID", true, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 1);
			base.AddElementFieldMapping("MetaDocumentEntity", "PrimaryType", "PrimaryType", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			// SecondaryType is a nullable varchar(256) string, while PrimaryType above is a
			// nullable int.
			base.AddElementFieldMapping("MetaDocumentEntity", "SecondaryType", "SecondaryType", true, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			// Priority is required, unlike the two type columns before it.
			base.AddElementFieldMapping("MetaDocumentEntity", "Priority", "Priority", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 4);
		}
		/// <summary>Inits NotificationTemplatesEntity's mappings</summary>
		private void InitNotificationTemplatesEntityMappings()
		{
			// Five fields, all required.
			base.AddElementMapping("NotificationTemplatesEntity", @"ELDETEC.SOLLALOR20", @"dbo", "NotificationTemplates", 5);
			// This identity key is an Int with precision 10, mapped to int rather than Int64, so
			// it differs in type from the BigInt identities of the MetaData elements.
			base.AddElementFieldMapping("NotificationTemplatesEntity", "Id", "ID", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, true, @"SCOPE_IDENTITY()"	, null, typeof(int), 0);
			// Title allows at most 50 Unicode characters.
			base.AddElementFieldMapping("NotificationTemplatesEntity", "Title", "Title", false, (int)SqlDbType.NVarChar, 50, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			// ContentText uses SqlDbType.Text, a non-Unicode text type, with the int.MaxValue
			// length, and is read as string.
			base.AddElementFieldMapping("NotificationTemplatesEntity", "ContentText", "ContentText", false, (int)SqlDbType.Text, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("NotificationTemplatesEntity", "Type", "Type", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
			// IsUsed is a bit read as bool, not an int flag.
			base.AddElementFieldMapping("NotificationTemplatesEntity", "IsUsed", "IsUsed", false, (int)SqlDbType.Bit, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Boolean), 4);
		}
		/// <summary>Inits PublicationPlaceSequentialsEntity's mappings</summary>
		private void InitPublicationPlaceSequentialsEntityMappings()
		{
			// Seven fields, indexes 0 to 6, all required.
			base.AddElementMapping("PublicationPlaceSequentialsEntity", @"ELDETEC.SOLLALOR20", @"dbo", "PublicationPlaceSequentials", 7);
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// The three name-like columns and IndexCondition are unbounded nvarchar columns that
			// may not be null.
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "PublicationPlacePrototypeName", "PublicationPlacePrototypeName", false, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "PublicationPlacePrototypeShortcut", "PublicationPlacePrototypeShortcut", false, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "PublicationPlaceAutoincrementFieldName", "PublicationPlaceAutoincrementFieldName", false, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "IndexCondition", "IndexCondition", false, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
			// IndexValue is a required BigInt read as Int64.
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "IndexValue", "IndexValue", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 5);
			// IndexValueState is limited to 50 Unicode characters.
			base.AddElementFieldMapping("PublicationPlaceSequentialsEntity", "IndexValueState", "IndexValueState", false, (int)SqlDbType.NVarChar, 50, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 6);
		}
		/// <summary>Inits RelationEdgeEntity's mappings</summary>
		private void InitRelationEdgeEntityMappings()
		{
			// Five fields. Only Date may be null.
			base.AddElementMapping("RelationEdgeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationEdge", 5);
			base.AddElementFieldMapping("RelationEdgeEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// RelationEdgePrototypeID has the same uniqueidentifier type as
			// RelationEdgePrototype.ID.
			base.AddElementFieldMapping("RelationEdgeEntity", "RelationEdgePrototypeId", "RelationEdgePrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			// Active and Passive are varchar(128) strings, not Guids.
			base.AddElementFieldMapping("RelationEdgeEntity", "Active", "Active", false, (int)SqlDbType.VarChar, 128, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("RelationEdgeEntity", "Passive", "Passive", false, (int)SqlDbType.VarChar, 128, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			base.AddElementFieldMapping("RelationEdgeEntity", "Date", "Date", true, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 4);
		}
		/// <summary>Inits RelationEdgePrototypeEntity's mappings</summary>
		private void InitRelationEdgePrototypeEntityMappings()
		{
			// Six fields, all required.
			base.AddElementMapping("RelationEdgePrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationEdgePrototype", 6);
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "RelationPrototypeId", "RelationPrototypeID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			// ActiveType, PassiveType and DateField are all int columns. DateField holds an int,
			// not a DateTime.
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "ActiveType", "ActiveType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "PassiveType", "PassiveType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "DateField", "DateField", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 4);
			// IsSystemEdge is an int flag.
			base.AddElementFieldMapping("RelationEdgePrototypeEntity", "IsSystemEdge", "IsSystemEdge", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 5);
		}
		/// <summary>Inits RelationPrototypeEntity's mappings</summary>
		private void InitRelationPrototypeEntityMappings()
		{
			// Four fields, all required.
			base.AddElementMapping("RelationPrototypeEntity", @"ELDETEC.SOLLALOR20", @"dbo", "RelationPrototype", 4);
			base.AddElementFieldMapping("RelationPrototypeEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// ActiveName and PassiveName are varchar(256).
			base.AddElementFieldMapping("RelationPrototypeEntity", "ActiveName", "ActiveName", false, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("RelationPrototypeEntity", "PassiveName", "PassiveName", false, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			// IsSystemRelation is stored as an int flag.
			base.AddElementFieldMapping("RelationPrototypeEntity", "IsSystemRelation", "IsSystemRelation", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
		}
		/// <summary>Inits ResourceEntity's mappings</summary>
		private void InitResourceEntityMappings()
		{
			// Seven fields, indexes 0 to 6. Only Id is required.
			base.AddElementMapping("ResourceEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Resource", 7);
			base.AddElementFieldMapping("ResourceEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("ResourceEntity", "Type", "Type", true, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			// PrimaryID is a Guid, while SecondaryID and TertiaryID after it are nvarchar(1024)
			// strings.
			base.AddElementFieldMapping("ResourceEntity", "PrimaryId", "PrimaryID", true, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 2);
			base.AddElementFieldMapping("ResourceEntity", "SecondaryId", "SecondaryID", true, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			base.AddElementFieldMapping("ResourceEntity", "TertiaryId", "TertiaryID", true, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
			// State is a nullable int.
			base.AddElementFieldMapping("ResourceEntity", "State", "State", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 5);
			base.AddElementFieldMapping("ResourceEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 6);
		}
		/// <summary>Inits ResourcesInRolesEntity's mappings</summary>
		private void InitResourcesInRolesEntityMappings()
		{
			// Four fields and no Id of its own. RoleID and ResourceID are required Guids, followed
			// by nullable int AllowType and DenyType.
			base.AddElementMapping("ResourcesInRolesEntity", @"ELDETEC.SOLLALOR20", @"dbo", "ResourcesInRoles", 4);
			base.AddElementFieldMapping("ResourcesInRolesEntity", "RoleId", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("ResourcesInRolesEntity", "ResourceId", "ResourceID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			// AllowType and DenyType are nullable here, but the access views below map columns of
			// the same names as non-nullable.
			base.AddElementFieldMapping("ResourcesInRolesEntity", "AllowType", "AllowType", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			base.AddElementFieldMapping("ResourcesInRolesEntity", "DenyType", "DenyType", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
		}
		/// <summary>Inits ResourcesInTasksEntity's mappings</summary>
		private void InitResourcesInTasksEntityMappings()
		{
			// Only two columns, TaskID and ResourceID, both required Guids.
			base.AddElementMapping("ResourcesInTasksEntity", @"ELDETEC.SOLLALOR20", @"dbo", "ResourcesInTasks", 2);
			base.AddElementFieldMapping("ResourcesInTasksEntity", "TaskId", "TaskID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("ResourcesInTasksEntity", "ResourceId", "ResourceID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
		}
		/// <summary>Inits RoleEntity's mappings</summary>
		private void InitRoleEntityMappings()
		{
			// Four fields. Name and Description may be null.
			base.AddElementMapping("RoleEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Role", 4);
			base.AddElementFieldMapping("RoleEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("RoleEntity", "Name", "Name", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("RoleEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			// Type is a required int.
			base.AddElementFieldMapping("RoleEntity", "Type", "Type", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
		}
		/// <summary>Inits SequentialEntity's mappings</summary>
		private void InitSequentialEntityMappings()
		{
			// Two fields and no Id. Name, a required varchar(256), is at index 0.
			base.AddElementMapping("SequentialEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Sequential", 2);
			base.AddElementFieldMapping("SequentialEntity", "Name", "Name", false, (int)SqlDbType.VarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 0);
			// Value is a required BigInt read as Int64.
			base.AddElementFieldMapping("SequentialEntity", "Value", "Value", false, (int)SqlDbType.BigInt, 0, (byte)0, (byte)19, false, ((string)(""))	, null, typeof(System.Int64), 1);
		}
		/// <summary>Inits StrongPasswordsPolicyEntity's mappings</summary>
		private void InitStrongPasswordsPolicyEntityMappings()
		{
			// Three fields, all required.
			base.AddElementMapping("StrongPasswordsPolicyEntity", @"ELDETEC.SOLLALOR20", @"dbo", "StrongPasswordsPolicy", 3);
			// The key is an Int identity filled by the database and read back with
			// SCOPE_IDENTITY().
			base.AddElementFieldMapping("StrongPasswordsPolicyEntity", "Id", "ID", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, true, @"SCOPE_IDENTITY()"	, null, typeof(int), 0);
			// PreviousForceStrongPasswordsValue is held as an int.
			base.AddElementFieldMapping("StrongPasswordsPolicyEntity", "PreviousForceStrongPasswordsValue", "PreviousForceStrongPasswordsValue", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 1);
			base.AddElementFieldMapping("StrongPasswordsPolicyEntity", "ForceStrongPasswordsModificationDate", "ForceStrongPasswordsModificationDate", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 2);
		}
		/// <summary>Inits TablesEntity's mappings</summary>
		private void InitTablesEntityMappings()
		{
			// Three fields, all required. Version here is an nvarchar(256) string, unlike the
			// separate int parts of the Version element below.
			base.AddElementMapping("TablesEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Tables", 3);
			base.AddElementFieldMapping("TablesEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("TablesEntity", "Name", "Name", false, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("TablesEntity", "Version", "Version", false, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
		}
		/// <summary>Inits TaskEntity's mappings</summary>
		private void InitTaskEntityMappings()
		{
			// Three fields. Only Id is required.
			base.AddElementMapping("TaskEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Task", 3);
			base.AddElementFieldMapping("TaskEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("TaskEntity", "Name", "Name", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("TaskEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 2147483647, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
		}
		/// <summary>Inits TasksInRolesEntity's mappings</summary>
		private void InitTasksInRolesEntityMappings()
		{
			// Same shape as ResourcesInRoles, with TaskID in place of ResourceID: two required
			// Guids, then nullable AllowType and DenyType.
			base.AddElementMapping("TasksInRolesEntity", @"ELDETEC.SOLLALOR20", @"dbo", "TasksInRoles", 4);
			base.AddElementFieldMapping("TasksInRolesEntity", "RoleId", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("TasksInRolesEntity", "TaskId", "TaskID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("TasksInRolesEntity", "AllowType", "AllowType", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			base.AddElementFieldMapping("TasksInRolesEntity", "DenyType", "DenyType", true, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
		}
		/// <summary>Inits TestTableEntity's mappings</summary>
		private void InitTestTableEntityMappings()
		{
			// Four fields, all nullable, including ID.
			base.AddElementMapping("TestTableEntity", @"ELDETEC.SOLLALOR20", @"dbo", "TestTable", 4);
			base.AddElementFieldMapping("TestTableEntity", "Id", "ID", true, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// NChar(10) is fixed length, so SQL Server pads stored values to 10 characters and
			// they come back with trailing spaces. The next two fields behave the same way.
			base.AddElementFieldMapping("TestTableEntity", "TestField1", "TestField1", true, (int)SqlDbType.NChar, 10, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("TestTableEntity", "TestField2", "TestField2", true, (int)SqlDbType.NChar, 10, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("TestTableEntity", "TestField3", "TestField3", true, (int)SqlDbType.NChar, 10, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
		}
		/// <summary>Inits TokenEntity's mappings</summary>
		private void InitTokenEntityMappings()
		{
			// Five fields. Only EndDate may be null.
			base.AddElementMapping("TokenEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Token", 5);
			base.AddElementFieldMapping("TokenEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("TokenEntity", "StartDate", "StartDate", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 1);
			// EndDate is nullable while StartDate is required.
			base.AddElementFieldMapping("TokenEntity", "EndDate", "EndDate", true, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 2);
			base.AddElementFieldMapping("TokenEntity", "UserId", "UserID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 3);
			// ClientInstanceID is a required nvarchar(100).
			base.AddElementFieldMapping("TokenEntity", "ClientInstanceId", "ClientInstanceID", false, (int)SqlDbType.NVarChar, 100, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
		}
		/// <summary>Inits UserEntity's mappings</summary>
		private void InitUserEntityMappings()
		{
			// Thirteen fields, so the indexes below run from 0 to 12.
			base.AddElementMapping("UserEntity", @"ELDETEC.SOLLALOR20", @"dbo", "User", 13);
			base.AddElementFieldMapping("UserEntity", "Id", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			// Login, the name columns and Email are nullable nvarchar(256).
			base.AddElementFieldMapping("UserEntity", "Login", "Login", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 1);
			base.AddElementFieldMapping("UserEntity", "FirstName", "FirstName", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 2);
			base.AddElementFieldMapping("UserEntity", "LastName", "LastName", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 3);
			base.AddElementFieldMapping("UserEntity", "Email", "Email", true, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.String), 4);
			// IsActive and IsAnonymous are required int flags, not bits.
			base.AddElementFieldMapping("UserEntity", "IsActive", "IsActive", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 5);
			base.AddElementFieldMapping("UserEntity", "IsAnonymous", "IsAnonymous", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 6);
			// PasswordModificationDate is nullable.
			base.AddElementFieldMapping("UserEntity", "PasswordModificationDate", "PasswordModificationDate", true, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 7);
			base.AddElementFieldMapping("UserEntity", "ShouldChangePassword", "ShouldChangePassword", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 8);
			// Salt is a nullable varbinary with at most 4 bytes. HashedPassword after it allows up
			// to 64 bytes. Both are read as byte[].
			base.AddElementFieldMapping("UserEntity", "Salt", "Salt", true, (int)SqlDbType.VarBinary, 4, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Byte[]), 9);
			base.AddElementFieldMapping("UserEntity", "HashedPassword", "HashedPassword", true, (int)SqlDbType.VarBinary, 64, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Byte[]), 10);
			// ResetPassword, like ShouldChangePassword, is a required int.
			base.AddElementFieldMapping("UserEntity", "ResetPassword", "ResetPassword", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 11);
			// Type is a required int at index 12, the last slot of the 13.
			base.AddElementFieldMapping("UserEntity", "Type", "Type", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 12);
		}
		/// <summary>Inits UsersInRolesEntity's mappings</summary>
		private void InitUsersInRolesEntityMappings()
		{
			// Four fields and no Id. RoleID and UserID are required Guids.
			base.AddElementMapping("UsersInRolesEntity", @"ELDETEC.SOLLALOR20", @"dbo", "UsersInRoles", 4);
			base.AddElementFieldMapping("UsersInRolesEntity", "RoleId", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("UsersInRolesEntity", "UserId", "UserID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("UsersInRolesEntity", "AssignationDate", "AssignationDate", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 2);
			// ExpirationDate is nullable, while AssignationDate is required.
			base.AddElementFieldMapping("UsersInRolesEntity", "ExpirationDate", "ExpirationDate", true, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 3);
		}
		/// <summary>Inits VersionEntity's mappings</summary>
		private void InitVersionEntityMappings()
		{
			// Six fields, all required.
			base.AddElementMapping("VersionEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Version", 6);
			// The key is an Int identity read back with SCOPE_IDENTITY() after insert.
			base.AddElementFieldMapping("VersionEntity", "Id", "ID", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, true, @"SCOPE_IDENTITY()"	, null, typeof(int), 0);
			base.AddElementFieldMapping("VersionEntity", "Major", "Major", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 1);
			base.AddElementFieldMapping("VersionEntity", "Minor", "Minor", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 2);
			base.AddElementFieldMapping("VersionEntity", "Patch", "Patch", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 3);
			base.AddElementFieldMapping("VersionEntity", "Build", "Build", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, ((string)(""))	, null, typeof(int), 4);
			// Major, Minor, Patch and Build are separate required ints, followed by the required
			// InstallationDate.
			base.AddElementFieldMapping("VersionEntity", "InstallationDate", "InstallationDate", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, ((string)(""))	, null, typeof(System.DateTime), 5);
		}
		/// <summary>Inits GetdateTypedView's mappings</summary>
		private void InitGetdateTypedViewMappings()
		{
			// A view with a single column.
			base.AddElementMapping("GetdateTypedView", @"ELDETEC.SOLLALOR20", @"dbo", "Getdate", 1);
			// The typed views pass string.Empty as the identity argument, while the entity methods
			// pass a cast literal. Both are the same empty string.
			base.AddElementFieldMapping("GetdateTypedView", "Date", "Date", false, (int)SqlDbType.DateTime, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.DateTime), 0);
		}
		/// <summary>Inits UserToResourceViaRoleAccessTypedView's mappings</summary>
		private void InitUserToResourceViaRoleAccessTypedViewMappings()
		{
			// Eight fields, indexes 0 to 7, all non-nullable.
			base.AddElementMapping("UserToResourceViaRoleAccessTypedView", @"ELDETEC.SOLLALOR20", @"dbo", "UserToResourceViaRoleAccess", 8);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 1);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 2);
			// ResourceType has the same nvarchar(1024) length as Resource.Type.
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceType", "ResourceType", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 3);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourcePrimaryId", "ResourcePrimaryID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.Guid), 4);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceSecondaryId", "ResourceSecondaryID", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 5);
			// The field and column keep the spelling ResourceTeritaryId / ResourceTeritaryID.
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceTeritaryId", "ResourceTeritaryID", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 6);
			base.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceState", "ResourceState", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 7);
		}
		/// <summary>Inits UserToResourceViaTaskAccessTypedView's mappings</summary>
		private void InitUserToResourceViaTaskAccessTypedViewMappings()
		{
			// Nine fields, indexes 0 to 8. TaskName is added at index 1, ahead of the access
			// columns.
			base.AddElementMapping("UserToResourceViaTaskAccessTypedView", @"ELDETEC.SOLLALOR20", @"dbo", "UserToResourceViaTaskAccess", 9);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "TaskName", "TaskName", false, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 1);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 2);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 3);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceType", "ResourceType", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 4);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourcePrimaryId", "ResourcePrimaryID", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.Guid), 5);
			// ResourceTeritaryId is at index 6 here, ahead of ResourceState.
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceTeritaryId", "ResourceTeritaryID", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 6);
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceState", "ResourceState", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 7);
			// ResourceSecondaryId is at index 8, after ResourceState, whereas the role view puts
			// it at index 5. Indexes belong to each element, so code that reads view fields by
			// index must follow each view's own order.
			base.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceSecondaryId", "ResourceSecondaryID", false, (int)SqlDbType.NVarChar, 1024, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 8);
		}
		/// <summary>Inits UserToTaskAccessTypedView's mappings</summary>
		private void InitUserToTaskAccessTypedViewMappings()
		{
			// Four fields. TaskName is at index 0 and UserToken at index 1, the opposite order to
			// the two resource views, which start with UserToken.
			base.AddElementMapping("UserToTaskAccessTypedView", @"ELDETEC.SOLLALOR20", @"dbo", "UserToTaskAccess", 4);
			base.AddElementFieldMapping("UserToTaskAccessTypedView", "TaskName", "TaskName", false, (int)SqlDbType.NVarChar, 256, (byte)0, (byte)0, false, string.Empty, null, typeof(System.String), 0);
			base.AddElementFieldMapping("UserToTaskAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, (byte)0, (byte)0, false, string.Empty, null, typeof(System.Guid), 1);
			// AllowType and DenyType are non-nullable ints here, as in the other two views.
			base.AddElementFieldMapping("UserToTaskAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 2);
			base.AddElementFieldMapping("UserToTaskAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, (byte)0, (byte)10, false, string.Empty, null, typeof(int), 3);
		}
	}
}
