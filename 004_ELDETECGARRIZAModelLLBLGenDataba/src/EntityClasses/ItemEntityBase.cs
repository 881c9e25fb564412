using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data;

using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;


using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary> Entity base class which represents the base class for the entity 'Item'.<br/><br/></summary>
	[Serializable]
	public abstract class ItemEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection _item_;
		private bool	_alwaysFetchItem_, _alreadyFetchedItem_;
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection _dictionaryCollectionViaItem;
		private bool	_alwaysFetchDictionaryCollectionViaItem, _alreadyFetchedDictionaryCollectionViaItem;
		private DictionaryEntity _dictionary;
		private bool	_alwaysFetchDictionary, _alreadyFetchedDictionary, _dictionaryReturnsNewIfNotFound;
		private ItemEntity _item;
		private bool	_alwaysFetchItem, _alreadyFetchedItem, _itemReturnsNewIfNotFound;
		private static Dictionary<string, string>_customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name Dictionary</summary>
			public static readonly string Dictionary = "Dictionary";
			/// <summary>Member name Item</summary>
			public static readonly string Item = "Item";
			/// <summary>Member name Item_</summary>
			public static readonly string Item_ = "Item_";
			/// <summary>Member name DictionaryCollectionViaItem</summary>
			public static readonly string DictionaryCollectionViaItem = "DictionaryCollectionViaItem";
		}

		#region Class Constructors
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static ItemEntityBase()
		{
			// The tables are filled once per type, before any instance exists, and are shared by
			// all instances.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public ItemEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		public ItemEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public ItemEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="validator">The custom validator object for this ItemEntity</param>
		public ItemEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}


		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The names read here must be the same keys written in GetObjectData. A renamed key
			// throws on deserialization.
			this._item_ = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection)info.GetValue("_item_", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection));
			_alwaysFetchItem_ = info.GetBoolean("_alwaysFetchItem_");
			_alreadyFetchedItem_ = info.GetBoolean("_alreadyFetchedItem_");
			this._dictionaryCollectionViaItem = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection)info.GetValue("_dictionaryCollectionViaItem", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection));
			_alwaysFetchDictionaryCollectionViaItem = info.GetBoolean("_alwaysFetchDictionaryCollectionViaItem");
			_alreadyFetchedDictionaryCollectionViaItem = info.GetBoolean("_alreadyFetchedDictionaryCollectionViaItem");
			this._dictionary = (DictionaryEntity)info.GetValue("_dictionary", typeof(DictionaryEntity));
			if(_dictionary!=null)
			{
				// Event handlers are not serialized, so the AfterSave subscription on the related
				// entity is restored by hand here.
				_dictionary.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_dictionaryReturnsNewIfNotFound = info.GetBoolean("_dictionaryReturnsNewIfNotFound");
			_alwaysFetchDictionary = info.GetBoolean("_alwaysFetchDictionary");
			_alreadyFetchedDictionary = info.GetBoolean("_alreadyFetchedDictionary");
			this._item = (ItemEntity)info.GetValue("_item", typeof(ItemEntity));
			if(_item!=null)
			{
				_item.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_itemReturnsNewIfNotFound = info.GetBoolean("_itemReturnsNewIfNotFound");
			_alwaysFetchItem = info.GetBoolean("_alwaysFetchItem");
			_alreadyFetchedItem = info.GetBoolean("_alreadyFetchedItem");

			// This runs after all members are restored, so the base fixup sees the complete
			// related state.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		#endregion

		/// <summary>Performs the desync setup when a FK field changed which is used for setting up the synchronization, in the current transaction, of this entity with a related entity.</summary>
		/// <remarks>Usually used by generated derived classes.</remarks>
		/// <param name="fieldIndex">Index of the field which is tied to the FK which is used for synchronizing with a related entity.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((ItemFieldIndex)fieldIndex)
			{
				case ItemFieldIndex.FatherId:
					// Changing FatherId drops the parent reference and clears the fetched flag, so
					// the next Item access loads the parent the new key points to.
					DesetupSyncItem(true, false);
					_alreadyFetchedItem = false;
					break;
				case ItemFieldIndex.DictionaryId:
					// Changing DictionaryId works the same way: the old Dictionary is unlinked and
					// reloaded on the next access.
					DesetupSyncDictionary(true, false);
					_alreadyFetchedDictionary = false;
					break;
				default:
					// Any other field falls through to the base handling.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Returns the IInheritanceInfoProvider implementation for this entity class hierarchy.</summary>
		/// <returns>Implementation of IInheritanceInfoProvider for this entity class hierarchy.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Performs fixups for change tracked properties which have to know about their containing object, for example properties of type collection, after ReadXml or Deserialization, in order
		/// to make the change tracked properties to work properly.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			// After ReadXml or deserialization, a non-empty collection counts as fetched. An empty
			// one is treated as not fetched and is loaded again on first access.
			_alreadyFetchedItem_ = _item_.Count > 0;
			_alreadyFetchedDictionaryCollectionViaItem = _dictionaryCollectionViaItem.Count > 0;
			// A related single entity that was present in the data counts as fetched; a null one
			// triggers a lazy load later.
			_alreadyFetchedDictionary = (_dictionary != null);
			_alreadyFetchedItem = (_item != null);
		}
		
		
		
		/// <summary> Gets the relations for the field with the fieldname specified. These can be used for prefetch paths.
		/// </summary>
		/// <param name="fieldName">the  fieldname to get the relations for</param>
		/// <returns>a RelationCollection with the relations for the field specified, empty when the field isn't known</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return ItemEntity.GetRelationsForField(fieldName);
		}

		/// <summary> See <see cref="M:GetRelationsForFieldOfType"/>, this method is a static call to that method</summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name returns an empty collection instead of throwing.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Dictionary":
					toReturn.Add(Relations.DictionaryEntityUsingDictionaryId);
					break;
				case "Item":
					toReturn.Add(Relations.ItemEntityUsingIdFatherId);
					break;
				case "Item_":
					toReturn.Add(Relations.ItemEntityUsingFatherId);
					break;
				case "DictionaryCollectionViaItem":
					// This is the m:n hop. The start item, aliased "ItemEntity__", joins its
					// children, aliased "Item_"; those children then join their dictionaries. The
					// aliases here and in GetMultiDictionaryCollectionViaItem must stay in step.
					toReturn.Add(Relations.ItemEntityUsingFatherId, "ItemEntity__", "Item_", JoinHint.None);
					toReturn.Add(Relations.DictionaryEntityUsingDictionaryId, "Item_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Related entities and collections are written as null when the entity is marked for
			// deletion, so a deleted item does not carry its graph along.
			info.AddValue("_item_", (!this.MarkedForDeletion?_item_:null));
			info.AddValue("_alwaysFetchItem_", _alwaysFetchItem_);
			info.AddValue("_alreadyFetchedItem_", _alreadyFetchedItem_);
			info.AddValue("_dictionaryCollectionViaItem", (!this.MarkedForDeletion?_dictionaryCollectionViaItem:null));
			info.AddValue("_alwaysFetchDictionaryCollectionViaItem", _alwaysFetchDictionaryCollectionViaItem);
			info.AddValue("_alreadyFetchedDictionaryCollectionViaItem", _alreadyFetchedDictionaryCollectionViaItem);
			info.AddValue("_dictionary", (!this.MarkedForDeletion?_dictionary:null));
			info.AddValue("_dictionaryReturnsNewIfNotFound", _dictionaryReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchDictionary", _alwaysFetchDictionary);
			info.AddValue("_alreadyFetchedDictionary", _alreadyFetchedDictionary);
			info.AddValue("_item", (!this.MarkedForDeletion?_item:null));
			info.AddValue("_itemReturnsNewIfNotFound", _itemReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchItem", _alwaysFetchItem);
			info.AddValue("_alreadyFetchedItem", _alreadyFetchedItem);

			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Dictionary":
					_alreadyFetchedDictionary = true;
					this.Dictionary = (DictionaryEntity)entity;
					break;
				case "Item":
					_alreadyFetchedItem = true;
					this.Item = (ItemEntity)entity;
					break;
				case "Item_":
					_alreadyFetchedItem_ = true;
					// A null entity only marks the collection as fetched; nothing is added.
					if(entity!=null)
					{
						this.Item_.Add((ItemEntity)entity);
					}
					break;
				case "DictionaryCollectionViaItem":
					_alreadyFetchedDictionaryCollectionViaItem = true;
					if(entity!=null)
					{
						this.DictionaryCollectionViaItem.Add((DictionaryEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance relatedEntity. </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Dictionary":
					SetupSyncDictionary(relatedEntity);
					break;
				case "Item":
					SetupSyncItem(relatedEntity);
					break;
				case "Item_":
					// The collection's containing-entity info takes care of pointing the added
					// child's FatherId at this item.
					_item_.Add((ItemEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Dictionary":
					DesetupSyncDictionary(false, true);
					break;
				case "Item":
					DesetupSyncItem(false, true);
					break;
				case "Item_":
					// The base removal takes the child out of _item_ and signals the many-to-one
					// side when asked.
					base.PerformRelatedEntityRemoval(_item_, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets all related data objects, related to this entity using relations. These related entities are returned as collections.</summary>
		/// <returns>Dictionary with per name of the relation the related entity </returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Dictionary", _dictionary);
			toReturn.Add("Item", _item);
			// The collection is returned even when it is empty or not fetched yet; no fetch is
			// triggered here.
			toReturn.Add("Item_", _item_);
			toReturn.Add("DictionaryCollectionViaItem", _dictionaryCollectionViaItem);
			return toReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// The keys are the field names. Each field gets an empty table, so a lookup by any
			// mapped field name succeeds.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FatherId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DictionaryId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Key", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Value", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Flywight", fieldHashtable);
		}
		#endregion
		

		/// <summary>Removes the sync logic for member _dictionary</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncDictionary(bool signalRelatedEntity, bool resetFKFields)
		{
			// This detaches the property-changed handler and the sync with _dictionary. The field
			// is then nulled, so desync is never applied twice to the same reference.
			this.PerformDesetupSyncRelatedEntity( _dictionary, new PropertyChangedEventHandler( OnDictionaryPropertyChanged ), "Dictionary", Relations.DictionaryEntityUsingDictionaryId, true, signalRelatedEntity, "Item", resetFKFields, new int[] { (int)ItemFieldIndex.DictionaryId } );
			_dictionary = null;
		}
		
		/// <summary>setups the sync logic for member _dictionary</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDictionary(IEntity relatedEntity)
		{
			// Assigning the same instance again does nothing. This avoids an unlink and relink
			// that would reset the FK field.
			if(_dictionary==relatedEntity)
			{
				return;
			}
			// The previous Dictionary is unlinked and signalled first, with its FK reset, before
			// the new one is attached. This way two dictionaries never sync with this item at
			// once.
			DesetupSyncDictionary(true, true);
			_dictionary = (DictionaryEntity)relatedEntity;
			// Attaching syncs DictionaryId from the related entity and updates the fetched flag
			// through the ref argument.
			this.PerformSetupSyncRelatedEntity( _dictionary, new PropertyChangedEventHandler( OnDictionaryPropertyChanged ), "Dictionary", Relations.DictionaryEntityUsingDictionaryId, true, ref _alreadyFetchedDictionary, new string[] { } );
		}
		/// <summary>Called when a property has changed on the referenced entity _dictionary</summary>
		private void OnDictionaryPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Removes the sync logic for member _item</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncItem(bool signalRelatedEntity, bool resetFKFields)
		{
			// "Item_" is the collection name on the parent side, so the parent's child collection
			// is told when this link is removed.
			this.PerformDesetupSyncRelatedEntity( _item, new PropertyChangedEventHandler( OnItemPropertyChanged ), "Item", Relations.ItemEntityUsingIdFatherId, true, signalRelatedEntity, "Item_", resetFKFields, new int[] { (int)ItemFieldIndex.FatherId } );
			_item = null;
		}
		
		/// <summary>setups the sync logic for member _item</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncItem(IEntity relatedEntity)
		{
			// Re-setting the same parent instance is a no-op, which keeps FatherId untouched.
			if(_item==relatedEntity)
			{
				return;
			}
			// The old parent is released, and FatherId is reset, before the new parent is
			// attached.
			DesetupSyncItem(true, true);
			_item = (ItemEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _item, new PropertyChangedEventHandler( OnItemPropertyChanged ), "Item", Relations.ItemEntityUsingIdFatherId, true, ref _alreadyFetchedItem, new string[] { } );
		}
		/// <summary>Called when a property has changed on the referenced entity _item</summary>
		private void OnItemPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		




		/// <summary>Fetches the contents of this entity into itself from the persistent storage, using the passed in PK value for the PK to look for. After the fetch crud event 'AfterFetchEvent' is raised. </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary>Fetches the contents of this entity into itself from the persistent storage, using the passed in PK value for the PK to look for. After the fetch crud event 'AfterFetchEvent' is raised. </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary>Fetches the contents of this entity into itself from the persistent storage, using the passed in PK value for the PK to look for. After the fetch crud event 'AfterFetchEvent' is raised. </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Fetches the contents of this entity into itself from the persistent storage, using the passed in PK value for the PK to look for. After the fetch crud event 'AfterFetchEvent' is raised. </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>Refetches the contents of this entity into itself from the persistent storage. If the fetch succeeds, after that, the crud event 'After(X)FetchEvent' is raised where X is the according event name of the fetch's parent action. Example: if the SaveChanges() call needed to do a refetch, the event raised will be 'AfterSaveFetchEvent'.</summary>
		/// <returns>True if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// A refetch reads the row for the current Id value. If Id was changed in memory,
			// another row is loaded.
			return Fetch(this.Id, null, null, null);
		}

		/// <summary>Tests if the original field value for the field with fieldIndex specified is null. This is a special function as it is used with nullable fields</summary>
		/// <param name="fieldIndex"></param>
		/// <returns>True if the original field value of the field with the index specified is null. </returns>
		public bool TestOriginalFieldValueForNull(ItemFieldIndex fieldIndex)
		{
			return (Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests if the current field value for the field with fieldIndex specified is null. This is a special function as it is used with nullable fields</summary>
		/// <param name="fieldIndex"></param>
		/// <returns>True if the current field value of the field with the index specified is null. </returns>
		public bool TestCurrentFieldValueForNull(ItemFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}


		/// <summary>Gets all relations of the ItemEntity.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ItemRelations().GetAllRelations();
		}
		/// <summary> Retrieves the related entities of type 'ItemEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <returns>A filled collection of related entities</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem_(bool forceFetch)
		{
			return GetMultiItem_(forceFetch, _item_.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves the related entities of type 'ItemEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <param name="filter">Extra filter Predicate Expression to limit the entities to return based on the relation</param>
		/// <returns>A filled collection of related entities</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem_(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiItem_(forceFetch, _item_.EntityFactoryToUse, filter);
		}
		/// <summary> Retrieves the related entities of type 'ItemEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <param name="entityFactoryToUse">entityFactory to use</param>
		/// <returns>A filled collection of related entities</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem_(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiItem_(forceFetch, entityFactoryToUse, null);
		}
		
		/// <summary> Retrieves the related entities of type 'ItemEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <param name="entityFactoryToUse">entityFactory to use</param>
		/// <param name="filter">Extra filter Predicate Expression to limit the entities to return based on the relation</param>
		/// <returns>A filled collection of related entities</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem_(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{	
			// No fetch runs while the entity is being serialized or deserialized or is in design
			// mode. The collection is returned as it stands in those cases, even when forceFetch
			// or AlwaysFetch is set.
			if( ( !_alreadyFetchedItem_ || forceFetch || _alwaysFetchItem_) && !IsSerializing && !IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_item_.ParticipatesInTransaction)
					{
						// The collection joins the entity's transaction so the fetch reads within
						// that transaction.
						base.Transaction.Add(_item_);
					}
				}
				// the collection is only cleared before the fetch when forceFetch is true
				_item_.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_item_.EntityFactoryToUse = entityFactoryToUse;
				}
				// This loads the child items whose FatherId points at this item. The extra filter
				// only narrows that set.
				_item_.GetMultiManyToOne(null, this, filter);
				// Clearing is switched back on so later GetMulti calls on the collection behave
				// normally.
				_item_.SuppressClearInGetMulti=false;
				_alreadyFetchedItem_ = true;
			}
			return _item_;
		}
		
		/// <summary>Sets the collection parameters for the collection for 'Item_'. These settings will be taken into account
		/// when the property Item_ is requested or GetMultiItem_ is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval.</param>
		public virtual void SetCollectionParametersItem_(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_item_.SortClauses=sortClauses;
			_item_.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary> Retrieves the related entities of type 'DictionaryEntity' using a relation of type 'm:n' which is projected onto this entity</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <returns>A filled collection of related entities</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection GetMultiDictionaryCollectionViaItem(bool forceFetch)
		{
			return GetMultiDictionaryCollectionViaItem(forceFetch, _dictionaryCollectionViaItem.EntityFactoryToUse);
		}

		/// <summary> Retrieves the related entities of type 'DictionaryEntity' using a relation of type 'm:n' which is projected onto this entity</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities which weren't saved yet and will refetch the related entities.</param>
		/// <param name="entityFactoryToUse">entityFactory to use</param>
		/// <returns>A filled collection of related entities</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection GetMultiDictionaryCollectionViaItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{	
			if( ( !_alreadyFetchedDictionaryCollectionViaItem || forceFetch || _alwaysFetchDictionaryCollectionViaItem) && !IsSerializing && !IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_dictionaryCollectionViaItem.ParticipatesInTransaction)
					{
						base.Transaction.Add(_dictionaryCollectionViaItem);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// The alias "ItemEntity__" must match the start alias of the relations added for
				// "DictionaryCollectionViaItem" in GetRelationsForField, or the filter would not
				// bind to the joined item table.
				filter.Add(new FieldCompareValuePredicate(HelperClasses.ItemFields.Id, ComparisonOperator.Equal, this.Id, "ItemEntity__"));
				// the collection is only cleared before the fetch when forceFetch is true
				_dictionaryCollectionViaItem.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_dictionaryCollectionViaItem.EntityFactoryToUse = entityFactoryToUse;
				}
				// This joins from this item through its child items to their dictionaries, so it
				// returns the dictionaries of the children, not this item's own Dictionary.
				_dictionaryCollectionViaItem.GetMulti(filter, GetRelationsForField("DictionaryCollectionViaItem"));
				_dictionaryCollectionViaItem.SuppressClearInGetMulti=false;
				_alreadyFetchedDictionaryCollectionViaItem = true;
			}
			return _dictionaryCollectionViaItem;
		}

		/// <summary>Sets the collection parameters for the collection for 'DictionaryCollectionViaItem'. These settings will be taken into
		/// account when the property DictionaryCollectionViaItem is requested or GetMultiDictionaryCollectionViaItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset on retrieval.</param>
		public virtual void SetCollectionParametersDictionaryCollectionViaItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_dictionaryCollectionViaItem.SortClauses=sortClauses;
			_dictionaryCollectionViaItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'DictionaryEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'DictionaryEntity' which is related to this entity.</returns>
		public DictionaryEntity GetSingleDictionary()
		{
			return GetSingleDictionary(false);
		}
		
		/// <summary> Retrieves the related entity of type 'DictionaryEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'DictionaryEntity' which is related to this entity.</returns>
		public virtual DictionaryEntity GetSingleDictionary(bool forceFetch)
		{
			if( ( !_alreadyFetchedDictionary || forceFetch || _alwaysFetchDictionary) && !IsSerializing && !IsDeserializing && !base.InDesignMode)
			{
				// The base check decides whether the Dictionary may be lazily loaded through this
				// relation. When it says no, no query runs.
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.DictionaryEntityUsingDictionaryId);
				DictionaryEntity newEntity = new DictionaryEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.DictionaryId);
				}
				if(fetchResult)
				{
					if(base.ActiveContext != null)
					{
						// With an active context, the instance already tracked there for this key
						// is used, so the context keeps one object per row.
						newEntity = (DictionaryEntity)base.ActiveContext.Get(newEntity);
					}
					this.Dictionary = newEntity;
				}
				else
				{
					if(_dictionaryReturnsNewIfNotFound)
					{
						// When lazy loading is not allowed, an existing Dictionary reference is
						// kept rather than replaced by an empty entity. A new empty entity is only
						// assigned if nothing was set yet.
						if(performLazyLoading || (!performLazyLoading && _dictionary==null))
						{
							this.Dictionary = newEntity;
						}
					}
					else
					{
						this.Dictionary = null;
					}
				}
				// The flag takes the fetch result, so a not-found Dictionary is looked up again on
				// the next access instead of being cached as fetched.
				_alreadyFetchedDictionary = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					// The unused empty entity was enlisted before the fetch. It is taken out again
					// so the transaction does not try to save it.
					base.Transaction.Remove(newEntity);
				}
			}
			return _dictionary;
		}

		/// <summary> Retrieves the related entity of type 'ItemEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'ItemEntity' which is related to this entity.</returns>
		public ItemEntity GetSingleItem()
		{
			return GetSingleItem(false);
		}
		
		/// <summary> Retrieves the related entity of type 'ItemEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'ItemEntity' which is related to this entity.</returns>
		public virtual ItemEntity GetSingleItem(bool forceFetch)
		{
			if( ( !_alreadyFetchedItem || forceFetch || _alwaysFetchItem) && !IsSerializing && !IsDeserializing && !base.InDesignMode)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.ItemEntityUsingIdFatherId);
				ItemEntity newEntity = new ItemEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					// A null FatherId is looked up as Guid.Empty through GetValueOrDefault.
					fetchResult = newEntity.FetchUsingPK(this.FatherId.GetValueOrDefault());
				}
				if(fetchResult)
				{
					if(base.ActiveContext != null)
					{
						// The context returns its tracked instance for the parent so that instance
						// is shared.
						newEntity = (ItemEntity)base.ActiveContext.Get(newEntity);
					}
					this.Item = newEntity;
				}
				else
				{
					if(_itemReturnsNewIfNotFound)
					{
						// When lazy loading is not allowed, an existing parent reference is kept,
						// and an empty Item is only assigned if none was set.
						if(performLazyLoading || (!performLazyLoading && _item==null))
						{
							this.Item = newEntity;
						}
					}
					else
					{
						this.Item = null;
					}
				}
				// A parent that was not found is not cached, so every access retries the lookup
				// until one is found.
				_alreadyFetchedItem = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					// This removes the empty candidate enlisted before the fetch, so a failed
					// lookup leaves nothing extra in the transaction.
					base.Transaction.Remove(newEntity);
				}
			}
			return _item;
		}

		/// <summary>Gets a List of all entity references to other persistent objects from this entity as an array of IEntity object references. Object can be null.</summary>
		/// <returns>List with IEntity object references.</returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a List of all entity collections stored as member variables in this entity. </summary>
		/// <returns>List with IEntityCollection object references.</returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			// Only the child collection is listed. The dictionaries reached via children are a
			// read-only projection and are not saved through this entity.
			toReturn.Add(_item_);
			return toReturn;
		}

		/// <summary>Gets a List of all entity references to other persistent objects of this entity (so where the FK is) as an array of IEntity object references. Object can be null.</summary>
		/// <returns>List with IEntity (entity type classes which are 1:1 with an FK in our entity) object references.</returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			// The Dictionary and the parent Item hold the keys this item points at, so they are
			// listed for saving ahead of this entity.
			if(_dictionary!=null)
			{
				toReturn.Add(_dictionary);
			}
			if(_item!=null)
			{
				toReturn.Add(_item);
			}
			return toReturn;
		}

		
		/// <summary> Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new transaction object</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		

		/// <summary>
		/// Creates the provider of the default values for the types used in this entity.</summary>
		/// <returns>the newly created type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Performs the insert of a new entity into the persistent storage. Before the actual insert occurs, the passed in transaction object is enlisted. </summary>
		/// <returns>True if the entity insert succeeded and this entity is Dirty, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary> Performs a scan over all directly related entities, added after a fetch or save, and sets the 
		/// context of those entities to the same one as self.</summary>
		/// <remarks>Has to be used after a new graph is build, to pass Context objects to the 
		/// new graph objects</remarks>
		protected override void AddInternalsToContext()
		{
			// The collections always exist after InitClassMembers, so only the single references
			// need a null check.
			_item_.ActiveContext = base.ActiveContext;
			
			_dictionaryCollectionViaItem.ActiveContext = base.ActiveContext;
			
			if(_dictionary!=null)
			{
				_dictionary.ActiveContext = base.ActiveContext;
			}

			if(_item!=null)
			{
				_item.ActiveContext = base.ActiveContext;
			}
		}	

		/// <summary>Performs the update of an existing entity in the persistent storage. Before the actual update occurs, the passed in transaction object is enlisted. </summary>
		/// <returns>True if the entity update succeeded and this entity is Dirty, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update of an existing entity in the persistent storage on the specified filter. Before the actual update occurs, the passed in transaction object is enlisted. </summary>
		/// <param name="updateRestriction">Predicate expression which should be used as the filter for the update.</param>
		/// <returns>True if the entity update succeeded and this entity is Dirty, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.ItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
				

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">The validator object, pass null if no validator is to be used</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Fields exist before InitClassMembers runs here, and IsNew is set, so the entity is
			// inserted on its first save.
			Fields = CreateFields();
			IsNew = true;
			Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary>
		/// Creates the Fields collection this EntityBase will use, containing all the EntityField objects which will be used by the fields in this particular Entity object</summary>
		/// <returns>Fully created EntityFields collection</returns>
		/// <remarks>Is virtual to support more than one type definition for the same entity.</remarks>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
		}


		/// <summary>Initializes the class and fetches the data for the PK value specified</summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="validator">The IValidator instance to use in this class</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;

			// Unlike InitClassEmpty, member collections are created before Fields here, so the
			// prefetch path in Fetch can fill them during the fetch.
			InitClassMembers();
			Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// A failed fetch, such as an unknown id, leaves the object marked as new, so a later
			// save inserts it instead of updating it.
			IsNew = !wasSuccesful;

			OnInitialized();
		}
		
		/// <summary>Initializes the member collections and helper objects. Called from all constructors.</summary>
		private void InitClassMembers()
		{
			// The containing info names "Item" as the field on each child, so added children get
			// their parent link set to this item.
			_item_ = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection((IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ItemEntityFactory());
			_item_.SetContainingEntityInfo(this, "Item");
			_alwaysFetchItem_ = false;
			_alreadyFetchedItem_ = false;
			_dictionaryCollectionViaItem = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection((IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DictionaryEntityFactory());
			_alwaysFetchDictionaryCollectionViaItem = false;
			_alreadyFetchedDictionaryCollectionViaItem = false;

			_dictionary = null;
			// By default a missing Dictionary or parent yields a new empty entity rather than
			// null.
			_dictionaryReturnsNewIfNotFound = true;
			_alwaysFetchDictionary = false;
			_alreadyFetchedDictionary = false;
			_item = null;
			_itemReturnsNewIfNotFound = true;
			_alwaysFetchItem = false;
			_alreadyFetchedItem = false;
			// Injection runs after all members have their defaults, so injected values are not
			// overwritten.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
	
		
		/// <summary>Fetches the contents of this entity into itself from the persistent storage, using the passed in PK value for the PK to look for. After the fetch crud event 'AfterFetchEvent' is raised. </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetching the graph, if supported</param>
		/// <param name="contextToUse">The Context instance. When the Context instance is filled with objects, the objects will become a part of that context and will use the referenced unit of work (if used)</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance to use, which will limit the to-be-fetched fields to those which it specifies.</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{				
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				// The actual fetch was successful when the state of the entity switches to the Fetched state.
				Fields[0].ForcedCurrentValueWrite(id);		// direct write, so direct read will be used, otherwise you get circular loop.
				// Success is judged by the entity state after the call, not by a return value. The
				// entity counts as fetched only when the DAO has moved Fields to
				// EntityState.Fetched; a missing row leaves it in another state and this method
				// returns false.
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// This runs in finally, so OnFetchComplete is paired with OnFetch even when the
				// DAO throws.
				OnFetchComplete();
			}
		}	
		
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Fully created DAO</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateItemDAO();
		}

		/// <summary> Creates an empty instance of an EntityFactory for the entity related to this object</summary>
		/// <returns>Empty EntityFactory for the entity related to this object</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ItemEntityFactory();
		}		


		#region Class Property Declarations

		/// <summary>Returns the RelationCollection with all relations of this type of entity. If no relations are present, an empty collection is returned.</summary>
		/// <remarks>This property was introduced for usage through ORM frameworks which cannot use the static Relations object directly</remarks>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ItemRelations Relations
		{
			// Each access builds a new relations object. This lets callers such as
			// PrefetchPathDictionaryCollectionViaItem set aliases on a relation without affecting
			// others.
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ItemRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to write to this collection.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Returns a PrefetchPathElement object which contains in it all data to prefetch the related entities of type 'Item_' for this entity. This method is used by other prefetch path generation
		/// methods and isn't intended to be used publicly.</summary>
		/// <returns>PrefetchPathElement with the information to prefetch related entities of type 'Item_' for all entities of this entity's type</returns>
		public static IPrefetchPathElement PrefetchPathItem_
		{
			// Index 0 is taken because "Item_" maps to exactly one relation in
			// GetRelationsForField.
			get { return new PrefetchPathElement((IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection(), (IEntityRelation)GetRelationsForField("Item_")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, 0, null, null, null, "Item_", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a PrefetchPathElement object which contains in it all data to prefetch the m:n related entities of type 'DictionaryCollectionViaItem' for this entity.</summary>
		/// <returns>PrefetchPathElement with the information to prefetch the m:n related entities of type 'DictionaryCollectionViaItem' for all entities of this entity's type: the path is 'hop over' a related entity</returns>
		public static IPrefetchPathElement PrefetchPathDictionaryCollectionViaItem
		{
			get
			{
				IEntityRelation relationItem=Relations.ItemEntityUsingFatherId;
				// The aliases are set on a fresh relation from the Relations getter, so shared
				// relation objects stay untouched. "Item_" matches the alias used in
				// GetRelationsForField.
				relationItem.SetAliases(string.Empty, "Item_");
				return new PrefetchPathElement((IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection(), relationItem, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity, 0, null, null, GetRelationsForField("DictionaryCollectionViaItem"), "DictionaryCollectionViaItem", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}

		/// <summary>Returns a PrefetchPathElement object which contains in it all data to prefetch the related entities of type 'Dictionary' for this entity. This method is used by other prefetch path generation
		/// methods and isn't intended to be used publicly.</summary>
		/// <returns>PrefetchPathElement with the information to prefetch related entities of type 'Dictionary' for all entities of this entity's type</returns>
		public static IPrefetchPathElement PrefetchPathDictionary
		{
			// This relies on "Dictionary" mapping to a single relation.
			get { return new PrefetchPathElement((IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection(), (IEntityRelation)GetRelationsForField("Dictionary")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity, 0, null, null, null, "Dictionary", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns a PrefetchPathElement object which contains in it all data to prefetch the related entities of type 'Item' for this entity. This method is used by other prefetch path generation
		/// methods and isn't intended to be used publicly.</summary>
		/// <returns>PrefetchPathElement with the information to prefetch related entities of type 'Item' for all entities of this entity's type</returns>
		public static IPrefetchPathElement PrefetchPathItem
		{
			// This relies on "Item" mapping to a single relation, the one from FatherId to the
			// parent's Id.
			get { return new PrefetchPathElement((IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection(), (IEntityRelation)GetRelationsForField("Item")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, 0, null, null, null, "Item", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		
		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			get { return "ItemEntity";}
		}
		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to write to this collection.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType 
		{ 
			get { return ItemEntity.CustomProperties;}
		}
		
		/// <summary>Gets the field custom properties hashtable, which contains custom properties per field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties 
		{
			get { return _fieldsCustomProperties;}
		}
		
		#endregion
		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to write to this collection.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{ 
			get { return ItemEntity.FieldsCustomProperties;}
		}
		
		/// <summary> The Id property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."ID"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): false, true, false, false</remarks>
		public virtual System.Guid Id
		{
			// Id is the primary key that Fetch writes into field 0 before reading.
			get { return (System.Guid)GetValue((int)ItemFieldIndex.Id, true); }
			set	{ SetValue((int)ItemFieldIndex.Id, value, true); }
		}

		/// <summary> The FatherId property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."FatherID"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): true, false, false, false</remarks>
		public virtual System.Nullable<System.Guid> FatherId
		{
			get { return (System.Nullable<System.Guid>)GetValue((int)ItemFieldIndex.FatherId, false); }
			// FatherId is nullable, so an item without a parent stores null here.
			set	{ SetValue((int)ItemFieldIndex.FatherId, value, true); }
		}

		/// <summary> The DictionaryId property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."DictionaryID"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): false, false, false, false</remarks>
		public virtual System.Guid DictionaryId
		{
			// DictionaryId is required; a changed value unlinks the cached Dictionary through
			// PerformDesyncSetupFKFieldChange.
			get { return (System.Guid)GetValue((int)ItemFieldIndex.DictionaryId, true); }
			set	{ SetValue((int)ItemFieldIndex.DictionaryId, value, true); }
		}

		/// <summary> The Key property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."Key"<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 2147483647<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): false, false, false, false</remarks>
		public virtual System.String Key
		{
			get { return (System.String)GetValue((int)ItemFieldIndex.Key, true); }
			set	{ SetValue((int)ItemFieldIndex.Key, value, true); }
		}

		/// <summary> The Value property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."Value"<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 2147483647<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): false, false, false, false</remarks>
		public virtual System.String Value
		{
			get { return (System.String)GetValue((int)ItemFieldIndex.Value, true); }
			set	{ SetValue((int)ItemFieldIndex.Value, value, true); }
		}

		/// <summary> The Flywight property of the Entity Item<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Item"."Flywight"<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 2147483647<br/>Table field behavior characteristics (is nullable, is PK?, is identity?, is generated?): false, false, false, false</remarks>
		public virtual System.String Flywight
		{
			get { return (System.String)GetValue((int)ItemFieldIndex.Flywight, true); }
			set	{ SetValue((int)ItemFieldIndex.Flywight, value, true); }
		}



		/// <summary> Gets the related entities of type 'ItemEntity', fetching them when they weren't fetched yet.<br/><br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection Item_
		{
			get { return GetMultiItem_(false); }
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'Item_' is always refetched from the database in the getter. If this property is false, the related entity is only
		/// fetched once. If you set it to false, no new fetch will occur. Otherwise, each call to Item_ will silently result in ano  other fetch.</summary>
		[Browsable(false)]
		public bool AlwaysFetchItem_
		{
			get	{ return _alwaysFetchItem_; }
			set	{ _alwaysFetchItem_ = value; }
		}

		/// <summary>Gets / sets a value indicating whether related entities of type 'Item_' were already fetched. Setting this property to false when the properties were already fetched
		/// will clear the currently loaded related entities from this entity. This can be used to trigger a refetch in the future.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedItem_
		{
			get { return _alreadyFetchedItem_;}
			set 
			{
				// Switching the flag off after a fetch empties the loaded children, so the next
				// access loads them fresh.
				if(_alreadyFetchedItem_ && !value && (_item_ != null))
				{
					_item_.Clear();
				}
				_alreadyFetchedItem_ = value;
			}
		}

		/// <summary> Gets the related entities of type 'DictionaryEntity' via the child items, fetching them when they weren't fetched yet.<br/><br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DictionaryCollection DictionaryCollectionViaItem
		{
			get { return GetMultiDictionaryCollectionViaItem(false); }
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'DictionaryCollectionViaItem' is always refetched from the database in the getter. If this property is false, the related entity is only
		/// fetched once. If you set it to false, no new fetch will occur. Otherwise, each call to DictionaryCollectionViaItem will silently result in ano  other fetch.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDictionaryCollectionViaItem
		{
			get	{ return _alwaysFetchDictionaryCollectionViaItem; }
			set	{ _alwaysFetchDictionaryCollectionViaItem = value; }
		}

		/// <summary>Gets / sets a value indicating whether related entities of type 'DictionaryCollectionViaItem' were already fetched. Setting this property to false when the properties were already fetched
		/// will clear the currently loaded related entities from this entity. This can be used to trigger a refetch in the future.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedDictionaryCollectionViaItem
		{
			get { return _alreadyFetchedDictionaryCollectionViaItem;}
			set 
			{
				// Switching the flag off empties the loaded dictionaries, so the next access
				// queries them again.
				if(_alreadyFetchedDictionaryCollectionViaItem && !value && (_dictionaryCollectionViaItem != null))
				{
					_dictionaryCollectionViaItem.Clear();
				}
				_alreadyFetchedDictionaryCollectionViaItem = value;
			}
		}

		/// <summary> Gets / sets related entity of type 'DictionaryEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual DictionaryEntity Dictionary
		{
			get { return GetSingleDictionary(false); }
			set
			{
				// During deserialization the link is restored directly without notifying the other
				// side. That side is being rebuilt from the same stream.
				if(IsDeserializing)
				{
					SetupSyncDictionary(value);
				}
				else
				{
					if(value==null)
					{
						if(_dictionary != null)
						{
							// Unlinking goes through the related entity so both sides and the FK
							// are updated together. Assigning null with no current Dictionary
							// changes nothing.
							_dictionary.UnsetRelatedEntity(this, "Item");
						}
					}
					else
					{
						if(_dictionary!=value)
						{
							// Linking goes through the related entity, which calls back into
							// SetRelatedEntity here. This keeps both sides in step.
							value.SetRelatedEntity(this, "Item");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'Dictionary' is always refetched from the database in the getter. If this property is false, the related entity is only
		/// fetched once. If you set it to false, no new fetch will occur. Otherwise, each call to Dictionary will silently result in ano  other fetch.</summary>
		[Browsable(false)]
		public bool AlwaysFetchDictionary
		{
			get	{ return _alwaysFetchDictionary; }
			set	{ _alwaysFetchDictionary = value; }
		}

		/// <summary>Gets / sets a value indicating whether related entity of type 'Dictionary' was already fetched. Setting this property to false when the property was already fetched
		/// will set the property to null, effectively unsetting the related entity. Setting this property to false is a state change, and it will not trigger an actual refetch from
		/// the database when the property is requested the next time.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedDictionary
		{
			get { return _alreadyFetchedDictionary;}
			set 
			{
				// Switching the flag off unlinks the current Dictionary through the property
				// setter.
				if(_alreadyFetchedDictionary && !value)
				{
					this.Dictionary = null;
				}
				_alreadyFetchedDictionary = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether Dictionary is not found in the database when the entity is fetched. Default is true tha  t a new, empty, entity is 
		/// assigned to Dictionary if the fetch yielded ano  result. Set it to false to leave Dictionary empty / null.</summary>
		[Browsable(false)]
		public bool DictionaryReturnsNewIfNotFound
		{
			get	{ return _dictionaryReturnsNewIfNotFound; }
			set	{ _dictionaryReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets / sets related entity of type 'ItemEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual ItemEntity Item
		{
			get { return GetSingleItem(false); }
			set
			{
				if(IsDeserializing)
				{
					SetupSyncItem(value);
				}
				else
				{
					if(value==null)
					{
						if(_item != null)
						{
							// Clearing the parent removes this item from the parent's "Item_"
							// collection, and that removal in turn unsets the reference here.
							_item.UnsetRelatedEntity(this, "Item_");
						}
					}
					else
					{
						if(_item!=value)
						{
							// The new parent adds this item to its child collection, which then
							// calls back to set _item and FatherId.
							value.SetRelatedEntity(this, "Item_");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'Item' is always refetched from the database in the getter. If this property is false, the related entity is only
		/// fetched once. If you set it to false, no new fetch will occur. Otherwise, each call to Item will silently result in ano  other fetch.</summary>
		[Browsable(false)]
		public bool AlwaysFetchItem
		{
			get	{ return _alwaysFetchItem; }
			set	{ _alwaysFetchItem = value; }
		}

		/// <summary>Gets / sets a value indicating whether related entity of type 'Item' was already fetched. Setting this property to false when the property was already fetched
		/// will set the property to null, effectively unsetting the related entity. Setting this property to false is a state change, and it will not trigger an actual refetch from
		/// the database when the property is requested the next time.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedItem
		{
			get { return _alreadyFetchedItem;}
			set 
			{
				// Switching the flag off unlinks the current parent through the property setter.
				if(_alreadyFetchedItem && !value)
				{
					this.Item = null;
				}
				_alreadyFetchedItem = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether Item is not found in the database when the entity is fetched. Default is true tha  t a new, empty, entity is 
		/// assigned to Item if the fetch yielded ano  result. Set it to false to leave Item empty / null.</summary>
		[Browsable(false)]
		public bool ItemReturnsNewIfNotFound
		{
			get	{ return _itemReturnsNewIfNotFound; }
			set	{ _itemReturnsNewIfNotFound = value; }
		}


		/// <summary> Indicates whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType 
		{
			get { return false;}
		}

		/// <summary>Gets the type of the inheritance hierarchy this entity is in.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType 
		{
			get {return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}		

		/// <summary>Gets an integer value which represents the entity type of this entity object. Mainly used by reflective code in the framework so no direct comparisons with
		/// an enum have to be done.</summary>		
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity;}
		}
	}
}
