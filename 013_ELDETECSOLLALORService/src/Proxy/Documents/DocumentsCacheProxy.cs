/*
 * Keeps an in-memory list of meta documents loaded from the inner proxy, answers queries by
 * filtering that list, and sends writes to the inner proxy before patching the list. The list is
 * loaded lazily through the Cache property, and reads and changes take _cacheRefreshLockObject;
 * RefreshCache drops the list so the next access reloads it in full. GetMetaDocuments filters a
 * copy of the list using a parallel array of pass flags. Each criterion group can only clear
 * flags, so all requested criteria combine with AND. Save, delete, type change and refresh remove
 * the affected entries by ID, call the inner proxy, then re-read those IDs from the inner proxy
 * and append them at the end of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Quareo;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    /// <summary>
    /// A DocumentProxy that serves document queries from its own list and forwards every write to
    /// InnerProxy. Afterwards it replaces the touched entries, so the list follows what the inner
    /// proxy returns.
    /// </summary>
    public class DocumentsCacheProxy : DocumentProxy
    {
        #region Fields

        /// <summary>
        /// Null until first read or after RefreshCache. It holds documents in the order the inner
        /// proxy returned them, and entries refreshed later are appended at the end, so the order
        /// is not stable across saves.
        /// </summary>
        private List<MetaDocumentVO> _cache;
        /// <summary>
        /// Guards every read and change of _cache. Monitor locks are re-entrant, so code that
        /// already holds this lock can still go through the Cache property, which takes it again.
        /// </summary>
        private readonly object _cacheRefreshLockObject = new object();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Assigning null here is how a full reload is requested. The next get calls
        /// InnerProxy.GetMetaDocuments() again for the whole list.
        /// </summary>
        private List<MetaDocumentVO> Cache
        {
            get
            {
                lock (_cacheRefreshLockObject)
                {
                    // Loaded lazily from the inner proxy on first use under the lock. Callers
                    // take the same lock while they read or change the returned list.
                    if (_cache == null) _cache = InnerProxy.GetMetaDocuments().ToList();
                }
                return _cache;
            }
            set { lock (_cacheRefreshLockObject) { _cache = value; } }
        }

        /// <summary>A copy of the cache taken under its lock, to read without holding it.</summary>
        private List<MetaDocumentVO> CacheCopy()
        {
            lock (_cacheRefreshLockObject)
            {
                // Reading Cache inside this lock is allowed because the lock is re-entrant. This
                // also loads the list on first use, so the copy is never taken from a null list.
                return new List<MetaDocumentVO>(Cache);
            }
        }

        /// <summary>
        /// Sprawdza czy podany interwał dat zawiera w sobie daną datę
        /// </summary>
        private bool CheckDateInterval(IntervalVO filter, DateVO date)
        {
            // Starts as accepted, so a null interval accepts every date, including an empty one.
            // The checks below can only turn the result to false.
            bool result = true;

            // Partial bounds are completed in place on the caller's IntervalVO, so the filter
            // object passed in is changed for later calls too. Example: From 2010-00-00 becomes
            // 2010-01-01 through the month step and then the day step. To 2010-00-00 becomes
            // 2010-12-31. From 2010-00-15 only gets month 1.
            if (filter != null)
            {
                //poprawa filtra
                if (filter.From.Year != 0 && filter.From.Month == 0 && filter.From.Day == 0)      filter.From.Month = 1;
                if (filter.To.Year   != 0 && filter.To.Month   == 0 && filter.To.Day == 0)        filter.To.Month   = 12;
                // This has to follow the month fill above, because the day is only filled once the
                // month is non-zero. A year-only bound therefore needs both steps to end up fully
                // set.
                if (filter.From.Year != 0 && filter.From.Month != 0 && filter.From.Day == 0)      filter.From.Day   = 1;
                if (filter.To.Year   != 0 && filter.To.Month   != 0 && filter.To.Day == 0)        filter.To.Day     = 31;
                if (filter.From.Year != 0 && filter.From.Month == 0 && filter.From.Day != 0)      filter.From.Month = 1;
                if (filter.To.Year   != 0 && filter.To.Month   == 0 && filter.To.Day != 0)        filter.To.Month   = 12;

                // After completion, a non-empty bound that still has a zero part is rejected with
                // a user error. For example, a year of 0 with a month of 5 is never filled in and
                // reaches this throw.
                if ((filter.From.Year == 0 || filter.From.Month == 0 || filter.From.Day == 0) && 
                    filter.From.IsEmpty == false || 
                    (filter.To.Year   == 0 || filter.To.Month   == 0 || filter.To.Day == 0) && 
                    filter.To.IsEmpty == false
                   )
                {
                    throw new SollalorUserException(ErrorMessage.IncorrectDateInterval);
                }
                

                //rozpatrywanie filtra
                if (date.IsEmpty) result = false;
                //wyznaczenie czy data dostała wyliczona 
                if (filter.From.IsEmpty == false)
                {
                    // When the document date is empty, result is already false. The comparison
                    // against an all-zero date cannot turn it back to true.
                    DateVO correctedDate = (!date.IsEmpty ? date : new DateVO { Year = 0, Day = 0, Month = 0 });
                    // A result of -1 against From rejects the date. Any other result keeps it, so
                    // a date equal to the lower bound passes.
                    if (correctedDate.WildCardCompareTo(filter.From) == -1) result = false;                   
                }
                //wyznaczenie czy data była przed wyliczona
                if (filter.To.IsEmpty == false)
                {
                    DateVO correctedDate = (!date.IsEmpty ? date : new DateVO { Year = 0, Day = 0, Month = 0 });
                    // A result of 1 against To rejects the date, so a date equal to the upper
                    // bound passes.
                    if (correctedDate.WildCardCompareTo(filter.To) == 1) result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Sprawdza czy podany odstęt czasu zawiera w sobie datę
        /// </summary>
        /// <param name="filter">Lista odstępów czasu</param>
        /// <param name="date">Data do sprawdzenia</param>
        /// <returns>True jeżeli dostała się w odstęp czasu</returns>
        private bool CheckDateIntervals(List<IntervalVO> filter, DateVO date)
        {
            // Intervals combine with OR: the date passes if any one interval accepts it. An empty
            // list returns false, although callers only pass lists with at least one entry. Each
            // call may also complete or reject the intervals, as described in CheckDateInterval.
            bool result = false;
            foreach (IntervalVO f in filter)
            {
                result |= CheckDateInterval(f, date);
            }
            return result;
        }

        private log4net.ILog _logger;
        private log4net.ILog Logger
        {
            // The log4net logger is created on first use and reused afterwards.
            get { return _logger ?? (_logger = log4net.LogManager.GetLogger(typeof(DocumentsCacheProxy))); }
        }

        
        /// <summary>
        /// Backing field for RequestCacheRefreshing. The property only stores and returns the
        /// delegate.
        /// </summary>
        private ServiceFacade.RefreshCacheCallback dd;
        public override ServiceFacade.RefreshCacheCallback RequestCacheRefreshing
        {
            get
            {
                return dd;
            }
            set
            {
                dd = value;
            }
        }

        #endregion Properties

        public override void RefreshCache()
        {
            // No data is fetched here. The whole list is reloaded from the inner proxy on the next
            // access through Cache.
            Cache = null;
        }

        public override List<MetaDocumentVO> GetMetaDocuments()
        {
            // Uses a freshly constructed FilterCarrierVO, so which criteria apply depends only on
            // that type's defaults. With every criterion unset, the whole cached list is returned
            // as a new list.
            return GetMetaDocuments(new FilterCarrierVO());
        }

        public override List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            // An empty or null identifier list turns off ID filtering instead of matching nothing.
            // In that case this returns documents without restricting by ID.
            FilterCarrierVO fc = new FilterCarrierVO { Identifiers = identifiers };
            return GetMetaDocuments(fc);
        }

        public override List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            #region Filtracja

            // Collects matching documents in cache order. It is also returned empty by the early
            // exit in the identifier step.
            List<MetaDocumentVO> result = new List<MetaDocumentVO>();

            // The caller's carrier is changed here. A query made only of spaces becomes null, so
            // it does not start a file search.
            filterCarrier.FilesQuery = filterCarrier.FilesQuery != null ? filterCarrier.FilesQuery.Trim() : null;
            if (filterCarrier.FilesQuery != null && filterCarrier.FilesQuery == "")
                filterCarrier.FilesQuery = null;

            // The list is copied once into a local under the lock so that indexes into the flag
            // array and the list stay aligned for the whole call.
            List<MetaDocumentVO> cache = CacheCopy();

            // One flag per copied document, all true at first. Each criterion step below may only
            // set flags to false.
            bool[] doesmeetCriteria = new bool[cache.Count];
            for (int i = 0; i < doesmeetCriteria.Length; i++)
                doesmeetCriteria[i] = true;


            // Each flag is true when the caller supplied that criterion. For list criteria, an
            // empty list counts the same as a null one, so passing an empty list means "no
            // restriction".
            bool filterByDateStatus        = !(filterCarrier.CurrentDate == null);
            bool filterByTitle             = !(filterCarrier.TitleQuery == null);
            bool filterByPSI               = !(filterCarrier.BipPublished == null);
            bool filterByFiles             = !(filterCarrier.FilesQuery == null);
            bool filterByPhrase            = !(filterCarrier.Phrases == null             || filterCarrier.Phrases.Count == 0);
            bool filterByAuthors           = !(filterCarrier.Authors == null             || filterCarrier.Authors.Count == 0);
            bool filterByKind              = !(filterCarrier.Kinds == null               || filterCarrier.Kinds.Count == 0);
            bool filterByEffectStatus      = !(filterCarrier.EffectStatuses == null      || filterCarrier.EffectStatuses.Count == 0);
            bool filterByPublisherFP       = !(filterCarrier.PublicationPlacePrototypes == null      || filterCarrier.PublicationPlacePrototypes.Count == 0);
            bool filterByPlacePublisherFP  = !(filterCarrier.PublicationPlaces == null   || filterCarrier.PublicationPlaces.Count == 0);
            bool filterByPublishDate       = !(filterCarrier.PublicationDateIntervals == null || filterCarrier.PublicationDateIntervals.Count == 0);
            bool filterByEffectDates       = !(filterCarrier.EffectDateIntervals == null      || filterCarrier.EffectDateIntervals.Count == 0);
            bool filterByLexRefs           = !(filterCarrier.LexIdentifiers == null           || filterCarrier.LexIdentifiers.Count == 0);
            bool filterByDocumentDates     = !(filterCarrier.DocumentDateIntervals == null    || filterCarrier.DocumentDateIntervals.Count == 0);
            bool filterByIDs               = !(filterCarrier.Identifiers == null              || filterCarrier.Identifiers.Count == 0);
            bool filterByNumberRanges      = !(filterCarrier.NumberRanges == null             || filterCarrier.NumberRanges.Count == 0);

            // Stored as a count rather than a bool, because the loops below index IntelligentTexts
            // from 0 to this count.
            int filterByIntText            = (filterCarrier.IntelligentTexts != null          ? filterCarrier.IntelligentTexts.Count : 0);

            // Effect statuses are worked out relative to CurrentDate, so the two must be given
            // together. Supplying either one without the other throws a plain Exception.
            if(filterByEffectStatus != filterByDateStatus)
                throw new Exception("effect status but no date");


            #region 1 - odniesienie do identyfikatorów

            // A document passes only if its ID is in Identifiers. If no cached document matches,
            // the method returns the empty result at once and skips every later step, including
            // the file search.
            if (filterByIDs)
            {
                bool somethingMeetsFilter = false;
                for (int i = 0; i < cache.Count; i++)
                {
                    // Contains is a linear scan, so this step costs cached documents times
                    // requested identifiers.
                    somethingMeetsFilter                |= filterCarrier.Identifiers.Contains(cache[i].ID);
                    doesmeetCriteria[i] &= filterCarrier.Identifiers.Contains(cache[i].ID);
                }
                if (!somethingMeetsFilter) 
                    return result;
            }
            #endregion


            #region 2 - odniesieniu do statusu obowiazywania
            
            
            // Each document's status is computed with GetDocumentStatus for CurrentDate and must
            // be one of the requested statuses.
            if (filterByEffectStatus)
            {
                // If All is among the requested statuses the status filter is not applied
                // at all, so every status passes.
                if (!filterCarrier.EffectStatuses.Contains(EffectStatus.All))
                {
                    for (int i = 0; i < cache.Count; i++)
                    {
                        // Documents already rejected are skipped, so GetDocumentStatus is only
                        // called for documents still in play.
                        if (doesmeetCriteria[i])
                        {
                        EffectStatus status = cache[i].GetDocumentStatus(filterCarrier.CurrentDate);
                        doesmeetCriteria[i] &= filterCarrier.EffectStatuses.Contains(status);
                        }
                    }
                }
            }

            #endregion

            #region 3 - odniesieniu do typu dokumentu
            
            // A document passes if it matches at least one requested kind. This step does not skip
            // documents rejected earlier; the &= keeps them rejected.
            if (filterByKind)
            {
                for (int i = 0; i < cache.Count; i++)
                {
                    bool oneOfType = false;
                    foreach (MetaDocumentTypeVO kind in filterCarrier.Kinds)
                    {
                        // A kind matches on the exact type; a kind with no secondary type matches
                        // any document with the same primary type; an Unspecified primary type
                        // matches every document.
                        oneOfType |= kind == cache[i].Type;
                        if (kind.SecondaryType == null) oneOfType |= kind.PrimaryType == cache[i].Type.PrimaryType;
                        oneOfType |= kind.PrimaryType == MetaDocumentType.Unspecified;
                        // Stops at the first matching kind. For example, a kind with primary type
                        // X and no secondary type accepts a document of type X with any secondary
                        // type.
                        if (oneOfType) break;
                    }

                    doesmeetCriteria[i] &= oneOfType;
                }
            }
            #endregion

            #region 4 - odniesieniu do fraz
            
            // Only the first requested phrase is looked up. A document passes when its ID is among
            // the IDs returned for that phrase.
            if (filterByPhrase)
            {
                if (filterCarrier.Phrases.Count >= 1)
                {
                    List<long> docWithPhrase = Phrases.GetDocumentIDsInPhrase(filterCarrier.Phrases.First());
                    for (int i = 0; i < cache.Count; i++)
                    {
                        if (!docWithPhrase.Contains(cache[i].ID))
                            doesmeetCriteria[i] = false;
                    }
                }
            }
            #endregion

            #region 5 - odniesieniu do pliku
            
            // A new QuareoHandeler runs the trimmed FilesQuery once per call. A document passes
            // only if its ID is in the returned ID list.
            if(filterByFiles)
            {
                QuareoHandeler quareoHandler = new QuareoHandeler();
                List<long> IDs = quareoHandler.Search(filterCarrier.FilesQuery);

                for (int i = 0; i < cache.Count; i++)
                {
                    doesmeetCriteria[i] &= IDs.Contains(cache[i].ID);
                }
            }
            #endregion


            #region 6 - odniesienie do definiowalnych pol
            
            // The defined-field checks run only when at least one field-based criterion is set.
            // There are two passes for each surviving document: the first requires each requested
            // field to exist by prototype name, and the second checks the field values.
            if (filterByTitle || filterByPSI || filterByAuthors || filterByPlacePublisherFP || filterByPublisherFP
                || filterByPublishDate || filterByEffectDates || filterByDocumentDates || filterByNumberRanges 
                || filterByIntText > 0 || filterByLexRefs)
                    for (int i = 0; i < cache.Count; i++)
                    {
                        if (!doesmeetCriteria[i]) continue;

                        // Presence flags, matched by prototype name. Either of the two internal
                        // number field names satisfies hasNumber. hasPlace and hasPlace2 look for
                        // the same name and back the two publication-place criteria.
                        bool hasNumber = false;
                        bool hasAuthor = false;
                        bool hasEffect = false;
                        bool hasPublish = false;
                        bool hasCreate = false;
                        bool hasPlace = false;
                        bool hasPlace2 = false;
                        bool hasTitle = false;
                        bool hasLex = false;
                        bool hasPSI = false;

                        // Counts fields whose name matches an intelligent-text criterion and whose
                        // value is non-null and either not a word list or a word list containing
                        // the requested word. In this pass, one hit is enough for all such
                        // criteria.
                        int    correctInt = 0;
                        foreach (var field in cache[i].Fields)
                        {
                            hasNumber |= field.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny dokumentu" ||
                                     field.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny wersji roboczej";

                            hasAuthor   |= field.AssignedDefinedField.Prototype.Name == "Autorzy";
                            hasEffect   |= field.AssignedDefinedField.Prototype.Name == "Data obowiązywania";
                            hasPublish  |= field.AssignedDefinedField.Prototype.Name == "Data publikacji";
                            hasCreate   |= field.AssignedDefinedField.Prototype.Name == "Data dokumentu";
                            hasPlace    |= field.AssignedDefinedField.Prototype.Name == "Miejsce publikacji";
                            hasPlace2   |= field.AssignedDefinedField.Prototype.Name == "Miejsce publikacji";
                            hasTitle    |= field.AssignedDefinedField.Prototype.Name == "Tytuł";
                            hasLex      |= field.AssignedDefinedField.Prototype.Name == "Error 1.1: NOT TO BE SHOWN";
                            hasPSI      |= field.AssignedDefinedField.Prototype.Name == "Opublikowany w PSI";

                            
                            for (int intFilter = 0; intFilter < filterByIntText; intFilter++)
                            {
                                if (filterCarrier.IntelligentTexts[intFilter].Name == field.AssignedDefinedField.Prototype.Name)
                                {
                                    if (field.Value != null
                                        && (!(field.Value is List<WordVO>) || (field.Value as List<WordVO>).Contains(filterCarrier.IntelligentTexts[intFilter].Word))
                                    )
                                        correctInt++;
                                }
                            }

                        }

                        // Rejects a document that lacks a field needed by any requested criterion.
                        // The last term rejects a document only when intelligent texts were
                        // requested and none counted. With no intelligent texts requested,
                        // correctInt stays 0 and the term is false.
                        if (
                            (filterByNumberRanges  && !hasNumber) ||
                            (filterByAuthors       && !hasAuthor) ||
                            (filterByEffectDates   && !hasEffect) ||
                            (filterByPublishDate   && !hasPublish) ||
                            (filterByDocumentDates && !hasCreate) ||
                            (filterByPlacePublisherFP && !hasPlace2) ||
                            (filterByTitle         && !hasTitle) ||
                            (filterByPublisherFP   && !hasPlace) ||
                            (filterByLexRefs   && !hasLex) ||
                            (filterByPSI           && !hasPSI) ||
                            ((filterByIntText > 0 ) != (correctInt > 0))
                           )
                        {
                            doesmeetCriteria[i] = false;
                        }



                        // Value pass, only for documents that survived the presence check. Each
                        // field is checked against its own criterion, and the results combine with
                        // AND.
                        if (!doesmeetCriteria[i]) continue;
                        foreach (var field in cache[i].Fields)
                        {

                            switch (field.AssignedDefinedField.Prototype.Name)
                            {

                                case "Opublikowany w PSI":
                                    if (filterByPSI)
                                    {
                                        // The field value is cast to bool and must be in
                                        // BipPublished. For example, a BipPublished of {true,
                                        // false} accepts both.
                                        doesmeetCriteria[i] &= filterCarrier.BipPublished.Contains((bool)field.Value);
                                    }
                                    break;

                                case "Numer wewnętrzny wersji roboczej":
                                    if (filterByNumberRanges)
                                        {
                                            bool correctNumber = false;
                                            foreach (RangeVO range in filterCarrier.NumberRanges)
                                            {
                                                // Ranges are inclusive, and a bound of 0 means that
                                                // side is open. Example: From 10 and To 0 accepts 10
                                                // and above, while From 0 and To 100 accepts up to
                                                // 100. One matching range is enough.
                                                if ((range.From == 0 || range.From <= (long)field.Value) &&
                                                    (range.To == 0 || range.To >= (long)field.Value))
                                                {
                                                    correctNumber = true;
                                                break;
                                            }
                                            }
                                        doesmeetCriteria[i] &= correctNumber;
                                        }
                                    break;

                                case "Numer wewnętrzny dokumentu":
                                    if (filterByNumberRanges)
                                    {
                                        bool correctNumber = false;
                                        foreach (RangeVO range in filterCarrier.NumberRanges)
                                        {
                                            if ((range.From == 0 || range.From <= (long)field.Value) &&
                                                (range.To == 0 || range.To >= (long)field.Value))
                                            {
                                                correctNumber = true;
                                        break;
                                            }
                                        }
                                        // Applies to each internal number field separately. A
                                        // document carrying both number fields must have both
                                        // values inside some range.
                                        doesmeetCriteria[i] &= correctNumber;
                                    }
                                    break;

                                case "Miejsce publikacji":
                                    // Every non-null entry in PublicationPlacePrototypes must
                                    // match the document's prototype by ID. A document with no
                                    // prototype passes only when each non-null entry has ID 0.
                                    if (filterByPublisherFP)
                                    {
                                        foreach (PublicationPlacePrototypeVO fp in filterCarrier.PublicationPlacePrototypes)
                                        {
                                            if (fp != null)
                                            {
                                            if (((PublicationPlaceVO)field.Value).Prototype == null)
                                                {
                                                    if (fp.ID != 0)
                                                    {
                                                        doesmeetCriteria[i] = false;
                                                    }

                                                }
                                                else
                                            {
                                                    if (fp.ID != ((PublicationPlaceVO)field.Value).Prototype.ID)
                                                    {
                                                        doesmeetCriteria[i] = false;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Same prototype rule for PublicationPlaces, with
                                    // place.Prototype read without a null check. When the
                                    // prototype IDs match, each of the six field values must be
                                    // equal unless the filter's value is null or empty, which
                                    // matches anything.
                                    if (filterByPlacePublisherFP)
                                    {
                                        foreach (PublicationPlaceVO place in filterCarrier.PublicationPlaces)
                                        {
                                            if (place != null)
                                            {
                                                PublicationPlaceVO documentPlace = (PublicationPlaceVO)field.Value;
                                                if (documentPlace.Prototype == null)
                                                {
                                                    if (place.Prototype.ID != 0)
                                                    {
                                                        doesmeetCriteria[i] = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (place.Prototype.ID != documentPlace.Prototype.ID)
                                                    {
                                                        doesmeetCriteria[i] = false;
                                                    }
                                                    else
                                                    {
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue1) || place.FieldValue1 == documentPlace.FieldValue1;
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue2) || place.FieldValue2 == documentPlace.FieldValue2;
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue3) || place.FieldValue3 == documentPlace.FieldValue3;
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue4) || place.FieldValue4 == documentPlace.FieldValue4;
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue5) || place.FieldValue5 == documentPlace.FieldValue5;
                                                        doesmeetCriteria[i] &= string.IsNullOrEmpty(place.FieldValue6) || place.FieldValue6 == documentPlace.FieldValue6;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;

                                case "Tytuł":
                                    if (filterByTitle)
                                    {
                                        // Case-insensitive substring match using ToLower on both
                                        // sides. For example, a TitleQuery of "plan" matches a
                                        // title containing "Plan".
                                        doesmeetCriteria[i] &= field.Value.ToString().ToLower().Contains(filterCarrier.TitleQuery.ToLower());
                                    }
                                    break;

                                case "Autorzy":
                                    if (filterByAuthors)
                                    {
                                        // Every requested author must appear in the document's
                                        // word list by FullName, so the authors combine with AND.
                                        // A value that is not a List<WordVO> rejects the document.
                                        if (field.Value is List<WordVO>)
                                        {
                                            foreach (WordVO author in filterCarrier.Authors)
                                            {
                                                bool correctAuthor = false;
                                                foreach (WordVO documentAuthor in (List<WordVO>)field.Value)
                                                {
                                                    if (author.FullName == documentAuthor.FullName)
                                                    {
                                                        correctAuthor = true;
                                                    }
                                                }
                                                doesmeetCriteria[i] &= correctAuthor;
                                            }
                                        }
                                        else
                                        {
                                            doesmeetCriteria[i] = false;
                                        }
                                    }
                                    break;

                                case "Data publikacji":
                                    if (filterByPublishDate)
                                    {
                                        // Only the From date of the document's interval field is
                                        // tested against the requested intervals. A malformed
                                        // filter interval throws SollalorUserException from
                                        // CheckDateInterval.
                                        doesmeetCriteria[i] &= CheckDateIntervals(filterCarrier.PublicationDateIntervals,   ((IntervalVO)field.Value).From);
                                    }
                                    break;

                                case "Data obowiązywania":
                                    if (filterByEffectDates)
                                    {
                                        doesmeetCriteria[i] &= CheckDateIntervals(filterCarrier.EffectDateIntervals,        ((IntervalVO)field.Value).From);
                                    }
                                    break;

                                case "Data dokumentu":
                                    if (filterByDocumentDates)
                                    {
                                        doesmeetCriteria[i] &= CheckDateIntervals(filterCarrier.DocumentDateIntervals,      ((IntervalVO)field.Value).From);
                                    }
                                    break;

                                case "Error 1.1: NOT TO BE SHOWN":
                                    if (filterByLexRefs)
                                    {
                                        // The field's string value is parsed as Int64 and must be
                                        // in LexIdentifiers. Text that is not a number makes
                                        // Int64.Parse throw FormatException.
                                        doesmeetCriteria[i] &= filterCarrier.LexIdentifiers.Contains(Int64.Parse((string)field.Value));
                                    }
                                    break;

                                default:
                                    // Fields without a fixed name are checked against
                                    // intelligent-text criteria with the same field name: an IntelligentText
                                    // field must equal the requested word by FullName, an IntelligentTextList
                                    // field must contain the requested word.
                                    for (int intFilter = 0; intFilter < filterByIntText; intFilter++)
                                    {
                                        if (filterCarrier.IntelligentTexts[intFilter].Name == field.AssignedDefinedField.Prototype.Name)
                                        {
                                            if (field.AssignedDefinedField.Prototype.Type == DefinedFieldType.IntelligentText)
                                            {
                                                if (field.Value != null)
                                                {
                                                    doesmeetCriteria[i] &= ((WordVO)field.Value).FullName == filterCarrier.IntelligentTexts[intFilter].Word.FullName;
                                                }
                                                else
                                                {
                                                    // A null IntelligentText value rejects the document
                                                    // outright.
                                                    doesmeetCriteria[i] = false;
                                                }

                                            }
                                            if (field.AssignedDefinedField.Prototype.Type == DefinedFieldType.IntelligentTextList)
                                            {
                                                if (field.Value is List<WordVO>)
                                                {
                                                    // Uses the list's Contains, so this relies on WordVO
                                                    // equality rather than the FullName comparison used
                                                    // just above.
                                                    doesmeetCriteria[i] &= ((List<WordVO>)field.Value).Contains(filterCarrier.IntelligentTexts[intFilter].Word);
                                                }
                                                else
                                                {
                                                    doesmeetCriteria[i] = false;
                                                }

                                            }
                                        }
                                    }
                                    break;
                            }

                        }
                    }
            #endregion

            #endregion

            // The timed section only builds the result. The result keeps the order of the copied
            // cache.
            SemiProfiler.Start("Tworzenie listy wynikowej");
            for (int i = 0; i < cache.Count; i++)
            {
                if (doesmeetCriteria[i]) result.Add(cache[i]);
            }
            SemiProfiler.End("Tworzenie listy wynikowej");
            return result;

        }

        public override List<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {

            // Runs the same filtering as GetMetaDocuments, with no difference for public callers
            // here.
            return GetMetaDocuments(filterCarrier);
        }

        public override List<MetaDocumentVO> GetMetaDocumentsBySecondaryType(string secondaryType)
        {
            // A null or empty secondary type returns null, not an empty list.
            if (!string.IsNullOrEmpty(secondaryType))
            {
                List<MetaDocumentVO> cache = CacheCopy();
                if (cache.Count > 0)
                {
                    List<MetaDocumentVO> result = new List<MetaDocumentVO>();
                    foreach (MetaDocumentVO documentVO in cache)
                    {
                        // Exact string equality on the secondary type, so a difference in case
                        // does not match.
                        if (documentVO.Type.SecondaryType == secondaryType)
                        {
                            result.Add(documentVO);
                        }
                    }

                    return result;
                }
                else
                {
                    // Only reached when the loaded cache is empty. The query then goes straight to
                    // the inner proxy, and the result is not added to the cache.
                    return InnerProxy.GetMetaDocumentsBySecondaryType(secondaryType);
                }
            } 
            else
            {
                return null;
            }
        }

        public override bool MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            // Runs the full filter and builds the result list just to test whether it is
            // non-empty.
            return GetMetaDocuments(filterCarrier).Count > 0;
        }
        public override bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            // Same check as MetaDocumentsExist, with no public-specific restriction.
            return GetMetaDocuments(filterCarrier).Count > 0;
        }

        public override MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = "
                                        + document + ", publishToBip = "+ publishToBip);

            SemiProfiler.Start("SaveMetaDocument DocumentsCacheProxy 1");
            // walidacja wydawcy
            PublicationPlaceVO publicationPlace = document.GetPublicationPlaceVO();
            // The uniqueness check applies only when the document's publication place has a
            // prototype flagged IsPublicationPlaceUnique. It is also limited to documents whose
            // primary type is SollalorDocument.
            if (publicationPlace != null && publicationPlace.Prototype != null && publicationPlace.Prototype.IsPublicationPlaceUnique)
            {
                Logger.Debug("Assert publication place is unique");
                try
                {
                    if (document.Type.PrimaryType == MetaDocumentType.SollalorDocument)
                    {
                        // Counts other SollalorDocuments in the cache whose place is EqualsTo this
                        // one. The document's own ID is excluded, so re-saving an existing
                        // document does not count itself.
                        List<MetaDocumentVO> metaDocuments = GetMetaDocuments();
                        int foundCount = 0;
                        foreach (MetaDocumentVO metaDocumentVO in metaDocuments)
                        {
                            if (metaDocumentVO.Type.PrimaryType == MetaDocumentType.SollalorDocument)
                            {
                                PublicationPlaceVO documentPublicationPlace = metaDocumentVO.GetPublicationPlaceVO();

                                if (documentPublicationPlace != null && documentPublicationPlace.EqualsTo(publicationPlace) && metaDocumentVO.ID != document.ID)
                                {
                                    foundCount++;
                                }
                            }
                        }
                        // The count is only enforced when publishToBip is false. More than one
                        // clash and exactly one clash throw user errors with different messages.
                        // With publishToBip true, the save goes ahead.
                        if (publishToBip == false)
                        {
                            if (foundCount > 1)
                            {
                                SollalorUserException fail = new SollalorUserException(ErrorMessage.DocumentsHaveTheSamePublicationPlace);
                                fail.SetExceptionInfo("exInfo", "Documents have the same publication place");
                                throw fail;
                            }
                            if (foundCount == 1)
                            {
                                SollalorUserException fail = new SollalorUserException(ErrorMessage.DocumentHasTheSamePublicationPlace);
                                fail.SetExceptionInfo("exInfo", "Document have the same publication place");
                                throw fail;
                            }
                        }
                    }
                }
                catch (SollalorUserException)
                {
                    throw;
                }
                catch (Exception sourceException)
                {
                    Logger.Fatal(sourceException.Message, sourceException);
                    throw;
                }
            }
            SemiProfiler.End("SaveMetaDocument DocumentsCacheProxy 1");

            // pobranie identyfikatorów tych dokumentów w cachu, które mogły zzawierać ten dokument
            #region Zbieranie ID tych dokumentow ktore mogly byc zmienione. (Dokument zapisywany i dokumenty bedace w bezposredniej relacji)
            List<long> documentsIDsToCacheRefresh = new List<long>();
            SemiProfiler.Start("SaveMetaDocument DocumentsCacheProxy 2");
            Logger.Debug("Zbieranie ID tych dokumentow ktore mogly byc zmienione. (Dokument zapisywany i dokumenty bedace w bezposredniej relacji)");
            try
            {
                // A new document with ID 0 has no cache entry yet. Otherwise the cached copy is
                // read before saving, and its relation endpoints are recorded, so documents that
                // lose a relation through this save also get reloaded.
                if (document.ID != 0)
                {
                    List<MetaDocumentVO> metaDocuments = GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } });
                    MetaDocumentVO metaDocumentVo = metaDocuments != null && metaDocuments.Count > 0 ? metaDocuments.First() : null;
                    if (metaDocumentVo != null)
                    {
                        documentsIDsToCacheRefresh.Add(metaDocumentVo.ID);
                        var relations = metaDocumentVo.GetDocumentRelations();
                        if (relations != null && relations.Count > 0)
                        {
                            foreach (var relation in relations)
                            {
                                RelationEdgeVO relationEdgeVO = relation;
                                // Relation endpoints are stored as strings and parsed to Int64.
                                // This list is built without a duplicate check, unlike the
                                // after-save additions below.
                                documentsIDsToCacheRefresh.Add(Int64.Parse(relationEdgeVO.Passive));
                                documentsIDsToCacheRefresh.Add(Int64.Parse(relationEdgeVO.Active));
                            }
                        }
                    }
                }
            }
            catch (Exception sourceException)
            {
                Logger.Fatal(sourceException.Message, sourceException);
                throw;
            }
            SemiProfiler.End("SaveMetaDocument DocumentsCacheProxy 2");
            #endregion
            // wywołanie metody save w bazie
            #region Wlasciwe zapisywanie dokumentu
            SemiProfiler.Start("SaveMetaDocument DocumentsCacheProxy 3");
            Logger.Debug("Wlasciwe zapisywanie dokumentu");
            try
            {
                // The returned document replaces the argument, so a newly created document's ID
                // from the inner proxy is used from here on.
                document = InnerProxy.SaveMetaDocument(document, publishToBip);

                // dodanie tego dokumentu jeżeli go tam jeszcze nie ma
                if (!documentsIDsToCacheRefresh.Contains(document.ID))
                {
                    documentsIDsToCacheRefresh.Add(document.ID);
                }

                // Relations as they are after the save, added only if not already listed. Together
                // with the earlier list, both old and new related documents are refreshed.
                var relations2 = document.GetDocumentRelations();
                if (relations2 != null && relations2.Count > 0)
                {
                    foreach (var relation in relations2)
                    {
                        RelationEdgeVO relationEdgeVO = relation;
                        if (!documentsIDsToCacheRefresh.Contains(Int64.Parse(relationEdgeVO.Passive)))
                        {
                            documentsIDsToCacheRefresh.Add(Int64.Parse(relationEdgeVO.Passive));
                        }
                        if (!documentsIDsToCacheRefresh.Contains(Int64.Parse(relationEdgeVO.Active)))
                        {
                            documentsIDsToCacheRefresh.Add(Int64.Parse(relationEdgeVO.Active));
                        }
                    }
                }

            }
            catch (Exception sourceException)
            {
                Logger.Fatal(sourceException.Message, sourceException);
                throw;
            }
            SemiProfiler.End("SaveMetaDocument DocumentsCacheProxy 3");
            #endregion
            // usunięcie tych dokumentów które zostały zapisane
            #region Usuwanie z cache wszystkich dokumentow ktore mogly byc modyfikowane
            SemiProfiler.Start("SaveMetaDocument DocumentsCacheProxy 4");
            Logger.Debug("Usuwanie z cache wszystkich dokumentow ktore mogly byc modyfikowane");
            try
            {
                // usunięcie dokumentu z cache
                lock (_cacheRefreshLockObject)
                foreach (var id in documentsIDsToCacheRefresh)
                {
                    for (int i = 0; i < Cache.Count; i++)
                    {
                        if (Cache[i].ID == id)
                        {
                            Cache.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch (Exception sourceException)
            {
                Logger.Fatal(sourceException.Message, sourceException);
                throw;
            }
            SemiProfiler.End("SaveMetaDocument DocumentsCacheProxy 4");
            #endregion
            // dodanie aktualnej wersji tych dokumentów do cache-u
            #region Dodawnie aktualnej wersji dokumentow do cacha
            SemiProfiler.Start("SaveMetaDocument DocumentsCacheProxy 5");
            Logger.Debug("Dodawnie aktualnej wersji dokumentow do cacha");
            try
            {
                // pobranie odpowiednich dokumentów z bazy
                List<MetaDocumentVO> documents = InnerProxy.GetMetaDocuments(documentsIDsToCacheRefresh);
                // odświeżenie cache-a
                lock (_cacheRefreshLockObject)
                foreach (MetaDocumentVO metaDocumentVo in documents)
                {
                    Cache.Add(metaDocumentVo);
                }
            }
            catch (Exception sourceException)
            {
                Logger.Fatal(sourceException.Message, sourceException);
                throw;
            }
            SemiProfiler.End("SaveMetaDocument DocumentsCacheProxy 5");
            #endregion
            Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = "
                                    + document + ", publishToBip = " + publishToBip);
            // Returns the document as saved by the inner proxy, not the argument.
            return document;
        }

        public override MetaDocumentVO SaveMetaDocumentPriority(MetaDocumentVO document)
        {
            // A null document returns null without calling the inner proxy.
            if (document != null)
            {
                MetaDocumentVO metaDocumentPriority = InnerProxy.SaveMetaDocumentPriority(document);
                lock (_cacheRefreshLockObject)
                {
                    // Entries with the returned document's ID are dropped, and the returned
                    // document is appended, all under one lock.
                    for (int i = 0; i < Cache.Count; i++)
                    {
                        if (Cache[i].ID == metaDocumentPriority.ID) Cache.RemoveAt(i);
                    }
                    Cache.Add(metaDocumentPriority);
                }
                return metaDocumentPriority;
            }
            return null;
        }

        public MetaDocumentVO RefreshInCache(MetaDocumentVO document)
        {
            // Removes the first cached entry with this ID under the lock. The lock is released
            // before the inner proxy is queried.
            lock (_cacheRefreshLockObject)
            for (int i = 0; i < Cache.Count; i++)
            {
                if (Cache[i].ID == document.ID)
                {
                    Cache.RemoveAt(i);
                    break;
                }
            }
            MetaDocumentVO metaDocumentVO = GetMetaDocumentById(document.ID);
            // If the inner proxy no longer returns the document, nothing is added back, so the
            // entry is gone from the cache and null is returned.
            if (metaDocumentVO != null) lock (_cacheRefreshLockObject) Cache.Add(metaDocumentVO);
            return metaDocumentVO;
        }

        public MetaDocumentVO GetMetaDocumentById(long id)
        {
            // Queries the inner proxy directly, bypassing the cache. A null or empty result gives
            // null.
            List<MetaDocumentVO> metaDocumentVOList = InnerProxy.GetMetaDocuments(new List<long>() { id });
            if (metaDocumentVOList != null)
            {
                if (metaDocumentVOList.Count == 1) return metaDocumentVOList.ElementAt(0);
                if (metaDocumentVOList.Count > 1)
                {
                    // The loop keeps the first element only. With several matches, that first one
                    // is returned and a warning gives the count.
                    MetaDocumentVO firstDoc = null;
                    foreach (MetaDocumentVO metaDocumentVO in metaDocumentVOList)
                    {
                        if (firstDoc == null) firstDoc = metaDocumentVO;
                    }
                    Logger.Warn("More then 1 document with id = [" + id + "]. Returned first from ["+ metaDocumentVOList.Count + "] documents.");
                    return firstDoc;
                }
            }
            return null;
        }

        public override void Refresh(MetaDocumentVO document, bool publishToBip)
        {
            int idxToRemove;
            lock (_cacheRefreshLockObject)
            for (idxToRemove = 0; idxToRemove < Cache.Count; idxToRemove++)
            {
                // Only the first entry with this ID is removed, the same as in RefreshInCache.
                if (Cache[idxToRemove].ID == document.ID)
                {
                    Cache.RemoveAt(idxToRemove);
                    break;
                }
            }
            // Everything the inner proxy returns for this ID is appended before the base class
            // Refresh runs, so the cache is updated before the base refresh work.
            List<MetaDocumentVO> documentList = InnerProxy.GetMetaDocuments(new List<long>() { document.ID });
            lock (_cacheRefreshLockObject)
            foreach (MetaDocumentVO metaDocumentVo in documentList)
            {
                Cache.Add(metaDocumentVo);
            }
            base.Refresh(document, publishToBip);
        }

        public override MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            List<long> documentsIDsToCacheRefresh = new List<long>();
            // Relations are taken from the argument, not from the cache. A null relation list is
            // treated as empty. Endpoints equal to the deleted document's own ID are left out.
            var relations = document.GetDocumentRelations() ?? new List<RelationEdgeVO>();
            foreach (var relation in relations)
            {
                if (Int64.Parse(relation.Passive) != document.ID)
                {
                    documentsIDsToCacheRefresh.Add(Int64.Parse(relation.Passive));
                }
                if (Int64.Parse(relation.Active) != document.ID)
                {
                    documentsIDsToCacheRefresh.Add(Int64.Parse(relation.Active));
                }
            }
            foreach (long documentsIDsToRefresh in documentsIDsToCacheRefresh)
            {
                lock (_cacheRefreshLockObject)
                foreach (MetaDocumentVO metaDocumentVo in Cache)
                {
                    MetaDocumentVO metaDocumentVO = metaDocumentVo;
                    if (metaDocumentVO.ID == documentsIDsToRefresh)
                    {
                        Cache.Remove(metaDocumentVO);
                        break;
                    }      
                }
            }

            // The inner delete runs after the related entries have left the cache, and before the
            // deleted document's own entries are removed.
            MetaDocumentVO metaDocumentVOresult = InnerProxy.DeleteMetaDocument(document);

            // Every cached entry with the deleted ID is collected and removed one by one. A failed
            // removal is only logged as a warning.
            List<MetaDocumentVO> documentsToDeleteFromCache = FindInCache(document.ID);

            foreach (MetaDocumentVO metaDocument in documentsToDeleteFromCache)
            {
                if (!RemoveFromCache(metaDocument.ID))
                {
                    Logger.Warn("Nie powiodło się usunięcie dokumentu z Cache-a: ID: " + metaDocument.ID + ", Publikator: " + metaDocument.GetShortPublicationPlace());
                }
            }

            // Related documents are re-read from the inner proxy and appended, so their relations
            // reflect the deletion. A null reply adds nothing.
            if (documentsIDsToCacheRefresh.Count != 0)
            {
                var documentList = InnerProxy.GetMetaDocuments(documentsIDsToCacheRefresh);

                if (documentList != null)
                {
                    lock (_cacheRefreshLockObject)
                    foreach (MetaDocumentVO metaDocumentVo in documentList)
                    {
                        MetaDocumentVO metaDocumentVO = metaDocumentVo;
                        Cache.Add(metaDocumentVO);
                    }
                }
            }
            return metaDocumentVOresult;
        }

        public override List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            List<MetaDocumentVO> result = new List<MetaDocumentVO>();
            // Documents are deleted one at a time, in list order. An exception stops the loop, and
            // the earlier deletions stay done.
            foreach (MetaDocumentVO metaDocument in documents)
            {
                result.Add(DeleteMetaDocument(metaDocument));
            }
            return result;
        }

        public override MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip)
        {
            // The type change goes to the inner proxy first. After that, the first cached entry
            // with this ID is removed, and the current version is re-read and appended.
            MetaDocumentVO result = InnerProxy.ChangeMetaDocumentType(document, type, publishToBip);
            lock (_cacheRefreshLockObject)
            foreach (MetaDocumentVO metaDocumentVo in Cache)
            {
                MetaDocumentVO metaDocumentVO = metaDocumentVo;
                if (metaDocumentVO.ID == document.ID)
                {
                    Cache.Remove(metaDocumentVO);
                    break;
                }
            }
            List<MetaDocumentVO> documentList = InnerProxy.GetMetaDocuments(new List<long>() { document.ID });
            lock (_cacheRefreshLockObject)
            foreach (MetaDocumentVO metaDocumentVo in documentList)
            {
                MetaDocumentVO metaDocumentVO = metaDocumentVo;
                Cache.Add(metaDocumentVO);
            }
            return result;
        }

        #region private

        /// <summary>
        /// Pobiera dokumenty ktore maja podane Id z cachu 
        /// </summary>
        private List<MetaDocumentVO> FindInCache(long id)
        {
            List<MetaDocumentVO> result = new List<MetaDocumentVO>();

            // Reading Cache here loads the list if it is not loaded yet. All entries with the ID
            // are returned, so duplicate entries are found too.
            lock (_cacheRefreshLockObject)
            if ((Cache != null) && (Cache.Count > 0))
            {
                foreach (MetaDocumentVO metaDocumentVo in Cache)
                {
                    if (metaDocumentVo.ID == id)
                    {
                        result.Add(metaDocumentVo);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Usuwa dokument z cache-a
        /// </summary>
        private bool RemoveFromCache(long id)
        {

            // Uses _cache directly, so it never triggers a load. It returns false when the cache
            // is not loaded or no entry has the ID, and removes only the first match.
            lock (_cacheRefreshLockObject)
            if (_cache != null && (_cache.Count > 0))
            {
                for (int i = 0; i < _cache.Count; i++)
                {
                    if (_cache[i].ID == id)
                    {
                        _cache.RemoveAt(i);

                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
