using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the inheritance info provider.  
	/// </summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>
		/// Created once by the static constructor. Every relation and field provider shares this
		/// one instance.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance;

		/// <summary>
		/// private ctor, no need to instantiate this class
		/// </summary>
		private InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>
		/// initializes the class members
		/// </summary>
		static InheritanceInfoProviderSingleton()
		{
			// Static construction runs once per AppDomain. FieldInfoProviderCore also reaches this
			// instance during its Init.
			_providerInstance = new InheritanceInfoProviderCore();
		}

		/// <summary>
		/// Gets the singleton instance of the InheritanceInfoProviderCore
		/// </summary>
		/// <returns>Instance of the provider</returns>
		public static IInheritanceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}


	/// <summary>
	/// Actual implementation of the inheritance info provider. Is able to produce entity fields lists per typed view/ entity name
	/// as well information of super-sub and sub-super type relationships. 
	/// </summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		/// <summary>
		/// ctor for InheritanceInfoProvider.
		/// </summary>
		internal InheritanceInfoProviderCore()
			: base()
		{
			Init();
		}

		/// <summary>
		/// Constructs all contained structures
		/// </summary>
		private void Init()
		{
			// The hierarchy data is built once here and then reused for every lookup.
			base.BuildHierarchyInfoStore();
		}

		/// <summary>
		/// Gets an array of EntityFieldCores which represent the fields of the Entity specified in entityname
		/// </summary>
		/// <param name="entityName">Name of the Entity to get the fields for</param>
		/// <returns>Array of EntityFieldCore objects</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// The entity name must match the names used at registration, such as "MetaDataEntity".
			// Field lists come from EntityFieldsFactory.
			return ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateFields(entityName);
		}
	}
}
