/*
 * Names the two sides of a relation template and flags system relations; its ToString output has
 * no brackets because RelationEdgePrototypeVO wraps it in its own.
 */
using System;

using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.GARRIZA.VO;


namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class RelationPrototypeVO: GloballyUniqueObjectVO
    {
        public string ActiveName;
        public string PassiveName;
        public bool IsSystemRelation;

        public override string ToString()
        {
            return "ActiveName: " + ActiveName + ", "
                           + "PassiveName: " + PassiveName + ", "
                           + "IsSystemRelation: " + IsSystemRelation;
        }
    }
}
