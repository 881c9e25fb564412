/*
 * Field DTO holding an array of KeyValueDTO entries; the getter returns the stored array itself,
 * so caller edits show through.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class KeyValueArrFieldDTO : FieldDTO
    {
        #region fields
        private KeyValueDTO[] _value;
        #endregion

        #region properties
        public KeyValueDTO[] Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
