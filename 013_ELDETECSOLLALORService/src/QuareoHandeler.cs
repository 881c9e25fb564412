/*
 * Maintains and queries a full-text index of documents keyed by numeric id, stored in a directory
 * that is resolved once from configuration. Setup creates the index and Clean deletes its
 * directory. Add, Remove and Search each open a fresh indexer on that directory, use it once and
 * dispose it in a finally block. Add prefixes the indexed fields with a fixed token. Search first
 * validates the query syntax and then combines the query with that same token.
 */
using System;
using ELDETEC.Quareo.Engine;
using System.IO;
using log4net;
using System.Collections.Specialized;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Service
{
    public class QuareoHandeler
    {
        /// <summary>
        /// Stays empty until IndexDirectory is first read and is never reset, so later
        /// configuration changes are not picked up.
        /// </summary>
        private static string indexDirectory = string.Empty;

        private static string IndexDirectory
        {
            get
            {
                // The directory is resolved once and cached for the process. The configured key is
                // tried first, then the root path plus Lucene\SOLLALORIndex is used. Setting
                // isSilentMode after the first access has no effect on this message.
                if (String.IsNullOrEmpty(indexDirectory))
                {
                    //Pierw w modzie developera, odczyt z SollalorSysConfig
                    indexDirectory = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LUCENE_SOLLALOR_INDEX_DIR, null);
                    //Potem w modzie uzytkownika (w parametrach przekazane)
                    if (String.IsNullOrEmpty(indexDirectory))
                    {
                        // Fallback used when the directory key is absent: the configured root path
                        // combined with a relative index subfolder.
                        indexDirectory = Path.Combine(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY), "Lucene\\SOLLALORIndex");
                    }

                    Logger.Debug("Lucene SOLLALORIndex directory: " + indexDirectory);
                    if(!isSilentMode) Console.WriteLine("> Index Lucene zostanie zbudowany w lokalizacji: " + indexDirectory);
                }
                return indexDirectory;
            }
        }

        /// <summary>
        /// When true, this suppresses only the console notice printed on the first directory
        /// resolution; the debug log entry is still written.
        /// </summary>
        public static bool isSilentMode = false;

        /// <summary>
        /// Static, so Add, Remove and Search are serialized across every instance in the process,
        /// not just per object.
        /// </summary>
        static object guardian = new object();

        public static void Setup()
        {
            // Reading IndexDirectory here also triggers the one-time log and console notice if the
            // directory has not been resolved yet.
            DocumentIndexer.CreateIndex(IndexDirectory);
        }

        public static void Clean()
        {
            if (Directory.Exists(IndexDirectory))
            {
                // The recursive delete removes the whole index. No lock is taken, so this is not
                // serialized with Add, Remove or Search.
                Directory.Delete(IndexDirectory, true);
            }
        }

        private static ILog _logger = null;

        /// <summary>
        /// Lazily created on first use and reused afterwards.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(QuareoHandeler));
                }
                return _logger;
            }
        }

        public void Remove(long id)
        {

            lock (guardian)
            {
                SOLLALORDocumentIndexer documentIndexer = null;

                try
                {
                    // A new indexer is opened for each call. The finally block disposes it even
                    // when the operation throws, and any exception is logged and then rethrown.
                    documentIndexer = new SOLLALORDocumentIndexer(IndexDirectory, OperatingMode.MultiThread);
                    // Ids are stored as their decimal string, for example 42 becomes "42", which
                    // matches what Add writes and what Search parses back.
                    documentIndexer.Remove("" + id);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    throw ex;
                }
                finally
                {
                    if (documentIndexer != null) documentIndexer.Dispose();
                }
            }
        }

        public void Add(long id, String text, String title, String keywords)
        {
            lock (guardian)
            {
                SOLLALORDocumentIndexer documentIndexer = null;

                try
                {
                    documentIndexer = new SOLLALORDocumentIndexer(IndexDirectory, OperatingMode.MultiThread);

                    NameValueCollection data = new NameValueCollection();
                    // content holds the token followed by text, title and keywords joined by
                    // single spaces. For example, text "abc", title "T" and keywords "k1" give
                    // "token abc T k1". A null part concatenates as an empty string and leaves an
                    // extra space.
                    data["content"] = "aUJO63IsHTc7 " + text + " " + title + " " + keywords;

                    // The title and keywords fields also start with the token, so a token-prefixed
                    // query still matches when it targets these fields.
                    data[SOLLALORDocumentIndexer.TITLE] = "aUJO63IsHTc7 " + title;
                    data[SOLLALORDocumentIndexer.KEYWORDS] = "aUJO63IsHTc7 " + keywords;

                    documentIndexer.Add("" + id, data);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    throw ex;
                }
                finally
                {
                    if (documentIndexer != null) documentIndexer.Dispose();
                }
            }
        }

        public List<long> Search(String text, int maxCount)
        {
            lock (guardian)
            {
                // This check runs before trimming. ValidateLuceneQuery trims its own copy, so a
                // whitespace-only query passes both checks.
                if (string.IsNullOrEmpty(text) || maxCount<=0)
                {
                    throw new SollalorUserException(ErrorMessage.INVALID_ARGUMENTS);
                }

                if (!ValidateLuceneQuery(text))
                {
                    throw new SollalorUserException(ErrorMessage.INVALID_ARGUMENTS);
                }

                text = text.Trim();
                if (text.Length >= 3)
                {
                    // A trimmed query starting with the word NOT becomes "token NOT ...". Any other query
                    // becomes "token AND (query)". Queries shorter than 3 characters after
                    // trimming are passed on unchanged, without the token.
                    if (text[0] == 'N' && text[1] == 'O' && text[2] == 'T'
                        && (text.Length == 3 || char.IsWhiteSpace(text[3]) || text[3] == '(' || text[3] == '"'))
                    {
                        text = "aUJO63IsHTc7 " + text;
                    }
                    else
                    {
                        text = "aUJO63IsHTc7 AND  (" + text + ") ";
                    }
                }

                SOLLALORDocumentIndexer documentIndexer = null;

                try
                {
                    documentIndexer = new SOLLALORDocumentIndexer(IndexDirectory, OperatingMode.MultiThreadSearch);
                    // maxCount caps how many hits the indexer returns.
                    DocumentIndexer.Hit[] hits = documentIndexer.Search(text, maxCount);

                    List<DocumentIndexer.Hit> hitsList = hits.ToList();

                    List<long> keysSet = new List<long>(hitsList.Count);
                    for (int i = 0; i < hitsList.Count; i++)
                    {
                        // Each hit id is parsed back to a long. A non-numeric id throws
                        // FormatException, which the catch below logs and rethrows.
                        keysSet.Add(Int64.Parse(hitsList[i].id));                        
                    }

                    return keysSet;                
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    throw ex;
                }
                finally
                {
                    if (documentIndexer != null) documentIndexer.Dispose();
                }
            }
        }

        private bool ValidateLuceneQuery(string query)
        {
            string _query = query.Trim();
            // Any one of these characters rejects the query, which blocks the Lucene syntax for
            // fuzzy, boost, required, prohibited, range and field-prefixed terms.
            char[] denyChars = new char[] { '~', '!', '^', '-', '+', '{', '}', '[', ']', ':', '?' };
            string emptyParentheses = @"\([\s]*\)";
            string firstAsteriskRegx = @"^\*";
            string asteriskRegx = @"[\s+]\*";

            // Intersect yields the distinct query characters that also appear in denyChars.
            var signOccuresLst = _query.Intersect(denyChars).ToList();
            if (signOccuresLst.Count > 0)
                return false;
            // Rejects bare parentheses and any pair that encloses only whitespace, such as "( )".
            if (_query == "()" || _query == "(" || _query == ")")
            {
                return false;
            }
            else if (Regex.IsMatch(_query, emptyParentheses, RegexOptions.IgnoreCase))
            {
                return false;
            }

            // Rejects an asterisk at the start or one following whitespace. For example, "*ab" and
            // "a *b" fail while "ab*" passes.
            if (Regex.IsMatch(_query, firstAsteriskRegx, RegexOptions.IgnoreCase) || Regex.IsMatch(_query, asteriskRegx, RegexOptions.IgnoreCase))
            {
                return false;
            }

            // Only the counts of opening and closing parentheses are compared, not their order:
            // "(a" fails while "a(b)" passes.
            if (_query.Count(a => a.Equals('(')) != _query.Count(a => a.Equals(')')))
            {
                return false;
            }

            // An odd number of double quotes leaves a phrase unclosed, so the query is rejected.
            if (_query.Count(a => a.Equals('\"')) % 2 != 0)
            {
                return false;
            }

            // '+' is already denied, so every '+' now marks a quote. Two in a row means adjacent
            // quotes, such as the empty phrase "".
            var replaceDoubleQuotes = _query.Replace('"', '+');

            string doublePlusRegx = @"\+\+";
            if (Regex.IsMatch(replaceDoubleQuotes, doublePlusRegx, RegexOptions.IgnoreCase))
                return false;

            return true;
        }
    }
}
