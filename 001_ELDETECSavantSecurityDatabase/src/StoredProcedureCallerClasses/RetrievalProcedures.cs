using System.Data.SqlClient;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.TypedViewClasses;

namespace ELDETEC.Savant.Security.Database.StoredProcedureCallerClasses
{
	/// <summary>
	/// Class for calling retrieval based stored procedures. These procedures are often catalog procedures like sp_who etc. and return one or more
	/// resultsets.<br/><br/>
	/// Generated code, do not modify.<br/>
	/// Created by: LLBLGen Pro v2.6.
	/// </summary>
	public class RetrievalProcedures
	{
		#region Class Member Declarations
		#endregion

		/// <summary>private CTor so no instance can be created.</summary>
		private RetrievalProcedures()
		{
		}
	}
}
