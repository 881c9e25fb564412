using System.Data;
using System.Data.Common;

#pragma warning disable 1591
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace  ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// Transaction class for transactional .NET CLR managed applications using LLBLGen Pro generated code.
	/// </summary>
	public class Transaction : TransactionBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="transactionIsolationLevel">The transaction isolation level to use for this transaction</param>
		/// <param name="name">The name to use for this transaction</param>
		public Transaction(IsolationLevel transactionIsolationLevel, string name) : base(transactionIsolationLevel, name)
		{
		}
		
		/// <summary>
		/// CTor accepting an alternative connection string. The alternative connection string is used to create the connection
		/// inside this transaction. 
		/// </summary>
		/// <param name="transactionIsolationLevel">The transaction isolation level to use for this transaction</param>
		/// <param name="name">The name to use for this transaction</param>
		/// <param name="connectionString">The connection string to use in this transaction</param>
		public Transaction(IsolationLevel transactionIsolationLevel, string name, string connectionString) : base(transactionIsolationLevel, name, connectionString)
		{
		}


		/// <summary>
		/// Creates the connection to use in this transaction.
		/// </summary>
		/// <returns></returns>
		protected override IDbConnection CreateConnection()
		{
			// Connections come from DbUtils, so this transaction uses the same cached connection
			// string as non-transactional DAO calls.
			return DbUtils.CreateConnection();
		}

		
		/// <summary>
		/// Creates the connection to use in this transaction, using the connection string specified.
		/// </summary>
		/// <param name="connectionString">Connection string to use</param>
		/// <returns></returns>
		protected override IDbConnection CreateConnection(string connectionString)
		{
			// This is used by the constructor that takes an alternative connection string and
			// bypasses the cached config value.
			return DbUtils.CreateConnection(connectionString);
		}

		
		/// <summary>
		/// Creates the physical transaction object. Call this method only after calling CreateTransactionConnection()
		/// </summary>
		/// <returns></returns>
		protected override IDbTransaction CreatePhysicalTransaction()
		{
			// The base class must have created and opened ConnectionToUse before this is called,
			// because BeginTransaction needs an open connection.
			return DbUtils.CreateTransaction(ConnectionToUse, TransactionIsolationLevel, Name);
		}
	}
}
