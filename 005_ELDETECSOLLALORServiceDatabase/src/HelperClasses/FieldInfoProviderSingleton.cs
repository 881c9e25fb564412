using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the ElementFieldInfoProvider.
	/// </summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>
		/// Private CTor, singleton
		/// </summary>
		private FieldInfoProviderSingleton()
		{
		}
		
		/// <summary>
		/// Gets the IFieldInfoProvider instance to use.
		/// </summary>
		/// <returns>Initialized IFieldInfoProvider instance</returns>
		public static IFieldInfoProvider GetInstance()
		{
			return _providerInstance;
		}


		/// <summary>	
		/// CCtor
		/// </summary>
		static FieldInfoProviderSingleton()
		{
			// A static constructor runs once per AppDomain before first use, so every caller of
			// GetInstance shares this one fully built provider.
			_providerInstance = new FieldInfoProviderCore();
		}
		
		private static readonly IFieldInfoProvider _providerInstance;
	}
}
