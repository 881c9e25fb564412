/*
 * Base type for typed field values passed through the importer service: each subclass adds a Value
 * of one type, and all share the Prototype property holding a FieldPrototypeDTO. The KnownType
 * attributes let a data contract serializer accept any listed type where a FieldDTO is declared.
 */
using System;
using System.Runtime.Serialization;

using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    [KnownType(typeof(KeyValueFieldDTO))]
    [KnownType(typeof(StringFieldDTO))]
    [KnownType(typeof(StringArrFieldDTO))]
    [KnownType(typeof(IntervalFieldDTO))]
    [KnownType(typeof(GuidFieldDTO))]
    [KnownType(typeof(BooleanFieldDTO))]
    [KnownType(typeof(DateFieldDTO))]
    [KnownType(typeof(KeyValueArrFieldDTO))]
    [KnownType(typeof(GuidArrFieldDTO))]
    [KnownType(typeof(FieldPrototypeDTO))]
    public class FieldDTO
    {
        #region fields

        private FieldPrototypeDTO _prototype;

        #endregion

        #region properties

        public FieldPrototypeDTO Prototype
        {
            get { return _prototype; }
            set { this._prototype = value; }
        }

        #endregion
    }
}
