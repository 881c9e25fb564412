/*
 * Caches word lists per list name in front of Modules.Dictionaries, so the module is asked once
 * per name until the cache is reset. GetIntelligentTextList and GetWord read through the cache and
 * load a missing name on its first request. Every add, edit or word delete writes to the module
 * first and then drops the whole cache, so the next read reloads from the module. Deleting a whole
 * list only empties that name's cached entry.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.VO;
using Modules = ELDETEC.SOLLALOR.Service.Modules;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    /// <summary>
    /// Process-wide cache of suggestion-word lists, keyed by list name. It is read, filled and
    /// dropped under CacheLock, so concurrent callers never see it half changed.
    /// </summary>
    public static class DictionariesProxy
    {
        /// <summary>
        /// Null until first use and again after any word change; each method that reads or fills it
        /// under the lock creates it anew when it is null.
        /// </summary>
        private static Dictionary<string, List<WordVO>> Cache;
        private static readonly object CacheLock = new object();

        public static void DeleteIntelligentTextList(string name)
        {
            lock (CacheLock)
            {
                if (Cache == null)
                    Cache = new Dictionary<string, List<WordVO>>();

                // Only a name already cached is cleared here; the module deletes the list whether
                // or not the name was cached.
                if (Cache.Keys.Contains(name))
                {
                    // The key stays, holding an empty list, so later reads return that empty list
                    // and do not reload from the module until the whole cache is next dropped.
                    Cache[name] = new List<WordVO>();
                }
            }
            Modules.Dictionaries.DeleteIntelligentTextList(name);
        }

        public static void DeleteIntelligentTextList(DefinedFieldPrototypeVO item)
        {
            DeleteIntelligentTextList(item.Name);
        }
        
        public static List<WordVO> GetIntelligentTextList(string name)
        {
            lock (CacheLock)
            {
                if (Cache == null)
                    Cache = new Dictionary<string, List<WordVO>>();

                if (!Cache.Keys.Contains(name))
                    Cache[name] = Modules.Dictionaries.GetIntelligentTextList(name);

                // Returns the cached list itself, not a copy, so every caller asking for the same
                // name shares one instance.
                return Cache[name];
            }
        }

        public static List<WordVO> GetIntelligentTextList(DefinedFieldPrototypeVO item)
        {
            return GetIntelligentTextList(item.Name);
        }

        public static WordVO GetWord(string listName, string fullname)
        {
            List<WordVO> words = GetIntelligentTextList(listName);

            foreach (WordVO word in words)
            {
                if (word.FullName == fullname)
                    return new WordVO(word.FullName, word.ShortName);
            }

            return null;
        }

        public static void AddIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            Modules.Dictionaries.AddIntelligentText(item, text);
            // The module write runs first; if it throws, the cache is left as it was.
            lock (CacheLock) Cache = null;
        }

        public static void DeleteIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            Modules.Dictionaries.DeleteIntelligentText(item, text);
            lock (CacheLock) Cache = null;
        }
        
        public static void DeleteIntelligentText(string fieldName, WordVO text)
        {
            Modules.Dictionaries.DeleteIntelligentText(fieldName, text);
            lock (CacheLock) Cache = null;
        }

        public static void EditIntelligentText(DefinedFieldPrototypeVO item, WordVO oldText, WordVO newText)
        {
            Modules.Dictionaries.EditIntelligentText(item, oldText, newText);
            lock (CacheLock) Cache = null;
        }
    }
}
