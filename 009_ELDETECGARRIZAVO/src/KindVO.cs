/*
 * Pairs a name with two separate lists of assigned field prototypes: DocumentFields and
 * PrototypeFields.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.GARRIZA.VO
{
    public class KindVO
    {
        public String Name;
        public List<AssignedDefinedFieldPrototypeVO> DocumentFields;
        public List<AssignedDefinedFieldPrototypeVO> PrototypeFields;
    }
}
