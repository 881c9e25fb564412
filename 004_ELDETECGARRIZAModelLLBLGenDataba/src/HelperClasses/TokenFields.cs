using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity TokenEntity
	/// </summary>
	public class TokenFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the TokenEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so an alias or other setting on one returned
			// field is not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TokenEntity.StartDate field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField StartDate
		{
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.StartDate);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TokenEntity.EndDate field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField EndDate
		{
			// StartDate and EndDate map through separate enum members, so swapping them reverses
			// the range in date filters.
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.EndDate);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TokenEntity.UserId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField UserId
		{
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.UserId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TokenEntity.ClientInstanceId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ClientInstanceId
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.ClientInstanceId);}
		}


	}
}
