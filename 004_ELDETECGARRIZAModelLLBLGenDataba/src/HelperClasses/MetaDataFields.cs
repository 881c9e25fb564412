/*
 * Publishes the ten columns of MetaDataEntity as static EntityField properties. Each getter passes
 * one MetaDataFieldIndex member to EntityFieldFactory.Create on every read and casts the result to
 * EntityField, so no field objects are stored in this class.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity MetaDataEntity</summary>
	public class MetaDataFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public MetaDataFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// Each read calls the factory again; the explicit cast throws InvalidCastException if
			// Create returns something other than an EntityField.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Id);}
		}
		
		/// <summary>Returns field Name</summary>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Name);}
		}
		
		/// <summary>Returns field Text</summary>
		public static EntityField Text
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Text);}
		}
		
		/// <summary>Returns field Integer</summary>
		public static EntityField Integer
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Integer);}
		}

		/// <summary>Returns field Boolean</summary>
		public static EntityField Boolean
		{
			// Boolean is a property here, so within this class the simple names Boolean, Decimal
			// and Guid resolve to these properties rather than to the System types; qualify them
			// with System. when the types are meant.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Boolean);}
		}

		/// <summary>Returns field Date</summary>
		public static EntityField Date
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Date);}
		}

		/// <summary>Returns field Image</summary>
		public static EntityField Image
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Image);}
		}

		/// <summary>Returns field Money</summary>
		public static EntityField Money
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Money);}
		}
		
		/// <summary>Returns field Decimal</summary>
		public static EntityField Decimal
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Decimal);}
		}
		
		/// <summary>Returns field Guid</summary>
		public static EntityField Guid
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDataFieldIndex.Guid);}
		}
	}
}
