/*
 * Serializable template for a publication place. It has a name, a shortcut, a signature-uniqueness
 * flag and up to six named, typed fields, each preceded by its own separator. ToString renders the
 * name, then the shortcut in brackets, then each non-empty field name after its separator.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class PublicationPlacePrototypeDTO
    {
        public string Name { get; set; }
        public string Shortcut { get; set; }
        public string Separator1 { get; set; }
        public string Separator2 { get; set; }
        public string Separator3 { get; set; }
        public string Separator4 { get; set; }
        public string Separator5 { get; set; }
        public string Separator6 { get; set; }
        public string Field1Name { get; set; }
        public string Field2Name { get; set; }
        public string Field3Name { get; set; }
        public string Field4Name { get; set; }
        public string Field5Name { get; set; }
        public string Field6Name { get; set; }
        public string Field1Type { get; set; }
        public string Field2Type { get; set; }
        public string Field3Type { get; set; }
        public string Field4Type { get; set; }
        public string Field5Type { get; set; }
        public string Field6Type { get; set; }
        public bool IsSignatureUnique { get; set; }

        public override string ToString()
        {
            // Each field slot is checked on its own. A blank slot is skipped together with its
            // separator, and later slots still print.
            string result = Name + "[" + Shortcut + "]";

            // With Name "J", Shortcut "S", Separator1 "-", Field1Name "n" and all other names
            // empty, the result is J[S]-n.
            if (!string.IsNullOrEmpty(Field1Name))
                result += Separator1 + Field1Name;
            if (!string.IsNullOrEmpty(Field2Name))
                result += Separator2 + Field2Name;
            if (!string.IsNullOrEmpty(Field3Name))
                result += Separator3 + Field3Name;
            if (!string.IsNullOrEmpty(Field4Name))
                result += Separator4 + Field4Name;
            if (!string.IsNullOrEmpty(Field5Name))
                result += Separator5 + Field5Name;
            if (!string.IsNullOrEmpty(Field6Name))
                result += Separator6 + Field6Name;

            return result;
        }
    }
}
