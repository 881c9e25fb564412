using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.RelationClasses
{
	/// <summary>
	/// Implements a <see cref="SD.LLBLGen.Pro.ORMSupportClasses.DynamicRelationBase">DynamicRelationObject</see> which uses the inheritance providers
	/// (sub and super) to auto-configure sub/super related entities on some predicate / relation traps.
	/// </summary>
	[Serializable()]
	public class DynamicRelation : DynamicRelationBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// Only the left operand is set; no join type, ON clause or aliases apply, so this
			// relation names a single derived table as the start of a FROM clause.
			InitClass(JoinHint.None, String.Empty, String.Empty, null, leftOperand, null);
		}

		/// <summary>
		/// CTor
		/// </summary>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			InitClass(joinType, String.Empty, String.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>
		/// CTor
		/// </summary>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The right operand is a fresh, empty entity instance from the general factory; a
			// value outside the four known entity types yields null here.
			InitClass(joinType, String.Empty, aliasRightOperand, onClause, leftOperand, FactoryClasses.GeneralEntityFactory.Create(rightOperand));
		}
	
		/// <summary>
		/// CTor
		/// </summary>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both operands are built from EntityType values, so aliases are the only way to join
			// the same entity type to itself without name clashes.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, FactoryClasses.GeneralEntityFactory.Create(leftOperand), FactoryClasses.GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// Gets the inheritance provider to use in this dynamic relation
		/// </summary>
		/// <returns></returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// Returning the shared singleton means every dynamic relation sees the same
			// inheritance metadata as the factories and field builders.
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
	}
}
