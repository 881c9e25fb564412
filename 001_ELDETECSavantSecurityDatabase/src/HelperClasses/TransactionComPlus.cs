using System.Data;
using System.EnterpriseServices;

#pragma warning disable 1591
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace  ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// Transaction class for serviced/complus applications using LLBLGen Pro generated code.
	/// </summary>
	[MustRunInClientContext]
	public class TransactionComPlus : TransactionComPlusBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public TransactionComPlus() : base()
		{
		}
		
		/// <summary>
		/// Creates the connection to use in this transaction.
		/// </summary>
		/// <returns></returns>
		protected override IDbConnection CreateConnection()
		{
			// A new serviced component is created for each connection only to reach its
			// CreateConnection instance method.
			DbUtilsComPlus utils = new DbUtilsComPlus();
			return utils.CreateConnection();
		}

		
		/// <summary>
		/// Creates the connection to use in this transaction, using the connection string specified.
		/// </summary>
		/// <param name="connectionString">Connection string to use</param>
		/// <returns></returns>
		protected override IDbConnection CreateConnection(string connectionString)
		{
			DbUtilsComPlus utils = new DbUtilsComPlus();
			return utils.CreateConnection(connectionString);
		}

		
		/// <summary>
		/// Creates the physical transaction object, not used in complus.
		/// </summary>
		/// <returns></returns>
		protected override IDbTransaction CreatePhysicalTransaction()
		{
			// Returning null is deliberate. Commit and rollback are handled by the COM+ context
			// rather than an ADO.NET transaction, so nothing should rely on PhysicalTransaction
			// here.
			return null;
		}
	}
}
