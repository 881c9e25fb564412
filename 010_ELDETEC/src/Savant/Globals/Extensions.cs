using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO;
namespace ELDETEC.Savant.Globals
{
  public static class Extensions
  {
    /// <summary>
    /// Shallow copy: the new list holds the same element references. A null list throws
    /// NullReferenceException.
    /// </summary>
    public static List<T> Copy<T>(this List<T> thisList)
    {
      List<T> result = new List<T>(thisList.Count);
      for (int i = 0; i < thisList.Count; i++) {
        result.Add(thisList[i]);
      }
      return result;
    }

    /// <summary>
    /// To komparacja nazw WordVO. Porównuje liczby co do wartości pozostałe elementy porównuje leksykalnie. Takie porównanie
    /// pozwala uzyskać odpowiednie sortowanie przy nazwach odnoszących się do numeru porządkowego w wydawnictwie.
    /// </summary>
    public static int CompareToAsInt(this string fA, string fB)
    {
      // Null and empty strings are treated alike and sort after any non-empty string.
      if (String.IsNullOrEmpty(fA) && String.IsNullOrEmpty(fB)) {
        return 0;
      } else if (String.IsNullOrEmpty(fA) && !String.IsNullOrEmpty(fB)) {
        return 1;
      } else if (!String.IsNullOrEmpty(fA) && String.IsNullOrEmpty(fB)) {
        return -1;
      } else {
        int compare = 0;
        int x;
        int y;

        // Only when both strings parse as Int32 is the order numeric, e.g. "2" before "10".
        // Otherwise it uses culture-sensitive string comparison.
        if (Int32.TryParse(fA, out x) && Int32.TryParse(fB, out y)) {
          compare = x.CompareTo(y);
        } else {
          compare = fA.CompareTo(fB);
        }
        return compare;
      }
    }
  }
}
