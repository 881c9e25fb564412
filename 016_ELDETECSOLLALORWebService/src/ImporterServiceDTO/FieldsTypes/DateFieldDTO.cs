/*
 * Field DTO holding a nullable DateTime; a null Value lets a date field travel without any date
 * set.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class DateFieldDTO : FieldDTO
    {
        #region Fields
        private DateTime? _value;
        #endregion

        #region Properties
        public DateTime? Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
