using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>Base class for the MetaDataEntity class.</summary>
	[Serializable]
	public abstract class MetaDataEntityBase : CommonEntityBase, ISerializable
	{
		// member variables
		private MetaDataInMetaDocumentCollection _metaDataInMetaDocument;
		private bool	_alwaysFetchMetaDataInMetaDocument, _alreadyFetchedMetaDataInMetaDocument;
		private MetaDataItemCollection _metaDataItems;
		private bool	_alwaysFetchMetaDataItems, _alreadyFetchedMetaDataItems;
		private MetaDocumentCollection _metaDocuments;
		private bool	_alwaysFetchMetaDocuments, _alreadyFetchedMetaDocuments;

		/// <summary>Lookup for field based custom properties.</summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Lookup for custom properties of this entity</summary>
		private static Dictionary<string, string> _customProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name MetaDataInMetaDocument</summary>
			public static readonly string MetaDataInMetaDocument = "MetaDataInMetaDocument";
			/// <summary>Member name MetaDataItems</summary>
			public static readonly string MetaDataItems = "MetaDataItems";
			/// <summary>Member name MetaDocuments</summary>
			public static readonly string MetaDocuments = "MetaDocuments";
		}

		#region Class Constructors

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static MetaDataEntityBase()
		{
			// This runs once per AppDomain before first use, so the shared static tables are
			// filled in before any instance reads them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public MetaDataEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		public MetaDataEntityBase(System.Int64 id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		public MetaDataEntityBase(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The custom validator object for this MetaDataEntity</param>
		public MetaDataEntityBase(System.Int64 id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
				
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// get values
			_metaDataInMetaDocument = (MetaDataInMetaDocumentCollection)info.GetValue("_metaDataInMetaDocument", typeof(MetaDataInMetaDocumentCollection));
			// The names read here must match the keys written in GetObjectData exactly. A renamed
			// key makes deserialization fail.
			_alwaysFetchMetaDataInMetaDocument = info.GetBoolean("_alwaysFetchMetaDataInMetaDocument");
			_alreadyFetchedMetaDataInMetaDocument = info.GetBoolean("_alreadyFetchedMetaDataInMetaDocument");

			_metaDataItems = (MetaDataItemCollection)info.GetValue("_metaDataItems", typeof(MetaDataItemCollection));
			_alwaysFetchMetaDataItems = info.GetBoolean("_alwaysFetchMetaDataItems");
			_alreadyFetchedMetaDataItems = info.GetBoolean("_alreadyFetchedMetaDataItems");

			_metaDocuments = (MetaDocumentCollection)info.GetValue("_metaDocuments", typeof(MetaDocumentCollection));
			_alwaysFetchMetaDocuments = info.GetBoolean("_alwaysFetchMetaDocuments");
			_alreadyFetchedMetaDocuments = info.GetBoolean("_alreadyFetchedMetaDocuments");
			// the following perform the complete fixup process for deserialized entites. The entity is ready for use after this call.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion

		/// <summary>Performs the desync setup when a FK field value is set.</summary>
		/// <param name="fieldIndex">FieldIndex of the field which is modified.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{ 
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Returns the InheritanceInfoProvider object of the ActiveContext. This object is then used by the entity for providing inheritance related information. Will return null if not set.</summary>
		/// <returns>An IInheritanceInfoProvider implementing object which holds the inheritance hierarchy info for entities, or null.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Performs post-XML read fixups for the entity</summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a collection counts as fetched only if the XML held items for it.
			// An empty collection stays unfetched, so the first access loads it from storage and
			// does not return the empty list.
			_alreadyFetchedMetaDataInMetaDocument=(_metaDataInMetaDocument.Count > 0);
			_alreadyFetchedMetaDataItems=(_metaDataItems.Count > 0);
			_alreadyFetchedMetaDocuments=(_metaDocuments.Count > 0);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name gives an empty collection and never throws. Callers that index
			// [0] must pass a known name.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					toReturn.Add(Relations.MetaDataInMetaDocumentEntityUsingMetadataId);
					break;
				case "MetaDataItems":
					toReturn.Add(Relations.MetaDataItemEntityUsingMetadataId);
					break;
				case "MetaDocuments":
					// The M:N path is two hops. The first goes from this entity, aliased
					// "MetaDataEntity__", to the link entity, aliased "MetaDataInMetaDocument_".
					// The second goes from that alias to the document, which has no alias.
					// GetMultiMetaDocuments filters on the first alias, so both names must stay in
					// step with the filter there.
					toReturn.Add(Relations.MetaDataInMetaDocumentEntityUsingMetadataId, "MetaDataEntity__", "MetaDataInMetaDocument_", JoinHint.None);
					toReturn.Add(MetaDataInMetaDocumentEntityBase.Relations.MetaDocumentEntityUsingDocumentId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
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
			// An entity marked for deletion is serialized without its related collections, so
			// deleted graphs do not carry their children along. The fetch flags are still written
			// and restored as they were, so after a round trip the flag can say fetched while the
			// collection is null.
			info.AddValue("_metaDataInMetaDocument", (!this.MarkedForDeletion?_metaDataInMetaDocument:null));
			info.AddValue("_alwaysFetchMetaDataInMetaDocument", _alwaysFetchMetaDataInMetaDocument);
			info.AddValue("_alreadyFetchedMetaDataInMetaDocument", _alreadyFetchedMetaDataInMetaDocument);
			info.AddValue("_metaDataItems", (!this.MarkedForDeletion?_metaDataItems:null));
			info.AddValue("_alwaysFetchMetaDataItems", _alwaysFetchMetaDataItems);
			info.AddValue("_alreadyFetchedMetaDataItems", _alreadyFetchedMetaDataItems);
			info.AddValue("_metaDocuments", (!this.MarkedForDeletion?_metaDocuments:null));
			info.AddValue("_alwaysFetchMetaDocuments", _alwaysFetchMetaDocuments);
			info.AddValue("_alreadyFetchedMetaDocuments", _alreadyFetchedMetaDocuments);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "MetaDataInMetaDocument":
					// The collection is marked as fetched before the add, so reading the property
					// does not start a database fetch. An entity from a prefetch is added to the
					// cached collection and is not replaced by a lazy load. A null entity only
					// sets the flag, so an empty prefetch result still counts as fetched.
					_alreadyFetchedMetaDataInMetaDocument = true;
					if(entity!=null)
					{
						this.MetaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)entity);
					}
					break;
				case "MetaDataItems":
					_alreadyFetchedMetaDataItems = true;
					if(entity!=null)
					{
						this.MetaDataItems.Add((MetaDataItemEntity)entity);
					}
					break;
				case "MetaDocuments":
					_alreadyFetchedMetaDocuments = true;
					if(entity!=null)
					{
						this.MetaDocuments.Add((MetaDocumentEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only the two 1:n collections are handled here. A MetaDocuments name, or any other
			// name, falls through and changes nothing.
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					_metaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)relatedEntity);
					break;
				case "MetaDataItems":
					_metaDataItems.Add((MetaDataItemEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					this.PerformRelatedEntityRemoval(_metaDataInMetaDocument, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "MetaDataItems":
					this.PerformRelatedEntityRemoval(_metaDataItems, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The list is always empty. This entity depends on no entity through its own foreign
			// keys, so save ordering does not move it.
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The list is always empty, so no related entity is saved together with this one
			// through this list.
			return toReturn;
		}

		/// <summary>Gets all the EntityCollections that are embedded as member variables in this entity</summary>
		/// <returns>A List of IEntityCollection objects.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			var toReturn = new List<IEntityCollection>();

			// The result covers the two 1:n collections only; the M:N documents collection is not
			// part of this list.
			toReturn.Add(_metaDataInMetaDocument);
			toReturn.Add(_metaDataItems);

			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for retrieval</param>
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for retrieval</param>
		/// <param name="excludedIncludedFields">includedFields, if specified, is a collection of fields to load as part of the construction of this type. Ignored if null.</param>
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// The refetch uses the current Id. If Id was changed and not saved, a different row is
			// loaded.
			return Fetch(this.Id, null, null, null);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Field to check on</param>
		/// <returns>true if the field's original value is NULL, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(MetaDataFieldIndex fieldIndex)
		{
			// This checks the value as read from storage, not any value set since then. Use
			// TestCurrentFieldValueForNull for the current state.
			return (this.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Field to check on</param>
		/// <returns>true if the field's current value is null/not defined, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(MetaDataFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex );
		}

		/// <summary>Gets all relations of the MetaDataEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list if this entity doesn't have any relation.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDataRelations().GetAllRelations();
		}

		/// <summary>Retrieves the related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <returns>Collection with the related entities of type 'MetaDataInMetaDocumentEntity'</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Collection with the related entities of type 'MetaDataInMetaDocumentEntity'</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the related entity instance</param>
		/// <returns>Collection with the related entities of type 'MetaDataInMetaDocumentEntity'</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the related entity instance</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Collection with the related entities of type 'MetaDataInMetaDocumentEntity'</returns>
		public virtual MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch happens only when the collection was never fetched, a refetch is forced, or
			// always-fetch is on. It is also skipped during serialization, deserialization and
			// design mode, so those steps never reach the database. Once fetched, later reads
			// return the cached collection.
			if( ( !_alreadyFetchedMetaDataInMetaDocument || forceFetch || _alwaysFetchMetaDataInMetaDocument) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// Collection hasn't been fetched yet. Fetch it from the persistent storage.
				if(base.ParticipatesInTransaction)
				{
					// The collection is enlisted in the entity's transaction once, so its fetch
					// sees the same uncommitted data and connection as the entity.
					if(!_metaDataInMetaDocument.ParticipatesInTransaction)
					{
						// explicitly enroll the collection in the Transaction the entity itself participates in.
						base.Transaction.Add(_metaDataInMetaDocument);
					}
				}
				// When forceFetch is false, clearing is suppressed so entities already loaded stay
				// in the collection. When it is true, the collection is emptied and loaded again
				// from storage, which drops unsaved changes. The flag is reset afterwards so later
				// GetMulti calls on the collection clear as usual.
				_metaDataInMetaDocument.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDataInMetaDocument.EntityFactoryToUse = entityFactoryToUse;
				}
				// The link rows are loaded by the foreign key that points to this entity. The null
				// argument leaves the other side of the link rows open to match any value.
				_metaDataInMetaDocument.GetMultiManyToOne(this, null, filter);
				// The suppress flag is restored right after the load. Left set, it would affect
				// any later direct GetMulti call on this shared collection. If GetMultiManyToOne
				// throws, this reset is skipped.
				_metaDataInMetaDocument.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataInMetaDocument = true;
			}
			return _metaDataInMetaDocument;
		}

		/// <summary>Sets the collection parameters for the collection for 'MetaDataInMetaDocument'. These settings will be taken into account when the property MetaDataInMetaDocument is requested or GetMultiMetaDataInMetaDocument is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersMetaDataInMetaDocument(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the parameters on the collection object.
			_metaDataInMetaDocument.SortClauses=sortClauses;
			// Sort and limit apply the next time the collection is fetched, not to the items
			// already loaded. A forced fetch is needed to apply them to a collection that is
			// already loaded.
			_metaDataInMetaDocument.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entities of type 'MetaDataItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <returns>Collection with the related entities of type 'MetaDataItemEntity'</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch)
		{
			return GetMultiMetaDataItems(forceFetch, _metaDataItems.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Collection with the related entities of type 'MetaDataItemEntity'</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataItems(forceFetch, _metaDataItems.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataItemEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the related entity instance</param>
		/// <returns>Collection with the related entities of type 'MetaDataItemEntity'</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataItems(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves the related entities of type 'MetaDataItemEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the related entity instance</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Collection with the related entities of type 'MetaDataItemEntity'</returns>
		public virtual MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedMetaDataItems || forceFetch || _alwaysFetchMetaDataItems) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// Collection hasn't been fetched yet. Fetch it from the persistent storage.
				if(base.ParticipatesInTransaction)
				{
					if(!_metaDataItems.ParticipatesInTransaction)
					{
						// explicitly enroll the collection in the Transaction the entity itself participates in.
						base.Transaction.Add(_metaDataItems);
					}
				}
				_metaDataItems.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDataItems.EntityFactoryToUse = entityFactoryToUse;
				}
				// The 1:n items are loaded by the foreign key that points to this entity, and the
				// optional filter narrows that set further.
				_metaDataItems.GetMultiManyToOne(this, filter);
				_metaDataItems.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataItems = true;
			}
			return _metaDataItems;
		}

		/// <summary>Sets the collection parameters for the collection for 'MetaDataItems'. These settings will be taken into account when the property MetaDataItems is requested or GetMultiMetaDataItems is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersMetaDataItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the parameters on the collection object.
			_metaDataItems.SortClauses=sortClauses;
			_metaDataItems.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entities of type 'MetaDocumentEntity' using a M:N relationship.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <returns>Collection with the related entities of type 'MetaDocumentEntity'</returns>
		public MetaDocumentCollection GetMultiMetaDocuments(bool forceFetch)
		{
			return GetMultiMetaDocuments(forceFetch, _metaDocuments.EntityFactoryToUse);
		}

		/// <summary>Retrieves the related entities of type 'MetaDocumentEntity' using a M:N relationship.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of the same type.</param>
		/// <param name="entityFactoryToUse">Factory to use to create the related entity instance</param>
		/// <returns>Collection with the related entities of type 'MetaDocumentEntity'</returns>
		public MetaDocumentCollection GetMultiMetaDocuments(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if(	(!_alreadyFetchedMetaDocuments || forceFetch || _alwaysFetchMetaDocuments) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// Collection hasn't been fetched yet. Fetch it from the persistent storage.
				if(base.ParticipatesInTransaction)
				{
					if(!_metaDocuments.ParticipatesInTransaction)
					{
						// explicitly enroll the collection in the Transaction the entity itself participates in.
						base.Transaction.Add(_metaDocuments);
					}
				}
				// filter out on targetEntity, to load only entities related to the current entity
				IPredicateExpression filter = new PredicateExpression();
				// The "MetaDataEntity__" alias must match the alias given to this entity in
				// GetRelationsForField("MetaDocuments"), because the filter applies to that
				// aliased join. With another alias the predicate would point at a table the query
				// does not join. For example, Id 42 limits the result to documents joined through
				// link rows whose MetadataId is 42.
				filter.Add(new FieldCompareValuePredicate(MetaDataFields.Id, ComparisonOperator.Equal, this.Id, "MetaDataEntity__"));
				_metaDocuments.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDocuments.EntityFactoryToUse = entityFactoryToUse;
				}
				// The documents are not reached by a direct foreign key. The query joins through
				// the link entity using the two-hop relations and the aliased id filter.
				_metaDocuments.GetMulti(filter, GetRelationsForField("MetaDocuments"));
				_metaDocuments.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDocuments = true;
			}
			return _metaDocuments;
		}

		/// <summary>Sets the collection parameters for the collection for 'MetaDocuments'. These settings will be taken into account when the property MetaDocuments is requested or GetMultiMetaDocuments is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersMetaDocuments(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the parameters on the M:N view
			_metaDocuments.SortClauses=sortClauses;
			// These settings affect the next M:N query only.
			_metaDocuments.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		#region DAO related operations

		/// <summary> Inserts the entity into the datasource as a new row using the DAO classes.</summary>
		/// <returns>True if success, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			// The insert runs in the entity's transaction when there is one, so a rollback removes
			// the new row.
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>Will add all internals to the used context.</summary>
		protected override void AddInternalsToContext()
		{
			// All three collections share the entity's context, so related entities found through
			// them resolve to the same instances.
			_metaDataInMetaDocument.ActiveContext=base.ActiveContext;
			_metaDataItems.ActiveContext=base.ActiveContext;
			_metaDocuments.ActiveContext=base.ActiveContext;
		}
		
		/// <summary> Updates the entity into the datasource as an update to an existing row using the DAO classes.</summary>
		/// <returns>True if success, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);		
		}

		/// <summary> Updates the entity into the datasource as an update to an existing row using the DAO classes.</summary>
		/// <param name="updateRestriction">Predicate expression used to create a where clause, for concurrency control. If the conditions specified in the predicate expression are not met, the
		/// update will not take place.</param>
		/// <returns>True if success, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			// When the restriction is not met, no row is updated and the call gives false, which
			// supports optimistic concurrency.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);		
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator object to use for this entity, can be null</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// The fields are created before InitClassMembers, so the member setup and the
			// dependency injection see a fully set-up new entity.
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new ITransaction object.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue instance which is used to supply the default value for a type for this particular ORM setup.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Returns the related entities collections for field names which represent a related entity or collection, including mappings. This method is used for authorization purposes.</summary>
		/// <returns>Dictionary with the name of the field representing the related entity or collection as the key and the entity itself or the collection (both as IEnumerable) as the value.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> fieldsToReturn = new Dictionary<string, object>();
			fieldsToReturn.Add("MetaDataInMetaDocument", _metaDataInMetaDocument);
			fieldsToReturn.Add("MetaDataItems", _metaDataItems);
			fieldsToReturn.Add("MetaDocuments", _metaDocuments);
			return fieldsToReturn;
		}

		/// <summary> Initializes the the entity and fetches the data related to the entity in this entity.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The validator object for this MetaDataEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Int64 id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// In this path the members are created before the fields, which is the reverse of
			// InitClassEmpty. Fetch needs both the collections, for any prefetch path, and the
			// fields, for the id, to be in place before it runs.
			this.Fields = CreateFields();
			// Fetch writes the given id into the Id field before the DAO call. This is why the
			// fields must exist first, which is the reason CreateFields comes before this line.
			// IsNew is true only when no row with this id was found, so a missing row leaves a
			// new, unsaved entity that keeps the id.
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_metaDataInMetaDocument = new MetaDataInMetaDocumentCollection(new MetaDataInMetaDocumentEntityFactory());
			// The containing-entity info lets added items be tied back to this entity under the
			// "MetaData" name. The M:N documents collection gets no such link.
			_metaDataInMetaDocument.SetContainingEntityInfo(this, "MetaData");
			_alwaysFetchMetaDataInMetaDocument = false;
			_alreadyFetchedMetaDataInMetaDocument = false;
			_metaDataItems = new MetaDataItemCollection(new MetaDataItemEntityFactory());
			_metaDataItems.SetContainingEntityInfo(this, "MetaData");
			_alwaysFetchMetaDataItems = false;
			_alreadyFetchedMetaDataItems = false;
			_metaDocuments = new MetaDocumentCollection(new MetaDocumentEntityFactory());
			_alwaysFetchMetaDocuments = false;
			_alreadyFetchedMetaDocuments = false;

			// Dependency injection runs after every member exists, so injected services can depend
			// on the collections.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			// The field entries must match the field names in MetaDataFieldIndex. Each field
			// starts with an empty property table.
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Text", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Integer", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Boolean", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Image", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Money", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Decimal", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Guid", fieldHashtable);
		}
		#endregion

		/// <summary>Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object.</summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{				
				this.OnFetch();
				IDao dao = CreateDAOInstance();
				// ForcedCurrentValueWrite puts the key into the field directly, so the DAO can
				// build the primary key filter from it.
				this.Fields[(int)MetaDataFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// The fetch counts as successful only when the fields end up in the Fetched state.
				// When no row matches, false is returned and no exception is thrown.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so each OnFetch call is always
				// matched by a completion call.
				this.OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDataDAO();
		}
		
		/// <summary>Creates the entity factory for this type.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDataEntityFactory();
		}
		#endregion

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MetaDataRelations Relations
		{
			// Each get returns a new object, so changes to a returned relation, such as aliases,
			// never affect other callers.
			get	{ return new MetaDataRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataInMetaDocumentEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathMetaDataInMetaDocument
		{
			// The relation at index 0 is the only one GetRelationsForField returns for this name.
			// It describes a 1:n prefetch of link rows keyed on MetadataId.
			get { return new PrefetchPathElement(new MetaDataInMetaDocumentCollection(), (IEntityRelation)GetRelationsForField("MetaDataInMetaDocument")[0], (int)EntityType.MetaDataEntity, (int)EntityType.MetaDataInMetaDocumentEntity, 0, null, null, null, "MetaDataInMetaDocument", RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataItemEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathMetaDataItems
		{
			// The relation at index 0 is the one 1:n relation to the items, keyed on MetadataId.
			get { return new PrefetchPathElement(new MetaDataItemCollection(), (IEntityRelation)GetRelationsForField("MetaDataItems")[0], (int)EntityType.MetaDataEntity, (int)EntityType.MetaDataItemEntity, 0, null, null, null, "MetaDataItems", RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDocumentEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathMetaDocuments
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.MetaDataInMetaDocumentEntityUsingMetadataId;
				intermediateRelation.SetAliases(string.Empty, "MetaDataInMetaDocument_");
				// The intermediate relation is aliased so its "MetaDataInMetaDocument_" side
				// matches the alias used by the relations from
				// GetRelationsForField("MetaDocuments"). Without the same alias the prefetch join
				// could not link the intermediate rows to the documents. Relations builds a new
				// object on every get, so setting aliases here changes only this relation
				// instance.
				return new PrefetchPathElement(new MetaDocumentCollection(), intermediateRelation, (int)EntityType.MetaDataEntity, (int)EntityType.MetaDocumentEntity, 0, null, null, GetRelationsForField("MetaDocuments"), "MetaDocuments", RelationType.ManyToMany);
			}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "MetaDataEntity"; }
		}

		/// <summary> Returns all known custom properties of this entity as a dictionary with as the key the propertyname and as the value the custom property value. Can be used to set custom properties directly on entity instances. </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> Returns all known field-based custom properties as a dictionary of dictionaries. The first dictionary has as the key the field name. The value of the first dictionary is another dictionary. This dictionary has as the key the custom property name and the value the custom property value. These can be used to set custom properties directly on entity instances and fields of that instance. </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary>Returns the datafield object mapped onto the Id field in the database.</summary>
		public virtual System.Int64 Id
		{
			// The key is read with default-value substitution, so an unset Id gives the type
			// default and not null.
			get { return (System.Int64)GetValue((int)MetaDataFieldIndex.Id, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Id, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Name field in the database.</summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)MetaDataFieldIndex.Name, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Name, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Text field in the database.</summary>
		public virtual System.String Text
		{
			get { return (System.String)GetValue((int)MetaDataFieldIndex.Text, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Text, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Integer field in the database.</summary>
		public virtual Nullable<System.Int64> Integer
		{
			get
			{
				// GetValue is called here without the default-value swap, so a database NULL gives
				// null and not 0. Convert.ToInt64 accepts any numeric type the field holds, for
				// example an int 5 becomes 5L.
				object value = GetValue((int)MetaDataFieldIndex.Integer, false);
				if(value != null)
				{
					return Convert.ToInt64(value);
				}
				return null;
			}
			set	{ SetValue((int)MetaDataFieldIndex.Integer, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Boolean field in the database.</summary>
		public virtual Nullable<System.Boolean> Boolean
		{
			// A NULL in the database stays null; false is not substituted for it.
			get { return (Nullable<System.Boolean>)GetValue((int)MetaDataFieldIndex.Boolean, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Boolean, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Date field in the database.</summary>
		public virtual Nullable<System.DateTime> Date
		{
			get { return (Nullable<System.DateTime>)GetValue((int)MetaDataFieldIndex.Date, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Date, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Image field in the database.</summary>
		public virtual System.Byte[] Image
		{
			// Default substitution applies to this field as well. Check with
			// TestCurrentFieldValueForNull to tell NULL apart from a default value.
			get { return (System.Byte[])GetValue((int)MetaDataFieldIndex.Image, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Image, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Money field in the database.</summary>
		public virtual Nullable<System.Decimal> Money
		{
			get { return (Nullable<System.Decimal>)GetValue((int)MetaDataFieldIndex.Money, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Money, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Decimal field in the database.</summary>
		public virtual Nullable<System.Decimal> Decimal
		{
			get { return (Nullable<System.Decimal>)GetValue((int)MetaDataFieldIndex.Decimal, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Decimal, value, true);}
		}

		/// <summary>Returns the datafield object mapped onto the Guid field in the database.</summary>
		public virtual Nullable<System.Guid> Guid
		{
			get { return (Nullable<System.Guid>)GetValue((int)MetaDataFieldIndex.Guid, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Guid, value, true);}
		}

		/// <summary>Retrieves all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'.</summary>
		/// <remarks>This property is added for databinding conveniance, however it is recommeded to use the method 'GetMultiMetaDataInMetaDocument()', because this property is rather expensive and a method tells the user to cache the result upfront.</remarks>
		public virtual MetaDataInMetaDocumentCollection MetaDataInMetaDocument
		{
			get	{ return GetMultiMetaDataInMetaDocument(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for MetaDataInMetaDocument. When set to true, MetaDataInMetaDocument is always refetched from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDataInMetaDocument
		{
			get	{ return _alwaysFetchMetaDataInMetaDocument; }
			set	{ _alwaysFetchMetaDataInMetaDocument = value; }	
		}		
				
		/// <summary>Gets / Sets the lazy loading flag if the property MetaDataInMetaDocument already has been fetched. Setting this property to false when MetaDataInMetaDocument has been fetched will clear the MetaDataInMetaDocument collection well.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDataInMetaDocument
		{
			get { return _alreadyFetchedMetaDataInMetaDocument;}
			set 
			{
				// Clearing happens only when the flag goes from true to false. The next read then
				// reloads from storage and does not mix stale items with new ones. Setting the
				// flag to true leaves the contents as they are.
				if(_alreadyFetchedMetaDataInMetaDocument && !value && (_metaDataInMetaDocument != null))
				{
					_metaDataInMetaDocument.Clear();
				}
				_alreadyFetchedMetaDataInMetaDocument = value;
			}
		}

		/// <summary>Retrieves all related entities of type 'MetaDataItemEntity' using a relation of type '1:n'.</summary>
		/// <remarks>This property is added for databinding conveniance, however it is recommeded to use the method 'GetMultiMetaDataItems()', because this property is rather expensive and a method tells the user to cache the result upfront.</remarks>
		public virtual MetaDataItemCollection MetaDataItems
		{
			get	{ return GetMultiMetaDataItems(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for MetaDataItems. When set to true, MetaDataItems is always refetched from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDataItems
		{
			get	{ return _alwaysFetchMetaDataItems; }
			set	{ _alwaysFetchMetaDataItems = value; }	
		}		
				
		/// <summary>Gets / Sets the lazy loading flag if the property MetaDataItems already has been fetched. Setting this property to false when MetaDataItems has been fetched will clear the MetaDataItems collection well.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDataItems
		{
			get { return _alreadyFetchedMetaDataItems;}
			set 
			{
				// Clearing happens only on a change from fetched to not fetched, so the next read
				// loads fresh items.
				if(_alreadyFetchedMetaDataItems && !value && (_metaDataItems != null))
				{
					_metaDataItems.Clear();
				}
				_alreadyFetchedMetaDataItems = value;
			}
		}

		/// <summary>Retrieves all related entities of type 'MetaDocumentEntity' using a relation of type 'm:n'.</summary>
		/// <remarks>This property is added for databinding conveniance, however it is recommeded to use the method 'GetMultiMetaDocuments()', because this property is rather expensive and a method tells the user to cache the result upfront.</remarks>
		public virtual MetaDocumentCollection MetaDocuments
		{
			get { return GetMultiMetaDocuments(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for MetaDocuments. When set to true, MetaDocuments is always refetched from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDocuments
		{
			get	{ return _alwaysFetchMetaDocuments; }
			set	{ _alwaysFetchMetaDocuments = value; }
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property MetaDocuments already has been fetched. Setting this property to false when MetaDocuments has been fetched will clear the MetaDocuments collection well.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDocuments
		{
			get { return _alreadyFetchedMetaDocuments;}
			set 
			{
				// Clearing happens only on a change from fetched to not fetched, so the next read
				// runs the M:N query again.
				if(_alreadyFetchedMetaDocuments && !value && (_metaDocuments != null))
				{
					_metaDocuments.Clear();
				}
				_alreadyFetchedMetaDocuments = value;
			}
		}

		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns the EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)EntityType.MetaDataEntity; }
		}

		#endregion
	}
}
