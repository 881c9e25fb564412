using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity FileEntity</summary>
	public class FileFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public FileFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// Each read goes through the factory. The FileFieldIndex member chosen, not the
			// property name, decides which field is returned.
			get { return (EntityField)EntityFieldFactory.Create(FileFieldIndex.Id);}
		}
		
		/// <summary>Returns field Name</summary>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(FileFieldIndex.Name);}
		}
		
		/// <summary>Returns field Extension</summary>
		public static EntityField Extension
		{
			get { return (EntityField)EntityFieldFactory.Create(FileFieldIndex.Extension);}
		}
		
		/// <summary>Returns field Data</summary>
		public static EntityField Data
		{
			get { return (EntityField)EntityFieldFactory.Create(FileFieldIndex.Data);}
		}

		/// <summary>Returns field Date</summary>
		public static EntityField Date
		{
			get { return (EntityField)EntityFieldFactory.Create(FileFieldIndex.Date);}
		}
	}
}
