/*
 * Serializable pair of a string key and a string value.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class KeyValueDTO
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
