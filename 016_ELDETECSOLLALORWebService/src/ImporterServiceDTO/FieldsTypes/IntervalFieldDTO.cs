/*
 * A FieldDTO subtype whose value is an IntervalDTO, marked serializable.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class IntervalFieldDTO : FieldDTO
    {
        public IntervalDTO Value { get; set; }
    }
}
