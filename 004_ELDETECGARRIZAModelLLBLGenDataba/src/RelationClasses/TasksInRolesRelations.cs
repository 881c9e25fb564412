namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: TasksInRoles. </summary>
    public class TasksInRolesRelations {
        
        /// <summary>CTor</summary>
        public TasksInRolesRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // Both relations point outward from TasksInRoles, one toward Role and one toward Task.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.RoleEntityUsingRoleId);
            toReturn.Add(this.TaskEntityUsingTaskId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between TasksInRoles and Role using a relation between Roles.ID and TasksInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation RoleEntityUsingRoleId {
            get {
                // Many-to-one toward Role, starting from the PK side, so the start flag is false.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Role", false);
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.TasksInRolesFields.RoleId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", false);
                // The FK side takes true here, the mirror of the relation from Role.
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TasksInRolesEntity", true);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between TasksInRoles and Task using a relation between Tasks.ID and TasksInRoles.TaskID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation TaskEntityUsingTaskId {
            get {
                // Tasks.ID is the PK side and TasksInRoles.TaskID the FK side.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Task", false);
                relation.AddEntityFieldPair(HelperClasses.TaskFields.Id, HelperClasses.TasksInRolesFields.TaskId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TaskEntity", false);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TasksInRolesEntity", true);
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
