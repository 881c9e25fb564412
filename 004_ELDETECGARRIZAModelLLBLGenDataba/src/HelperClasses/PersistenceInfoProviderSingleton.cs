using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Singleton implementation of the PersistenceInfoProvider. This class is not inheritable.</summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>Static CTor for setting up all static singleton members.</summary>
		static PersistenceInfoProviderSingleton()
		{
		}

		/// <summary>Private CTor, no instantiation possible outside this class</summary>
		private PersistenceInfoProviderSingleton()
		{
		}

		/// <summary>Will return the singleton instance of the PersistenceInfoProvider</summary>
		public static IPersistenceInfoProvider GetInstance()
		{
			// Every caller shares this one provider, so the table mapping data is built once and
			// reused.
			return _providerInstance;
		}
		
		/// <summary>
		/// The empty static constructor makes this field initialize on first use of the class
		/// rather than at an earlier point the runtime may choose.
		/// </summary>
		private static readonly IPersistenceInfoProvider _providerInstance = new PersistenceInfoProviderCore();
	}
}
