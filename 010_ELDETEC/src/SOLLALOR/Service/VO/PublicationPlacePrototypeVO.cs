/*
 * Describes a template for publication places: a name and shortcut, up to six field templates
 * joined by up to six separators, and access lists. IsValidPrototype matches a signature string
 * against the template by looking only at the text before the first PrimarySeparator.
 * SplitSygnature breaks a signature into parts on every non-empty separator. Field templates are
 * looked up by name or by type, and templates sort and print by their Shortcut.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;

namespace ELDETEC.SOLLALOR.Service.VO
{
    /// <summary>
    /// Wzorzec publikatora.
    /// </summary>
    [Serializable]
    public class PublicationPlacePrototypeVO: UniqueObjectVO
    {
        public string Name;
        public string Shortcut;
        // pole priorytetu
        public long Priority;
        // globalna unikalność publikatora
        public bool IsPublicationPlaceUnique;

        // pole 1 (z kombinacji wszystkich 6)
        public PublicationPlaceFieldPrototypeVO Field1;
        // pole 2
        public PublicationPlaceFieldPrototypeVO Field2;
        // pole 3
        public PublicationPlaceFieldPrototypeVO Field3;
        // pole 4
        public PublicationPlaceFieldPrototypeVO Field4;
        // pole 5
        public PublicationPlaceFieldPrototypeVO Field5;
        // pole 6
        public PublicationPlaceFieldPrototypeVO Field6;

        // separator pierwszy
        public string PrimarySeparator;
        // separator drugi
        public string SecondarySeparator;
        // Separator3
        public string Separator3;
        // Separator4
        public string Separator4;
        // Separator5
        public string Separator5;
        // Separator6
        public string Separator6;

        // lista grup dostępu do publikowania
        public List<AccessVO> AccessList;
        // lista grup dostępu do odbierania
        public List<AccessVO> EventerList;
        // użytkownik z dostepem
        public AccessVO UserEventer;

        /// <summary>
        /// Each of the six field slots gets an unnamed template and each separator defaults to ".",
        /// so lookups and splitting work on a fresh object; the three access members are not set
        /// here and stay null.
        /// </summary>
        public PublicationPlacePrototypeVO()
            : base()
        {
            Field1 = new PublicationPlaceFieldPrototypeVO();
            Field2 = new PublicationPlaceFieldPrototypeVO();
            Field3 = new PublicationPlaceFieldPrototypeVO();
            Field4 = new PublicationPlaceFieldPrototypeVO();
            Field5 = new PublicationPlaceFieldPrototypeVO();
            Field6 = new PublicationPlaceFieldPrototypeVO();

            PrimarySeparator = ".";
            SecondarySeparator = ".";
            Separator3 = ".";
            Separator4 = ".";
            Separator5 = ".";
            Separator6 = ".";

            IsPublicationPlaceUnique = true;
        }

        /// <summary>
        /// Zwraca pole na podstawie nazwy
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public PublicationPlaceFieldPrototypeVO GetFieldByName(string fieldName)
        {
            // Slots are tried in order from Field1 to Field6, and the first whose FieldName equals
            // fieldName wins, so a duplicate name in a later slot is never returned; because fresh
            // slots have a null FieldName, passing null returns Field1 of a new object.
            if ((Field1 != null) && (Field1.FieldName == fieldName)) return Field1;
            else if ((Field2 != null) && (Field2.FieldName == fieldName)) return Field2;
            else if ((Field3 != null) && (Field3.FieldName == fieldName)) return Field3;
            else if ((Field4 != null) && (Field4.FieldName == fieldName)) return Field4;
            else if ((Field5 != null) && (Field5.FieldName == fieldName)) return Field5;
            else if ((Field6 != null) && (Field6.FieldName == fieldName)) return Field6;
            else return null;
        }

        /// <summary>
        /// wszystkie pola danego typu
        /// </summary>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        public List<PublicationPlaceFieldPrototypeVO> GetfieldsByType(GARRIZA.VO.Enums.PublicationPlaceFieldType fieldType)
        {
            // Unlike GetFieldByName, this skips slots with a null or empty FieldName, so the
            // unnamed placeholders made by the constructor never appear; matches keep slot order,
            // and an empty list, not null, comes back when none match.
            var list = new List<PublicationPlaceFieldPrototypeVO>();

            if( (Field1 != null) && (!String.IsNullOrEmpty(Field1.FieldName)) && (Field1.FieldType == fieldType) ) list.Add(Field1);
            if ((Field2 != null) && (!String.IsNullOrEmpty(Field2.FieldName)) && (Field2.FieldType == fieldType)) list.Add(Field2);
            if ((Field3 != null) && (!String.IsNullOrEmpty(Field3.FieldName)) && (Field3.FieldType == fieldType)) list.Add(Field3);
            if ((Field4 != null) && (!String.IsNullOrEmpty(Field4.FieldName)) && (Field4.FieldType == fieldType)) list.Add(Field4);
            if ((Field5 != null) && (!String.IsNullOrEmpty(Field5.FieldName)) && (Field5.FieldType == fieldType)) list.Add(Field5);
            if ((Field6 != null) && (!String.IsNullOrEmpty(Field6.FieldName)) && (Field6.FieldType == fieldType)) list.Add(Field6);

            return list;
        }


        /// <summary>
        /// Sprawdza czy wzorzec dotyczy danej sygnatury
        /// </summary>
        /// <param name="sygnature"></param>
        /// <returns></returns>
        public bool IsValidPrototype(string sygnature)
        {
            // A null, empty or whitespace-only sygnature returns false without splitting.
            if ((!String.IsNullOrEmpty(sygnature)) && (!String.IsNullOrEmpty(sygnature.Trim())))
            {
                // rozdziel według sygnatury
                var split = sygnature.Split(new string[] { this.PrimarySeparator }, StringSplitOptions.RemoveEmptyEntries);
                // Only PrimarySeparator is used here and empty parts are dropped, so for Name
                // "Invoice", Shortcut "INV" and sygnature ".inv.7.3" the first part is "inv",
                // which matches the shortcut case-insensitively and gives true.
                if ((split != null) && (split.Length > 0))
                {
                    // 0 == Name 
                    if ((split[0].ToLower() == Name.ToLower()) || (split[0].ToLower() == Shortcut.ToLower()))
                    {
                        return true;
                    }
                }
            }
            // sygnatura dowolna lub miedzy separatorami nic nie ma
            return false;
        }


        /// <summary>
        /// Rozdziela sygnaturę na podstawie separatorów
        /// </summary>
        /// <param name="sygnature"></param>
        /// <returns></returns>
        public string[] SplitSygnature(string sygnature)
        {
            if ((!String.IsNullOrEmpty(sygnature)) && (!String.IsNullOrEmpty(sygnature.Trim())))
            {
                // Every non-empty separator is collected, including repeats such as the six
                // default "." values, and a repeated separator splits the same way as a single
                // one.
                List<string> splitString = new List<string>();
                if (!String.IsNullOrEmpty(PrimarySeparator)) splitString.Add(PrimarySeparator);
                if (!String.IsNullOrEmpty(SecondarySeparator)) splitString.Add(SecondarySeparator);
                if (!String.IsNullOrEmpty(Separator3)) splitString.Add(Separator3);
                if (!String.IsNullOrEmpty(Separator4)) splitString.Add(Separator4);
                if (!String.IsNullOrEmpty(Separator5)) splitString.Add(Separator5);
                if (!String.IsNullOrEmpty(Separator6)) splitString.Add(Separator6);

                // Empty parts are removed, so with separators "." and "/" the text "AB.12/3" gives
                // ["AB", "12", "3"] while "AB..3" gives only ["AB", "3"]; null, empty or
                // whitespace-only input returns null rather than an empty array.
                var tempParameters = sygnature.Split(splitString.ToArray(), StringSplitOptions.RemoveEmptyEntries);

                return tempParameters;
            }
            else return null;
        }

        public override string ToString()
        {
            // A null Shortcut prints as an empty string.
            string retval="";
            if(this.Shortcut!=null)
            {
                retval=this.Shortcut;
            }

            return retval;
        }

        public override int CompareTo(object obj)
        {
            // Any object that is not a PublicationPlacePrototypeVO, including null, throws
            // ArgumentException; otherwise order follows the Shortcut strings under the
            // culture-sensitive string comparison.
            if (!(obj is PublicationPlacePrototypeVO))
            {
                throw new ArgumentException();
            }
            PublicationPlacePrototypeVO comparedObj = (PublicationPlacePrototypeVO)obj;
            return this.Shortcut.CompareTo(comparedObj.Shortcut);
        }
    }
}
