using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
		/// <summary>
		/// Singleton implementation of the field info provider. Use this singleton to obtain the fieldinfo objects 
		/// of registered fields.   
		/// <br/><br/>
		/// The following field infos are retrievable:
		///		<li>Entity: MetaDataEntity<ul>
		///		<li>Field: MetaDataEntity.ID</li>
		///		<li>Field: MetaDataEntity.Name</li>
		///		<li>Field: MetaDataEntity.Text</li>
		///		<li>Field: MetaDataEntity.Integer</li>
		///		<li>Field: MetaDataEntity.Boolean</li>
		///		<li>Field: MetaDataEntity.Date</li>
		///		<li>Field: MetaDataEntity.Image</li>
		///		<li>Field: MetaDataEntity.Money</li>
		///		<li>Field: MetaDataEntity.Decimal</li>
		///		<li>Field: MetaDataEntity.GUID</li>
		///		</ul>
		///		<li>Entity: MetaDataInMetaDocumentEntity<ul>
		///		<li>Field: MetaDataInMetaDocumentEntity.MetadataID</li>
		///		<li>Field: MetaDataInMetaDocumentEntity.DocumentID</li>
		///		</ul>
		///		<li>Entity: MetaDataItemEntity<ul>
		///		<li>Field: MetaDataItemEntity.ID</li>
		///		<li>Field: MetaDataItemEntity.MetadataID</li>
		///		<li>Field: MetaDataItemEntity.Text</li>
		///		<li>Field: MetaDataItemEntity.Integer</li>
		///		<li>Field: MetaDataItemEntity.GUID</li>
		///		</ul>
		///		<li>Entity: MetaDocumentEntity<ul>
		///		<li>Field: MetaDocumentEntity.ID</li>
		///		<li>Field: MetaDocumentEntity.RootID</li>
		///		<li>Field: MetaDocumentEntity.PrimaryType</li>
		///		<li>Field: MetaDocumentEntity.SecondaryType</li>
		///		</ul>
		/// </summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>
		/// Created once by the static constructor and shared by every caller of GetInstance, so all
		/// field registration must happen during Init.
		/// </summary>
		private static readonly IFieldInfoProvider _providerInstance;
		
		/// <summary>
		/// private ctor, no need to instantiate this class
		/// </summary>
		private FieldInfoProviderSingleton()
		{
		}

		/// <summary>
		/// initializes the class members
		/// </summary>
		static FieldInfoProviderSingleton()
		{
			// The CLR runs a static constructor once per AppDomain before first use. This makes
			// the single construction thread-safe.
			_providerInstance = new FieldInfoProviderCore();
		}

		/// <summary>
		/// Gets the singleton instance of the FieldInfoProviderCore
		/// </summary>
		/// <returns>Instance of the provider</returns>
		public static IFieldInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}
	
	/// <summary>
	/// Actual implementation of the Field info provider. 
	/// </summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>
		/// ctor for FieldInfoProviderCore.
		/// </summary>
		internal FieldInfoProviderCore() : base()
		{
			Init();
		}
		
		/// <summary>
		/// Constructs all contained structures
		/// </summary>
		private void Init()
		{
			// The 4 matches the four entities registered below. Keep the count in step when an
			// entity is added or removed.
			InitClass(4);
			// init entity fields structure for entity: MetaDataEntity
			InitMetaDataEntityInfos();

			// init entity fields structure for entity: MetaDataInMetaDocumentEntity
			InitMetaDataInMetaDocumentEntityInfos();

			// init entity fields structure for entity: MetaDataItemEntity
			InitMetaDataItemEntityInfos();

			// init entity fields structure for entity: MetaDocumentEntity
			InitMetaDocumentEntityInfos();

			// Must come after every AddElementFieldInfo call, because it builds its structures
			// from the fields registered above. It also touches InheritanceInfoProviderSingleton
			// and so runs that class's static constructor.
			ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>
		/// Inits MetaDataEntity's FieldInfo objects
		/// </summary>
		private void InitMetaDataEntityInfos()
		{
			// Going by these rows, the flags after the type are: primary key, foreign key, a flag
			// set only on the ID keys, and nullable. Then come the field index, maximum length,
			// scale and precision. Int64 keys carry precision 19, the digit count of a bigint.
			AddElementFieldInfo("MetaDataEntity", "ID", typeof(System.Int64), true, false, true, false,  (int)MetaDataFieldIndex.ID, 0, 0, 19);
			// Name is the only non-nullable value field and is limited to 32 characters.
			AddElementFieldInfo("MetaDataEntity", "Name", typeof(System.String), false, false, false, false,  (int)MetaDataFieldIndex.Name, 32, 0, 0);
			// 2147483647 is int.MaxValue, so the length of Text is not capped here.
			AddElementFieldInfo("MetaDataEntity", "Text", typeof(System.String), false, false, false, true,  (int)MetaDataFieldIndex.Text, 2147483647, 0, 0);
			AddElementFieldInfo("MetaDataEntity", "Integer", typeof(System.Nullable<System.Int64>), false, false, false, true,  (int)MetaDataFieldIndex.Integer, 0, 0, 19);
			AddElementFieldInfo("MetaDataEntity", "Boolean", typeof(System.Nullable<System.Boolean>), false, false, false, true,  (int)MetaDataFieldIndex.Boolean, 0, 0, 0);
			AddElementFieldInfo("MetaDataEntity", "Date", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)MetaDataFieldIndex.Date, 0, 0, 0);
			// Image is limited to 8000 bytes.
			AddElementFieldInfo("MetaDataEntity", "Image", typeof(System.Byte[]), false, false, false, true,  (int)MetaDataFieldIndex.Image, 8000, 0, 0);
			// Scale 5 with precision 19 leaves 14 digits before the point. For example,
			// 12345678901234.12345 fits. Decimal uses the same layout.
			AddElementFieldInfo("MetaDataEntity", "Money", typeof(System.Nullable<System.Decimal>), false, false, false, true,  (int)MetaDataFieldIndex.Money, 0, 5, 19);
			AddElementFieldInfo("MetaDataEntity", "Decimal", typeof(System.Nullable<System.Decimal>), false, false, false, true,  (int)MetaDataFieldIndex.Decimal, 0, 5, 19);
			AddElementFieldInfo("MetaDataEntity", "GUID", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)MetaDataFieldIndex.GUID, 0, 0, 0);
		}

		/// <summary>
		/// Inits MetaDataInMetaDocumentEntity's FieldInfo objects
		/// </summary>
		private void InitMetaDataInMetaDocumentEntityInfos()
		{
			// Both columns are primary key and foreign key at once. The composite key allows a
			// given metadata/document pair to be linked only once.
			AddElementFieldInfo("MetaDataInMetaDocumentEntity", "MetadataID", typeof(System.Int64), true, true, false, false,  (int)MetaDataInMetaDocumentFieldIndex.MetadataID, 0, 0, 19);
			AddElementFieldInfo("MetaDataInMetaDocumentEntity", "DocumentID", typeof(System.Int64), true, true, false, false,  (int)MetaDataInMetaDocumentFieldIndex.DocumentID, 0, 0, 19);
		}

		/// <summary>
		/// Inits MetaDataItemEntity's FieldInfo objects
		/// </summary>
		private void InitMetaDataItemEntityInfos()
		{
			AddElementFieldInfo("MetaDataItemEntity", "ID", typeof(System.Int64), true, false, true, false,  (int)MetaDataItemFieldIndex.ID, 0, 0, 19);
			// MetadataID is a non-nullable foreign key, so every item must point at an existing
			// MetaData row.
			AddElementFieldInfo("MetaDataItemEntity", "MetadataID", typeof(System.Int64), false, true, false, false,  (int)MetaDataItemFieldIndex.MetadataID, 0, 0, 19);
			AddElementFieldInfo("MetaDataItemEntity", "Text", typeof(System.String), false, false, false, true,  (int)MetaDataItemFieldIndex.Text, 2147483647, 0, 0);
			AddElementFieldInfo("MetaDataItemEntity", "Integer", typeof(System.Nullable<System.Int64>), false, false, false, true,  (int)MetaDataItemFieldIndex.Integer, 0, 0, 19);
			AddElementFieldInfo("MetaDataItemEntity", "GUID", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)MetaDataItemFieldIndex.GUID, 0, 0, 0);
		}

		/// <summary>
		/// Inits MetaDocumentEntity's FieldInfo objects
		/// </summary>
		private void InitMetaDocumentEntityInfos()
		{
			AddElementFieldInfo("MetaDocumentEntity", "ID", typeof(System.Int64), true, false, true, false,  (int)MetaDocumentFieldIndex.ID, 0, 0, 19);
			// RootID is a nullable foreign key into the same table. Null means the document refers
			// to no other document.
			AddElementFieldInfo("MetaDocumentEntity", "RootID", typeof(System.Nullable<System.Int64>), false, true, false, true,  (int)MetaDocumentFieldIndex.RootID, 0, 0, 19);
			// Int32 uses precision 10, the digit count of int.MaxValue.
			AddElementFieldInfo("MetaDocumentEntity", "PrimaryType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)MetaDocumentFieldIndex.PrimaryType, 0, 0, 10);
			// SecondaryType is limited to 256 characters.
			AddElementFieldInfo("MetaDocumentEntity", "SecondaryType", typeof(System.String), false, false, false, true,  (int)MetaDocumentFieldIndex.SecondaryType, 256, 0, 0);
		}
	}
}
