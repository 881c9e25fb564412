/*
 * A process-wide stopwatch kept in two static dictionaries. Each name maps to a list of start
 * times and a list of end times. Start and End append DateTime.Now under a name. Result pairs the
 * entries by position, and Summary reports every name that has both lists. Clean or SemiProfiler
 * resets the state. The file also holds list, string and collection helper extensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;

namespace ELDETEC.GARRIZA.VO.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// These dictionaries are shared by every caller in the process until Clean replaces them.
        /// </summary>
        private static Dictionary<string, List<DateTime>> starts = new Dictionary<string, List<DateTime>>();
        private static Dictionary<string, List<DateTime>> ends = new Dictionary<string, List<DateTime>>();

        public static void SemiProfiler()
        {
            Clean();
        }

        public static void Clean()
        {
            starts = new Dictionary<string, List<DateTime>>();
            ends = new Dictionary<string, List<DateTime>>();
        }


        /// <summary>
        /// Each call adds a new start timestamp. Repeated calls under the same name build a list
        /// that End is expected to match in the same order.
        /// </summary>
        public static void Start(string name)
        {
            if (!starts.ContainsKey(name))
            {
                starts[name] = new List<DateTime>();   
            }

            starts[name].Add(DateTime.Now);
        }

        
        public static void End(string name)
        {
            if (!ends.ContainsKey(name))
            {
                ends[name] = new List<DateTime>();   
            }

            ends[name].Add(DateTime.Now);
        }

        /// <summary>
        /// Both names must already exist, or the dictionary lookup throws KeyNotFoundException. The
        /// nth start is paired with the nth end and the durations are summed in seconds; extra
        /// entries in the longer list are ignored. Example: starts at t and t+10 s, ends at t+2 s
        /// only, gives 2.
        /// </summary>
        public static double Result(string name)
        {
            double result = 0;

            List<DateTime> s = starts[name];
            List<DateTime> e = ends[name];

            int n = 0;
            while( (n < s.Count) && (n < e.Count) )
            {
                double r = (e[n] - s[n]).TotalSeconds;

                result += r;
                n++;
            }

            return result;
        }

        public static string Summary
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                // Names with starts but no ends are skipped, and names with only ends never
                // appear, because the loop runs over the starts.
                foreach (var pair in starts)
                {
                    if (ends.ContainsKey(pair.Key))
                    {
                        builder.Append(pair.Key);
                        builder.Append(": ");
                        builder.Append(Result(pair.Key));
                        builder.Append('\n');
                    }
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Umożliwia utworzenie nowej instancji listy z tymi samymi elementami.
        /// </summary>
        public static List<T> Copy<T>(
            this List<T> thisList)
        {
            // A shallow copy: the new list holds the same element references, so changing an
            // element is seen through both lists.
            List<T> result = new List<T>(thisList.Count);
            for (int n = 0; n < thisList.Count; n++)
                result.Add(thisList[n]);
            return result;
        }

        /// <summary>
        /// Null or empty strings sort after non-empty ones. If both parse as Int32, they compare as
        /// numbers, so "10" against "9" gives 1. Otherwise string.CompareTo is used, which is
        /// culture-sensitive.
        /// </summary>
        public static int CompareToAsInt(this string fA, string fB)
        {
            if (string.IsNullOrEmpty(fA) && string.IsNullOrEmpty(fB))
                return 0;
            if (string.IsNullOrEmpty(fA) && !string.IsNullOrEmpty(fB))
                return 1;
            if (!string.IsNullOrEmpty(fA) && string.IsNullOrEmpty(fB))
                return -1;

            int result = 0;

            // czy obydwa sa intami
            int fA_int;
            int fB_int;
            if (Int32.TryParse(fA, out fA_int) && Int32.TryParse(fB, out fB_int))
            {
                result = fA_int.CompareTo(fB_int);
            }
            // czy ktorykolwiek jest stringiem
            else
            {
                result = fA.CompareTo(fB);
            }

            return result;
        }

        /// <summary>
        /// Formats a collection as its count and elements, for example "[2]{ a, NULL }". An empty
        /// collection gives "[0]{ EMPTY }" and a null one gives "NULL".
        /// </summary>
        public static string CollectionToString(this ICollection collection)
        {
            if (collection != null)
            {
                if (collection.Count > 0)
                {
                    String result = "[" + collection.Count + "]{ ";
                    int n = 0;
                    foreach (object entry in collection)
                    {
                        if (entry != null)
                            result += entry.ToString();
                        else
                            result += "NULL";

                        if (n < collection.Count - 1)
                            result += ", ";

                        n++;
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
