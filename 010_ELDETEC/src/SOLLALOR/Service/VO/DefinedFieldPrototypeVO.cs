/*
 * Serializable data holder carrying a field's name, value type and three flags: system field,
 * sortable and default sort.
 */
using System;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class DefinedFieldPrototypeVO : GloballyUniqueObjectVO
    {
        public string Name = null;
        public DefinedFieldType Type;
        public bool IsSystemField = false;
        public bool Sortable = false;
        public bool DefaultSort = false;
    }
}
