// Stand-in for the predicate and sort types of SD.LLBLGen.Pro.ORMSupportClasses: filters render as
// parameterised PostgreSQL (=, <>, <, <=, >, >=, LIKE, IS NULL, nested AND/OR), sorts as ORDER BY.
// Written only from what the callers use.
using System;
using System.Collections.Generic;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IPredicate
	{
		bool Negate { get; set; }
	}

	public interface IPredicateExpression : IPredicate
	{
		int Count { get; }
		IPredicateExpression Add(IPredicate predicate);
		IPredicateExpression AddWithAnd(IPredicate predicate);
		IPredicateExpression AddWithOr(IPredicate predicate);
		void Clear();
	}

	/// <summary>Base of every predicate: renders itself into SQL, combines with &amp; and |.</summary>
	[Serializable]
	public abstract class Predicate : IPredicate
	{
		public bool Negate { get; set; }

		internal abstract string RenderCore(QueryContext context);

		internal string Render(QueryContext context)
		{
			string sql = RenderCore(context);
			if(string.IsNullOrEmpty(sql)) { return sql; }
			return Negate ? "NOT (" + sql + ")" : sql;
		}

		internal static string Render(IPredicate predicate, QueryContext context)
		{
			if(predicate == null) { return string.Empty; }
			Predicate p = predicate as Predicate;
			if(p == null) { throw new ORMException("Unsupported predicate type " + predicate.GetType().FullName); }
			return p.Render(context);
		}

		public static PredicateExpression operator &(Predicate left, IPredicate right) { return new PredicateExpression(left).AddWithAnd(right) as PredicateExpression; }
		public static PredicateExpression operator |(Predicate left, IPredicate right) { return new PredicateExpression(left).AddWithOr(right) as PredicateExpression; }
		public static Predicate operator !(Predicate predicate) { predicate.Negate = !predicate.Negate; return predicate; }
	}

	/// <summary>field op value; a null (or DBNull) value compares with IS NULL.</summary>
	[Serializable]
	public class FieldCompareValuePredicate : Predicate
	{
		private readonly IEntityFieldCore _field;
		private readonly ComparisonOperator _operator;
		private readonly object _value;
		private readonly bool _useFieldValue;
		private readonly string _alias;

		/// <summary>Compares with the field's current value.</summary>
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator)
		{
			_field = field; _operator = comparisonOperator; _useFieldValue = true;
		}
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator, object value) : this(field, comparisonOperator, value, null) { }
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator, object value, string objectAlias)
		{
			_field = field; _operator = comparisonOperator; _value = value; _alias = objectAlias;
		}
		/// <summary>
		/// The persistence info argument is dropped in this stub, whereas LLBLGen's adapter
		/// predicate keeps it as its PersistenceInfo; here the column's mapping is looked up
		/// through the QueryContext resolver only when the predicate is rendered.
		/// </summary>
		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
		{
			_field = field; _operator = comparisonOperator; _value = value;
		}
		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value, string objectAlias)
		{
			_field = field; _operator = comparisonOperator; _value = value; _alias = objectAlias;
		}

		/// <summary>When true, both sides are compared in lower case.</summary>
		public bool CaseSensitiveCollation { get; set; }

		internal IEntityFieldCore Field { get { return _field; } }
		internal object Value { get { return _useFieldValue ? _field.CurrentValue : _value; } }

		internal override string RenderCore(QueryContext context)
		{
			string column = context.Column(_field, _alias);
			object value = Value;
			if(value == null || value is DBNull)
			{
				switch(_operator)
				{
					case ComparisonOperator.Equal: return column + " IS NULL";
					case ComparisonOperator.NotEqual: return column + " IS NOT NULL";
					default: return "1=0";
				}
			}
			// SQL Server compares a bit column with 1 or 0 (019 asks IsUsed == 1); PostgreSQL's boolean wants true or false.
			if(_field.DataType == typeof(bool) && !(value is bool) && value is IConvertible) { value = Convert.ToInt64(value) != 0; }
			string parameter = context.AddParameter(value);
			if(CaseSensitiveCollation && value is string)
			{
				column = "lower(" + column + ")";
				parameter = "lower(" + parameter + ")";
			}
			return column + " " + OperatorText(_operator) + " " + parameter;
		}

		internal static string OperatorText(ComparisonOperator comparisonOperator)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.Equal: return "=";
				case ComparisonOperator.NotEqual: return "<>";
				case ComparisonOperator.LessThan: return "<";
				case ComparisonOperator.LessEqual: return "<=";
				case ComparisonOperator.GreaterThan: return ">";
				default: return ">=";
			}
		}
	}

	/// <summary>field LIKE pattern.</summary>
	[Serializable]
	public class FieldLikePredicate : Predicate
	{
		private readonly IEntityFieldCore _field;
		private readonly string _pattern;
		/// <summary>
		/// No constructor in this stub sets an object alias, unlike LLBLGen's FieldLikePredicate,
		/// which has overloads that take one; so the LIKE column is always named after the field's
		/// own ObjectAlias or, failing that, its entity name.
		/// </summary>
		private readonly string _alias;

		public FieldLikePredicate(IEntityField field, string pattern) : this((IEntityFieldCore)field, pattern) { }
		public FieldLikePredicate(IEntityField2 field, string pattern) : this((IEntityFieldCore)field, pattern) { }
		public FieldLikePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, string pattern) : this((IEntityFieldCore)field, pattern) { }
		private FieldLikePredicate(IEntityFieldCore field, string pattern) { _field = field; _pattern = pattern; }

		public bool CaseSensitiveCollation { get; set; }

		internal override string RenderCore(QueryContext context)
		{
			string column = context.Column(_field, _alias);
			string parameter = context.AddParameter(_pattern);
			if(CaseSensitiveCollation)
			{
				column = "lower(" + column + ")";
				parameter = "lower(" + parameter + ")";
			}
			return column + " LIKE " + parameter;
		}
	}

	/// <summary>field IN (values); used for prefetch follow-up queries.</summary>
	[Serializable]
	internal class FieldInPredicate : Predicate
	{
		private readonly IEntityFieldCore _field;
		private readonly string _alias;
		private readonly ICollection<object> _values;

		internal FieldInPredicate(IEntityFieldCore field, string alias, ICollection<object> values) { _field = field; _alias = alias; _values = values; }

		internal override string RenderCore(QueryContext context)
		{
			if(_values.Count == 0) { return "1=0"; }
			List<string> parameters = new List<string>();
			foreach(object value in _values) { parameters.Add(context.AddParameter(value)); }
			return context.Column(_field, _alias) + " IN (" + string.Join(", ", parameters) + ")";
		}
	}

	/// <summary>Predicates joined by AND / OR, rendered in parentheses.</summary>
	[Serializable]
	public class PredicateExpression : Predicate, IPredicateExpression
	{
		private readonly List<KeyValuePair<bool, IPredicate>> _items = new List<KeyValuePair<bool, IPredicate>>();

		public PredicateExpression() { }
		public PredicateExpression(IPredicate predicate) { Add(predicate); }

		public int Count { get { return _items.Count; } }

		public IPredicateExpression Add(IPredicate predicate) { return AddWithAnd(predicate); }
		public IPredicateExpression AddWithAnd(IPredicate predicate) { if(predicate != null) { _items.Add(new KeyValuePair<bool, IPredicate>(true, predicate)); } return this; }
		public IPredicateExpression AddWithOr(IPredicate predicate) { if(predicate != null) { _items.Add(new KeyValuePair<bool, IPredicate>(false, predicate)); } return this; }
		public void Clear() { _items.Clear(); }

		internal override string RenderCore(QueryContext context)
		{
			StringBuilder sql = new StringBuilder();
			foreach(KeyValuePair<bool, IPredicate> item in _items)
			{
				string part = Render(item.Value, context);
				if(string.IsNullOrEmpty(part)) { continue; }
				if(sql.Length > 0) { sql.Append(item.Key ? " AND " : " OR "); }
				sql.Append(part);
			}
			return sql.Length == 0 ? string.Empty : "(" + sql + ")";
		}
	}

	public interface ISortClause
	{
		IEntityFieldCore FieldToSortCore { get; }
		SortOperator SortOperatorToUse { get; set; }
		string ObjectAlias { get; set; }
	}

	[Serializable]
	public class SortClause : ISortClause
	{
		public SortClause(IEntityFieldCore field, SortOperator sortOperator) { FieldToSortCore = field; SortOperatorToUse = sortOperator; }
		public SortClause(IEntityField field, SortOperator sortOperator) : this((IEntityFieldCore)field, sortOperator) { }
		/// <summary>
		/// As with the predicates, the persistence info is ignored in this stub, and the column
		/// mapping comes from the QueryContext resolver when the ORDER BY is rendered.
		/// </summary>
		public SortClause(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, SortOperator sortOperator) : this((IEntityFieldCore)field, sortOperator) { }
		public IEntityFieldCore FieldToSortCore { get; private set; }
		public SortOperator SortOperatorToUse { get; set; }
		public string ObjectAlias { get; set; }
	}

	public interface ISortExpression : IList<ISortClause> { }

	[Serializable]
	public class SortExpression : List<ISortClause>, ISortExpression
	{
		public SortExpression() { }
		public SortExpression(ISortClause clause) { Add(clause); }

		internal static string Render(ISortExpression sort, QueryContext context)
		{
			if(sort == null || sort.Count == 0) { return string.Empty; }
			List<string> parts = new List<string>();
			foreach(ISortClause clause in sort)
			{
				parts.Add(context.Column(clause.FieldToSortCore, clause.ObjectAlias) + (clause.SortOperatorToUse == SortOperator.Descending ? " DESC" : " ASC"));
			}
			return " ORDER BY " + string.Join(", ", parts);
		}
	}
}
