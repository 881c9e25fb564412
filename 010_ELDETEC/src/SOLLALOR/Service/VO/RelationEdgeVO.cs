/*
 * Records one concrete relation edge built from an edge template, with the active and passive
 * sides given as strings and an optional effect date.
 */
using System;

using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class RelationEdgeVO: GloballyUniqueObjectVO
    {
        public RelationEdgePrototypeVO RelationEdgePrototype;
        public string Active;
        public string Passive;
        public ELDETEC.Savant.Service.VO.DateVO EffectDate;

        public override string ToString()
        {
            // The template's own bracketed text is nested inside this one, and a missing template
            // or date prints as NULL.
            string retVal = String.Empty;
            retVal += "[ RelationEdgePrototype: " + (RelationEdgePrototype != null ? RelationEdgePrototype.ToString() : "NULL") + ", ";
            retVal += "Active: " + Active + ", ";
            retVal += "Passive: " + Passive + ", ";
            retVal += "EffectDate: " + (EffectDate != null ? EffectDate.ToString() : "NULL");
            retVal += " ]";
            return retVal;
        }
    }
}
