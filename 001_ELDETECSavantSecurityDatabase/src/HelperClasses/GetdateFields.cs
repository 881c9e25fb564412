using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity GetdateEntity</summary>
	public class GetdateFields
	{
		/// <summary>Creates a new GetdateEntity.Date field instance</summary>
		public static EntityField Date
		{
			// This getter makes a new field object on each call, so changes to one returned field
			// stay local to that query.
			get { return (EntityField)EntityFieldFactory.Create(GetdateFieldIndex.Date); }
		}
	}
}
