using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;
using Enums = ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.VO
{
  /// <summary>
  /// Class describes publication place, that means each document id described by one or more publication places
  /// </summary>
  [Serializable]
  public class PublicationPlaceVO : ObjectVO {
    public string FieldValue1;
    public string FieldValue2;
    public string FieldValue3;
    public string FieldValue4;
    public string FieldValue5;
    public string FieldValue6;
    public PublicationPlacePrototypeVO Prototype;

    /// <summary>
    /// Renders the shortcut, then each value whose prototype field is named and whose value is
    /// non-empty. The primary separator goes only before the first value, the secondary one
    /// before values 2 to 4, and separators 5 and 6 before values 5 and 6. A missing Prototype throws.
    /// </summary>
    public override string ToString() {
      if (this.Prototype == null) {
        throw new Exception("Prototype can't be null");
      }
      string ret = this.Prototype.ToString();


      string separator1 = this.Prototype.PrimarySeparator;
      string separator2 = this.Prototype.SecondarySeparator;


      if (!string.IsNullOrEmpty(Prototype.Field1.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue1))) {
        ret = ret + separator1 + FieldValue1;
      }

      if (!string.IsNullOrEmpty(Prototype.Field2.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue2))) {
        ret = ret + separator2 + FieldValue2;
      }

      if (!string.IsNullOrEmpty(Prototype.Field3.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue3))) {
        ret = ret + separator2 + FieldValue3;
      }

      if (!string.IsNullOrEmpty(Prototype.Field4.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue4))) {
        ret = ret + separator2 + FieldValue4;
      }

      if (!string.IsNullOrEmpty(Prototype.Field5.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue5))) {
        ret = ret + Prototype.Separator5 + FieldValue5;
      }

      if (!string.IsNullOrEmpty(Prototype.Field6.FieldName) &&
        (!string.IsNullOrEmpty(FieldValue6))) {
        ret = ret + Prototype.Separator6 + FieldValue6;
      }

      return ret;
    }

    /// <summary>
    /// As ToString, with the prototype's full name in place of its shortcut.
    /// </summary>
    public string ToFullString() {
      if (this.Prototype == null) {
        throw new Exception("Prototype can't be null");
      }
      return Prototype.Name + ToString().Substring(Prototype.ToString().Length);
    }

    /// <summary>
    /// Value of part 1 to 6, in the order of the prototype's fields.
    /// </summary>
    public void SetFieldValueByFieldNumber(int number, string value) {
      switch (number) {
        case 1: FieldValue1 = value; break;
        case 2: FieldValue2 = value; break;
        case 3: FieldValue3 = value; break;
        case 4: FieldValue4 = value; break;
        case 5: FieldValue5 = value; break;
        case 6: FieldValue6 = value; break;
      }
    }

    /// <summary>
    /// Value of the part whose prototype field has the given name, or null.
    /// </summary>
    public string FieldValueByFieldName(string fieldName) {
      if (Prototype == null) return null;
      if (Prototype.Field1 != null && Prototype.Field1.FieldName == fieldName) return FieldValue1;
      if (Prototype.Field2 != null && Prototype.Field2.FieldName == fieldName) return FieldValue2;
      if (Prototype.Field3 != null && Prototype.Field3.FieldName == fieldName) return FieldValue3;
      if (Prototype.Field4 != null && Prototype.Field4.FieldName == fieldName) return FieldValue4;
      if (Prototype.Field5 != null && Prototype.Field5.FieldName == fieldName) return FieldValue5;
      if (Prototype.Field6 != null && Prototype.Field6.FieldName == fieldName) return FieldValue6;
      return null;
    }

    /// <summary>
    /// Field name to value, for the prototype's named fields of the given type.
    /// </summary>
    public Dictionary<string, string> FieldValueByFieldType(Enums.PublicationPlaceFieldType fieldType) {
      var result = new Dictionary<string, string>();
      if (Prototype != null) {
        foreach (var field in Prototype.GetfieldsByType(fieldType)) {
          result[field.FieldName] = FieldValueByFieldName(field.FieldName);
        }
      }
      return result;
    }

    /// <summary>
    /// The same place: the same prototype and the same six values.
    /// </summary>
    public bool EqualsTo(PublicationPlaceVO other) {
      return other != null && Prototype != null && other.Prototype != null && Prototype.ID == other.Prototype.ID
        && FieldValue1 == other.FieldValue1 && FieldValue2 == other.FieldValue2 && FieldValue3 == other.FieldValue3
        && FieldValue4 == other.FieldValue4 && FieldValue5 == other.FieldValue5 && FieldValue6 == other.FieldValue6;
    }

    /// <summary>
    /// Compares prototypes first, then field values 1 to 4 in turn with CompareToAsInt.
    /// </summary>
    public override int CompareTo(object obj) {
      if (!(obj is PublicationPlaceVO)) {
        throw new ArgumentException();
      }
      PublicationPlaceVO pp = (PublicationPlaceVO)obj;
      int tmp = this.Prototype.CompareTo(pp.Prototype);
      if (tmp != 0) {
        return tmp;
      }
      else {
        tmp = this.FieldValue1.CompareToAsInt(pp.FieldValue1);
        if (tmp != 0) {
          return tmp;
        }
        else {
          tmp = this.FieldValue2.CompareToAsInt(pp.FieldValue2);
          if (tmp != 0) {
            return tmp;
          }
          else {
            tmp = this.FieldValue3.CompareToAsInt(pp.FieldValue3);
            if (tmp != 0) {
              return tmp;
            }
            else
              return this.FieldValue4.CompareToAsInt(pp.FieldValue4);
          }
        }
      }
    }
  }
}
