/*
 * Exposes the columns of ItemEntity as static EntityField properties; each getter maps one
 * ItemFieldIndex member through EntityFieldFactory.Create on every read, with no caching in this
 * class.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity ItemEntity</summary>
	public class ItemFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public ItemFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// The cast to EntityField throws InvalidCastException if the factory ever returns
			// another field type.
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.Id);}
		}
		
		/// <summary>Returns field FatherId</summary>
		public static EntityField FatherId
		{
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.FatherId);}
		}
		
		/// <summary>Returns field DictionaryId</summary>
		public static EntityField DictionaryId
		{
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.DictionaryId);}
		}
		
		/// <summary>Returns field Key</summary>
		public static EntityField Key
		{
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.Key);}
		}
		
		/// <summary>Returns field Value</summary>
		public static EntityField Value
		{
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.Value);}
		}
		
		/// <summary>Returns field Flywight</summary>
		public static EntityField Flywight
		{
			// Flywight is used exactly as spelled in ItemFieldIndex, so renaming that enum member
			// breaks this getter.
			get { return (EntityField)EntityFieldFactory.Create(ItemFieldIndex.Flywight);}
		}
	}
}
