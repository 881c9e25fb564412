using System;
using System.Data.SqlClient;
using System.EnterpriseServices;
#pragma warning disable 1591
using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// Utility class which offers a number of often needed routines for ComPlus version.
	/// </summary>
	[TransactionAttribute(TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{
		/// <summary>
		/// This class keeps its own cache and its own timeout, separate from DbUtils. Setting one
		/// class does not change the other's connection string.
		/// </summary>
		private const string connectionKeyString = "Main.ConnectionString";
		private static int _commandTimeOut = 30;
		
		/// <summary> CTor </summary>
		public DbUtilsComPlus(): base()
		{
		}


		/// <summary>
		/// Sets the ARITHABORT flag for database connections.
		/// </summary>
		/// <param name="value">value to set.</param>
		public static void SetArithAbortFlag(bool value)
		{
			// This writes the same static engine flag as DbUtils.SetArithAbortFlag, so the two
			// classes share this setting.
			DynamicQueryEngine.ArithAbortOn = value;
		}

		
		/// <summary>
		/// Sets the SqlServer compatibility level to use.
		/// </summary>
		/// <param name="compatibilityLevel">Level needed</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}


		/// <summary>Creates a connection to the database using a connection string and returns it as a SqlConnection</summary>
		/// <param name="connectionString">The connection string to use.</param>
		/// <returns>Ready to use SqlConnection object</returns>
		public SqlConnection CreateConnection(string connectionString)
		{
			// A SqlConnection is built directly rather than through the provider factory, so this
			// path is tied to SQL Server.
			return new SqlConnection(connectionString);
		}
		

		/// <summary>Creates a SqlConnection object using the connectionstring saved in the config file under "Main.ConnectionString".</summary>
		/// <returns>ready to use SqlConnection object</returns>
		public SqlConnection CreateConnection()
		{
			// First determine the actual connectionstring
			if(ActualConnectionString==string.Empty)
			{		
				// The cache is static while the method is on an instance. All serviced-component
				// instances share the first string that was read.
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			
			// Create a new connection object.
			return CreateConnection(ActualConnectionString);
		}


		#region Class Property Declarations
		/// <summary> The command timeout value to use for all queries </summary>
		public static int CommandTimeOut
		{
			get { return _commandTimeOut; } 
			set 
			{
				_commandTimeOut = value;
				// This shares the engine-wide timeout with DbUtils, so the last setter called
				// through either class wins for the engine.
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
