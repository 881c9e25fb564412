using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Object corresponding to DEFINED_FIELD database table
    /// </summary>
    [Serializable()]
    public class DefinedFieldVO : ObjectVO
    {
        /// <summary>
        /// The field and the runtime type of Value must both be serializable, or Serialize, Clone
        /// and Equals throw.
        /// </summary>
        public AssignedDefinedFieldPrototypeVO AssignedDefinedField;

        /// <summary>
        /// Wartosc pola.
        /// </summary>
        public object Value;
    }
}
