/*
 * Contract for word lookups used by the analyzer and the synonym filter.
 */
using System.Collections.Generic;

namespace ELDETEC.Quareo.Analyzers
{
    public interface ISynonymEngine
    {
        IList<string> GetSynonyms(string s);

        IList<string> GetInflections(string s);
    }
}
