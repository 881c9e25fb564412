/*
 * Publishes the three columns of FileRequestEntity as static EntityField properties. Each is
 * created on every read by passing a FileRequestFieldIndex member to EntityFieldFactory.Create and
 * casting the result to EntityField.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity FileRequestEntity</summary>
	public class FileRequestFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public FileRequestFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			get { return (EntityField)EntityFieldFactory.Create(FileRequestFieldIndex.Id);}
		}
		
		/// <summary>Returns field FileId</summary>
		public static EntityField FileId
		{
			// Maps FileRequestFieldIndex.FileId only; nothing in this class links it to
			// FileEntity.
			get { return (EntityField)EntityFieldFactory.Create(FileRequestFieldIndex.FileId);}
		}
		
		/// <summary>Returns field Date</summary>
		public static EntityField Date
		{
			get { return (EntityField)EntityFieldFactory.Create(FileRequestFieldIndex.Date);}
		}
	}
}
