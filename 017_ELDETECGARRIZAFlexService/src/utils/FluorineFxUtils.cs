/*
 * Converts between FluorineFx AMF3 ArrayCollection and generic lists, copying items one by one in
 * their order. A null input gives null back, and an empty input gives a new empty collection, so
 * callers can tell "no collection" from "no items".
 */
using System.Collections;
using System.Collections.Generic;
using FluorineFx.AMF3;

namespace ELDETEC.GARRIZA.FlexService.utils
{
    public class FluorineFxUtils
    {
        public static List<T> ArrayCollectionToList<T>(ArrayCollection array)
        {
            if (array != null)
            {
                if (array.Count > 0)
                {
                    var result = new List<T>();
                    foreach (var value in array)
                    {
                        // The cast is checked only at run time, so an item that is not a T throws
                        // InvalidCastException.
                        var temp = (T)value;
                        result.Add(temp);
                    }
                    return result;
                }
                return new List<T>();
                
            }
            return null;
        }

        public static ArrayCollection ListToArrayCollection(IList list)
        {
            if (list != null)
            {
                if (list.Count > 0)
                {
                    var result = new ArrayCollection();
                    foreach (var value in list)
                    {
                        result.Add(value);
                    }
                    return result;
                }
                return new ArrayCollection();
            }
            return null;
        }
    }
}
