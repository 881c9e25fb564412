/*
 * Declares an empty class whose only member is a public parameterless constructor, so it holds no
 * state and does no work even though it imports the ORM, security and service namespaces. Nothing
 * here reads or writes data.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.Type;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.Database.DatabaseSpecific;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.EntityFieldsFactories;
using ELDETEC.Savant.Security.Database.EntityTypes;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.Linq;
using ELDETEC.Savant.Security.Database.RelationClasses;

using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Database.Linq;

namespace ELDETEC.SOLLALOR.Service.Integrity
{
    /// <summary>
    /// The class has no fields, properties or methods, so an instance carries nothing beyond its
    /// type.
    /// </summary>
    public class Integrity
    {
        public Integrity() { }
    }
}
