using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.EnterpriseServices;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;





namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Class which offers transactional services for Queries and Action queries. Always route execution of Actions or queries via the Dynamic Query Engine
	/// through the static methods provided by this class to get transactional support. This class uses COM+ to achieve transactions. This class is
	/// meant for serviced components which should not take over an existing transaction but join them or abort if the caller doesn't have a transaction.
	/// For single actions (queries / actions to persist single entities) standalone access is not necessary as no transactional logic is requested.<br/><br/> 
	/// Make sure to mark your assemblies with the attribute [ApplicationName("YourApplicationName")]. 
	/// </summary>
	[Transaction(TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{ 
		#region Class Member Declarations
		/// <summary>
		/// This configuration key is read by CreateConnection() only while ActualConnectionString
		/// is still empty.
		/// </summary>
		private const string connectionKeyString = "Main.ConnectionString";
		/// <summary>
		/// It is static and public, so every instance in the process shares it. Assigning a
		/// non-empty value beforehand means the configuration is never read.
		/// </summary>
		public static string ActualConnectionString = string.Empty;
		/// <summary>
		/// Only the setter pushes this value to DynamicQueryEngineBase. The default of 90 is not
		/// applied to the engine until the property is assigned.
		/// </summary>
		private static int _commandTimeOut = 90;
		#endregion



		#region Class Property Definitions

		/// <summary>The Command time-out value to use. Defaults to 90. </summary>
		public static int CommandTimeOut
		{
			get
			{
				return _commandTimeOut;
			}
			set
			{
				_commandTimeOut = value;
				// This is an engine-wide static, so it changes the timeout for every query through
				// the engine, not just those from this class.
				DynamicQueryEngineBase.CommandTimeOut = _commandTimeOut;
			}
		}


		#endregion


		#region Class Member Methods
		
		/// <summary>
		/// CTor
		/// </summary>
		public DbUtilsComPlus()
		{

		}
		
		

		/// <summary>Sets the ARITH_ABORT flag for the SQL Server Dynamic Query Engine.</summary>
		/// <param name="value">if set to <see langword="true"/> [ARITH_ABORT flag set to on].</param>
		public static void SetArithAbortFlag(bool value)
		{
			// This is a static on the SQL Server engine and applies process-wide.
			DynamicQueryEngine.ArithAbortOn = value;
		}

		
		/// <summary>Set the compatibility level for the DQE</summary>
		/// <param name="compatibilityLevel">The compatibility level.</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			// Like ArithAbortOn, this is a process-wide static on the engine.
			DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}



		/// <summary>Creates a new SqlConnection to use for database communication. You should use this connection instance when calling a Query / DLEntity save or delete method. </summary>
		/// <returns>A SqlConnection instance to use for a query / entity save or delete method. </returns>
		public SqlConnection CreateConnection(string connectionString)
		{
			// The connection is returned unopened. The caller owns it and must open and dispose
			// it.
			return new SqlConnection(connectionString);
		}

		/// <summary>Creates a new SqlConnection to use for database communication. You should use this connection instance when calling a Query / DLEntity save or delete method. </summary>
		/// <returns>A SqlConnection instance to use for a query / entity save or delete method. </returns>
		public SqlConnection CreateConnection()
		{
			// The string is cached after the first read, so later calls reuse it without reading
			// configuration again.
			if(ActualConnectionString == string.Empty)
			{
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			return CreateConnection(ActualConnectionString);
		}
		#endregion
	}
}
