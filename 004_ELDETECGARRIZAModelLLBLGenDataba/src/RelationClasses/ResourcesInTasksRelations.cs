namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: ResourcesInTasks. </summary>
    public class ResourcesInTasksRelations {
        
        /// <summary>CTor</summary>
        public ResourcesInTasksRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // The resource relation is added before the task relation, so callers see them in that
            // order.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.ResourceEntityUsingResourceId);
            toReturn.Add(this.TaskEntityUsingTaskId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between ResourcesInTasks and Resource using a relation between Resources.ID and ResourcesInTasks.ResourceID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation ResourceEntityUsingResourceId {
            get {
                // Resource is the PK side of this many-to-one relation, so the start flag is
                // false.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Resource", false);
                relation.AddEntityFieldPair(HelperClasses.ResourceFields.Id, HelperClasses.ResourcesInTasksFields.ResourceId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourceEntity", false);
                // The linking entity on the FK side takes true, mirroring the one-to-many relation
                // from Resource.
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInTasksEntity", true);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between ResourcesInTasks and Task using a relation between Tasks.ID and ResourcesInTasks.TaskID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation TaskEntityUsingTaskId {
            get {
                // Task is reached from the linking row through ResourcesInTasks.TaskID.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Task", false);
                relation.AddEntityFieldPair(HelperClasses.TaskFields.Id, HelperClasses.ResourcesInTasksFields.TaskId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TaskEntity", false);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ResourcesInTasksEntity", true);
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
