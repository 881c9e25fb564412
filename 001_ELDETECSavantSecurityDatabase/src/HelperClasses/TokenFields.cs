using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity TokenEntity</summary>
	public class TokenFields
	{
		/// <summary>Creates a new TokenEntity.ID field instance</summary>
		public static EntityField ID
		{
			// Every getter here builds a fresh field through EntityFieldFactory, so callers can
			// alter the returned field for one query without touching others.
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.ID); }
		}
		/// <summary>Creates a new TokenEntity.StartDate field instance</summary>
		public static EntityField StartDate
		{
			// StartDate and EndDate are separate fields, and a query on a token period has to name
			// both.
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.StartDate); }
		}
		/// <summary>Creates a new TokenEntity.EndDate field instance</summary>
		public static EntityField EndDate
		{
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.EndDate); }
		}
		/// <summary>Creates a new TokenEntity.UserID field instance</summary>
		public static EntityField UserID
		{
			get { return (EntityField)EntityFieldFactory.Create(TokenFieldIndex.UserID); }
		}
	}
}
