// Stand-in for the dynamic query engine of SD.LLBLGen.Pro (DQE.SqlServer), writing PostgreSQL instead:
// quoted identifiers with the schema kept and the catalog dropped, SELECT with joins, filter, ORDER BY and
// LIMIT/OFFSET, COUNT(*), INSERT ... RETURNING, UPDATE and DELETE, all with parameters. Database errors
// come out as ORMQueryExecutionException. Written only from what the callers use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Collects the parameters of one statement and renders field references.</summary>
	internal sealed class QueryContext
	{
		private readonly Func<IEntityFieldCore, IFieldPersistenceInfo> _resolve;
		internal readonly List<object> Parameters = new List<object>();

		internal QueryContext(Func<IEntityFieldCore, IFieldPersistenceInfo> resolve) { _resolve = resolve; }

		internal static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

		internal IFieldPersistenceInfo Info(IEntityFieldCore field)
		{
			IFieldPersistenceInfo info = _resolve(field);
			if(info == null) { throw new ORMException("No mapping for field " + field.ContainingObjectName + "." + field.Name); }
			return info;
		}

		internal static string Table(IFieldPersistenceInfo info)
		{
			return string.IsNullOrEmpty(info.SourceSchemaName) ? Quote(info.SourceObjectName) : Quote(info.SourceSchemaName) + "." + Quote(info.SourceObjectName);
		}

		/// <summary>The alias a field's table goes by: the given one, the field's own, else the element name.</summary>
		internal static string AliasOf(IEntityFieldCore field, string alias)
		{
			if(!string.IsNullOrEmpty(alias)) { return alias; }
			if(!string.IsNullOrEmpty(field.ObjectAlias)) { return field.ObjectAlias; }
			return field.ContainingObjectName;
		}

		internal string Column(IEntityFieldCore field, string alias)
		{
			return Quote(AliasOf(field, alias)) + "." + Quote(Info(field).SourceColumnName);
		}

		internal string AddParameter(object value)
		{
			if(value is Enum) { value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())); }
			Parameters.Add(value ?? DBNull.Value);
			return "@p" + (Parameters.Count - 1);
		}
	}

	/// <summary>Builds and runs the statements of one operation on an open connection.</summary>
	internal sealed class QueryEngine
	{
		private readonly IDbConnection _connection;
		private readonly IDbTransaction _transaction;
		private readonly Func<IEntityFieldCore, IFieldPersistenceInfo> _resolve;

		internal QueryEngine(IDbConnection connection, IDbTransaction transaction, Func<IEntityFieldCore, IFieldPersistenceInfo> resolve)
		{
			_connection = connection;
			_transaction = transaction;
			_resolve = resolve;
		}

		internal QueryContext NewContext() { return new QueryContext(_resolve); }

		// ------------------------------------------------------------ statements
		/// <summary>FROM clause: the entity's table, or the INNER JOINs of the relations (each side under its alias).</summary>
		internal string From(IEntityFieldCore mainField, IRelationCollection relations, QueryContext context, List<string> extraConditions)
		{
			if(relations == null || relations.Count == 0)
			{
				return " FROM " + QueryContext.Table(context.Info(mainField)) + " " + QueryContext.Quote(mainField.ContainingObjectName);
			}
			StringBuilder sql = new StringBuilder();
			HashSet<string> joined = new HashSet<string>();
			foreach(IEntityRelation r in relations)
			{
				EntityRelation relation = (EntityRelation)r;
				List<IEntityFieldCore> pk = relation.GetAllPKEntityFieldCoreObjects();
				List<IEntityFieldCore> fk = relation.GetAllFKEntityFieldCoreObjects();
				string pkAlias = QueryContext.AliasOf(pk[0], relation.PkAlias);
				string fkAlias = QueryContext.AliasOf(fk[0], relation.FkAlias);
				List<string> on = new List<string>();
				for(int i = 0; i < pk.Count; i++) { on.Add(context.Column(pk[i], pkAlias) + " = " + context.Column(fk[i], fkAlias)); }
				string startAlias = relation.StartEntityIsPkSide ? pkAlias : fkAlias;
				IEntityFieldCore startField = relation.StartEntityIsPkSide ? pk[0] : fk[0];
				if(joined.Count == 0)
				{
					sql.Append(" FROM " + QueryContext.Table(context.Info(startField)) + " " + QueryContext.Quote(startAlias));
					joined.Add(startAlias);
				}
				bool pkJoined = joined.Contains(pkAlias), fkJoined = joined.Contains(fkAlias);
				if(pkJoined && fkJoined) { extraConditions.AddRange(on); continue; }
				if(!pkJoined && !fkJoined) { throw new ORMException("Relation " + relation.MappedFieldName + " does not connect to the joined tables"); }
				string newAlias = pkJoined ? fkAlias : pkAlias;
				IEntityFieldCore newField = pkJoined ? fk[0] : pk[0];
				string join = relation.HintForJoins == JoinHint.Left ? " LEFT JOIN " : relation.HintForJoins == JoinHint.Right ? " RIGHT JOIN " : " INNER JOIN ";
				sql.Append(join + QueryContext.Table(context.Info(newField)) + " " + QueryContext.Quote(newAlias) + " ON " + string.Join(" AND ", on));
				joined.Add(newAlias);
			}
			if(!joined.Contains(mainField.ContainingObjectName))
			{
				throw new ORMException("The relations do not reach " + mainField.ContainingObjectName);
			}
			return sql.ToString();
		}

		private static string Where(IPredicate filter, QueryContext context, List<string> extraConditions)
		{
			List<string> parts = new List<string>(extraConditions);
			string rendered = Predicate.Render(filter, context);
			if(!string.IsNullOrEmpty(rendered)) { parts.Add(rendered); }
			return parts.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", parts);
		}

		private static string Paging(long maxNumberOfItemsToReturn, int pageNumber, int pageSize)
		{
			if(pageNumber > 0 && pageSize > 0) { return " LIMIT " + pageSize + " OFFSET " + ((long)(pageNumber - 1) * pageSize); }
			return maxNumberOfItemsToReturn > 0 ? " LIMIT " + maxNumberOfItemsToReturn : string.Empty;
		}

		/// <summary>SELECT of the given fields (and extra columns) of one entity; rows come back converted to the fields' types.</summary>
		internal List<object[]> Select(IList<IEntityFieldCore> fields, IPredicate filter, IRelationCollection relations, ISortExpression sort, long maxNumberOfItemsToReturn, int pageNumber, int pageSize, ExcludeIncludeFieldsList excluded, IList<KeyValuePair<IEntityFieldCore, string>> extraColumns)
		{
			QueryContext context = NewContext();
			List<string> columns = new List<string>();
			List<int> read = new List<int>();
			for(int i = 0; i < fields.Count; i++)
			{
				if(excluded != null && excluded.Skips(fields[i])) { continue; }
				columns.Add(context.Column(fields[i], null));
				read.Add(i);
			}
			if(extraColumns != null)
			{
				foreach(KeyValuePair<IEntityFieldCore, string> extra in extraColumns) { columns.Add(context.Column(extra.Key, extra.Value)); }
			}
			List<string> extraConditions = new List<string>();
			string from = From(fields[0], relations, context, extraConditions);
			string sql = "SELECT " + string.Join(", ", columns) + from + Where(filter, context, extraConditions) + SortExpression.Render(sort, context) + Paging(maxNumberOfItemsToReturn, pageNumber, pageSize);
			List<object[]> rows = new List<object[]>();
			Run(sql, context, command =>
			{
				using(IDataReader reader = command.ExecuteReader())
				{
					while(reader.Read())
					{
						object[] row = new object[fields.Count + (extraColumns == null ? 0 : extraColumns.Count)];
						for(int c = 0; c < read.Count; c++) { row[read[c]] = ToFieldType(reader.GetValue(c), fields[read[c]].DataType); }
						for(int c = read.Count; c < columns.Count; c++) { row[fields.Count + c - read.Count] = ToFieldType(reader.GetValue(c), extraColumns[c - read.Count].Key.DataType); }
						rows.Add(row);
					}
				}
				return 0;
			});
			return rows;
		}

		internal int Count(IEntityFieldCore mainField, IPredicate filter, IRelationCollection relations)
		{
			QueryContext context = NewContext();
			List<string> extraConditions = new List<string>();
			string sql = "SELECT COUNT(*)" + From(mainField, relations, context, extraConditions) + Where(filter, context, extraConditions);
			return Run(sql, context, command => Convert.ToInt32(command.ExecuteScalar()));
		}

		/// <summary>INSERT of the fields set (changed, or written by a fetch that found no row); every other column (identity, database defaults) is read back.</summary>
		internal void Insert(IEntityFieldsCore fields)
		{
			QueryContext context = NewContext();
			List<string> columns = new List<string>(), values = new List<string>(), returning = new List<string>();
			List<IEntityFieldCore> returned = new List<IEntityFieldCore>();
			IFieldPersistenceInfo table = null;
			for(int i = 0; i < fields.Count; i++)
			{
				IEntityFieldCore field = fields.GetFieldCore(i);
				IFieldPersistenceInfo info = context.Info(field);
				table = table ?? info;
				if((field.IsChanged || field.CurrentValue != null) && !info.IsIdentity)
				{
					columns.Add(QueryContext.Quote(info.SourceColumnName));
					values.Add(context.AddParameter(field.CurrentValue));
				}
				else
				{
					returning.Add(QueryContext.Quote(info.SourceColumnName));
					returned.Add(field);
				}
			}
			string sql = "INSERT INTO " + QueryContext.Table(table) + (columns.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")");
			if(returning.Count > 0) { sql += " RETURNING " + string.Join(", ", returning); }
			Run(sql, context, command =>
			{
				using(IDataReader reader = command.ExecuteReader())
				{
					if(returning.Count > 0 && reader.Read())
					{
						for(int c = 0; c < returned.Count; c++) { returned[c].ForcedCurrentValueWrite(ToFieldType(reader.GetValue(c), returned[c].DataType)); }
					}
				}
				return 0;
			});
		}

		/// <summary>The row of these fields: their primary key as it is in the database.</summary>
		internal static IPredicateExpression PrimaryKeyFilter(IEntityFieldsCore fields)
		{
			PredicateExpression filter = new PredicateExpression();
			foreach(IEntityFieldCore pk in fields.PrimaryKeyFieldsCore)
			{
				filter.Add(new KeyPredicate(pk, pk.DbValue ?? pk.CurrentValue));
			}
			return filter;
		}

		/// <summary>UPDATE of the changed fields of the rows matching the filter; returns the rows affected.</summary>
		internal int Update(IEntityFieldsCore fields, IPredicate filter)
		{
			QueryContext context = NewContext();
			List<string> sets = new List<string>();
			IFieldPersistenceInfo table = context.Info(fields.GetFieldCore(0));
			for(int i = 0; i < fields.Count; i++)
			{
				IEntityFieldCore field = fields.GetFieldCore(i);
				IFieldPersistenceInfo info = context.Info(field);
				if(field.IsChanged && !info.IsIdentity) { sets.Add(QueryContext.Quote(info.SourceColumnName) + " = " + context.AddParameter(field.CurrentValue)); }
			}
			if(sets.Count == 0) { return 0; }
			string sql = "UPDATE " + QueryContext.Table(table) + " " + QueryContext.Quote(fields.GetFieldCore(0).ContainingObjectName) + " SET " + string.Join(", ", sets) + Where(filter, context, new List<string>());
			return Run(sql, context, command => command.ExecuteNonQuery());
		}

		internal int Delete(IEntityFieldCore mainField, IPredicate filter)
		{
			QueryContext context = NewContext();
			string sql = "DELETE FROM " + QueryContext.Table(context.Info(mainField)) + " " + QueryContext.Quote(mainField.ContainingObjectName) + Where(filter, context, new List<string>());
			return Run(sql, context, command => command.ExecuteNonQuery());
		}

		/// <summary>Fills the table with the fields' columns (named after the fields).</summary>
		internal void Fill(DbDataAdapter adapter, DataTable table, IList<IEntityFieldCore> fields, IPredicate filter, IRelationCollection relations, ISortExpression sort, long maxNumberOfItemsToReturn, int pageNumber, int pageSize, bool allowDuplicates)
		{
			QueryContext context = NewContext();
			List<string> columns = new List<string>();
			foreach(IEntityFieldCore field in fields) { columns.Add(context.Column(field, null) + " AS " + QueryContext.Quote(field.Name)); }
			List<string> extraConditions = new List<string>();
			string from = From(fields[0], relations, context, extraConditions);
			string sql = "SELECT " + (allowDuplicates ? string.Empty : "DISTINCT ") + string.Join(", ", columns) + from + Where(filter, context, extraConditions) + SortExpression.Render(sort, context) + Paging(maxNumberOfItemsToReturn, pageNumber, pageSize);
			Run(sql, context, command =>
			{
				adapter.SelectCommand = (DbCommand)command;
				table.BeginLoadData();
				adapter.Fill(table);
				table.EndLoadData();
				return 0;
			});
		}

		// ------------------------------------------------------------ execution
		private T Run<T>(string sql, QueryContext context, Func<IDbCommand, T> action)
		{
			using(IDbCommand command = _connection.CreateCommand())
			{
				command.CommandText = sql;
				command.Transaction = _transaction;
				command.CommandTimeout = DynamicQueryEngineBase.CommandTimeOut;
				for(int i = 0; i < context.Parameters.Count; i++)
				{
					IDbDataParameter parameter = command.CreateParameter();
					parameter.ParameterName = "@p" + i;
					parameter.Value = ToDatabase(context.Parameters[i]);
					command.Parameters.Add(parameter);
				}
				try
				{
					return action(command);
				}
				catch(DbException ex)
				{
					throw new ORMQueryExecutionException("An exception was caught during the execution of a query: " + ex.Message, sql, ex);
				}
			}
		}

		// SQL Server's nvarchar holds U+0000 (022 keeps BinaryFormatter bytes one char each); PostgreSQL's
		// text can't, so the character is stored as U+F000 and given back as U+0000.
		private const char NulInText = '\uF000';

		private static object ToDatabase(object value)
		{
			string text = value as string;
			return text != null && text.IndexOf('\0') >= 0 ? text.Replace('\0', NulInText) : value;
		}

		/// <summary>Database value to the field's .NET type (DBNull to null).</summary>
		internal static object ToFieldType(object value, Type dataType)
		{
			if(value == null || value is DBNull) { return null; }
			if(value is string && ((string)value).IndexOf(NulInText) >= 0) { return ((string)value).Replace(NulInText, '\0'); }
			Type target = Nullable.GetUnderlyingType(dataType) ?? dataType;
			if(target == typeof(object) || target.IsInstanceOfType(value)) { return value; }
			if(target == typeof(Guid)) { return value is string ? new Guid((string)value) : (object)value; }
			if(target.IsEnum) { return Enum.ToObject(target, value); }
			return Convert.ChangeType(value, target);
		}
	}

	/// <summary>pkField = value against the table itself (no alias).</summary>
	internal sealed class KeyPredicate : Predicate
	{
		private readonly IEntityFieldCore _field;
		private readonly object _value;
		internal KeyPredicate(IEntityFieldCore field, object value) { _field = field; _value = value; }
		internal override string RenderCore(QueryContext context)
		{
			string column = QueryContext.Quote(_field.ContainingObjectName) + "." + QueryContext.Quote(context.Info(_field).SourceColumnName);
			return _value == null ? column + " IS NULL" : column + " = " + context.AddParameter(_value);
		}
	}
}
