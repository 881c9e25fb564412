namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: Task. </summary>
    public class TaskRelations {
        
        /// <summary>CTor</summary>
        public TaskRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // The order of entries follows the order the properties are added here, so callers
            // that index into the list depend on it.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.ResourcesInTasksEntityUsingTaskId);
            toReturn.Add(this.TasksInRolesEntityUsingTaskId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between Task and ResourcesInTasks using a relation between Tasks.ID and ResourcesInTasks.TaskID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourcesInTasksEntityUsingTaskId {
            get {
                // Task is the one side of this relation and the start entity, hence the true flag.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ResourcesInTasks", true);
                // Tasks.ID is the key that ResourcesInTasks.TaskID points to.
                relation.AddEntityFieldPair(HelperClasses.TaskFields.Id, HelperClasses.ResourcesInTasksFields.TaskId);
                // The inheritance flags mirror the constructor flag: true for the Task side, false
                // for the linking side.
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TaskEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInTasksEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between Task and TasksInRoles using a relation between Tasks.ID and TasksInRoles.TaskID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation TasksInRolesEntityUsingTaskId {
            get {
                // Task to TasksInRoles is built the same way, with Task as the one side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "TasksInRoles", true);
                relation.AddEntityFieldPair(HelperClasses.TaskFields.Id, HelperClasses.TasksInRolesFields.TaskId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TaskEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TasksInRolesEntity", false);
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
