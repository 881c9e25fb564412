// Stand-in for SD.LLBLGen.Pro.LinqSupportClasses: a data source is an IQueryable over the entity's rows,
// fetched when the query is first enumerated and then queried in memory. Written only from what the
// callers use (Where, Max).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.LinqSupportClasses
{
	public interface ILinqMetaData
	{
		IDataSource GetQueryableForEntity(int typeOfEntity);
	}

	public interface IDataSource : IQueryable { }

	public abstract class DataSourceBase<T> : IQueryable<T>, IDataSource
	{
		private IQueryable<T> _rows;

		protected abstract IEnumerable<T> Fetch();

		private IQueryable<T> Rows { get { return _rows ?? (_rows = Fetch().ToList().AsQueryable()); } }

		public Type ElementType { get { return typeof(T); } }
		public Expression Expression { get { return Rows.Expression; } }
		public IQueryProvider Provider { get { return new AggregateProvider(Rows.Provider); } }
		public IEnumerator<T> GetEnumerator() { return Rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Runs queries in memory as the database would answer them: MAX, MIN and AVG over no rows are
	/// NULL, which a value-typed result reads as its default (LINQ to objects would throw).
	/// </summary>
	internal sealed class AggregateProvider : IQueryProvider
	{
		private readonly IQueryProvider _inner;
		public AggregateProvider(IQueryProvider inner) { _inner = inner; }

		public IQueryable CreateQuery(Expression expression) { return _inner.CreateQuery(expression); }
		public IQueryable<TElement> CreateQuery<TElement>(Expression expression) { return new AggregateQuery<TElement>(this, _inner.CreateQuery<TElement>(expression)); }
		public object Execute(Expression expression) { return _inner.Execute(expression); }

		public TResult Execute<TResult>(Expression expression)
		{
			var call = expression as MethodCallExpression;
			if(call != null && call.Method.DeclaringType == typeof(Queryable) && (call.Method.Name == "Max" || call.Method.Name == "Min" || call.Method.Name == "Average")
				&& !((IQueryable)_inner.CreateQuery(call.Arguments[0])).Cast<object>().Any())
			{
				return default(TResult);
			}
			return _inner.Execute<TResult>(expression);
		}
	}

	internal sealed class AggregateQuery<T> : IQueryable<T>
	{
		private readonly AggregateProvider _provider;
		private readonly IQueryable<T> _inner;
		public AggregateQuery(AggregateProvider provider, IQueryable<T> inner) { _provider = provider; _inner = inner; }

		public Type ElementType { get { return typeof(T); } }
		public Expression Expression { get { return _inner.Expression; } }
		public IQueryProvider Provider { get { return _provider; } }
		public IEnumerator<T> GetEnumerator() { return _inner.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>SelfServicing entities of type T, fetched in the transaction when one is given.</summary>
	public class DataSource<T> : DataSourceBase<T>
	{
		private readonly ITransaction _transaction;
		private readonly ElementCreatorBase _creator;

		public DataSource(ITransaction transactionToUse, ElementCreatorBase elementCreator, FunctionMappingStore customFunctionMappings, Context contextToUse)
		{
			_transaction = transactionToUse;
			_creator = elementCreator;
		}

		protected override IEnumerable<T> Fetch()
		{
			IEntityCollection collection = ((IEntityFactory)_creator.FactoryFor(typeof(T))).CreateEntityCollection();
			if(_transaction != null) { _transaction.Add(collection); }
			collection.GetMulti(null);
			if(_transaction != null) { _transaction.Remove(collection); }
			return collection.Cast<T>();
		}
	}

	/// <summary>Adapter entities of type T, fetched with the given adapter.</summary>
	public class DataSource2<T> : DataSourceBase<T>
	{
		private readonly IDataAccessAdapter _adapter;
		private readonly ElementCreatorBase _creator;

		public DataSource2(IDataAccessAdapter adapterToUse, ElementCreatorBase elementCreator, FunctionMappingStore customFunctionMappings, Context contextToUse)
		{
			_adapter = adapterToUse;
			_creator = elementCreator;
		}

		protected override IEnumerable<T> Fetch()
		{
			IEntityCollection2 collection = ((IEntityFactory2)_creator.FactoryFor(typeof(T))).CreateEntityCollection();
			_adapter.FetchEntityCollection(collection, null);
			return collection.Cast<T>();
		}
	}
}
