using System.EnterpriseServices;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>
	/// Class which represents a single system level ComPlus database transaction.
	/// System level, meaning only 1 transaction can be active in the appdomain at a
	/// given time. This is imposed by ComPlus itself, which doesn't allow nested transactions.
	/// The CreatePhysicalTransaction() method isn't implemented.
	/// </summary>
	[MustRunInClientContext(true)]
	public class TransactionComPlus : TransactionComPlusBase
	{

		/// <summary>
		/// MustRunInClientContext keeps this object in its caller's context.
		/// </summary>
		public TransactionComPlus()
		{

		}

		#region Protected Class Method Definitions
		/// <summary>
		/// This is an override to the CreateConnection routine defined in the base class, as the serviced component
		/// has its own special version of DbUtils.
		/// </summary>
		/// <returns>A SqlConnection object</returns>
		protected override System.Data.IDbConnection CreateConnection()
		{
			// A new DbUtilsComPlus is created for each call. The connection string is cached
			// statically on that class, so only the first call reads the config.
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection();

		}

		protected override System.Data.IDbConnection CreateConnection(string connectionString)
		{
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection(connectionString);
		}

		/// <summary>
		/// We don't create a own transaction object as we're in a ComPlus context.
		/// ComPlus can have 1 active transaction per active thread.
		/// </summary>
		/// <returns>Always null</returns>
		protected override System.Data.IDbTransaction CreatePhysicalTransaction()
		{
			// No IDbTransaction exists in this mode. Code that uses the returned value must handle
			// null.
			return null;
		}
		#endregion
	}
}
