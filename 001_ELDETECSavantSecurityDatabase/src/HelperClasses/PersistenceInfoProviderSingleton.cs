using SD.LLBLGen.Pro.ORMSupportClasses;
#if(!CF)
using System.EnterpriseServices;
#endif
using ELDETEC.Savant.Security.Database;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the PersistenceInfoProviderCore object. This class cannot be inherited.
	/// </summary>
	/// <remarks>
	/// <br/><br/><i>Creation date: 9/4/2009 10:51:11 PM</i>
	/// <br/><i>Created by: LLBLGen Pro v2.5 Final Build.</i>
	/// </remarks>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>
		/// Static singleton provider instance
		/// </summary>
		private static readonly IPersistenceInfoProvider _providerInstance = new PersistenceInfoProviderCore();

		/// <summary>
		/// Static CTor.
		/// </summary>
		static PersistenceInfoProviderSingleton()
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		private PersistenceInfoProviderSingleton()
		{
		}

		/// <summary>
		/// Gets the singleton instance of the PersistenceInfoProviderCore
		/// </summary>
		/// <returns>Instance of the PersistenceInfoProvider.</returns>
		public static IPersistenceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}
}
