/*
 * A FieldDTO subtype whose value is a KeyValueDTO, marked serializable.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class KeyValueFieldDTO : FieldDTO
    {
        public KeyValueDTO Value { get; set; }
    }
}
