///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.9
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>Entity base class which represents the base class for all Entities. This class is abstract.</summary>
	[Serializable]
	public abstract partial class DictionaryEntityBase : CommonEntityBase, ISerializable
	{
		#region Class Member Declarations
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection	_item;
		private bool	_alwaysFetchItem, _alreadyFetchedItem;
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection _itemCollectionViaItem;
		private bool	_alwaysFetchItemCollectionViaItem, _alreadyFetchedItemCollectionViaItem;

		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;
		#endregion

		#region Statics
		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name Item</summary>
			public static readonly string Item = "Item";
			/// <summary>Member name ItemCollectionViaItem</summary>
			public static readonly string ItemCollectionViaItem = "ItemCollectionViaItem";
		}
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or deriving classes are created.</summary>
		static DictionaryEntityBase()
		{
			// Runs once per type, before any instance exists, so the static property tables are
			// never null when an instance reads them.
			SetupCustomPropertyHashtables();
		}
		
		
		/// <summary> CTor</summary>
		public DictionaryEntityBase()
		{
			InitClassEmpty(null);
		}
		

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		public DictionaryEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}


		/// <summary> CTor</summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public DictionaryEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
		

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="validator">The custom validator object for this DictionaryEntity</param>
		public DictionaryEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}


		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected DictionaryEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Key names must match those written in GetObjectData exactly, or deserialization
			// throws.
			_item = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection)info.GetValue("_item", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection));
			_alwaysFetchItem = info.GetBoolean("_alwaysFetchItem");
			_alreadyFetchedItem = info.GetBoolean("_alreadyFetchedItem");

			_itemCollectionViaItem = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection)info.GetValue("_itemCollectionViaItem", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection));
			_alwaysFetchItemCollectionViaItem = info.GetBoolean("_alwaysFetchItemCollectionViaItem");
			_alreadyFetchedItemCollectionViaItem = info.GetBoolean("_alreadyFetchedItemCollectionViaItem");
			
			// Rebinds field and persistence info that are not serialized; it must run after all
			// members are restored.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field has been changed. The related entity is retrieved, and based on the mappings of the relation
		/// the fields are updated.</summary>
		/// <param name="fieldIndex">Index of the field which was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Returns the InheritanceInfoProvider instance of the project this entity instance is located in.</summary>
		/// <returns>Hierarchy info provider implementation of the project this entity is in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Performs post-ReadXml processing, required to set some object flags so they reflect the DB situation.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedItem = (_item.Count > 0);
			_alreadyFetchedItemCollectionViaItem = (_itemCollectionViaItem.Count > 0);
		}

		/// <summary>Gets all relations of this entity, with the view this entity is currently in. </summary>
		/// <returns>Collection with all relations of this entity</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets all relations available for this entity</summary>
		/// <returns>Collection with all relations of this entity</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();

			switch(fieldName)
			{
				case "Item":
					relations.Add(Relations.ItemEntityUsingDictionaryId);
					break;
				case "ItemCollectionViaItem":
					// The aliases here tie the two joins together: "Item_" names the intermediate
					// item table in both relations, and the final item side is left unaliased.
					relations.Add(Relations.ItemEntityUsingDictionaryId, "DictionaryEntity__", "Item_", JoinHint.None);
					relations.Add(ItemEntityBase.Relations.ItemEntityUsingFatherId, "Item_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion serializes null collections, so its related items are
			// not carried across.
			info.AddValue("_item", (!this.MarkedForDeletion?_item:null));
			info.AddValue("_alwaysFetchItem", _alwaysFetchItem);
			info.AddValue("_alreadyFetchedItem", _alreadyFetchedItem);
			info.AddValue("_itemCollectionViaItem", (!this.MarkedForDeletion?_itemCollectionViaItem:null));
			info.AddValue("_alwaysFetchItemCollectionViaItem", _alwaysFetchItemCollectionViaItem);
			info.AddValue("_alreadyFetchedItemCollectionViaItem", _alreadyFetchedItemCollectionViaItem);

			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Item":
					// Set even when entity is null, so a prefetch that found no rows still marks
					// the collection fetched and avoids a lazy query later.
					_alreadyFetchedItem = true;
					if(entity!=null)
					{
						this.Item.Add((ItemEntity)entity);
					}
					break;
				case "ItemCollectionViaItem":
					_alreadyFetchedItemCollectionViaItem = true;
					if(entity!=null)
					{
						this.ItemCollectionViaItem.Add((ItemEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the related entity for the field specified, or adds it to the related entity collection if that is the case.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity.</param>
		/// <param name="fieldName">Name of the field.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Item":
					// Only "Item" is handled; the via-item collection is read-only and is filled
					// only by fetching.
					_item.Add((ItemEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property on this entity or removes the entity from the collection of related entities.</summary>
		/// <param name="relatedEntity">Entity to remove.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Item":
					base.PerformRelatedEntityRemoval(_item, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a List with all objects this object has references to (through m:1 or 1:1 relations) </summary>
		/// <returns>Filled List if there are any related objects to return, otherwise empty list/</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a List with all objects this object has references to (through 1:1 or 1:n relations) </summary>
		/// <returns>Filled List if there are any related objects to return, otherwise empty list</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets all related data objects, which are related to this entity with a relation which is not the PK side and is not recursive. All entities which have a physical
		/// foreign key in their table are returned. </summary>
		/// <returns>Collection with all entities which have a physical foreign key in their table which is related to this entity.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// Only the 1:n collection is listed; the via-item collection holds father items that
			// do not reference this dictionary directly.
			toReturn.Add(_item);
			return toReturn;
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch is done using the value in the Fields of the entity. As PK field value the current active value is
		/// used, which means that if the PK field is changed but the changes are not saved, the fetch will use the new PK value. 
		/// </summary>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch is done using the value in the Fields of the entity. As PK field value the current active value is
		/// used, which means that if the PK field is changed but the changes are not saved, the fetch will use the new PK value. 
		/// </summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary> Fetches the entity from the persistent storage. Fetch is done using the value in the Fields of the entity. As PK field value the current active value is
		/// used, which means that if the PK field is changed but the changes are not saved, the fetch will use the new PK value. 
		/// </summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be used for validation purposes.</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary> Fetches the entity from the persistent storage. Fetch is done using the value in the Fields of the entity. As PK field value the current active value is
		/// used, which means that if the PK field is changed but the changes are not saved, the fetch will use the new PK value. 
		/// </summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be used for validation purposes.</param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		
		
		/// <summary> Refetches this entity using the passive prefetch elements, the fields already fetched and the excluded fields list specified. </summary>
		/// <returns>true if Refresh succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Refetches using the current Id value, which may be an unsaved changed key.
			return Fetch(this.Id, null, null, null);
		}
		
		
		
		/// <summary> Tests the original value of the field with the index as passed in for null</summary>
		/// <param name="fieldIndex">Index in Fields collection of the field which is to be tested for null</param>
		/// <returns>true if the field's initial value was null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(DictionaryFieldIndex fieldIndex)
		{
			// Reads the field's IsNull flag, which reflects the value as fetched, not current
			// edits.
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Tests the current value of the field with the index as passed in for null</summary>
		/// <param name="fieldIndex">Index in Fields collection of the field which is to be tested for null</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(DictionaryFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has. Hierarchy relations are excluded.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DictionaryRelations().GetAllRelations();
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ItemEntity'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem(bool forceFetch)
		{
			return GetMultiItem(forceFetch, _item.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'ItemEntity'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiItem(forceFetch, _item.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiItem(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItem(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Fetches only when not yet fetched, when forced, or when always-fetch is set, and
			// never while serializing, deserializing or in design mode, so lazy loading cannot
			// fire a query from those paths.
			if( ( !_alreadyFetchedItem || forceFetch || _alwaysFetchItem) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// Enlists the collection in this entity's transaction so the fetch runs on the
				// same connection and sees uncommitted rows written in that transaction.
				if(base.ParticipatesInTransaction)
				{
					if(!_item.ParticipatesInTransaction)
					{
						base.Transaction.Add(_item);
					}
				}
				// Without forceFetch the existing contents, including unsaved changes, are kept
				// and fetched rows merged in; with forceFetch the collection is cleared first.
				_item.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_item.EntityFactoryToUse = entityFactoryToUse;
				}
				// Fetches items whose DictionaryId equals this entity's Id.
				_item.GetMultiManyToOne(this, null, filter);
				// Reset so later GetMulti calls on the collection itself clear as usual.
				_item.SuppressClearInGetMulti=false;
				_alreadyFetchedItem = true;
			}
			return _item;
		}

		/// <summary> Sets the collection parameters for the collection for 'Item'. These settings will be taken into account
		/// when the property Item is requested or GetMultiItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Takes effect on the next fetch only; items already loaded are not re-sorted or
			// trimmed.
			_item.SortClauses=sortClauses;
			_item.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'ItemEntity'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItemCollectionViaItem(bool forceFetch)
		{
			return GetMultiItemCollectionViaItem(forceFetch, _itemCollectionViaItem.EntityFactoryToUse);
		}

		/// <summary> Retrieves all related entities of type 'ItemEntity' using a relation of type 'm:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMulti() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection GetMultiItemCollectionViaItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedItemCollectionViaItem || forceFetch || _alwaysFetchItemCollectionViaItem) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_itemCollectionViaItem.ParticipatesInTransaction)
					{
						base.Transaction.Add(_itemCollectionViaItem);
					}
				}
				// The filter uses alias "DictionaryEntity__", which must match the alias given to
				// the dictionary side in GetRelationsForField("ItemCollectionViaItem"), or the
				// predicate binds to no joined table.
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(DictionaryFields.Id, ComparisonOperator.Equal, this.Id, "DictionaryEntity__"));
				_itemCollectionViaItem.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_itemCollectionViaItem.EntityFactoryToUse = entityFactoryToUse;
				}
				// Walks Dictionary to Item (alias "Item_") and then Item to its father item, so
				// the result holds the father items of this dictionary's items.
				_itemCollectionViaItem.GetMulti(filter, GetRelationsForField("ItemCollectionViaItem"));
				_itemCollectionViaItem.SuppressClearInGetMulti=false;
				_alreadyFetchedItemCollectionViaItem = true;
			}
			return _itemCollectionViaItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'ItemCollectionViaItem'. These settings will be taken into account
		/// when the property ItemCollectionViaItem is requested or GetMultiItemCollectionViaItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersItemCollectionViaItem(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_itemCollectionViaItem.SortClauses=sortClauses;
			_itemCollectionViaItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			DictionaryDAO dao = (DictionaryDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			// Both collections share the entity's context so fetched items resolve to the same
			// instances as elsewhere in that context.
			_item.ActiveContext = base.ActiveContext;
			_itemCollectionViaItem.ActiveContext = base.ActiveContext;
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			DictionaryDAO dao = (DictionaryDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			DictionaryDAO dao = (DictionaryDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			base.IsNew=true;
			base.Validator = validatorToUse;

			// Fields are created before collections here, unlike InitClassFetch; both orders work
			// because InitClassMembers does not read fields.
			InitClassMembers();
			
			OnInitialized();
		}

		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity);
		}
		
		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue instance</summary>
		/// <returns>ITypeDefaultValue implementation to use.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Gets a list of all the related entities which are related to this entity through a relation which is not the PK side and contain the FK pointing to this entity.</summary>
		/// <returns>List of all the needed related entities</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Item", _item);
			toReturn.Add("ItemCollectionViaItem", _itemCollectionViaItem);
			return toReturn;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="validator">The validator object for this DictionaryEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Collections are created before the fetch because a prefetch path fills them during
			// the fetch; creating them afterwards would discard prefetched items.
			InitClassMembers();
			Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// A failed fetch (no row for the key) leaves the entity marked new, so a later Save
			// inserts it with this Id instead of updating.
			IsNew = !wasSuccesful;
			
			OnInitialized();
		}

		/// <summary>Initializes the EntityCollections and RelatedEntities which are not filled with data yet.</summary>
		private void InitClassMembers()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			_item = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection(new ItemEntityFactory());
			// Registers this entity as owner under "Dictionary", so items added to the collection
			// get their Dictionary reference set to this entity.
			_item.SetContainingEntityInfo(this, "Dictionary");
			_alwaysFetchItem = false;
			_alreadyFetchedItem = false;
			_itemCollectionViaItem = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection(new ItemEntityFactory());
			_alwaysFetchItemCollectionViaItem = false;
			_alreadyFetchedItemCollectionViaItem = false;
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary> Sets the static custom property hashtables. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets its own empty table; the keys must match the field names used by the
			// framework.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsReadOnly", fieldHashtable);
		}


		/// <summary> Private Fetch. If the passed in prefetchpath has elements, the fetch will be done with these elements</summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be used for validation purposes.</param>
		/// <param name="excludedIncludedFields">The list of field indexes to exclude or include from the fetch</param>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();

				// Writes the key into field 0 without marking the field changed, so a fetch does
				// not leave the entity dirty; field 0 must stay the Id field for this to target
				// the right row.
				Fields[0].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// A missing row leaves the state unfetched, so this returns false rather than
				// throwing.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateDictionaryDAO();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new DictionaryEntityFactory();
		}
		#region Class Property Declarations
		
		/// <summary>Returns the relations object, which allows access to an instance of this entity for using it as the target in relations</summary>
		public static DictionaryRelations Relations
		{
			get	{ return new DictionaryRelations(); }
		}
		

		/// <summary>Gets the hashtable containing the custom properties of this entity, which are not contained as members of this object but are extra informational fields. LLBLGen Pro runtime framework will use these properties, however they can also be used by the developer. </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		

		/// <summary>Creates a PrefetchPathElement object, which contains the information to prefetch Item for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathItem
		{
			get	
			{
				// Index 0 is the sole relation added for "Item"; any change to that case would
				// break this lookup.
				return new PrefetchPathElement((IEntityCollection)new ItemCollection(), (IEntityRelation)GetRelationsForField("Item")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, 0, null, null, null, "Item", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Creates a PrefetchPathElement object, which contains the information to prefetch ItemCollectionViaItem for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathItemCollectionViaItem
		{
			get	
			{
				// The relations getter returns a new object on every call, so setting aliases on
				// this relation does not affect other callers.
				IEntityRelation intermediateRelation = Relations.ItemEntityUsingDictionaryId;
				// The intermediate item table must carry alias "Item_" to match the joins built by
				// GetRelationsForField("ItemCollectionViaItem").
				intermediateRelation.SetAliases(string.Empty, "Item_");

				return new PrefetchPathElement((IEntityCollection)new ItemCollection(), intermediateRelation,
					(int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity, 0, null, null, GetRelationsForField("ItemCollectionViaItem"), "ItemCollectionViaItem", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>The LLBLGenProEntityName property of the Entity variable is used for .NET Remoting, to be able to get the name of this Entity instance. It will return the actually assigned name to this instance through the constructor of this class. Needed for using .NET Remoting with LLBLGen Pro generated code.</summary>
		[System.Xml.Serialization.XmlIgnore] 
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "DictionaryEntity"; }
		}

		/// <summary>Gets the hashtable containing the custom properties of this entity instance, which are not contained as members of this object but are extra informational fields. LLBLGen Pro runtime framework will use these properties, however they can also be used by the developer. </summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}
		

		/// <summary>Gets the hashtable containing the field custom properties of all fields of this entity, which are extra informational settings per field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		

		/// <summary>Gets the hashtable containing the field custom properties of all fields of this entity instance, which are extra informational settings per field.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		

		/// <summary>Represents the field mapped onto the database field 'Id'.<br/><br/>Primary key field in the database table. Is of SqlGuid, therefore mapped onto a System.Guid object..</summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)DictionaryFieldIndex.Id, true); }
			set	{ SetValue((int)DictionaryFieldIndex.Id, value, true);	}
		}
		
		/// <summary>Represents the field mapped onto the database field 'Name'.<br/><br/>Mandataory field in the database.</summary>
		public virtual string Name
		{
			get { return (string)GetValue((int)DictionaryFieldIndex.Name, true); }
			set	{ SetValue((int)DictionaryFieldIndex.Name, value, true);	}
		}
		
		/// <summary>Represents the field mapped onto the database field 'Description'.<br/><br/>Nullable field in the database, can contain NULL values through value null.</summary>
		public virtual string Description
		{
			get { return (string)GetValue((int)DictionaryFieldIndex.Description, true); }
			set	{ SetValue((int)DictionaryFieldIndex.Description, value, true);	}
		}
		
		/// <summary>Represents the field mapped onto the database field 'IsReadOnly'.<br/><br/>Mandataory field in the database.</summary>
		public virtual int IsReadOnly
		{
			get { return (int)GetValue((int)DictionaryFieldIndex.IsReadOnly, true); }
			set	{ SetValue((int)DictionaryFieldIndex.IsReadOnly, value, true);	}
		}
		
		/// <summary>Gets the IEntityCollection object which represents the collection object this entity references.<br/><br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection Item
		{
			// Reading this property can run a database query the first time, and every time
			// AlwaysFetchItem is set.
			get	{ return GetMultiItem(false); }
		}

		/// <summary>Sets the AlwaysFetch flag of the referenced ItemCollection object. </summary>
		[Browsable(false)]
		public bool AlwaysFetchItem
		{
			get { return _alwaysFetchItem; }
			set	{ _alwaysFetchItem = value; }
		}

		/// <summary>Gets / sets the flag which indicates if the referenced ItemCollection object was already fetched. If it wasn't fetched, and the object is retrieved through the public property, a fetch is done first.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedItem
		{
			get {	return	_alreadyFetchedItem;}
			set 
			{
				// Clearing the flag from true to false empties the collection, so the next read
				// refetches instead of merging into stale data.
				if((_alreadyFetchedItem && !value) && (_item!=null))
				{
					_item.Clear();
				}
				_alreadyFetchedItem = value;
			}
		}

		/// <summary>Gets the IEntityCollection object which represents the collection object this entity references.<br/><br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection ItemCollectionViaItem
		{
			// Reading this property can run a join query the first time, and every time the
			// always-fetch flag is set.
			get	{ return GetMultiItemCollectionViaItem(false); }
		}

		/// <summary>Sets the AlwaysFetch flag of the referenced ItemCollection object. </summary>
		[Browsable(false)]
		public bool AlwaysFetchItemCollectionViaItem
		{
			get { return _alwaysFetchItemCollectionViaItem; }
			set	{ _alwaysFetchItemCollectionViaItem = value; }
		}

		/// <summary>Gets / sets the flag which indicates if the referenced ItemCollection object was already fetched. If it wasn't fetched, and the object is retrieved through the public property, a fetch is done first.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedItemCollectionViaItem
		{
			get {	return	_alreadyFetchedItemCollectionViaItem;}
			set 
			{
				// Same rule as AlreadyFetchedItem: resetting the flag empties the collection so
				// the next read reloads it.
				if((_alreadyFetchedItemCollectionViaItem && !value) && (_itemCollectionViaItem!=null))
				{
					_itemCollectionViaItem.Clear();
				}
				_alreadyFetchedItemCollectionViaItem = value;
			}
		}

		/// <summary>Returns false, as this entity is not a subtype. It's used for serialization purposes.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get {	return false; }
		}

		/// <summary>Returns the hierarchy type this Entity instance is in.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore] 
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get {	return InheritanceHierarchyType.None; }
		}

		/// <summary>Returns the LLBLGenProEntityTypeValue value of the entity. It maps onto a value of the enum ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType. It's mainly used for .NET Remoting, to be able to know the entity type when no instance is present.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore] 
		public override int LLBLGenProEntityTypeValue
		{
			get {	return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity; }
		}


		#endregion
		
		#region Custom Entity code
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion


		#region Included Code

		#endregion
	}
}
