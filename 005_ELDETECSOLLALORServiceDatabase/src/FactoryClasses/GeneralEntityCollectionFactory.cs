namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory to create new, empty <see cref="EntityCollection"/> objects</summary>
	/// <remarks>This helper class is merely for convenience, so the developer can create statements as MyEntityCollection collection = EntityCollectionFactory.Create(myEntityType);.
	/// Most multi-language implementations of templates only support the construction of normal stand-alone objects. With the EntityCollectionFactory it's also possible to create typed collections of type 'object', e.g.: object o = EntityCollectionFactory.Create(entityType);</remarks>
	[System.Serializable]
	public class GeneralEntityCollectionFactory
	{
		/// <summary>Creates a new, empty EntityCollection object of the type specified by the <see cref="argument"/> entityTypeToUse</summary>
		/// <param name="typeToUse">Type of the entity to create a collection for.</param>
		/// <returns>A new, empty EntityCollection object.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection Create(global::ELDETEC.SOLLALOR.Service.Database.EntityType typeToUse)
		{
			// Each EntityType value needs its own case here; a value without one falls through to
			// the default and yields null instead of a collection.
			switch((ELDETEC.SOLLALOR.Service.Database.EntityType)typeToUse)
			{
				case ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.DefinedFieldPrototypeCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.FileCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileRequestEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.FileRequestCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationPrototypeCollection();
				case ELDETEC.SOLLALOR.Service.Database.EntityType.SequentialEntity:
					return new global::ELDETEC.SOLLALOR.Service.Database.CollectionClasses.SequentialCollection();
				// Callers get null rather than an exception for an unmapped type, so a missing
				// case only shows up where the result is first used.
				default:
					return null;
			}
		}
	}
}
