///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.5
// Code is generated on: 
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
///////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Base class for the MetaDataItemEntity class.
	/// </summary>
	[Serializable]
	public abstract class MetaDataItemEntityBase : CommonEntityBase, ISerializable
    {
		private MetaDataEntity _metaData;
        private bool	_alwaysFetchMetaData, _alreadyFetchedMetaData;
		private bool _metaDataReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#region Static CTor for setting up custom property hashtables.

		/// <summary> CTor</summary>
		static MetaDataItemEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion
		
		#region Constructors

		/// <summary>CTor</summary>
		public MetaDataItemEntityBase() : base()
		{
			InitClassEmpty(null);
		}


		/// <summary> CTor</summary>
		/// <param name="id">Primary key of the MetaDataItem object to fetch.</param>
        public MetaDataItemEntityBase(System.Int64 id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">Primary key of the MetaDataItem object to fetch.</param>
		/// <param name="prefetchPathToUse">Prefetch path with the elements to prefetch for this hierarchy from the persistent storage.</param>
		/// <see cref="IPrefetchPath"/>
		/// <see cref="PrefetchPathFactory"/>
		/// <see cref="PrefetchPathElement"/>
        public MetaDataItemEntityBase(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="id">Primary key of the MetaDataItem object to fetch.</param>
		/// <param name="validator">Validator object for this entity</param>
		/// <see cref="IValidator"/>
        public MetaDataItemEntityBase(System.Int64 id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}


		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected MetaDataItemEntityBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Field names here must match the keys written in GetObjectData. The AfterSave handler
			// is hooked up again because event subscriptions are not restored by deserialization.
			this._metaData = (MetaDataEntity)info.GetValue("_metaData", typeof(MetaDataEntity));
			if(this._metaData!=null)
			{
				this._metaData.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			this._metaDataReturnsNewIfNotFound = info.GetBoolean("_metaDataReturnsNewIfNotFound");
			this._alwaysFetchMetaData = info.GetBoolean("_alwaysFetchMetaData");
			this._alreadyFetchedMetaData = info.GetBoolean("_alreadyFetchedMetaData");
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor

			// __LLBLGENPRO_USER_CODE_REGION_END
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		#endregion


		/// <summary>Performs the desync setup when a FK field is changed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MetaDataItemFieldIndex)fieldIndex)
			{
				case MetaDataItemFieldIndex.MetadataId:
					// The foreign key changed, so the cached parent no longer matches it. The sync
					// is removed without resetting the key again, because that would overwrite the
					// new value. The loaded flag is cleared so the next read fetches the new
					// parent.
					DesetupSyncMetaData(true, false);
					_alreadyFetchedMetaData = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		/// <summary>Returns the InheritanceInfoProvider instance which is used to by the entities and elements / projections to determine an entity class for a given inheritance based entity.</summary>
		/// <returns>A ready to use InheritanceInfoProvider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}


		/// <summary> Extra, optional fixup method which is called within the constructor which can be used to conveniently perform property fixups.</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading XML, the parent counts as loaded only if the XML held one, so a parent
			// that is absent is fetched lazily later.
			_alreadyFetchedMetaData = (_metaData != null);

		}

		/// <summary>Gets an array of RelatedType enums with all the related entities for the fieldname passed</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		

		/// <summary>Gets an array of RelatedType enums with all the related entities for the fieldname passed</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch (fieldName)
			{
				case "MetaData":
					toReturn.Add(MetaDataItemEntityBase.Relations.MetaDataEntityUsingMetadataId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Serializes the current entity into the specified serialization info structure, using the serialization context passed</summary>
		/// <param name="info">The SerializationInfo to populate with data</param>
		/// <param name="context">The destination where the serialization actions will be executed.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its parent, so the graph sent
			// across does not carry a parent of a row that is being removed.
			info.AddValue("_metaData", (!this.MarkedForDeletion?_metaData:null));
			info.AddValue("_metaDataReturnsNewIfNotFound", _metaDataReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaData", _alwaysFetchMetaData);
			info.AddValue("_alreadyFetchedMetaData", _alreadyFetchedMetaData);
			base.GetObjectData(info, context);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "MetaData":
					// The flag is set before assigning, so that reading MetaData during prefetch
					// never starts a second fetch of the same parent.
					_alreadyFetchedMetaData = true;
					this.MetaData = (MetaDataEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Related entity.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "MetaData":
					SetupSyncMetaData(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">The related entity to unset.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the manyToOne relation from the other side.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "MetaData":
					// The related entity does the unsetting itself, so it is not signalled back,
					// which would recurse. The foreign key fields are reset because the link is
					// removed.
					DesetupSyncMetaData(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list with the entities which are depending on this entity, so which have fields which point to PKs of this entity. 
		/// For example: Customer.GetDependingRelatedEntities() would return a list with Orders, as Order.CustomerId depends on Customer.CustomerId</summary>
		/// <returns>A list of IEntity objects which have a depending relation on this entity</returns>
		/// <remarks>This method is used by deletion logic (recursive delete).</remarks>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a list with the entities which are depended upon by this entity, so which have PK fields pointed to by FK fields of this entity.
		/// For example: Order.GetDependentRelatedEntities() would return a list with Employee, Customer and Shipper, as Employee.EmployeeID, Customer.CustomerId and Shipper.ShipperId couldn't be saved, for example, if Order.EmployeeId was set to NULL. </summary>
		/// <returns>A list of IEntity objects upon which this entity has a dependent relation</returns>
		/// <remarks>This method is used by the save logic (recursive save).</remarks>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The parent comes back here only when it is in memory. Recursive save then stores it
			// first so its key exists before this row's MetadataId is written.
			if(_metaData!=null)
			{
				toReturn.Add(_metaData);
			}
			return toReturn;
		}


		/// <summary>Gets a list of all entity collections stored as member variables in this entity. 
		/// This method is used for recursive operation over the full graph of in-memory entities, for example recursive search.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}


		/// <summary> Fetches the entity from the persistent storage, using the specified primary key.</summary>
		/// <param name="id">PK value of MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <returns>true if fetch succeeded, false otherwise. In case of false, call GetLastSQLStatement() to inspect the query which was used to fetch the data.</returns>
		public bool FetchUsingPK(System.Int64 id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the entity from the persistent storage, using the specified primary key.</summary>
		/// <param name="id">PK value of MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if fetch succeeded, false otherwise. In case of false, call GetLastSQLStatement() to inspect the query which was used to fetch the data.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary> Fetches the entity from the persistent storage, using the specified primary key.</summary>
		/// <param name="id">PK value of MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use for this fetch. Can be null, is passed to created related entities</param>
		/// <returns>true if fetch succeeded, false otherwise. In case of false, call GetLastSQLStatement() to inspect the query which was used to fetch the data.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the entity from the persistent storage, using the specified primary key.</summary>
		/// <param name="id">PK value of MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use for this fetch. Can be null, is passed to created related entities</param>
		/// <param name="excludedIncludedFields">The sub-set of included/excluded fields to use for this fetch.</param>
		/// <returns>true if fetch succeeded, false otherwise. In case of false, call GetLastSQLStatement() to inspect the query which was used to fetch the data.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to get the current values of the entity from the persistent storage, using its current primary key.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch uses the current Id. A new entity with no assigned identity would fetch
			// nothing and return false.
			return Fetch(this.Id, null, null, null);
		}
		
		/// <summary>
		/// Tests the original value of the field for null via the IsNull() method of the field.
		/// </summary>
		/// <param name="fieldIndex">Index of the field to test original value for NULL</param>
		/// <returns>true if original flag is set to null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MetaDataItemFieldIndex fieldIndex)
		{
			// The value is read from Fields with no original-value lookup, so it reflects the
			// field's null flag as it stands now.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>
		/// Tests the current field value for null via the IsNull() method of the field.
		/// </summary>
		/// <param name="fieldIndex">Index of the field to test value for NULL</param>
		/// <returns>true if current flag is set to null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MetaDataItemFieldIndex fieldIndex)
		{
			return this.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}



		/// <summary>Returns a list of all relations of type EntityRelation which this entity has</summary>
		/// <returns>List with EntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDataItemRelations().GetAllRelations();
		}


		/// <summary> Retrieves the related entity of type 'MetaDataEntity' using a relation of type 'm:1'</summary>
		/// <returns>A fetched entity of type 'MetaDataEntity' which is related to this entity.</returns>
		public MetaDataEntity GetSingleMetaData()
		{
			return GetSingleMetaData(false);
		}

		/// <summary> Retrieves the related entity of type 'MetaDataEntity' using a relation of type 'm:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'MetaDataEntity' which is related to this entity.</returns>
		public virtual MetaDataEntity GetSingleMetaData(bool forceFetch)
		{
			// The lazy load runs only when the parent is not yet loaded, or when a reload is
			// forced or always requested. It is skipped while serializing, deserializing or in
			// design mode, so that reading the property never starts a database query in those
			// states.
			if( ( !_alreadyFetchedMetaData || forceFetch || _alwaysFetchMetaData) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				bool performLazyLoading =  this.CheckIfLazyLoadingShouldOccur(MetaDataItemEntityBase.Relations.MetaDataEntityUsingMetadataId);
				MetaDataEntity newEntity = new MetaDataEntity();
				if(this.ParticipatesInTransaction)
				{
					// The parent is enlisted before its fetch so that it reads through the same
					// connection and transaction as this entity.
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.MetadataId);
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						// With an active context, the context's instance for this key takes the
						// place of the freshly fetched one, so each parent row maps to one object
						// in that context.
						newEntity = (MetaDataEntity)this.ActiveContext.Get(newEntity);
					}
					MetaData = newEntity;
				}
				else
				{
					if(this._metaDataReturnsNewIfNotFound)
					{
						// When lazy loading was skipped, an existing _metaData is kept and a new
						// empty parent is assigned only if none is set. This way reading the
						// property never throws away a parent that was set in memory.
						if(performLazyLoading || (!performLazyLoading && (_metaData==null)))
						{
							MetaData = newEntity;
						}
					}
					else
					{
						MetaData = null;
					}
				}
				// This is set to the fetch result, so a miss (including the new empty instance
				// returned above) is not counted as loaded and the next read queries again.
				_alreadyFetchedMetaData = fetchResult;
				// The temporary parent was enlisted in the transaction before the fetch. If it was
				// not found, it is taken out again so the transaction does not track an entity
				// that was never loaded.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _metaData;
		}



		/// <summary> Saves the entity into the persistent storage in the current transaction specified. The PK fields of the entity
		/// will be set to the new values as they will have been generated by save. If the save action has to cascade into
		/// other entities because of 1:1 or 1:n relationships, it is also saved. If save is called for an up-to-date entity
		/// which needs no save (as indicated by the Dirty flag) the routine will not do anything.
		/// </summary>
		/// <returns>Returns true if the save was successful, otherwise if the Dirty flag was not set, it will return false.
		/// If save fails, it will throw a persistence exception</returns>
		protected override bool InsertEntity()
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary>Adds the internals of the entity to the context passed.</summary>
		protected override void AddInternalsToContext()
		{
			if(_metaData!=null)
			{
				_metaData.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary> This is the actual save method called by the public Save() methods in the base class. It delegates to it's DAO object
		/// to persist itself to the persistent storage. Unless this entity or one of it's contained object is out of sync / dirty, 
		/// it will not save itself back. 
		/// </summary>
		/// <returns>true if Save succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>
		/// This method updates the entity directly in the persistent storage which means this method will fire an UPDATE query directly on 
		/// the persistent storage. If the entity isn't persisted yet (IsNew is set) this method will throw an InvalidOperationException.
		/// Any in-memory changes to the current set of fields (and related entites if applicable) are skipped. Use this method to 
		/// directly update an entity in the persistent storage bypassing any in-memory change.
		/// <br/><br/>All datamembers of the active entity are updated, not just the modified fields. Use UpdateEntityDirectly(fieldstoUpdate, (predicate)null)
		/// to only update the modified fields.<br/><br/> Because this method bypassed the SaveDependency() routines, it will apply the predicate specified in updateRestriction to the query. 
		/// So if updateRestriction evaluates to false for the current state in the persistent storage, the entity in the persistent storage isn't updated as the predicate updateRestriction 
		/// isn't true for that particular entity.
		/// </summary>
		/// <returns>True if the entity was updated succesfully in the the persistent storage, false otherwise </returns>
		/// <exception cref="T:System.InvalidOperationException">Thrown when the entity isn't saved in the persistent storage yet (IsNew == true).</exception>
		/// <param name="updateRestriction">Predicate expression which should be used as filter for the entities to update in the persitent storage.</param> <exception cref="NotSupportedException">Thrown in case the DAO class is an instance of a TypedListDAO</exception>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}


		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			// IsNew is set before the members are initialized, so that a later Save inserts rather
			// than updates.
			base.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();


			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty

			// __LLBLGENPRO_USER_CODE_REGION_END
			
			OnInitialized();

		}

		///<summary>Creates the Fields container which contains the field objects this entity uses.</summary>
		/// <returns>Ready to use IEntityFields implementation.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataItemEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new TypeDefaultValue instance</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CreateTypeDefaultValueProvider
			return new TypeDefaultValue();
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		
		/// <summary> Creates a dictionary which is used to set related data prior to a Save() call. In general this
		/// method is called by a dao class to build a dictionary with key->related entity instance pairs
		/// to enable proper activity monitoring on the related entity to detect properties changed.
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("MetaData", _metaData);
			return toReturn;
		}

		/// <summary> Initializes the class for loading the entity with the PK specified.</summary>
		/// <param name="id">PK value of MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="validator">The validator object for this MetaDataItemEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path with the elements to prefetch for this hierarchy from the persistent storage.</param>
		/// <see cref="IPrefetchPath"/>
		/// <see cref="PrefetchPathFactory"/>
		/// <see cref="PrefetchPathElement"/>
		protected virtual void InitClassFetch(System.Int64 id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// Unlike InitClassEmpty, members are reset before Fields are created. Both must exist
			// before Fetch writes the key into Fields.
			this.Fields = CreateFields();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			// fetch the data.
			bool wasSuccesfull = Fetch(id, prefetchPathToUse, null, null);
			// A missing row leaves the entity new, so that saving it inserts a row rather than
			// updating nothing.
			base.IsNew = !wasSuccesfull;
			OnInitialized();
		}


	
		/// <summary> Initializes the members, after a clone or login.</summary>
		private void InitClassMembers()
		{
			_metaData = null;

			// By default a missing parent gives a new empty MetaDataEntity rather than null; see
			// GetSingleMetaData.
			_metaDataReturnsNewIfNotFound = true;

			_alwaysFetchMetaData = false;
			_alreadyFetchedMetaData = false;

			PerformDependencyInjection();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers

			// __LLBLGENPRO_USER_CODE_REGION_END

			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// One empty per-field table is added for each mapped field, so lookups by any of these
			// five field names find an entry.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MetadataId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Text", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Integer", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Guid", fieldHashtable);
        }
		#endregion

		/// <summary>Removes the sync logic for member _metaData</summary>
		/// <param name="signalRelatedEntity">if set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMetaData(bool signalRelatedEntity, bool resetFKFields)
		{
			// The last argument lists the foreign key field cleared when resetFKFields is true.
			// "MetaDataItems" is the name of the reverse member on the parent.
			base.PerformDesetupSyncRelatedEntity(_metaData, new PropertyChangedEventHandler(OnMetaDataPropertyChanged), "MetaData", MetaDataItemEntityBase.Relations.MetaDataEntityUsingMetadataId, true, signalRelatedEntity, "MetaDataItems", resetFKFields, new int[] { (int)MetaDataItemFieldIndex.MetadataId } );
			// The reference is cleared even when the parent was null, so both paths end with no
			// linked parent.
			_metaData = null;
		}

		/// <summary>Sets the sync logic for member _metaData</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMetaData(IEntity relatedEntity)
		{
			// Setting the same instance again is a no-op. Otherwise, the old link would be torn
			// down with its foreign key reset, and then the same parent would be set up again.
			if(_metaData!=relatedEntity)
			{		
				DesetupSyncMetaData(true, true);
				_metaData = (MetaDataEntity)relatedEntity;
				// The empty array means no parent property changes are copied into this entity.
				// OnMetaDataPropertyChanged handles no property names.
				base.PerformSetupSyncRelatedEntity(_metaData, new PropertyChangedEventHandler( OnMetaDataPropertyChanged ), "MetaData", MetaDataItemEntityBase.Relations.MetaDataEntityUsingMetadataId, true, ref _alreadyFetchedMetaData, new string[] {  } );
			}
		}
		


		/// <summary>Handles property change notifications which sync up standard relations. If direct relations aren't recursively sync'ed by his entity's related entity's
		/// change handler. This method will recursively call itself with all directly related entities.</summary>
		/// <param name="sender">The sender entity.</param>
		/// <param name="e">The event arguments holding the name of the property.</param>
		private void OnMetaDataPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				default:
					break;
			}
		}
		

		/// <summary>Will fetch from the persistent storage the entity with primary key field values specified. </summary>
		/// <param name="id">Primary key field value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">Prefetch path with the elements to prefetch for this hierarchy from the persistent storage.</param>
		/// <param name="contextToUse">The context to use for fetching this MetaDataItemEntity. Can be null if a context isn't available.</param>
		/// <param name="excludedIncludedFields">The list of fields to include/exclude in the fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				// The key is written with a forced write, bypassing change tracking, so the
				// primary key given to the fetch does not mark the entity dirty.
				this.Fields[(int)MetaDataItemFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the state of the fields and not by any return value from
				// the DAO. A row that was not found leaves the state other than Fetched.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs in finally, so it pairs with OnFetch even when the DAO
				// throws.
				OnFetchComplete();
			}
		}



		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Ready to use DAOn instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDataItemDAO();
		}


		/// <summary>Creates the entity factory for this type.</summary>
		/// <returns>A ready to use IEntityFactory instance.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDataItemEntityFactory();
		}

		#region Class Property Declarations
		/// <summary>Returns an instance of the relations collection which contains the relations this entity has with other entities. Convenience method.</summary>
		public static MetaDataItemRelations Relations
		{
			// Each read builds a new relations object, so callers never share or change a common
			// instance.
			get	{ return new MetaDataItemRelations(); }
		}

		/// <summary>Returns the custom properties hashtable for this entity.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		/// <summary>Returns a new IPrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaData' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathMetaData
		{
			get
			{
				// Index 0 is valid because GetRelationsForField("MetaData") always adds exactly
				// one relation.
				return new PrefetchPathElement(new MetaDataCollection(), (IEntityRelation)GetRelationsForField("MetaData")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataItemEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataEntity, 0, null, null, null, "MetaData", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		
		/// <summary> The LLBLGenProEntityName property of the Entity class. </summary>
		[Browsable(false)]
		[XmlIgnore()]
        public override string LLBLGenProEntityName
        {
            get { return "MetaDataItemEntity"; }
        }
		/// <summary> Returns the custom properties hashtable for this entity.</summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override Dictionary<string, string> CustomPropertiesOfType 
		{
			get { return CustomProperties; }
		}
		/// <summary> Returns the custom properties hashtable per field for this entity.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		/// <summary> Returns the custom properties hashtable per field for this entity.</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		/// <summary> The Id property of the Entity MetaDataItem<br/><br/></summary>
		/// <remarks> Mapped on  table field: "MetaDataItem"."Id".<br/>
		/// Table field type characteristics (type, precision, scale, length): BigInt, 19, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		public virtual System.Int64 Id
		{
			get { return (System.Int64)GetValue((int)MetaDataItemFieldIndex.Id, true); }
			set	{ SetValue((int)MetaDataItemFieldIndex.Id, value, true); }		}

		/// <summary> The MetadataId property of the Entity MetaDataItem<br/><br/></summary>
		/// <remarks> Mapped on  table field: "MetaDataItem"."MetadataId".<br/>
		/// Table field type characteristics (type, precision, scale, length): BigInt, 19, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int64 MetadataId
		{
			get { return (System.Int64)GetValue((int)MetaDataItemFieldIndex.MetadataId, true); }
			set	{ SetValue((int)MetaDataItemFieldIndex.MetadataId, value, true); }		}

		/// <summary> The Text property of the Entity MetaDataItem<br/><br/></summary>
		/// <remarks> Mapped on  table field: "MetaDataItem"."Text".<br/>
		/// Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 200.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Text
		{
			get { return (System.String)GetValue((int)MetaDataItemFieldIndex.Text, true); }
			set	{ SetValue((int)MetaDataItemFieldIndex.Text, value, true); }		}

		/// <summary> The Integer property of the Entity MetaDataItem<br/><br/></summary>
		/// <remarks> Mapped on  table field: "MetaDataItem"."Integer".<br/>
		/// Table field type characteristics (type, precision, scale, length): BigInt, 19, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int64> Integer
		{
			// Passing false lets a database NULL come back as null instead of the type default.
			get { return (Nullable<System.Int64>)GetValue((int)MetaDataItemFieldIndex.Integer, false); }
			set	{ SetValue((int)MetaDataItemFieldIndex.Integer, value, true); }		}

		/// <summary> The Guid property of the Entity MetaDataItem<br/><br/></summary>
		/// <remarks> Mapped on  table field: "MetaDataItem"."Guid".<br/>
		/// Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Guid> Guid
		{
			get { return (Nullable<System.Guid>)GetValue((int)MetaDataItemFieldIndex.Guid, false); }
			set	{ SetValue((int)MetaDataItemFieldIndex.Guid, value, true); }		}

		/// <summary> Gets / sets related entity of type 'MetaDataEntity' which has a m:1 relation to this entity. </summary>
		[Browsable(false)]
		public virtual MetaDataEntity MetaData
		{
			get
			{
				return GetSingleMetaData(false);
			}
			set
			{
				// During deserialization the link is wired straight into this entity, without
				// calling back into the parent. The parent may not be fully rebuilt yet.
				if(base.IsDeserializing)
				{
					SetupSyncMetaData(value);
				}
				else
				{
					if(value==null)
					{
						if(_metaData != null)
						{
							// Clearing goes through the parent, which calls back
							// UnsetRelatedEntity here to drop the link and reset MetadataId.
							_metaData.UnsetRelatedEntity(this, "MetaDataItems");											
						}
					}
					else
					{
						if(_metaData!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "MetaDataItems");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related MetaDataEntity is always fetched when the entity is fetched, or only on demand. </summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaData
		{
			get { return _alwaysFetchMetaData; }
			set { _alwaysFetchMetaData = value; }
		}

		/// <summary>Gets / sets a value indicating whether the related MetaDataEntity has already been fetched. Setting this property to false when AlreadyFetchedMetaDatareturns true, return null on the ChildEntity property.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaData
		{
			get	{ return _alreadyFetchedMetaData;}
			set 
			{
				// Turning the flag from true to false also detaches the current parent, so the
				// next read fetches again rather than returning a stale object.
				if(_alreadyFetchedMetaData && !value)
				{
					this.MetaData = null;
				}
				_alreadyFetchedMetaData = value;
			}
		}

		/// <summary>Gets / sets whether this entity will always return a new instance if MetaData is called and the related data doesn't exist, instead of null</summary>
		/// <remarks>If this value is set to false, MetaData returns null if the entity data isn't available / not existing. Otherwise it will return a new empty instance</remarks>
		[Browsable(false)]
		public bool MetaDataReturnsNewIfNotFound
		{
			get { return _metaDataReturnsNewIfNotFound; }
			set { _metaDataReturnsNewIfNotFound = value; }
		}


		/// <summary>Gets a value indicating whether this instance is subtype of an inheritance hierarchy. If true, this entity is an abstract entity, otherwise a concrete entity.</summary>
		/// <value>
		///    <br/>
		///         <c>true</c> if this instance is an abstract entity; otherwise, <c>false</c>.
		/// </value>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Gets the inheritance hierarchy type this entity instance is in. If the value returned is other than None the entity is in an inheritance
		/// hierarchy. If so, the value returned determines the role this entity instance has in this hierarchy, e.g. Root entity, SubType entity, End entity.</summary>
		[Browsable(false)]
		[XmlIgnore()]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return  InheritanceHierarchyType.None; }
		}
		/// <summary> The LLBLGenProEntityTypeValue property of the Entity class. </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataItemEntity; }
		}
		#endregion

		#region Custom Entity code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		#endregion
		
		#region Included Code
		/// <summary>Names of related entities</summary>
		public static class MemberNames
		{
			/// <summary>Member name MetaData</summary>
			public static readonly string MetaData = "MetaData";
		}
		#endregion
		
	}
}
