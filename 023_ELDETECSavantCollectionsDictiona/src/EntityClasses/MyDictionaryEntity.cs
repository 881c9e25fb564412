using System;
using System.ComponentModel;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using System.Runtime.Serialization;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MyDictionaryEntity'.
	/// </summary>
	[Serializable]
	public class MyDictionaryEntity : DictionaryEntity, ISerializable
	{ 
		#region Class Constructors


		/// <summary> CTor</summary>
		public MyDictionaryEntity():base()
		{
			// InitClass is called from every constructor, so anything added to it runs for fresh,
			// field-based, fetched-by-key and deserialized instances alike.
			InitClass();
		}

		/// <summary>CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MyDictionaryEntity(IEntityFields2 fields):base(fields)
		{
			InitClass();
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this MyDictionaryEntity</param>
		public MyDictionaryEntity(IValidator validator):base(validator)
		{
			InitClass();
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MyDictionary which data should be fetched into this MyDictionary object</param>
		public MyDictionaryEntity(System.Guid iD):base(iD)
		{
			InitClass();
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MyDictionary which data should be fetched into this MyDictionary object</param>
		/// <param name="validator">The custom validator object for this MyDictionaryEntity</param>
		public MyDictionaryEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
			InitClass();
		}
				
		/// <summary>Private CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected MyDictionaryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialization goes through this constructor, so InitClass must run here as well or
			// a deserialized entity would miss whatever setup the other constructors do.
			InitClass();
		}
		#endregion
		
		#region Custom Methods
		
		/// <summary> Method which is called when a new entity object of this type is being created. It creates a new instance of the MyDictionaryEntityFactory</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// Returning the derived factory here means entities this instance spawns through the
			// framework are MyDictionaryEntity rather than the base DictionaryEntity.
			return new MyDictionaryEntityFactory();
		}
		
		/// <summary> Initializes any collections needed by this entity.
		/// </summary>
		private void InitClass()
		{
		}
		
		#endregion
		#region Custom Property Code
		
		/// <summary> Returns prefetch path element which will load the related entities of type 'Item' which are related to this entity via a relation of type '1:n'.
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathItems { get { return new PrefetchPathElement2(new EntityCollection(new MyItemEntityFactory()), DictionaryEntity.Relations.ItemEntityUsingDictionaryID, (int)EntityType.DictionaryEntity, (int)EntityType.ItemEntity, 0, null, null, null, null, "Items", RelationType.OneToMany); } }
		/// <summary> Returns the related entity of type 'ItemEntity' which is related to this entity. This method
		/// also sets the fetch behavior of this property to lazy loading, whichimplicitly will sets this property state to unfetched.
		/// If the fetch query doesn't return any results, the property will represent an empty set. If the property was
		/// pre-fetched it will add that set to the set already present in the property. If you do NOT want that, first call 
		/// Reset() on the returned set.
		/// </summary>
		[TypeContained(typeof(MyItemEntity))]
		public override ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity> Items
		{
			get
			{
				// The base property returns the live collection; only its factory is swapped, so
				// lazily loaded or newly added items are built as MyItemEntity.
				EntityCollection<ItemEntity> toReturn = base.Items;
				// A new factory is assigned on every read; this is harmless because the factory
				// keeps no per-call state.
				toReturn.EntityFactoryToUse = new MyItemEntityFactory();
				return toReturn;
			}
		}
		
		#endregion
		
		#region Included code
		
		#endregion
	}
}
