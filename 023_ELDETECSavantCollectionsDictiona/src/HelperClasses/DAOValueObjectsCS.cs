using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	#region Class InheritanceInfoProviderSingleton
	/// <summary>Singleton implementation of the InheritanceInfoProviderCore.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>static CTor</summary>
		static InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>private CTor</summary>
		private InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>Gets the singleton instance of the InheritanceInfoProviderCore</summary>
		public static IInheritanceInfoProvider GetInstance()
		{
			// The instance is built once by the static readonly initializer, so every caller gets
			// the same provider.
			return _providerInstance;
		}

		/// <summary>providerInstance</summary>
		private static readonly IInheritanceInfoProvider _providerInstance = new InheritanceInfoProviderCore();
	}
	#endregion

	#region Class InheritanceInfoProviderCore
	/// <summary>InheritanceInfoProvider singleton implementation returning inheritance Info for hierarchies in this project.</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal InheritanceInfoProviderCore()
		{
			Init();
		}
		
		/// <summary>Method which initializes the elements in this provider with their  info, if any.</summary>
		private void Init()
		{
			// The hierarchy store is built once in the constructor, before any lookup through the
			// singleton.
			this.BuildHierarchyInfoStore();
		}

		/// <summary>Retrieves the fields of the entity specified by entityName.</summary>
		/// <param name="entityName">Name of the entity to retrieve the fields for.</param>
		/// <returns>An array of IEntityFieldCore objects, containing the fields of the entity specified.</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Fields come from the factory on each call, so the returned array is not shared with
			// other callers.
			return ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses.EntityFieldsFactory.CreateFields(entityName);
		}
	}
	#endregion
}
