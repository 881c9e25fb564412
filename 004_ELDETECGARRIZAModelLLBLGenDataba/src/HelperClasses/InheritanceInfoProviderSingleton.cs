using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Singleton implementation of the InheritanceInfoProvider. This class is not inheritable.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>Static CTor for setting up all static singleton members.</summary>
		static InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>Private CTor, no instantiation possible outside this class</summary>
		private InheritanceInfoProviderSingleton()
		{
		}
		/// <summary>Will return the singleton instance of the InheritanceInfoProvider</summary>
		public static IInheritanceInfoProvider GetInstance()
		{
			// Every caller gets this same instance, so the hierarchy data is built once per
			// application domain and shared by all later lookups.
			return _providerInstance;
		}

		/// <summary>
		/// The empty static constructor stops the type being marked beforefieldinit, so this field
		/// is set on first use of the class rather than at an earlier point the runtime may choose.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance = new InheritanceInfoProviderCore();
	}
		
	
	/// <summary>Core implementation of the InheritanceInfoProvider.</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal InheritanceInfoProviderCore()
		{
			// The hierarchy store is filled here in the constructor, so the provider is complete
			// before GetInstance can return it.
			Init();
		}

		/// <summary>Method which initializes this provider</summary>
		private void Init()
		{
			BuildHierarchyInfoStore();
		}

		/// <summary>
		/// Returns the IEntityFields object for the entity with the name specified.
		/// </summary>
		/// <param name="entityName">Name of the entity to return the IEntityFields object for.</param>
		/// <returns>An implementation of the IEntityFields interface targeted at the entity with the name specified</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Each call asks the factory for a fresh field set, so callers receive no shared
			// array.
			return EntityFieldsFactory.CreateFields( entityName );
		}

	}
}
