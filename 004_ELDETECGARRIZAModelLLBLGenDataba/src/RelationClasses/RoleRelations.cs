namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: Role. </summary>
    public class RoleRelations {
        
        /// <summary>CTor</summary>
        public RoleRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // Role is the one side of all three linking entities, so this list holds three
            // one-to-many relations in the order below.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.ResourcesInRolesEntityUsingRoleId);
            toReturn.Add(this.TasksInRolesEntityUsingRoleId);
            toReturn.Add(this.UsersInRolesEntityUsingRoleId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between Role and ResourcesInRoles using a relation between Roles.ID and ResourcesInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourcesInRolesEntityUsingRoleId {
            get {
                // Role is the start entity (true), with ResourcesInRoles as the many side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ResourcesInRoles", true);
                // The key order stays Roles.ID first, ResourcesInRoles.RoleID second.
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.ResourcesInRolesFields.RoleId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInRolesEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between Role and TasksInRoles using a relation between Roles.ID and TasksInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation TasksInRolesEntityUsingRoleId {
            get {
                // Same one-to-many shape, toward TasksInRoles.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "TasksInRoles", true);
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.TasksInRolesFields.RoleId);
                // The PK side takes true and the FK side false, as in the other relations from
                // Role.
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TasksInRolesEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between Role and UsersInRoles using a relation between Roles.ID and UsersInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation UsersInRolesEntityUsingRoleId {
            get {
                // Same one-to-many shape, toward UsersInRoles.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "UsersInRoles", true);
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.UsersInRolesFields.RoleId);
                // The flag rule holds here too, so a join from Role to UsersInRoles starts at
                // Role.
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersInRolesEntity", false);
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
