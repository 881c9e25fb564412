/*
 * Field DTO holding an array of Guids; the getter returns the stored array itself, so null, empty
 * or edited arrays pass through.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class GuidArrFieldDTO : FieldDTO
    {
        #region fields
        private Guid[] _value;
        #endregion

        #region properties
        public Guid[] Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
