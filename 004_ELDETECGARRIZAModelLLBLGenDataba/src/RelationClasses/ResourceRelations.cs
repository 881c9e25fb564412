namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: Resource. </summary>
    public class ResourceRelations {
        
        /// <summary>CTor</summary>
        public ResourceRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // Resource is the one side of both of its relations, so both entries are one-to-many.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.ResourcesInRolesEntityUsingResourceId);
            toReturn.Add(this.ResourcesInTasksEntityUsingResourceId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between Resource and ResourcesInRoles using a relation between Resources.ID and ResourcesInRoles.ResourceID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourcesInRolesEntityUsingResourceId {
            get {
                // true marks Resource as the start entity, with ResourcesInRoles as the many side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ResourcesInRoles", true);
                // Resources.ID is the primary key that ResourcesInRoles.ResourceID points to.
                relation.AddEntityFieldPair(HelperClasses.ResourceFields.Id, HelperClasses.ResourcesInRolesFields.ResourceId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourceEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInRolesEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between Resource and ResourcesInTasks using a relation between Resources.ID and ResourcesInTasks.ResourceID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourcesInTasksEntityUsingResourceId {
            get {
                // Same pattern for ResourcesInTasks, which links resources to tasks instead of
                // roles.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ResourcesInTasks", true);
                relation.AddEntityFieldPair(HelperClasses.ResourceFields.Id, HelperClasses.ResourcesInTasksFields.ResourceId);
                // The flags follow the same rule: true for the PK side, false for the FK side.
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourceEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInTasksEntity", false);
                return relation;
            }
        }

        /// <summary>Returns a new IEntityRelation object which represents the sub type relation, if there is any.</summary>
        /// <returns>IEntityRelation or null, if there is no sub type relation.</returns>
        public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName) {
            return null;
        }
        
        /// <summary>Returns a new IEntityRelation object which represents the super type relation, if there is any.</summary>
        /// <returns>IEntityRelation or null, if there is no super type relation.</returns>
        public virtual IEntityRelation GetSuperTypeRelation() {
            return null;
        }
        #endregion
    }
}
