/*
 * Holds one document or SollalorProject version as a type plus a list of defined fields, and
 * derives everything else from those fields, looked up by their prototype name. DocumentField
 * scans Fields and memoizes hits in a private name cache. DocumentFieldValue, GetDocumentStatus,
 * the relation checks and ToString all read through that cache. GetDocumentStatus turns archive
 * flags, relations and the validity interval into an EffectStatus for a given day, and
 * IsDocumentInStatus filters on it. GetCompareToFunction builds sort comparers per field type,
 * several of which fall back to the internal number on ties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ELDETEC.GARRIZA.VO.Extensions;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Klasa przechowująca metadane określonej wersji dokumentu lub projektu. Aby w locie stwierdzić co 
    /// kryje się w tej strukturze należy skorzystać z DocumentField ewentualnie użyć
    /// DocumentFieldValue
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(RelationEdgeVO))]
    [XmlInclude(typeof(DateVO))]
    [XmlInclude(typeof(List<FileInfoVO>))]
    [XmlInclude(typeof(AssignedDefinedFieldPrototypeVO))]
    [XmlInclude(typeof(DefinedFieldPrototypeVO))]
    [XmlInclude(typeof(List<RelationEdgeVO>))]
    [XmlInclude(typeof(PublicationPlaceVO))]
    [XmlInclude(typeof(RelationEdgeVO))]
    [XmlInclude(typeof(PhraseVO))]
    [XmlInclude(typeof(FileInfoVO))]
    [XmlInclude(typeof(RelationPrototypeVO))]
    [XmlInclude(typeof(RelationEdgePrototypeVO))]
    [XmlInclude(typeof(IntervalVO))]
    [XmlInclude(typeof(List<Int64>))]
    public class MetaDocumentVO : UniqueObjectVO
    {
        /// <summary>
        /// Typ dokumentu żada wartość nie może być pusta (null)
        /// </summary>
        public MetaDocumentTypeVO Type;
        /// <summary>
        /// Pola dokumentu
        /// </summary>
        public List<DefinedFieldVO> Fields;
        /// <summary>
        /// Data modyfikacji wersji dokumentu/projektu w garriza
        /// </summary>
        [NonSerialized]
        public DateVO ModificationDate;
        /// <summary>
        /// Maps a field name to the DefinedFieldVO found for it in Fields. Entries are added on the
        /// first hit and never removed, so replacing a field object in Fields after a lookup leaves
        /// the old object being returned. Names that are not found are not cached, so a field added
        /// later is still found.
        /// </summary>
        private Dictionary<string, DefinedFieldVO> FieldsCache = new Dictionary<string, DefinedFieldVO>();
        public AccessVO UserEventer;
        public Enums.AccessType CurrentUserAccess;
        /// <summary>
        /// Wartość pola dokumentu
        /// </summary>
        /// <param name="name">Nazwa pola</param>
        /// <returns></returns>
        public object DocumentFieldValue(string name)
        {
            // Null or empty names and unknown fields both yield null, so a null result cannot tell
            // a missing field from a field holding null. Callers that need the difference, like
            // GetDocumentStatus, call DocumentField first.
            if (!string.IsNullOrEmpty(name))
            {
                DefinedFieldVO x = this.DocumentField(name);
                if (x != null)
                    return x.Value;
            }
            return null;
        }
        /// <summary>
        /// Pole dokumentu lub null
        /// </summary>
        /// <param name="name">Nazwa pola</param>
        /// <returns></returns>
        public DefinedFieldVO DocumentField(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (this.FieldsCache.ContainsKey(name))
                {
                    return this.FieldsCache[name];
                }
                else
                {
                    // Linear scan in list order: with duplicate prototype names the first match
                    // wins and is the one cached.
                    for (int i = 0; i < this.Fields.Count; i++)
                    {
                        DefinedFieldVO field = this.Fields[i];
                        // Every field must have AssignedDefinedField and its Prototype set, since
                        // both are dereferenced without checks.
                        if (field.AssignedDefinedField.Prototype.Name == name)
                        {
                            this.FieldsCache.Add(name, field);
                            return field;
                        }
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Oblicza stan w jakim znajduje się dokument.
        /// </summary>
        /// <returns></returns>
        public Enums.EffectStatus GetDocumentStatus(DateVO date)
        {
            // Only for SollalorDocument, a "Nieoceniony co do obowiązywania" field holding true
            // returns Unknown. Any other value is turned into null by the as cast. That, or a
            // missing field, falls through to the general rules below.
            if (this.Type.PrimaryType == Enums.MetaDocumentType.SollalorDocument)
            {
                if (this.DocumentField("Nieoceniony co do obowiązywania") != null && (this.DocumentFieldValue("Nieoceniony co do obowiązywania") as bool?) == true)
                {
                    return Enums.EffectStatus.Unknown;
                }
            }
            // SollalorProject never looks at dates. It is Archive when "Archiwalny" holds true and
            // InEffect in every other case, including a missing field or a null value.
            if (this.Type.PrimaryType == Enums.MetaDocumentType.SollalorProject)
            {
                if (this.DocumentField("Archiwalny") != null)
                {
                    // The direct cast to bool? accepts null or a boxed bool; a value of any other
                    // type throws InvalidCastException.
                    bool? dTmp = (bool?)this.DocumentFieldValue("Archiwalny");
                    if (dTmp.HasValue != false && dTmp.Value == true)
                    {
                        return Enums.EffectStatus.Archive;
                    }
                    else
                        return Enums.EffectStatus.InEffect;
                }
                else
                    return Enums.EffectStatus.InEffect;
            }
            else
            {
                // Every other type, SollalorDocument included, checks in this order: the archive
                // flag, unification, the "Uchylenie z dniem" date, then the "Data obowiązywania"
                // interval. The first rule that matches decides.
                if (this.DocumentField("Archiwalny") != null)
                {
                    bool? dTmp = (bool?)this.DocumentFieldValue("Archiwalny");
                    if (dTmp.HasValue != false && dTmp.Value == true)
                    {
                        return Enums.EffectStatus.Archive;
                    }
                }

                // A document with a matching "ujednolicany przez" relation is Unknown before any
                // date is examined.
                if (this.IsDocumentUnificated())
                {
                    return Enums.EffectStatus.Unknown;
                }

                // An empty date means the current moment. The date argument itself must not be
                // null, because IsEmpty is called on it.
                DateVO now = date.IsEmpty() ? new DateVO(DateTime.Now) : date;

                if (this.DocumentField("Uchylenie z dniem") != null)
                {
                    IntervalVO interval = (IntervalVO)this.DocumentFieldValue("Uchylenie z dniem");
                    DateVO overridedDate = interval != null ? interval.From : null;

                    // Archive when From is before now, or falls on the same calendar day. The
                    // direct Year, Month and Day check makes today count even when CompareTo does
                    // not return -1. From three days before now gives Archive; From tomorrow falls
                    // through.
                    if (overridedDate != null && !overridedDate.IsEmpty() && (overridedDate.CompareTo(now) == -1 || (overridedDate.Year == now.Year && overridedDate.Month == now.Month && overridedDate.Day == now.Day)))
                    {
                        return Enums.EffectStatus.Archive;
                    }
                }

                // Jeżeli zdefiniowano pole Data obowiązywania
                if (this.DocumentField("Data obowiązywania") != null)
                {
                    IntervalVO interval = (IntervalVO)this.DocumentFieldValue("Data obowiązywania");
                    DateVO start = null;
                    DateVO end = null;
                    if (interval != null)
                    {
                        start = interval.From;
                        end = interval.To;
                    }


                    // An effective "uchylony przez" relation wins over the interval, giving
                    // Archive even while now lies inside it.
                    if (this.IsDocumentOverrided(now))
                    {
                        return Enums.EffectStatus.Archive;
                    }

                    // WildCardCompareTo results are read like CompareTo, with 1 meaning the left
                    // side is later. A start later than its end is treated as Archive.
                    if (start.WildCardCompareTo(end) == 1)
                    {
                        return Enums.EffectStatus.Archive;
                    }

                    // Both ends are inclusive, so now equal to start or to end is InEffect. A
                    // start 3 days before now with an end 3 days after gives InEffect.
                    if (start.WildCardCompareTo(now) != 1 && now.WildCardCompareTo(end) != 1)
                    {
                        return Enums.EffectStatus.InEffect;
                    }

                    // Not yet started: a start after now gives Awating.
                    if (start.WildCardCompareTo(now) == 1)
                    {
                        return Enums.EffectStatus.Awating;
                    }

                    // Already ended: an end before now gives Archive.
                    if (end.WildCardCompareTo(now) == -1)
                    {
                        return Enums.EffectStatus.Archive;
                    }

                    // Reached only when the comparisons above disagree with each other, for
                    // example now later than end while end is not earlier than now.
                    throw new Exception("GetDocumentStatus failed");
                }
                else
                {
                    // Without a "Data obowiązywania" field the status is Unknown.
                    return Enums.EffectStatus.Unknown;
                }
            }

        }
        /// <summary>
        /// Sprawdza czy dokument znajduje się we wskazanym stanie
        /// </summary>
        /// <param name="status">Interesujący stan</param>
        /// <returns>True jeżeli stan jest interesujący</returns>
        public bool IsDocumentInStatus(Enums.EffectStatus status, DateVO date)
        {
            // All matches without computing a status, so it never reaches the throwing path in
            // GetDocumentStatus.
            if (status == Enums.EffectStatus.All)
            {
                return true;
            }

            return (this.GetDocumentStatus(date) == status);
        }

        public bool IsDocumentOverrided(DateVO now)
        {
            // Reads "Relacje" as a list of RelationEdgeVO; the cast and the loop need that field
            // to exist and hold such a list.
            List<RelationEdgeVO> relations = (List<RelationEdgeVO>)DocumentFieldValue("Relacje");
            for (int i = 0; i < relations.Count; i++)
            {
                // A relation matches when its prototype's passive name is "uchylony przez" and its
                // Passive end is this document's ID as text, so ID 42 matches Passive "42". It
                // counts only once its EffectDate is not later than now.
                if (relations[i].RelationEdgePrototype.RelationPrototype.PassiveName == "uchylony przez")
                {
                    if (relations[i].Passive == this.ID.ToString())
                    {
                        if (relations[i].EffectDate.WildCardCompareTo(now) != 1)
                        {
                            return true;
                        }
                    }
                }
            }
            
            return false;
        }

        public bool IsDocumentUnificated()
        {
            if (this.Type.PrimaryType == Enums.MetaDocumentType.SollalorDocument)
            {
                // Only SollalorDocument reads "Relacje" here; every other type returns false
                // without touching relations.
                List<RelationEdgeVO> relations = (List<RelationEdgeVO>)DocumentFieldValue("Relacje");
                for (int i = 0; i < relations.Count; i++)
                {
                    // One "ujednolicany przez" relation with this document as Passive is enough.
                    // Unlike IsDocumentOverrided, no date is checked.
                    if (relations[i].RelationEdgePrototype.RelationPrototype.PassiveName == "ujednolicany przez")
                    {
                        if (relations[i].Passive == this.ID.ToString())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Funkcja function zwracająca obiekt porównujący dwa MetaDocumentVO
        /// </summary>
        public static Func<MetaDocumentVO, MetaDocumentVO, int> GetCompareToFunction(string fieldName, Enums.DefinedFieldType fieldType, Enums.SortOrder sortOrder)
        {
            // Each sortable field type gets a closure over fieldName and sortOrder. The field type
            // decides how values compare. Documents lacking the field sort after those that have
            // it in both directions, because those -1 and 1 results are not multiplied by the
            // order sign.
            switch (fieldType)
            {
                case Enums.DefinedFieldType.Text:
                case Enums.DefinedFieldType.MultilineText:
                case Enums.DefinedFieldType.IntelligentText:
                case Enums.DefinedFieldType.ModificationUser:
                case Enums.DefinedFieldType.CreationUser:
                    return (MetaDocumentVO a, MetaDocumentVO b) =>
                    {
                        DefinedFieldVO af = a.DocumentField(fieldName);
                        DefinedFieldVO bf = b.DocumentField(fieldName);

                        if (af != null && bf != null)
                        {
                            // Null values compare as empty strings, through the CompareToAsInt
                            // extension.
                            string ao = ((af.Value == null) ? string.Empty : af.Value.ToString());
                            string bo = ((bf.Value == null) ? string.Empty : bf.Value.ToString());

                            // The order sign multiplies the result, so Descending turns 1 into -1.
                            int aor = ((ao.CompareToAsInt(bo)) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1));

                            // Ties fall back to SortByNextNumber in the same direction, so equal
                            // texts are ordered by internal number.
                            if (aor == 0)
                                return (SortByNextNumber(a, b) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1));
                            else
                                return aor;

                        }
                        else if (af != null && bf == null)
                        {
                            return -1;
                        }
                        else if (af == null && bf != null)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    };
                case Enums.DefinedFieldType.ModificationDate:
                case Enums.DefinedFieldType.CreationDate:
                case Enums.DefinedFieldType.Date:
                case Enums.DefinedFieldType.DualDate:
                case Enums.DefinedFieldType.PublicationPlace:
                case Enums.DefinedFieldType.SequentialNumber:
                case Enums.DefinedFieldType.Boolean:
                    return (MetaDocumentVO a, MetaDocumentVO b) =>
                    {
                        DefinedFieldVO af = a.DocumentField(fieldName);
                        DefinedFieldVO bf = b.DocumentField(fieldName);



                        if (af != null && bf != null)
                        {
                            // A non-null value that is not IComparable makes the cast throw.
                            // Comparer.Default puts a null value before any non-null one.
                            IComparable ao = (IComparable)af.Value;
                            IComparable bo = (IComparable)bf.Value;
                            int aor = ((Comparer.Default.Compare(ao, bo)) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1));
                            if (aor == 0)
                                return (SortByNextNumber(a, b) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1));
                            else
                                return aor;
                        }
                        else if (af != null && bf == null)
                        {
                            return -1;
                        }
                        else if (af == null && bf != null)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    };
                case Enums.DefinedFieldType.RoleList:
                case Enums.DefinedFieldType.TextList:
                case Enums.DefinedFieldType.IntelligentTextList:
                case Enums.DefinedFieldType.FileList:
                case Enums.DefinedFieldType.RelationList:
                case Enums.DefinedFieldType.AccessList:
                    return (MetaDocumentVO a, MetaDocumentVO b) =>
                    {
                        DefinedFieldVO af = a.DocumentField(fieldName);
                        DefinedFieldVO bf = b.DocumentField(fieldName);

                        if (af != null && bf != null)
                        {
                            // Each value must implement IList. Its items are copied to a new list
                            // and compared pairwise from the front.
                            List<Object> ao = ((IList)af.Value).Cast<Object>().ToList();
                            List<Object> bo = ((IList)bf.Value).Cast<Object>().ToList();

                            if (ao.Count > 0 && bo.Count > 0)
                            {
                                int aec = 0;

                                // Stops at the first unequal pair or when either list runs out. A
                                // shared prefix gives 0, so [1, 2] against [1] returns 0. Ties
                                // here do not use SortByNextNumber.
                                while (aec == 0 && ao.Count > 0 && bo.Count > 0)
                                {
                                    IComparable aom = (IComparable)ao.First();
                                    IComparable bom = (IComparable)bo.First();

                                    // GetRange drops the head by copying the remaining items on
                                    // every step.
                                    ao = ao.GetRange(1, ao.Count - 1);
                                    bo = bo.GetRange(1, bo.Count - 1);

                                    aec = aom.CompareTo(bom) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1);
                                }

                                return aec;
                            }
                            else
                            {
                                // An empty list counts as a missing field and sorts after a
                                // non-empty one; two empty lists compare equal.
                                if (ao.Count == 0)
                                {
                                    af = null;
                                }

                                if (bo.Count == 0)
                                {
                                    bf = null;
                                }
                            }
                        }
                        if (af != null && bf == null)
                        {
                            return -1;
                        }
                        else if (af == null && bf != null)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    };
                case Enums.DefinedFieldType.File:
                    return (MetaDocumentVO a, MetaDocumentVO b) =>
                    {
                        DefinedFieldVO af = a.DocumentField(fieldName);
                        DefinedFieldVO bf = b.DocumentField(fieldName);

                        if (af != null && bf != null)
                        {
                            List<FileInfoVO> ao = ((List<FileInfoVO>)af.Value);
                            List<FileInfoVO> bo = ((List<FileInfoVO>)bf.Value);
                            // Null file lists are treated as empty.
                            if (ao == null)
                            {
                                ao = new List<FileInfoVO>();
                            }
                            if (bo == null)
                            {
                                bo = new List<FileInfoVO>();
                            }
                            if (ao.Count > 0 && bo.Count > 0)
                            {
                                // Only the Name of the first file in each list is compared, with
                                // the order sign and no number tie-break.
                                return ao.First().Name.CompareToAsInt(bo.First().Name) * ((sortOrder == Enums.SortOrder.Ascending) ? 1 : -1);
                            }
                            else if (ao.Count == 0 && bo.Count == 0)
                            {
                                return 0;
                            }
                            else if (ao.Count == 0)
                            {
                                // A document without files sorts after one with files, whichever
                                // the direction.
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else if (af != null && bf == null)
                        {
                            return -1;
                        }
                        else if (af == null && bf != null)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    };
                // Any other field type throws when the comparer is requested, before any
                // comparison runs.
                default:
                    throw new Exception("Field type is not sortable");
            }
        }
        /// <summary>
        /// Tak chciałbyś żeby toString w klasie wyglądał na potrzeby pobrania dokumentu
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // Builds a label from a prefix chosen by PrimaryType: "Dokument ", "Wersja robocza ",
            // or "Brak typu " for a null or other Type. The internal number for that type follows,
            // or two double quotes when its field exists but holds null. A missing number field
            // leaves the prefix alone.
            string str = "";
            if (this.Type != null && (this.Type).PrimaryType == Enums.MetaDocumentType.SollalorDocument)
            {
                str += "Dokument ";
            }
            else if (this.Type != null && (this.Type).PrimaryType == Enums.MetaDocumentType.SollalorProject)
            {
                str += "Wersja robocza ";
            }
            else
            {
                str += "Brak typu ";
            }

            if (this.Type != null && this.Type.PrimaryType == Enums.MetaDocumentType.SollalorDocument && this.DocumentField("Numer wewnętrzny dokumentu") != null)
            {
                object txtTmp = this.DocumentFieldValue("Numer wewnętrzny dokumentu");

                if (txtTmp != null)
                {
                    str += txtTmp.ToString();
                }
                else
                {
                    str += "\"\"";
                }
            }
            else if (this.Type != null && this.Type.PrimaryType == Enums.MetaDocumentType.SollalorProject && this.DocumentField("Numer wewnętrzny wersji roboczej") != null)
            {
                object txtTmp = this.DocumentFieldValue("Numer wewnętrzny wersji roboczej");

                if (txtTmp != null)
                {
                    str += txtTmp.ToString();
                }
                else
                {
                    str += "\"\"";
                }
            }

            return str;
        }

        /// <summary>
        /// The cast keeps only the low 32 bits of ID, so ID 4294967338 hashes the same as 42.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)this.ID;
        }

        /// <summary>
        /// Shared tie-break that reads an Int64 internal number for each side. The draft number
        /// overrides the document number when both fields exist. The value is -1 when neither field
        /// exists or the value is not a boxed Int64. Numbers 7 and 12 give -1, and a document
        /// without any number comes before one numbered 0 in ascending order.
        /// </summary>
        private static int SortByNextNumber(MetaDocumentVO a, MetaDocumentVO b)
        {
            Int64 af = -1, bf = -1;

            // Fields.Exists scans the list directly instead of going through the name cache.
            if (a != null && a.Fields.Exists(f => f.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny dokumentu")) af = ((a.DocumentFieldValue("Numer wewnętrzny dokumentu") as Int64?) ?? -1);
            if (b != null && b.Fields.Exists(f => f.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny dokumentu")) bf = ((b.DocumentFieldValue("Numer wewnętrzny dokumentu") as Int64?) ?? -1);
            if (a != null && a.Fields.Exists(f => f.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny wersji roboczej")) af = ((a.DocumentFieldValue("Numer wewnętrzny wersji roboczej") as Int64?) ?? -1);
            if (b != null && b.Fields.Exists(f => f.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny wersji roboczej")) bf = ((b.DocumentFieldValue("Numer wewnętrzny wersji roboczej") as Int64?) ?? -1);

            return af.CompareTo(bf);
        }

        /// <summary>
        /// NonSerialized, like on ModificationDate, affects only binary serialization;
        /// XmlSerializer ignores it and still writes this public field.
        /// </summary>
        [NonSerialized]
        public bool deleted = false;
    }



}
