/*
 * A FieldDTO subtype whose value is a plain string, marked serializable.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes
{
    [Serializable]
    public class StringFieldDTO : FieldDTO
    {
        public string Value { get; set; }
    }
}
