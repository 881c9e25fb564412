/*
 * Field DTO holding a nullable boolean, so a field can travel with no value as well as true or
 * false.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class BooleanFieldDTO : FieldDTO
    {
        #region fields
        private bool? _value;
        #endregion

        #region properties
        public bool? Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
