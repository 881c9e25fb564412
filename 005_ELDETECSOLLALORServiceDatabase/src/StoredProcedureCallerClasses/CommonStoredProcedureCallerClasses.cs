using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using System.Data.SqlClient;


namespace ELDETEC.SOLLALOR.Service.Database.StoredProcedureCallerClasses 
{
	/// <summary>
	/// Class which will create DbCommand objects for every stored procedure / function which is not in a specific category.
	/// </summary>
	public class ActionProcedures
	{
		#region Class Member Declarations
		#endregion

		/// <summary>CTor</summary>
		private ActionProcedures()
		{
		}
	}

	/// <summary>
	/// Class which will create DbCommand objects for every stored procedure / function which returns a result set or a return value
	/// </summary>
	public class RetrievalProcedures
	{
		#region Class Member Declarations
		#endregion

		/// <summary>CTor</summary>
		private RetrievalProcedures()
		{
		}
	}
}
