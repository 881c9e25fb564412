using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity NotificationTemplatesEntity
	/// </summary>
	public class NotificationTemplatesFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the NotificationTemplatesEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again; keep the returned field in a local variable when
			// one configured instance must be used in several places of a query.
			get { return (EntityField)EntityFieldFactory.Create(NotificationTemplatesFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the NotificationTemplatesEntity.Title field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Title
		{
			get { return (EntityField)EntityFieldFactory.Create(NotificationTemplatesFieldIndex.Title);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the NotificationTemplatesEntity.ContentText field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ContentText
		{
			get { return (EntityField)EntityFieldFactory.Create(NotificationTemplatesFieldIndex.ContentText);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the NotificationTemplatesEntity.Type field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Type
		{
			// The property is named Type, so inside this class the plain name Type means this
			// member; code here needs System.Type written out to reach the type.
			get { return (EntityField)EntityFieldFactory.Create(NotificationTemplatesFieldIndex.Type);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the NotificationTemplatesEntity.IsUsed field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IsUsed
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(NotificationTemplatesFieldIndex.IsUsed);}
		}


	}
}
