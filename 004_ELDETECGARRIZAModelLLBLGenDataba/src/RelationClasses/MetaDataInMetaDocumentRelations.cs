using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MetaDataInMetaDocument. </summary>
	public class MetaDataInMetaDocumentRelations
	{
		/// <summary>CTor</summary>
		public MetaDataInMetaDocumentRelations()
		{
		}

		/// <summary>Gets all relations of the MetaDataInMetaDocumentEntity as a list of IEntityRelation objects.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// One relation is returned per column of the composite key. The first leads to
			// MetaData, the second to MetaDocument.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.MetaDataEntityUsingMetadataId);
			toReturn.Add(this.MetaDocumentEntityUsingDocumentId);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between MetaDataInMetaDocumentEntity and MetaDataEntity over the 1:1 relation they have, using the relation between the fields:
		/// MetaDataInMetaDocument.MetadataID - MetaData.ID
		/// </summary>
		public virtual IEntityRelation MetaDataEntityUsingMetadataId
		{
			get
			{
				// Started from the link entity, which is the foreign key side, so the flag is
				// false. "MetaData" names the mapped field on the link entity.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "MetaData", false);
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataInMetaDocumentFields.MetadataId);

				// As in every relation here, the entity this class serves gets the true flag.
				// MetaDataInMetaDocumentEntity is the foreign key side.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataEntity", false);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataInMetaDocumentEntity", true);

				return relation; 
			}
		}
		/// <summary>Returns a new IEntityRelation object, between MetaDataInMetaDocumentEntity and MetaDocumentEntity over the 1:1 relation they have, using the relation between the fields:
		/// MetaDataInMetaDocument.DocumentID - MetaDocument.ID
		/// </summary>
		public virtual IEntityRelation MetaDocumentEntityUsingDocumentId
		{
			get
			{
				// Same shape as the MetaData relation, but mapped to the "MetaDocument" field. It
				// joins over DocumentID.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "MetaDocument", false);
				// MetaDocument.ID is the primary key side and DocumentID the foreign key side.
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataInMetaDocumentFields.DocumentId);

				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDocumentEntity", false);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataInMetaDocumentEntity", true);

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
			// No inheritance hierarchy is registered for these entities, so null is returned.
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
