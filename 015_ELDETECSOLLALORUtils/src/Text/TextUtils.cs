/*
 * Renders a collection for logging as its count followed by each item's ToString text, with NULL
 * for null items. Example: 1, null, 3 gives "[3]{ 1, NULL, 3 }"; an empty collection gives "[0]{
 * EMPTY }" and a null one "NULL".
 */
using System.Collections;

using ELDETEC.SOLLALOR.Utils.Configuration;


namespace ELDETEC.SOLLALOR.Utils.Text
{
  public class TextUtils
  {
    public static string CollectionToString(ICollection collection)
    {
      if (collection != null)
      {
        if (collection.Count > 0)
        {
          string result = "[" + collection.Count + "]{ ";

          int i = 0;

          foreach (var item in collection)
          {
            if (item != null)
            {
              result += item.ToString();
            }
            else
              result += "NULL";

            // The index check leaves out the separator after the last item.
            if (i < collection.Count - 1)
              result += ", ";

            i++;
          }

          result += " }";

          return result;
        }
        else
          return "[0]{ EMPTY }";
      }
      else
        return "NULL";
    }
  }
}
