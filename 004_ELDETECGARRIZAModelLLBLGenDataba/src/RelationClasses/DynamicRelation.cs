namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
	using System;
	using System.Xml.Serialization;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ELDETEC.GARRIZA.Model.LLBLGen.Database;
	using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
	using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

	/// <summary>
	///		Dynamic Relation object, used by the DynamicQuery object. 
	/// </summary>
	[Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		#region Class Constructors

		/// <summary>
		/// Constructor, with a base leftoperand (base FROM clauses). Will result in a CROSS JOIN relation 
		/// (no join type, no on predicate needed). Needed for M:N subqueries.
		/// </summary>
		/// <param name="leftOperand">DerivedTableDefinition instance.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// Empty aliases, no join hint, no on clause and no right operand make this a cross
			// join from the derived table alone.
			InitClass(SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}

		/// <summary>
		/// CTor with single derived table definition
		/// </summary>
		/// <param name="leftOperand">Left operand</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="onClause">On clause</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			// Both operands are derived tables, so no entity aliases apply and both are passed as
			// empty strings.
			InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		
		/// <summary>CTor with left/right operand and join type</summary>
		/// <param name="leftOperand">Left operand</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="onClause">On clause</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The entity type is turned into an entity instance by the factory; its alias is the
			// only one given, because the derived table needs none.
			InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

	
		/// <summary>CTor with left/right entity and join type</summary>
		/// <param name="leftOperand">Left operand</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">Right operand</param>
		/// <param name="onClause">On clause</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both entity types become instances, and each alias goes to its own side.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}

		#endregion

		#region Class Property Definitions
		/// <summary>
		/// Retrieves the inheritance provider for this instance of this class.
		/// </summary>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// The shared singleton instance is returned, so every relation uses the same hierarchy
			// data.
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		#endregion
	}

	
}
