///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on:
// Code is generated using templates: SD.TemplateBindings
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>Field-collection-as-namespace class. Access its static members as a field of its type. Provides easy access to select expression generation
	/// when using field selection as the method to add fields to a query. </summary>
	public class MetaDataFields
	{
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.ID field</summary>
		public static EntityField ID { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.ID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Name field</summary>
		public static EntityField Name { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Name);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Text field</summary>
		public static EntityField Text { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Text);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Integer field</summary>
		public static EntityField Integer { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Integer);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Boolean field</summary>
		public static EntityField Boolean { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Boolean);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Date field</summary>
		public static EntityField Date { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Date);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Image field</summary>
		public static EntityField Image { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Image);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Money field</summary>
		public static EntityField Money { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Money);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.Decimal field</summary>
		public static EntityField Decimal { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Decimal);}}
        /// <summary>Retrieves an EntityField instance referencing the MetaDataEntity.GUID field</summary>
        public static EntityField GUID { get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.GUID); } }
	}

	/// <summary>Field-collection-as-namespace class. Access its static members as a field of its type. Provides easy access to select expression generation
	/// when using field selection as the method to add fields to a query. </summary>
	public class MetaDataInMetaDocumentFields
	{
		/// <summary>Retrieves an EntityField instance referencing the MetaDataInMetaDocumentEntity.MetadataID field</summary>
		public static EntityField MetadataID { get { return (EntityField)EntityFieldFactory.Create(MetaDataInMetaDocumentFieldIndex.MetadataID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataInMetaDocumentEntity.DocumentID field</summary>
		public static EntityField DocumentID { get { return (EntityField)EntityFieldFactory.Create(MetaDataInMetaDocumentFieldIndex.DocumentID);}}
	}

	/// <summary>Field-collection-as-namespace class. Access its static members as a field of its type. Provides easy access to select expression generation
	/// when using field selection as the method to add fields to a query. </summary>
	public class MetaDataItemFields
	{
		/// <summary>Retrieves an EntityField instance referencing the MetaDataItemEntity.ID field</summary>
		public static EntityField ID { get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.ID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataItemEntity.MetadataID field</summary>
		public static EntityField MetadataID { get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.MetadataID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataItemEntity.Text field</summary>
		public static EntityField Text { get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Text);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDataItemEntity.Integer field</summary>
		public static EntityField Integer { get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Integer);}}
        /// <summary>Retrieves an EntityField instance referencing the MetaDataItemEntity.GUID field</summary>
        public static EntityField GUID { get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.GUID); } }
	}

	/// <summary>Field-collection-as-namespace class. Access its static members as a field of its type. Provides easy access to select expression generation
	/// when using field selection as the method to add fields to a query. </summary>
	public class MetaDocumentFields
	{
		/// <summary>Retrieves an EntityField instance referencing the MetaDocumentEntity.ID field</summary>
		public static EntityField ID { get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.ID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDocumentEntity.RootID field</summary>
		public static EntityField RootID { get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.RootID);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDocumentEntity.PrimaryType field</summary>
		public static EntityField PrimaryType { get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.PrimaryType);}}
		/// <summary>Retrieves an EntityField instance referencing the MetaDocumentEntity.SecondaryType field</summary>
		public static EntityField SecondaryType { get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.SecondaryType);}}
	}

}
