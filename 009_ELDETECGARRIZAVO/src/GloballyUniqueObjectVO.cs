using System;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
    /// <summary>
    /// Obiekt VO, dowolny typ posiadajacy swoj unikalny ID.
    /// </summary>
    [Serializable()]
    public class GloballyUniqueObjectVO: ObjectVO
    {
        /// <summary>
        /// Unikalny GUID.
        /// </summary>
        public Guid ID;
        
        /// <summary>
        /// Zwraca unikalny identyfikator obiektu (w stringu) - pełna nazwa typu połączona z GUID-em.
        /// </summary>
        public override string GetUniqueID()
        {
            // The Guid is appended in its default hyphenated form with no separator. The type name
            // is included so that two subclasses sharing a Guid still get different IDs.
            return GetType().FullName + ID;
        }
    }
}
