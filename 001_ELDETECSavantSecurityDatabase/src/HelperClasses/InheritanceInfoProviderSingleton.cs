using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Singleton impl. of the InheritanceInfoProvider class.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		#region Class Member Definitions
		/// <summary>
		/// The instance is created once per AppDomain by the static initializer.
		/// FieldInfoProviderCore also depends on it when it builds field structures.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance = new InheritanceInfoProviderCore();
		#endregion

		/// <summary>CTor</summary>
		private InheritanceInfoProviderSingleton()
		{
		}
		
		/// <summary>Gets a singleton instance of InheritanceInfoProviderCore</summary>
		/// <returns>Instance of InheritanceInfoProviderCore</returns>
		public static IInheritanceInfoProvider GetInstance()
		{
			// since this is a read-only instance, we don't have to use double checked
			// locking, as there are no write events possible to this static member.
			return _providerInstance;
		}
	}
}
