using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Runtime.Serialization;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'Dictionary'.<br/><br/></summary>
	[Serializable]
	public class DictionaryEntity : CommonEntityBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		, ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_END	
	{
		private EntityCollection<ItemEntity> _items;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static DictionaryEntity()
		{
			// Runs once per type before the first instance, so the static tables are always filled
			// before any property reads them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DictionaryEntity()
			: base("DictionaryEntity")
		{
			// Every constructor goes through InitClassEmpty, so each new instance starts with
			// IsNew set and _items null.
			InitClassEmpty(null, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object. Used for passing an existing fields object to a new entity, for example when it's created for a resultset.</param>
		public DictionaryEntity(IEntityFields2 fields)
			: base("DictionaryEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DictionaryEntity</param>
		public DictionaryEntity(IValidator validator)
			: base("DictionaryEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		public DictionaryEntity(System.Guid iD):base("DictionaryEntity")
		{
			InitClassEmpty(null, CreateFields());
			// Only sets the primary key on a new, empty entity; no data is fetched here despite
			// the parameter text.
			this.ID = iD;
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="validator">The custom validator object for this DictionaryEntity</param>
		public DictionaryEntity(System.Guid iD, IValidator validator):base("DictionaryEntity")
		{
			InitClassEmpty(validator, CreateFields());
			this.ID = iD;
		}

		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DictionaryEntity(SerializationInfo info, StreamingContext context) : base(info, context)

		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The "_items" key and type must match what GetObjectData writes; under Fast
				// optimization neither side writes or reads it, so both checks must test the same
				// setting.
				this._items = (EntityCollection<ItemEntity>)info.GetValue("_items", typeof(EntityCollection<ItemEntity>));
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
				
				
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructorAdditional
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDeserializationHook
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Performs the desync setup when a logical FK field value is changed, so the referenced entity through the logical FK is updated as well. Always implement this method in a partial class of a derived class to make sure the references through the FKs format the complete data graph.</summary>
		/// <param name="fieldIndex">Index of the field which value was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PerformDesyncSetupFKFieldChange

			// __LLBLGENPRO_USER_CODE_REGION_END

			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is unique per project.</summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}


		/// <summary>Sets the related entity property to the entity specified. If the property name specified is unknown, nothing happens.</summary>
		/// <param name="propertyName">Name of the property which is a navigator property for a related entity of this entity</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "Items":
					// The cast throws InvalidCastException when entity is not an ItemEntity.
					// Unknown property names are ignored.
					this.Items.Add((ItemEntity)entity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets the relation objects which represent the relation this entity has to a related entity or the relations this entity's entity has to target entities.</summary>
		/// <param name="fieldName">The field index name.</param>
		/// <returns>RelationCollection with the relations the field with the fieldname specified has.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation this entity has to a related entity or the relations this entity's entity has to target entities.</summary>
		/// <param name="fieldName">The field index name.</param>
		/// <returns>RelationCollection with the relations the field with the fieldname specified has.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Items":
					toReturn.Add(DictionaryEntity.Relations.ItemEntityUsingDictionaryID);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>
		/// Checks if a single or all one-way relations are alive. If propertyName is null, all properties are checked,
		/// otherwise it will only perform the check for the property specified. 
		/// </summary>
		/// <param name="propertyName">Name of the property to check. Null if all properties should be checked.</param>
		/// <returns>true if the check succeeded and the relations are still alive, false if not</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool CheckOneWayRelations(string propertyName)
		{
			var numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					// numberOfOneWayRelations is always 0 here, so the result is decided by the
					// base check alone.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property name specified is unknown, nothing happens.
		/// The related entity specified will be added to the collection which is defined by the foreign key field specified</summary>
		/// <param name="relatedEntity">Entity which is related to this entity.</param>
		/// <param name="fieldName">Name of the property of related entity collection we have to look in</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Items":
					// Same behaviour as SetRelatedEntityProperty: a non-ItemEntity throws on the
					// cast, other field names are ignored.
					this.Items.Add((ItemEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity which is assigned to the property defined by propertyname. If the property name specified is unknown, nothing happens.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Foreign key field in the entity corresponding with the property name</param>
		/// <param name="signalRelatedEntityManyToOne">Decides if the related entity has to get the signal or not</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Items":
					// Uses Items, so a removal on an entity whose collection was never created
					// first creates an empty one.
					base.PerformRelatedEntityRemoval(this.Items, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entity references which depend on the entity it has references to (through its referenced entities).</summary>
		/// <returns>List with all entities which depend on their referenced entities</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity references which are depending on this entity, e.g. the entities they target have to be saved first.</summary>
		/// <returns>List with all entities which depend on this entity</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
					

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List of the entity collections of this entity.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Uses Items rather than _items, so calling this creates the collection if it does not
			// exist yet.
			toReturn.Add(this.Items);
			return toReturn;
		}


		/// <summary>Gets all related data objects, by name. This means all members in this collection of type IEntityCollection2 or IEntity2.</summary>
		/// <returns>A Dictionary with per name (key) the related data object (value) as members of this entity</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();

			// Returns the field rather than Items, so the value is null when the collection was
			// never created; callers must handle a null entry.
			toReturn.Add("Items", _items);
			return toReturn;
		}

		/// <summary>Implementation of the GetObjectData function which is part of the ISerializable interface.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An entity marked for deletion serializes a null collection, so the receiving
				// side gets no items for it and Items will create a fresh empty collection on
				// first access.
				info.AddValue("_items", (!this.MarkedForDeletion?_items:null));
			}
			base.GetObjectData(info, context);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Tests original fields which are a blend of lazyloaded and non-lazyloaded fields in the set of fields where this entity used to have data for, for null. If a lazyloaded field wasn't loaded, it is not tested. </summary>
		/// <param name="fieldIndex">Field to test value for null for</param>
		/// <returns></returns>
		public bool TestOriginalFieldValueForNull(DictionaryFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}
		

		/// <summary>Tests current fields which hold the data for null. There is no difference between a non-loaded lazyloaded field and a NULL value. </summary>
		/// <param name="fieldIndex">Field to test value for null for</param>
		/// <returns></returns>
		public bool TestCurrentFieldValueForNull(DictionaryFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of the DictionaryEntity.</summary>
		/// <returns>List with all relations of this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new DictionaryRelations().GetAllRelations();
		}

		///<summary>Gets the IRelationPredicateBucket object for the navigator ItemEntity</summary>
		public virtual IRelationPredicateBucket GetRelationInfoItems()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();
			// Selects items whose DictionaryID equals this entity's ID; for a new entity that is
			// whatever ID currently holds.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(ItemFields.DictionaryID, null, ComparisonOperator.Equal, this.ID));
			return toReturn;
		}
	
		/// <summary>Creates the IEntityFields2 object with the right amount of entityfield objects. Used by the dao class.</summary>
		/// <returns>Empty EntityFields object with the right amount of fields for this entity.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.Collections.Dictionaries.Database.EntityType.DictionaryEntity);
		}

		/// <summary>Creates a new ITypeDefaultValue instance used to retrieve default values for value types</summary>
		/// <returns>resulting ITypeDefaultValue instance</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a new entity factory instance</summary>
		/// <returns>A new entity factory</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DictionaryEntityFactory));	
		}
		/// <summary> Adds the internals to the collection specified, so update actions can track them</summary>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Base collections are enqueued before _items; the dequeue side relies on this order.
			collectionsQueue.Enqueue(this._items);
		}

		/// <summary> Gets data from the collection specified</summary>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Dequeue order must mirror AddToMemberEntityCollectionsQueue and
			// CreateMemberEntityCollectionsQueue: base first, then _items. Adding another
			// collection means changing all three methods in the same order.
			this._items = (EntityCollection<ItemEntity>)collectionsQueue.Dequeue();				
		}

		/// <summary> Determines whether this entity has populated member entity collections (on itself) </summary>
		/// <returns></returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// A non-null _items counts as populated even when it holds no items, because only the
			// reference is checked.
			if(this._items != null)
				return true;

			return base.HasPopulatedMemberEntityCollections();
		}

		/// <summary> Creates a queue with all new IEntityCollection2 instances which are specified as required.</summary>
		/// <param name="collectionsQueue">Queue where the entity queues have to be added to</param>
		/// <param name="requiredQueue">Queue with collections which are required or not. Expected is the exact number and same order of IEntityCollection2 elements in the requiredQueue as there are enqueued into the collection queue. If the entity
		/// needs the related entity collections, all non re-used queue instances should be created and enqueued into the collectionsQueue queue and the collectionRequiredQueue should be dequeued. If some
		/// related entity collections are required, the queue instances are dequeued so the required queues can be enqueued into the collectionsQueue </param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Exactly one bool is dequeued here, matching the one collection enqueued, so the
			// queue stays in step with the base class and any derived class. A false entry
			// enqueues null, leaving _items unset after GetFromMemberEntityCollectionsQueue.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ItemEntityFactory))) : null);
		}

		/// <summary> Adds the internals to context.</summary>
		protected override void AddInternalsToContext()
		{
			//  __LLBLGENPRO_USER_CODE_REGION_START AddInternalsToContext
			//  __LLBLGENPRO_USER_CODE_REGION_END			
			if(this._items!= null)
			{
				// Only an existing collection joins the context; one created later through Items
				// is not attached by this method.
				this._items.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Resetting to null keeps the collection lazy; see the Items getter.
			_items = null;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}


		/// <summary> Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			// Each field gets its own empty table; sharing one instance would let a change to one
			// field's properties show up under every field.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsReadOnly", fieldHashtable);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">Validator object for this entity</param>
		/// <param name="fields">Fields object to use</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// Fields are assigned before InitClassMembers runs, so dependency injection and the
			// completion hook see the fields already in place.
			this.Fields = fields;
			this.IsNew = true;

			this.Validator = validator;
			InitClassMembers();



			OnInitialized();
		}


				/// <summary>Returns the relations to entities, expressed as Relations objects.</summary>
		public static ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses.DictionaryRelations Relations
		{
			// A new DictionaryRelations object is built on each access.
			get	{ return new ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses.DictionaryRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Returns a new PrefetchPathElement2 to be used in a relation prefetch path.</summary>
		public static IPrefetchPathElement2 PrefetchPathItems
		{
			get
			{
				// Index [0] relies on GetRelationsForField("Items") returning exactly one
				// relation; changing that switch changes this path.
				return new PrefetchPathElement2(new EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ItemEntityFactory))),
					(IEntityRelation)GetRelationsForField("Items")[0], (int)ELDETEC.Savant.Collections.Dictionaries.Database.EntityType.DictionaryEntity, 1, 0, null, null, null, null, "Items", (SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany));
			}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return DictionaryEntity.CustomProperties; } }

		/// <summary>The custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return DictionaryEntity.FieldsCustomProperties; } }


		/// <summary>The ID property of the Entity Dictionary<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Dictionary"."Id".<br/>Primary key field in table "Dictionary".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.Guid ID
		{
			// The cast throws if the stored value is null, so reading ID assumes the field holds a
			// Guid.
			get { return (System.Guid)GetValue((int)DictionaryFieldIndex.ID, true); }
			set	{ SetValue((int)DictionaryFieldIndex.ID, value); }		}

		/// <summary>The Name property of the Entity Dictionary<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Dictionary"."Name".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 256.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)DictionaryFieldIndex.Name, true); }
			set	{ SetValue((int)DictionaryFieldIndex.Name, value); }		}

		/// <summary>The Description property of the Entity Dictionary<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Dictionary"."Description".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 2147483647.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)DictionaryFieldIndex.Description, true); }
			set	{ SetValue((int)DictionaryFieldIndex.Description, value); }		}

		/// <summary>The IsReadOnly property of the Entity Dictionary<br/><br/></summary>
		/// <remarks> Mapped on  table field: "Dictionary"."IsReadOnly".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.Int32 IsReadOnly
		{
			// Stored as an Int32, not a bool; the values the column may hold are not restricted
			// here.
			get { return (System.Int32)GetValue((int)DictionaryFieldIndex.IsReadOnly, true); }
			set	{ SetValue((int)DictionaryFieldIndex.IsReadOnly, value); }		}

		/// <summary>Represents the navigator which is mapped onto a one-to-many relation, which holds the related ItemEntity instances</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(ItemEntity))]
		public virtual ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity> Items
		{
			get
			{
				if(_items==null)
				{
					// Lazily created so an entity that never touches Items carries no collection;
					// a null _items also keeps HasPopulatedMemberEntityCollections false and
					// serializes as null.
					_items = new ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ItemEntityFactory)));
					// Links the new collection back to this entity under "Dictionary", so items
					// added to it are tied to this dictionary.
					_items.SetContainingEntityInfo(this, "Dictionary");

				}
				return _items;
			}
		}




		/*	[LLBLGEN FREE TEMPLATE CODE REGION START] 'Custom Properties' Section
				// DO NOT DELETE! This code here is free version specific! 
		*/
		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}
		/// <summary>Gets if the hierarchy this entity is in represents a TargetPerEntity hierarchy, which is the default LLBLGen Pro hierarchy mode </summary>
		protected override bool LLBLGenProIsSubType { get { return LLBLGenProIsInHierarchyOfType == InheritanceHierarchyType.TargetPerEntity; } }
		/// <summary>Gets the type of this entity in the entity inheritance hierarchy. </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.Savant.Collections.Dictionaries.Database.EntityType.DictionaryEntity; } }

		/*	[LLBLGEN FREE TEMPLATE CODE REGION END] */

		/// <summary>Member names of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name Items.</summary>
			public static readonly string Items = "Items";
		}
	}
	// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
	// __LLBLGENPRO_USER_CODE_REGION_END
}
