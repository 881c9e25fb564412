///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.9.1.5
// Code is generated on: 21/09/2011 1:59:34 p.m.
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Base class for the Task Entity
	/// </summary>
	[Serializable]
	public abstract class TaskEntityBase : CommonEntityBase, ISerializable
	{
		#region Class Member Declarations

		private ResourcesInTasksCollection	_resourcesInTasks;		private bool	_alwaysFetchResourcesInTasks, _alreadyFetchedResourcesInTasks;
		private TasksInRolesCollection	_tasksInRoles;		private bool	_alwaysFetchTasksInRoles, _alreadyFetchedTasksInRoles;
		private ResourceCollection _resourceCollectionViaResourcesInTasks;		private bool	_alwaysFetchResourceCollectionViaResourcesInTasks, _alreadyFetchedResourceCollectionViaResourcesInTasks;
		private RoleCollection _roleCollectionViaTasksInRoles;		private bool	_alwaysFetchRoleCollectionViaTasksInRoles, _alreadyFetchedRoleCollectionViaTasksInRoles;
		/// <summary>
		/// These dictionaries are static and filled once in the static constructor, so all Task
		/// instances share them.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is parsed. </summary>
		static TaskEntityBase()
		{
			// The static constructor runs before any instance or static member is used, so
			// CustomProperties and FieldsCustomProperties are never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public TaskEntityBase()
		{
			// This creates an empty new entity with no validator. No database access happens here.
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		public TaskEntityBase(System.Guid id)
		{
			// This constructor fetches immediately. If no row exists, the entity ends up new, not
			// in an error state.
			InitClassFetch(id, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public TaskEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="validator">The custom validator object for this TaskEntity</param>
		public TaskEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END			
			_resourcesInTasks = (ResourcesInTasksCollection)info.GetValue("_resourcesInTasks", typeof(ResourcesInTasksCollection));
			// Each key read here must match, character for character, the key written in
			// GetObjectData. A renamed key makes GetValue or GetBoolean throw during
			// deserialization.
			_alwaysFetchResourcesInTasks = info.GetBoolean("_alwaysFetchResourcesInTasks");
			_alreadyFetchedResourcesInTasks = info.GetBoolean("_alreadyFetchedResourcesInTasks");

			_tasksInRoles = (TasksInRolesCollection)info.GetValue("_tasksInRoles", typeof(TasksInRolesCollection));
			_alwaysFetchTasksInRoles = info.GetBoolean("_alwaysFetchTasksInRoles");
			_alreadyFetchedTasksInRoles = info.GetBoolean("_alreadyFetchedTasksInRoles");
			_resourceCollectionViaResourcesInTasks = (ResourceCollection)info.GetValue("_resourceCollectionViaResourcesInTasks", typeof(ResourceCollection));
			_alwaysFetchResourceCollectionViaResourcesInTasks = info.GetBoolean("_alwaysFetchResourceCollectionViaResourcesInTasks");
			_alreadyFetchedResourceCollectionViaResourcesInTasks = info.GetBoolean("_alreadyFetchedResourceCollectionViaResourcesInTasks");

			_roleCollectionViaTasksInRoles = (RoleCollection)info.GetValue("_roleCollectionViaTasksInRoles", typeof(RoleCollection));
			_alwaysFetchRoleCollectionViaTasksInRoles = info.GetBoolean("_alwaysFetchRoleCollectionViaTasksInRoles");
			_alreadyFetchedRoleCollectionViaTasksInRoles = info.GetBoolean("_alreadyFetchedRoleCollectionViaTasksInRoles");
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor2
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a member of a member entity has changed. It will look up the relation object in the RelatedEntityRelations mapping and set up the relation.</summary>
		/// <param name="fieldIndex">Index of the field which had its value changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Post processing of deserializing an XML file to an object hierarchy.</summary>
		protected override void PostReadXmlFixups()
		{
			// The fetched flag is inferred from the row count, so a collection that was empty in
			// the XML stays marked as not fetched. The next property access will then query the
			// database for it.
			_alreadyFetchedResourcesInTasks = (_resourcesInTasks.Count > 0);
			// Same rule as above. An empty TasksInRoles collection read from XML will be loaded
			// lazily on first access.
			_alreadyFetchedTasksInRoles = (_tasksInRoles.Count > 0);
			// Same rule as above. An empty ResourceCollectionViaResourcesInTasks read from XML
			// will be loaded lazily on first access.
			_alreadyFetchedResourceCollectionViaResourcesInTasks = (_resourceCollectionViaResourcesInTasks.Count > 0);
			// Same rule as above. An empty RoleCollectionViaTasksInRoles read from XML will be
			// loaded lazily on first access.
			_alreadyFetchedRoleCollectionViaTasksInRoles = (_roleCollectionViaTasksInRoles.Count > 0);
		}

		/// <summary>Returns an instance of the RelationCollection which contains all relations this entity type has to other entity types (so, but not recursively)</summary>
		/// <param name="fieldName">The name of the field which mapped fields of the other entities have. This parameter is to be used to specify mapped field names, if field names are different in this entity than on the target entity of the relation</param>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Returns an instance of the RelationCollection which contains all relations this entity type has to other entity types (so, but not recursively)</summary>
		/// <param name="fieldName">The name of the field which mapped fields of the other entities have. This parameter is to be used to specify mapped field names, if field names are different in this entity than on the target entity of the relation</param>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection	toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ResourcesInTasks": // 1:n
					toReturn.Add(Relations.ResourcesInTasksEntityUsingTaskId);
					break;
				case "TasksInRoles": // 1:n
					toReturn.Add(Relations.TasksInRolesEntityUsingTaskId);
					break;
				case "ResourceCollectionViaResourcesInTasks": // N:M
					// The "TaskEntity__" alias given to the Task side of this join is the alias
					// that the FieldCompareValuePredicate in the n:m GetMulti methods filters on.
					// Changing one without the other breaks the filter.
					toReturn.Add(Relations.ResourcesInTasksEntityUsingTaskId, "TaskEntity__", "ResourcesInTasks_", JoinHint.None);
					// The target side gets an empty alias, so the fetched Resource entity is
					// queried under its own unaliased name. The intermediate ResourcesInTasks_
					// alias links the two join steps.
					toReturn.Add(ResourcesInTasksEntityBase.Relations.ResourceEntityUsingResourceId, "ResourcesInTasks_", string.Empty, JoinHint.None);
					break;
				case "RoleCollectionViaTasksInRoles": // N:M
					// Same aliasing rule as the resource path. "TaskEntity__" must match the alias
					// used in the filter of GetMultiRoleCollectionViaTasksInRoles.
					toReturn.Add(Relations.TasksInRolesEntityUsingTaskId, "TaskEntity__", "TasksInRoles_", JoinHint.None);
					// The second hop joins the link table to Role. The intermediate alias
					// TasksInRoles_ must equal the right-hand alias used in the first hop.
					toReturn.Add(TasksInRolesEntityBase.Relations.RoleEntityUsingRoleId, "TasksInRoles_", string.Empty, JoinHint.None);
					break;
				// An unknown field name returns an empty RelationCollection rather than throwing.
				// Callers that index [0] on the result need a known 1:n name.
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Serializes the member collections and their fetch flags, followed by the base entity data.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// While the entity is marked for deletion, each member collection is written as null,
			// so related rows do not travel with a deleted entity. The fetch flags that follow are
			// still written unchanged.
			info.AddValue("_resourcesInTasks", (!base.MarkedForDeletion?_resourcesInTasks:null));
			info.AddValue("_alwaysFetchResourcesInTasks", _alwaysFetchResourcesInTasks);
			info.AddValue("_alreadyFetchedResourcesInTasks", _alreadyFetchedResourcesInTasks);
			info.AddValue("_tasksInRoles", (!base.MarkedForDeletion?_tasksInRoles:null));
			info.AddValue("_alwaysFetchTasksInRoles", _alwaysFetchTasksInRoles);
			info.AddValue("_alreadyFetchedTasksInRoles", _alreadyFetchedTasksInRoles);
			info.AddValue("_resourceCollectionViaResourcesInTasks", (!base.MarkedForDeletion?_resourceCollectionViaResourcesInTasks:null));
			info.AddValue("_alwaysFetchResourceCollectionViaResourcesInTasks", _alwaysFetchResourceCollectionViaResourcesInTasks);
			info.AddValue("_alreadyFetchedResourceCollectionViaResourcesInTasks", _alreadyFetchedResourceCollectionViaResourcesInTasks);
			info.AddValue("_roleCollectionViaTasksInRoles", (!base.MarkedForDeletion?_roleCollectionViaTasksInRoles:null));
			info.AddValue("_alwaysFetchRoleCollectionViaTasksInRoles", _alwaysFetchRoleCollectionViaTasksInRoles);
			info.AddValue("_alreadyFetchedRoleCollectionViaTasksInRoles", _alreadyFetchedRoleCollectionViaTasksInRoles);
			// The base data is added after this entity's members. Both sides use named keys, so
			// only the key names must agree, not the order.
			base.GetObjectData(info, context);
		}

		/// <summary>Gets all related data objects, keyed by the name of the property in which they are stored</summary>
		/// <returns>a Generic Dictionary which contains as the Key the field name, and as value the related entity collection</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ResourcesInTasks", _resourcesInTasks);
			toReturn.Add("TasksInRoles", _tasksInRoles);
			toReturn.Add("ResourceCollectionViaResourcesInTasks", _resourceCollectionViaResourcesInTasks);
			toReturn.Add("RoleCollectionViaTasksInRoles", _roleCollectionViaTasksInRoles);
			return toReturn;
		}

		/// <summary> Sets the member variable to the instance passed in.</summary>
		/// <param name="propertyName">Name of the property continaing the relation</param>
		/// <param name="entity">Entity instance which should be set in the member variable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "ResourcesInTasks":
					// The flag is set before the null check, so passing a null entity still marks
					// the collection as fetched, leaving it empty.
					_alreadyFetchedResourcesInTasks = true;
					if(entity!=null)
					{
						// The add goes through the property. That can trigger a lazy fetch only if
						// the flag were false, and the line above prevents that.
						this.ResourcesInTasks.Add((ResourcesInTasksEntity)entity);
					}
					break;
				case "TasksInRoles":
					_alreadyFetchedTasksInRoles = true;
					if(entity!=null)
					{
						this.TasksInRoles.Add((TasksInRolesEntity)entity);
					}
					break;
				case "ResourceCollectionViaResourcesInTasks":
					_alreadyFetchedResourceCollectionViaResourcesInTasks = true;
					if(entity!=null)
					{
						this.ResourceCollectionViaResourcesInTasks.Add((ResourceEntity)entity);
					}
					break;
				case "RoleCollectionViaTasksInRoles":
					_alreadyFetchedRoleCollectionViaTasksInRoles = true;
					if(entity!=null)
					{
						this.RoleCollectionViaTasksInRoles.Add((RoleEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Adds the entity passed in to the internal member collection referenced by fieldName. </summary>
		/// <param name="relatedEntity">Entity instance which has to be set as a related entity.</param>
		/// <param name="fieldName">Name of the field which refers to the property of the related entity specified with relatedEntity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only the two 1:n link collections are handled. The n:m names fall through to default
			// and nothing is added.
			switch(fieldName)
			{
				case "ResourcesInTasks":
					_resourcesInTasks.Add((ResourcesInTasksEntity)relatedEntity);
					break;
				case "TasksInRoles":
					_tasksInRoles.Add((TasksInRolesEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets related entities based on the entityName specified. </summary>
		/// <param name="relatedEntity">Entity instance which has to be unset as a related entity.</param>
		/// <param name="fieldName">Name of the field which refers of the property of the related entity specified with relatedEntity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Removal is supported only for the 1:n collections. The flag controls whether the
			// many-to-one side is notified as well.
			switch(fieldName)
			{
				case "ResourcesInTasks":
					base.PerformRelatedEntityRemoval(_resourcesInTasks, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "TasksInRoles":
					base.PerformRelatedEntityRemoval(_tasksInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
		/// <summary> Gets a list with all related entities which depend on the current object, which means in fact that mandatory relations are included.</summary>
		/// <returns>List with all related entities.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Task has no mandatory relations in either direction, so both dependency lists are
			// always empty.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a list with all related entities which do not depend the current object, which means in fact that optional relations are included.</summary>
		/// <returns>List with all related entities.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list with all member entity collections, which are not inherited, so not the target of a TargetPerEntityHierarchy field.</summary>
		/// <returns>List with all member entity collections.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// Only the 1:n collections are listed. The n:m collections are read-only views built
			// by a join and are not returned here.
			toReturn.Add(_resourcesInTasks);
			toReturn.Add(_tasksInRoles);
			return toReturn;
		}


		/// <summary> Retrieves in this Task object the corresponding Task object which was passed in with the parameter id</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Retrieves in this Task object the corresponding Task object which was passed in with the parameter id</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use. If specified, related entities will be attempted to be directly retrieved by a 2-or-more path predicate based query if possible</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary> Retrieves in this Task object the corresponding Task object which was passed in with the parameter id</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use. If specified, related entities will be attempted to be directly retrieved by a 2-or-more path predicate based query if possible</param>
		/// <param name="contextToUse">Context to use for fetch. If null, is ignored, otherwise the fetch will be executed using this context and the context will not be added to the current context set in the transaction (if in transaction) or Thread context</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Retrieves in this Task object the corresponding Task object which was passed in with the parameter id</summary>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use. If specified, related entities will be attempted to be directly retrieved by a 2-or-more path predicate based query if possible</param>
		/// <param name="contextToUse">Context to use for fetch. If null, is ignored, otherwise the fetch will be executed using this context and the context will not be added to the current context set in the transaction (if in transaction) or Thread context</param>
		/// <param name="excludedIncludedFields">List of included/excluded fields for optimized field retrieval</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Task object from persistent storage using its PK value. Any modifications to the entity are lost. If the refetch is successful, the Fields collection is the only thing changed, plus the related entity properties if already fetched prior.</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Refetch reloads by the current Id value and discards unsaved field changes.
			return Fetch(this.Id, null, null, null);
		}
		/// <summary> Determines whether the specified Field instance has a null value assigned (only checks the original value if the field object is part of an EntityField2 object, otherwise it checks the current value)</summary>
		/// <param name="fieldIndex">Index of the field to check.</param>
		/// <returns>True if the field's (original) value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(TaskFieldIndex fieldIndex)
		{
			// This reads IsNull on the field as it stands. Which value that reflects depends on
			// the field object, as the summary describes.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Determines whether the specified Field instance has a null value assigned (only checks the current field value).</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the field's current value is null | Nothing (in vb.net) or if the field doesn't exists, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(TaskFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns all IEntityRelation objects, which specify how subtypes of this entity are related to the subtypes of other entities. </summary>
		/// <returns>net list of IEntityRelation objects, which specify how subtypes of this entity are related to the subtypes of other entities.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new TaskRelations().GetAllRelations();
		}

				/// <summary> Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch)
		{
			// The collection's own factory is passed in, so the null check in the full overload
			// keeps the factory unchanged.
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInTasks(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public virtual ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch runs only if the collection has not been loaded yet, if a refresh is forced,
			// or if always-fetch is set. It never runs during serialization, deserialization or
			// design mode, so those phases do not touch the database.
			if( ( !_alreadyFetchedResourcesInTasks || forceFetch || _alwaysFetchResourcesInTasks) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// The collection is enlisted in the entity's transaction so that its query runs
				// inside the same transaction as the entity. It is added only once.
				if(base.ParticipatesInTransaction && !_resourcesInTasks.ParticipatesInTransaction)
				{
					base.Transaction.Add(_resourcesInTasks);
				}
				// When the fetch is not forced, the existing contents are not cleared before
				// GetMulti, so the fetched rows are added to whatever the collection already
				// holds. A forced fetch clears the collection first.
				_resourcesInTasks.SuppressClearInGetMulti=!forceFetch;
				// A null factory keeps the factory already set on the collection. The
				// single-argument overloads pass that same factory back in.
				if(entityFactoryToUse!=null)
				{
					_resourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}
				// GetMultiManyToOne with this entity as the Task side filters the link rows on
				// this task's key. The optional filter narrows the result further.
				_resourcesInTasks.GetMultiManyToOne(null, this, filter);
				// The suppress flag is reset after every fetch, so a later GetMulti on the
				// collection itself clears as usual.
				_resourcesInTasks.SuppressClearInGetMulti=false;
				// The collection is marked as fetched even when the query returns no rows, so an
				// empty result is not re-queried on every access.
				_alreadyFetchedResourcesInTasks = true;
			}
			return _resourcesInTasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'ResourcesInTasks'. These settings will be taken into account
		/// when the property ResourcesInTasks is requested or GetMultiResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the GetMultiResourcesInTasks() methods.</param>
		/// <param name="sortClauses">Specification of the sort clause. Pass null if no sorting is required.</param>
		public virtual void SetCollectionParametersResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings stay on the collection and apply to every later lazy or explicit
			// fetch of it, until they are changed again.
			_resourcesInTasks.SortClauses=sortClauses;
			_resourcesInTasks.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

				/// <summary> Retrieves all related entities of type 'TasksInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'TasksInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves all related entities of type 'TasksInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiTasksInRoles(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'TasksInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public virtual TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Same guard as for ResourcesInTasks. The collection is loaded at most once unless a
			// refresh is forced or always-fetch is set.
			if( ( !_alreadyFetchedTasksInRoles || forceFetch || _alwaysFetchTasksInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction && !_tasksInRoles.ParticipatesInTransaction)
				{
					base.Transaction.Add(_tasksInRoles);
				}
				// Without forceFetch, the fetched rows merge into the current contents instead of
				// replacing them.
				_tasksInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasksInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				_tasksInRoles.GetMultiManyToOne(null, this, filter);
				// The suppress flag is reset after the fetch so later direct GetMulti calls clear
				// normally.
				_tasksInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedTasksInRoles = true;
			}
			return _tasksInRoles;
		}

		/// <summary> Sets the collection parameters for the collection for 'TasksInRoles'. These settings will be taken into account
		/// when the property TasksInRoles is requested or GetMultiTasksInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the GetMultiTasksInRoles() methods.</param>
		/// <param name="sortClauses">Specification of the sort clause. Pass null if no sorting is required.</param>
		public virtual void SetCollectionParametersTasksInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings persist on the collection for all later fetches of TasksInRoles.
			_tasksInRoles.SortClauses=sortClauses;
			_tasksInRoles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'ResourceEntity' using a relation of type 'n:m'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public ResourceCollection GetMultiResourceCollectionViaResourcesInTasks(bool forceFetch)
		{
			// The default overload reuses the factory already on the n:m collection.
			return GetMultiResourceCollectionViaResourcesInTasks(forceFetch, _resourceCollectionViaResourcesInTasks.EntityFactoryToUse);
		}

		/// <summary> Retrieves all related entities of type 'ResourceEntity' using a relation of type 'n:m'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public ResourceCollection GetMultiResourceCollectionViaResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Same guard as the 1:n getters. The n:m collection is loaded through the link table
			// only when it is not yet fetched, forced or always-fetch.
			if( ( !_alreadyFetchedResourceCollectionViaResourcesInTasks || forceFetch || _alwaysFetchResourceCollectionViaResourcesInTasks) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction && !_resourceCollectionViaResourcesInTasks.ParticipatesInTransaction)
				{
					base.Transaction.Add(_resourceCollectionViaResourcesInTasks);
				}
				
				// This predicate selects only resources linked to this task. It filters on the
				// "TaskEntity__" alias defined in GetRelationsForField.
				var filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(TaskFields.Id, ComparisonOperator.Equal, this.Id, "TaskEntity__"));
				// Without forceFetch, the existing contents are kept and the fetched rows are
				// added to them.
				_resourceCollectionViaResourcesInTasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resourceCollectionViaResourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}
				// The relation set supplies the two joins Task to ResourcesInTasks to Resource
				// that the aliased filter above needs.
				_resourceCollectionViaResourcesInTasks.GetMulti(filter, GetRelationsForField("ResourceCollectionViaResourcesInTasks"));
				_resourceCollectionViaResourcesInTasks.SuppressClearInGetMulti=false;
				// Marked as fetched even when no link rows exist, so an empty result is not
				// re-queried on every access.
				_alreadyFetchedResourceCollectionViaResourcesInTasks = true;
			}
			return _resourceCollectionViaResourcesInTasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'ResourceCollectionViaResourcesInTasks'. These settings will be taken into account
		/// when the property ResourceCollectionViaResourcesInTasks is requested or GetMultiResourceCollectionViaResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the GetMultiResourceCollectionViaResourcesInTasks() methods.</param>
		/// <param name="sortClauses">Specification of the sort clause. Pass null if no sorting is required.</param>
		public virtual void SetCollectionParametersResourceCollectionViaResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings persist on the collection for all later fetches of the related
			// resources.
			_resourceCollectionViaResourcesInTasks.SortClauses=sortClauses;
			_resourceCollectionViaResourcesInTasks.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
	
		/// <summary> Retrieves all related entities of type 'RoleEntity' using a relation of type 'n:m'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <returns>Filled collection of related entities.</returns>
		public RoleCollection GetMultiRoleCollectionViaTasksInRoles(bool forceFetch)
		{
			return GetMultiRoleCollectionViaTasksInRoles(forceFetch, _roleCollectionViaTasksInRoles.EntityFactoryToUse);
		}

		/// <summary> Retrieves all related entities of type 'RoleEntity' using a relation of type 'n:m'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity collection and will refetch the collection from the persistent storage.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when creating the entities returned. if set to null, it will use the factory already specified on the collection.</param>
		/// <returns>Filled collection of related entities.</returns>
		public RoleCollection GetMultiRoleCollectionViaTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedRoleCollectionViaTasksInRoles || forceFetch || _alwaysFetchRoleCollectionViaTasksInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction && !_roleCollectionViaTasksInRoles.ParticipatesInTransaction)
				{
					base.Transaction.Add(_roleCollectionViaTasksInRoles);
				}
				
				// This predicate selects only roles linked to this task through TasksInRoles,
				// using the "TaskEntity__" alias.
				var filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(TaskFields.Id, ComparisonOperator.Equal, this.Id, "TaskEntity__"));
				_roleCollectionViaTasksInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_roleCollectionViaTasksInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The joins Task to TasksInRoles to Role come from GetRelationsForField. The
				// filter alias depends on them.
				_roleCollectionViaTasksInRoles.GetMulti(filter, GetRelationsForField("RoleCollectionViaTasksInRoles"));
				_roleCollectionViaTasksInRoles.SuppressClearInGetMulti=false;
				// Marked as fetched even when the task has no roles.
				_alreadyFetchedRoleCollectionViaTasksInRoles = true;
			}
			return _roleCollectionViaTasksInRoles;
		}

		/// <summary> Sets the collection parameters for the collection for 'RoleCollectionViaTasksInRoles'. These settings will be taken into account
		/// when the property RoleCollectionViaTasksInRoles is requested or GetMultiRoleCollectionViaTasksInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return with the GetMultiRoleCollectionViaTasksInRoles() methods.</param>
		/// <param name="sortClauses">Specification of the sort clause. Pass null if no sorting is required.</param>
		public virtual void SetCollectionParametersRoleCollectionViaTasksInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings persist on the collection for all later fetches of the related roles.
			_roleCollectionViaTasksInRoles.SortClauses=sortClauses;
			_roleCollectionViaTasksInRoles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
	
		/// <summary>Performs the insert action of a new Entity to the persistent storage, using the DataAccessAdapter and the entity's current field values</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">If an exception is caught. It will be wrapped inside the ORMQueryExecutionException instance. Original exception is available through the InnerException property.</exception>
		protected override bool InsertEntity()
		{
			// The DAO returned by CreateDAOInstance is cast to TaskDAO. Overriding
			// CreateDAOInstance with another DAO type would make this cast throw.
			var dao = (TaskDAO)CreateDAOInstance();
			// The insert uses the entity's current fields and joins the entity's transaction, if
			// it has one.
			return dao.AddNew(this.Fields, this.Transaction);
		}

				/// <summary>Adds the entity to raw data to the current context. </summary>
		protected override void AddInternalsToContext()
		{
			// Every member collection shares the entity's context, so entities fetched into them
			// resolve through the same context.
			_resourcesInTasks.ActiveContext = base.ActiveContext;
			_tasksInRoles.ActiveContext = base.ActiveContext;
			_resourceCollectionViaResourcesInTasks.ActiveContext = base.ActiveContext;
			_roleCollectionViaTasksInRoles.ActiveContext = base.ActiveContext;
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage, using the DataAccessAdapter and the entity's current field values. The field index array specifies which
		/// fields are to be updated. The rest are ignored</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">If an exception is caught. It will be wrapped inside the ORMQueryExecutionException instance. Original exception is available through the InnerException property.</exception>
		protected override bool UpdateEntity()
		{
			var dao = (TaskDAO)CreateDAOInstance();
			// The update writes the changed fields inside the entity's transaction.
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage, using the DataAccessAdapter and the entity's current field values. The field index array specifies which
		/// fields are to be updated. The rest are ignored</summary>
		/// <param name="updateRestriction">The predicate expression to use as the update restriction</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">If an exception is caught. It will be wrapped inside the ORMQueryExecutionException instance. Original exception is available through the InnerException property.</exception>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			var dao = (TaskDAO)CreateDAOInstance();
			// The extra predicate restricts which row is updated, on top of the key.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// OnInitializing and OnInitialized bracket all setup, so overrides see either no state
			// or complete state.
			OnInitializing();
			
			// A new empty entity gets fresh fields and IsNew set, so saving it performs an insert.
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			
	

			// In this constructor the collections are created after the fields, and the order does
			// not matter here because nothing is fetched.
			InitClassMembers();
			
			OnInitialized();

		}

		/// <summary>Creates the fields object for this entity. </summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates the type default value provider </summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Initializes the class and fetches the data of the Task with the PK value passed in.</summary>
		/// <param name="validator">The validator object for this TaskEntity</param>
		/// <param name="id">PK value for Task which data should be fetched into this Task object</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			
			this.Validator = validator;
			// In this constructor the member collections are created before the fetch, so a
			// prefetch path can fill them during Fetch.
			InitClassMembers();
	

			// The fields must exist before Fetch, because Fetch writes the id into the Id field.
			this.Fields = CreateFields();
			// A failed fetch, for example an id with no row, does not throw here.
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// If no row matched the id, the entity stays new, so a later save inserts it instead
			// of updating it.
			this.IsNew = !wasSuccesful;


			OnInitialized();
		}
		
		/// <summary> Initializes all collection member variables used in this entity class.</summary>
		private void InitClassMembers()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers

			_resourcesInTasks = new ResourcesInTasksCollection(new ResourcesInTasksEntityFactory());
			// Registering this entity as the containing entity under "Task" links the collection
			// to this task, so entities added to it are tied to this task.
			_resourcesInTasks.SetContainingEntityInfo(this, "Task");
			_alwaysFetchResourcesInTasks = false;
			_alreadyFetchedResourcesInTasks = false;

			_tasksInRoles = new TasksInRolesCollection(new TasksInRolesEntityFactory());
			// Same containing-entity link for the TasksInRoles collection.
			_tasksInRoles.SetContainingEntityInfo(this, "Task");
			_alwaysFetchTasksInRoles = false;
			_alreadyFetchedTasksInRoles = false;
			// The n:m collections get no containing-entity info. They are filled only through the
			// joined query, not through the link relation.
			_resourceCollectionViaResourcesInTasks = new ResourceCollection(new ResourceEntityFactory());
			_alwaysFetchResourceCollectionViaResourcesInTasks = false;
			_alreadyFetchedResourceCollectionViaResourcesInTasks = false;

			_roleCollectionViaTasksInRoles = new RoleCollection(new RoleEntityFactory());
			_alwaysFetchRoleCollectionViaTasksInRoles = false;
			_alreadyFetchedRoleCollectionViaTasksInRoles = false;
			// __LLBLGENPRO_USER_CODE_REGION_END
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			// Each field gets its own empty dictionary. Lookups by "Id", "Name" or "Description"
			// therefore find an entry with no custom properties instead of failing.
			fieldHashtable = new Dictionary<string, string>()
			{
			};
			// Adding the same field name twice would throw, because Dictionary.Add rejects
			// duplicate keys.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>()
			{
			};
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>()
			{
			};
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		
		/// <summary>Fetches the entity from the persistent storage. Fetch using which field is controlled by setting the field's value of the entity to read.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for this fetch</param>
		/// <param name="excludedIncludedFields">The optional list of fields to exclude or to include, which control which fields are to be read. Can be null</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();

				IDao dao = this.CreateDAOInstance();

				// The key is written with a forced write before the fetch, because the DAO reads
				// the primary key from the entity's fields to build the query.
				this.Fields[(int)TaskFieldIndex.Id].ForcedCurrentValueWrite(id);

				// The DAO fills the fields in place. Success is judged by the resulting state, not
				// by a return value.
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// This returns true only when a row was found. A missing key leaves the state not
				// fetched, so the method returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the fetch throws, so the OnFetch and
				// OnFetchComplete hooks stay paired.
				OnFetchComplete();
			}
		}
		
		/// <summary>Creates the Data Access Object (DAO) instance to use for data-access. </summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateTaskDAO();
		}

		/// <summary>Creates the entity factory to use for fetch operations </summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new TaskEntityFactory();
		}
		
		#region Custom Property Hashtable Setup


		#endregion
		

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static TaskRelations Relations
		{
			// Each access returns a new TaskRelations, so relation objects taken from it can be
			// altered without affecting other callers.
			get	{ return new TaskRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Retrieves a prefetch path element which can be used to eager fetch the related entities from the specified related field member.</summary>
		public static IPrefetchPathElement PrefetchPathResourcesInTasks
		{
			// Index [0] relies on the 1:n case of GetRelationsForField adding exactly one
			// relation.
			get { return new PrefetchPathElement(new ResourcesInTasksCollection(), (IEntityRelation)GetRelationsForField("ResourcesInTasks")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity, 0, null, null, null, "ResourcesInTasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Retrieves a prefetch path element which can be used to eager fetch the related entities from the specified related field member.</summary>
		public static IPrefetchPathElement PrefetchPathTasksInRoles
		{
			get { return new PrefetchPathElement(new TasksInRolesCollection(), (IEntityRelation)GetRelationsForField("TasksInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity, 0, null, null, null, "TasksInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Retrieves a prefetch path element which can be used to eager fetch the related entities from the specified related field member.</summary>
		public static IPrefetchPathElement PrefetchPathResourceCollectionViaResourcesInTasks
		{
			get
			{
				// The relation comes from a fresh Relations instance, so the SetAliases call below
				// changes only this copy.
				IEntityRelation intermediateRelation =Relations.ResourcesInTasksEntityUsingTaskId;
				// An empty start alias and the "ResourcesInTasks_" end alias match the aliases
				// used for the second hop in GetRelationsForField.
				intermediateRelation.SetAliases(string.Empty, "ResourcesInTasks_");
				// The full two-step relation set is passed along, so the prefetch can join through
				// the link table to Resource.
				return new PrefetchPathElement(new ResourceCollection(), intermediateRelation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, 0, null, null, GetRelationsForField("ResourceCollectionViaResourcesInTasks"), "ResourceCollectionViaResourcesInTasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Retrieves a prefetch path element which can be used to eager fetch the related entities from the specified related field member.</summary>
		public static IPrefetchPathElement PrefetchPathRoleCollectionViaTasksInRoles
		{
			get
			{
				// A fresh relation copy, so setting aliases does not leak into other uses.
				IEntityRelation intermediateRelation =Relations.TasksInRolesEntityUsingTaskId;
				// The "TasksInRoles_" alias must match the left alias of the Role hop in
				// GetRelationsForField.
				intermediateRelation.SetAliases(string.Empty, "TasksInRoles_");
				return new PrefetchPathElement(new RoleCollection(), intermediateRelation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("RoleCollectionViaTasksInRoles"), "RoleCollectionViaTasksInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>The LLBLGenProEntityName property of the Entity Task<br/><br/></summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "TaskEntity";}
		}
	
		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return TaskEntity.CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Inner hashtables are empty if no custom properties are available for that field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Inner hashtables are empty if no custom properties are available for that field.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return TaskEntity.FieldsCustomProperties;}
		}

		/// <summary> The Id property of the Entity Task<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Task"."Id".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid Id
		{
			// The Guid cast means the value passed back by GetValue must be a Guid. The Id column
			// is mapped as a non-nullable primary key.
			get { return (System.Guid)GetValue((int)TaskFieldIndex.Id, true); }
			set	{ SetValue((int)TaskFieldIndex.Id, value, true);}
		}

		/// <summary> The Name property of the Entity Task<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Task"."Name".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Name
		{
			// Name maps to a non-nullable NChar(50) column. Being NChar, stored values come back
			// padded with trailing spaces to 50 characters.
			get { return (System.String)GetValue((int)TaskFieldIndex.Name, true); }
			set	{ SetValue((int)TaskFieldIndex.Name, value, true);}
		}

		/// <summary> The Description property of the Entity Task<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Task"."Description".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.String Description
		{
			// Description is nullable, so this getter can return null.
			get { return (System.String)GetValue((int)TaskFieldIndex.Description, true); }
			set	{ SetValue((int)TaskFieldIndex.Description, value, true);}
		}

		/// <summary> Gets (or creates, if not yet available) the related ResourcesInTasksCollection, using a relation of type '1:n'</summary>
		public virtual ResourcesInTasksCollection ResourcesInTasks
		{
			get
			{
				// Reading this property can run a database query on first access, or on every
				// access when AlwaysFetchResourcesInTasks is set.
				return GetMultiResourcesInTasks(false);
			}
		}

		/// <summary> Gets / sets if the Collection with related ResourcesInTasks-entities (ResourcesInTasks) is populated always, when the same field is requested.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResourcesInTasks
		{
			get { return _alwaysFetchResourcesInTasks; }
			set	{ _alwaysFetchResourcesInTasks = value; }
		}
	
		/// <summary> Gets / sets if the Collection with related ResourcesInTasks-entities (ResourcesInTasks) is already populated.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResourcesInTasks
		{
			get	{ return _alreadyFetchedResourcesInTasks;}
			set 
			{
				// Switching the flag from true to false empties the collection, so the next access
				// refetches into an empty collection instead of merging into stale rows.
				if(_alreadyFetchedResourcesInTasks && !value && (_resourcesInTasks != null))
				{
					_resourcesInTasks.Clear();
				}
				_alreadyFetchedResourcesInTasks = value;
			}
		}

		/// <summary> Gets (or creates, if not yet available) the related TasksInRolesCollection, using a relation of type '1:n'</summary>
		public virtual TasksInRolesCollection TasksInRoles
		{
			get
			{
				// Reading this property can trigger a query, under the same rules as
				// GetMultiTasksInRoles.
				return GetMultiTasksInRoles(false);
			}
		}

		/// <summary> Gets / sets if the Collection with related TasksInRolesEntities (TasksInRoles) is populated always, when the same field is requested.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTasksInRoles
		{
			get { return _alwaysFetchTasksInRoles; }
			set	{ _alwaysFetchTasksInRoles = value; }
		}
	
		/// <summary> Gets / sets if the Collection with related TasksInRolesEntities (TasksInRoles) is already populated.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedTasksInRoles
		{
			get	{ return _alreadyFetchedTasksInRoles;}
			set 
			{
				// Same reset rule. Clearing the flag empties TasksInRoles before the next lazy
				// fetch.
				if(_alreadyFetchedTasksInRoles && !value && (_tasksInRoles != null))
				{
					_tasksInRoles.Clear();
				}
				_alreadyFetchedTasksInRoles = value;
			}
		}

		/// <summary> Gets (or creates, if not yet available) the related ResourceCollection object using a relation of type 'n:m' </summary>
		public virtual ResourceCollection ResourceCollectionViaResourcesInTasks
		{
			get
			{
				// The first read runs a joined query through ResourcesInTasks. Later reads return
				// the cached collection.
				return GetMultiResourceCollectionViaResourcesInTasks(false);
			}
		}

		/// <summary> Gets / sets if the EntityCollection named 'ResourceCollectionViaResourcesInTasks' is populated always, when the matching field is requested.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResourceCollectionViaResourcesInTasks
		{
			get	{	return _alwaysFetchResourceCollectionViaResourcesInTasks; }
			set	{	_alwaysFetchResourceCollectionViaResourcesInTasks = value;	}
		}

		/// <summary>Gets / sets if the EntityCollection named 'ResourceCollectionViaResourcesInTasks'  is already populated.
		/// If the collection is set to unpopulated all properties dependent on this collection are also reset.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResourceCollectionViaResourcesInTasks
		{
			get { return _alreadyFetchedResourceCollectionViaResourcesInTasks;}
			set 
			{
				// Clearing the flag empties the resource collection, so the next access queries
				// the join again from an empty state.
				if(_alreadyFetchedResourceCollectionViaResourcesInTasks && !value && (_resourceCollectionViaResourcesInTasks != null))
				{
					_resourceCollectionViaResourcesInTasks.Clear();
				}
				_alreadyFetchedResourceCollectionViaResourcesInTasks = value;
			}
		}
	
		/// <summary> Gets (or creates, if not yet available) the related RoleCollection object using a relation of type 'n:m' </summary>
		public virtual RoleCollection RoleCollectionViaTasksInRoles
		{
			get
			{
				// The first read runs a joined query through TasksInRoles.
				return GetMultiRoleCollectionViaTasksInRoles(false);
			}
		}

		/// <summary> Gets / sets if the EntityCollection named 'RoleCollectionViaTasksInRoles' is populated always, when the matching field is requested.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRoleCollectionViaTasksInRoles
		{
			get	{	return _alwaysFetchRoleCollectionViaTasksInRoles; }
			set	{	_alwaysFetchRoleCollectionViaTasksInRoles = value;	}
		}

		/// <summary>Gets / sets if the EntityCollection named 'RoleCollectionViaTasksInRoles'  is already populated.
		/// If the collection is set to unpopulated all properties dependent on this collection are also reset.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRoleCollectionViaTasksInRoles
		{
			get { return _alreadyFetchedRoleCollectionViaTasksInRoles;}
			set 
			{
				// Clearing the flag empties the role collection before the next lazy fetch.
				if(_alreadyFetchedRoleCollectionViaTasksInRoles && !value && (_roleCollectionViaTasksInRoles != null))
				{
					_roleCollectionViaTasksInRoles.Clear();
				}
				_alreadyFetchedRoleCollectionViaTasksInRoles = value;
			}
		}

		/// <summary>This entity is not a subtype of other entities. Is always false.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>This entity is not a subtype of other entities, so it can't have a hierarchy.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Gets the type of the hierarchy this entity is a part of, which will always be 0 for entities not involved in a hierarchy</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity;}
		}

		#region Included code

		#endregion

		/// <summary>
		/// Helper class which contains constants for referring to the field names for all fields. These constants can be used for creating expressions which supports refactoring.
		/// </summary>
		public static class MemberNames
		{
			/// <summary>Member name ResourcesInTasks</summary>
			public static readonly string ResourcesInTasks = "ResourcesInTasks";
			/// <summary>Member name TasksInRoles</summary>
			public static readonly string TasksInRoles = "TasksInRoles";
			/// <summary>Member name ResourceCollectionViaResourcesInTasks</summary>
			public static readonly string ResourceCollectionViaResourcesInTasks = "ResourceCollectionViaResourcesInTasks";
			/// <summary>Member name RoleCollectionViaTasksInRoles</summary>
			public static readonly string RoleCollectionViaTasksInRoles = "RoleCollectionViaTasksInRoles";
		}

		#region Custom entity code

		#endregion
	}
}
