// Stand-in for the entity state shared by both ORM families of SD.LLBLGen.Pro.ORMSupportClasses: field
// values with changed flags, the sync of foreign key fields with assigned related entities, the save order of
// a recursive save, and the prefetch of related members by follow-up IN queries. Written only from what the
// callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	[Serializable]
	public abstract class EntityCoreBase : IEntityCore
	{
		[NonSerialized] private ITypeDefaultValue _typeDefaultValueProvider;
		[NonSerialized] private List<KeyValuePair<IEntityCore, IEntityRelation>> _syncs = new List<KeyValuePair<IEntityCore, IEntityRelation>>();
		[NonSerialized] private PropertyChangedEventHandler _propertyChanged;
		[NonSerialized] private EventHandler _afterSave;
		private readonly Guid _objectID = Guid.NewGuid();

		protected EntityCoreBase() { }

		protected EntityCoreBase(SerializationInfo info, StreamingContext context)
		{
			SetFieldsCore((IEntityFieldsCore)info.GetValue("_fields", typeof(IEntityFieldsCore)));
			IsNew = info.GetBoolean("_isNew");
		}

		public abstract IEntityFieldsCore FieldsCore { get; }
		internal abstract void SetFieldsCore(IEntityFieldsCore fields);

		public bool IsNew { get; set; }
		public bool IsDirty
		{
			get { return FieldsCore != null && FieldsCore.IsDirty; }
			set { if(FieldsCore != null) { FieldsCore.IsDirty = value; } }
		}
		public bool MarkedForDeletion { get; set; }
		public Guid ObjectID { get { return _objectID; } }
		public IValidator Validator { get; set; }
		public Context ActiveContext { get; set; }
		/// <summary>
		/// IsSerializing and IsDeserializing always return false in this stub, unlike LLBLGen Pro,
		/// where they are true while the entity is being serialized or deserialized.
		/// </summary>
		public bool IsSerializing { get { return false; } }
		public bool IsDeserializing { get { return false; } }
		public bool InDesignMode { get { return false; } }

		public abstract string LLBLGenProEntityName { get; }
		public virtual int LLBLGenProEntityTypeValue { get { return 0; } }
		protected virtual InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }
		protected virtual bool LLBLGenProIsSubType { get { return false; } }
		public virtual Dictionary<string, string> CustomPropertiesOfType { get { return new Dictionary<string, string>(); } }
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return new Dictionary<string, Dictionary<string, string>>(); } }
		public static Dictionary<string, string> CustomProperties { get { return new Dictionary<string, string>(); } }
		public static RelationCollection GetRelationsForField(string fieldName) { return new RelationCollection(); }

		public virtual Dictionary<string, object> GetRelatedData() { return new Dictionary<string, object>(); }
		public virtual List<IEntityRelation> GetAllRelations() { return new List<IEntityRelation>(); }
		public virtual RelationCollection GetRelationsForFieldOfType(string fieldName) { return new RelationCollection(); }
		protected virtual IInheritanceInfoProvider GetInheritanceInfoProvider() { return null; }
		protected virtual ITypeDefaultValue CreateTypeDefaultValueProvider() { return null; }
		protected virtual void AddInternalsToContext() { }
		protected virtual void PerformDesyncSetupFKFieldChange(int fieldIndex) { }

		// hooks the generated code calls
		protected virtual void OnInitializing() { }
		protected virtual void OnInitialized() { }
		protected virtual void OnInitClassMembersComplete() { }
		protected virtual void PerformDependencyInjection() { }
		protected virtual void OnFetch() { }
		protected virtual void OnFetchComplete() { }

		public event PropertyChangedEventHandler PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
		public event EventHandler AfterSave { add { _afterSave += value; } remove { _afterSave -= value; } }

		protected void OnPropertyChanged(string propertyName)
		{
			if(_propertyChanged != null) { _propertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
		}

		// ------------------------------------------------------------ field values
		/// <summary>The field's current value; a null one replaced by its type's default when asked.</summary>
		public object GetValue(int fieldIndex, bool returnDefaultIfNull)
		{
			IEntityFieldCore field = FieldsCore.GetFieldCore(fieldIndex);
			object value = field.CurrentValue;
			if(value == null && returnDefaultIfNull)
			{
				if(_typeDefaultValueProvider == null) { _typeDefaultValueProvider = CreateTypeDefaultValueProvider(); }
				if(_typeDefaultValueProvider != null) { value = _typeDefaultValueProvider.DefaultValue(Nullable.GetUnderlyingType(field.DataType) ?? field.DataType); }
			}
			return value;
		}

		/// <summary>Sets a field; an equal value changes nothing. A changed foreign key detaches the related entity.</summary>
		protected bool SetValue(int fieldIndex, object value, bool performDesyncForFKFields)
		{
			IEntityFieldCore field = FieldsCore.GetFieldCore(fieldIndex);
			if(Equals(field.CurrentValue, value)) { return false; }
			field.CurrentValue = value;
			field.IsChanged = true;
			FieldsCore.IsDirty = true;
			if(performDesyncForFKFields && field.IsForeignKey) { PerformDesyncSetupFKFieldChange(fieldIndex); }
			OnPropertyChanged(field.Name);
			return true;
		}

		public bool CheckIfCurrentFieldValueIsNull(int fieldIndex)
		{
			return FieldsCore.GetFieldCore(fieldIndex).CurrentValue == null;
		}

		/// <summary>Lazy loading over a m:1 relation is pointless while a foreign key field is null.</summary>
		protected bool CheckIfLazyLoadingShouldOccur(IEntityRelation relation)
		{
			List<IEntityFieldCore> fkFields = relation.StartEntityIsPkSide ? relation.GetAllPKEntityFieldCoreObjects() : relation.GetAllFKEntityFieldCoreObjects();
			foreach(IEntityFieldCore fk in fkFields)
			{
				if(FieldsCore.GetFieldCore(fk.FieldIndex).CurrentValue == null) { return false; }
			}
			return true;
		}

		/// <summary>After a save: the values are the database's now.</summary>
		internal void AcceptSaved()
		{
			for(int i = 0; i < FieldsCore.Count; i++) { FieldsCore.GetFieldCore(i).AcceptChange(); }
			FieldsCore.IsDirty = false;
			FieldsCore.State = EntityState.Fetched;
			IsNew = false;
			if(_afterSave != null) { _afterSave(this, EventArgs.Empty); }
		}

		/// <summary>After a fetch: the row's values, none changed.</summary>
		internal void ApplyRow(object[] row, ExcludeIncludeFieldsList excluded)
		{
			for(int i = 0; i < FieldsCore.Count; i++)
			{
				IEntityFieldCore field = FieldsCore.GetFieldCore(i);
				if(excluded != null && excluded.Skips(field)) { field.ForcedCurrentValueWrite(null); continue; }
				field.ForcedCurrentValueWrite(row[i]);
			}
			FieldsCore.IsDirty = false;
			FieldsCore.State = EntityState.Fetched;
			IsNew = false;
		}

		internal object[] Snapshot()
		{
			List<object> state = new List<object> { IsNew, FieldsCore.IsDirty, FieldsCore.State };
			for(int i = 0; i < FieldsCore.Count; i++)
			{
				IEntityFieldCore f = FieldsCore.GetFieldCore(i);
				state.Add(new object[] { f.CurrentValue, f.DbValue, f.IsChanged, f.IsNull });
			}
			return state.ToArray();
		}

		internal void Restore(object[] state)
		{
			IsNew = (bool)state[0];
			FieldsCore.IsDirty = (bool)state[1];
			FieldsCore.State = (EntityState)state[2];
			for(int i = 0; i < FieldsCore.Count; i++)
			{
				object[] f = (object[])state[i + 3];
				IEntityFieldCore field = FieldsCore.GetFieldCore(i);
				field.ForcedCurrentValueWrite(f[0], f[1]);
				field.IsChanged = (bool)f[2];
				field.IsNull = (bool)f[3];
			}
		}

		// ------------------------------------------------------------ related entities
		internal abstract IEnumerable<IEntityCore> DependentCore();
		internal abstract IEnumerable<IEntityCore> DependingCore();
		internal abstract IEnumerable<IEntityCollectionCore> MemberCollectionsCore();
		internal abstract void UnsetRelatedEntityCore(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
		internal abstract void SetRelatedEntityPropertyCore(string propertyName, IEntityCore entity);

		/// <summary>Keeps the foreign key fields of this entity equal to the primary key of the related entity.</summary>
		internal void SetupSync(IEntityCore relatedEntity, PropertyChangedEventHandler handler, IEntityRelation relation, bool relatedEntityIsPkSide)
		{
			if(relatedEntity == null) { return; }
			relatedEntity.AfterSave += OnEntityAfterSave;
			if(handler != null) { relatedEntity.PropertyChanged += handler; }
			_syncs.Add(new KeyValuePair<IEntityCore, IEntityRelation>(relatedEntity, relation));
			if(relatedEntityIsPkSide) { SyncForeignKeys(relatedEntity, relation); }
		}

		internal void DesetupSync(IEntityCore relatedEntity, PropertyChangedEventHandler handler, IEntityRelation relation, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields, int[] fkFieldIndexes)
		{
			if(relatedEntity == null) { return; }
			relatedEntity.AfterSave -= OnEntityAfterSave;
			if(handler != null) { relatedEntity.PropertyChanged -= handler; }
			_syncs.RemoveAll(s => ReferenceEquals(s.Key, relatedEntity));
			if(signalRelatedEntity)
			{
				EntityCoreBase related = relatedEntity as EntityCoreBase;
				if(related != null) { related.UnsetRelatedEntityCore(this, relatedEntityFieldName, false); }
			}
			if(resetFKFields && fkFieldIndexes != null)
			{
				foreach(int index in fkFieldIndexes)
				{
					if(FieldsCore.GetFieldCore(index).IsNullable) { SetValue(index, null, false); }
				}
			}
		}

		private void SyncForeignKeys(IEntityCore pkSide, IEntityRelation relation)
		{
			List<IEntityFieldCore> pk = relation.GetAllPKEntityFieldCoreObjects();
			List<IEntityFieldCore> fk = relation.GetAllFKEntityFieldCoreObjects();
			for(int i = 0; i < pk.Count; i++)
			{
				object value = pkSide.FieldsCore.GetFieldCore(pk[i].FieldIndex).CurrentValue;
				if(value != null) { SetValue(fk[i].FieldIndex, value, false); }
			}
		}

		/// <summary>A related (primary key side) entity was saved: take over its key.</summary>
		protected void OnEntityAfterSave(object sender, EventArgs e)
		{
			foreach(KeyValuePair<IEntityCore, IEntityRelation> sync in _syncs.ToArray())
			{
				if(ReferenceEquals(sync.Key, sender)) { SyncForeignKeys((IEntityCore)sender, sync.Value); }
			}
		}

		/// <summary>Order of a recursive save: what this depends on, this, what depends on this, its member collections.</summary>
		internal static void CollectSaveOrder(IEntityCore entity, HashSet<IEntityCore> visited, List<EntityCoreBase> order)
		{
			EntityCoreBase core = entity as EntityCoreBase;
			if(core == null || !visited.Add(entity)) { return; }
			foreach(IEntityCore dependent in core.DependentCore()) { CollectSaveOrder(dependent, visited, order); }
			order.Add(core);
			foreach(IEntityCore depending in core.DependingCore()) { CollectSaveOrder(depending, visited, order); }
			foreach(IEntityCollectionCore collection in core.MemberCollectionsCore())
			{
				if(collection == null) { continue; }
				foreach(IEntityCore member in collection) { CollectSaveOrder(member, visited, order); }
			}
		}

		internal static List<EntityCoreBase> SaveOrder(IEntityCore entity, bool recurse)
		{
			List<EntityCoreBase> order = new List<EntityCoreBase>();
			if(recurse) { CollectSaveOrder(entity, new HashSet<IEntityCore>(), order); }
			else { order.Add((EntityCoreBase)entity); }
			return order.FindAll(e => e.IsNew || e.IsDirty);
		}

		// ------------------------------------------------------------ serialization
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_fields", FieldsCore);
			info.AddValue("_isNew", IsNew);
		}

		[OnDeserialized]
		private void OnDeserializedCore(StreamingContext context)
		{
			_syncs = new List<KeyValuePair<IEntityCore, IEntityRelation>>();
		}
	}

	/// <summary>Fills the members named by a prefetch path with follow-up queries on the key values of the parents.</summary>
	internal static class PrefetchEngine
	{
		private const int Batch = 1000;

		internal static void Fetch(QueryEngine engine, IList<IEntityCore> parents, IPrefetchPathCore path, Func<object, IEntityCore> createTarget)
		{
			if(path == null || parents.Count == 0) { return; }
			foreach(IPrefetchPathElementCore element in path)
			{
				EntityRelation relation = (EntityRelation)element.Relation;
				IEntityFieldCore pk = relation.GetAllPKEntityFieldCoreObjects()[0];
				IEntityFieldCore fk = relation.GetAllFKEntityFieldCoreObjects()[0];
				bool parentIsPkSide = relation.StartEntityIsPkSide;
				// the parent's key field, and the column of the fetched rows that holds it
				IEntityFieldCore parentField = parentIsPkSide ? pk : fk;
				IEntityFieldCore linkField = parentIsPkSide ? fk : pk;
				string linkAlias = element.TypeOfRelation == RelationType.ManyToMany ? relation.AliasEndEntity : null;
				IRelationCollection relations = element.TypeOfRelation == RelationType.ManyToMany ? element.ExtraRelations : null;

				Dictionary<object, List<IEntityCore>> parentsByKey = new Dictionary<object, List<IEntityCore>>();
				foreach(IEntityCore parent in parents)
				{
					((EntityCoreBase)parent).SetRelatedEntityPropertyCore(element.PropertyName, null);
					object key = parent.FieldsCore.GetFieldCore(parentField.FieldIndex).CurrentValue;
					if(key == null) { continue; }
					List<IEntityCore> list;
					if(!parentsByKey.TryGetValue(key, out list)) { list = new List<IEntityCore>(); parentsByKey.Add(key, list); }
					list.Add(parent);
				}

				IEntityCore template = createTarget(element.RetrievalCollection);
				List<IEntityFieldCore> fields = new List<IEntityFieldCore>();
				for(int i = 0; i < template.FieldsCore.Count; i++) { fields.Add(template.FieldsCore.GetFieldCore(i)); }
				List<KeyValuePair<IEntityFieldCore, string>> extra = new List<KeyValuePair<IEntityFieldCore, string>> { new KeyValuePair<IEntityFieldCore, string>(linkField, linkAlias) };
				List<IEntityCore> fetched = new List<IEntityCore>();
				List<object> keys = parentsByKey.Keys.ToList();
				for(int start = 0; start < keys.Count; start += Batch)
				{
					PredicateExpression filter = new PredicateExpression(new FieldInPredicate(linkField, linkAlias, keys.GetRange(start, Math.Min(Batch, keys.Count - start))));
					if(element.Filter != null) { filter.AddWithAnd(element.Filter); }
					foreach(object[] row in engine.Select(fields, filter, relations, element.Sorter, 0, 0, 0, null, extra))
					{
						IEntityCore target = createTarget(element.RetrievalCollection);
						((EntityCoreBase)target).ApplyRow(row, null);
						fetched.Add(target);
						List<IEntityCore> owners;
						if(parentsByKey.TryGetValue(row[fields.Count], out owners))
						{
							foreach(IEntityCore owner in owners) { ((EntityCoreBase)owner).SetRelatedEntityPropertyCore(element.PropertyName, target); }
						}
					}
				}
				Fetch(engine, fetched, element.SubPathCore, createTarget);
			}
		}
	}
}
