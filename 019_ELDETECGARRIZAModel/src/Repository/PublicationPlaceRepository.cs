/*
 * Hands out and tracks sequence numbers for Autoincrement fields of publication place prototypes.
 * Each number is stored as a row keyed by prototype name, shortcut, field name, a
 * reference-condition string and the number, and each row holds a Free, Reserved or Used state.
 * GetAutoincrementIndexValue proposes the next number from the stored rows without saving
 * anything. Reserve, Release and Block change one stored row's state through
 * SavePublicationPlaceSequentials, and Reserve also creates a missing row. Every public method
 * checks that the field exists and is Autoincrement, then builds the condition from the place's
 * reference values, so each combination of those values keeps its own sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;

namespace ELDETEC.GARRIZA.Model.Repository
{
    /// <summary>
    /// All public entry points are static and return a PublicationPlaceSequentialsVO. For missing
    /// input, a missing or wrongly typed field, or an unexpected row count, they log a warning and
    /// return null, so callers must check the result for null.
    /// </summary>
    internal class PublicationPlaceRepository
    {
        /// <summary>
        /// Row count above which both query helpers fetch in pages of this size instead of one
        /// GetMulti call. For example, 4500 matching rows are read as Math.Ceiling(4500 / 2000.0) =
        /// 3 pages.
        /// </summary>
        private const int PACKAGE_LIMIT_NUMBER = 2000;

        /// <summary>
        /// Serialises GetAutoincrementIndexValue calls only against each other. Reserve calls
        /// GetAutoincrementIndexValue while holding the BLOCK lock, so the nesting order is BLOCK
        /// then GET; new code that takes GET first and then BLOCK could deadlock with it. Both
        /// locks are static objects, so they order callers within one process, not across processes
        /// that share the database.
        /// </summary>
        private static readonly object GET_PUBLICATION_PLACE_SEQUENTIAL_LOCK = new object();
        /// <summary>
        /// Shared by Reserve, Release and Block, so at most one state change runs at a time in this
        /// process. A proposal under the GET lock can still run alongside it.
        /// </summary>
        private static readonly object BLOCK_PUBLICATION_PLACE_SEQUENTIAL_LOCK = new object();
        
        private static ILog _logger;
        /// <summary>
        /// Created on first use and cached in _logger.
        /// </summary>
        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(PublicationPlaceRepository))); }
        }

        /// <summary>
        /// Proposes the next number for an Autoincrement field under the place's current reference
        /// condition. Nothing is written. The result is either a new VO in state Free with no ID,
        /// or an existing stored row returned as read, whatever its state. Returns null after a
        /// warning when inputs are missing, the field is absent or not Autoincrement, or a lookup
        /// finds more than one row for one number.
        /// </summary>
        public static PublicationPlaceSequentialsVO GetAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName)
        {
            lock (GET_PUBLICATION_PLACE_SEQUENTIAL_LOCK)
            {
                // The field lookup and the condition builder below both dereference Prototype and
                // need a non-empty field name, so this guard comes first.
                if (publicationPlace != null && publicationPlace.Prototype != null && !string.IsNullOrEmpty(fieldName))
                {
                    PublicationPlaceFieldPrototypeVO field = publicationPlace.Prototype.GetFieldByName(fieldName);
                    if (field != null)
                    {
                        if (field.FieldType == PublicationPlaceFieldType.Autoincrement)
                        {
                            // The condition string scopes every lookup below, so numbers already
                            // taken under other reference values do not affect this proposal.
                            string referenceCondition = GetAutoincrementFieldReferenceCondition(publicationPlace, fieldName);
                            // Template for a fresh number. It is never saved here, and only
                            // IndexValue is changed before it is returned.
                            PublicationPlaceSequentialsVO result = new PublicationPlaceSequentialsVO
                            {
                                PublicationPlacePrototypeName = publicationPlace.Prototype.Name,
                                PublicationPlacePrototypeShortcut = publicationPlace.Prototype.Shortcut,
                                PublicationPlaceAutoincrementFieldName = fieldName,
                                IndexCondition = referenceCondition,
                                IndexValue = field.AutoincrementCountFrom,
                                IndexValueState = PublicationPlaceSequentialIndexState.Free,
                            };



                            // No number filter (default -1), so this reads every stored row for
                            // the field and condition. If the prototype Name or Shortcut is empty,
                            // the helper returns null, which leads straight to the start-value
                            // result below.
                            List<PublicationPlaceSequentialsVO> result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition);

                            // Nothing is stored yet. For example, with AutoincrementCountFrom = 1
                            // the caller gets a Free VO with value 1 and no ID.
                            if (result_list == null || result_list.Count == 0)
                            {
                                return result;
                            }

                            // Relies on the list being sorted ascending by the VO comparer. The
                            // highest Reserved or Used entry is the last used number. Free rows
                            // above or below it are ignored here.
                            PublicationPlaceSequentialsVO lastSequential = GetLastUsedSequential(result_list);
                            if (lastSequential != null)
                            {
                                // Looks at the number right after the last used one. Example:
                                // start 1, rows 1=Reserved, 2=Used, 3=Free. The last used
                                // number is 2, so row 3 is returned as stored. If row 3 did not
                                // exist, a new Free VO with value 3 would be returned.
                                List<PublicationPlaceSequentialsVO> indexing_result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition, lastSequential.IndexValue + 1);
                                // A stored row at the next number is returned as read, keeping its
                                // ID and state. A later Reserve can then update that row instead
                                // of inserting a new one.
                                if (indexing_result_list != null && indexing_result_list.Count == 1)
                                {
                                    return indexing_result_list[0];
                                }
                                if (indexing_result_list == null || indexing_result_list.Count == 0)
                                {
                                    result.IndexValue = lastSequential.IndexValue + 1;
                                    return result;
                                }
                                // Duplicate rows for one number under one condition are logged and
                                // give null instead of one of them being picked.
                                if (indexing_result_list != null && indexing_result_list.Count > 1)
                                {
                                    Logger.Warn("Query for nextSequential returned more then 1 [Count = " + indexing_result_list.Count + "] PublicationPlaceSequentialsVO");
                                    return null;
                                }
                            }

                            // Reached only when rows exist but none are Reserved or Used,
                            // meaning every stored number was released. Counting restarts at the
                            // start value, and the stored row there is reused if present.
                            List<PublicationPlaceSequentialsVO> next_free_or_published_indexing_result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition, field.AutoincrementCountFrom);
                            if (next_free_or_published_indexing_result_list != null && next_free_or_published_indexing_result_list.Count == 1)
                            {
                                return next_free_or_published_indexing_result_list[0];
                            }
                            if (next_free_or_published_indexing_result_list == null || next_free_or_published_indexing_result_list.Count == 0)
                            {
                                // Example: start 10, rows 12 and 15 both Free, and no row 10 gives
                                // a Free VO with value 10 and no ID.
                                result.IndexValue = field.AutoincrementCountFrom;
                                return result;
                            }
                            if (next_free_or_published_indexing_result_list != null && next_free_or_published_indexing_result_list.Count > 1)
                            {
                                Logger.Warn("Query for first autoincrement field value returned more then 1 [" + next_free_or_published_indexing_result_list.Count + "] PublicationPlaceSequentialsVO.");
                                return null;
                            }
                            return result;
                        }
                        Logger.Warn("Given field[" + fieldName + "] has other type then [" + PublicationPlaceFieldType.Autoincrement + "]. This field has type [" + field.FieldType + "]");
                        return null;
                    }
                    Logger.Warn("PublicationPlacePrototypeVO[" + publicationPlace.Prototype.Name + "] does not contains field named [" + fieldName + "]");
                    return null;
                }
                Logger.Warn("publicationPlace or publicationPlace.Prototype fieldName are NULL or EMPTY!");
                return null;
            }
        }

        /// <summary>
        /// Claims a specific number by moving its row to Reserved, creating the row if it is
        /// missing, and saves through SavePublicationPlaceSequentials. Negative values are
        /// rejected. A value below the field's start reserves nothing and instead returns the
        /// unsaved proposal from GetAutoincrementIndexValue.
        /// </summary>
        public static PublicationPlaceSequentialsVO ReserveAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long fieldValue)
        {
            lock (BLOCK_PUBLICATION_PLACE_SEQUENTIAL_LOCK)
            {
                if (publicationPlace != null && publicationPlace.Prototype != null && !string.IsNullOrEmpty(fieldName))
                {
                    // -1 is also the no-filter marker in GetAutoincrementFieldUsedValues, so
                    // passing it through would read every row for the field instead of one.
                    if (fieldValue > -1)
                    {
                        PublicationPlaceFieldPrototypeVO field = publicationPlace.Prototype.GetFieldByName(fieldName);
                        if (field != null)
                        {
                            if (field.FieldType == PublicationPlaceFieldType.Autoincrement)
                            {
                                // Example: with start 1, fieldValue 0 lands here. The returned VO
                                // may be an unsaved proposal for a different number rather than a
                                // reservation, so callers must compare its value and state with
                                // what they asked for.
                                if (fieldValue < field.AutoincrementCountFrom)
                                {
                                    return GetAutoincrementIndexValue(publicationPlace, fieldName);
                                }

                                string referenceCondition = GetAutoincrementFieldReferenceCondition(publicationPlace, fieldName);
                                List<PublicationPlaceSequentialsVO> result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition, fieldValue);
                                // The number was never stored, or the helper returned null because
                                // Name or Shortcut was empty, so a Reserved row is inserted.
                                // Example: start 1, fieldValue 5 and no row 5 gives a new Reserved
                                // row 5, even if 2 to 4 were never issued.
                                if (result_list == null || result_list.Count == 0)
                                {
                                    PublicationPlaceSequentialsVO tmp = new PublicationPlaceSequentialsVO
                                    {
                                        PublicationPlacePrototypeName = publicationPlace.Prototype.Name,
                                        PublicationPlacePrototypeShortcut = publicationPlace.Prototype.Shortcut,
                                        PublicationPlaceAutoincrementFieldName = fieldName,
                                        IndexCondition = referenceCondition,
                                        IndexValue = fieldValue,
                                        IndexValueState = PublicationPlaceSequentialIndexState.Reserved
                                    };
                                    // With no ID on tmp, SavePublicationPlaceSequentials matches
                                    // by the key fields, finds nothing and inserts. It returns the
                                    // refetched VO with its new ID, or null if several rows
                                    // already match.
                                    tmp = SavePublicationPlaceSequentials(tmp);
                                    return tmp;
                                }
                                else
                                {
                                    if (result_list != null && result_list.Count == 1)
                                    {
                                        PublicationPlaceSequentialsVO result = result_list.First();
                                        // A Free row is reused in place; only its state changes to
                                        // Reserved.
                                        if (result.IndexValueState == PublicationPlaceSequentialIndexState.Free)
                                        {
                                            result.IndexValueState = PublicationPlaceSequentialIndexState.Reserved;

                                            result = SavePublicationPlaceSequentials(result);
                                            return result;
                                        }
                                        // The number is already taken. For a unique prototype the
                                        // caller gets the next proposal from
                                        // GetAutoincrementIndexValue, which is not saved, so this
                                        // path reserves nothing. Otherwise the taken row is
                                        // returned unchanged, and the caller shares that number.
                                        if (result.IndexValueState == PublicationPlaceSequentialIndexState.Reserved || result.IndexValueState == PublicationPlaceSequentialIndexState.Used)
                                        {
                                            if (publicationPlace.Prototype.IsPublicationPlaceUnique)
                                            {
                                                result = GetAutoincrementIndexValue(publicationPlace, fieldName);
                                                return result;
                                            }
                                            return result;
                                        }
                                    }
                                    // Reached when several rows match the number, or when the
                                    // single row holds a state other than Free, Reserved or Used.
                                    Logger.Warn("Wrong number of sequentials returned[" + ((result_list != null) ? result_list.Count.ToString() : "NULL") + "]!");
                                    return null;
                                }
                            }
                            Logger.Warn("Given field[" + fieldName + "] has other type then [" + PublicationPlaceFieldType.Autoincrement + "]. This field has type [" + field.FieldType + "]");
                            return null;
                        }
                        Logger.Warn("PublicationPlacePrototypeVO[" + publicationPlace.Prototype.Name + "] does not contains field named [" + fieldName + "]");
                        return null;
                    }
                    Logger.Warn("Searched field fieldValue has wrong fieldValue[" + fieldValue + "]. It should be grater or equal 0.");
                    return null;
                }
                Logger.Warn("publicationPlace or publicationPlace.Prototype fieldName are NULL or EMPTY!");
                return null;
            }
        }

        /// <summary>
        /// Sets an existing number's row to Free and saves it. A number that was never stored, or
        /// that matches several rows, gives null after a warning. Once every stored row for a
        /// condition is Free, GetAutoincrementIndexValue restarts that sequence at the start value.
        /// </summary>
        public static PublicationPlaceSequentialsVO ReleaseAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            lock (BLOCK_PUBLICATION_PLACE_SEQUENTIAL_LOCK)
            {
                if (publicationPlace != null && publicationPlace.Prototype != null && !string.IsNullOrEmpty(fieldName))
                {
                    if (value > -1)
                    {
                        PublicationPlaceFieldPrototypeVO field = publicationPlace.Prototype.GetFieldByName(fieldName);
                        if (field != null)
                        {
                            if (field.FieldType == PublicationPlaceFieldType.Autoincrement)
                            {
                                string referenceCondition = GetAutoincrementFieldReferenceCondition(publicationPlace, fieldName);
                                // Matching uses the current reference condition. The place must
                                // carry the same reference values as when the number was reserved;
                                // changed values produce a different condition and find nothing.
                                List<PublicationPlaceSequentialsVO> result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition, value);
                                if (result_list != null && result_list.Count == 1)
                                {
                                    PublicationPlaceSequentialsVO result = result_list.First();
                                    // The row is kept and only marked Free, so a later proposal or
                                    // Reserve can hand the number out again.
                                    result.IndexValueState = PublicationPlaceSequentialIndexState.Free;

                                    result = SavePublicationPlaceSequentials(result);
                                    return result;
                                }
                                if (result_list != null && result_list.Count > 1)
                                {
                                    Logger.Warn("More then 1 [Count = " + result_list.Count + "] PublicationPlaceSequential returned to Release.");
                                    return null;
                                }
                                if (result_list == null || result_list.Count == 0)
                                {
                                    Logger.Warn("No PublicationPlaceSequential returned to Release.");
                                    return null;
                                }
                            }
                            Logger.Warn("Given field[" + fieldName + "] has other type then [" + PublicationPlaceFieldType.Autoincrement + "]. This field has type [" + field.FieldType + "]");
                            return null;
                        }
                        Logger.Warn("PublicationPlacePrototypeVO[" + publicationPlace.Prototype.Name + "] does not contains field named [" + fieldName + "]");
                        return null;
                    }
                    Logger.Warn("Searched field fieldValue has wrong fieldValue[" + value + "]. It should be grater or equal 0.");
                    return null;
                }
                Logger.Warn("publicationPlace or publicationPlace.Prototype fieldName are NULL or EMPTY!");
                return null;
            }
        }

        /// <summary>
        /// Marks an existing number as Used. It then counts as used when the next number is
        /// computed. As with Release, a number that was never stored returns null.
        /// </summary>
        public static PublicationPlaceSequentialsVO BlockAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            lock (BLOCK_PUBLICATION_PLACE_SEQUENTIAL_LOCK)
            {
                if (publicationPlace != null && publicationPlace.Prototype != null && !string.IsNullOrEmpty(fieldName))
                {
                    if (value > -1)
                    {
                        PublicationPlaceFieldPrototypeVO field = publicationPlace.Prototype.GetFieldByName(fieldName);
                        if (field != null)
                        {
                            if (field.FieldType == PublicationPlaceFieldType.Autoincrement)
                            {
                                string referenceCondition = GetAutoincrementFieldReferenceCondition(publicationPlace, fieldName);
                                // Same lookup as Release. The row must already exist, for example
                                // from an earlier Reserve.
                                List<PublicationPlaceSequentialsVO> result_list = GetAutoincrementFieldUsedValues(publicationPlace.Prototype.Name, publicationPlace.Prototype.Shortcut, fieldName, referenceCondition, value);
                                if (result_list != null && result_list.Count == 1)
                                {
                                    PublicationPlaceSequentialsVO result = result_list.First();
                                    // Used and Reserved are treated alike both when the next
                                    // number is computed and when Reserve finds a taken number.
                                    result.IndexValueState = PublicationPlaceSequentialIndexState.Used;

                                    result = SavePublicationPlaceSequentials(result);
                                    return result;
                                }
                                if (result_list != null && result_list.Count > 1)
                                {
                                    Logger.Warn("More then 1 [Count = " + result_list.Count + "] PublicationPlaceSequential returned to Block.");
                                    return null;
                                }
                                if (result_list == null || result_list.Count == 0)
                                {
                                    Logger.Warn("No PublicationPlaceSequential returned to Block.");
                                    return null;
                                }
                            }
                            Logger.Warn("Given field[" + fieldName + "] has other type then [" + PublicationPlaceFieldType.Autoincrement + "]. This field has type [" + field.FieldType + "]");
                            return null;
                        }
                        Logger.Warn("PublicationPlacePrototypeVO[" + publicationPlace.Prototype.Name + "] does not contains field named [" + fieldName + "]");
                        return null;
                    }
                    Logger.Warn("Searched field fieldValue has wrong fieldValue[" + value + "]. It should be grater or equal 0.");
                    return null;
                }
                Logger.Warn("publicationPlace or publicationPlace.Prototype fieldName are NULL or EMPTY!");
                return null;
            }
        }

        #region Private Methods

        /// <summary>
        /// Builds the string that splits numbering into separate sequences from the field's primary
        /// and secondary reference fields and the place's current values for them. Example: primary
        /// Dept with value 7 and secondary Kind with an empty value gives Dept=7 AND Kind=[Empty].
        /// With no reference fields, or none found on the prototype, the result is empty and all
        /// numbers for the field share one sequence. Returns null only when the inputs are missing.
        /// </summary>
        private static string GetAutoincrementFieldReferenceCondition(PublicationPlaceVO publicationPlace, string fieldName)
        {
            if (publicationPlace != null && publicationPlace.Prototype != null && !string.IsNullOrEmpty(fieldName))
            {
                // Precondition: the field must exist on the prototype, because field is
                // dereferenced without a check. Every caller confirms this before calling.
                PublicationPlaceFieldPrototypeVO field = publicationPlace.Prototype.GetFieldByName(fieldName);
                string condition = string.Empty;
                //primaryReference
                if (!string.IsNullOrEmpty(field.PrimaryReferenceFieldName))
                {
                    PublicationPlaceFieldPrototypeVO primary = publicationPlace.Prototype.GetFieldByName(field.PrimaryReferenceFieldName);
                    if (primary != null)
                    {
                        string primary_value = publicationPlace.FieldValueByFieldName(field.PrimaryReferenceFieldName);
                        // A null or empty primary value is written as [Empty], so all places
                        // without a primary value share one sequence.
                        if (!string.IsNullOrEmpty(primary_value))
                            condition += field.PrimaryReferenceFieldName + "=" + primary_value;
                        else if (primary_value == null || primary_value == string.Empty)
                            condition += field.PrimaryReferenceFieldName + "=[Empty]";                        
                    }
                }

                //secondaryReference
                if (!string.IsNullOrEmpty(field.SecondaryReferenceFieldName))
                {
                    PublicationPlaceFieldPrototypeVO secondary = publicationPlace.Prototype.GetFieldByName(field.SecondaryReferenceFieldName);
                    if (secondary != null)
                    {
                        string secondary_value = publicationPlace.FieldValueByFieldName(field.SecondaryReferenceFieldName);
                        // Unlike the primary, a null secondary value adds nothing, while an empty
                        // one adds Name=[Empty]. Null and empty secondary values therefore yield
                        // different conditions and different sequences.
                        if (secondary_value != null)
                        {
                            // The separator is added only when the primary part was written, so a
                            // lone secondary gives Kind=3 with no leading AND.
                            if (!string.IsNullOrEmpty(condition))
                                condition += " AND ";

                            if (!string.IsNullOrEmpty(secondary_value))
                                condition += field.SecondaryReferenceFieldName + "=" + secondary_value;
                            else if (secondary_value != null && secondary_value == string.Empty)
                                condition += field.SecondaryReferenceFieldName + "=[Empty]";
                        }
                    }
                }
                return condition;
            }
            return null;
        }

        /// <summary>
        /// Reads stored rows for one field and condition, optionally narrowed to one number, and
        /// returns them as VOs sorted by the VO comparer. A value of -1, the default, means no
        /// number filter, since valid numbers are 0 or more. Returns null when the name, shortcut
        /// or field name is empty, and callers treat that like an empty result.
        /// </summary>
        private static List<PublicationPlaceSequentialsVO> GetAutoincrementFieldUsedValues(string publicationPlacePrototypeName, string publicationPlacePrototypeShortcut, string fieldName, string referenceCondition, long value = -1)
        {
            if (!string.IsNullOrEmpty(publicationPlacePrototypeName) && !string.IsNullOrEmpty(publicationPlacePrototypeShortcut) && !string.IsNullOrEmpty(fieldName))
            {
                var predicateExpression = new PredicateExpression();
                predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlacePrototypeName == publicationPlacePrototypeName);
                predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlacePrototypeShortcut == publicationPlacePrototypeShortcut);
                predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlaceAutoincrementFieldName == fieldName);
                // The condition is matched exactly, including the empty string, so rows stored
                // under one reference-value combination never mix with another.
                predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.IndexCondition == referenceCondition);

                if (value > -1)
                    predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.IndexValue == value);

                PublicationPlaceSequentialsCollection collection = new PublicationPlaceSequentialsCollection();
                //Get count for paginging
                Int32 resultsCount = collection.GetDbCount(predicateExpression);

                List<PublicationPlaceSequentialsVO> resultList = new List<PublicationPlaceSequentialsVO>();

                if (resultsCount > PACKAGE_LIMIT_NUMBER)
                {
                    // Pages are numbered from 1 and sorted by Id, so consecutive pages follow one
                    // fixed order. The 0 passed as the item limit leaves the page size as the only
                    // cap.
                    for (int i = 1; i <= Math.Ceiling(resultsCount / (double)PACKAGE_LIMIT_NUMBER); i++)
                    {
                        collection = new PublicationPlaceSequentialsCollection();
                        collection.GetMulti(predicateExpression, 0, new SortExpression(PublicationPlaceSequentialsFields.Id | SortOperator.Ascending), null, null, i, PACKAGE_LIMIT_NUMBER);
                        // Union appends each page and drops any item that the VO type's equality
                        // treats as a duplicate of one already collected.
                        resultList = resultList.Union(PublicationPlaceSequentialsCollectionToListVO(collection)).ToList();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                    }
                }
                else
                {
                    collection = new PublicationPlaceSequentialsCollection();
                    collection.GetMulti(predicateExpression);
                    resultList = PublicationPlaceSequentialsCollectionToListVO(collection);
                }

                // A VO instance serves as the comparer. This sort, not the database order, decides
                // which entry GetLastUsedSequential sees as the highest.
                resultList.Sort(new PublicationPlaceSequentialsVO());
                return resultList;
            }
            else
            {
                Logger.Warn("publicationPlacePrototypeName or publicationPlacePrototypeShortcut or fieldName are NULL or EMPTY!");
            }
            return null;
        }

        /// <summary>
        /// Walks from the end of the sorted list, so the highest Reserved or Used entry wins.
        /// Returns null when there is none, or when the list is null or empty.
        /// </summary>
        private static PublicationPlaceSequentialsVO GetLastUsedSequential(List<PublicationPlaceSequentialsVO> sequentialsList)
        {
            if (sequentialsList != null && sequentialsList.Count > 0)
            {
                for (int i = sequentialsList.Count - 1; i >= 0; i--)
                {
                    PublicationPlaceSequentialsVO searched = sequentialsList[i];
                    if (searched.IndexValueState == PublicationPlaceSequentialIndexState.Reserved || searched.IndexValueState == PublicationPlaceSequentialIndexState.Used)
                    {
                        return searched;
                    }
                }
            }
            return null;
        }

        #region Mapping Methods

        /// <summary>
        /// Returns null for a null collection and an empty list for an empty one, keeping the
        /// collection's order.
        /// </summary>
        private static List<PublicationPlaceSequentialsVO> PublicationPlaceSequentialsCollectionToListVO(PublicationPlaceSequentialsCollection collection)
        {
            if (collection != null)
            {
                List<PublicationPlaceSequentialsVO> result = new List<PublicationPlaceSequentialsVO>();
                foreach (PublicationPlaceSequentialsEntity item in collection)
                {
                    PublicationPlaceSequentialsVO temp = PublicationPlaceSequentialsEntityToVO(item);
                    result.Add(temp);
                }
                return result;
            }
            return null;
        }

        private static PublicationPlaceSequentialsVO PublicationPlaceSequentialsEntityToVO(PublicationPlaceSequentialsEntity item)
        {
            if (item != null)
            {
                // IndexValueState is stored as the enum's name text and parsed back here.
                // Enum.Parse throws on text that is neither a member name nor a number, so one
                // such row makes the whole read fail.
                PublicationPlaceSequentialsVO result = new PublicationPlaceSequentialsVO
                {
                    ID = item.Id,
                    PublicationPlacePrototypeName = item.PublicationPlacePrototypeName,
                    PublicationPlacePrototypeShortcut = item.PublicationPlacePrototypeShortcut,
                    PublicationPlaceAutoincrementFieldName = item.PublicationPlaceAutoincrementFieldName,
                    IndexCondition = item.IndexCondition,
                    IndexValue = item.IndexValue,
                    IndexValueState = (PublicationPlaceSequentialIndexState)Enum.Parse(typeof(PublicationPlaceSequentialIndexState), item.IndexValueState)
                };
                return result;
            }
            return null;
        }

        #endregion Mapping Methods

        /// <summary>
        /// Writes a VO's state to the database. GetSequentials finds the row by ID when the VO has
        /// one, otherwise by its key fields. One match is updated, no match is inserted, and
        /// several matches give null after a warning. Each write is followed by Refetch, so the
        /// returned VO carries the stored values, including a new ID after an insert.
        /// </summary>
        private static PublicationPlaceSequentialsVO SavePublicationPlaceSequentials(PublicationPlaceSequentialsVO sequential)
        {
            if (sequential != null)
            {
                List<PublicationPlaceSequentialsEntity> result_list = GetSequentials(sequential);
                if (result_list != null)
                {
                    if (result_list.Count == 1)
                    {
                        PublicationPlaceSequentialsEntity entity = result_list.First();
                        // Only IndexValueState is copied on update; changes to any other VO field
                        // are not written.
                        entity.IndexValueState = sequential.IndexValueState.ToString();
                        entity.Save();
                        entity.Refetch();
                        return PublicationPlaceSequentialsEntityToVO(entity);
                    }
                    if (result_list.Count == 0)
                    {
                        // A VO whose keys match nothing is inserted with every key field and its
                        // state.
                        PublicationPlaceSequentialsEntity entity = new PublicationPlaceSequentialsEntity
                        {
                            PublicationPlacePrototypeName = sequential.PublicationPlacePrototypeName,
                            PublicationPlacePrototypeShortcut = sequential.PublicationPlacePrototypeShortcut,
                            PublicationPlaceAutoincrementFieldName = sequential.PublicationPlaceAutoincrementFieldName,
                            IndexCondition = sequential.IndexCondition,
                            IndexValue = sequential.IndexValue,
                            IndexValueState = sequential.IndexValueState.ToString()
                        };
                        entity.Save();
                        entity.Refetch();
                        return PublicationPlaceSequentialsEntityToVO(entity);
                    }
                    Logger.Warn("Database contains more then one PublicationPlaceSequential which match the condition");
                    return null;
                }
                Logger.Warn("Wrong PublicationPlaceSequentials query! Result is NULL.");
                return null;
            }
            Logger.Warn("Wrong sequential parameter value - can`t be NULL!");
            return null;
        }

        /// <summary>
        /// With an ID, the row is found by ID alone. Without one, name, shortcut and field name
        /// filter the query only when non-empty, IndexCondition filters whenever it is not null
        /// (even when empty), and IndexValue filters when it is 0 or more.
        /// </summary>
        private static List<PublicationPlaceSequentialsEntity> GetSequentials(PublicationPlaceSequentialsVO sequential)
        {
            if (sequential != null)
            {
                var predicateExpression = new PredicateExpression();
                if (sequential.ID.HasValue)
                {
                    predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.Id == sequential.ID.Value);
                }
                else
                {
                    if (!string.IsNullOrEmpty(sequential.PublicationPlacePrototypeName))
                        predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlacePrototypeName == sequential.PublicationPlacePrototypeName);

                    if (!string.IsNullOrEmpty(sequential.PublicationPlacePrototypeShortcut))
                        predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlacePrototypeShortcut == sequential.PublicationPlacePrototypeShortcut);

                    if (!string.IsNullOrEmpty(sequential.PublicationPlaceAutoincrementFieldName))
                        predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.PublicationPlaceAutoincrementFieldName == sequential.PublicationPlaceAutoincrementFieldName);

                    if (sequential.IndexCondition != null)
                        predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.IndexCondition == sequential.IndexCondition);

                    if (sequential.IndexValue >= 0)
                        predicateExpression.AddWithAnd(PublicationPlaceSequentialsFields.IndexValue == sequential.IndexValue);
                }
                PublicationPlaceSequentialsCollection collection = new PublicationPlaceSequentialsCollection();
                //Get count for paginging
                Int32 resultsCount = collection.GetDbCount(predicateExpression);

                IEnumerable<PublicationPlaceSequentialsEntity> resultList = new List<PublicationPlaceSequentialsEntity>();

                if (resultsCount > PACKAGE_LIMIT_NUMBER)
                {
                    for (int i = 1; i <= Math.Ceiling(resultsCount / (double)PACKAGE_LIMIT_NUMBER); i++)
                    {
                        collection = new PublicationPlaceSequentialsCollection();
                        // Paging follows GetAutoincrementFieldUsedValues, except that no sort
                        // clause is passed and pages are merged with a Union of entities.
                        collection.GetMulti(predicateExpression, 0, null, null, null, i, PACKAGE_LIMIT_NUMBER);
                        resultList = resultList.Union(collection);

                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                    }
                }
                else
                {
                    collection = new PublicationPlaceSequentialsCollection();
                    collection.GetMulti(predicateExpression);
                    resultList = collection.ToList();
                }

                // Materialises the merged sequence into a list, whose count
                // SavePublicationPlaceSequentials uses to choose between update, insert and null.
                return resultList.ToList();
            }
            return null;
        }

        #endregion Private Methods
    }
}
