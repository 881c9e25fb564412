/*
 * Builds one shared provider that maps four entities to their database tables and columns, and
 * hands it out through GetInstance. The static constructor creates PersistenceInfoProviderCore,
 * whose constructor runs Init before the instance is stored, so callers never see a half-filled
 * mapping set. Init sizes the store, then registers each entity in turn: first its element mapping
 * (catalog, schema, table, field count), then one field mapping per field. Each field mapping ties
 * an entity field to its column, nullability, SQL type, length, scale, precision, identity
 * setting, .NET type and field index.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the IPersistenceInfoProvider object for this namespace
	/// </summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>Singleton static member which is the actual singleton</summary>
		private static readonly IPersistenceInfoProvider _providerInstance;

		/// <summary>Private CTor because the class only provides static members.</summary>
		private PersistenceInfoProviderSingleton()
		{
		}

		/// <summary>Static CTor for setting up the singleton instance</summary>
		/// <remarks>Explicit static constructor to tell C# compiler not to mark type as before field init</remarks>
		static PersistenceInfoProviderSingleton()
		{
				// The static constructor runs once, before the first use of the class, so every
				// GetInstance call returns this same, fully initialized provider.
				_providerInstance = new PersistenceInfoProviderCore();
		}

		/// <summary>
		/// Gets the IPersistenceInfoProvider singleton to use.
		/// </summary>
		public static IPersistenceInfoProvider GetInstance()
		{
			// There is no lazy check here, because the static constructor has already assigned the
			// field.
			return _providerInstance;
		}
	}


	/// <summary>
	/// Implementation of the IPersistenceInfoProvider object
	/// </summary>
	internal class PersistenceInfoProviderCore : PersistenceInfoProviderBase
	{
		#region Constructor
		/// <summary>
		/// Singleton constructor
		/// </summary>
		internal PersistenceInfoProviderCore()
		{
			// Mappings are loaded inside the constructor, so the object is complete by the time
			// the singleton field is assigned.
			Init();
		}
		#endregion

		#region Initialization metthods
		/// <summary>
		/// Initializes this instance.
		/// </summary>
		private void Init()
		{
			// The argument 4 matches the four entity initializers called below; adding an entity
			// means raising this count and adding its initializer.
			InitClass(4);
			InitMetaDataEntityMappings();
			InitMetaDataInMetaDocumentEntityMappings();
			InitMetaDataItemEntityMappings();
			InitMetaDocumentEntityMappings();
		}

		/// <summary>Initializes the MetaDataEntity field mappings </summary>
		private void InitMetaDataEntityMappings()
		{
			// The last argument, 10, is the element's field count and equals the ten field
			// mappings that follow, each placed by its MetaDataFieldIndex value.
			this.AddElementMapping("MetaDataEntity", "ELDETEC.SOLLALOR20", @"dbo", "MetaData", 10);
			// ID is the only identity field here: the true flag together with SCOPE_IDENTITY()
			// marks it as identity, and it is the non-nullable BigInt key read as Int64.
			this.AddElementFieldMapping("MetaDataEntity", "ID", "ID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, true, @"SCOPE_IDENTITY()", null, typeof(System.Int64), (int)MetaDataFieldIndex.ID);
			this.AddElementFieldMapping("MetaDataEntity", "Name", "Name", false, System.Data.SqlDbType.NVarChar, 32, 0, 0, false, @"", null, typeof(System.String), (int)MetaDataFieldIndex.Name);
			// The length 2147483647 equals Int32.MaxValue; the same value is used for the Text
			// field of MetaDataItemEntity.
			this.AddElementFieldMapping("MetaDataEntity", "Text", "Text", true, System.Data.SqlDbType.NVarChar, 2147483647, 0, 0, false, @"", null, typeof(System.String), (int)MetaDataFieldIndex.Text);
			this.AddElementFieldMapping("MetaDataEntity", "Integer", "Integer", true, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDataFieldIndex.Integer);
			this.AddElementFieldMapping("MetaDataEntity", "Boolean", "Boolean", true, System.Data.SqlDbType.Bit, 0, 0, 0, false, @"", null, typeof(System.Boolean), (int)MetaDataFieldIndex.Boolean);
			this.AddElementFieldMapping("MetaDataEntity", "Date", "Date", true, System.Data.SqlDbType.DateTime, 0, 0, 0, false, @"", null, typeof(System.DateTime), (int)MetaDataFieldIndex.Date);
			this.AddElementFieldMapping("MetaDataEntity", "Image", "Image", true, System.Data.SqlDbType.VarBinary, 8000, 0, 0, false, @"", null, typeof(System.Byte[]), (int)MetaDataFieldIndex.Image);
			// Money and Decimal share the same mapping values: length 0, scale 5, precision 19,
			// both read as System.Decimal.
			this.AddElementFieldMapping("MetaDataEntity", "Money", "Money", true, System.Data.SqlDbType.Decimal, 0, 5, 19, false, @"", null, typeof(System.Decimal), (int)MetaDataFieldIndex.Money);
			this.AddElementFieldMapping("MetaDataEntity", "Decimal", "Decimal", true, System.Data.SqlDbType.Decimal, 0, 5, 19, false, @"", null, typeof(System.Decimal), (int)MetaDataFieldIndex.Decimal);
			this.AddElementFieldMapping("MetaDataEntity", "GUID", "GUID", true, System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, @"", null, typeof(System.Guid), (int)MetaDataFieldIndex.GUID);
		}

		/// <summary>Initializes the MetaDataInMetaDocumentEntity field mappings </summary>
		private void InitMetaDataInMetaDocumentEntityMappings()
		{
			// Two fields are declared, and both are registered below as non-nullable, non-identity
			// BigInt columns.
			this.AddElementMapping("MetaDataInMetaDocumentEntity", "ELDETEC.SOLLALOR20", @"dbo", "MetaDataInMetaDocument", 2);
			this.AddElementFieldMapping("MetaDataInMetaDocumentEntity", "MetadataID", "MetadataID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDataInMetaDocumentFieldIndex.MetadataID);
			this.AddElementFieldMapping("MetaDataInMetaDocumentEntity", "DocumentID", "DocumentID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDataInMetaDocumentFieldIndex.DocumentID);
		}

		/// <summary>Initializes the MetaDataItemEntity field mappings </summary>
		private void InitMetaDataItemEntityMappings()
		{
			// The count is 5, matching ID, MetadataID, Text, Integer and GUID below; only ID is an
			// identity field.
			this.AddElementMapping("MetaDataItemEntity", "ELDETEC.SOLLALOR20", @"dbo", "MetaDataItem", 5);
			this.AddElementFieldMapping("MetaDataItemEntity", "ID", "ID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, true, @"SCOPE_IDENTITY()", null, typeof(System.Int64), (int)MetaDataItemFieldIndex.ID);
			this.AddElementFieldMapping("MetaDataItemEntity", "MetadataID", "MetadataID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDataItemFieldIndex.MetadataID);
			this.AddElementFieldMapping("MetaDataItemEntity", "Text", "Text", true, System.Data.SqlDbType.NVarChar, 2147483647, 0, 0, false, @"", null, typeof(System.String), (int)MetaDataItemFieldIndex.Text);
			this.AddElementFieldMapping("MetaDataItemEntity", "Integer", "Integer", true, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDataItemFieldIndex.Integer);
			this.AddElementFieldMapping("MetaDataItemEntity", "GUID", "GUID", true, System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, @"", null, typeof(System.Guid), (int)MetaDataItemFieldIndex.GUID);
		}

		/// <summary>Initializes the MetaDocumentEntity field mappings </summary>
		private void InitMetaDocumentEntityMappings()
		{
			// The count is 4, matching ID, RootID, PrimaryType and SecondaryType below.
			this.AddElementMapping("MetaDocumentEntity", "ELDETEC.SOLLALOR20", @"dbo", "MetaDocument", 4);
			this.AddElementFieldMapping("MetaDocumentEntity", "ID", "ID", false, System.Data.SqlDbType.BigInt, 0, 0, 19, true, @"SCOPE_IDENTITY()", null, typeof(System.Int64), (int)MetaDocumentFieldIndex.ID);
			this.AddElementFieldMapping("MetaDocumentEntity", "RootID", "RootID", true, System.Data.SqlDbType.BigInt, 0, 0, 19, false, @"", null, typeof(System.Int64), (int)MetaDocumentFieldIndex.RootID);
			// An Int column is mapped with precision 10 to System.Int32, unlike the BigInt
			// columns, which use precision 19 and Int64.
			this.AddElementFieldMapping("MetaDocumentEntity", "PrimaryType", "PrimaryType", true, System.Data.SqlDbType.Int, 0, 0, 10, false, @"", null, typeof(System.Int32), (int)MetaDocumentFieldIndex.PrimaryType);
			// SecondaryType is a VarChar of length 256, the only non-Unicode string column among
			// these mappings.
			this.AddElementFieldMapping("MetaDocumentEntity", "SecondaryType", "SecondaryType", true, System.Data.SqlDbType.VarChar, 256, 0, 0, false, @"", null, typeof(System.String), (int)MetaDocumentFieldIndex.SecondaryType);
		}
		#endregion
	}
}
