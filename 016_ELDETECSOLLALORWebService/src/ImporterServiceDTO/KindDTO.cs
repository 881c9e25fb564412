/*
 * Serializable named kind that carries its assigned field prototypes. ToString renders the name,
 * followed by the quoted field names in braces.
 */
using System;




namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class KindDTO
    {
        public string Name { get; set; }
        public FieldPrototypeDTO[] AssignedFields { get; set; }

        public override string ToString()
        {
            string result = Name;

            if (AssignedFields != null && AssignedFields.Length > 0)
            {
                result += "{";

                for (int i = 0; i < AssignedFields.Length; i++)
                {
                    result += "'" + AssignedFields[i].Name + "'";

                    // The separator goes only between entries, so Name "A" with fields x and y
                    // yields A{'x', 'y'}. A null or empty array yields just the name.
                    if (i < AssignedFields.Length - 1)
                    {
                        result += ", ";
                    }
                }

                result += "}";
            }

            return result;
        }
    }
}
