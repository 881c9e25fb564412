using System;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary><see cref="IElementCreator"/> implementation for the Service Layer of 'ELDETEC.SOLLALOR'.</summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator, IElementCreatorCore
	{
		#region Class Member Declarations
		#endregion


		/// <summary>Gets the factory of the Entity with type: entityTypeValue.</summary>
		/// <param name="entityTypeValue">the type of the entity for which to get the factory, which is an int value of the ELDETEC.SOLLALOR.Service.Database.EntityType enum.</param>
		/// <returns>Factory of the Entity the caller was looking for. Will return null if the factory can't be found by it's entity type value</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(int entityTypeValue)
		{
			// The int is passed through unchecked. Casting an int to an enum never validates it,
			// so an out-of-range value only fails inside the factory lookup.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)this.GetFactoryImpl(entityTypeValue);
		}

		/// <summary>Gets the factory of the Entity with type: entityTypeValue.</summary>
		/// <param name="typeOfEntity">the type of the entity for which to get the factory</param>
		/// <returns>Factory of the Entity the caller was looking for. Will return null if the factory can't be found by it's name</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(Type typeOfEntity)
		{
			// Lookup is by exact runtime type, so a derived or proxy type that was never
			// registered yields null.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)this.GetFactoryImpl(typeOfEntity);
		}
		
		/// <summary>Creates a new ResultsetFields object with numberOfFields EntityFields objects in it.</summary>
		/// <param name="numberOfFields">The number of entityfields the resultsetfields object will have to hold.</param>
		/// <returns>Empty ResultsetFields object</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// The count fixes how many slots the fields object holds. Every slot from 0 to
			// numberOfFields minus 1 is expected to be filled before use.
			return new ResultsetFields(numberOfFields);
		}
		/// <summary>Creates a new DAO object which is capable of handling typed lists</summary>
		/// <returns>ready to use DAO object</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IDao GetTypedListDao()
		{
			return new ELDETEC.SOLLALOR.Service.Database.DaoClasses.TypedListDAO();
		}
		
		/// <summary>Creates a new and empty dynamic relation object.</summary>
		/// <param name="leftOperand">left operand derived table definition. This definition is the starting point.</param> 
		/// <returns>Empty DynamicRelation object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand)
		{
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DynamicRelation(leftOperand);
		}

		/// <summary>Creates a new dynamic relation object given its left and right hand side.</summary>
		/// <param name="leftOperand">left operand (where the join starts from).</param>
		/// <param name="joinType">join type to use, left, right, inner or full</param>
		/// <param name="rightOperand">right operand (where the join goes to).</param>
		/// <param name="onClause">The ON clause of the relation.</param>
		/// <returns>A ready to use DynamicRelation object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition rightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		/// <summary>Creates a new dynamic relation object given its left and right hand side.</summary>
		/// <param name="leftOperand">left operand (where the join starts from).</param>
		/// <param name="joinType">join type to use, left, right, inner or full</param>
		/// <param name="rightOperandEntityName">the name of the right operand entity's factory.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The ON clause of the relation.</param>
		/// <returns>A ready to use DynamicRelation object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			// Enum.Parse is case-sensitive here, because ignoreCase is false. A name that is not
			// an exact EntityType member throws ArgumentException. A numeric string such as "2"
			// also parses, even when no member has that value.
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DynamicRelation(leftOperand, joinType, ((ELDETEC.SOLLALOR.Service.Database.EntityType)Enum.Parse(typeof(ELDETEC.SOLLALOR.Service.Database.EntityType), rightOperandEntityName, false)), aliasRightOperand, onClause);
		}

		/// <summary>Creates a new dynamic relation object given its left and right hand side.</summary>
		/// <param name="leftOperandEntityName">the name of the left operand entity's factory.</param>
		/// <param name="joinType">join type to use, left, right, inner or full</param>
		/// <param name="rightOperandEntityName">the name of the right operand entity's factory.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The ON clause of the relation.</param>
		/// <returns>A ready to use DynamicRelation object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			// Both names go through the same case-sensitive parse, so either one being wrong
			// throws before the relation is built. The aliases are passed on as given.
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DynamicRelation(((ELDETEC.SOLLALOR.Service.Database.EntityType)Enum.Parse(typeof(ELDETEC.SOLLALOR.Service.Database.EntityType), leftOperandEntityName, false)), joinType, ((ELDETEC.SOLLALOR.Service.Database.EntityType)Enum.Parse(typeof(ELDETEC.SOLLALOR.Service.Database.EntityType), rightOperandEntityName, false)), aliasLeftOperand, aliasRightOperand, onClause);
		}

		/// <summary>Obtains the inheritance info provider instance. </summary>
		/// <returns>the inheritance info provider to use </returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			// The cast assumes the singleton's instance implements the interface. A wrong type
			// fails with InvalidCastException on every call.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider)InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Gets the factory of the Entity with type: entityTypeValue.</summary>
		/// <param name="entityTypeValue">Type of the entity for which to get the factory, which is an int value of the ELDETEC.SOLLALOR.Service.Database.EntityType enum</param>
		/// <returns>Factory of the Entity the caller was looking for. Will return null if the factory can't be found by it's entity type value</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// Goes through the EntityType overload of EntityFactoryFactory.GetFactory, which
			// builds a throwaway entity. An int that maps to no case therefore throws
			// NullReferenceException instead of returning null.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore)EntityFactoryFactory.GetFactory((ELDETEC.SOLLALOR.Service.Database.EntityType)entityTypeValue);
		}

		/// <summary>Gets the factory of the Entity with type: entityTypeValue.</summary>
		/// <param name="typeOfEntity">the type of the entity for which to get the factory</param>
		/// <returns>Factory of the Entity the caller was looking for. Will return null if the factory can't be found by it's name</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			// A miss yields null, and casting null to the interface is allowed, so callers must
			// check for null.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore)EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
