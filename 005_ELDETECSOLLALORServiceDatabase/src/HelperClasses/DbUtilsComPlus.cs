using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>
	/// Helper class for enterprise services (COM+ Transactions) related calls. 
	/// </summary>
	[Transaction(TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{
		/// <summary>
		/// Key used by CreateConnection() to read the connection string from the config file while
		/// ActualConnectionString is still empty.
		/// </summary>
		private const string connectionKeyString = "Main.ConnectionString";
		/// <summary>
		/// ActualConnectionString is the connectionstring which can be altered by the developer if he
		/// doens't want to use the one in the config file. 
		/// </summary>
		public static string ActualConnectionString = string.Empty;
		/// <summary>
		/// Returned by the getter. It reaches DynamicQueryEngineBase only when the CommandTimeOut
		/// setter runs.
		/// </summary>
		private static int _commandTimeOut = 30;

		/// <summary>
		/// CTor
		/// </summary>
		public DbUtilsComPlus()
		{
		}

		/// <summary>
		/// Turns on or off the SQL Server specific DQE propeerty. See the DQE help manual for details.
		/// </summary>
		/// <param name="value">Value.</param>
		public static void SetArithAbortFlag(bool value)
		{
			// This is a static engine setting, so it applies to every query built afterwards in
			// the process, not only to this component.
			DynamicQueryEngine.ArithAbortOn = value;
		}

		/// <summary>
		/// Sets the SQL Server compatibility level, which is used by the DQE. See the DQE help manual for details.
		/// </summary>
		/// <param name="compatibilityLevel">The compatibility level.</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}

		/// <summary>
		/// Creates a connection object given the connectionstring
		/// </summary>
		public SqlConnection CreateConnection(string connectionString)
		{
			return new SqlConnection(connectionString);
		}
		
		/// <summary>
		/// Creates a connection object given the current (default) connectionstring. The default connectionstring
		/// is read from the config file, with the key 'Main.ConnectionString'. If an empty string is returned
		/// from this call, no config setting was found.
		/// </summary>
		/// <returns>a connection object</returns>
		public SqlConnection CreateConnection()
		{
			// The config value is read once and cached in the static field, and later calls reuse
			// it. If the config has no such key the field stays empty, so the lookup runs again on
			// every call.
			if(ActualConnectionString == String.Empty)
			{
				// Use the default config setting.
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			// The connection is only constructed here, not opened.
			return CreateConnection(ActualConnectionString);
		}
		
		/// <summary>
		/// Property to set/get the commandtimeout of the commands used by the DQE. Default is 30 seconds.
		/// </summary>
		public static int CommandTimeOut
		{
			get {return _commandTimeOut; }
			set
			{
				_commandTimeOut = value;
				// Writes both the local field and the engine-wide static so the getter and the
				// engine report the same value.
				DynamicQueryEngineBase.CommandTimeOut = _commandTimeOut;
			}
		}
	}

	/// <summary>
	/// COM+ transaction class which uses DbUtilsComPlus to create its connections.
	/// </summary>
	[MustRunInClientContext(true)]
	public class TransactionComPlus : TransactionComPlusBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public TransactionComPlus()
		{
		}

		/// <summary>
		/// Creates a new IDbConnection object using the default connectionstring.
		/// </summary>
		/// <returns>a connection object</returns>
		protected override IDbConnection CreateConnection()
		{
			// A new serviced component is created per call, and it builds the connection from the
			// default connection string.
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection();
		}

		/// <summary>
		/// Creates a new IDbConnection object with a specific connectionstring.
		/// </summary>
		/// <param name="connectionString">Connectionstring to use</param>
		/// <returns>a connection object</returns>
		protected override IDbConnection CreateConnection(string connectionString)
		{
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection(connectionString);
		}

		/// <summary>
		/// No physical transaction is created; COM+ handles the transaction.
		/// </summary>
		/// <returns>null</returns>
		protected override IDbTransaction CreatePhysicalTransaction()
		{
			// With no IDbTransaction, commands carry no ADO.NET transaction. Commit or rollback is
			// left to the COM+ context, which MustRunInClientContext ties to the caller's.
			return null;
		}
	}
}
