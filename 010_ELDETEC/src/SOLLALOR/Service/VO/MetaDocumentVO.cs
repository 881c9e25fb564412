/*
 * Wraps a document as a list of named fields and answers questions about it. It looks up and edits
 * fields, works out the document's effect status on a given day, builds sort comparators, gathers
 * search text, and offers typed getters for well-known fields. Nearly every getter goes through
 * DocumentField, which scans Fields by prototype name and keeps each hit in a private cache, so a
 * field found once is served from the cache afterwards. GetDocumentStatus combines the flag
 * getters, the repeal date, the relations and the effect interval in a fixed order of checks.
 * GetCompareToFunction picks a comparator by field type and breaks ties with the internal numbers
 * through SortByNextNumber. ToLuceneTextWhitoutFiles turns field values into full-text, keyword
 * and title strings, and ToFullLuceneTextWhitoutFiles joins them into one string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ELDETEC.SOLLALOR.Service.VO;
using FluorineFx;
using log4net;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using System.Xml.Serialization;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Security.VO;
using ELDETEC.SOLLALOR.Utils.Configuration;
using System.Text.RegularExpressions;
using ELDETEC.SOLLALOR.Utils.Collections;

namespace ELDETEC.SOLLALOR.Service.VO
{
    /// <summary>
    /// The XmlInclude list tells XmlSerializer which concrete types may appear where a member is
    /// typed as object, such as the field values this class casts throughout. A value of a type
    /// missing from this list cannot be written or read through XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(List<long>))]
    [XmlInclude(typeof(FileInfoVO))]
    [XmlInclude(typeof(List<FileInfoVO>))]
    [XmlInclude(typeof(Savant.Service.VO.DateVO))]
    [XmlInclude(typeof(IntervalVO))]
    [XmlInclude(typeof(PhraseVO))]
    [XmlInclude(typeof(PublicationPlaceVO))]
    [XmlInclude(typeof(RelationPrototypeVO))]
    [XmlInclude(typeof(RelationEdgePrototypeVO))]
    [XmlInclude(typeof(RelationEdgeVO))]
    [XmlInclude(typeof(List<RelationEdgeVO>))]
    [XmlInclude(typeof(DefinedFieldPrototypeVO))]
    [XmlInclude(typeof(AssignedDefinedFieldPrototypeVO))]
    [Serializable]
    public class MetaDocumentVO : UniqueObjectVO
    {
        /// <summary>
        /// These are the keys of the dictionary built by ToLuceneTextWhitoutFiles. FullText and
        /// Keywords are always present in it, while Title appears only when a Text field named
        /// "Tytuł" was seen.
        /// </summary>
        public const string FULL_DOCUMENT_TEXT = "FullText";
        public const string DOCUMENT_TITLE = "Title";
        public const string DOCUMENT_KEYWORDS = "Keywords";

        /// <summary>
        /// Maps a prototype name to the DefinedFieldVO instance held in Fields. It is filled by
        /// DocumentField on each successful lookup and by AddField. Names that are not found are
        /// never stored, so each miss scans Fields again. Being private, it is left out of the
        /// XmlSerializer form.
        /// </summary>
        private readonly Dictionary<string, DefinedFieldVO> _fieldsCache = new Dictionary<string, DefinedFieldVO>();

        /// <summary>
        /// GetDocumentStatus and IsDocumentUnificated read Type without a null check, so it must be
        /// set before they are called. ToString and the prototype-priority comparator handle a null
        /// Type.
        /// </summary>
        public MetaDocumentTypeVO Type;

        /// <summary>
        /// DocumentField and AddField index or add to Fields directly and need it non-null.
        /// ContainsField, SetDocumentFieldValue, GetField, GetOtherFiles and
        /// ToLuceneTextWhitoutFiles treat a null or empty list as no fields.
        /// </summary>
        public List<DefinedFieldVO> Fields;

        private ILog _logger;
        /// <summary>
        /// Created on first use, so a document that never logs a warning never asks LogManager for
        /// a logger.
        /// </summary>
        private ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(MetaDocumentVO))); }
        }

        /// <summary>
        /// Returns the raw value, which callers cast. Null covers three cases that cannot be told
        /// apart here: an empty name, no such field, or a field whose value is null.
        /// </summary>
        public object DocumentFieldValue(string name)
        {
            if (string.IsNullOrEmpty(name)==false)
            {
                DefinedFieldVO field = DocumentField(name);
                if (field != null)
                    return field.Value;
            }
            return null;
        } 

        /// <summary>
        /// Matches on the prototype name of each field's assigned definition, so when names repeat,
        /// the first match in Fields order wins and is the one cached.
        /// </summary>
        public DefinedFieldVO DocumentField(string name)
        {
            if (string.IsNullOrEmpty(name) == false)
            {
                if(_fieldsCache.ContainsKey(name))
                {
                    return _fieldsCache[name];
                }
                
                // This loop reads AssignedDefinedField.Prototype of every field it passes, so each
                // field before the match must have both set. Unlike GetField, it does not skip
                // fields that lack them.
                for (int i = 0; i < Fields.Count;i++ )
                { 
                    DefinedFieldVO field = Fields[i];
                    if (field.AssignedDefinedField.Prototype.Name == name)
                    {
                        // Add cannot meet a duplicate key here, because the ContainsKey check
                        // above was false for this name.
                        _fieldsCache.Add(name, field);
                        return field;                        
                    }
                }
                return null;
            }
            else
                return null;
        } 

        /// <summary>
        /// Answers from Fields itself rather than from the cache, so it also sees fields put into
        /// Fields without going through AddField.
        /// </summary>
        public bool ContainsField(string name)
        {
            if (string.IsNullOrEmpty(name) == false && Fields != null && Fields.Count>0)
            {
                return Fields.Exists(field => field.AssignedDefinedField.Prototype.Name == name);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the field that ends up in Fields under this name. When the name is already
        /// taken, that is the existing field; the argument is dropped and its value is not copied.
        /// Otherwise it is the argument itself, once added. Returns null when the argument lacks an
        /// assigned definition or prototype.
        /// </summary>
        public DefinedFieldVO AddField(DefinedFieldVO field)
        {
            if(field != null && field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype!=null)
            {
                if (ContainsField(field.AssignedDefinedField.Prototype.Name))
                {
                    return GetField(field.AssignedDefinedField.Prototype.Name);
                }
                else
                {
                    Fields.Add(field);
                    // Registers the new field in the cache right away, replacing any entry left
                    // for a field of the same name that is no longer in Fields.
                    _fieldsCache[field.AssignedDefinedField.Prototype.Name] = field;
                    // GetField returns the instance just appended, since ContainsField found no
                    // earlier field with this name.
                    return GetField(field.AssignedDefinedField.Prototype.Name);
                }
            }
            else
                return null;
        }


        /// <summary>
        /// Changes the value in place on the first field whose prototype name matches; a missing
        /// field is not created, and the call returns null instead. Because the cache holds the
        /// same instances as Fields, DocumentField sees the new value at once.
        /// </summary>
        public DefinedFieldVO SetDocumentFieldValue(string fieldName, object fieldValue)
        {
            if (string.IsNullOrEmpty(fieldName) == false && Fields != null && Fields.Count > 0)
            {
                foreach (DefinedFieldVO field in Fields)
                {
                    if (field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype != null && field.AssignedDefinedField.Prototype.Name == fieldName)
                    {
                        field.Value = fieldValue;
                        return field;
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Checks run in a fixed order, and the first that fires decides. The inestimable flag
        /// (Sollalor documents only) gives Unknown, the canceled flag gives Canceled, the archive
        /// flag gives Archive, and a unification relation gives Unknown. A repeal date on or before
        /// the day gives Archive, and only then is the effect interval examined. A missing flag
        /// field, a null value or a non-bool value counts as false. The date argument must not be
        /// null, since IsEmpty is read from it.
        /// </summary>
        public EffectStatus GetDocumentStatus(Savant.Service.VO.DateVO date)
        {
            //Zaswiadczenie
            if (Type.PrimaryType == MetaDocumentType.SollalorDocument)
            {
                bool? isCedrtificateInestimable = IsDocumentInestimable();
                if (isCedrtificateInestimable != null && (bool)isCedrtificateInestimable)
                    return EffectStatus.Unknown;
            }
            
            //Kasacja
            bool? isCanceled = IsDocumentCanceled();
            if (isCanceled !=null && (bool)isCanceled)
            {
                return  EffectStatus.Canceled;
            }

            //Archiwum
            bool? isArchive = IsDocumentArchive();

            //Projekt
            if (Type.PrimaryType == MetaDocumentType.SollalorProject)
            {
                // For projects the status is settled here. The canceled case has already returned,
                // so isCanceled is null or false and the test below always yields InEffect. Repeal
                // dates, relations and the effect interval are therefore never consulted for
                // projects.
                if (isArchive != null && (bool)isArchive)
                {
                    return EffectStatus.Archive;
                }
                if (isCanceled == null || (bool)!isCanceled)
                {
                    return EffectStatus.InEffect;
                }
            }
            else
            {

                if (isArchive != null)
                {
                    if (isArchive!=null && (bool)isArchive)
                    {
                        return EffectStatus.Archive;
                    }
                }
            }
            //Zaswiadczenie ujednolicone
            if (IsDocumentUnificated())
            {
                return EffectStatus.Unknown;
            }

            // An empty date stands for the current local time.
            var now = date.IsEmpty ? new Savant.Service.VO.DateVO(DateTime.Now) : date;

            //Uchylenie dokumentu
            var repeal = GetDocumentFinalEffectDateVO();
            if (repeal != null && !repeal.IsEmpty)
            {
                // A repeal date counts from its own day. One that falls on the same calendar day
                // as now, at any hour, already gives Archive, as does any earlier one. For
                // example, with repeal on day D, a check on day D gives Archive and a check on day
                // D-1 goes on to the interval.
                if ( repeal.CompareTo(now) == -1 || (repeal.Year == now.Year && repeal.Month == now.Month && repeal.Day == now.Day)  )
                {
                    return EffectStatus.Archive;
                }
            }
                
            IntervalVO effectInterval;
            // Without a "Data obowiązywania" interval the status falls to Unknown below. A value
            // of another type also counts as none, because GetDocumentEffectDate reads it with as.
            effectInterval = GetDocumentEffectDate();
            if (effectInterval != null)
            {
                var start = effectInterval.From;
                var end = effectInterval.To;

                // A "uchylony przez" relation already in effect archives the document before the
                // interval is looked at, even when now lies inside the interval.
                if (IsDocumentOverrided(now))
                {
                    return EffectStatus.Archive;
                }

                // The checks below treat a WildCardCompareTo result of 1 as "left is after right".
                // With From on day 10 and To on day 20, a check on day 15 gives InEffect and a
                // check on day 5 gives Awating. How a null end compares is decided inside
                // WildCardCompareTo, since end is passed as it is.
                if (start != null)
                {
                    // Niepoprawny przedział.
                    if (start.WildCardCompareTo(end) == 1)
                    {
                        return EffectStatus.Archive;
                    }

                    // Dokument w trakcie obowiązywania.
                    if (start.WildCardCompareTo(now) != 1 && now.WildCardCompareTo(end) != 1)
                    {
                        return EffectStatus.InEffect;
                    }

                    // Nie osiągnine daty obowiązywania.
                    if (start.WildCardCompareTo(now) == 1)
                    {
                        return EffectStatus.Awating;
                    }
                }

                // Reached when start is null or when now falls after the end. A null start with an
                // end before now still gives Archive.
                if (end != null && end.WildCardCompareTo(now) == -1)
                {
                    return EffectStatus.Archive;
                }

                // Anything else throws, for instance a null start together with a null end or with
                // an end not before now. Callers of GetDocumentStatus, and of IsDocumentInStatus
                // for any status other than All, must expect this exception.
                throw new Exception("GetDocumentStatus failed[start == |" + (start == null ? "NULL" : start.ToString()) + "|; "
                    + "end == |" + (end == null ? "NULL" : end.ToString()) + "|]");
            }
            else
            {
                return EffectStatus.Unknown;
            }

        }

        /// <summary>
        /// EffectStatus.All matches every document without computing the status, so it never throws
        /// from GetDocumentStatus.
        /// </summary>
        public bool IsDocumentInStatus(EffectStatus status, Savant.Service.VO.DateVO date)
        {
            if (status == EffectStatus.All)
            {
                return true;
            }
            return GetDocumentStatus(date) == status;
        }

        /// <summary>
        /// True when some relation from the "Relacje" field has the passive name "uchylony przez",
        /// names this document as its passive side and has an effect date not after now. EffectDate
        /// is read without a null check for every relation that reaches the date test.
        /// </summary>
        public bool IsDocumentOverrided(Savant.Service.VO.DateVO now)
        {
            List<RelationEdgeVO> allRelation = GetDocumentRelations();
            for (int i = 0; i < allRelation.Count; i++)
            {
                if (allRelation[i].RelationEdgePrototype.RelationPrototype.PassiveName == "uchylony przez")
                {
                    // Passive holds an identifier as text, so it is compared with the string form
                    // of ID.
                    if (allRelation[i].Passive == ID.ToString())
                    {
                        if (allRelation[i].EffectDate.WildCardCompareTo(now) != 1)
                            return true;
                    }
                }

            }
            return false;
        }



        /// <summary>
        /// Only Sollalor documents can count as unificated. Any relation with the passive name
        /// "ujednolicany przez" whose passive side is this document counts. Unlike
        /// IsDocumentOverrided, there is no date check.
        /// </summary>
        public bool IsDocumentUnificated()
        {
            if (Type.PrimaryType == MetaDocumentType.SollalorDocument)
            {
                List<RelationEdgeVO> allRelation = GetDocumentRelations();
                for (int i = 0; i < allRelation.Count; i++)
                {
                    if (allRelation[i].RelationEdgePrototype.RelationPrototype.PassiveName == "ujednolicany przez")
                    {
                        if (allRelation[i].Passive == ID.ToString())
                        {
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the field is missing, its value is null, or the value is not a bool,
        /// since as bool? yields null then. GetDocumentStatus treats null as false.
        /// </summary>
        public bool? IsDocumentInestimable()
        {
            var field = DocumentField("Nieoceniony co do obowiązywania");
            if (field != null && field.Value != null)
                return field.Value as bool?;

            return null;
        }

        /// <summary>
        /// Follows the same three-valued rule as IsDocumentInestimable, over the field
        /// "Archiwalny".
        /// </summary>
        public bool? IsDocumentArchive()
        {
            var field = DocumentField("Archiwalny");
            if (field != null && field.Value != null)
                return field.Value as bool?;

            return null;
        }

        /// <summary>
        /// Follows the same three-valued rule, over the field "Anulowany". GetDocumentStatus checks
        /// it before the archive flag, so a document that is both canceled and archived reports
        /// Canceled.
        /// </summary>
        public bool? IsDocumentCanceled()
        {
            var canceled = DocumentField("Anulowany");
            if (canceled != null && canceled.Value != null)
                return canceled.Value as bool?;
            
            return null;
        }
		

        /// <summary>
        /// Joins the configured root address and the ID with a single '/'. Any run of trailing '/'
        /// or '\\' characters on the root is removed first, so a root ending in one or several
        /// separators gives the same result. The ID follows a '#' fragment marker.
        /// </summary>
        public string GetDocumentUrl()
        {
            return AppConfigManager.RootAddressKeyValue.TrimEnd(new [] {'/', '\\'}) + @"/#docid=" + ID.ToString();
        }

        /// <summary>
        /// Returns a comparator for two documents on one named field, with fieldType choosing how
        /// the values compare. When sortByDocumentPrototypePriority is set, documents are first
        /// ordered by Type.Priority and the field comparison only breaks ties. Without priority, an
        /// unsortable field type throws at once, inside this call. With priority, it throws only
        /// when two typed documents of equal priority are compared.
        /// </summary>
        public static Func<MetaDocumentVO, MetaDocumentVO, int> GetCompareToFunction(
            string fieldName, 
            DefinedFieldType fieldType, 
            SortOrder sortOrder, 
            bool sortByDocumentPrototypePriority)
        {
            // Documents lacking the field sort after those that have it, in either direction,
            // since the -1 and 1 below are not multiplied by the sort order. On equal values the
            // internal numbers decide, flipped with the order just like the values.
            Func<MetaDocumentVO, MetaDocumentVO, int> simple = (a, b) =>
                {
                    var aField = a.DocumentField(fieldName);
                    var bField = b.DocumentField(fieldName);

                    if (aField != null && bField != null)
                    {
                        // Field values must implement IComparable. A null value sorts before
                        // any other value.
                        IComparable avalue = (IComparable)aField.Value;
                        IComparable bvalue = (IComparable)bField.Value;

                        // Comparer.Default compares two values of the same comparable type. For
                        // example, 3 against 7 gives a negative result, which descending order
                        // turns positive, so 7 comes first.
                        var result = Comparer.Default.Compare(avalue, bvalue) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                        if (result == 0)
                            return SortByNextNumber(a, b) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                        else
                            return result;
                    }
                    else if (aField != null)
                        return -1;
                    else if (bField != null)
                        return 1;
                    else
                        return 0;
                };

            // Compares list values element by element; each value must implement IList. The first
            // unequal pair decides. When one list is a prefix of the other, the loop stops at the
            // shorter list without a decision and the internal numbers decide, so [1, 2] and [1,
            // 2, 3] count as equal here.
            Func<MetaDocumentVO, MetaDocumentVO, int> simpleList = (a, b) =>
            {
                var aField = a.DocumentField(fieldName);
                var bField = b.DocumentField(fieldName);

                if (aField != null && bField != null)
                {
                    var aList = ((IList) aField.Value).Cast<object>().ToList();
                    var bList = ((IList)bField.Value).Cast<object>().ToList();

                    if(aList.Count > 0 && bList.Count > 0)
                    {
                        var compare = 0;
                        while (compare == 0 && aList.Count > 0 && bList.Count > 0)
                        {
                            IComparable avalue = (IComparable)aList.First();
                            IComparable bvalue = (IComparable)bList.First();

                            // Each step copies the rest of both lists without their first element,
                            // so the work grows with the square of the length of the common
                            // prefix.
                            aList = aList.GetRange(1, aList.Count - 1);
                            bList = bList.GetRange(1, bList.Count - 1);

                            compare = avalue.CompareTo(bvalue) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                            if (compare != 0)
                                return compare;
                        }

                        return SortByNextNumber(a, b) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                    }
                    else
                    {
                        // Clearing the field reference sends an empty list to the missing-field
                        // rules below. An empty list sorts after a non-empty one in either
                        // direction, and two empty lists are equal.
                        if (aList.Count == 0) aField = null;
                        if (bList.Count == 0) bField = null;
                    }
                }

                if (aField != null && bField == null)
                    return -1;
                else if (aField == null && bField != null)
                    return 1;
                else
                    return 0;
            };

            // Orders by the name of the first file only, through CompareToAsInt. Other files in
            // the lists and the internal numbers are not consulted, so equal first names give 0. A
            // null value counts as an empty list, and an empty list sorts after a non-empty one
            // regardless of direction.
            Func<MetaDocumentVO, MetaDocumentVO, int> files = (a, b) =>
                {
                    var aField = a.DocumentField(fieldName);
                    var bField = b.DocumentField(fieldName);

                    if (aField != null && bField != null)
                    {
                        var avalue = (List<FileInfoVO>) aField.Value ?? new List<FileInfoVO>();
                        var bvalue = (List<FileInfoVO>) bField.Value ?? new List<FileInfoVO>();

                        if (avalue.Count > 0 && bvalue.Count > 0)
                        {
                            return avalue.First().Name.CompareToAsInt(bvalue.First().Name) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                        }
                        else 
                            if (avalue.Count ==0 && bvalue.Count ==0)
                                return 0;
                            else
                                if(avalue.Count == 0)
                                    return 1;
                                else
                                    return -1;
                    }
                    else if (aField != null)
                        return -1;
                    else if (bField != null)
                        return 1;
                    else
                        return 0;
                };

            // Compares the values' string forms with CompareToAsInt, a null value becoming the
            // empty string. Ties fall back to the internal numbers in the chosen direction.
            Func<MetaDocumentVO, MetaDocumentVO, int> stringAsInt = (a, b) =>
                    {
                        var aField = a.DocumentField(fieldName);
                        var bField = b.DocumentField(fieldName);

                        if (aField != null && bField != null)
                        {
                            var avalue = aField.Value == null ? string.Empty : aField.Value.ToString();
                            var bvalue = bField.Value == null ? string.Empty : bField.Value.ToString();

                            var result = avalue.CompareToAsInt(bvalue) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                            if (result == 0)
                                return SortByNextNumber(a, b) * (sortOrder == SortOrder.Ascending ? 1 : -1);
                            else
                                return result;

                        }
                        else if (aField != null)
                            return -1;
                        else if (bField != null)
                            return 1;
                        else
                            return 0;
                    };

            // Priority order comes first and is never reversed by sortOrder: priority 1 sorts
            // before priority 2 in both directions. Equal priorities hand over to the same
            // comparator the non-priority path would pick for fieldType.
            Func<MetaDocumentVO, MetaDocumentVO, int> prototypePriority = (a, b) =>
                {
                    if (a != null && b != null && a.Type != null && b.Type != null)
                    {
                        if (a.Type.Priority > b.Type.Priority) return 1;
                        if (a.Type.Priority < b.Type.Priority) return -1;

                        switch (fieldType)
                        {
                            case DefinedFieldType.ModificationDate:
                                return simple(a, b);

                            case DefinedFieldType.CreationDate:
                                return simple(a, b);

                            case DefinedFieldType.Date:
                                return simple(a, b);

                            case DefinedFieldType.DualDate:
                                return simple(a, b);

                            case DefinedFieldType.PublicationPlace:
                                return simple(a, b);
                                
                            case DefinedFieldType.SequentialNumber:
                                return simple(a, b);

                            case DefinedFieldType.Boolean:
                                return simple(a, b);

                            case DefinedFieldType.MultilineText:
                                return stringAsInt(a, b);

                            case DefinedFieldType.Text:
                                return stringAsInt(a, b);

                            case DefinedFieldType.IntelligentText:
                                return stringAsInt(a, b);

                            case DefinedFieldType.ModificationUser:
                                return stringAsInt(a, b);

                            case DefinedFieldType.CreationUser:
                                return stringAsInt(a, b);

                            case DefinedFieldType.File:
                                return files(a, b);

                            case DefinedFieldType.RoleList:
                                return simpleList(a, b);

                            case DefinedFieldType.TextList:
                                return simpleList(a, b);

                            case DefinedFieldType.IntelligentTextList:
                                return simpleList(a, b);

                            case DefinedFieldType.FileList:
                                return simpleList(a, b);

                            case DefinedFieldType.RelationList:
                                return simpleList(a, b);

                            case DefinedFieldType.AccessList:
                                return simpleList(a, b);

                            default:
                                throw new Exception("Field type is not sortable");
                        }
                    }
                    
                    // A null document, or one without a Type, sorts before a document that has a
                    // Type.
                    if (a == null || a.Type == null)
                        return -1;
                    else
                        if (b == null || b.Type == null)
                            return 1;
                        else
                            return 0;

                };

            // The chain maps each sortable type to the same comparator as the switch above. Any
            // other value reaches the throw expression, so the exception surfaces when the
            // comparator is requested, not when it runs.
            return sortByDocumentPrototypePriority ? prototypePriority : ((fieldType == DefinedFieldType.ModificationDate) ? simple :
                                  (fieldType == DefinedFieldType.CreationDate) ? simple :
                                  (fieldType == DefinedFieldType.Date) ? simple :
                                  (fieldType == DefinedFieldType.DualDate) ? simple :
                                  (fieldType == DefinedFieldType.PublicationPlace) ? simple :
                                  (fieldType == DefinedFieldType.SequentialNumber) ? simple :
                                  (fieldType == DefinedFieldType.Boolean) ? simple :
                                  (fieldType == DefinedFieldType.MultilineText) ? stringAsInt :
                                  (fieldType == DefinedFieldType.Text) ? stringAsInt :
                                  (fieldType == DefinedFieldType.IntelligentText) ? stringAsInt :
                                  (fieldType == DefinedFieldType.ModificationUser) ? stringAsInt :
                                  (fieldType == DefinedFieldType.CreationUser) ? stringAsInt :
                                  (fieldType == DefinedFieldType.File) ? files :
                                  (fieldType == DefinedFieldType.RoleList) ? simpleList :
                                  (fieldType == DefinedFieldType.TextList) ? simpleList :
                                  (fieldType == DefinedFieldType.IntelligentTextList) ? simpleList :
                                  (fieldType == DefinedFieldType.FileList) ? simpleList :
                                  (fieldType == DefinedFieldType.RelationList) ? simpleList :
                                  (fieldType == DefinedFieldType.AccessList) ? simpleList :
                                  throw new Exception("Field type is not sortable"));
        }

        /// <summary>
        /// Breaks ties on internal numbers. Each side starts at -1, takes "Numer wewnętrzny
        /// dokumentu" if present, and then takes "Numer wewnętrzny wersji roboczej", which
        /// overrides it. For example, a with document number 12 against b with only project number
        /// 5 compares 12 to 5 and gives 1. A document with neither field, or with null values,
        /// stays at -1 and sorts before any non-negative number.
        /// </summary>
        static int SortByNextNumber(MetaDocumentVO a, MetaDocumentVO b)
        {
            long aNextNumber = -1;
            long bNextNumber = -1;

            if (a != null && a.ContainsField("Numer wewnętrzny dokumentu"))
            {
                long? temp = a.GetDocumentNextNumber();
                aNextNumber = temp ?? -1;
            }

            if (b != null && b.ContainsField("Numer wewnętrzny dokumentu"))
            {
                long? temp = b.GetDocumentNextNumber();
                bNextNumber = temp ?? -1;
            }

            if (a != null && a.ContainsField("Numer wewnętrzny wersji roboczej"))
            {
                aNextNumber = a.GetDocumentNextProjectNumber() ?? -1;
            }

            if (b != null && b.ContainsField("Numer wewnętrzny wersji roboczej"))
            {
                bNextNumber = b.GetDocumentNextProjectNumber() ?? -1;
            }

            return aNextNumber.CompareTo(bNextNumber);
        }

        /// <summary>
        /// Builds a short label from the primary type plus the matching internal number or LEX
        /// publication place, writing "" when that value is missing. A null Type or an unlisted
        /// primary type gives "Brak typu".
        /// </summary>
        public override string ToString()
        {
            var result = "Brak typu";
            if (Type != null)
            {
                result = "";
                if (Type.PrimaryType == MetaDocumentType.SollalorDocument)
                {
                    long? nextNumber = GetDocumentNextNumber();
                    result += "Dokument GARRIZA[Numer wewnętrzny dokumentu = " + (nextNumber != null ? nextNumber.ToString() : "\"\"") + "]";
                }
                else
                    if (Type.PrimaryType == MetaDocumentType.SollalorProject)
                    {
                        long? nextNumber = GetDocumentNextProjectNumber();
                        result += "Wersja robocza GARRIZA[Numer wewnętrzny wersji roboczej = " + (nextNumber != null ? nextNumber.ToString() : "\"\"") + "]";
                    }
                    else
                        if (Type.PrimaryType == MetaDocumentType.LexDocument)
                        {
                            string lexPublicationPlace = GetLexPublicationPlace();
                            result += "Dokument LEX[Publikator LEX = " + (lexPublicationPlace != null ? lexPublicationPlace : "\"\"") + "]";
                        }
                        else
                            result += "Brak typu";
            }
            return result;            
        }

        /// <summary>
        /// Collects searchable text from the field values. Each non-null field adds its text and
        /// then one space to the full text; some fields also feed the keywords, and a Text field
        /// named "Tytuł" becomes the title. Field types the switch does not handle, such as Boolean
        /// or File, add only the separating space. A failure while reading one field is logged as a
        /// warning and the loop moves on, keeping any text appended before the failure. Returns
        /// null when there are no fields.
        /// </summary>
        public Dictionary<string, string> ToLuceneTextWhitoutFiles()
        {
            if(Fields!=null && Fields.Count>0)
            {
                var documentLuceneParameters = new Dictionary<string, string>();
                StringBuilder documentText = new StringBuilder();
                StringBuilder documentKeywords = new StringBuilder();
                foreach(DefinedFieldVO field in Fields)
                {
                    if(field.Value != null)
                    {
                        // Every field with a non-null value must have AssignedDefinedField and
                        // Prototype set, since this switch reads them outside the try blocks.
                        switch(field.AssignedDefinedField.Prototype.Type)
                        {
                            case DefinedFieldType.Date:
                                try
                                {
                                    // Only the From side of a Date interval is written, as
                                    // two-digit day, two-digit month and four-digit year separated
                                    // by dots. A value that is not an IntervalVO adds nothing.
                                    if(field.Value is IntervalVO &&((IntervalVO)field.Value).From!=null)
                                    {
                                        DateTime? date = ((IntervalVO)field.Value).From.ToDateTime();
                                        if (date != null)
                                        {
                                            documentText.Append(((DateTime)date).ToString("dd.MM.yyyy"));

                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                }
                                break;

                            case DefinedFieldType.DualDate:
                                try
                                {
                                    // Writes From and then To, separated by a space, each only
                                    // when present and convertible to a DateTime.
                                    if (field.Value is IntervalVO)
                                    {
                                        if (((IntervalVO)field.Value).From != null)
                                        {
                                            DateTime? date = ((IntervalVO)field.Value).From.ToDateTime();
                                            if (date != null)
                                            {
                                                documentText.Append(((DateTime)date).ToString("dd.MM.yyyy"));
                                                documentText.Append(" ");

                                            }
                                        } 
                                        if (((IntervalVO)field.Value).To != null)
                                        {
                                            DateTime? date = ((IntervalVO)field.Value).To.ToDateTime();
                                            if (date != null)
                                            {
                                                documentText.Append(((DateTime)date).ToString("dd.MM.yyyy"));

                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                }
                                break;

                            case DefinedFieldType.MultilineText:
                                try
                                {
                                    documentText.Append(field.Value);
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;
                            
                            case DefinedFieldType.TextList:
                                try
                                {
                                    if ( field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype != null )
                                    {
                                        // Every TextList entry goes to the keywords and none to
                                        // the full text, whatever the field name. A value that is
                                        // not a List<string> throws InvalidCastException, which is
                                        // only logged.
                                        if (field.AssignedDefinedField.Prototype.Name == "Słowa kluczowe")
                                        {
                                            foreach (string data in (List<string>) field.Value)
                                            {
                                                string textFilterData = data;

                                                documentKeywords.Append(textFilterData);
                                                documentKeywords.Append(" ");
                                            }
                                        }
                                        else
                                        {
                                            foreach (string data in (List<string>) field.Value)
                                            {
                                                string textFilterData = data;

                                                documentKeywords.Append(textFilterData);
                                                documentKeywords.Append(" ");
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;
                                
                            case DefinedFieldType.Text:
                                try
                                {
                                    // A Text field named "Tytuł" is kept whole as the title
                                    // instead of going into the full text. Dictionary.Add throws
                                    // on a second such field, and the catch only logs it, so the
                                    // first title is kept.
                                    if (field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype!=null && field.AssignedDefinedField.Prototype.Name == "Tytuł")
                                        documentLuceneParameters.Add(DOCUMENT_TITLE, (string)field.Value);
                                    else
                                        documentText.Append(field.Value);
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;

                            case DefinedFieldType.IntelligentText:
                                try
                                {
                                    // The value must be a WordVO. Its short and full names go into
                                    // the full text and, for a field named "Słowa kluczowe", into
                                    // the keywords as well.
                                    documentText.Append(((WordVO)field.Value).ShortName);
                                    documentText.Append(" ");
                                    documentText.Append(((WordVO)field.Value).FullName);
                                    if (field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype != null && field.AssignedDefinedField.Prototype.Name == "Słowa kluczowe")
                                    {
                                        documentKeywords.Append(((WordVO)field.Value).ShortName);
                                        documentKeywords.Append(" ");
                                        documentKeywords.Append(((WordVO)field.Value).FullName);
                                        documentKeywords.Append(" ");
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;

                            case DefinedFieldType.IntelligentTextList:
                                try
                                {
                                    // List entries go only into the full text, never into the
                                    // keywords, whatever the field name.
                                    foreach (WordVO data in (List<WordVO>) field.Value)
                                    {
                                        documentText.Append(data.ShortName);
                                        documentText.Append(" ");
                                        documentText.Append(data.FullName);
                                        documentText.Append(" ");
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;

                            case DefinedFieldType.PublicationPlace:
                                try
                                {
                                    // This text comes from the "Miejsce publikacji" field through
                                    // GetPublicationPlace and GetShortPublicationPlace, not from
                                    // this field's own value, so any PublicationPlace field adds
                                    // that same text. A null result appends nothing.
                                    documentText.Append(GetPublicationPlace());
                                    documentText.Append(" ");
                                    documentText.Append(GetShortPublicationPlace());
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;

                            case DefinedFieldType.SequentialNumber:
                                try
                                {
                                    documentText.Append(field.Value);
                                }
                                catch (Exception e)
                                {
                                    Logger.Warn(e.Message);
                                } 
                                break;
                        }
                        documentText.Append(" ");
                    }
                }
                // Only runs of the space character collapse to one space; tabs and line breaks
                // from multiline text are kept. Single leading and trailing spaces remain, so "a
                // b " becomes "a b ". The title is stored as it is, without this step.
                string regExp2 = @" +";
                Regex RE2 = new Regex(regExp2, RegexOptions.Compiled);
                documentLuceneParameters.Add(FULL_DOCUMENT_TEXT, RE2.Replace(documentText.ToString()," "));
                documentLuceneParameters.Add(DOCUMENT_KEYWORDS, RE2.Replace(documentKeywords.ToString()," "));
                return documentLuceneParameters;
            }
            else
                return null;
            
        }

        /// <summary>
        /// Joins the full text, then the keywords, then the title, each only when non-empty, with a
        /// space after the keywords and after the title, and trims both ends. The full text already
        /// ends with the per-field separator, so the parts stay apart. Null parameters give the
        /// empty string.
        /// </summary>
        public string ToFullLuceneTextWhitoutFiles()
        {
            Dictionary<string, string> parameters = ToLuceneTextWhitoutFiles();
            var result = string.Empty;
            if (parameters == null)
                return result;
            if (parameters.ContainsKey(FULL_DOCUMENT_TEXT) && string.IsNullOrEmpty(parameters[FULL_DOCUMENT_TEXT]) == false)
                result += parameters[FULL_DOCUMENT_TEXT];
            if (parameters.ContainsKey(DOCUMENT_KEYWORDS) && string.IsNullOrEmpty(parameters[DOCUMENT_KEYWORDS]) == false)
                result += parameters[DOCUMENT_KEYWORDS] + " ";
            if (parameters.ContainsKey(DOCUMENT_TITLE) && string.IsNullOrEmpty(parameters[DOCUMENT_TITLE]) == false)
                result += parameters[DOCUMENT_TITLE] + " ";
            return result.Trim();
        }
        /// <summary>
        /// A missing field or null value gives an empty list rather than null. Otherwise the stored
        /// collection is turned into a List&lt;AccessVO&gt; through CollectionsUtils.
        /// </summary>
        public List<AccessVO> GetAccessList()
        {
            var field = DocumentField("Lista grup dostępu");
            if (field != null && field.Value != null)
                return CollectionsUtils.CollectionToList<AccessVO>(field.Value);

            return new List<AccessVO>();
        }

        /// <summary>
        /// Same rule as GetAccessList, for the "Lista grup powiadomień" field and RoleVO items.
        /// </summary>
        public List<RoleVO> GetEventerRoleList()
        {
            var field = DocumentField("Lista grup powiadomień");
            if (field != null && field.Value != null)
                return CollectionsUtils.CollectionToList<RoleVO>(field.Value);

            return new List<RoleVO>();
        }
        /// <summary>
        /// Reads the From side of the "Data dokumentu" interval. Returns null when the field is
        /// missing, its value is not an IntervalVO, or From is null. The returned DateVO may still
        /// be empty.
        /// </summary>
        public Savant.Service.VO.DateVO GetDocumentDateVO()
        {
            var field = DocumentField("Data dokumentu");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null && interval.From != null)
                {
                    return interval.From;
                }
            }
            return null;
        }
        
        /// <summary>
        /// An empty DateVO counts as no date, so callers get null instead of a conversion of it.
        /// </summary>
        public DateTime? GetDocumentDate()
        {
            Savant.Service.VO.DateVO date = GetDocumentDateVO();
            if (date != null && !date.IsEmpty)
                return date.ToDateTime();
            return null;
        }

        /// <summary>
        /// Formats the date as two-digit day, two-digit month and four-digit year separated by
        /// dots, and returns null when there is no usable date.
        /// </summary>
        public string GetDocumentDateString()
        {
            DateTime? date = GetDocumentDate();
            if (date.HasValue)
                return date.Value.ToString("dd.MM.yyyy");
            return null;
        }

        /// <summary>
        /// Same pattern as GetDocumentDateVO, for the "Data publikacji" field.
        /// </summary>
        public Savant.Service.VO.DateVO GetDocumentPublicationDateVO()
        {
            var field = DocumentField("Data publikacji");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null && interval.From != null)
                {
                    return interval.From;
                }
            }
            return null;
        }
        public DateTime? GetDocumentPublicationDate()
        {
            Savant.Service.VO.DateVO date = GetDocumentPublicationDateVO();
            if (date != null && !date.IsEmpty)
                return date.ToDateTime();
            return null;
        }

        /// <summary>
        /// Returns the whole interval. A value of another type gives null, because it is read with
        /// as.
        /// </summary>
        public IntervalVO GetDocumentEffectDate()
        {
            var field = DocumentField("Data obowiązywania");
            if (field != null && field.Value != null)
                return field.Value as IntervalVO;

            return null;
        }

        /// <summary>
        /// Uses the From side only, and returns null when it is absent or empty.
        /// </summary>
        public DateTime? GetDocumentEffectDateFrom()
        {
            IntervalVO date = GetDocumentEffectDate();
            if (date != null && date.From != null && !date.From.IsEmpty)
                return date.From.ToDateTime();
            return null;
        }

        /// <summary>
        /// Uses the To side only; an open or empty end gives null.
        /// </summary>
        public DateTime? GetDocumentEffectDateTo()
        {
            IntervalVO date = GetDocumentEffectDate();
            if (date != null && date.To != null && !date.To.IsEmpty)
                return date.To.ToDateTime();
            return null;
        }
		
         /// <summary>
         /// GetDocumentStatus reads this value as the repeal date; only the From side of the
         /// interval is used.
         /// </summary>
         public Savant.Service.VO.DateVO GetDocumentFinalEffectDateVO()
        {
            var field = DocumentField("Uchylenie z dniem");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null && interval.From != null)
                {
                    return interval.From;
                }
            }
            return null;
        }
         public DateTime? GetDocumentFinalEffectDate()
        {

            var date = GetDocumentFinalEffectDateVO();
            if (date != null && !date.IsEmpty)
                return date.ToDateTime();
            return null;
        }

        /// <summary>
        /// Returns an empty list when the field is absent, so callers such as IsDocumentOverrided
        /// can loop without a null check.
        /// </summary>
        public List<RelationEdgeVO> GetDocumentRelations()
        {
            var field = DocumentField("Relacje");
            if (field != null && field.Value != null)
                return CollectionsUtils.CollectionToList<RelationEdgeVO>(field.Value);

            return new List<RelationEdgeVO>();
        }

        /// <summary>
        /// Returns the first author's full name only. Gives null when the value is not a
        /// List&lt;WordVO&gt; or the list is empty.
        /// </summary>
        public string GetDocumentAuthor()
        {
            var field = DocumentField("Autorzy");
            if (field != null && field.Value != null)
            {
                var list = field.Value as List<WordVO>;
                if (list != null && list.Count > 0)
                {
                    return list.First().FullName;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the field is missing or its value is not a List&lt;WordVO&gt;, and an
        /// empty list when that list has no authors.
        /// </summary>
        public List<string> GetDocumentAuthorsFullName()
        {
            var field = DocumentField("Autorzy");
            if (field != null && field.Value != null)
            {
                var list = field.Value as List<WordVO>;
                var result = new List<string>();
                if (list != null)
                {
                    foreach(WordVO word in list)
                    {
                        result.Add(word.FullName);
                    }
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetDocumentAuthorsFullName, this accepts any stored collection and converts it
        /// through CollectionsUtils instead of requiring a List&lt;WordVO&gt;. Returns null when
        /// the field is absent.
        /// </summary>
        public List<WordVO> GetDocumentAuthors()
        {
            var field = DocumentField("Autorzy");
            if (field != null && field.Value != null)
            {
                return CollectionsUtils.CollectionToList<WordVO>(field.Value);

            }
            return null;
        }

        public string GetDocumentNumber()
        {
            var field = DocumentField("Numer");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }

        /// <summary>
        /// Convert.ToInt64 accepts numeric values and numeric strings. A value it cannot convert
        /// throws instead of giving null.
        /// </summary>
        public long? GetDocumentNextNumber()
        {
            var field = DocumentField("Numer wewnętrzny dokumentu");
            if (field != null && field.Value != null)
                return Convert.ToInt64(field.Value);

            return null;
        }

        /// <summary>
        /// Uses the same conversion rule for the project number. SortByNextNumber prefers this
        /// number over the document number when both exist.
        /// </summary>
        public long? GetDocumentNextProjectNumber()
        {
            var field = DocumentField("Numer wewnętrzny wersji roboczej");
            if (field != null && field.Value != null)
                return Convert.ToInt64(field.Value);

            return null;
        }

        public string GetDocumentTitle()
        {
            var field = DocumentField("Tytuł");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }

        /// <summary>
        /// Only the first file stored in "Treść dokumentu" is returned.
        /// </summary>
        public FileInfoVO GetDocumentText()
        {
            var field = DocumentField("Treść dokumentu");
            if (field != null && field.Value != null)
            {
                var list = CollectionsUtils.CollectionToList<FileInfoVO>(field.Value);
                if (list != null && list.Count > 0)
                {
                    return list.First();
                }
            }
            return null;
        }

        public Guid? GetDocumentTextGuid()
        {
            FileInfoVO file = GetDocumentText();
            if(file!=null)
                return file.ID;
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when the field is absent.
        /// </summary>
        public List<FileInfoVO> GetDocumentAttachments()
        {
            var field = DocumentField("Załączniki");
            if (field != null && field.Value != null)
                return CollectionsUtils.CollectionToList<FileInfoVO>(field.Value);

            return null;
        }

        /// <summary>
        /// Returns null both when there are no attachments and when the attachment list is empty.
        /// </summary>
        public List<Guid> GetDocumentAttachmentsGuids()
        {
            List<FileInfoVO> attachments = GetDocumentAttachments();
            if (attachments != null && attachments.Count > 0)
            {
                var resultGuids = new List<Guid>();
                foreach (FileInfoVO attachment in attachments)
                    resultGuids.Add(attachment.ID);
                return resultGuids;
            }
            else
                return null;
        }

        /// <summary>
        /// With a document text file, the result is "[" followed by its Guid, then a comma and a
        /// Guid for each attachment, then "]": "[t,a1,a2]", or "[t]" with no attachments. With no
        /// files at all, the result is the empty string.
        /// </summary>
        public string GetAllFilesGuidsText()
        {
            var result = new StringBuilder();
            Guid? documentTextGuid = GetDocumentTextGuid();
            if(documentTextGuid!=null)
            {
                result.Append("[");
                result.Append(Convert.ToString(documentTextGuid));
            }
            
            List<Guid> attachmentsGuids = GetDocumentAttachmentsGuids();
            if (attachmentsGuids!=null && attachmentsGuids.Count>0)
            {
                foreach (Guid attachmentGuid in attachmentsGuids)
                {
                    result.Append(",");
                    result.Append(Convert.ToString(attachmentGuid));
                }
                result.Append("]");
            }
            else if (documentTextGuid != null)
                result.Append("]");
            return result.ToString();
        }

        /// <summary>
        /// Gathers files, in field order, from every File or FileList field except "Treść
        /// dokumentu" and "Załączniki". A File value goes through CollectionsUtils just like a list
        /// value.
        /// </summary>
        public List<FileInfoVO> GetOtherFiles()
        {
            if (Fields != null && Fields.Count > 0)
            {
                var otherFiles = new List<FileInfoVO>();
                foreach (DefinedFieldVO field in Fields)
                {
                    if (field.Value != null && field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype != null 
                        && (field.AssignedDefinedField.Prototype.Type == DefinedFieldType.File ||
                         field.AssignedDefinedField.Prototype.Type == DefinedFieldType.FileList) &&
                        field.AssignedDefinedField.Prototype.Name != "Treść dokumentu" && 
                        field.AssignedDefinedField.Prototype.Name != "Załączniki")
                    {
                        List<FileInfoVO> fields = CollectionsUtils.CollectionToList<FileInfoVO>(field.Value);
                        otherFiles.AddRange(fields);
                    }
                }
                return otherFiles;
            }
            else
                return new List<FileInfoVO>();
        }

        /// <summary>
        /// Returns null when no other files exist, rather than an empty list.
        /// </summary>
        public List<Guid> GetOtherFilesGuids()
        {
            List<FileInfoVO> files = GetOtherFiles();
            if (files != null && files.Count > 0)
            {
                var fileGuids = new List<Guid>();
                foreach (FileInfoVO file in files)
                    fileGuids.Add(file.ID);
                return fileGuids;
            }
            else
                return null;
        }

        /// <summary>
        /// Uses a direct cast, so a value of another type throws InvalidCastException instead of
        /// returning null.
        /// </summary>
        public PublicationPlaceVO GetPublicationPlaceVO ()
        {
            var field = DocumentField("Miejsce publikacji");
            if (field != null && field.Value != null)
                return (PublicationPlaceVO)field.Value;

            return null;
        }

        /// <summary>
        /// Gives the long form through ToFullString, while GetShortPublicationPlace gives ToString.
        /// Both return null when the place has no Prototype.
        /// </summary>
        public string GetPublicationPlace()
        {
            PublicationPlaceVO place = GetPublicationPlaceVO();
            if (place != null && place.Prototype != null)
                return place.ToFullString();
            return null;
        }

        public string GetShortPublicationPlace()
        {
            PublicationPlaceVO place = GetPublicationPlaceVO();
            if(place!= null && place.Prototype!=null)
                return place.ToString();
            return null;
        }
		
        /// <summary>
        /// Returns null when the field is missing or its value is not a string.
        /// </summary>
        public string GetLexPublicationPlace()
        {
            var field = DocumentField("Error 1.2: NOT TO BE SHOWN");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }
		
        /// <summary>
        /// Returns null when the field is absent; otherwise the stored collection is converted to a
        /// list of strings.
        /// </summary>
        public List<string> GetPhrasesList()
        {
            var field = DocumentField("Lista haseł");
            if (field != null && field.Value != null)
            {
                var result = CollectionsUtils.CollectionToList<string>(field.Value) ;
                return result;
            }

            return null;
        }
		
        public string GetDocumentCreatingUser()
        {
            var field = DocumentField("Dodany przez");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }

        /// <summary>
        /// Unlike the other date getters, this returns From even when it is null.
        /// GetDocumentCreationDate handles that case by returning null.
        /// </summary>
        public Savant.Service.VO.DateVO GetDocumentCreationDateVO()
        {
            var field = DocumentField("Data dodania");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null)
                {
                    return interval.From;
                }
            }
            return null;
        }

        public DateTime? GetDocumentCreationDate()
        {
            Savant.Service.VO.DateVO vo = GetDocumentCreationDateVO();
            if (vo!=null && !vo.IsEmpty)
                return vo.ToDateTime();
            return null;
        }

        public string GetDocumentModifyingUser()
        {
            var field = DocumentField("Ostatnio modyfikowany przez");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }

        public Savant.Service.VO.DateVO GetDocumentModificationDateVO()
        {
            var field = DocumentField("Data ostatniej modyfikacji");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null && interval.From != null)
                {
                    return interval.From;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the modification date is missing or empty, like the other date
        /// conversions here.
        /// </summary>
        public DateTime? GetDocumentModificationDate()
        {
            Savant.Service.VO.DateVO vo = GetDocumentModificationDateVO();
            if (vo!=null && !vo.IsEmpty)
                return vo.ToDateTime();
            return null;
        }

        /// <summary>
        /// A missing field, a null value or a non-bool value all give false.
        /// </summary>
        public bool IsDocumentPublishInBip()
        {
            var field = DocumentField("Opublikowany w PSI");
            if (field != null && field.Value != null)
            {
                bool? result = field.Value as bool?;
                return (result!=null && (bool)result);
            }
            return false;
        }

        public string GetDocumentsBipPublishingUser()
        {
            var field = DocumentField("Opublikowany w PSI przez");
            if (field != null && field.Value != null)
                return field.Value as string;

            return null;
        }

        /// <summary>
        /// Goes straight to a DateTime, returning null when the field, the interval or its From is
        /// missing, or when the date is empty.
        /// </summary>
        public DateTime? GetDocumentBipPublicationDate()
        {
            var field = DocumentField("Data opublikowania w PSI");
            if (field != null && field.Value != null)
            {
                var interval = field.Value as IntervalVO;
                if (interval != null && interval.From != null && !interval.From.IsEmpty)
                {
                    return interval.From.ToDateTime();
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan used by AddField. Unlike DocumentField, it skips fields without an assigned
        /// definition or prototype, and it neither reads nor fills the cache.
        /// </summary>
        private DefinedFieldVO GetField(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName) == false && Fields != null && Fields.Count > 0)
            {
                foreach (DefinedFieldVO field in Fields)
                {
                    if (field.AssignedDefinedField != null && field.AssignedDefinedField.Prototype != null && field.AssignedDefinedField.Prototype.Name == fieldName)
                    {
                        return field;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// The hash depends on ID alone, so documents with equal IDs share a hash whatever their
        /// fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)ID;
        }


        [Transient]
        public bool Deleted = false;

        [Transient]
        public List<string> AllPhrasesForDeletedDocument = null;

        [Transient]
        public Savant.Service.VO.DateVO ModificationDate;
        

        public AccessVO UserEventer;


        public AccessType CurrentUserAccess;
    }
}
