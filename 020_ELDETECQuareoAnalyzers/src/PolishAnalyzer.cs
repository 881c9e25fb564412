/*
 * Builds the Lucene analysis chain for Polish text: classic tokenizing, lowercasing, removal of a
 * fixed list of Polish stop words and, when a synonym engine is present, injection of related word
 * forms at the same position. Either constructor turns the stop list into a set once per instance,
 * and CreateComponents reuses that set for every chain it builds. Lowercasing runs before stop
 * removal because the set holds lower-case entries and compares exactly. Synonym lookup comes
 * last, so it only sees lowercased tokens that survived the stop filter.
 */
using System;
using System.Collections;
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Analysis.Util;
using Lucene.Net.Util;

namespace ELDETEC.Quareo.Analyzers
{
    [CLSCompliant(false)]
    public class PolishAnalyzer : Analyzer
    {
        /// <summary>
        /// Null after the parameterless constructor or when null is passed in. CreateComponents
        /// tests it each time it builds a chain to decide whether the synonym stage is added.
        /// </summary>
        private readonly ISynonymEngine engine;

        /// <summary>
        /// Entries are lower case and keep their Polish diacritics. The set built from them
        /// compares characters exactly, so a token is dropped only when its lowercased text equals
        /// one of these spellings, which is why the plain sie is listed beside się. A change here
        /// affects only analyzers created afterwards, since each instance builds its set in its
        /// constructor.
        /// </summary>
        private readonly string[] POLISH_STOP_WORDS = new[]
                                                          {
                                                              "a",
                                                              "abo",
                                                              "aby",
                                                              "ale",
                                                              "ani",
                                                              "ano",
                                                              "ba",
                                                              "be",
                                                              "by",
                                                              "być",
                                                              "bym",
                                                              "bardziej",
                                                              "bardzo",
                                                              "bez",
                                                              "bo",
                                                              "bowiem",
                                                              "był",
                                                              "była",
                                                              "było",
                                                              "były",
                                                              "będzie",
                                                              "co",
                                                              "czy",
                                                              "czyli",
                                                              "ci",
                                                              "da",
                                                              "dla",
                                                              "dlatego",
                                                              "do",
                                                              "gdy",
                                                              "gdzie",
                                                              "go",
                                                              "hej",
                                                              "i",
                                                              "ich",
                                                              "im",
                                                              "innych",
                                                              "iż",
                                                              "ile",
                                                              "ilu",
                                                              "idą",
                                                              "idę",
                                                              "jak",
                                                              "jako",
                                                              "jednak",
                                                              "jego",
                                                              "jej",
                                                              "jest",
                                                              "jeszcze",
                                                              "jeśli",
                                                              "już",
                                                              "kiedy",
                                                              "kilka",
                                                              "która",
                                                              "które",
                                                              "którego",
                                                              "której",
                                                              "który",
                                                              "których",
                                                              "którym",
                                                              "którzy",
                                                              "lub",
                                                              "ma",
                                                              "mi",
                                                              "między",
                                                              "mnie",
                                                              "mogą",
                                                              "może",
                                                              "można",
                                                              "na",
                                                              "nad",
                                                              "nam",
                                                              "nas",
                                                              "naszego",
                                                              "naszych",
                                                              "nawet",
                                                              "nich",
                                                              "nie",
                                                              "nim",
                                                              "niż",
                                                              "nań",
                                                              "o",
                                                              "od",
                                                              "oraz",
                                                              "po",
                                                              "pod",
                                                              "poza",
                                                              "przed",
                                                              "przede",
                                                              "przez",
                                                              "przy",
                                                              "również",
                                                              "sie",
                                                              "się",
                                                              "sobie",
                                                              "swoje",
                                                              "są",
                                                              "ta",
                                                              "tak",
                                                              "takie",
                                                              "także",
                                                              "tam",
                                                              "te",
                                                              "tego",
                                                              "tej",
                                                              "ten",
                                                              "też",
                                                              "to",
                                                              "tu",
                                                              "tych",
                                                              "tylko",
                                                              "tym",
                                                              "twa",
                                                              "twą",
                                                              "twe",
                                                              "u",
                                                              "uch",
                                                              "ucz",
                                                              "w",
                                                              "we",
                                                              "wiele",
                                                              "wielu",
                                                              "więc",
                                                              "wszystkich",
                                                              "wszystkim",
                                                              "wszystko",
                                                              "właśnie",
                                                              "z",
                                                              "za",
                                                              "zawsze",
                                                              "ze",
                                                              "że"
                                                          };

        /// <summary>
        /// Both constructors overwrite this empty initial set with one built from the stop list, so
        /// every instance filters with the full list.
        /// </summary>
        private readonly CharArraySet stopSet = CharArraySet.EMPTY_SET;

        /// <summary>
        /// Leaves engine null, so CreateComponents builds the chain without SynonymFilter.
        /// </summary>
        public PolishAnalyzer()
        {
            // This MakeStopSet overload takes no ignore-case flag and builds a case-sensitive set.
            // The lowercasing stage ahead of the stop filter is what lets mixed-case input match
            // it.
            stopSet = StopFilter.MakeStopSet(LuceneVersion.LUCENE_48, POLISH_STOP_WORDS);
        }

        /// <summary>
        /// A null engine is accepted and gives the same chain as the parameterless constructor. A
        /// non-null engine is shared by every chain this analyzer creates.
        /// </summary>
        public PolishAnalyzer(ISynonymEngine engine)
        {
            stopSet = StopFilter.MakeStopSet(LuceneVersion.LUCENE_48, POLISH_STOP_WORDS);
            this.engine = engine;
        }

        #region Analyzer Members

        /// <summary>
        /// Lucene calls this when it needs a chain and may reuse the returned components for later
        /// text of the same field. fieldName is not read, so every field is analyzed the same way.
        /// </summary>
        [CLSCompliant(false)]
        protected override TokenStreamComponents CreateComponents(string fieldName, TextReader reader)
        {
            // The classic tokenizer and filter are the grammar the old StandardTokenizer and
            // StandardFilter had. Stop words leave no gap in positions, as in the old StopFilter.
            Tokenizer source = new ClassicTokenizer(LuceneVersion.LUCENE_48, reader);
            // ClassicFilter strips a trailing possessive 's and the dots of acronyms marked by the
            // tokenizer, so U.S.A. becomes USA before lowercasing.
            TokenStream stream = new ClassicFilter(source);
            // Lowercasing here feeds both later stages: NIE becomes nie and is then dropped as a
            // stop word, and the synonym engine is always queried with lower-case text.
            stream = new LowerCaseFilter(LuceneVersion.LUCENE_48, stream);
            // The stop filter is created with LUCENE_43 rather than LUCENE_48 because Lucene
            // refuses to turn position increments off for versions from 4.4 on. With them off, in
            // kot i pies the stop word i is removed and pies takes position 1 instead of 2, so a
            // phrase query for kot pies still matches.
            StopFilter stopFilter = new StopFilter(LuceneVersion.LUCENE_43, stream, stopSet);
            stopFilter.SetEnablePositionIncrements(false);
            stream = stopFilter;

            // Synonyms are added after stop removal, so stop words are never expanded. The
            // injected forms themselves pass through neither the lowercasing nor the stop filter,
            // so the engine's spelling reaches the index unchanged.
            if (engine != null)
            {
                stream = new SynonymFilter(stream, engine);
            }

            // The tokenizer is passed separately because it is the stage that receives a new
            // reader when Lucene reuses these components. stream is the last stage, the one
            // consumers read tokens from.
            return new TokenStreamComponents(source, stream);
        }

        #endregion
    }
}
