namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: User. </summary>
    public class UserRelations {
        
        /// <summary>CTor</summary>
        public UserRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // A fresh list is built on each call, so callers may change it without affecting later
            // calls.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            // Each property getter creates a new relation object, so entries in this list are
            // never shared with other calls.
            toReturn.Add(this.TokenEntityUsingUserId);
            toReturn.Add(this.UsersInRolesEntityUsingUserId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between Token and User using a relation between Users.ID and Tokens.UserID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation TokenEntityUsingUserId {
            get {
                // The true flag marks the User side as the start entity of this one-to-many
                // relation; the Token side is then the many side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Token", true);
                // Users.ID is the primary key side and Tokens.UserID the foreign key side;
                // swapping the pair would reverse the join direction.
                relation.AddEntityFieldPair(HelperClasses.UserFields.Id, HelperClasses.TokenFields.UserId);
                // The PK side gets true and the FK side false, matching the start-entity flag
                // passed to the constructor.
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TokenEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns a new IEntityRelation object, between User and UsersInRoles using a relation between Users.ID and UsersInRoles.UserID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation UsersInRolesEntityUsingUserId {
            get {
                // Same shape as the token relation: User is the one side, UsersInRoles the many
                // side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "UsersInRoles", true);
                // The field pair order must stay primary key first, foreign key second.
                relation.AddEntityFieldPair(HelperClasses.UserFields.Id, HelperClasses.UsersInRolesFields.UserId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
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
