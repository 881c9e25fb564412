///////////////////////////////////////////////////////////////
// Generated-style persistence info written for the build (the first commit lacks it): the same table
// mapping as the 004 model (schema dbo, tables "Dictionary" and "Item").
///////////////////////////////////////////////////////////////
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.DatabaseSpecific
{
	/// <summary>Singleton implementation of the PersistenceInfoProvider. This class is thread-safe.</summary>
	internal static class PersistenceInfoProviderSingleton
	{
		private static readonly IPersistenceInfoProvider _providerInstance = new PersistenceInfoProviderCore();

		/// <summary>Gets the singleton instance of the PersistenceInfoProviderCore</summary>
		public static IPersistenceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}

	/// <summary>Actual implementation of the PersistenceInfoProvider. Used by DataAccessAdapter.</summary>
	internal class PersistenceInfoProviderCore : PersistenceInfoProviderBase
	{
		/// <summary>Initializes a new instance of the <see cref="PersistenceInfoProviderCore"/> class.</summary>
		internal PersistenceInfoProviderCore()
		{
			Init();
		}

		/// <summary>Method which initializes the internal datastores with the structure of hierarchical types.</summary>
		private void Init()
		{
			this.InitClass(2);
			InitDictionaryEntityMappings();
			InitItemEntityMappings();
		}

		/// <summary>Inits DictionaryEntity's mappings</summary>
		private void InitDictionaryEntityMappings()
		{
			this.AddElementMapping("DictionaryEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Dictionary", 4);
			this.AddElementFieldMapping("DictionaryEntity", "ID", "ID", false, SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("DictionaryEntity", "Name", "Name", false, SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), 1);
			this.AddElementFieldMapping("DictionaryEntity", "Description", "Description", true, SqlDbType.NVarChar, 2147483647, 0, 0, false, "", null, typeof(System.String), 2);
			this.AddElementFieldMapping("DictionaryEntity", "IsReadOnly", "IsReadOnly", false, SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
		}

		/// <summary>Inits ItemEntity's mappings</summary>
		private void InitItemEntityMappings()
		{
			this.AddElementMapping("ItemEntity", @"ELDETEC.SOLLALOR20", @"dbo", "Item", 6);
			this.AddElementFieldMapping("ItemEntity", "ID", "ID", false, SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			this.AddElementFieldMapping("ItemEntity", "FatherID", "FatherID", true, SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			this.AddElementFieldMapping("ItemEntity", "DictionaryID", "DictionaryID", false, SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 2);
			this.AddElementFieldMapping("ItemEntity", "Key", "Key", false, SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), 3);
			this.AddElementFieldMapping("ItemEntity", "Value", "Value", true, SqlDbType.NVarChar, 2147483647, 0, 0, false, "", null, typeof(System.String), 4);
			this.AddElementFieldMapping("ItemEntity", "Flywight", "Flywight", true, SqlDbType.NVarChar, 2147483647, 0, 0, false, "", null, typeof(System.String), 5);
		}
	}
}
