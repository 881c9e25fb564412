using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity TablesEntity
	/// </summary>
	public class TablesFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the TablesEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so an alias or other setting on one returned
			// field is not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(TablesFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TablesEntity.Name field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(TablesFieldIndex.Name);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TablesEntity.Version field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Version
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(TablesFieldIndex.Version);}
		}


	}
}
