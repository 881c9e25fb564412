using System.Data.Common;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.StoredProcedureCallerClasses
{
	/// <summary>
	/// Useful for retrieving entitycollection-based datasets and projections to typed datatables based on stored procedure calls. 
	/// Also useful to execute stored procedures in the selected dataaccessstrategy object.
	/// </summary>
	public class RetrievalProcedures
	{
		/// <summary>
		/// Private so the class cannot be instantiated; it has no members to call.
		/// </summary>
		private RetrievalProcedures()
		{
		}
	}
}
