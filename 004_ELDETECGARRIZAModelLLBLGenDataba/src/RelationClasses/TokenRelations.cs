namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses {
    using System.Collections.Generic;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    
    /// <summary>Implements the relations factory for the entity: Token. </summary>
    public class TokenRelations {
        
        /// <summary>CTor</summary>
        public TokenRelations() {
        }
        
        /// <summary>Returns all relations of the entity as a collection</summary>
        /// <returns>Collection with all the relations in this relation factory.</returns>
        public virtual List<IEntityRelation> GetAllRelations() {
            // Token holds only the foreign key toward User, so this is its only relation.
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.Add(this.UserEntityUsingUserId);
            return toReturn;
        }
        
        #region Class Property Declarations
        /// <summary>Returns a new IEntityRelation object, between Token and User using a relation between Users.ID and Tokens.UserID</summary>
        /// <returns>A new IEntityRelation object.</returns>
        public virtual IEntityRelation UserEntityUsingUserId {
            get {
                // Many-to-one, the reverse of the User-to-Token relation in UserRelations.
                IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "User", false);
                relation.AddEntityFieldPair(HelperClasses.UserFields.Id, HelperClasses.TokenFields.UserId);
                relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
                // The Token side is marked true, the opposite of the flag used from the User side.
                relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TokenEntity", true);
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
