/*
 * Holds one relation edge template: the relation template it uses, the document types on its
 * active and passive sides, and two flags; ToString prints these in brackets and writes NULL when
 * no relation template is set.
 */
using System;

using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class RelationEdgePrototypeVO: GloballyUniqueObjectVO
    {
        public RelationPrototypeVO RelationPrototype;
        public MetaDocumentType ActiveType;
        public MetaDocumentType PassiveType;
        public bool DateField;
        public bool IsSystemEdge;

        public override string ToString()
        {
            return "[RelationPrototype: " + (RelationPrototype != null ? RelationPrototype.ToString() : "NULL") + ", "
                      + "ActiveType: " + ActiveType + ", "
                      + "PassiveType: " + PassiveType + ", "
                      + "DateField: " + DateField + ", "
                      + "IsSystemEdge: " + IsSystemEdge + "]";
        }
    }
}
