/*
 * Copies the elements of any ICollection that are of type T into a new list.
 */
using System.Collections;
using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Utils.Collections
{
    public static class CollectionsUtils
    {
        /// <summary>
        /// Null when the argument is not an ICollection; elements of other types, and null
        /// elements, are skipped.
        /// </summary>
        public static List<T> CollectionToList<T>(object collection)
		{
			var baseCollection = collection as ICollection;
			if (baseCollection != null)
			{
				List<T> list = new List<T>();
				foreach (object o in baseCollection)
				{
					if (o is T)
					{
						list.Add((T)o);
					}
				}
				return list;
			}
			return null;
		}
	}
}
