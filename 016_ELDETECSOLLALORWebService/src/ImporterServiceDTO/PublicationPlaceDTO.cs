/*
 * Holds up to six string parts of a publication place plus a prototype supplying a shortcut and
 * one separator per part. ToString joins them into one text: the prototype's Shortcut first, then
 * each non-empty part preceded by its matching separator, with null or empty parts skipped
 * together with their separator. Without a prototype the text starts with a fixed marker and uses
 * dots instead.
 */
using System;

using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO;


namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class PublicationPlaceDTO
    {
        #region fields
        /// <summary>
        /// Supplies Shortcut and Separator1 to Separator6 for ToString; when null, ToString falls
        /// back to the marker and dot separators.
        /// </summary>
        private PublicationPlacePrototypeDTO _prototype;
        private string _field1Value, _field2Value, _field3Value, _field4Value,
            _field5Value, _field6Value;
        #endregion

        #region properties

        public PublicationPlacePrototypeDTO Prototype
        {
            get { return _prototype; }
            set { _prototype = value; }
        }

        public string Field1Value
        {
            get { return _field1Value; }
            set { _field1Value = value; }
        }
        public string Field2Value
        {
            get { return _field2Value; }
            set { _field2Value = value; }
        }
        public string Field3Value
        {
            get { return _field3Value; }
            set { _field3Value = value; }
        }
        public string Field4Value
        {
            get { return _field4Value; }
            set { _field4Value = value; }
        }
        public string Field5Value
        {
            get { return _field5Value; }
            set { _field5Value = value; }
        }
        public string Field6Value
        {
            get { return _field6Value; }
            set { _field6Value = value; }
        }
        #endregion

        #region methods

        /// <summary>
        /// With Shortcut "A", Separator1 "/", Separator3 ".", Field1Value "12", Field2Value empty
        /// and Field3Value "3", the result is "A/12.3": the empty second part and its separator are
        /// dropped, so part positions are not kept in the text.
        /// </summary>
        public override string ToString()
        {
            string pp = String.Empty;
            if (Prototype != null)
            {
                pp += Prototype.Shortcut;
                // A null separator or Shortcut adds nothing, because C# string concatenation
                // treats null as empty.
                if (!String.IsNullOrEmpty(Field1Value))
                    pp += (Prototype.Separator1 + Field1Value);
                if (!String.IsNullOrEmpty(Field2Value))
                    pp += (Prototype.Separator2 + Field2Value);
                if (!String.IsNullOrEmpty(Field3Value))
                    pp += (Prototype.Separator3 + Field3Value);
                if (!String.IsNullOrEmpty(Field4Value))
                    pp += (Prototype.Separator4 + Field4Value);
                if (!String.IsNullOrEmpty(Field5Value))
                    pp += (Prototype.Separator5 + Field5Value);
                if (!String.IsNullOrEmpty(Field6Value))
                    pp += (Prototype.Separator6 + Field6Value);
            }
            else
            {
                // No prototype, so the literal [NULL] prefix and dots stand in: Field1Value "5"
                // and Field3Value "7" give "[NULL].5.7".
                pp += "[NULL]";
                if (!String.IsNullOrEmpty(Field1Value))
                    pp += ("." + Field1Value);
                if (!String.IsNullOrEmpty(Field2Value))
                    pp += ("." + Field2Value);
                if (!String.IsNullOrEmpty(Field3Value))
                    pp += ("." + Field3Value);
                if (!String.IsNullOrEmpty(Field4Value))
                    pp += ("." + Field4Value);
                if (!String.IsNullOrEmpty(Field5Value))
                    pp += ("." + Field5Value);
                if (!String.IsNullOrEmpty(Field6Value))
                    pp += ("." + Field6Value);
            }

            return pp;
        }
        #endregion
    }
}
