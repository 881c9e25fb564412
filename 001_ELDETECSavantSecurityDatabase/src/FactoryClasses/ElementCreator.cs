using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	/// <summary>
	/// Implementation of IElementCreator.
	/// <br/><br/><i>Creation date: 9/4/2009 10:51:11 PM</i>
	/// <br/><i>Created by: LLBLGen Pro v2.5 Final Build.</i>
	/// </summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator
	{
		#region Contructors/Destructors

		/// <summary> CTor</summary>
		public ElementCreator()
			: base()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the factory instance based on the enumeration value specified. If the enum value doesn't represent an existing element type, a runtime exception is thrown.
		/// </summary>
		/// <param name="entityTypeValue">value from the EntityType enum</param>
		/// <returns>Factory instance for the Entity type specified</returns>
		public IEntityFactory GetFactory(int entityTypeValue)
		{
			// The int is cast to EntityType without a range check, so an undefined value reaches
			// EntityFactoryFactory unchanged.
			return (IEntityFactory)GetFactoryImpl(entityTypeValue);
		}

		/// <summary>
		/// Gets the factory instance based on the System.Type specified. If the type doesn't represent an existing element type, a runtime exception is thrown.
		/// </summary>
		/// <param name="typeOfEntity">value from the EntityType enum</param>
		/// <returns>Factory instance for the Entity type specified</returns>
		public IEntityFactory GetFactory(Type typeOfEntity)
		{
			// A type with no registered factory returns null from the lookup, so callers must
			// handle null.
			return (IEntityFactory)GetFactoryImpl(typeOfEntity);
		}

		/// <summary>Creates the resultset fields object which will contain the fields which are specified in the FieldsReturned property of the passed in QueryParameters instance</summary>
		/// <param name="numberOfFields">The number of fields.</param>
		/// <returns>
		/// Resultset fields object with the requested amount of fields in it.
		/// </returns>
		public IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// Resultset fields start empty with the given slot count; callers fill each index
			// themselves.
			return new ResultsetFields(numberOfFields);
		}

		/// <summary>Obtains a new typedlist dao instance</summary>
		/// <returns>TypedList Dao instance</returns>
		public IDao GetTypedListDao()
		{
			// A fresh DAO is returned on every call; no instance is shared.
			return new TypedListDAO();
		}

		/// <summary>Creates a new DynamicRelation object instance with the passed in left operand. </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <returns>New IDynamicRelation object instance.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new DynamicRelation(leftOperand);
		}

		/// <summary>Creates a new DynamicRelation object instance with the passed in left and right operands, join type and ON clause, for insertion into a FROM clause.</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>New IDynamicRelation object instance.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		/// <summary>Creates a new DynamicRelation object instance with the passed in left and right operands, join type and ON clause, for insertion into a FROM clause.</summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">The name of the right operand entity.</param>
		/// <param name="aliasRightOperand">The right operand alias.</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>New IDynamicRelation object instance.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// Enum.Parse is case-sensitive here, so the right operand name must match an
			// EntityType member exactly, for example "RoleEntity"; a mismatch throws
			// ArgumentException.
			return new DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}

		/// <summary>Creates a new DynamicRelation object instance with the passed in left and right operands, join type and ON clause, for insertion into a FROM clause.</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">The name of the right operand entity.</param>
		/// <param name="aliasLeftOperand">The left operand alias.</param>
		/// <param name="aliasRightOperand">The right operand alias.</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>New IDynamicRelation object instance.</returns>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both entity names are parsed case-sensitively; the left name is parsed first, so a
			// bad left name throws before the right one is checked.
			return new DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName, false), joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}
		/// <summary>Obtains the inheritance info provider instance.</summary>
		/// <returns>Inheritance info provider instance</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			// All creators share the same inheritance info provider instance.
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <summary>Gets the factory based on the enum value specified.</summary>
		/// <param name="entityTypeValue">The enum value.</param>
		/// <returns>factory found</returns>
		/// <exception cref="ArgumentOutOfRangeException">when an undefined enum value is passed in</exception>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// An undefined int is cast without validation and passed to the enum overload.
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary>Gets the factory based on the type specified.</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>factory found</returns>
		/// <exception cref="ArgumentException">when an undefined type is passed in</exception>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			// Returns null for types not in the map.
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
		#endregion
	}
}
