namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory to create new, empty <see cref="EntityFactory"/> objects</summary>
	/// <remarks>This helper class is merely for convenience, so the developer can create statements as MyEntityFactory factory = GeneralEntityFactory.Create(myEntityType);.
	/// Most multi-language implementations of templates only support the construction of normal stand-alone objects. With the GeneralEntityFactory it's also possible to create typed factories of type 'object', e.g.: object o = GeneralEntityFactory.Create(entityType);</remarks>
	[System.Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new, empty Entity for the type specified by the <see cref="argument"/> entityTypeToCreate</summary>
		/// <param name="entityTypeToCreate">Type of the entity to create a factory for.</param>
		/// <returns>A new Entity instance.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(global::ELDETEC.SOLLALOR.Service.Database.EntityType entityTypeToCreate)
		{
			// Stays null when no case matches, which turns the final result into null instead of
			// an exception.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse = null;
			// The cases must stay in step with the EntityType enum. EntityFactoryFactory's static
			// constructor calls this method for every enum value and dereferences the result.
			switch(entityTypeToCreate)
			{
				case ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.AssignedDefinedFieldPrototypeEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DefinedFieldPrototypeEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.FileEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileRequestEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.FileRequestEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgeEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgePrototypeEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationPrototypeEntityFactory();
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.SequentialEntity:
					entityFactoryToUse = new global::ELDETEC.SOLLALOR.Service.Database.FactoryClasses.SequentialEntityFactory();
					break;
			}
			// Null is returned for an unknown type. The entity itself comes from its own factory,
			// so any setup the factory does also applies here.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityToReturn = null;
			if(entityFactoryToUse != null)
			{
				entityToReturn = entityFactoryToUse.Create();
			}
			return entityToReturn;
		}
	}
}
