using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the InheritanceInfoProviderCore class. Used for runtime inheritance hierarchy information
	/// </summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>
		/// Private CTor, singleton
		/// </summary>
		private InheritanceInfoProviderSingleton() { }

		/// <summary>
		/// Gets the IInheritanceInfoProvider instance to use.
		/// </summary>
		/// <returns>Initialized IInheritanceInfoProvider instance</returns>
		public static IInheritanceInfoProvider GetInstance()
		{
			return _providerInstance;
		}

		/// <summary>
		/// static cctor
		/// </summary>
		static InheritanceInfoProviderSingleton()
		{
			// Built once in the static constructor. FieldInfoProviderCore.Init asks for this
			// instance, so it is created no later than the first field-info request.
			_providerInstance = new InheritanceInfoProviderCore();
		}

		// static members
		private readonly static IInheritanceInfoProvider _providerInstance;
	}

	/// <summary>
	/// Provides runtime inheritance hierarchy information. 
	/// </summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InheritanceInfoProviderCore"/> class.
		/// </summary>
		internal InheritanceInfoProviderCore()
		{
			Init();
		}

		/// <summary>
		/// Initializes the this instance.
		/// </summary>
		private void Init()
		{
			// The hierarchy store is built in the constructor, so it is complete before
			// GetInstance hands the provider out.
			BuildHierarchyInfoStore();
		}

		/// <summary>
		/// Retrieves all entityfield objects for the entity with the PredicateName passed in
		/// </summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <returns>array with IEntityFieldCore objects, 1 for every field in the entity with name entityName</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Field sets come from EntityFieldsFactory, which is keyed by entity name.
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}
}
