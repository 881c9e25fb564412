/*
 * Field DTO holding a single nullable Guid, so an unset identifier is null rather than Guid.Empty.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class GuidFieldDTO : FieldDTO
    {
        #region fields
        private Guid? _value;
        #endregion

        #region properties
        public Guid? Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
