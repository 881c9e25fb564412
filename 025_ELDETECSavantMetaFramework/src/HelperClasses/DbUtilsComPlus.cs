using System.EnterpriseServices;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>ServicedComponent version of DBUtils, which is a utility class to support data access routines and constants with the included Dynamic Query Engine</summary>
	[Transaction(TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{
		#region Class Member Declarations		
		private const string connectionKeyString = "Main.ConnectionString";
		/// <summary>
		/// Empty until the first parameterless CreateConnection call reads the config value and
		/// keeps it here. A value assigned before that call is used instead of the config entry. It
		/// is static, so every instance shares it.
		/// </summary>
		public static string ActualConnectionString = string.Empty; 
		private static int _commandTimeOut = 60;
		#endregion

		#region Class Constructors
		/// <summary>Class constructor</summary>
		public DbUtilsComPlus()
		{
		}
		#endregion

		#region Class Property Definitions
		/// <summary>Gets or sets the CommandTimeOut</summary>
		public static int CommandTimeOut
		{
			get { return _commandTimeOut;}
			set 
			{
				_commandTimeOut = value;			
				// The value is forwarded to DynamicQueryEngineBase so that it applies to generated
				// commands. The initial 60 reaches the engine only once this setter has run.
				DynamicQueryEngineBase.CommandTimeOut = _commandTimeOut;
			}
		}
		#endregion
		
		#region Class Method Definitions
		/// <summary>Sets the Arithabort flag of the Dynamic Query Engine</summary>
		public static void SetArithAbortFlag(bool value)
		{
			// This is a static engine setting, so it affects every query in the AppDomain, not
			// just this component.
			DynamicQueryEngine.ArithAbortOn = value;
		}
		
	
		/// <summary>
		/// Utility method which will set the compatibility level of the dynamic query engine to the value specified.
		/// </summary>
		/// <param name="compatibilityLevel">The compatibility level.</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}
			
		/// <summary>Aux. method to create and return a new instance of a SqlConnection object.</summary>
		/// <returns>A new instance of a SqlConnection object</returns>
		public System.Data.SqlClient.SqlConnection CreateConnection(string connectionString)
		{
			return new System.Data.SqlClient.SqlConnection(connectionString);
		}

		public System.Data.SqlClient.SqlConnection CreateConnection()
		{
			// The config entry is read only while the cached string is still empty. After that,
			// every call reuses the cached value.
			if(ActualConnectionString == string.Empty)
			{
				ActualConnectionString = SD.LLBLGen.Pro.ORMSupportClasses.ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}

			return CreateConnection(ActualConnectionString);
		}
		#endregion		
	}
}
