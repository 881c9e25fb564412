using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity PublicationPlaceSequentialsEntity
	/// </summary>
	public class PublicationPlaceSequentialsFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so an alias or other setting on one returned
			// field is not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.PublicationPlacePrototypeName field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PublicationPlacePrototypeName
		{
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeName);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.PublicationPlacePrototypeShortcut field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PublicationPlacePrototypeShortcut
		{
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeShortcut);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.PublicationPlaceAutoincrementFieldName field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PublicationPlaceAutoincrementFieldName
		{
			// The column is chosen only by the enum member passed in; renaming this property or
			// the column alone breaks the pairing between them.
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.PublicationPlaceAutoincrementFieldName);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.IndexCondition field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IndexCondition
		{
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.IndexCondition);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.IndexValue field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IndexValue
		{
			// Reads of IndexValue and IndexValueState are separate factory calls and return
			// separate field objects.
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.IndexValue);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the PublicationPlaceSequentialsEntity.IndexValueState field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IndexValueState
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(PublicationPlaceSequentialsFieldIndex.IndexValueState);}
		}


	}
}
