using System;
using System.Data.Common;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses {
	/// <summary>Represents a DynamicRelation.</summary>
	[System.Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		/// <summary>Creates a new DynamicRelation object using the specified left operand</summary>
		/// <param name="leftOperand">A source (derived table or set of entities) that will be used as the left operand in this relation.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// Only the left operand is set, with no join, aliases or ON clause, so the relation
			// names a single source.
			InitClass(JoinHint.None, String.Empty, String.Empty, null, leftOperand, null);
		}

		/// <summary>Creates a new DynamicRelation object using the specified operands and join type</summary>
		/// <param name="leftOperand">A source (derived table or set of entities) that will be used as the left operand in this relation.</param>
		/// <param name="joinType">The type of join to be used between the left and right operands.</param>
		/// <param name="rightOperand">A source (derived table or set of entities) that will be used as the right operand in this relation.</param>
		/// <param name="onClause">The predicate expression which will be used in the ON clause.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			// Both operands are derived tables, so neither side needs an alias here; the empty
			// strings leave aliasing to the derived table definitions.
			InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>Creates a new DynamicRelation object using the specified operands and join type</summary>
		/// <param name="leftOperand">A source (derived table or set of entities) that will be used as the left operand in this relation.</param>
		/// <param name="joinType">The type of join to be used between the left and right operands.</param>
		/// <param name="rightOperand">An entity type from which a set of entities will be retrieved that will used as the right operand in this relation.</param>
		/// <param name="aliasRightOperand">The alias to be assigned to the right operand.</param>
		/// <param name="onClause">The predicate expression which will be used in the ON clause.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, Database.EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The entity type is turned into a factory so the right side can be read as a set of
			// entities; the alias is what the ON clause must use to refer to that side.
			InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, Database.FactoryClasses.GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>Creates a new DynamicRelation object using the specified operands and join type</summary>
		/// <param name="leftOperand">An entity type from which a set of entities will be retrieved that will used as the left operand in this relation.</param>
		/// <param name="joinType">The type of join to be used between the left and right operands.</param>
		/// <param name="rightOperand">An entity type from which a set of entities will be retrieved that will used as the right operand in this relation.</param>
		/// <param name="aliasLeftOperand">The alias to be assigned to the left operand.</param>
		/// <param name="aliasRightOperand">The alias to be assigned to the right operand.</param>
		/// <param name="onClause">The predicate expression which will be used in the ON clause.</param>
		public DynamicRelation(Database.EntityType leftOperand, JoinHint joinType, Database.EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both sides are built from entity types, so each needs its own alias when the same
			// entity appears twice, as in a self join of items.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, Database.FactoryClasses.GeneralEntityFactory.Create(leftOperand), Database.FactoryClasses.GeneralEntityFactory.Create(rightOperand));
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this helper instance works in.</summary>
		/// <returns>Inheritance info provider instance relevant for this helper class</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// This must be the same provider used by the field info and relation classes, or
			// inheritance lookups would disagree across the layer.
			return Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(); 
		}
	}
}
