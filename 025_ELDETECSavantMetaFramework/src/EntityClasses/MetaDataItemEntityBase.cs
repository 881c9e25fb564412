using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using ELDETEC.Savant.MetaFramework.DaoClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Base class for the MetaDataItemEntity Entity which is mapped onto the 'MetaDataItem' table.
	/// </summary>
	[Serializable]
	public abstract partial class MetaDataItemEntityBase : CommonEntityBase, ISerializable
	{
		#region Class Member Declarations
		private MetaDataEntity _metaData;
		private	bool	_alwaysFetchMetaData, _alreadyFetchedMetaData, _metaDataReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		/// <summary> Initializes the custom property hashtables for the complex types and typed lists referenced by this entity.</summary>
		static MetaDataItemEntityBase()
		{
			// The tables are filled once per type; every instance shares them through the static
			// properties.
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="MetaDataItemEntityBase"/> class.</summary>
		public MetaDataItemEntityBase() : base()
		{
			// A parameterless construction starts as a new, unsaved entity with no validator.
			InitClassEmpty(null);	
		}

		/// <summary>Initializes a new instance of the <see cref="MetaDataItemEntityBase"/> class.</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		public MetaDataItemEntityBase(System.Int64 iD)
		{
			// A key that does not match a stored row leaves the instance marked new, with the key
			// already written into its ID field.
			InitClassFetch(iD, null, null);
		}

		/// <summary>Initializes a new instance of the <see cref="MetaDataItemEntityBase"/> class.</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public MetaDataItemEntityBase(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary>Initializes a new instance of the <see cref="MetaDataItemEntityBase"/> class.</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="validator">The custom validator object for this MetaDataItemEntity</param>
		public MetaDataItemEntityBase(System.Int64 iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}

		/// <summary>Private constructor, for (de)serialization</summary>
		protected MetaDataItemEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The parent comes back together with this entity; its AfterSave is wired to this
			// entity's handler again, because event subscriptions are not restored by the
			// serialized data.
			_metaData = (MetaDataEntity)info.GetValue("_metaData", typeof(MetaDataEntity));
			if(_metaData!=null)
			{
				_metaData.AfterSave+= new EventHandler(OnEntityAfterSave);
			}
			_metaDataReturnsNewIfNotFound = info.GetBoolean("_metaDataReturnsNewIfNotFound");
			_alwaysFetchMetaData = info.GetBoolean("_alwaysFetchMetaData");
			_alreadyFetchedMetaData = info.GetBoolean("_alreadyFetchedMetaData");

			// The field and persistence info providers are attached again after deserialization;
			// the entity cannot read or save its fields until this has run.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
			
		/// <summary>Performs the desync setup when a FK field changed value.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			MetaDataItemFieldIndex fieldIndexAsEnum = (MetaDataItemFieldIndex)fieldIndex;
			switch(fieldIndexAsEnum)
			{
				case MetaDataItemFieldIndex.MetadataID:
					// When the foreign key changes, the cached parent no longer matches it. It is
					// detached without clearing the key that was just set, and the flag is cleared
					// so the next read fetches the parent for the new key.
					this.DesetupSyncMetaData(true, false);
					_alreadyFetchedMetaData = false;
					break;

				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
			
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider  GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Performs the fixups for objects created in memory while doing deserialization (post-XML-read fixups). This routine is automatically called when the object is deserialized from XML.</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading from XML the parent counts as loaded only when the XML contained one;
			// otherwise the first access loads it lazily.
			_alreadyFetchedMetaData = (_metaData != null);
		}
		
		/// <summary>Gets the relations for field of type. This method will traverse all fields of the entity with the type defined with fieldName. For the field found, it will return their relations.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>Collection with all relations the fields have.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}		
		
		/// <summary>Gets the relations for field. It will return the relations that field with the name specified has.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>Collection with the relations for the field</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch (fieldName)
			{
				case "MetaData":
					// Only the "MetaData" name has a relation; any other name returns an empty
					// collection, not null.
					toReturn.Add(Relations.MetaDataEntityUsingMetadataID);
					break;
			}

			return toReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the typed views and typed lists (Custom Properties).</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets its own empty table so that lookups by field name always find an
			// entry.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MetadataID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Text", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Integer", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("GUID", fieldHashtable);
}
		#endregion

		#region GetObjectData
		/// <summary>Gets the object data to serialize.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is written without its parent, so the parent is not
			// carried along on the deletion path.
			info.AddValue("_metaData", (!this.MarkedForDeletion?_metaData:null));
			info.AddValue("_metaDataReturnsNewIfNotFound", _metaDataReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaData", _alwaysFetchMetaData);
			info.AddValue("_alreadyFetchedMetaData", _alreadyFetchedMetaData);

			// The base data is written after this type's members; the deserializing constructor
			// reads them under the same key names.
			base.GetObjectData(info, context);
		}
		#endregion

		#region Custom IEntity.SetRelatedEntityProperty

		/// <summary>Sets the related entity property.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">The actual related entity to set.</param>
		/// <remarks>Only set properties for 1:1 relations or n:1 relations, where the current entity is on the m side of the relation.
		/// <br/>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch (propertyName) 
			{
				case "MetaData":
					// The flag is set before assignment: prefetch paths deliver the parent already
					// loaded, so no second fetch should follow.
					_alreadyFetchedMetaData = true;
					// Going through the property links both sides of the relation, so the parent's
					// MetaDataItems collection gets this entity too.
					this.MetaData = (MetaDataEntity)entity;
					break;

				default:
					break;
			}
		}		
		#endregion

		#region Custom IEntity.SetRelatedEntity Functions
		/// <summary>Sets the related entity property.</summary>
		/// <param name="relatedEntity">The actual related entity to set.</param>
		/// <param name="fieldName">Name of the field which identifies the property of the current entity, described by 'relatedEntity', to set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch (fieldName) 
			{
				case "MetaData":
					this.SetupSyncMetaData(relatedEntity);
					break;

				default:
					break;
			}
		}
		#endregion

		#region Custom IEntity.UnsetRelatedEntity Functions
		/// <summary>Unsets the related entity.</summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field which identifies the property of the current entity, described by 'relatedEntity to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to <b>true</b> it will signal the other entity in the relation so this relation is updated.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch (fieldName) 
			{
				case "MetaData":
					// Unlinking from the parent's side also resets the foreign key field, but does
					// not signal the parent, which started the unset itself.
					this.DesetupSyncMetaData(false, true);
					break;

				default:
					break;
			}
		}
		#endregion
	
		#region Custom IEntity.GetDependentEntities Functions
		/// <summary>Gets a list of all entities that depend on other entities, which are required to save first.</summary>
		/// <returns></returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		#endregion

		#region Custom IEntity.GetDependingRelatedEntities Functions
		/// <summary>Gets a list of all entities that depend on this entity, which are required to be saved after this entity (like for example target @catalog for an insert, but would also hold for deletes as FK is set to NULL then)</summary>
		/// <returns></returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The parent is listed as dependent here, which makes the runtime order its save
			// relative to this entity.
			if(_metaData!=null)
			{
				toReturn.Add(_metaData);
			}
			return toReturn;
		}
		#endregion

		#region Custom IEntity.GetMemberEntityCollections functions
		/// <summary>Gets a List of all member entity collections, collected in this instance</summary>
		/// <returns>Filled List, or an empty list</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		#endregion

		#region Fetch and ActivateTyped* Functions
		/// <summary>Fetches the MetaDataItem object which match the specified primary key.</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <returns>true if Fetch succeeded</returns>
		public bool FetchUsingPK(System.Int64 iD)
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary>Fetches the MetaDataItem object which match the specified primary key using the specified prefetch path.</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if Fetch succeeded</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary>Fetches the MetaDataItem object which match the specified primary key using the specified prefetch path, and with the specified Context instance</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch, can be null</param>
		/// <returns>true if Fetch succeeded</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary>Fetches the MetaDataItem object which match the specified primary key using the specified prefetch path, and with the specified Context instance</summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch, can be null</param>
		/// <param name="excludedIncludedFields">The excluded included fields, can be null</param>
		/// <returns>true if Fetch succeeded</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>Refetches this entity</summary>
		/// <returns></returns>
		public override bool Refetch()
		{
			// The reload uses the current ID field value, with no prefetch path, context or field
			// list.
			return Fetch(this.ID, null, null, null);
		}
		#endregion

		#region Custom Functions

		public bool TestOriginalFieldValueForNull(MetaDataItemFieldIndex fieldIndex)
		{
			// This reads the null state of the stored field object, not of the current value that
			// the next method checks.
			return Fields[(int)fieldIndex].IsNull;
		}
	
		public bool TestCurrentFieldValueForNull(MetaDataItemFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
	
		#endregion
	

		#region Code for all Relations the type of this entity has, except self-referencing FKs
	
		/// <summary>
		/// Gets all relations of the MetaDataItemEntity as a list of IEntityRelation objects.
		/// This method is only usable for] entities which do not have any self-referencing FK fields.
		/// </summary>
		/// <returns>a list of all relations for this entity, whether they are activated / filled or not. </returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.Savant.MetaFramework.RelationClasses.MetaDataItemRelations().GetAllRelations();
		}

		#endregion

		#region Custom Property Functions

		public MetaDataEntity GetSingleMetaData()
		{
			return GetSingleMetaData(false);
		}
		
		/// <summary> Retrieves the related entity of type 'MetaDataEntity', using a relation of type 'n:1'
		/// with the passed in value for the fieldNameUsedForFetch parameter, translated into the field name of the database by a NamingScheme</summary>
		/// <remarks> Upon first read, will attempt to fetch the object from the fk values contained in this instance.
		/// <br/> - If the FK field(s) required to retrieve the object contain NULL, Null is returned.
		/// <br/> - If the object is not found in the database, a new instance is returned with default values. The returned instance is linked to the Context of this
		/// instance. It is injected when needed into a possibly active transaction in the call the Save() in the transaction class
		///  <br/> The Context of this instance is retrieved using the EntityFactory instance created by the virtual CreateEntityFactory() method in the
		/// related entity factory of this entity.
		/// <br/> - If the FK field(s) required to retrieve the object do not contain Null, the instance will attempt to fetch the entity using the
		/// entity's EntityFactory. Linked to the entity we're fetching instance is the Context of this
		/// instance. It is injected when needed into a possibly active transaction in the call the Save() in the transaction class
		/// <br/> The Context of this instance is retrieved using the EntityFactory instance created by the virtual CreateEntityFactory() method in the
		/// related entity factory of this entity.
		/// <br/>If forceFetch is true, it will always go to the database, even if a previous fetch is already done and IsNew is false and the object is not dirty.
		/// <br/>When the entity already contains a related entity instance, it will always check if that instance is still in sync with the key fields. When not in sync, it will discard the current instance and attempt to fetch the entity using
		/// the FK field(s) and the related entity's entity factory.
		/// <br/><br/>The entity to retrieve is stored inside the MetaData.
		/// Will return the entity if already retrieved, otherwise will attempt to fetch the MetaDataEntity from the database using the foreign key fields in this entity.</remarks>
		/// <returns>the related entity of type 'MetaDataEntity' which is related to this entity.</returns>
		public virtual MetaDataEntity GetSingleMetaData(bool forceFetch)
		{
			// The lazy load runs only when the parent was not yet loaded, or a reload is forced or
			// always requested, and never while serializing, deserializing or in design mode, so
			// those phases never reach the database.
			if(( !_alreadyFetchedMetaData || forceFetch || _alwaysFetchMetaData) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// This asks the runtime whether lazy loading may run for this relation. When it
				// says no, no fetch happens and the outcome depends on the returns-new flag.
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.MetaDataEntityUsingMetadataID);
				MetaDataEntity newEntity = new MetaDataEntity();
				if(this.ParticipatesInTransaction)
				{
					// The new parent is enlisted before its fetch, so the read runs on this
					// entity's transaction and connection.
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.MetadataID);
				}
				if(fetchResult)
				{
					// Without an active context the freshly fetched instance is used as it is.
					if(this.ActiveContext != null)
					{
						// Obtain entity from context to make sure we return a singleton across all related objects.
						// If we miss this, we can wind up with duplicate instances and the original related object 
						// can come back to overwrite our changes.
						newEntity = (MetaDataEntity)this.ActiveContext.Get(newEntity);
					}
					MetaData = newEntity;
				}
				else
				{
					if(_metaDataReturnsNewIfNotFound)
					{
						// A current parent is kept when lazy loading was skipped. It is replaced
						// by the empty instance only when a database lookup actually ran and
						// missed, or when there is no parent yet.
						if(performLazyLoading || _metaData == null)
						{
							MetaData = newEntity;
						}
					}
					else
					{
						MetaData = null;
					}
				}
				// A failed or skipped fetch leaves the flag false, so the next read tries the
				// database again, even when a new default instance was handed back.
				_alreadyFetchedMetaData = fetchResult;

				// The placeholder joined the transaction before the fetch; when nothing was found
				// it is taken out again, so the transaction does not hold an entity that was never
				// loaded.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _metaData;
		}


		#endregion
	}
}
