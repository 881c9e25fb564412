/*
 * Serializable description of a field, giving its name and its type as text.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class FieldPrototypeDTO
    {
        public string Name { get; set; }
        public string FieldType { get; set; }
    }
}
