/*
 * Carries the criteria of one document search as public fields: paging, sort order and sort field,
 * and optional lists of kinds, number ranges, identifiers, authors, effect statuses, phrases,
 * publication places, date intervals, text queries and further filters. The parameterless
 * constructor sets only the paging and sorting defaults, so every list field stays null until a
 * caller assigns it. ToString flattens all fields into one bracketed line, rendering each list
 * through the CollectionToString extension.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections.Generic;
namespace ELDETEC.GARRIZA.VO
{
    [Serializable]
    public class FilterCarrierVO : ObjectVO
    {
        public DateVO CurrentDate;
        public int DocumentsPerPage;
        public int CurrentPageNumber;
        public Enums.SortOrder SortOrder;
        public string OrderByFieldName;
        public List<MetaDocumentTypeVO> Kinds;
        public List<RangeVO> NumberRanges;
        public List<Int64> Identifiers;
        public List<Int64> LexIdentifiers;
        public List<WordVO> Authors;
        public List<Enums.EffectStatus> EffectStatuses;
        public List<PhraseVO> Phrases;
        public List<PublicationPlacePrototypeVO> PublicationPlacePrototypes;
        public List<PublicationPlaceVO> PublicationPlaces;
        public List<IntervalVO> PublicationDateIntervals;
        public List<IntervalVO> EffectDateIntervals;
        public List<IntervalVO> DocumentDateIntervals;
        public string FieldsQuery;
        public string FilesQuery;
        public string TitleQuery;
        public List<Boolean> BipPublished;
        public List<PairVO> IntelligentTexts;

        
        /// <summary>
        /// A fresh carrier sorts ascending by the field "Miejsce publikacji" and asks for page 0
        /// with 20 documents per page. Every caller that relies on these defaults changes with
        /// them. CurrentPageNumber starts at 0, not 1.
        /// </summary>
        public FilterCarrierVO()
            : base()
        {
            this.OrderByFieldName = "Miejsce publikacji";
            this.SortOrder = Enums.SortOrder.Ascending;
            this.DocumentsPerPage = 20;
            this.CurrentPageNumber = 0;
        }

        public override string ToString()
        {
            String str = "[ ";
            // Only CurrentDate is null-checked here, printing the text null instead of calling
            // ToString. The lists go straight to CollectionToString, and null strings such as
            // FieldsQuery concatenate as empty text.
            str += "CurrentDate == " + (this.CurrentDate != null ? this.CurrentDate.ToString() : "null") + ", ";
            str += "DocumentsPerPage == " + this.DocumentsPerPage + ", ";
            str += "CurrentPageNumber == " + this.CurrentPageNumber + ", ";
            str += "SortOrder == " + this.SortOrder.ToString() + ", ";
            str += "OrderByFieldName == " + this.OrderByFieldName + ", ";
            str += "Kinds = " + this.Kinds.CollectionToString() + ", ";
            str += "NumberRanges = " + this.NumberRanges.CollectionToString() + ", ";
            str += "Identifiers = " + this.Identifiers.CollectionToString() + ", ";
            str += "LexIdentifiers = " + this.LexIdentifiers.CollectionToString() + ", ";
            // Labels ending in .Count print the same CollectionToString output as the other lists,
            // not a number.
            str += "Authors.Count = " + this.Authors.CollectionToString() + ", ";
            str += "EffectStatuses = " + this.EffectStatuses.CollectionToString() + ", ";
            str += "Phrases = " + this.Phrases.CollectionToString() + ", ";
            str += "PublicationPlacePrototypes = " + this.PublicationPlacePrototypes.CollectionToString() + ", ";
            str += "PublicationPlaces = " + this.PublicationPlaces.CollectionToString() + ", ";
            str += "PublicationDateIntervals = " + this.PublicationDateIntervals.CollectionToString() + ", ";
            str += "EffectDateIntervals = " + this.EffectDateIntervals.CollectionToString() + ", ";
            str += "DocumentDateIntervals = " + this.DocumentDateIntervals.CollectionToString() + ", ";
            str += "FieldsQuery = " + this.FieldsQuery + ", ";
            str += "FilesQuery = " + this.FilesQuery + ", ";
            str += "TitleQuery = " + this.TitleQuery + ", ";
            str += "BipPublished.Count = " + this.BipPublished.CollectionToString() + ", ";
            str += "IntelligentTexts.Count = " + this.IntelligentTexts.CollectionToString();
            str += " ]";
            return str;
        }
    }
}
