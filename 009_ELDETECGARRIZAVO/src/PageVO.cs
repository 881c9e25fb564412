/*
 * Holds one result for paging, as either a plain list of documents or a phrase. Setting one clears
 * the other and stamps CreationTime. The page number, page size, sort field and sort order are not
 * stored here but go through Filter, so Filter must be set before any of them, or the current-page
 * views, are used. The current-page views sort the held result by the filter's field and order,
 * cache that sorted result, and then cut out the slice for the current page.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;
using Enums = ELDETEC.GARRIZA.VO.Enums;
using Extensions = ELDETEC.GARRIZA.VO.Extensions;

namespace ELDETEC.SOLLALOR.Service.VO {
  public class PageVO : GloballyUniqueObjectVO {
    private FilterCarrierVO _filter;
    private List<MetaDocumentVO> _documents;
    private PhraseVO _phrase;
    /// <summary>
    /// Keyed by the sort field name followed by the sort order name, so each field and order pair
    /// is sorted once and reused on later reads.
    /// </summary>
    readonly Dictionary<string, List<MetaDocumentVO>> _sortOrderCache = new Dictionary<string, List<MetaDocumentVO>>();
    readonly Dictionary<string, PhraseVO> _sortOrderPhraseCache = new Dictionary<string, PhraseVO>();

    public PageVO() {
      ID = Guid.NewGuid();
    }

    public FilterCarrierVO Filter {
      get {
        return this._filter;
      }
      set {
        this._filter = value;
      }
    }

    public DateVO CreationTime { get; private set; }

    public List<MetaDocumentVO> Documents {
      get {
        return this._documents;
      }
      set {
        this._phrase = null;
        this._documents = value;
        this.CreationTime = new DateVO(DateTime.Now);
      }
    }

    public PhraseVO Phrase {
      get {
        return _phrase;
      }
      set {
        _documents = null;
        _phrase = value;
        CreationTime = new DateVO(DateTime.Now);
      }
    }

    public Dictionary<string, Enums.DefinedFieldType> DefinedFieldTypes { get; set; }

    public List<MetaDocumentVO> CurrentPageDocuments {
      get {
        if (_documents != null) {
          List<MetaDocumentVO> _sortedDocuments;
          // Without a sort field, the documents are paged in the order they were given.
          if (OrderByFieldName != null) {
            if (!_sortOrderCache.ContainsKey(OrderByFieldName + SortOrder.ToString())) {
              // The list returned by Copy() is stored and sorted, and the sort runs on that stored
              // list rather than on _documents.
              _sortOrderCache[OrderByFieldName + SortOrder.ToString()] = _documents.Copy();
              // The indexer throws KeyNotFoundException when DefinedFieldTypes has no entry for
              // the sort field.
              var compareTo = MetaDocumentVO.GetCompareToFunction(OrderByFieldName, DefinedFieldTypes[OrderByFieldName], SortOrder, _filter.SortByDocumnetType);
              _sortOrderCache[OrderByFieldName + SortOrder.ToString()].Sort((a, b) => compareTo(a, b));
            }
            _sortedDocuments = _sortOrderCache[OrderByFieldName + SortOrder.ToString()];
          } else {
            _sortedDocuments = _documents;
          }
          // When the current page runs past the end, only the remaining documents are returned.
          // For example, with 23 documents and 10 per page, page 2 gives (2+1)*10 = 30 > 23, so
          // GetRange(20, 3) is used, while page 1 gives 20 <= 23 and returns GetRange(10, 10).
          if ((CurrentPageNumber + 1) * DocumentsPerPage > _sortedDocuments.Count) {
            return _sortedDocuments.GetRange(CurrentPageNumber * DocumentsPerPage, _sortedDocuments.Count - CurrentPageNumber * DocumentsPerPage);
          } else
            return _sortedDocuments.GetRange(CurrentPageNumber * DocumentsPerPage, DocumentsPerPage);
        } else return null;
      }
    }

    public PhraseVO CurrentPagePhrase {
      get {
        if (_phrase != null) {
          PhraseVO _sortedPhrase;
          if (OrderByFieldName != null) {
            // Same caching rule as for the document list, but in a separate cache for phrases.
            if (!_sortOrderPhraseCache.ContainsKey(OrderByFieldName + SortOrder.ToString())) {
              _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()] = _phrase.Copy();
              var compareTo = MetaDocumentVO.GetCompareToFunction(OrderByFieldName, DefinedFieldTypes[OrderByFieldName], SortOrder, _filter.SortByDocumnetType);
              Extensions.Extensions.Start("Sort " + _phrase);
              _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()].SortDocuments(compareTo);
              Extensions.Extensions.End("Sort " + _phrase);
            }
            _sortedPhrase = _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()];
          } else {
            _sortedPhrase = _phrase;
          }
          // Same last-page rule as CurrentPageDocuments, counted through the phrase's
          // DocumentsCount().
          if ((CurrentPageNumber + 1) * DocumentsPerPage > _sortedPhrase.DocumentsCount()) {
            return _sortedPhrase.GetRange(CurrentPageNumber * DocumentsPerPage, _sortedPhrase.DocumentsCount() - CurrentPageNumber * DocumentsPerPage);
          } else
            return _sortedPhrase.GetRange(CurrentPageNumber * DocumentsPerPage, DocumentsPerPage);
        } else return null;
      }
    }

    /// <summary>
    /// Counts whichever form is held, and gives 0 when neither a list nor a phrase is set.
    /// </summary>
    public int DocumentsCount {
      get {
        if (_documents != null) {
          return _documents.Count;
        } else if (_phrase != null) {
          return _phrase.DocumentsCount();
        } else return 0;
      }
    }

    /// <summary>
    /// Rounds up, so a partial last page counts as a page. For example, 23 documents at 10 per page
    /// gives Ceiling(2.3) = 3.
    /// </summary>
    public int PagesCount {
      get {
        return (int)Math.Ceiling((double)DocumentsCount / DocumentsPerPage);
      }
    }

    /// <summary>
    /// Reads and writes go straight to Filter, so this throws NullReferenceException while Filter
    /// is null.
    /// </summary>
    public int CurrentPageNumber {
      get {
        return _filter.CurrentPageNumber;
      }
      set {
        _filter.CurrentPageNumber = value;
      }
    }

    public Enums.SortOrder SortOrder {
      get {
        return _filter.SortOrder;
      }
      set {
        _filter.SortOrder = value;
      }
    }

    public string OrderByFieldName {
      get {
        return _filter.OrderByFieldName;
      }
      set {
        _filter.OrderByFieldName = value;
      }
    }

    public int DocumentsPerPage {
      get {
        return _filter.DocumentsPerPage;
      }
      set {
        _filter.DocumentsPerPage = value;
      }
    }
  }
}
