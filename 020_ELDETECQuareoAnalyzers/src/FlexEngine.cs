/*
 * Finds related word forms in an on-disk Lucene index whose documents hold a multi-valued LUC_SYN
 * field: an exact term query collects every value of every matching document. GetInflections
 * returns that group with the word itself ensured present, and GetSynonyms reuses it and removes
 * the word. One searcher, opened in the constructor, serves all lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Pwp.Utils.Configuration;

namespace ELDETEC.Quareo.Analyzers
{
    public class FlexEngine : ISynonymEngine
    {
        private readonly IndexSearcher searcher;

        public FlexEngine()
        {
            searcher = new IndexSearcher(DirectoryReader.Open(FSDirectory.Open(Path.Combine(BaseConfiguration.BinPath, "indexdir"))));
        }

        public FlexEngine(string flexIndexDir)
        {
            searcher = new IndexSearcher(DirectoryReader.Open(FSDirectory.Open(flexIndexDir)));
        }

        #region ISynonymEngine Members

        public IList<string> GetSynonyms(string word)
        {
            var synonyms = new List<string>(GetInflections(word));
            // Remove drops only the first copy of the word, so a second copy found in another
            // document stays in the result.
            synonyms.Remove(word);
            return synonyms.AsReadOnly();
        }

        public IList<string> GetInflections(string word)
        {
            var inflections = new List<string>();

            // Passing int.MaxValue as the hit limit fetches every matching document.
            var hits = searcher.Search(new TermQuery(new Term("LUC_SYN", word)), int.MaxValue);

            for (int i = 0; i < hits.ScoreDocs.Length; i++)
            {
                Lucene.Net.Documents.Document doc = searcher.Doc(hits.ScoreDocs[i].Doc);
                var data = doc.GetValues("LUC_SYN");

                foreach (string synonym in data)
                {
                    inflections.Add(synonym);
                }
            }

            // A word with no matching document therefore yields a list holding just itself.
            if (!inflections.Contains(word))
            {
                inflections.Add(word);
            }

            return inflections.AsReadOnly();
        }

        #endregion
    }

}
