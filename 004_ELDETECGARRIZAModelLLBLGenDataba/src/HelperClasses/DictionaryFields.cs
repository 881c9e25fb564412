/*
 * Publishes the columns of DictionaryEntity as static EntityField properties; each getter passes
 * one DictionaryFieldIndex member to EntityFieldFactory.Create on every read and casts the result
 * to EntityField.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity DictionaryEntity</summary>
	public class DictionaryFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public DictionaryFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// Computed on each access with no backing field, so repeated reads call the factory
			// again.
			get { return (EntityField)EntityFieldFactory.Create(DictionaryFieldIndex.Id);}
		}
		
		/// <summary>Returns field Name</summary>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(DictionaryFieldIndex.Name);}
		}
		
		/// <summary>Returns field Description</summary>
		public static EntityField Description
		{
			get { return (EntityField)EntityFieldFactory.Create(DictionaryFieldIndex.Description);}
		}
		
		/// <summary>Returns field IsReadOnly</summary>
		public static EntityField IsReadOnly
		{
			get { return (EntityField)EntityFieldFactory.Create(DictionaryFieldIndex.IsReadOnly);}
		}
	}
}
