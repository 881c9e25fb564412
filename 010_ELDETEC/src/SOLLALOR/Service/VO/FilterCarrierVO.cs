/*
 * Carries document search criteria from the client to the service, together with paging and sort
 * settings. Each list field is an optional filter and stays null unless filled in. IntervalVO
 * supplies the date ranges used by the three date filters. The constructor fixes defaults and
 * reads the application type from configuration to decide whether a published flag is preset.
 * ToString flattens every criterion into one bracketed line for logging.
 */
using System;
using System.Collections.Generic;
using FluorineFx;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Text;

namespace ELDETEC.SOLLALOR.Service.VO
{
  [Serializable]
  public class FilterCarrierVO : ObjectVO
  {
    public DateVO CurrentDate;    // to będzie przechowywał bierząca datę na serwerze na potrzeby określenia relacji CurrentDate / w/w pola dla znacznika Effective... 

    /// <summary>
    /// Page size, used together with CurrentPageNumber; the constructor sets it to 20.
    /// </summary>
    public int DocumentsPerPage;
    public int CurrentPageNumber;
    public SortOrder SortOrder;
    public string OrderByFieldName;
    public List<MetaDocumentTypeVO> Kinds;
    public List<RangeVO> NumberRanges;  // wystarczy VO z dwoma polami From i To, nie potrezba Intervalu
    public List<Int64> Identifiers;
    public List<Int64> LexIdentifiers;
    public List<WordVO> Authors;
    public List<EffectStatus> EffectStatuses;
    public List<PhraseVO> Phrases;
    public List<PublicationPlacePrototypeVO> PublicationPlacePrototypes;
    public List<PublicationPlaceVO> PublicationPlaces;
    public List<IntervalVO> PublicationDateIntervals; // data publikacji;
    public List<IntervalVO> EffectDateIntervals; // data wejścia w życię;
    public List<IntervalVO> DocumentDateIntervals; // data dokumentu;
    public String FieldsQuery;
    public String FilesQuery;
    public String TitleQuery;
    public List<Boolean> BipPublished;
    public List<PairVO> IntelligentTexts;
    public bool SortByDocumnetType = false;

    /// <summary>
    /// Defaults are sort by "Miejsce publikacji" ascending, 20 documents per page, starting at page
    /// 0.
    /// </summary>
    public FilterCarrierVO()
      : base()
    {
      OrderByFieldName = "Miejsce publikacji";
      SortOrder = SortOrder.Ascending;
      DocumentsPerPage = 20;
      CurrentPageNumber = 0;
      // Under the "BIP" application type, every new filter starts with BipPublished holding a
      // single true entry, so this criterion is present before the caller adds anything.
      string applicationType = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.APPLICATION_TYPE_KEY);
      if (applicationType == "BIP")
      {
        if (this.BipPublished == null)
          this.BipPublished = new List<bool>();
        this.BipPublished.Add(true);
      }
    }

    /// <summary>
    /// A null CurrentDate prints as "null". Every collection is rendered through
    /// TextUtils.CollectionToString, and the parts are separated by ", " inside "[ " and " ]".
    /// </summary>
    public override string ToString()
    {
      string tmp = "[ ";
      tmp += "CurrentDate == " + ((CurrentDate != null) ? CurrentDate.ToString() : "null") + ", ";
      tmp += "DocumentsPerPage == " + DocumentsPerPage + ", ";
      tmp += "CurrentPageNumber == " + CurrentPageNumber + ", ";
      tmp += "SortOrder == " + SortOrder.ToString() + ", ";
      tmp += "OrderByFieldName == " + OrderByFieldName + ", ";
      tmp += "Kinds = " + TextUtils.CollectionToString(Kinds) + ", ";
      tmp += "NumberRanges = " + TextUtils.CollectionToString(NumberRanges) + ", ";
      tmp += "Identifiers = " + TextUtils.CollectionToString(Identifiers) + ", ";
      tmp += "LexIdentifiers = " + TextUtils.CollectionToString(LexIdentifiers) + ", ";
      tmp += "Authors.Count = " + TextUtils.CollectionToString(Authors) + ", ";
      tmp += "EffectStatuses = " + TextUtils.CollectionToString(EffectStatuses) + ", ";
      tmp += "Phrases = " + TextUtils.CollectionToString(Phrases) + ", ";
      tmp += "PublicationPlacePrototypes = " + TextUtils.CollectionToString(PublicationPlacePrototypes) + ", ";
      tmp += "PublicationPlaces = " + TextUtils.CollectionToString(PublicationPlaces) + ", ";
      tmp += "PublicationDateIntervals = " + TextUtils.CollectionToString(PublicationDateIntervals) + ", ";
      tmp += "EffectDateIntervals = " + TextUtils.CollectionToString(EffectDateIntervals) + ", ";
      tmp += "DocumentDateIntervals = " + TextUtils.CollectionToString(DocumentDateIntervals) + ", ";
      tmp += "FieldsQuery = " + FieldsQuery + ", ";
      tmp += "FilesQuery = " + FilesQuery + ", ";
      tmp += "TitleQuery = " + TitleQuery + ", ";
      tmp += "BipPublished.Count = " + TextUtils.CollectionToString(BipPublished) + ", ";
      tmp += "IntelligentTexts.Count = " + TextUtils.CollectionToString(IntelligentTexts);
      tmp += " ]";

      return tmp;
    }
  }

  /// <summary>
  /// Klasa reprezentuje przedział czasowy zdefiniowany przez dwie daty (From to punkt startowy przedziału, To to punkt końcowy).
  /// Punkty startowe i końcowe są zdefiniowane na dacie do dokładności do sekundy.
  /// </summary>
  [Serializable]
  public class IntervalVO : ObjectVO, IComparable
  {
    //DOCX => Interval jest używany w interfejsie i bazie docelowej ( o ile to potrzebne?) , VO z przedziałem (From To) jest też używany w interfejsie fossa.
    public DateVO From; // = BeginDate
    public DateVO To; // = EndDate

    /// <summary>
    /// Orders intervals by their From date only, and To is ignored. Passing anything other than an
    /// IntervalVO throws ArgumentException.
    /// </summary>
    public override int CompareTo(object obj)
    {
      if (!(obj is IntervalVO))
        throw new ArgumentException();

      IntervalVO interVO = (IntervalVO)obj;
      // When both From dates are set, they are compared as DateTime values. A From with a zero
      // month or day is not empty, so the DateTime constructor rejects it and throws here.
      if (this.From != null && !this.From.IsEmpty && interVO.From != null && !interVO.From.IsEmpty)
        return this.From.ToDateTime().Value.CompareTo(interVO.From.ToDateTime().Value);

      // Two intervals without a From compare as equal.
      if ((this.From == null || this.From.IsEmpty) && (interVO.From == null || interVO.From.IsEmpty))
        return 0;

      // A missing From sorts after a set one. For example, sorting [no From, From 2020-01-01]
      // ascending puts the dated interval first.
      if (this.From == null || this.From.IsEmpty)
        return 1;
      else
        return -1;
    }

    /// <summary>
    /// Null ends print as "NULL", e.g. "[From: [01.02.2020 00:00:00] - To: NULL]".
    /// </summary>
    public override string ToString()
    {
      string tmp = "[";
      tmp += "From: " + ((From != null) ? From.ToString() : "NULL");
      tmp += " - To: " + ((To != null) ? To.ToString() : "NULL");
      tmp += "]";
      return tmp;
    }
  }
}
