/*
 * Registers the field metadata for 29 entities and 4 typed views with the LLBLGen Pro
 * FieldInfoProviderBase, so the runtime can build field objects for them. The constructor calls
 * Init. Init sizes the store with InitClass, then calls one Init...Infos method per element, and
 * each of those calls AddElementFieldInfo once per column. Init ends with
 * ConstructElementFieldStructures, which turns the collected entries into the structures the base
 * class serves. This class holds no fields of its own; every entry goes into base-class state.
 * InitClass must run before any AddElementFieldInfo call, and ConstructElementFieldStructures
 * after the last one.
 */
using System;
using System.Reflection;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the FieldInfoProvider. This class should not be used, but rather the IFieldInfoProvider interface of this class using the
	/// FieldInfoProviderSingleton.Instance property to obtain the singleton instance of this provider.
	/// </summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>Initializes a new instance of the <see cref="FieldInfoProviderCore"/> class.</summary>
		internal FieldInfoProviderCore()
		{
			// Init is called from the constructor, so an instance is fully populated before its
			// constructor returns. The constructor is Init's only caller, which keeps the "call
			// once" rule in the summary below.
			Init();
		}
		
		/// <summary>Method which initializes all the elementFieldStructures, used for creation of field objects.</summary>
		/// <remarks>Should only be called once.</remarks>
		private void Init()
		{
			// The count passed here equals the number of elements registered below: 29 entity Init
			// calls plus 4 typed-view Init calls give 33. When an Init...Infos call is added or
			// removed, change this number to match.
			this.InitClass(33);
			// Each call registers one entity by adding only that entity's rows. Its element name
			// string ends in "Entity", which sets it apart from the typed views registered after
			// it.
			InitAssignedDefinedFieldPrototypeEntityInfos();
			InitDefinedFieldPrototypeEntityInfos();
			InitDictionaryEntityInfos();
			InitFileEntityInfos();
			InitFileRequestEntityInfos();
			InitItemEntityInfos();
			InitMetaDataEntityInfos();
			InitMetaDataInMetaDocumentEntityInfos();
			InitMetaDataItemEntityInfos();
			InitMetaDocumentEntityInfos();
			InitNotificationTemplatesEntityInfos();
			InitPublicationPlaceSequentialsEntityInfos();
			InitRelationEdgeEntityInfos();
			InitRelationEdgePrototypeEntityInfos();
			InitRelationPrototypeEntityInfos();
			InitResourceEntityInfos();
			InitResourcesInRolesEntityInfos();
			InitResourcesInTasksEntityInfos();
			InitRoleEntityInfos();
			InitSequentialEntityInfos();
			InitStrongPasswordsPolicyEntityInfos();
			InitTablesEntityInfos();
			InitTaskEntityInfos();
			InitTasksInRolesEntityInfos();
			InitTestTableEntityInfos();
			InitTokenEntityInfos();
			InitUserEntityInfos();
			InitUsersInRolesEntityInfos();
			InitVersionEntityInfos();
			// The four typed views use the same AddElementFieldInfo call as the entities. Every
			// view field passes false for primary key, false for foreign key, true for read-only
			// and false for nullable.
			InitGetdateTypedViewInfos();
			InitUserToResourceViaRoleAccessTypedViewInfos();
			InitUserToResourceViaTaskAccessTypedViewInfos();
			InitUserToTaskAccessTypedViewInfos();

			// This runs after all 33 elements have been added, so the structures it builds include
			// every registered field. It gets the inheritance provider singleton so the base class
			// has inheritance information while it builds them.
			this.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Inits AssignedDefinedFieldPrototypeEntity's FieldInfo objects</summary>
		private void InitAssignedDefinedFieldPrototypeEntityInfos()
		{
			// Arguments follow the LLBLGen AddElementFieldInfo order: element name, field name,
			// .NET type, isPrimaryKey, isForeignKey, isReadOnly, isNullable, field index, maximum
			// length, scale, precision. So Id here is a Guid primary key, and the next row,
			// DefinedFieldPrototypeId, is a non-nullable foreign key.
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)AssignedDefinedFieldPrototypeFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "DefinedFieldPrototypeId", typeof(System.Guid), false, true, false, false,  (int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId, 0, 0, 0);
			// IsObligatory is an Int32 with length 0, scale 0 and precision 10, where 10 is the
			// digit count of Int32.MaxValue (2147483647). Every Int32 field in this file uses
			// precision 10, and every Int64 field uses 19 for the same reason.
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "IsObligatory", typeof(System.Int32), false, false, false, false,  (int)AssignedDefinedFieldPrototypeFieldIndex.IsObligatory, 0, 0, 10);
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "Index", typeof(System.Int32), false, false, false, false,  (int)AssignedDefinedFieldPrototypeFieldIndex.Index, 0, 0, 10);
			// For strings the maximum length goes in the length slot (256 here), and scale and
			// precision stay 0. DefaultValue passes true for nullable, so it may hold no value.
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "DefaultValue", typeof(System.String), false, false, false, true,  (int)AssignedDefinedFieldPrototypeFieldIndex.DefaultValue, 256, 0, 0);
			this.AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "IsSystemAssigned", typeof(System.Int32), false, false, false, false,  (int)AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned, 0, 0, 10);
		}
		
		/// <summary>Inits DefinedFieldPrototypeEntity's FieldInfo objects</summary>
		private void InitDefinedFieldPrototypeEntityInfos()
		{
			// Only Id is a key in this element, and no field is a foreign key. Name, Type and
			// DefaultValue are all nullable 256-length strings.
			this.AddElementFieldInfo("DefinedFieldPrototypeEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)DefinedFieldPrototypeFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("DefinedFieldPrototypeEntity", "Name", typeof(System.String), false, false, false, true,  (int)DefinedFieldPrototypeFieldIndex.Name, 256, 0, 0);
			this.AddElementFieldInfo("DefinedFieldPrototypeEntity", "Type", typeof(System.String), false, false, false, true,  (int)DefinedFieldPrototypeFieldIndex.Type, 256, 0, 0);
			this.AddElementFieldInfo("DefinedFieldPrototypeEntity", "DefaultValue", typeof(System.String), false, false, false, true,  (int)DefinedFieldPrototypeFieldIndex.DefaultValue, 256, 0, 0);
			// IsSystemField is a non-nullable Int32, the same shape as the other flag-like Int32
			// columns such as IsReadOnly, IsActive and IsSystemEdge.
			this.AddElementFieldInfo("DefinedFieldPrototypeEntity", "IsSystemField", typeof(System.Int32), false, false, false, false,  (int)DefinedFieldPrototypeFieldIndex.IsSystemField, 0, 0, 10);
		}
		
		/// <summary>Inits DictionaryEntity's FieldInfo objects</summary>
		private void InitDictionaryEntityInfos()
		{
			// The Dictionary element has a Guid key, like most entities here. Only the Int64 and
			// Int32 keys further down also carry the read-only flag.
			this.AddElementFieldInfo("DictionaryEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)DictionaryFieldIndex.Id, 0, 0, 0);
			// Name is non-nullable with a 1024 length. Description's length of 2147483647 is
			// Int32.MaxValue, the largest value this int length parameter can hold.
			this.AddElementFieldInfo("DictionaryEntity", "Name", typeof(System.String), false, false, false, false,  (int)DictionaryFieldIndex.Name, 1024, 0, 0);
			this.AddElementFieldInfo("DictionaryEntity", "Description", typeof(System.String), false, false, false, true,  (int)DictionaryFieldIndex.Description, 2147483647, 0, 0);
			this.AddElementFieldInfo("DictionaryEntity", "IsReadOnly", typeof(System.Int32), false, false, false, false,  (int)DictionaryFieldIndex.IsReadOnly, 0, 0, 10);
		}
		
		/// <summary>Inits FileEntity's FieldInfo objects</summary>
		private void InitFileEntityInfos()
		{
			// File stores Name (1024) and Extension (128) as nullable strings.
			this.AddElementFieldInfo("FileEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)FileFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("FileEntity", "Name", typeof(System.String), false, false, false, true,  (int)FileFieldIndex.Name, 1024, 0, 0);
			this.AddElementFieldInfo("FileEntity", "Extension", typeof(System.String), false, false, false, true,  (int)FileFieldIndex.Extension, 128, 0, 0);
			// Data is a nullable byte array whose maximum length is Int32.MaxValue. Date,
			// registered after it, is a plain DateTime and not nullable.
			this.AddElementFieldInfo("FileEntity", "Data", typeof(System.Byte[]), false, false, false, true,  (int)FileFieldIndex.Data, 2147483647, 0, 0);
			this.AddElementFieldInfo("FileEntity", "Date", typeof(System.DateTime), false, false, false, false,  (int)FileFieldIndex.Date, 0, 0, 0);
		}
		
		/// <summary>Inits FileRequestEntity's FieldInfo objects</summary>
		private void InitFileRequestEntityInfos()
		{
			// FileRequest has three columns. FileId is flagged as a foreign key but is not part of
			// the primary key.
			this.AddElementFieldInfo("FileRequestEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)FileRequestFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("FileRequestEntity", "FileId", typeof(System.Guid), false, true, false, false,  (int)FileRequestFieldIndex.FileId, 0, 0, 0);
			this.AddElementFieldInfo("FileRequestEntity", "Date", typeof(System.DateTime), false, false, false, false,  (int)FileRequestFieldIndex.Date, 0, 0, 0);
		}
		
		/// <summary>Inits ItemEntity's FieldInfo objects</summary>
		private void InitItemEntityInfos()
		{
			// FatherId and DictionaryId are both foreign keys. FatherId is nullable and
			// DictionaryId is not, which the .NET types show as Nullable<Guid> versus Guid.
			this.AddElementFieldInfo("ItemEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)ItemFieldIndex.Id, 0, 0, 0);
			// In this file every field declared as Nullable<T> passes true for isNullable, and
			// every plain value type passes false. A changed nullable flag therefore needs the
			// matching .NET type change.
			this.AddElementFieldInfo("ItemEntity", "FatherId", typeof(System.Nullable<System.Guid>), false, true, false, true,  (int)ItemFieldIndex.FatherId, 0, 0, 0);
			this.AddElementFieldInfo("ItemEntity", "DictionaryId", typeof(System.Guid), false, true, false, false,  (int)ItemFieldIndex.DictionaryId, 0, 0, 0);
			// Key is a required 1024-length string. Value and Flywight after it are nullable with
			// the Int32.MaxValue length.
			this.AddElementFieldInfo("ItemEntity", "Key", typeof(System.String), false, false, false, false,  (int)ItemFieldIndex.Key, 1024, 0, 0);
			this.AddElementFieldInfo("ItemEntity", "Value", typeof(System.String), false, false, false, true,  (int)ItemFieldIndex.Value, 2147483647, 0, 0);
			this.AddElementFieldInfo("ItemEntity", "Flywight", typeof(System.String), false, false, false, true,  (int)ItemFieldIndex.Flywight, 2147483647, 0, 0);
		}
		
		/// <summary>Inits MetaDataEntity's FieldInfo objects</summary>
		private void InitMetaDataEntityInfos()
		{
			// This Int64 primary key is also flagged read-only, and its precision is 19. The same
			// key-plus-read-only pairing appears on the numeric keys of MetaDataItem,
			// MetaDocument, NotificationTemplates, StrongPasswordsPolicy and Version, and on no
			// Guid key.
			this.AddElementFieldInfo("MetaDataEntity", "Id", typeof(System.Int64), true, false, true, false,  (int)MetaDataFieldIndex.Id, 0, 0, 19);
			// Name is the only non-nullable data column of MetaData, with a 32-character limit.
			// The typed value columns after it are all nullable.
			this.AddElementFieldInfo("MetaDataEntity", "Name", typeof(System.String), false, false, false, false,  (int)MetaDataFieldIndex.Name, 32, 0, 0);
			this.AddElementFieldInfo("MetaDataEntity", "Text", typeof(System.String), false, false, false, true,  (int)MetaDataFieldIndex.Text, 2147483647, 0, 0);
			this.AddElementFieldInfo("MetaDataEntity", "Integer", typeof(System.Nullable<System.Int64>), false, false, false, true,  (int)MetaDataFieldIndex.Integer, 0, 0, 19);
			this.AddElementFieldInfo("MetaDataEntity", "Boolean", typeof(System.Nullable<System.Boolean>), false, false, false, true,  (int)MetaDataFieldIndex.Boolean, 0, 0, 0);
			this.AddElementFieldInfo("MetaDataEntity", "Date", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)MetaDataFieldIndex.Date, 0, 0, 0);
			// Image is a nullable byte array capped at 8000, while File.Data uses Int32.MaxValue.
			this.AddElementFieldInfo("MetaDataEntity", "Image", typeof(System.Byte[]), false, false, false, true,  (int)MetaDataFieldIndex.Image, 8000, 0, 0);
			// Money and Decimal both use scale 5 and precision 19. That allows 19 total digits, 5
			// of them after the point, so up to 14 before it: 12345678901234.56789 is the widest
			// value that fits.
			this.AddElementFieldInfo("MetaDataEntity", "Money", typeof(System.Nullable<System.Decimal>), false, false, false, true,  (int)MetaDataFieldIndex.Money, 0, 5, 19);
			this.AddElementFieldInfo("MetaDataEntity", "Decimal", typeof(System.Nullable<System.Decimal>), false, false, false, true,  (int)MetaDataFieldIndex.Decimal, 0, 5, 19);
			this.AddElementFieldInfo("MetaDataEntity", "Guid", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)MetaDataFieldIndex.Guid, 0, 0, 0);
		}
		
		/// <summary>Inits MetaDataInMetaDocumentEntity's FieldInfo objects</summary>
		private void InitMetaDataInMetaDocumentEntityInfos()
		{
			// Both columns are flagged as primary key and as foreign key, so the key is the pair
			// (MetadataId, DocumentId). Each half also points to another element.
			this.AddElementFieldInfo("MetaDataInMetaDocumentEntity", "MetadataId", typeof(System.Int64), true, true, false, false,  (int)MetaDataInMetaDocumentFieldIndex.MetadataId, 0, 0, 19);
			this.AddElementFieldInfo("MetaDataInMetaDocumentEntity", "DocumentId", typeof(System.Int64), true, true, false, false,  (int)MetaDataInMetaDocumentFieldIndex.DocumentId, 0, 0, 19);
		}
		
		/// <summary>Inits MetaDataItemEntity's FieldInfo objects</summary>
		private void InitMetaDataItemEntityInfos()
		{
			// MetaDataItem has a read-only Int64 key and a required Int64 foreign key, MetadataId.
			// Text, Integer and Guid are nullable value columns.
			this.AddElementFieldInfo("MetaDataItemEntity", "Id", typeof(System.Int64), true, false, true, false,  (int)MetaDataItemFieldIndex.Id, 0, 0, 19);
			this.AddElementFieldInfo("MetaDataItemEntity", "MetadataId", typeof(System.Int64), false, true, false, false,  (int)MetaDataItemFieldIndex.MetadataId, 0, 0, 19);
			this.AddElementFieldInfo("MetaDataItemEntity", "Text", typeof(System.String), false, false, false, true,  (int)MetaDataItemFieldIndex.Text, 2147483647, 0, 0);
			this.AddElementFieldInfo("MetaDataItemEntity", "Integer", typeof(System.Nullable<System.Int64>), false, false, false, true,  (int)MetaDataItemFieldIndex.Integer, 0, 0, 19);
			this.AddElementFieldInfo("MetaDataItemEntity", "Guid", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)MetaDataItemFieldIndex.Guid, 0, 0, 0);
		}
		
		/// <summary>Inits MetaDocumentEntity's FieldInfo objects</summary>
		private void InitMetaDocumentEntityInfos()
		{
			// RootId is a nullable Int64 foreign key, so a MetaDocument row may have no root
			// value.
			this.AddElementFieldInfo("MetaDocumentEntity", "Id", typeof(System.Int64), true, false, true, false,  (int)MetaDocumentFieldIndex.Id, 0, 0, 19);
			this.AddElementFieldInfo("MetaDocumentEntity", "RootId", typeof(System.Nullable<System.Int64>), false, true, false, true,  (int)MetaDocumentFieldIndex.RootId, 0, 0, 19);
			// PrimaryType is a nullable Int32, while Priority below is required. SecondaryType is
			// a nullable 256-length string.
			this.AddElementFieldInfo("MetaDocumentEntity", "PrimaryType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)MetaDocumentFieldIndex.PrimaryType, 0, 0, 10);
			this.AddElementFieldInfo("MetaDocumentEntity", "SecondaryType", typeof(System.String), false, false, false, true,  (int)MetaDocumentFieldIndex.SecondaryType, 256, 0, 0);
			this.AddElementFieldInfo("MetaDocumentEntity", "Priority", typeof(System.Int32), false, false, false, false,  (int)MetaDocumentFieldIndex.Priority, 0, 0, 10);
		}
		
		/// <summary>Inits NotificationTemplatesEntity's FieldInfo objects</summary>
		private void InitNotificationTemplatesEntityInfos()
		{
			// NotificationTemplates uses an Int32 primary key with the read-only flag and
			// precision 10, not a Guid.
			this.AddElementFieldInfo("NotificationTemplatesEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)NotificationTemplatesFieldIndex.Id, 0, 0, 10);
			// Title is limited to 50 characters. Both Title and ContentText (Int32.MaxValue
			// length) are non-nullable.
			this.AddElementFieldInfo("NotificationTemplatesEntity", "Title", typeof(System.String), false, false, false, false,  (int)NotificationTemplatesFieldIndex.Title, 50, 0, 0);
			this.AddElementFieldInfo("NotificationTemplatesEntity", "ContentText", typeof(System.String), false, false, false, false,  (int)NotificationTemplatesFieldIndex.ContentText, 2147483647, 0, 0);
			this.AddElementFieldInfo("NotificationTemplatesEntity", "Type", typeof(System.Int32), false, false, false, false,  (int)NotificationTemplatesFieldIndex.Type, 0, 0, 10);
			// IsUsed is a true System.Boolean, unlike the Int32 flag columns of most other
			// elements.
			this.AddElementFieldInfo("NotificationTemplatesEntity", "IsUsed", typeof(System.Boolean), false, false, false, false,  (int)NotificationTemplatesFieldIndex.IsUsed, 0, 0, 0);
		}
		
		/// <summary>Inits PublicationPlaceSequentialsEntity's FieldInfo objects</summary>
		private void InitPublicationPlaceSequentialsEntityInfos()
		{
			// PublicationPlaceSequentials has a Guid key and four non-nullable strings, each with
			// length Int32.MaxValue.
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "PublicationPlacePrototypeName", typeof(System.String), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeName, 2147483647, 0, 0);
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "PublicationPlacePrototypeShortcut", typeof(System.String), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeShortcut, 2147483647, 0, 0);
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "PublicationPlaceAutoincrementFieldName", typeof(System.String), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.PublicationPlaceAutoincrementFieldName, 2147483647, 0, 0);
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "IndexCondition", typeof(System.String), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.IndexCondition, 2147483647, 0, 0);
			// IndexValue is a required Int64 (precision 19), and IndexValueState a required string
			// of at most 50 characters.
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "IndexValue", typeof(System.Int64), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.IndexValue, 0, 0, 19);
			this.AddElementFieldInfo("PublicationPlaceSequentialsEntity", "IndexValueState", typeof(System.String), false, false, false, false,  (int)PublicationPlaceSequentialsFieldIndex.IndexValueState, 50, 0, 0);
		}
		
		/// <summary>Inits RelationEdgeEntity's FieldInfo objects</summary>
		private void InitRelationEdgeEntityInfos()
		{
			// RelationPrototypeId further down and RelationEdgePrototypeId here are the foreign
			// keys in this group of relation elements.
			this.AddElementFieldInfo("RelationEdgeEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)RelationEdgeFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("RelationEdgeEntity", "RelationEdgePrototypeId", typeof(System.Guid), false, true, false, false,  (int)RelationEdgeFieldIndex.RelationEdgePrototypeId, 0, 0, 0);
			// Active and Passive are required 128-length strings. Date is the one nullable field
			// in RelationEdge.
			this.AddElementFieldInfo("RelationEdgeEntity", "Active", typeof(System.String), false, false, false, false,  (int)RelationEdgeFieldIndex.Active, 128, 0, 0);
			this.AddElementFieldInfo("RelationEdgeEntity", "Passive", typeof(System.String), false, false, false, false,  (int)RelationEdgeFieldIndex.Passive, 128, 0, 0);
			this.AddElementFieldInfo("RelationEdgeEntity", "Date", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)RelationEdgeFieldIndex.Date, 0, 0, 0);
		}
		
		/// <summary>Inits RelationEdgePrototypeEntity's FieldInfo objects</summary>
		private void InitRelationEdgePrototypeEntityInfos()
		{
			// Besides its key and foreign key, RelationEdgePrototype has four required Int32
			// columns and no strings.
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)RelationEdgePrototypeFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "RelationPrototypeId", typeof(System.Guid), false, true, false, false,  (int)RelationEdgePrototypeFieldIndex.RelationPrototypeId, 0, 0, 0);
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "ActiveType", typeof(System.Int32), false, false, false, false,  (int)RelationEdgePrototypeFieldIndex.ActiveType, 0, 0, 10);
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "PassiveType", typeof(System.Int32), false, false, false, false,  (int)RelationEdgePrototypeFieldIndex.PassiveType, 0, 0, 10);
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "DateField", typeof(System.Int32), false, false, false, false,  (int)RelationEdgePrototypeFieldIndex.DateField, 0, 0, 10);
			this.AddElementFieldInfo("RelationEdgePrototypeEntity", "IsSystemEdge", typeof(System.Int32), false, false, false, false,  (int)RelationEdgePrototypeFieldIndex.IsSystemEdge, 0, 0, 10);
		}
		
		/// <summary>Inits RelationPrototypeEntity's FieldInfo objects</summary>
		private void InitRelationPrototypeEntityInfos()
		{
			// ActiveName and PassiveName are required 256-length strings, and IsSystemRelation a
			// required Int32.
			this.AddElementFieldInfo("RelationPrototypeEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)RelationPrototypeFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("RelationPrototypeEntity", "ActiveName", typeof(System.String), false, false, false, false,  (int)RelationPrototypeFieldIndex.ActiveName, 256, 0, 0);
			this.AddElementFieldInfo("RelationPrototypeEntity", "PassiveName", typeof(System.String), false, false, false, false,  (int)RelationPrototypeFieldIndex.PassiveName, 256, 0, 0);
			this.AddElementFieldInfo("RelationPrototypeEntity", "IsSystemRelation", typeof(System.Int32), false, false, false, false,  (int)RelationPrototypeFieldIndex.IsSystemRelation, 0, 0, 10);
		}
		
		/// <summary>Inits ResourceEntity's FieldInfo objects</summary>
		private void InitResourceEntityInfos()
		{
			// Every ResourceEntity column except Id is nullable. This covers the Guid PrimaryId,
			// the 1024-length string ids and descriptions, and the Int32 State.
			this.AddElementFieldInfo("ResourceEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)ResourceFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("ResourceEntity", "Type", typeof(System.String), false, false, false, true,  (int)ResourceFieldIndex.Type, 1024, 0, 0);
			this.AddElementFieldInfo("ResourceEntity", "PrimaryId", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)ResourceFieldIndex.PrimaryId, 0, 0, 0);
			this.AddElementFieldInfo("ResourceEntity", "SecondaryId", typeof(System.String), false, false, false, true,  (int)ResourceFieldIndex.SecondaryId, 1024, 0, 0);
			this.AddElementFieldInfo("ResourceEntity", "TertiaryId", typeof(System.String), false, false, false, true,  (int)ResourceFieldIndex.TertiaryId, 1024, 0, 0);
			this.AddElementFieldInfo("ResourceEntity", "State", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)ResourceFieldIndex.State, 0, 0, 10);
			this.AddElementFieldInfo("ResourceEntity", "Description", typeof(System.String), false, false, false, true,  (int)ResourceFieldIndex.Description, 1024, 0, 0);
		}
		
		/// <summary>Inits ResourcesInRolesEntity's FieldInfo objects</summary>
		private void InitResourcesInRolesEntityInfos()
		{
			// RoleId and ResourceId are each flagged as primary key and foreign key, so together
			// they form the composite key. AllowType and DenyType are optional Int32 values stored
			// per pair.
			this.AddElementFieldInfo("ResourcesInRolesEntity", "RoleId", typeof(System.Guid), true, true, false, false,  (int)ResourcesInRolesFieldIndex.RoleId, 0, 0, 0);
			this.AddElementFieldInfo("ResourcesInRolesEntity", "ResourceId", typeof(System.Guid), true, true, false, false,  (int)ResourcesInRolesFieldIndex.ResourceId, 0, 0, 0);
			this.AddElementFieldInfo("ResourcesInRolesEntity", "AllowType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)ResourcesInRolesFieldIndex.AllowType, 0, 0, 10);
			this.AddElementFieldInfo("ResourcesInRolesEntity", "DenyType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)ResourcesInRolesFieldIndex.DenyType, 0, 0, 10);
		}
		
		/// <summary>Inits ResourcesInTasksEntity's FieldInfo objects</summary>
		private void InitResourcesInTasksEntityInfos()
		{
			// ResourcesInTasks has only its two key columns, each both primary and foreign key,
			// and no other data.
			this.AddElementFieldInfo("ResourcesInTasksEntity", "TaskId", typeof(System.Guid), true, true, false, false,  (int)ResourcesInTasksFieldIndex.TaskId, 0, 0, 0);
			this.AddElementFieldInfo("ResourcesInTasksEntity", "ResourceId", typeof(System.Guid), true, true, false, false,  (int)ResourcesInTasksFieldIndex.ResourceId, 0, 0, 0);
		}
		
		/// <summary>Inits RoleEntity's FieldInfo objects</summary>
		private void InitRoleEntityInfos()
		{
			// Role has a Guid key, nullable Name (256) and Description (Int32.MaxValue), and a
			// required Int32 Type.
			this.AddElementFieldInfo("RoleEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)RoleFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("RoleEntity", "Name", typeof(System.String), false, false, false, true,  (int)RoleFieldIndex.Name, 256, 0, 0);
			this.AddElementFieldInfo("RoleEntity", "Description", typeof(System.String), false, false, false, true,  (int)RoleFieldIndex.Description, 2147483647, 0, 0);
			this.AddElementFieldInfo("RoleEntity", "Type", typeof(System.Int32), false, false, false, false,  (int)RoleFieldIndex.Type, 0, 0, 10);
		}
		
		/// <summary>Inits SequentialEntity's FieldInfo objects</summary>
		private void InitSequentialEntityInfos()
		{
			// Both Name (a 256-length string) and Value (an Int64) are flagged as primary key, so
			// the key is the pair of them. The element has no other column.
			this.AddElementFieldInfo("SequentialEntity", "Name", typeof(System.String), true, false, false, false,  (int)SequentialFieldIndex.Name, 256, 0, 0);
			this.AddElementFieldInfo("SequentialEntity", "Value", typeof(System.Int64), true, false, false, false,  (int)SequentialFieldIndex.Value, 0, 0, 19);
		}
		
		/// <summary>Inits StrongPasswordsPolicyEntity's FieldInfo objects</summary>
		private void InitStrongPasswordsPolicyEntityInfos()
		{
			// StrongPasswordsPolicy uses a read-only Int32 key with precision 10. Its two data
			// columns are both required.
			this.AddElementFieldInfo("StrongPasswordsPolicyEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)StrongPasswordsPolicyFieldIndex.Id, 0, 0, 10);
			this.AddElementFieldInfo("StrongPasswordsPolicyEntity", "PreviousForceStrongPasswordsValue", typeof(System.Int32), false, false, false, false,  (int)StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue, 0, 0, 10);
			this.AddElementFieldInfo("StrongPasswordsPolicyEntity", "ForceStrongPasswordsModificationDate", typeof(System.DateTime), false, false, false, false,  (int)StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate, 0, 0, 0);
		}
		
		/// <summary>Inits TablesEntity's FieldInfo objects</summary>
		private void InitTablesEntityInfos()
		{
			// Tables has a Guid key and two required 256-length strings.
			this.AddElementFieldInfo("TablesEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)TablesFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("TablesEntity", "Name", typeof(System.String), false, false, false, false,  (int)TablesFieldIndex.Name, 256, 0, 0);
			this.AddElementFieldInfo("TablesEntity", "Version", typeof(System.String), false, false, false, false,  (int)TablesFieldIndex.Version, 256, 0, 0);
		}
		
		/// <summary>Inits TaskEntity's FieldInfo objects</summary>
		private void InitTaskEntityInfos()
		{
			// Task has a Guid key with nullable Name (256) and Description (Int32.MaxValue).
			this.AddElementFieldInfo("TaskEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)TaskFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("TaskEntity", "Name", typeof(System.String), false, false, false, true,  (int)TaskFieldIndex.Name, 256, 0, 0);
			this.AddElementFieldInfo("TaskEntity", "Description", typeof(System.String), false, false, false, true,  (int)TaskFieldIndex.Description, 2147483647, 0, 0);
		}
		
		/// <summary>Inits TasksInRolesEntity's FieldInfo objects</summary>
		private void InitTasksInRolesEntityInfos()
		{
			// Like ResourcesInRoles, this pairs two keys that are also foreign keys with optional
			// AllowType and DenyType Int32 values.
			this.AddElementFieldInfo("TasksInRolesEntity", "RoleId", typeof(System.Guid), true, true, false, false,  (int)TasksInRolesFieldIndex.RoleId, 0, 0, 0);
			this.AddElementFieldInfo("TasksInRolesEntity", "TaskId", typeof(System.Guid), true, true, false, false,  (int)TasksInRolesFieldIndex.TaskId, 0, 0, 0);
			this.AddElementFieldInfo("TasksInRolesEntity", "AllowType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)TasksInRolesFieldIndex.AllowType, 0, 0, 10);
			this.AddElementFieldInfo("TasksInRolesEntity", "DenyType", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)TasksInRolesFieldIndex.DenyType, 0, 0, 10);
		}
		
		/// <summary>Inits TestTableEntity's FieldInfo objects</summary>
		private void InitTestTableEntityInfos()
		{
			// TestTable passes false for isPrimaryKey on all four fields. Id is a nullable Guid,
			// and each TestField is a nullable string of at most 10 characters.
			this.AddElementFieldInfo("TestTableEntity", "Id", typeof(System.Nullable<System.Guid>), false, false, false, true,  (int)TestTableFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("TestTableEntity", "TestField1", typeof(System.String), false, false, false, true,  (int)TestTableFieldIndex.TestField1, 10, 0, 0);
			this.AddElementFieldInfo("TestTableEntity", "TestField2", typeof(System.String), false, false, false, true,  (int)TestTableFieldIndex.TestField2, 10, 0, 0);
			this.AddElementFieldInfo("TestTableEntity", "TestField3", typeof(System.String), false, false, false, true,  (int)TestTableFieldIndex.TestField3, 10, 0, 0);
		}
		
		/// <summary>Inits TokenEntity's FieldInfo objects</summary>
		private void InitTokenEntityInfos()
		{
			// Token has a required StartDate and a nullable EndDate. UserId is a required foreign
			// key, and ClientInstanceId a required string of at most 100 characters.
			this.AddElementFieldInfo("TokenEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)TokenFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("TokenEntity", "StartDate", typeof(System.DateTime), false, false, false, false,  (int)TokenFieldIndex.StartDate, 0, 0, 0);
			this.AddElementFieldInfo("TokenEntity", "EndDate", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)TokenFieldIndex.EndDate, 0, 0, 0);
			this.AddElementFieldInfo("TokenEntity", "UserId", typeof(System.Guid), false, true, false, false,  (int)TokenFieldIndex.UserId, 0, 0, 0);
			this.AddElementFieldInfo("TokenEntity", "ClientInstanceId", typeof(System.String), false, false, false, false,  (int)TokenFieldIndex.ClientInstanceId, 100, 0, 0);
		}
		
		/// <summary>Inits UserEntity's FieldInfo objects</summary>
		private void InitUserEntityInfos()
		{
			// User has a Guid key and nullable 256-length strings for Login, names and Email. The
			// Int32 flags IsActive, IsAnonymous, ShouldChangePassword and ResetPassword are
			// required.
			this.AddElementFieldInfo("UserEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)UserFieldIndex.Id, 0, 0, 0);
			this.AddElementFieldInfo("UserEntity", "Login", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.Login, 256, 0, 0);
			this.AddElementFieldInfo("UserEntity", "FirstName", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.FirstName, 256, 0, 0);
			this.AddElementFieldInfo("UserEntity", "LastName", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.LastName, 256, 0, 0);
			this.AddElementFieldInfo("UserEntity", "Email", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.Email, 256, 0, 0);
			this.AddElementFieldInfo("UserEntity", "IsActive", typeof(System.Int32), false, false, false, false,  (int)UserFieldIndex.IsActive, 0, 0, 10);
			this.AddElementFieldInfo("UserEntity", "IsAnonymous", typeof(System.Int32), false, false, false, false,  (int)UserFieldIndex.IsAnonymous, 0, 0, 10);
			this.AddElementFieldInfo("UserEntity", "PasswordModificationDate", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)UserFieldIndex.PasswordModificationDate, 0, 0, 0);
			this.AddElementFieldInfo("UserEntity", "ShouldChangePassword", typeof(System.Int32), false, false, false, false,  (int)UserFieldIndex.ShouldChangePassword, 0, 0, 10);
			// Salt and HashedPassword are nullable byte arrays with maximum lengths of 4 and 64.
			this.AddElementFieldInfo("UserEntity", "Salt", typeof(System.Byte[]), false, false, false, true,  (int)UserFieldIndex.Salt, 4, 0, 0);
			this.AddElementFieldInfo("UserEntity", "HashedPassword", typeof(System.Byte[]), false, false, false, true,  (int)UserFieldIndex.HashedPassword, 64, 0, 0);
			this.AddElementFieldInfo("UserEntity", "ResetPassword", typeof(System.Int32), false, false, false, false,  (int)UserFieldIndex.ResetPassword, 0, 0, 10);
			this.AddElementFieldInfo("UserEntity", "Type", typeof(System.Int32), false, false, false, false,  (int)UserFieldIndex.Type, 0, 0, 10);
		}
		
		/// <summary>Inits UsersInRolesEntity's FieldInfo objects</summary>
		private void InitUsersInRolesEntityInfos()
		{
			// UsersInRoles pairs RoleId and UserId as a composite key where both are foreign keys.
			// It has a required AssignationDate and a nullable ExpirationDate.
			this.AddElementFieldInfo("UsersInRolesEntity", "RoleId", typeof(System.Guid), true, true, false, false,  (int)UsersInRolesFieldIndex.RoleId, 0, 0, 0);
			this.AddElementFieldInfo("UsersInRolesEntity", "UserId", typeof(System.Guid), true, true, false, false,  (int)UsersInRolesFieldIndex.UserId, 0, 0, 0);
			this.AddElementFieldInfo("UsersInRolesEntity", "AssignationDate", typeof(System.DateTime), false, false, false, false,  (int)UsersInRolesFieldIndex.AssignationDate, 0, 0, 0);
			this.AddElementFieldInfo("UsersInRolesEntity", "ExpirationDate", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)UsersInRolesFieldIndex.ExpirationDate, 0, 0, 0);
		}
		
		/// <summary>Inits VersionEntity's FieldInfo objects</summary>
		private void InitVersionEntityInfos()
		{
			// Version uses a read-only Int32 key. Major, Minor, Patch and Build are required Int32
			// columns, and InstallationDate a required DateTime.
			this.AddElementFieldInfo("VersionEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)VersionFieldIndex.Id, 0, 0, 10);
			this.AddElementFieldInfo("VersionEntity", "Major", typeof(System.Int32), false, false, false, false,  (int)VersionFieldIndex.Major, 0, 0, 10);
			this.AddElementFieldInfo("VersionEntity", "Minor", typeof(System.Int32), false, false, false, false,  (int)VersionFieldIndex.Minor, 0, 0, 10);
			this.AddElementFieldInfo("VersionEntity", "Patch", typeof(System.Int32), false, false, false, false,  (int)VersionFieldIndex.Patch, 0, 0, 10);
			this.AddElementFieldInfo("VersionEntity", "Build", typeof(System.Int32), false, false, false, false,  (int)VersionFieldIndex.Build, 0, 0, 10);
			this.AddElementFieldInfo("VersionEntity", "InstallationDate", typeof(System.DateTime), false, false, false, false,  (int)VersionFieldIndex.InstallationDate, 0, 0, 0);
		}
		
		/// <summary>Inits GetdateTypedView's FieldInfo objects</summary>
		private void InitGetdateTypedViewInfos()
		{
			// This typed view has a single DateTime field, Date, flagged read-only like every view
			// field.
			this.AddElementFieldInfo("GetdateTypedView", "Date", typeof(System.DateTime), false, false, true, false,  (int)GetdateFieldIndex.Date, 0, 0, 0);
		}
		
		/// <summary>Inits UserToResourceViaRoleAccessTypedView's FieldInfo objects</summary>
		private void InitUserToResourceViaRoleAccessTypedViewInfos()
		{
			// The view fields carry lengths and precisions like entity columns, 1024 for the
			// resource strings and 10 for the Int32 values. None of them is nullable or part of a
			// key.
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.UserToken, 0, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.AllowType, 0, 0, 10);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.DenyType, 0, 0, 10);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceType", typeof(System.String), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.ResourceType, 1024, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourcePrimaryId", typeof(System.Guid), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.ResourcePrimaryId, 0, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceSecondaryId", typeof(System.String), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.ResourceSecondaryId, 1024, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceTeritaryId", typeof(System.String), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.ResourceTeritaryId, 1024, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceState", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaRoleAccessFieldIndex.ResourceState, 0, 0, 10);
		}
		
		/// <summary>Inits UserToResourceViaTaskAccessTypedView's FieldInfo objects</summary>
		private void InitUserToResourceViaTaskAccessTypedViewInfos()
		{
			// The calls here register ResourceSecondaryId last. The field index passed for each
			// field is the value taken from UserToResourceViaTaskAccessFieldIndex, not the
			// position of the call.
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.UserToken, 0, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "TaskName", typeof(System.String), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.TaskName, 256, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.AllowType, 0, 0, 10);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.DenyType, 0, 0, 10);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceType", typeof(System.String), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.ResourceType, 1024, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourcePrimaryId", typeof(System.Guid), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.ResourcePrimaryId, 0, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceTeritaryId", typeof(System.String), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.ResourceTeritaryId, 1024, 0, 0);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceState", typeof(System.Int32), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.ResourceState, 0, 0, 10);
			this.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceSecondaryId", typeof(System.String), false, false, true, false,  (int)UserToResourceViaTaskAccessFieldIndex.ResourceSecondaryId, 1024, 0, 0);
		}
		
		/// <summary>Inits UserToTaskAccessTypedView's FieldInfo objects</summary>
		private void InitUserToTaskAccessTypedViewInfos()
		{
			// TaskName is registered before UserToken here. Each field's index again comes from
			// the UserToTaskAccessFieldIndex enum value that is passed in.
			this.AddElementFieldInfo("UserToTaskAccessTypedView", "TaskName", typeof(System.String), false, false, true, false,  (int)UserToTaskAccessFieldIndex.TaskName, 256, 0, 0);
			this.AddElementFieldInfo("UserToTaskAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  (int)UserToTaskAccessFieldIndex.UserToken, 0, 0, 0);
			this.AddElementFieldInfo("UserToTaskAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  (int)UserToTaskAccessFieldIndex.AllowType, 0, 0, 10);
			this.AddElementFieldInfo("UserToTaskAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  (int)UserToTaskAccessFieldIndex.DenyType, 0, 0, 10);
		}
	}
}
