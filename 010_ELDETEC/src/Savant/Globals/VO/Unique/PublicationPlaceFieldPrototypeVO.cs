/*
 * Describes one field slot of a publication place template: its name and type, plus settings for
 * auto-increment values and two reference field names.
 */
using System;

using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Globals.VO.Unique
{
    [Serializable]
    public class PublicationPlaceFieldPrototypeVO
    {
        public string FieldName;
        public GARRIZA.VO.Enums.PublicationPlaceFieldType FieldType;
        // dodatkowy parametr dla auto-incrementacji
        public int AutoincrementCountFrom = 1;
        public bool AutoincrementCompleteValueWithZeros = false;
        public int AutoincrementPositionsCount = 1;
        public bool BlocValuesForDeletedDocumnets = false;
        public bool AllowEditAutoincrementFieldValue = false;
        public string PrimaryReferenceFieldName = null;
        public string SecondaryReferenceFieldName = null;

        public PublicationPlaceFieldPrototypeVO() { }

        /// <summary>
        /// Only name and type are set here; the auto-increment and reference settings keep their
        /// initializer values, such as counting from 1 with one position.
        /// </summary>
        public PublicationPlaceFieldPrototypeVO(string fieldName, ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType fieldType)
        {
            this.FieldName = fieldName;
            this.FieldType = fieldType;
        }
    }
}
