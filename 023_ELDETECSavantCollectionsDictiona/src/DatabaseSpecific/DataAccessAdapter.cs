///////////////////////////////////////////////////////////////
// Generated-style data access adapter written for the build (the first commit lacks it).
///////////////////////////////////////////////////////////////
using System;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.DatabaseSpecific
{
	/// <summary>Data access adapter class, which controls the complete database interaction with the database for all objects.</summary>
	public class DataAccessAdapter : DataAccessAdapterBase
	{
		/// <summary>The name of the key in the *.config file of the executing application which contains the connection string.</summary>
		public static string ConnectionStringKeyName = "Main.ConnectionString";

		/// <summary>CTor. The connection string is read from the *.config file of the executing application.</summary>
		public DataAccessAdapter() : this(ConfigFileHelper.ReadConnectionStringFromConfig(ConnectionStringKeyName))
		{
		}

		/// <summary>CTor</summary>
		/// <param name="connectionString">The connection string to use when connecting to the database.</param>
		public DataAccessAdapter(string connectionString) : base(PersistenceInfoProviderSingleton.GetInstance())
		{
			this.ConnectionString = connectionString;
		}

		/// <summary>Creates a new physical connection object.</summary>
		/// <param name="connectionString">Connectionstring To use</param>
		/// <returns>DbConnection object</returns>
		protected override DbConnection CreateNewPhysicalConnection(string connectionString)
		{
			DbConnection toReturn = DynamicQueryEngine.FactoryToUse.CreateConnection();
			toReturn.ConnectionString = connectionString;
			return toReturn;
		}
	}
}
