using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.RelationClasses
{
	/// <summary>Class which represents a dynamic relation. The relation is specified at runtime by the developer. </summary>
	[Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		#region Constructors
		/// <summary>CTor. Creates the dynamic relation using the left operand specified and no join type and no right operand</summary>
		/// <param name="leftOperand">The left operand of the join</param>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// This creates a relation with only a left operand. No join hint, no ON clause, no
			// right operand and empty aliases are passed.
			base.InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}
		
		/// <summary>CTor. Creates the dynamic relation using the parameters passed in.</summary>
		/// <param name="leftOperand">The left operand of the join</param>
		/// <param name="joinType">The join hint (type of join) to use for the relation</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="onClause">The 'ON' clause to use in the relation</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			// Both operands are derived tables. They carry their own aliases, so empty alias
			// strings are passed here.
			base.InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}
		

		/// <summary>CTor. Creates the dynamic relation using the parameters passed in.</summary>
		/// <param name="leftOperand">The left operand of the join</param>
		/// <param name="joinType">The join hint (type of join) to use for the relation</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="onClause">The 'ON' clause to use in the relation</param>
		/// <param name="aliasRightOperand">The alias for the right operand in the relation. Useful and neccesary when aliased fields are referenced in e.g. sorting clauses. Specifies string.Empty if not applicable.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The entity type is turned into an entity instance through GeneralEntityFactory, so
			// that the base class can read its fields. The left operand is a derived table, so its
			// alias stays empty.
			base.InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}
		
		/// <summary>CTor. Creates the dynamic relation using the parameters passed in.</summary>
		/// <param name="leftOperand">The left operand of the join</param>
		/// <param name="joinType">The join hint (type of join) to use for the relation</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="aliasLeftOperand">The alias for the left operand in the relation. Useful and neccesary when aliased fields are referenced in e.g. sorting clauses. Specifies string.Empty if not applicable.</param>
		/// <param name="aliasRightOperand">The alias for the right operand in the relation. Useful and neccesary when aliased fields are referenced in e.g. sorting clauses. Specifies string.Empty if not applicable.</param>
		/// <param name="onClause">The 'ON' clause to use in the relation</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both entity types are instantiated. The aliases are passed through unchanged, so
			// string.Empty means no alias.
			base.InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}
		
		#endregion

		#region Class Property Declarations
		/// <summary>Returns the inheritance info provider instance of the project this reference is located in.</summary>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// This must return the same provider used by the relation classes, so that hierarchy
			// lookups agree.
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		#endregion
	}
}
