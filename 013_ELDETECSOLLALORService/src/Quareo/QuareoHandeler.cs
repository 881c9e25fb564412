/*
 * Maintains a Lucene full-text index of numbered records and answers searches over it with record
 * ids. The index path is resolved once from configuration and shared by every call. Setup creates
 * the index and Clean deletes its folder. Add, Remove and Search each take one shared lock, open a
 * fresh SollalorDocumentIndexer in the matching mode and dispose it before the lock is released.
 * Each stored field and each search of three or more characters gets the same fixed leading token,
 * and Search checks a query's syntax before running it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Utils.Configuration;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Documents;
using System.Text.RegularExpressions;
using Lucene.Net.Index;
using ELDETEC.Quareo.Engine;

namespace ELDETEC.SOLLALOR.Service.Quareo
{
    public class QuareoHandeler
    {
        /// <summary>
        /// Hit count up to which Search asks the indexer for a capped result list; above it, every
        /// hit is read one by one.
        /// </summary>
        private const int MAX_COUNT_RESULT = 100;
        private static log4net.ILog _logger;
        /// <summary>
        /// Static, so calls on every instance share this lock and the on-disk index is only opened
        /// by one of Add, Remove or Search at a time.
        /// </summary>
        private static readonly object GUARDIAN = new object();
        private static string _indexDirectory = string.Empty;
        /// <summary>
        /// When true, the index path is only logged and not written to the console.
        /// </summary>
        public static bool IsSilentMode = false;


        private static string IndexDirectory
        {
            get
            {
                // The directory is resolved once and then cached. The configured key is used
                // first; otherwise the path is ROOT_PATH\Lucene\SOLLALORIndex, and a missing root path
                // throws.
                if (string.IsNullOrEmpty(_indexDirectory))
                {
                    _indexDirectory = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LUCENE_SOLLALOR_INDEX_DIR_KEY, null);
                    if (string.IsNullOrEmpty(_indexDirectory))
                    {
                        _indexDirectory = Path.Combine(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY), @"Lucene\SOLLALORIndex");
                    }
                    Logger.Debug("Lucene SOLLALORIndex directory: " + _indexDirectory);
                    // The console message is only printed on the call that resolves the path, not
                    // on later cached reads.
                    if (!IsSilentMode)
                        Console.WriteLine("> Index Lucene zostanie zbudowany w lokalizacji: " + _indexDirectory);
                }
                return _indexDirectory;
            }
        }
        private static log4net.ILog Logger
        {
            get
            {
                // Created on first use and kept in the static field after that.
                return _logger ?? (_logger = log4net.LogManager.GetLogger(typeof(QuareoHandeler)));
            }
        }

        public static void Setup()
        {
            try
            {
                Logger.Debug("START > Setup()");

                Logger.Debug("CALL > SOLLALORDocumentIndexer.CreateIndex(IndexDirectory): IndexDirectory = [" + IndexDirectory + "]");
                // Any failure is logged with its message and rethrown unchanged, so callers still
                // see the original exception.
                DocumentIndexer.CreateIndex(IndexDirectory);

                Logger.Debug("END > Setup()");

            }
            catch (Exception ex)
            {
                Logger.Error("END > Setup(): Ends with error: " + ex.Message);
                throw;
            }
          
        }
        public static void Clean()
        {
            // Reading IndexDirectory here resolves the path from configuration if needed, so this
            // can throw when neither the index key nor the root path is set; the folder and
            // everything in it is deleted.
            if (Directory.Exists(IndexDirectory))
            {
                Directory.Delete(IndexDirectory, true);
            }
        }

        public void Remove(long id)
        {
            SollalorDocumentIndexer sollalorIndex;
            lock (GUARDIAN)
            {
                sollalorIndex = null;
                try
                {
                    sollalorIndex = new SollalorDocumentIndexer(IndexDirectory, OperatingMode.Modify);
                    // The id is stored as its decimal string, the same key Add uses, so Remove(42)
                    // removes what Add(42, ...) wrote.
                    sollalorIndex.Remove(Convert.ToString(id));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    throw;
                }
                finally
                {
                    if (sollalorIndex != null)
                        sollalorIndex.Dispose();

                }
            }
        }
        public void Add(long id, string text, string title, string keywords)
        {
            SollalorDocumentIndexer sollalorIndex;

            lock (GUARDIAN)
            {
                sollalorIndex = null;
                try
                {
                    sollalorIndex = new SollalorDocumentIndexer(IndexDirectory, OperatingMode.Modify);
                    System.Collections.Specialized.NameValueCollection url = new System.Collections.Specialized.NameValueCollection();
                    // The content field joins text, title and keywords with spaces, so a query
                    // matches a word from any of them; a null part adds nothing to the string.
                    url["content"] = "aUJO63IsHTc7 " + text + " " + title + " " + keywords;
                    // Each field starts with the same fixed token, which is also put in front of
                    // queries in Search.
                    url[SollalorDocumentIndexer.TITLE] = "aUJO63IsHTc7 " + title;
                    url[SollalorDocumentIndexer.KEYWORDS] = "aUJO63IsHTc7 " + keywords;
                    sollalorIndex.Add(Convert.ToString(id), url);

                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    throw;
                }
                finally
                {
                    if (sollalorIndex != null)
                        sollalorIndex.Dispose();
                }
            }
        }
        public List<long> Search(string text)
        {
            lock (GUARDIAN)
            {
                // Only null and "" are turned away here; a whitespace-only query passes validation
                // and, trimmed to "", is searched without the token.
                if (string.IsNullOrEmpty(text))
                {
                    throw new SollalorUserException(ErrorMessage.LuceneWrongQueryException);

                }
                else if (!ValidateLuceneQuery(text))
                {
                    throw new SollalorUserException(ErrorMessage.LuceneWrongQueryException);
                }
                else
                {
                    text = text.Trim();
                    if (text.Length >= 3)
                    {
                        // Only an upper-case NOT counts here. For example "NOT foo" becomes
                        // "aUJO63IsHTc7 NOT foo", so the exclusion has the token as a term to
                        // subtract from.
                        if (text[0] == 'N' && text[1] == 'O' && text[2] == 'T'
                            && (text.Length == 3 || char.IsWhiteSpace(text[3]) || text[3] == '(' || text[3] == '"'))
                        {
                            text = "aUJO63IsHTc7 " + text;
                        }
                        else
                        {
                            // Any other query of three or more characters is bracketed and ANDed
                            // with the token, so "NOTE x" becomes "aUJO63IsHTc7 AND  (NOTE x) ".
                            // Queries shorter than three characters are sent unchanged.
                            text = "aUJO63IsHTc7 AND  (" + text + ") ";
                        }
                    }


                    SollalorDocumentIndexer sollalorIndex = null;

                    try
                    {

                        List<DocumentIndexer.Hit> docs = new List<DocumentIndexer.Hit>();
                        sollalorIndex = new SollalorDocumentIndexer(IndexDirectory, OperatingMode.Search);

                        // Runs the query first only to learn how many hits there are, which
                        // decides between the two ways of collecting ids below.
                        var hitInfo = sollalorIndex.SearchGetHit(text);
                        int documentSize = hitInfo.ScoreDocs.Length;
                        if (documentSize <= MAX_COUNT_RESULT)
                        {
                            // With at most 100 hits the capped search returns all of them.
                            var hits = sollalorIndex.Search(text, MAX_COUNT_RESULT);
                            docs = hits.ToList<DocumentIndexer.Hit>();
                        }
                        else
                        {
                            //NOTE: Używamy operatora wyłącznie gdy:
                            // 1. znaleziono więcej niż 100 obiektó, których opis pasuje do zapytania. Powodem jest wysoki koszt operacji odczytu
                            for (int i = 0; i < documentSize; i++)
                            {
                                // For example, with 250 hits all 250 stored documents are loaded
                                // and their "id" field read, so the result is not capped.
                                Document document = sollalorIndex.Doc(hitInfo.ScoreDocs[i].Doc);
                                IIndexableField fieldId = document.GetField("id");
                                string id = fieldId.GetStringValue();
                                float score = hitInfo.ScoreDocs[i].Score;
                                DocumentIndexer.Hit h = new DocumentIndexer.Hit()
                                {
                                    id = id,
                                    score = score
                                };

                                docs.Add(h);
                            }

                        }
                        List<long> ids = new List<long>(docs.Count);
                        for (int i = 0; i < docs.Count; i++)
                        {
                            // Ids are parsed back to long; a stored id that is not a number makes
                            // Int64.Parse throw, which is logged and rethrown by the catch below.
                            ids.Add(Int64.Parse(docs[i].id));
                        }
                        return ids;

                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message, ex);
                        throw;
                    }
                    finally
                    {
                        if (sollalorIndex != null)
                            sollalorIndex.Dispose();
                    }

                }
            }
        }
        private bool ValidateLuceneQuery(string query)
        {
            string trimedQuery = query.Trim();
            // A query containing any of these characters is rejected.
            char[] excludeChars = new char[] { '~', '!', '^', '+', '{', '}', '[', ']', ':', '?' };
            var commonChars = trimedQuery.Intersect(excludeChars).ToList<char>();

            if (commonChars.Count > 0)
                return false;
            if (trimedQuery == "()" || trimedQuery == "(" || trimedQuery == ")") //blokada "(" || ")"
                return false;
            else if (Regex.IsMatch(trimedQuery, @"\([\s]*\)", RegexOptions.IgnoreCase))//blokada "( )"
                return false;
            else if (Regex.IsMatch(trimedQuery, @"^\*", RegexOptions.IgnoreCase) || Regex.IsMatch(trimedQuery, @"[\s+]\*", RegexOptions.IgnoreCase)) //sprawdza czy nie rozpoczyna się od * oraz czy po spacji nastepuje *
                return false;
            else if (trimedQuery.Count(a => a.Equals('(')) != trimedQuery.Count(a => a.Equals(')')))
            {
                return false;
            }
            else if (trimedQuery.Count(a => a.Equals('\"')) % 2 != 0) //sprawdza czy nie wystepuje ich nieparzysta ilosc
                return false;
            else
            {
                // Turning quotes into + makes two quotes side by side show up as "++", so an empty
                // phrase "" or touching phrases like "a""b" are rejected. A literal + never
                // reaches this point, because it is in the excluded characters.
                var changeCitationmark = trimedQuery.Replace('\"', '+');
                if (Regex.IsMatch(changeCitationmark, @"\+\+", RegexOptions.IgnoreCase))
                    return false;

                return true;
            }




        }


    }
}
