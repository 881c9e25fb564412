using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MetaDocument. </summary>
	public class MetaDocumentRelations
	{
		/// <summary>CTor</summary>
		public MetaDocumentRelations()
		{
		}

		/// <summary>Gets all relations of the MetaDocumentEntity as a list of IEntityRelation objects.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The last two relations join the table to itself over the same ID and RootID pair,
			// once in each direction.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.MetaDataInMetaDocumentEntityUsingDocumentId);
			toReturn.Add(this.MetaDocumentEntityUsingRootId);
			toReturn.Add(this.MetaDocumentEntityUsingIdRootId);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between MetaDocumentEntity and MetaDataInMetaDocumentEntity over the 1:n relation they have, using the relation between the fields:
		/// MetaDocument.ID - MetaDataInMetaDocument.DocumentID
		/// </summary>
		public virtual IEntityRelation MetaDataInMetaDocumentEntityUsingDocumentId
		{
			get
			{
				// MetaDocument is the primary key side, hence OneToMany with true. Each link row
				// references one document through DocumentID.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "MetaDataInMetaDocument", true);
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataInMetaDocumentFields.DocumentId);

				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", true);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataInMetaDocumentEntity", false);

				return relation; 
			}
		}
		/// <summary>Returns a new IEntityRelation object, between MetaDocumentEntity and MetaDocumentEntity over the 1:n relation they have, using the relation between the fields:
		/// MetaDocument.ID - MetaDocument.RootID
		/// </summary>
		public virtual IEntityRelation MetaDocumentEntityUsingRootId
		{
			get
			{
				// From a document to every document whose RootID holds its ID, collected in
				// "DescendantDocuments". The document starts on the primary key side, so the flag
				// is true.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "DescendantDocuments", true);
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.RootId);

				// Both inheritance lookups name MetaDocumentEntity, because both ends are the same
				// table. Only the flags tell the sides apart.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", true);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", false);

				return relation; 
			}
		}
		/// <summary>Returns a new IEntityRelation object, between MetaDocumentEntity and MetaDocumentEntity over the 1:1 relation they have, using the relation between the fields:
		/// MetaDocument.ID - MetaDocument.RootID
		/// </summary>
		public virtual IEntityRelation MetaDocumentEntityUsingIdRootId
		{
			get
			{
				// The reverse direction: from a document to the one its RootID refers to, filled
				// into "OriginalDocument". The start is the foreign key side, hence false.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "OriginalDocument", false);
				// This is the same field pair as DescendantDocuments. The two relations differ
				// only in type, mapped name and the side flags.
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.RootId);

				// The flags are swapped compared with DescendantDocuments: false on the primary
				// key side and true on the foreign key side.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", false);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", true);

				return relation; 
			}
		}
		#endregion

		#region Abstract Methods implementation
		/// <summary>
		/// <b>Not allowed to use</b>. Gets the subtype relation between the entity running this method, of type SuperTypeEntityName, and the entity of type subTypeEntityName. Used by the Insert
		/// action when there is an inheritance hierarchy with read/write entities in the hierarchy.
		/// </summary>
		/// <param name="subTypeEntityName">Name of the subtype entity to get the subtype relation between the current entity and the subtype entity</param>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtypes exist, so null is always returned.
			return null;
		}

		/// <summary>
		/// <b>Not allowed to use</b>. Gets the super type relation between the entity running this method, which is a subtype entity, and its related supertype entity. Is used by the Insert/Update/Save/Delete 
		/// action when there is an inheritance hierarchy with read/write entities in the hierarchy.
		/// </summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#endregion
	}
}
