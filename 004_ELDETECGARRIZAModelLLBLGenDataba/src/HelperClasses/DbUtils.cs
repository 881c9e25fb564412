using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
#pragma warning disable 1591
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Utility class for all which is of a general nature and specific to the persistence engine.
	/// </summary>
	public class DbUtils
	{
		/// <summary>
		/// This config key is read only while ActualConnectionString is still empty. After that the
		/// cached value wins, even if the config changes.
		/// </summary>
		private const string connectionKeyString = "Main.ConnectionString";
		/// <summary>
		/// The value is in seconds and applies to the stored-procedure commands built here. The
		/// CommandTimeOut setter also pushes it to the query engine.
		/// </summary>
		private static int _commandTimeOut = 30;
		
		/// <summary> CTor </summary>
		private DbUtils()
		{
		}


		/// <summary>
		/// Sets the ARITHABORT flag for database connections.
		/// </summary>
		/// <param name="value">value to set.</param>
		public static void SetArithAbortFlag(bool value)
		{
			// This is a static setting on the query engine, so it affects every connection it
			// creates in the process, not only those from this class.
			DynamicQueryEngine.ArithAbortOn = value;
		}

		
		/// <summary>
		/// Sets the SqlServer compatibility level to use.
		/// </summary>
		/// <param name="compatibilityLevel">Level needed</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			// Like the ARITHABORT flag, this is process-wide. Set it before queries run so that
			// generated SQL matches the server.
			DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}


		/// <summary> Creates a connection using the connectionString specified </summary>
		/// <param name="connectionString">The connection string to use</param>
		/// <returns>a DbConnection object</returns>
		public static DbConnection CreateConnection(string connectionString)
		{
            // The provider factory creates the connection, so it has the same concrete type the
            // query engine and adapters expect. The connection is returned unopened.
            DbConnection connectionToReturn = DynamicQueryEngine.FactoryToUse.CreateConnection();
            connectionToReturn.ConnectionString = connectionString;

			return connectionToReturn;
		}
		
		
		/// <summary>Creates a DbConnection object using the connectionstring saved in the config file under "Main.ConnectionString".</summary>
		/// <returns>ready to use DbConnection object</returns>
		public static DbConnection CreateConnection()
		{
			// First determine the actual connectionstring
			if(ActualConnectionString==string.Empty)
			{		
				// The string is read lazily on first use and cached in a public static. Assigning
				// ActualConnectionString beforehand skips the config lookup entirely.
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			
			// Create a new connection object.
			return CreateConnection(ActualConnectionString);
		}


		/// <summary>
		/// Determines the connection to use. If called with a non-null transaction object, the connection of that transaction object is used. 
		/// If containingTransaction is null, a new connection will be created
		/// </summary>
		/// <param name="containingTransaction">The transaction which will contain the connection to use. If null, a new connection will be created</param>
		/// <returns>ready to use IDbConnection object.</returns>
		public static IDbConnection DetermineConnectionToUse(ITransaction containingTransaction)
		{
			// A transaction whose ConnectionToUse is still null is treated like no transaction,
			// and a new connection is returned.
			if(containingTransaction!=null && containingTransaction.ConnectionToUse!=null)
			{
				return containingTransaction.ConnectionToUse;
			}
			else
			{
				// The caller owns the new connection and must open, close and dispose it.
				return CreateConnection();
			}
		}


		/// <summary>
		/// Creates a data adapter.
		/// </summary>
		/// <returns></returns>
		public static DbDataAdapter CreateDataAdapter()
		{
		    return DynamicQueryEngine.FactoryToUse.CreateDataAdapter();
		}


		/// <summary>
		/// Creates a transaction using a connection object. Used to create a physical transaction in a Transaction object
		/// </summary>
		/// <param name="connectionToUse">Ready to use connection object</param>
		/// <param name="isolationLevelToUse">Isolation level to use</param>
		/// <param name="name">Name to use for the transaction</param>
		/// <returns></returns>
		public static IDbTransaction CreateTransaction(IDbConnection connectionToUse, IsolationLevel isolationLevelToUse, string name)
		{
			// The name parameter is not passed to BeginTransaction, so only the isolation level
			// takes effect.
			return connectionToUse.BeginTransaction(isolationLevelToUse);
		}


		/// <summary>
		/// Calls an action stored procedure with the parameters specified. Ensures 
		/// the state of the connection to be restored, open or closed, prior to the 
		/// call.
		/// </summary>
		/// <param name="storedProcedureToCall">The stored procedure to call.</param>
		/// <param name="parameters">The parameters, set up as needed for the stored procedure.</param>
		/// <param name="transactionToUse">Transaction to use. If null, a new connection is used</param>
		/// <returns>Whatever the stored procedure returns as a result.</returns>
		public static int CallActionStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters, ITransaction transactionToUse)
		{
			SqlCommand cmd = null;
			bool needToClose = false;

			// Determine the storedProcedure name to use. This depends on whether there is
			// already a storedprocedurename present in the parameter. For example, if there is no
			// prefix, force the current specific one to be used.
			string storedProcedureName = DynamicQueryEngine.GetNewStoredProcedureName(storedProcedureToCall);

			// With a transaction, the command must use that transaction's connection and physical
			// transaction. SqlClient rejects a command on a connection with a pending transaction
			// unless Transaction is set.
			if(transactionToUse != null)
			{
				cmd = new SqlCommand(storedProcedureName,(SqlConnection)transactionToUse.ConnectionToUse);

				//transaction
				cmd.Transaction = (SqlTransaction)transactionToUse.PhysicalTransaction;
			}
			else
			{
				// Without a transaction, the cast assumes the factory yields a SqlConnection.
				cmd = new SqlCommand(storedProcedureName,(SqlConnection)CreateConnection());
			}
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandTimeout = _commandTimeOut;
			
			int toReturn = -1;

			try
			{
				// A null parameters array throws here, so pass an empty array when there are no
				// parameters.
				for(int i=0;i<parameters.Length;i++)
				{
					cmd.Parameters.Add(parameters[i]);
				}

				// The connection is opened only if needed, and needToClose records that. A
				// transaction's already-open connection is therefore left open for the caller.
				if(cmd.Connection.State != System.Data.ConnectionState.Open)
				{
					cmd.Connection.Open();
					needToClose = true;
				}
				// The value returned is the affected-row count from ExecuteNonQuery, not the
				// procedure's RETURN value. It stays -1 if nothing reports rows.
				toReturn = cmd.ExecuteNonQuery();
			}
			finally
			{
				// Only a connection opened here is closed and disposed, and this also happens when
				// execution throws.
				if(needToClose)
				{
					// Always close the connection. Force to be open again later.
					cmd.Connection.Close();
					cmd.Connection.Dispose();
				}
				cmd.Dispose();
			}
			return toReturn;
		}


		/// <summary>
		/// Calls a retrieval stored procedure with the parameters specified. Ensures 
		/// the state of the connection to be restored, open or closed, prior to the 
		/// call.
		/// </summary>
		/// <param name="storedProcedureToCall">The stored procedure to call.</param>
		/// <param name="parameters">The parameters, set up as needed for the stored procedure.</param>
		/// <param name="tableToFill">The table which has to be filled by the stored procedure.</param>
		/// <param name="transactionToUse">Transaction to use. If null, a new connection is used</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public static bool CallRetrievalStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters, DataTable tableToFill, ITransaction transactionToUse)
		{
			SqlCommand cmd = null;

			// Determine the storedProcedure name to use. This depends on whether there is
			// already a storedprocedurename present in the parameter. For example, if there is no
			// prefix, force the current specific one to be used.
			string storedProcedureName = DynamicQueryEngine.GetNewStoredProcedureName(storedProcedureToCall);

			if(transactionToUse != null)
			{
				cmd = new SqlCommand(storedProcedureName, (SqlConnection)transactionToUse.ConnectionToUse);
				//transaction
				cmd.Transaction = (SqlTransaction)transactionToUse.PhysicalTransaction;
			}
			else
			{
				cmd = new SqlCommand(storedProcedureName, (SqlConnection)CreateConnection());
			}
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandTimeout = _commandTimeOut;
			
			// SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
			// For that reason there is no open/close bookkeeping here.
			System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
			// Parameters can be added after the adapter is built because the adapter holds the
			// same command object.
			for(int i=0;i<parameters.Length;i++)
			{
				cmd.Parameters.Add(parameters[i]);
			}
			try
			{
				adapter.Fill(tableToFill);
			}
			finally
			{
				cmd.Dispose();
				adapter.Dispose();
			}
			// This always returns true. A failure surfaces as an exception from Fill, not as
			// false.
			return true;
		}

	
		/// <summary>
		/// Calls a retrieval stored procedure with the parameters specified. Ensures 
		/// the state of the connection to be restored, open or closed, prior to the 
		/// call.
		/// </summary>
		/// <param name="storedProcedureToCall">The stored procedure to call.</param>
		/// <param name="parameters">The parameters, set up as needed for the stored procedure.</param>
		/// <param name="dataSetToFill">The dataset to fill for the stored procedure call.</param>
		/// <param name="transactionToUse">Transaction to use. If null, a new connection is used</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public static bool CallRetrievalStoredProcedure(string storedProcedureToCall, SqlParameter[] parameters, DataSet dataSetToFill, ITransaction transactionToUse)
		{
			SqlCommand cmd = null;

			// Determine the storedProcedure name to use. This depends on whether there is
			// already a storedprocedurename present in the parameter. For example, if there is no
			// prefix, force the current specific one to be used.
			string storedProcedureName = DynamicQueryEngine.GetNewStoredProcedureName(storedProcedureToCall);

			if(transactionToUse != null)
			{
				cmd = new SqlCommand(storedProcedureName, (SqlConnection)transactionToUse.ConnectionToUse);
				//transaction
				cmd.Transaction = (SqlTransaction)transactionToUse.PhysicalTransaction;
			}
			else
			{
				cmd = new SqlCommand(storedProcedureName, (SqlConnection)CreateConnection());
			}
			// Here the timeout is set before CommandType, the reverse of the DataTable overload.
			// Both are set before execution, so the order has no effect.
			cmd.CommandTimeout = _commandTimeOut;
			
			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
			for(int i=0;i<parameters.Length;i++)
			{
				cmd.Parameters.Add(parameters[i]);
			}
			try
			{
				// Filling a DataSet creates one table per result set the procedure returns.
				adapter.Fill(dataSetToFill);
			}
			finally
			{
				cmd.Dispose();
				adapter.Dispose();
			}
			return true;
		}
		
		#region Class Property Declarations
		/// <summary> The command timeout value to use for all queries </summary>
		public static int CommandTimeOut
		{
			get { return _commandTimeOut; } 
			set 
			{
				// A value of 0 means no timeout for SqlCommand, and a negative value makes
				// SqlCommand throw when it is applied.
				_commandTimeOut = value;
				// The setter keeps the local value and the query engine's static timeout in step.
				// Assigning the field directly would leave them different.
				DynamicQueryEngineBase.CommandTimeOut = _commandTimeOut;
			}
		}
		#endregion

		#region Class Member Declarations
		/// <summary>Public variable which is used to hold the actual connectionstring. This variable will be overridden with the connectionstring 
		/// in the config file of the project if Main.ConnectionString is present in that file.</summary>
		public static string ActualConnectionString = String.Empty;
        
		#endregion
	}
}
