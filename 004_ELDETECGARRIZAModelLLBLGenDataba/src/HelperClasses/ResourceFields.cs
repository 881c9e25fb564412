using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity ResourceEntity
	/// </summary>
	public class ResourceFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so an alias or other setting on one returned
			// field is not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.Type field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Type
		{
			// The property is named Type, so inside this class the plain name Type means this
			// member; code here needs System.Type written out to reach the type.
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.Type);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.PrimaryId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PrimaryId
		{
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.PrimaryId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.SecondaryId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField SecondaryId
		{
			// PrimaryId, SecondaryId and TertiaryId each map through their own enum member, so
			// swapping any two members makes queries read the wrong column.
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.SecondaryId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.TertiaryId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TertiaryId
		{
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.TertiaryId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.State field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField State
		{
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.State);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourceEntity.Description field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Description
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.Description);}
		}


	}
}
