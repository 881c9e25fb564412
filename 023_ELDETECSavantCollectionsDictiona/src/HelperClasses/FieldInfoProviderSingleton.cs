using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	/// <summary>Singleton implementation of the FieldInfoProviderCore.</summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>Static CTor for setting up singleton instance.</summary>
		static FieldInfoProviderSingleton()
		{
		}

		/// <summary>private CTor</summary>
		private FieldInfoProviderSingleton()
		{
		}

		/// <summary>Gets the singleton instance of the FieldInfoProviderCore</summary>
		public static IFieldInfoProvider GetInstance()
		{
			return _providerInstance;
		}

		/// <summary>providerInstance, declared as readonly for proper static init.</summary>
		private static readonly IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();
	}

	/// <summary>FieldInfoProvider providing the field info of the entities in this project.</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal FieldInfoProviderCore()
		{
			// Init runs in the constructor, so the readonly static in the singleton always holds a
			// fully filled provider.
			Init();
		}

		/// <summary>Method which initializes the elements in this provider with their info, if any.</summary>
		private void Init()
		{
			// The count given here is two, one per entity type added below; a new entity type
			// needs both a higher count and its own Init call.
			InitClass(2);
			InitDictionaryEntityInfos();
			InitItemEntityInfos();
			// This must run after every field has been added, because it builds the per-entity
			// structures from whatever was registered.
			this.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Method which initializes all the elementFieldInfo objects for the DictionaryEntity Entity Type</summary>
		private void InitDictionaryEntityInfos()
		{
			// Arguments after the type run: primary key, foreign key, identity, nullable, field
			// index, max length, scale, precision. ID is the primary key at index 0.
			this.AddElementFieldInfo("DictionaryEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			this.AddElementFieldInfo("DictionaryEntity", "Name", typeof(System.String), false, false, false, false,  1, 1024, 0, 0);
			// Description is nullable and its max length is Int32.MaxValue, 2147483647, so it has
			// no practical length limit.
			this.AddElementFieldInfo("DictionaryEntity", "Description", typeof(System.String), false, false, false, true,  2, 2147483647, 0, 0);
			// IsReadOnly is stored as an Int32 with precision 10, not as a Boolean.
			this.AddElementFieldInfo("DictionaryEntity", "IsReadOnly", typeof(System.Int32), false, false, false, false,  3, 0, 0, 10);
		}
		/// <summary>Method which initializes all the elementFieldInfo objects for the ItemEntity Entity Type</summary>
		private void InitItemEntityInfos()
		{
			this.AddElementFieldInfo("ItemEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			// FatherID is a nullable foreign key, so a top-level item has no father and a null
			// here.
			this.AddElementFieldInfo("ItemEntity", "FatherID", typeof(System.Nullable<System.Guid>), false, true, false, true,  1, 0, 0, 0);
			// DictionaryID is a non-nullable foreign key, so every item must belong to a
			// dictionary.
			this.AddElementFieldInfo("ItemEntity", "DictionaryID", typeof(System.Guid), false, true, false, false,  2, 0, 0, 0);
			// Key is required and capped at 1024 characters, the same limit as a dictionary Name.
			this.AddElementFieldInfo("ItemEntity", "Key", typeof(System.String), false, false, false, false,  3, 1024, 0, 0);
			this.AddElementFieldInfo("ItemEntity", "Value", typeof(System.String), false, false, false, true,  4, 2147483647, 0, 0);
			this.AddElementFieldInfo("ItemEntity", "Flywight", typeof(System.String), false, false, false, true,  5, 2147483647, 0, 0);
		}
	}
}
