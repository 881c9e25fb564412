using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity RoleEntity
	/// </summary>
	public class RoleFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the RoleEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RoleEntity.Name field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Name);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RoleEntity.Description field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Description
		{
			get { return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Description);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RoleEntity.Type field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Type
		{
			// The property is named Type, so inside this class the plain name Type means this
			// member; code here needs System.Type written out to reach the type.
			get { return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Type);}
		}


	}
}
