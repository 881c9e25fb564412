namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: UsersInRoles. </summary>
    public class UsersInRolesRelations {
        
        /// <summary>CTor</summary>
        public UsersInRolesRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // This linking entity returns its two many-to-one relations, one per foreign key.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.RoleEntityUsingRoleId);
            toReturn.Add(this.UserEntityUsingUserId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between UsersInRoles and Role using a relation between Roles.ID and UsersInRoles.RoleID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation RoleEntityUsingRoleId {
            get {
                // Many-to-one with false as the start flag: the relation starts from the Role
                // side, not from this linking entity.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "Role", false);
                // The key order stays Role first, even though this factory belongs to the linking
                // entity.
                relation.AddEntityFieldPair(HelperClasses.RoleFields.Id, HelperClasses.UsersInRolesFields.RoleId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RoleEntity", false);
                // Here the FK side gets true, the reverse of the flags in the one-to-many relation
                // from Role.
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersInRolesEntity", true);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between UsersInRoles and User using a relation between Users.ID and UsersInRoles.UserID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation UserEntityUsingUserId {
            get {
                // Same many-to-one pattern toward User.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "User", false);
                relation.AddEntityFieldPair(HelperClasses.UserFields.Id, HelperClasses.UsersInRolesFields.UserId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersInRolesEntity", true);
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
