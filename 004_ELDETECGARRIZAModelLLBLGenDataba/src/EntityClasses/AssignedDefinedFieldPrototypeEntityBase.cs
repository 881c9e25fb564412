using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Base class for the AssignedDefinedFieldPrototypeEntity class.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class AssignedDefinedFieldPrototypeEntityBase : CommonEntityBase, ISerializable
	{
		private DefinedFieldPrototypeEntity _definedFieldPrototype;
		private bool	_alwaysFetchDefinedFieldPrototype, _alreadyFetchedDefinedFieldPrototype, _definedFieldPrototypeReturnsNewIfNotFound;

		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>
		/// Statics initializer. Is executed before any instance of this entity class is created. Is also thread-safe, but it doesn't have to be, seeing the nature of this code.
		/// </summary>
		static AssignedDefinedFieldPrototypeEntityBase()
		{
			// The custom property tables are filled once per type, before any instance can read
			// them.
			SetupCustomPropertyHashtables();
		}


		/// <summary>
		/// The custom properties for this entity type.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties { get { return _customProperties;} }
		
		/// <summary>
		/// The custom properties for the type of this entity instance. This property is to make it easier to make entity type generic code. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return AssignedDefinedFieldPrototypeEntityBase.CustomProperties;} }

		/// <summary>
		/// The custom properties for the fields of this entity type. The outer Dictionary's key is the fieldname.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}
		
		/// <summary>
		/// The custom properties for the fields of the type of this entity instance. The outer Dictionary's key is the fieldname. This property is to make it easier to make entity type generic code. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return AssignedDefinedFieldPrototypeEntityBase.FieldsCustomProperties;}}

		/// <summary> Represents the relation for the field passed in. It will return a new relation object instance each time this method is called.</summary>
		/// <param name="fieldName">Name of the field of which to return the IRelation implementation.</param>
		/// <returns>IRelation instance which represent the relationship the corresponding field resides in.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return AssignedDefinedFieldPrototypeEntityBase.GetRelationsForField(fieldName);
		}


		/// <summary> Represents the relations for the field passed in. It will return a new relation object collection instance each time this method is called.</summary>
		/// <param name="fieldName">Name of the field of which to return the IRelation implementation.</param>
		/// <returns>IRelation instance(s) which represent the relationship the corresponding field resides in.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// A new collection is built on every call. An unknown field name gives an empty
			// collection, not an error.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "DefinedFieldPrototype":
					toReturn.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity.Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary> CTor</summary>
		public AssignedDefinedFieldPrototypeEntityBase():base()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="id"></param>
		public AssignedDefinedFieldPrototypeEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="id"> Associated field value</param>
		/// <param name="prefetchPathToUse"> The prefetch path to use for this fetch</param>
		public AssignedDefinedFieldPrototypeEntityBase(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="id"> Associated field value</param>
		/// <param name="validator"></param>
		public AssignedDefinedFieldPrototypeEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
				

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected AssignedDefinedFieldPrototypeEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The related template is read back first and its AfterSave handler is wired again.
			// Event handlers are left out of the stream, because GetObjectData writes only these
			// fields.
			_definedFieldPrototype = (DefinedFieldPrototypeEntity)info.GetValue("_definedFieldPrototype", typeof(DefinedFieldPrototypeEntity));
			if(_definedFieldPrototype!=null)
			{
				_definedFieldPrototype.AfterSave+= new EventHandler(OnEntityAfterSave);
			}
			_definedFieldPrototypeReturnsNewIfNotFound = info.GetBoolean("_definedFieldPrototypeReturnsNewIfNotFound");
			_alwaysFetchDefinedFieldPrototype = info.GetBoolean("_alwaysFetchDefinedFieldPrototype");
			_alreadyFetchedDefinedFieldPrototype = info.GetBoolean("_alreadyFetchedDefinedFieldPrototype");

			// The fixup runs last, after all of this class's members have been restored from the
			// stream.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		

		/// <summary>Performs the desync actions when the FK field identified by fieldIndex is changed. It will desync objects which were already related to this object through 
		/// that FK field. For example when field "CustomerID" changes its value, this method will desync any related entity currently related to this entity through
		/// that field CustomerID, and it will subsequently reset the FK field to its default value.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch(fieldIndex)
			{
				case (int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId:
					// A change to the foreign key drops the held template and tells that template
					// to drop this entity. The key itself is not reset here: resetFKFields is
					// false, so the new value stays. Clearing the fetched flag makes the next read
					// load the template that matches the new key.
					DesetupSyncDefinedFieldPrototype(true, false);
					_alreadyFetchedDefinedFieldPrototype = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in. </returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Post Read Xml activities called after ReadXml is successfuly completed.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML is read, the template counts as fetched only if one came with the XML.
			// Otherwise the first read loads it lazily.
			_alreadyFetchedDefinedFieldPrototype = (_definedFieldPrototype != null);
		}

		/// <summary>Gets all related data objects, by name. Is used by generic routines which do cross entity stuff, like more complex prefetch paths</summary>
		/// <returns>IDictionary with name as the key of the related entity and the reference to the entity as the value.</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("DefinedFieldPrototype", _definedFieldPrototype);
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// An entity marked for deletion is written without its template, so the deleted row
			// does not carry the related object along.
			info.AddValue("_definedFieldPrototype", (!this.MarkedForDeletion?_definedFieldPrototype:null));
			info.AddValue("_definedFieldPrototypeReturnsNewIfNotFound", _definedFieldPrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchDefinedFieldPrototype", _alwaysFetchDefinedFieldPrototype);
			info.AddValue("_alreadyFetchedDefinedFieldPrototype", _alreadyFetchedDefinedFieldPrototype);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the sync related entity property.</summary>
		/// <param name="propertyName">Name of the related entity property to return</param>
		/// <param name="entity">the entity related to this entity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "DefinedFieldPrototype":
					// The flag is set before assigning, so the getter that follows does not
					// trigger a lazy fetch for a template that was just supplied.
					_alreadyFetchedDefinedFieldPrototype = true;
					this.DefinedFieldPrototype = (DefinedFieldPrototypeEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance relatedEntity. </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DefinedFieldPrototype":
					SetupSyncDefinedFieldPrototype(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityName</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DefinedFieldPrototype":
					// This is called from the template side while that side is already removing
					// this entity. So it does not signal back, which would recurse, and it resets
					// the foreign key field.
					DesetupSyncDefinedFieldPrototype(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities which depend on this entity.</summary>
		/// <returns>An empty list, as no related entity depends on this entity.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			// No entity depends on this one, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}

		/// <summary>Gets the related entities this entity depends on.</summary>
		/// <returns>List with the related DefinedFieldPrototypeEntity, if set.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			// This entity depends on its template, so a held template is listed here and is saved
			// before this entity.
			if(_definedFieldPrototype!=null)
			{
				toReturn.Add(_definedFieldPrototype);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all the entity collections stored as member variables in this entity.</summary>
		/// <returns>A list of IEntityCollection instances</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reloads using the current Id. If Id has been changed in memory, a different
			// row is loaded.
			return Fetch(this.Id, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			// This reads the null state held by the field object. It reflects the stored value
			// only while the field has not been changed since it was loaded.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations().GetAllRelations();
		}

		/// <summary> Retrieves the related entity of type 'DefinedFieldPrototypeEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'DefinedFieldPrototypeEntity' which is related to this entity.</returns>
		public DefinedFieldPrototypeEntity GetSingleDefinedFieldPrototype()
		{
			return GetSingleDefinedFieldPrototype(false);
		}
		
		/// <summary> Retrieves the related entity of type 'DefinedFieldPrototypeEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'DefinedFieldPrototypeEntity' which is related to this entity.</returns>
		public virtual DefinedFieldPrototypeEntity GetSingleDefinedFieldPrototype(bool forceFetch)
		{
			// Lazy load runs only when the template has not been loaded yet, or when a reload is
			// forced or always requested. It is also skipped while serializing, deserializing or
			// in design mode, so those passes never touch the database and just get whatever field
			// is held now.
			if( ( !_alreadyFetchedDefinedFieldPrototype || forceFetch || _alwaysFetchDefinedFieldPrototype) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeId);
				DefinedFieldPrototypeEntity newEntity = new DefinedFieldPrototypeEntity();
				if(this.ParticipatesInTransaction)
				{
					// The probe entity joins this entity's transaction, so its fetch reads in the
					// same transaction as this row. If the fetch fails it is taken out again
					// further down, so a failed lookup leaves no stray member in the transaction.
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.DefinedFieldPrototypeId);
				}
				if(fetchResult)
				{
					if(base.ActiveContext!=null)
					{
						// When a context is active, the instance already held by that context
						// replaces the freshly fetched one. This keeps one object per template row
						// within the context.
						newEntity = (DefinedFieldPrototypeEntity)base.ActiveContext.Get(newEntity);
					}
					this.DefinedFieldPrototype = newEntity;
				}
				else
				{
					if(_definedFieldPrototypeReturnsNewIfNotFound)
					{
						// With lazy loading on, a failed fetch stores the empty new entity. With
						// it off, the empty entity is stored only when nothing is held yet, so an
						// entity that was set by hand is not overwritten.
						if(performLazyLoading || (!performLazyLoading && (_definedFieldPrototype == null)))
						{
							this.DefinedFieldPrototype = newEntity;
						}
					}
					else
					{
						// With ReturnsNewIfNotFound off, a failed fetch clears the link, and the
						// getter then returns null.
						this.DefinedFieldPrototype = null;
					}
				}
				// The flag follows the fetch result, not whether a value is held. After a miss, or
				// when an empty new entity was stored, the next read tries the database again.
				_alreadyFetchedDefinedFieldPrototype = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _definedFieldPrototype;
		}

		/// <summary> This method offers ORM backend functionality: it performs the INSERT query for this entity in the persistent storage. </summary>
		/// <returns> True if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>Adds any entity which is related to this entity and uses a field for its PK value, to the passed in context, if not yet available.</summary>
		protected override void AddInternalsToContext()
		{
			if(_definedFieldPrototype!=null)
			{
				// The template shares this entity's context, so both are tracked together.
				_definedFieldPrototype.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Updates the entity's data in the persistent storage.</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity's data in the persistent storage, restricted by the predicate passed in.</summary>
		/// <param name="updateRestriction">Predicate expression, used for the where clause</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			IsNew=true;
			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}
		/// <summary>Creates the Fields collection with all the necessary IEntityFieldCore objects inside.</summary>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields toReturn = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.AssignedDefinedFieldPrototypeEntity);
			// __LLBLGENPRO_USER_CODE_REGION_START CreateFields
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		/// <summary>Creates a new ITypeDefaultValueProvider</summary>
		/// <returns>the created ITypeDefaultValue instance.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary> Initializes the class with the data of the entity with the given primary key.</summary>
		/// <param name="validator">The validator object for this AssignedDefinedFieldPrototypeEntity</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			// Here the members are set up before the fields are created, which is the reverse of
			// InitClassEmpty. No step in between reads the fields.
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// A failed fetch leaves the object marked new. Saving it would then insert a row, not
			// update one.
			IsNew = !wasSuccesful;
			OnInitialized();
		}
		
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_definedFieldPrototype = null;
			// By default a missing template yields an empty new entity rather than null.
			_definedFieldPrototypeReturnsNewIfNotFound = true;
			_alwaysFetchDefinedFieldPrototype = false;
			_alreadyFetchedDefinedFieldPrototype = false;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		
		//// <summary> Method which initializes the hashtables for the FieldsCustomProperties and CustomProperties</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			// There is one empty table per mapped field, keyed by the field name. The names must
			// match the property names, because FieldsCustomProperties is looked up by field name.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefinedFieldPrototypeId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsObligatory", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Index", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultValue", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemAssigned", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _definedFieldPrototype</summary>
		/// <param name="signalRelatedEntity">if set to true it will call UnsetRelatedEntity on the referenced entity, otherwise it will not.</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the referenced entity.</param>
		private void DesetupSyncDefinedFieldPrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity(	_definedFieldPrototype, new PropertyChangedEventHandler( OnDefinedFieldPrototypePropertyChanged ), "DefinedFieldPrototype", Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeId, true, signalRelatedEntity, "AssignedDefinedFieldPrototypes", resetFKFields, new int[] { (int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId } );		
			// The field is cleared after the base call, because that call still needs the old
			// instance to unhook its handler and notify it.
			_definedFieldPrototype = null;
		}
		
		/// <summary>setups the sync logic for member _definedFieldPrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncDefinedFieldPrototype(IEntity relatedEntity)
		{
			if(_definedFieldPrototype!=relatedEntity)
			{
				// The old link is removed first, signalling its template and resetting the key.
				// Only then is the new one set up, so this entity is never listed under two
				// templates. Assigning the same instance again does nothing.
				DesetupSyncDefinedFieldPrototype(true, true);
				_definedFieldPrototype = (DefinedFieldPrototypeEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _definedFieldPrototype, new PropertyChangedEventHandler( OnDefinedFieldPrototypePropertyChanged ), "DefinedFieldPrototype", Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeId, true, ref _alreadyFetchedDefinedFieldPrototype, new string[] {  } );
			}
		}
		
		/// <summary>
		/// Handles property changed events of contained entities.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnDefinedFieldPrototypePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				// The key is written with ForcedCurrentValueWrite so the fetch can use it as the
				// lookup value even on an entity that is not new.
				base.Fields[(int)AssignedDefinedFieldPrototypeFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields ended in the Fetched state. A missing row leaves a
				// different state and returns false rather than throwing.
				return (base.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so the OnFetch and
				// OnFetchComplete hooks always come in pairs.
				OnFetchComplete();
			}
		}

		/// <summary>Creates a new instance of the DAO class for this entity</summary>
		/// <returns>A new instance of the DAO class for this entity</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
		}

		/// <summary>Creates a new instance of the related/sub Entity factory for this entity</summary>
		/// <returns>A new instance of the entity factory for this entity</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.AssignedDefinedFieldPrototypeEntityFactory();
		}
		#region Class Property Declarations
		/// <summary>Relations factory </summary>
		/// <returns>A new instance of the relationfactory class</returns>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations Relations
		{
			// A new relations object is returned on each access, so callers can change it without
			// affecting each other.
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations(); }
		}


		/// <summary> Returns prefetch path element which can be used to eager fetch Related entities and related entities of related entities</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathDefinedFieldPrototype
		{
			get
			{
				// This path element expects at most one related template per entity, since the
				// relation is many-to-one. It takes the first, and only, relation for the field.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement( new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.DefinedFieldPrototypeCollection(), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("DefinedFieldPrototype")[0], 0, 1, 0, null, null, null, "DefinedFieldPrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "AssignedDefinedFieldPrototypeEntity";}
		}

		/// <summary> The Id property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Id, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Id, value, true); }		}

		/// <summary> The DefinedFieldPrototypeId property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.Guid DefinedFieldPrototypeId
		{
			get { return (System.Guid)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId, value, true); }		}

		/// <summary> The IsObligatory property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.Int32 IsObligatory
		{
			// This flag is stored as an Int32, not a bool.
			get { return (int)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsObligatory, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsObligatory, value, true); }		}

		/// <summary> The Index property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.Int32 Index
		{
			get { return (int)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Index, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Index, value, true); }		}

		/// <summary> The DefaultValue property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.String DefaultValue
		{
			get { return (string)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefaultValue, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefaultValue, value, true); }		}

		/// <summary> The IsSystemAssigned property of the Entity AssignedDefinedFieldPrototype<br/><br/></summary>
		public virtual System.Int32 IsSystemAssigned
		{
			// This flag is also stored as an Int32.
			get { return (int)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned, value, true); }		}

		/// <summary> Gets / sets related entity of type 'DefinedFieldPrototypeEntity'. If no related entity is set for this property, it is fetched lazily.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.DefinedFieldPrototypeEntity DefinedFieldPrototype
		{
			get { return GetSingleDefinedFieldPrototype(false); }
			set 
			{ 
				// During deserialization the link is set up directly, without calling into the
				// other side, because that side may not be fully rebuilt yet.
				if(this.IsDeserializing)
				{
					SetupSyncDefinedFieldPrototype(value);
				}
				else
				{
					if(value==null)
					{
						if(_definedFieldPrototype != null)
						{
							// Clearing is routed through the template, which then calls back into
							// UnsetRelatedEntity here. If nothing is held, setting null does
							// nothing.
							_definedFieldPrototype.UnsetRelatedEntity(this, "AssignedDefinedFieldPrototypes");
						}
					}
					else
					{
						if(_definedFieldPrototype!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "AssignedDefinedFieldPrototypes");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets a value representing whether DefinedFieldPrototype is always refetched or only if not yet fetched.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchDefinedFieldPrototype
		{
			get	{ return _alwaysFetchDefinedFieldPrototype; }
			set	{ _alwaysFetchDefinedFieldPrototype = value; }
		}

		/// <summary> Gets / sets a value representing whether DefinedFieldPrototype already has been fetched. Setting this property to false when DefinedFieldPrototype has been fetched
		/// will clear the DefinedFieldPrototype property as well.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedDefinedFieldPrototype
		{
			get { return _alreadyFetchedDefinedFieldPrototype;}
			set 
			{
				// Changing the flag from true to false also clears the held template, so the next
				// read fetches it again. Setting it to true does not load anything.
				if(_alreadyFetchedDefinedFieldPrototype && !value)
				{
					this.DefinedFieldPrototype = null;
				}
				_alreadyFetchedDefinedFieldPrototype = value;
			}
		}

		/// <summary> Gets / sets a value representing whether a new instance should be returned if the DefinedFieldPrototype relation isn't set.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public bool DefinedFieldPrototypeReturnsNewIfNotFound
		{
			get { return _definedFieldPrototypeReturnsNewIfNotFound;}
			set	{ _definedFieldPrototypeReturnsNewIfNotFound = value; }
		}

		/// <summary>Indicates whether this entity is a subType</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		/// <summary>Returns the InheritanceHierarchyType value of this entity instance. If the LLBLGenProIsSubType property of this entity instance is false, the value returned will always be NotApplicable</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
		/// <summary>Gets the value of the field with the name equalling the entityTypeFieldName string in this instance. If this instance isn't in IPS/TPH inheritance, is returns 0</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get
			{
				return 0;
			}
		}
		#endregion

		/// <summary>Names of the related entity members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name DefinedFieldPrototype</summary>
			public static readonly string DefinedFieldPrototype = "DefinedFieldPrototype";
		}
	}
}
