using System.Data.Common;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.StoredProcedureCallerClasses
{
	/// <summary>
	/// Useful the manage database data based on (nested) DataRelations or single stored procedure calls.
	/// Also useful to execute stored procedure calls in the selected dataaccessstrategy.
	/// </summary>
	public class ActionProcedures
	{
		/// <summary>
		/// Private so the class cannot be instantiated; it has no members to call.
		/// </summary>
		private ActionProcedures()
		{
		}
	}
}
