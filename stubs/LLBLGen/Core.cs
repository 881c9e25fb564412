// Stand-in for the ORM runtime SD.LLBLGen.Pro.ORMSupportClasses (not served by any registry): the enums,
// interfaces and small helper types its callers name. Written only from what the callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public enum ComparisonOperator { Equal, NotEqual, LessThan, LessEqual, GreaterThan, GreaterEqual }
	public enum SortOperator { Ascending, Descending }
	public enum JoinHint { None, Inner, Left, Right, Cross }
	public enum RelationType { OneToOne, OneToMany, ManyToOne, ManyToMany }
	public enum EntityState { New, Fetched, OutOfSync, Deleted }
	public enum AggregateFunction { None, Count, CountRow, Max, Min, Sum, Avg }
	public enum InheritanceHierarchyType { None, TargetPerEntity, TargetPerEntityHierarchy }
	public enum SqlServerCompatibilityLevel { SqlServer7, SqlServer2000, SqlServer2005, SqlServer2008, SqlServer2012 }
	public enum SerializationOptimization { None, Fast }

	public interface IValidator { }
	public interface IExpression { }
	public interface IGroupByCollection { }
	public class GroupByCollection : List<IEntityFieldCore>, IGroupByCollection { }
	public interface ITypeDefaultValue { object DefaultValue(Type defaultValueType); }
	public interface ITypedView { }
	public interface IInheritanceInfo { }
	public interface IDynamicRelation { }
	public class DerivedTableDefinition { }
	public class Context
	{
		/// <summary>Entities are not uniqued: the one passed in is the one used.</summary>
		public IEntityCore Get(IEntityCore entity) { return entity; }
		/// <summary>
		/// Returns the entity it is given, as the overload above does. LLBLGen Pro's Context
		/// instead hands back the instance it already tracks for the same primary key, so that each
		/// row maps to one object.
		/// </summary>
		public EntityBase Get(EntityBase entity) { return entity; }
	}
	public class FunctionMappingStore { }
	public class UnitOfWork2 { }
	[AttributeUsage(AttributeTargets.Property)]
	public class TypeContainedAttribute : Attribute { public TypeContainedAttribute(Type containedType) { } }

	public static class SerializationHelper
	{
		public static SerializationOptimization Optimization = SerializationOptimization.None;
	}

	/// <summary>Raised when the database rejects a query.</summary>
	[Serializable]
	public class ORMQueryExecutionException : Exception
	{
		public ORMQueryExecutionException(string message, string queryExecuted, Exception innerException) : base(message, innerException)
		{
			QueryExecuted = queryExecuted;
		}
		public string QueryExecuted { get; private set; }
	}

	[Serializable]
	public class ORMException : Exception
	{
		public ORMException(string message) : base(message) { }
	}

	public static class ConfigFileHelper
	{
		/// <summary>Reads the connection string stored under the appSettings key, or under connectionStrings.</summary>
		public static string ReadConnectionStringFromConfig(string key)
		{
			string value = ConfigurationManager.AppSettings[key];
			if(value == null && ConfigurationManager.ConnectionStrings[key] != null)
			{
				value = ConfigurationManager.ConnectionStrings[key].ConnectionString;
			}
			return value ?? string.Empty;
		}
	}

	// ---------------------------------------------------------------- metadata
	public interface IFieldInfo
	{
		string Name { get; }
		string ContainingObjectName { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int FieldIndex { get; }
		int MaxLength { get; }
		byte Scale { get; }
		byte Precision { get; }
	}

	public interface IFieldPersistenceInfo
	{
		string SourceCatalogName { get; }
		string SourceSchemaName { get; }
		string SourceObjectName { get; }
		string SourceColumnName { get; }
		bool SourceColumnIsNullable { get; }
		int SourceColumnDbType { get; }
		bool IsIdentity { get; }
		string IdentityValueSequenceName { get; }
	}

	public interface IFieldInfoProvider
	{
		IFieldInfo GetFieldInfo(string elementName, int fieldIndex);
		IFieldInfo GetFieldInfo(string elementName, string fieldName);
		Dictionary<string, int> GetFieldIndexes(string elementName);
		IEntityFields GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, IPersistenceInfoProvider persistenceInfoProvider, string elementName);
		IEntityFields2 GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, string elementName);
		IEntityFieldCore[] GetEntityFieldsArray(string elementName, IPersistenceInfoProvider persistenceInfoProvider);
		IEntityFieldCore[] GetEntityFieldsArray(string elementName);
	}

	public interface IPersistenceInfoProvider
	{
		IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName);
		IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(string elementName);
	}

	public interface IInheritanceInfoProvider
	{
		IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide);
		IRelationCollection GetHierarchyRelations(string entityName, string objectAlias);
		IEntityFactoryCore GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate);
	}

	// ---------------------------------------------------------------- fields
	public interface IEntityFieldCore
	{
		string Name { get; }
		string ContainingObjectName { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int FieldIndex { get; }
		int MaxLength { get; }
		IFieldInfo FieldInfo { get; }
		object CurrentValue { get; set; }
		object DbValue { get; set; }
		bool IsChanged { get; set; }
		bool IsNull { get; set; }
		string ObjectAlias { get; set; }
		AggregateFunction AggregateFunctionToApply { get; set; }
		IExpression ExpressionToApply { get; set; }
		void ForcedCurrentValueWrite(object value);
		void ForcedCurrentValueWrite(object value, object dbValue);
		void AcceptChange();
		void RejectChange();
	}

	public interface IEntityField : IEntityFieldCore
	{
		IFieldPersistenceInfo PersistenceInfo { get; }
		IEntityField Clone();
	}

	public interface IEntityField2 : IEntityFieldCore
	{
		IEntityField2 Clone();
	}

	public interface IEntityFieldsCore : IEnumerable
	{
		int Count { get; }
		EntityState State { get; set; }
		bool IsDirty { get; set; }
		IEntityFieldCore GetFieldCore(int index);
		void SetFieldCore(int index, IEntityFieldCore field);
		List<IEntityFieldCore> PrimaryKeyFieldsCore { get; }
	}

	public interface IEntityFields : IEntityFieldsCore
	{
		IEntityField this[int index] { get; set; }
		IEntityField this[string name] { get; }
		List<IEntityField> PrimaryKeyFields { get; }
		IEntityFields Clone();
	}

	public interface IEntityFields2 : IEntityFieldsCore
	{
		IEntityField2 this[int index] { get; set; }
		IEntityField2 this[string name] { get; }
		List<IEntityField2> PrimaryKeyFields { get; }
		IEntityFields2 Clone();
	}

	// ---------------------------------------------------------------- entities and collections
	public interface IEntityCore : INotifyPropertyChanged
	{
		IEntityFieldsCore FieldsCore { get; }
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
		bool MarkedForDeletion { get; set; }
		Guid ObjectID { get; }
		string LLBLGenProEntityName { get; }
		int LLBLGenProEntityTypeValue { get; }
		Dictionary<string, object> GetRelatedData();
		event EventHandler AfterSave;
	}

	public interface IEntity : IEntityCore
	{
		IEntityFields Fields { get; set; }
		ITransaction Transaction { get; set; }
		bool ParticipatesInTransaction { get; }
		bool Save();
		bool Save(bool recurse);
		bool Delete();
		bool Refetch();
		IEntityFactory GetEntityFactory();
		void SetRelatedEntity(IEntity relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
		void SetRelatedEntityProperty(string propertyName, IEntity entity);
		List<IEntity> GetDependentRelatedEntities();
		List<IEntity> GetDependingRelatedEntities();
		List<IEntityCollection> GetMemberEntityCollections();
	}

	public interface IEntity2 : IEntityCore
	{
		IEntityFields2 Fields { get; set; }
		IEntityFactory2 GetEntityFactory();
		void SetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
		void SetRelatedEntityProperty(string propertyName, IEntity2 entity);
		List<IEntity2> GetDependentRelatedEntities();
		List<IEntity2> GetDependingRelatedEntities();
		List<IEntityCollection2> GetMemberEntityCollections();
	}

	public interface IEntityCollectionCore : IEnumerable
	{
		int Count { get; }
		void Clear();
		IEntityCore GetCore(int index);
		void AddCore(IEntityCore entity);
		void RemoveCore(IEntityCore entity);
		void SetContainingEntityInfo(IEntityCore containingEntity, string fieldName);
	}

	public interface IEntityCollection : IEntityCollectionCore
	{
		IEntityFactory EntityFactoryToUse { get; set; }
		ITransaction Transaction { get; set; }
		bool ParticipatesInTransaction { get; }
		bool GetMulti(IPredicate selectFilter);
		int SaveMulti();
		int SaveMulti(bool recurse);
	}

	public interface IEntityCollection2 : IEntityCollectionCore
	{
		IEntityFactory2 EntityFactoryToUse { get; set; }
	}

	public interface IEntityFactoryCore
	{
		string ForEntityName { get; }
		IRelationCollection CreateHierarchyRelations(string objectAlias);
	}

	public interface IEntityFactory : IEntityFactoryCore
	{
		IEntity Create();
		IEntity Create(IEntityFields fields);
		IEntityFields CreateFields();
		IEntityCollection CreateEntityCollection();
	}

	public interface IEntityFactory2 : IEntityFactoryCore
	{
		IEntity2 Create();
		IEntity2 Create(IEntityFields2 fields);
		IEntityFields2 CreateFields();
		IEntityCollection2 CreateEntityCollection();
	}

	[Serializable]
	public abstract class EntityFactoryCore : IEntityFactory
	{
		public virtual IEntity Create() { return null; }
		public virtual IEntity Create(IEntityFields fields) { return null; }
		public abstract IEntity CreateEntityFromEntityTypeValue(int entityTypeValue);
		public virtual IEntityCollection CreateEntityCollection() { return null; }
		public abstract IEntityFields CreateFields();
		public abstract IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		public abstract IRelationCollection CreateHierarchyRelations(string objectAlias);
		public abstract string ForEntityName { get; }
	}

	[Serializable]
	public abstract class EntityFactoryCore2 : IEntityFactory2
	{
		public virtual IEntity2 Create() { return null; }
		public virtual IEntity2 Create(IEntityFields2 fields) { return null; }
		public abstract IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue);
		public virtual IEntityCollection2 CreateEntityCollection() { return null; }
		public abstract IEntityFields2 CreateFields();
		public abstract IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		public abstract IRelationCollection CreateHierarchyRelations(string objectAlias);
		public abstract IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias);
		public abstract string ForEntityName { get; }
	}

	/// <summary>One factory instance per factory type.</summary>
	public static class EntityFactoryCache2
	{
		private static readonly Dictionary<Type, IEntityFactory2> _cache = new Dictionary<Type, IEntityFactory2>();
		public static IEntityFactory2 GetEntityFactory(Type factoryType)
		{
			lock(_cache)
			{
				IEntityFactory2 toReturn;
				if(!_cache.TryGetValue(factoryType, out toReturn))
				{
					toReturn = (IEntityFactory2)Activator.CreateInstance(factoryType);
					_cache.Add(factoryType, toReturn);
				}
				return toReturn;
			}
		}
	}

	// ---------------------------------------------------------------- element creators
	public interface IElementCreatorCore { }
	public interface IElementCreator : IElementCreatorCore
	{
		IEntityFactory GetFactory(int entityTypeValue);
		IEntityFactory GetFactory(Type typeOfEntity);
		IEntityFields CreateResultsetFields(int numberOfFields);
		IDao GetTypedListDao();
	}
	public interface IElementCreator2 : IElementCreatorCore
	{
		IEntityFactory2 GetFactory(int entityTypeValue);
		IEntityFactory2 GetFactory(Type typeOfEntity);
		IEntityFields2 CreateResultsetFields(int numberOfFields);
	}

	public abstract class ElementCreatorBase
	{
		protected abstract IEntityFactoryCore GetFactoryImpl(int entityTypeValue);
		protected abstract IEntityFactoryCore GetFactoryImpl(Type typeOfEntity);
		public abstract IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance();
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause);

		/// <summary>The factory for the entity type, used by the LINQ data sources.</summary>
		internal IEntityFactoryCore FactoryFor(Type typeOfEntity) { return GetFactoryImpl(typeOfEntity); }
	}

	/// <summary>No entity of the callers takes part in an inheritance hierarchy, so there is nothing to resolve.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		protected void BuildHierarchyInfoStore() { }
		public abstract IEntityFieldCore[] GetEntityFields(string entityName);
		public IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide) { return null; }
		public IRelationCollection GetHierarchyRelations(string entityName, string objectAlias) { return new RelationCollection(); }
		public IEntityFactoryCore GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity) { return null; }
		public IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate) { return null; }
	}

	[Serializable]
	public abstract class DynamicRelationBase : IDynamicRelation
	{
		protected void InitClass(JoinHint joinType, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause, object leftOperand, object rightOperand) { }
		protected abstract IInheritanceInfoProvider GetInheritanceProvider();
	}

	public interface IDao
	{
		IEntity FetchExisting(IEntity entityToFetch, ITransaction containingTransaction, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields);
	}
}

namespace SD.LLBLGen.Pro.ORMSupportClasses.INTERNAL
{
	/// <summary>Callers only import this namespace; nothing in it is used.</summary>
	internal static class NamespaceMarker { }
}
namespace SD.LLBLGen.Pro.LinqSupportClasses.Expressions
{
	/// <summary>Callers only import this namespace; nothing in it is used.</summary>
	internal static class NamespaceMarker { }
}
