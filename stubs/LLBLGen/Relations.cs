// Stand-in for the relation, prefetch path and predicate bucket types of SD.LLBLGen.Pro.ORMSupportClasses:
// a relation is the PK/FK field pairs of two entities, joined with aliases as INNER JOINs; a prefetch path
// names the related members to fill by follow-up IN queries. Written only from what the callers use.
using System;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IEntityRelation
	{
		RelationType TypeOfRelation { get; }
		string MappedFieldName { get; }
		bool StartEntityIsPkSide { get; }
		string AliasStartEntity { get; set; }
		string AliasEndEntity { get; set; }
		JoinHint HintForJoins { get; set; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField);
		void AddEntityFieldPair<TField>(TField primaryKeyField, TField foreignKeyField) where TField : IEntityFieldCore;
		List<IEntityFieldCore> GetAllPKEntityFieldCoreObjects();
		List<IEntityFieldCore> GetAllFKEntityFieldCoreObjects();
		void SetAliases(string aliasStartEntity, string aliasEndEntity);
	}

	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityFieldCore> _pkFields = new List<IEntityFieldCore>();
		private readonly List<IEntityFieldCore> _fkFields = new List<IEntityFieldCore>();

		public EntityRelation(RelationType typeOfRelation, string mappedFieldName, bool startEntityIsPkSide)
		{
			TypeOfRelation = typeOfRelation;
			MappedFieldName = mappedFieldName;
			StartEntityIsPkSide = startEntityIsPkSide;
			AliasStartEntity = string.Empty;
			AliasEndEntity = string.Empty;
		}

		public RelationType TypeOfRelation { get; private set; }
		public string MappedFieldName { get; private set; }
		public bool StartEntityIsPkSide { get; private set; }
		public string AliasStartEntity { get; set; }
		public string AliasEndEntity { get; set; }
		public JoinHint HintForJoins { get; set; }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }

		public void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField)
		{
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}

		public void AddEntityFieldPair<TField>(TField primaryKeyField, TField foreignKeyField) where TField : IEntityFieldCore
		{
			AddEntityFieldPair((IEntityFieldCore)primaryKeyField, (IEntityFieldCore)foreignKeyField);
		}

		public List<IEntityFieldCore> GetAllPKEntityFieldCoreObjects() { return new List<IEntityFieldCore>(_pkFields); }
		public List<IEntityFieldCore> GetAllFKEntityFieldCoreObjects() { return new List<IEntityFieldCore>(_fkFields); }

		public void SetAliases(string aliasStartEntity, string aliasEndEntity)
		{
			AliasStartEntity = aliasStartEntity ?? string.Empty;
			AliasEndEntity = aliasEndEntity ?? string.Empty;
		}

		internal string PkAlias { get { return StartEntityIsPkSide ? AliasStartEntity : AliasEndEntity; } }
		internal string FkAlias { get { return StartEntityIsPkSide ? AliasEndEntity : AliasStartEntity; } }
	}

	public interface IRelationCollection : IList<IEntityRelation> { }

	[Serializable]
	public class RelationCollection : List<IEntityRelation>, IRelationCollection
	{
		public RelationCollection() { }

		public new IEntityRelation Add(IEntityRelation relation) { base.Add(relation); return relation; }
		public IEntityRelation Add(IEntityRelation relation, JoinHint hint) { relation.HintForJoins = hint; return Add(relation); }
		public IEntityRelation Add(IEntityRelation relation, string aliasEndEntity) { relation.AliasEndEntity = aliasEndEntity ?? string.Empty; return Add(relation); }
		public IEntityRelation Add(IEntityRelation relation, string aliasEndEntity, JoinHint hint) { relation.HintForJoins = hint; return Add(relation, aliasEndEntity); }
		public IEntityRelation Add(IEntityRelation relation, string aliasStartEntity, string aliasEndEntity, JoinHint hint)
		{
			relation.SetAliases(aliasStartEntity, aliasEndEntity);
			relation.HintForJoins = hint;
			return Add(relation);
		}
	}

	// ---------------------------------------------------------------- prefetch paths
	public interface IPrefetchPathCore : IEnumerable<IPrefetchPathElementCore>
	{
		int Count { get; }
	}

	public interface IPrefetchPathElementCore
	{
		IEntityRelation Relation { get; }
		IRelationCollection ExtraRelations { get; }
		RelationType TypeOfRelation { get; }
		string PropertyName { get; }
		IPredicateExpression Filter { get; set; }
		ISortExpression Sorter { get; set; }
		long MaxAmountOfItemsToReturn { get; set; }
		IPrefetchPathCore SubPathCore { get; }
		object RetrievalCollection { get; }
	}

	public interface IPrefetchPath : IPrefetchPathCore
	{
		IPrefetchPathElement Add(IPrefetchPathElement elementToAdd);
	}

	public interface IPrefetchPathElement : IPrefetchPathElementCore
	{
		IPrefetchPath SubPath { get; }
	}

	public interface IPrefetchPath2 : IPrefetchPathCore
	{
		IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd);
	}

	public interface IPrefetchPathElement2 : IPrefetchPathElementCore
	{
		IPrefetchPath2 SubPath { get; }
	}

	[Serializable]
	public abstract class PrefetchPathCore<TElement> : IPrefetchPathCore where TElement : IPrefetchPathElementCore
	{
		private readonly List<TElement> _elements = new List<TElement>();
		protected PrefetchPathCore(int entityType) { EntityType = entityType; }
		public int EntityType { get; private set; }
		public int Count { get { return _elements.Count; } }
		public TElement Add(TElement elementToAdd) { _elements.Add(elementToAdd); return elementToAdd; }
		public IEnumerator<IPrefetchPathElementCore> GetEnumerator() { foreach(TElement e in _elements) { yield return e; } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	[Serializable]
	public class PrefetchPath : PrefetchPathCore<IPrefetchPathElement>, IPrefetchPath
	{
		public PrefetchPath(int entityType) : base(entityType) { }
		/// <summary>Callers pass their generated EntityType value itself.</summary>
		public PrefetchPath(Enum entityType) : base(Convert.ToInt32(entityType)) { }
	}

	[Serializable]
	public class PrefetchPath2 : PrefetchPathCore<IPrefetchPathElement2>, IPrefetchPath2
	{
		public PrefetchPath2(int entityType) : base(entityType) { }
		public PrefetchPath2(Enum entityType) : base(Convert.ToInt32(entityType)) { }
	}

	[Serializable]
	public abstract class PrefetchPathElementCore : IPrefetchPathElementCore
	{
		protected PrefetchPathElementCore(object retrievalCollection, IEntityRelation relation, int parentEntityType, int destinationEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IPredicateExpression filter, IRelationCollection relations, string propertyName, RelationType typeOfRelation)
		{
			RetrievalCollection = retrievalCollection;
			Relation = relation;
			MaxAmountOfItemsToReturn = maxAmountOfItemsToReturn;
			Sorter = sorter;
			Filter = filter;
			ExtraRelations = relations;
			PropertyName = propertyName;
			TypeOfRelation = typeOfRelation;
		}

		public object RetrievalCollection { get; private set; }
		public IEntityRelation Relation { get; private set; }
		public IRelationCollection ExtraRelations { get; private set; }
		public RelationType TypeOfRelation { get; private set; }
		public string PropertyName { get; private set; }
		public IPredicateExpression Filter { get; set; }
		public ISortExpression Sorter { get; set; }
		public long MaxAmountOfItemsToReturn { get; set; }
		public abstract IPrefetchPathCore SubPathCore { get; }
	}

	[Serializable]
	public class PrefetchPathElement : PrefetchPathElementCore, IPrefetchPathElement
	{
		private readonly PrefetchPath _subPath;
		public PrefetchPathElement(IEntityCollection retrievalCollection, IEntityRelation relation, int parentEntityType, int destinationEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IPredicateExpression filter, IRelationCollection relations, string propertyName, RelationType typeOfRelation)
			: base(retrievalCollection, relation, parentEntityType, destinationEntityType, maxAmountOfItemsToReturn, sorter, filter, relations, propertyName, typeOfRelation)
		{
			_subPath = new PrefetchPath(destinationEntityType);
		}
		public IPrefetchPath SubPath { get { return _subPath; } }
		public override IPrefetchPathCore SubPathCore { get { return _subPath; } }
	}

	[Serializable]
	public class PrefetchPathElement2 : PrefetchPathElementCore, IPrefetchPathElement2
	{
		private readonly PrefetchPath2 _subPath;
		/// <summary>
		/// Only the bucket's predicate expression becomes Filter. The bucket's Relations and the
		/// passed factory are dropped. LLBLGen keeps the bucket's relations and joins them when it
		/// fetches the elements of this path.
		/// </summary>
		public PrefetchPathElement2(IEntityCollection2 retrievalCollection, IEntityRelation relation, int parentEntityType, int destinationEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IRelationPredicateBucket filter, IRelationCollection relations, IEntityFactory2 factory, string propertyName, RelationType typeOfRelation)
			: base(retrievalCollection, relation, parentEntityType, destinationEntityType, maxAmountOfItemsToReturn, sorter, filter == null ? null : filter.PredicateExpression, relations, propertyName, typeOfRelation)
		{
			_subPath = new PrefetchPath2(destinationEntityType);
		}
		public IPrefetchPath2 SubPath { get { return _subPath; } }
		public override IPrefetchPathCore SubPathCore { get { return _subPath; } }
	}

	// ---------------------------------------------------------------- adapter filter bucket
	public interface IRelationPredicateBucket
	{
		IPredicateExpression PredicateExpression { get; }
		IRelationCollection Relations { get; }
	}

	[Serializable]
	public class RelationPredicateBucket : IRelationPredicateBucket
	{
		private readonly PredicateExpression _filter = new PredicateExpression();
		private readonly RelationCollection _relations = new RelationCollection();

		public RelationPredicateBucket() { }
		public RelationPredicateBucket(IPredicate filter) { _filter.Add(filter); }

		public IPredicateExpression PredicateExpression { get { return _filter; } }
		public IRelationCollection Relations { get { return _relations; } }
	}
}
