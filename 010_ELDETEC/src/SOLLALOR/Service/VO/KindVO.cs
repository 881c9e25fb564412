/*
 * Describes a document kind by name and priority, with two lists of assigned field prototypes. It
 * renders itself as an indented, brace-delimited, multi-line text for inspection.
 */
using System;
using System.Collections.Generic;
using FluorineFx;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
  [Serializable]
  public class KindVO
  {
    /// <summary>
    /// Tego "magicznego" wyrażenia używać aby stwierdzić czy mamy do czynienia z niezainicjowanym Priority 
    /// </summary>
    public const int EMPTY_PRIORITY_VALUE = int.MinValue;

    public string Name;
    public List<AssignedDefinedFieldPrototypeVO> DocumentFields; // pola wprowadzane na etapie tworzenia dokumentu .
    public List<AssignedDefinedFieldPrototypeVO> PrototypeFields; //cz. szablonowa.
    /// <summary>
    /// Until it is set, ToFullString prints the raw sentinel, e.g. "[-2147483648. Name]".
    /// </summary>
    public int Priority = EMPTY_PRIORITY_VALUE; //elegancje jezykowe oraz klarownosc:: zaleznie od implementacji Kind -> untyped int lub Nullable<int>

    /// <summary>
    /// Each list that is non-null and non-empty adds a titled block of one line per field. A kind
    /// with neither list yields only the header line, "{", a line break and "}". The DocumentFields
    /// block always ends with "},", even when no PrototypeFields block follows.
    /// </summary>
    public string ToFullString()
    {
      string result = "[" + Priority + ". " + Name + "]\r\n{";
      if (DocumentFields != null && DocumentFields.Count > 0) {
        result += "\tDocumentFields\r\n\t{\r\n";
        foreach (AssignedDefinedFieldPrototypeVO field in DocumentFields)
          result += FieldToString(field);
        result += "\t},";
      }
      if (PrototypeFields != null && PrototypeFields.Count > 0) {
        result += "\r\n\r\n";
        result += "\tPrototypeFields\r\n\t{\r\n";
        foreach (AssignedDefinedFieldPrototypeVO field in PrototypeFields)
          result += FieldToString(field);
        result += "\t}";
      }
      result += "\r\n}";
      return result;
    }

    /// <summary>
    /// Reads field.Prototype for most parts of the line, so a field whose Prototype is null throws
    /// NullReferenceException.
    /// </summary>
    private static string FieldToString(AssignedDefinedFieldPrototypeVO field)
    {
      return "\t\tPrototype.Name == \"" + field.Prototype.Name + "\" { "
        + "Index == " + field.Index + ", "
        + "State == " + field.State + ", "
        + "IsSystemAssigned == " + field.IsSystemAssigned + ", "
        + "Prototype.IsSystemField == " + field.Prototype.IsSystemField + ", "
        + "Prototype.Sortable == " + field.Prototype.Sortable + ", "
        + "Prototype.DefaultSort == " + field.Prototype.DefaultSort + ", "
        + "Prototype.Type == " + field.Prototype.Type
        + " },\r\n";
    }
  }
}
