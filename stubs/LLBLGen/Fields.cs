// Stand-in for the field metadata and field state of SD.LLBLGen.Pro.ORMSupportClasses: field infos,
// table mappings, entity fields with current and database values, and the operators that turn a field
// into a predicate or a sort clause. Written only from what the callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	[Serializable]
	internal class FieldInfo : IFieldInfo
	{
		public string Name { get; set; }
		public string ContainingObjectName { get; set; }
		public Type DataType { get; set; }
		public bool IsPrimaryKey { get; set; }
		public bool IsForeignKey { get; set; }
		public bool IsReadOnly { get; set; }
		public bool IsNullable { get; set; }
		public int FieldIndex { get; set; }
		public int MaxLength { get; set; }
		public byte Scale { get; set; }
		public byte Precision { get; set; }
	}

	[Serializable]
	internal class FieldPersistenceInfo : IFieldPersistenceInfo
	{
		public string SourceCatalogName { get; set; }
		public string SourceSchemaName { get; set; }
		public string SourceObjectName { get; set; }
		public string SourceColumnName { get; set; }
		public bool SourceColumnIsNullable { get; set; }
		public int SourceColumnDbType { get; set; }
		public bool IsIdentity { get; set; }
		public string IdentityValueSequenceName { get; set; }
	}

	/// <summary>Field infos per element (entity or view), registered by the generated provider.</summary>
	public abstract class FieldInfoProviderBase : IFieldInfoProvider
	{
		private readonly Dictionary<string, List<IFieldInfo>> _infos = new Dictionary<string, List<IFieldInfo>>();

		protected void InitClass(int amountOfElements) { }

		protected void AddElementFieldInfo(string elementName, string fieldName, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, int scale, int precision)
		{
			List<IFieldInfo> list;
			if(!_infos.TryGetValue(elementName, out list))
			{
				list = new List<IFieldInfo>();
				_infos.Add(elementName, list);
			}
			list.Add(new FieldInfo { Name = fieldName, ContainingObjectName = elementName, DataType = dataType, IsPrimaryKey = isPrimaryKey, IsForeignKey = isForeignKey, IsReadOnly = isReadOnly, IsNullable = isNullable, FieldIndex = fieldIndex, MaxLength = maxLength, Scale = (byte)scale, Precision = (byte)precision });
		}

		protected void ConstructElementFieldStructures(IInheritanceInfoProvider inheritanceInfoProvider)
		{
			foreach(List<IFieldInfo> list in _infos.Values)
			{
				list.Sort((a, b) => a.FieldIndex.CompareTo(b.FieldIndex));
			}
		}

		private List<IFieldInfo> Infos(string elementName)
		{
			List<IFieldInfo> list;
			if(!_infos.TryGetValue(elementName, out list))
			{
				throw new ORMException("No field info for element " + elementName);
			}
			return list;
		}

		public IFieldInfo GetFieldInfo(string elementName, int fieldIndex) { return Infos(elementName)[fieldIndex]; }
		public IFieldInfo GetFieldInfo(string elementName, string fieldName) { return Infos(elementName).Find(f => f.Name == fieldName); }

		public Dictionary<string, int> GetFieldIndexes(string elementName)
		{
			Dictionary<string, int> toReturn = new Dictionary<string, int>();
			foreach(IFieldInfo info in Infos(elementName))
			{
				toReturn[info.Name] = info.FieldIndex;
			}
			return toReturn;
		}

		public IEntityFields GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, IPersistenceInfoProvider persistenceInfoProvider, string elementName)
		{
			List<IFieldInfo> list = Infos(elementName);
			EntityFields toReturn = new EntityFields(list.Count);
			for(int i = 0; i < list.Count; i++)
			{
				toReturn[i] = new EntityField(list[i], persistenceInfoProvider.GetFieldPersistenceInfo(elementName, list[i].Name));
			}
			return toReturn;
		}

		public IEntityFields2 GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, string elementName)
		{
			List<IFieldInfo> list = Infos(elementName);
			EntityFields2 toReturn = new EntityFields2(list.Count, inheritanceInfoProvider, null);
			for(int i = 0; i < list.Count; i++)
			{
				toReturn[i] = new EntityField2(list[i]);
			}
			return toReturn;
		}

		public IEntityFieldCore[] GetEntityFieldsArray(string elementName, IPersistenceInfoProvider persistenceInfoProvider)
		{
			IEntityFields fields = GetEntityFields(null, persistenceInfoProvider, elementName);
			IEntityFieldCore[] toReturn = new IEntityFieldCore[fields.Count];
			for(int i = 0; i < toReturn.Length; i++) { toReturn[i] = fields[i]; }
			return toReturn;
		}

		public IEntityFieldCore[] GetEntityFieldsArray(string elementName)
		{
			IEntityFields2 fields = GetEntityFields(null, elementName);
			IEntityFieldCore[] toReturn = new IEntityFieldCore[fields.Count];
			for(int i = 0; i < toReturn.Length; i++) { toReturn[i] = fields[i]; }
			return toReturn;
		}
	}

	/// <summary>Table and column mappings per element, registered by the generated provider.</summary>
	public abstract class PersistenceInfoProviderBase : IPersistenceInfoProvider, IFieldPersistenceInfoNamed
	{
		private readonly Dictionary<string, string> _firstField = new Dictionary<string, string>();
		string IFieldPersistenceInfoNamed.FirstFieldName(string elementName) { return _firstField[elementName]; }

		private readonly Dictionary<string, string[]> _elements = new Dictionary<string, string[]>();
		private readonly Dictionary<string, Dictionary<string, IFieldPersistenceInfo>> _fields = new Dictionary<string, Dictionary<string, IFieldPersistenceInfo>>();
		private readonly Dictionary<string, List<IFieldPersistenceInfo>> _ordered = new Dictionary<string, List<IFieldPersistenceInfo>>();

		protected void InitClass(int amountOfElements) { }

		protected void AddElementMapping(string elementName, string catalogName, string schemaName, string objectName, int amountOfFields)
		{
			_elements[elementName] = new[] { catalogName, schemaName, objectName };
			_fields[elementName] = new Dictionary<string, IFieldPersistenceInfo>();
			_ordered[elementName] = new List<IFieldPersistenceInfo>();
		}

		/// <summary>dbType arrives as an (int)SqlDbType or as a SqlDbType.</summary>
		protected void AddElementFieldMapping(string elementName, string fieldName, string columnName, bool isNullable, object dbType, int maxLength, int scale, int precision, bool isIdentity, string identityValueSequenceName, TypeConverter typeConverterToUse, Type actualDotNetType, int fieldIndex)
		{
			string[] element = _elements[elementName];
			FieldPersistenceInfo info = new FieldPersistenceInfo { SourceCatalogName = element[0], SourceSchemaName = element[1], SourceObjectName = element[2], SourceColumnName = columnName, SourceColumnIsNullable = isNullable, SourceColumnDbType = Convert.ToInt32(dbType), IsIdentity = isIdentity, IdentityValueSequenceName = identityValueSequenceName };
			_fields[elementName][fieldName] = info;
			if(!_firstField.ContainsKey(elementName)) { _firstField[elementName] = fieldName; }
			_ordered[elementName].Add(info);
		}

		public IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName)
		{
			Dictionary<string, IFieldPersistenceInfo> fields;
			IFieldPersistenceInfo toReturn = null;
			if(_fields.TryGetValue(elementName, out fields))
			{
				fields.TryGetValue(fieldName, out toReturn);
			}
			return toReturn;
		}

		public IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(string elementName)
		{
			return _ordered[elementName].ToArray();
		}
	}

	/// <summary>A field with its current and database values and its changed flag.</summary>
	[Serializable]
	public abstract class EntityFieldCore : IEntityFieldCore
	{
		private IFieldInfo _info;
		private object _currentValue;
		private object _dbValue;

		protected EntityFieldCore(IFieldInfo info) { _info = info; IsNull = true; }

		public IFieldInfo FieldInfo { get { return _info; } }
		public string Name { get { return _info.Name; } }
		public string ContainingObjectName { get { return _info.ContainingObjectName; } }
		public Type DataType { get { return _info.DataType; } }
		public bool IsPrimaryKey { get { return _info.IsPrimaryKey; } }
		public bool IsForeignKey { get { return _info.IsForeignKey; } }
		public bool IsReadOnly { get { return _info.IsReadOnly; } }
		public bool IsNullable { get { return _info.IsNullable; } }
		public int FieldIndex { get { return _info.FieldIndex; } }
		public int MaxLength { get { return _info.MaxLength; } }
		public object CurrentValue { get { return _currentValue; } set { _currentValue = value; } }
		public object DbValue { get { return _dbValue; } set { _dbValue = value; } }
		public bool IsChanged { get; set; }
		public bool IsNull { get; set; }
		public string ObjectAlias { get; set; }
		public AggregateFunction AggregateFunctionToApply { get; set; }
		public IExpression ExpressionToApply { get; set; }

		/// <summary>Writes the value as the field's value without marking it changed.</summary>
		public void ForcedCurrentValueWrite(object value) { ForcedCurrentValueWrite(value, value); }

		public void ForcedCurrentValueWrite(object value, object dbValue)
		{
			_currentValue = value;
			_dbValue = dbValue;
			IsNull = dbValue == null;
			IsChanged = false;
		}

		/// <summary>After a save: the current value is what the database holds.</summary>
		public void AcceptChange()
		{
			_dbValue = _currentValue;
			IsNull = _currentValue == null;
			IsChanged = false;
		}

		public void RejectChange()
		{
			_currentValue = _dbValue;
			IsChanged = false;
		}

		protected void CopyStateTo(EntityFieldCore other)
		{
			other._currentValue = _currentValue;
			other._dbValue = _dbValue;
			other.IsChanged = IsChanged;
			other.IsNull = IsNull;
			other.ObjectAlias = ObjectAlias;
			other.AggregateFunctionToApply = AggregateFunctionToApply;
			other.ExpressionToApply = ExpressionToApply;
		}

		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	/// <summary>SelfServicing field: carries its own table mapping.</summary>
	[Serializable]
	public class EntityField : EntityFieldCore, IEntityField
	{
		private readonly IFieldPersistenceInfo _persistenceInfo;

		public EntityField(IFieldInfo fieldInfo, IFieldPersistenceInfo persistenceInfo) : base(fieldInfo)
		{
			_persistenceInfo = persistenceInfo;
		}

		public IFieldPersistenceInfo PersistenceInfo { get { return _persistenceInfo; } }

		public IEntityField Clone()
		{
			EntityField toReturn = new EntityField(FieldInfo, _persistenceInfo);
			CopyStateTo(toReturn);
			return toReturn;
		}

		public static FieldCompareValuePredicate operator ==(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.Equal, value); }
		public static FieldCompareValuePredicate operator !=(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.NotEqual, value); }
		public static FieldCompareValuePredicate operator <(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.LessThan, value); }
		public static FieldCompareValuePredicate operator <=(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.LessEqual, value); }
		public static FieldCompareValuePredicate operator >(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.GreaterThan, value); }
		public static FieldCompareValuePredicate operator >=(EntityField field, object value) { return new FieldCompareValuePredicate(field, ComparisonOperator.GreaterEqual, value); }
		public static FieldLikePredicate operator %(EntityField field, string pattern) { return new FieldLikePredicate(field, pattern); }
		public static SortClause operator |(EntityField field, SortOperator sortOperator) { return new SortClause(field, sortOperator); }

		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	/// <summary>Adapter field: the adapter supplies the table mapping.</summary>
	[Serializable]
	public class EntityField2 : EntityFieldCore, IEntityField2
	{
		public EntityField2(IFieldInfo fieldInfo) : base(fieldInfo) { }

		public IEntityField2 Clone()
		{
			EntityField2 toReturn = new EntityField2(FieldInfo);
			CopyStateTo(toReturn);
			return toReturn;
		}

		public static FieldCompareValuePredicate operator ==(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.Equal, value); }
		public static FieldCompareValuePredicate operator !=(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.NotEqual, value); }
		public static FieldCompareValuePredicate operator <(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.LessThan, value); }
		public static FieldCompareValuePredicate operator <=(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.LessEqual, value); }
		public static FieldCompareValuePredicate operator >(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.GreaterThan, value); }
		public static FieldCompareValuePredicate operator >=(EntityField2 field, object value) { return new FieldCompareValuePredicate(field, null, ComparisonOperator.GreaterEqual, value); }
		public static FieldLikePredicate operator %(EntityField2 field, string pattern) { return new FieldLikePredicate(field, pattern); }
		public static SortClause operator |(EntityField2 field, SortOperator sortOperator) { return new SortClause(field, sortOperator); }

		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	/// <summary>The fields of one entity (or a result set), with the entity's fetch state.</summary>
	[Serializable]
	public abstract class EntityFieldsCore<TField> : IEntityFieldsCore where TField : class, IEntityFieldCore
	{
		private readonly TField[] _fields;

		protected EntityFieldsCore(int amountFields) { _fields = new TField[amountFields]; State = EntityState.New; }

		public int Count { get { return _fields.Length; } }
		public EntityState State { get; set; }
		public bool IsDirty { get; set; }

		public TField this[int index] { get { return _fields[index]; } set { _fields[index] = value; } }
		public TField this[string name] { get { return Array.Find(_fields, f => f != null && f.Name == name); } }

		public List<TField> PrimaryKeyFields { get { return new List<TField>(Array.FindAll(_fields, f => f != null && f.IsPrimaryKey)); } }
		public List<IEntityFieldCore> PrimaryKeyFieldsCore { get { return PrimaryKeyFields.ConvertAll(f => (IEntityFieldCore)f); } }

		public IEntityFieldCore GetFieldCore(int index) { return _fields[index]; }
		public void SetFieldCore(int index, IEntityFieldCore field) { _fields[index] = (TField)field; }
		public IEnumerator GetEnumerator() { return _fields.GetEnumerator(); }

		protected void CopyTo(EntityFieldsCore<TField> other, Func<TField, TField> clone)
		{
			for(int i = 0; i < _fields.Length; i++) { other._fields[i] = _fields[i] == null ? null : clone(_fields[i]); }
			other.State = State;
			other.IsDirty = IsDirty;
		}
	}

	[Serializable]
	public class EntityFields : EntityFieldsCore<IEntityField>, IEntityFields
	{
		public EntityFields(int amountFields) : base(amountFields) { }
		public EntityFields(int amountFields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameToIndex) : base(amountFields) { }

		public IEntityFields Clone()
		{
			EntityFields toReturn = new EntityFields(Count);
			CopyTo(toReturn, f => f.Clone());
			return toReturn;
		}
	}

	[Serializable]
	public class EntityFields2 : EntityFieldsCore<IEntityField2>, IEntityFields2
	{
		public EntityFields2(int amountFields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameToIndex) : base(amountFields) { }

		public IEntityFields2 Clone()
		{
			EntityFields2 toReturn = new EntityFields2(Count, null, null);
			CopyTo(toReturn, f => f.Clone());
			return toReturn;
		}
	}

	/// <summary>Fields left out of (or, when not Exclude, the only fields read by) a fetch.</summary>
	[Serializable]
	public class ExcludeIncludeFieldsList : List<IEntityFieldCore>
	{
		public ExcludeIncludeFieldsList() { ExcludeContainedFields = true; }
		public ExcludeIncludeFieldsList(bool excludeContainedFields) { ExcludeContainedFields = excludeContainedFields; }
		public bool ExcludeContainedFields { get; set; }

		internal bool Skips(IEntityFieldCore field)
		{
			bool contained = Exists(f => f.Name == field.Name && f.ContainingObjectName == field.ContainingObjectName);
			return ExcludeContainedFields ? contained : !contained;
		}
	}
}
