using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity MetaDataItemEntity
	/// </summary>
	public class MetaDataItemFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataItemEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// The index passed to the factory picks the column, not the property name; renaming
			// this property leaves the column unchanged.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataItemEntity.MetadataId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField MetadataId
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.MetadataId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataItemEntity.Text field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Text
		{
			// Each call builds a separate field object, so changes made to one returned field stay
			// on that object only.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Text);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataItemEntity.Integer field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Integer
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Integer);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataItemEntity.Guid field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Guid
		{
			// The property is named Guid, so inside this class the plain name Guid means this
			// member; code here needs System.Guid written out to reach the type.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataItemFieldIndex.Guid);}
		}


	}
}
