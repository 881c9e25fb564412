/*
 * Field DTO holding an array of strings; a null array, an empty array and null elements are all
 * stored unchanged.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class StringArrFieldDTO : FieldDTO
    {
        #region Fields
        private String[] _value;
        #endregion

        #region Properties
        public String[] Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
