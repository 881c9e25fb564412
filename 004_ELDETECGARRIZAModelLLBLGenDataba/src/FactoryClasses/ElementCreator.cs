using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>
	/// Element Creator implementation, which allows the creation of factory objects used in the framework
	/// </summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator
	{
		/// <summary>
		/// Gets the factory for the entity with the entity type value specified.
		/// </summary>
		/// <param name="entityTypeValue">Value of the entity type, for which a factory is demanded</param>
		/// <returns>Entity factory supporting the encapsulated entity type</returns>
		public IEntityFactory GetFactory(int entityTypeValue)
		{
			// The base implementation returns IEntityFactoryCore; the cast holds because
			// GetFactoryImpl below always returns an IEntityFactory or null.
			return (IEntityFactory)GetFactoryImpl(entityTypeValue);
		}


		/// <summary>
		/// Gets the factory for the entity represented by the type specified. 
		/// </summary>
		/// <param name="typeOfEntity">Type of the entity for which a factory is demanded</param>
		/// <returns>The requested factory</returns>
		public IEntityFactory GetFactory(Type typeOfEntity)
		{
			// Returns null for a type with no registered factory, since EntityFactoryFactory does
			// not throw on a miss.
			return (IEntityFactory)GetFactoryImpl(typeOfEntity);	
		}

		/// <summary>Creates a new IEntityFields object with no information.</summary>
		/// <param name="numberOfFields">Number of fields.</param>
		/// <returns>IEntityFields implementation</returns>
		public IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// Creates empty result-set fields for the given count, for the framework to fill in.
			return new ResultsetFields(numberOfFields);
		}

		/// <summary>Gets the typed list dao.</summary>
		public IDao GetTypedListDao()
		{
			return new DaoClasses.TypedListDAO();
		}
		

		/// <summary>Creates a new DynamicRelation object</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <returns>
		/// Relation object.
		/// </returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new DynamicRelation(leftOperand);
		}


		/// <summary>Creates a new DynamicRelation object</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}


		/// <summary>Creates a new DynamicRelation object</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// The entity name must match an EntityType member exactly, including case (ignoreCase
			// is false); an unknown name makes Enum.Parse throw ArgumentException.
			return new DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}


		/// <summary>Creates a new DynamicRelation object</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both names are parsed the same strict, case-sensitive way; either one failing throws
			// before any relation is built.
			return new DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName, false), joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}

		/// <summary>Obtain the IInheritanceInfoProvider instance which holds all inheritance info for all hierarchies defined in the project</summary>
		/// <returns>The IInheritanceInfoProvider instance.</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			// Every caller shares one provider instance holding the inheritance info for all
			// hierarchies.
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Gets the factory for the entity with the typeName specified</summary>
		/// <param name="entityTypeValue">the type of the factory to retrieve</param>
		/// <returns>Entity factory supporting the type specified</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// The int is cast straight to EntityType without a range check; a value outside the
			// enum reaches GeneralEntityFactory, which returns null, and the chained GetType call
			// then throws.
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary>Gets the factory for the entity with the typeName specified</summary>
		/// <param name="typeOfEntity">the type of the factory to retrieve</param>
		/// <returns>Entity factory supporting the type specified</returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
