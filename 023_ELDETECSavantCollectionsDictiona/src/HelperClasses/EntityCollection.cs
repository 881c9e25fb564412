using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;


namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	/// <summary>Non-generic collection of entities.</summary>
	[Serializable()]
	public class EntityCollection : EntityCollectionNonGeneric
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The IEntityFactory object to use to typify elements in the collection</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>Collection of entities of a single type.</summary>
	/// <typeparam name="TEntity">Type of the entity in this collection</typeparam>
	[Serializable()]
	public partial class EntityCollection<TEntity> : EntityCollectionBase2<TEntity> where TEntity : EntityBase2, IEntity2
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base(null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">If the generic version of the Collection is used, this factory should be provided so the collection can produce new entities of the right type.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">Collection with entities of the right type to initially add to this collection.</param>
		public EntityCollection(IList<TEntity> initialContents) : base(initialContents)
		{
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
