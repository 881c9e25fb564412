namespace ELDETEC.Savant.Security.Database.HelperClasses {
    /// <summary>
    /// Helper class which provides ALL the relevant inheritance information.
    /// </summary>
    internal class InheritanceInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.InheritanceInfoProviderBase {
        
        /// <summary>CTor</summary>
        internal InheritanceInfoProviderCore() {
            // The constructor builds the hierarchy store at once, so every lookup made through
            // this provider sees a filled store.
            this.Init();
        }
        
        private void Init() {
            this.BuildHierarchyInfoStore();
        }
        
        /// <summary>Interface method to retrieve IEntityField instances in a type-save IEntityFields collection.</summary>
        /// <param name="entityName">Name of the entity to retrieve the Fields for.</param>
        /// <returns>A filled collection with IEntityField implementing objects with instances of the fields of the entity specified</returns>
        public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] GetEntityFields(string entityName) {
            // Field sets come from the entity fields factory, so the entity name must match one it
            // knows.
            return FactoryClasses.EntityFieldsFactory.CreateFields(entityName);
        }
    }
}
