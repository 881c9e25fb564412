namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: ResourcesInRoles. </summary>
    public class ResourcesInRolesRelations {
        
        /// <summary>CTor</summary>
        public ResourcesInRolesRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // Both relations point outward from the linking entity, one toward Resource and one
            // toward Role.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.ResourceEntityUsingResourceId);
            toReturn.Add(this.RoleEntityUsingRoleId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between ResourcesInRoles and Resource using a relation between Resources.ID and ResourcesInRoles.ResourceID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourceEntityUsingResourceId {
            get {
                // Many-to-one toward Resource, starting from the PK side, so the start flag is
                // false.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Resource", false);
                relation.AddEntityFieldPair(HelperClasses.ResourceFields.Id, HelperClasses.ResourcesInRolesFields.ResourceId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourceEntity", false);
                // The FK side takes true here, the mirror of ResourceRelations.
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInRolesEntity", true);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between ResourcesInRoles and Role using a relation between Roles.ID and ResourcesInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation RoleEntityUsingRoleId {
            get {
                // Roles.ID is the PK side and ResourcesInRoles.RoleID the FK side.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Role", false);
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.ResourcesInRolesFields.RoleId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", false);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInRolesEntity", true);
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
