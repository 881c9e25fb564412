/*
 * Sums wall-clock timings per name in process-wide static dictionaries. Start and End each append
 * DateTime.Now to that name's list. Result pairs the i-th start with the i-th end and adds up the
 * seconds, and Summary lists every name that has both kinds of entries. Clean resets everything
 * and also runs from the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ELDETEC.Savant.Globals
{
  public static class SemiProfiler
  {
    private static Dictionary<string, List<DateTime>> _starts;
    private static Dictionary<string, List<DateTime>> _ends;
    static SemiProfiler() { Clean(); }

    public static void Clean()
    {
      _starts = new Dictionary<string, List<DateTime>>();
      _ends = new Dictionary<string, List<DateTime>>();
    }

    public static void Start(string name)
    {
      if (!_starts.ContainsKey(name)) _starts[name] = new List<DateTime>();
      _starts[name].Add(DateTime.Now);
    }

    public static void End(string name)
    {
      if (!_ends.ContainsKey(name)) _ends[name] = new List<DateTime>();
      _ends[name].Add(DateTime.Now);
    }

    public static double Result(string name)
    {
      double sum = 0;
      // A name that is missing from either dictionary throws KeyNotFoundException.
      List<DateTime> starts = _starts[name];
      List<DateTime> ends = _ends[name];

      // Surplus starts or ends are ignored. For example, starts at 0 s and 5 s with ends at 2 s
      // and 6 s give 2 + 1 = 3 seconds.
      for (int i = 0; i < starts.Count && i < ends.Count; i++) {
        double diff = (ends[i] - starts[i]).TotalSeconds;
        sum += diff;
      }
      return sum;
    }

    public static string Summary
    {
      get
      {
        StringBuilder result = new StringBuilder();
        foreach (KeyValuePair<string, List<DateTime>> pair in _starts) {
          if (_ends.ContainsKey(pair.Key)) {
            result.Append(pair.Key);
            result.Append(": ");
            result.Append(Result(pair.Key));
            result.Append('\n');
          }
        }
        return result.ToString();
      }
    }
  }
}
