using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>Class which represents a single database transaction.</summary>
	public class Transaction : TransactionBase
	{
		#region Class Constructors

		/// <summary>
		/// Both constructors pass everything to TransactionBase. The second one also hands over an
		/// explicit connection string instead of the configured one.
		/// </summary>
		public Transaction(System.Data.IsolationLevel transactionIsolationLevel, string name) : 
					base(transactionIsolationLevel, name)
		{
		}

		public Transaction(System.Data.IsolationLevel transactionIsolationLevel, string name, string connectionString) : 
			base(transactionIsolationLevel, name, connectionString)
		{
		}
		#endregion

		#region Protected Class Method Definitions

		/// <summary>
		/// Creates the connection to use for this transaction, using DbUtils.
		/// </summary>
		/// <returns>A SqlConnection object</returns>
		protected override System.Data.IDbConnection CreateConnection()
		{
			// Connections come from DbUtils, not DbUtilsComPlus. The COM+ variant overrides this
			// so that it uses its own helper.
			return DbUtils.CreateConnection();
		}

		protected override System.Data.IDbConnection CreateConnection(string connectionString)
		{
			return DbUtils.CreateConnection(connectionString);
		}

		/// <summary>Creates the physical transaction, by using the SqlConnection object initialized by this instance.</summary>
		/// <returns>IDbTransaction implementation.</returns>
		protected override System.Data.IDbTransaction CreatePhysicalTransaction()
		{
			// The transaction is begun on the connection held by the base class. It uses the
			// isolation level and name given to the constructor.
			return DbUtils.CreateTransaction(base.ConnectionToUse, base.TransactionIsolationLevel, base.Name);
		}
		#endregion
	}
}
