using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MetaData. </summary>
	public class MetaDataRelations
	{
		/// <summary>CTor</summary>
		public MetaDataRelations()
		{
		}

		/// <summary>Gets all relations of the MetaDataEntity as a list of IEntityRelation objects.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Both relations start at MetaData.ID. They fan out to the link rows and to the list
			// items that reference it.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.MetaDataInMetaDocumentEntityUsingMetadataId);
			toReturn.Add(this.MetaDataItemEntityUsingMetadataId);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between MetaDataEntity and MetaDataInMetaDocumentEntity over the 1:n relation they have, using the relation between the fields:
		/// MetaData.ID - MetaDataInMetaDocument.MetadataID
		/// </summary>
		public virtual IEntityRelation MetaDataInMetaDocumentEntityUsingMetadataId
		{
			get
			{
				// OneToMany with true, because MetaData is the primary key side.
				// "MetaDataInMetaDocument" names the collection field on MetaData.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "MetaDataInMetaDocument", true);
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataInMetaDocumentFields.MetadataId);

				// The flags are the reverse of MetaDataInMetaDocumentRelations: true now sits on
				// MetaDataEntity, the entity this class serves.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataEntity", true);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataInMetaDocumentEntity", false);

				return relation; 
			}
		}
		/// <summary>Returns a new IEntityRelation object, between MetaDataEntity and MetaDataItemEntity over the 1:n relation they have, using the relation between the fields:
		/// MetaData.ID - MetaDataItem.MetadataID
		/// </summary>
		public virtual IEntityRelation MetaDataItemEntityUsingMetadataId
		{
			get
			{
				// The mapped name "MetaDataItems" differs from the property name. It must match
				// the collection member it fills.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "MetaDataItems", true);
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataItemFields.MetadataId);

				// True is on the primary key side here, mirroring the false used for
				// MetaDataEntity in MetaDataItemRelations.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataEntity", true);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataItemEntity", false);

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
			// No inheritance hierarchy is registered, so null is always returned.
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
