using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace ELDETEC.GARRIZA.VO {
  public class ModuleInfoVO {
    public class Pair {
      public string Key;
      public string Value;
    }
    public bool License { get; set; }
    public bool Enabled { get; set; }

    public string ModuleURL { get; set; }

    public string IconURL { get; set; }

    public string ImageURL { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public List<Pair> Parameters { get; set; }

    public List<string> UrlParameters { get; set; }
  }
}



namespace ELDETEC.GARRIZA.VO {
  [Serializable()]
  public class NotificationTemplateVO {
    public Int32 Id;

    public String Content;

    public String Title;
    
    public Enums.NotificationTemplateTypes Type;
    
    public Boolean IsUsed;
  }
}


namespace ELDETEC.GARRIZA.VO {
  public class PageVO : GloballyUniqueObjectVO {
    private FilterCarrierVO _filter;
    private List<MetaDocumentVO> _documents;
    private PhraseVO _phrase;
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
        // Documents and Phrase are mutually exclusive sources. Setting one clears the other and
        // stamps CreationTime. The sort caches are not cleared here, so a key cached earlier keeps
        // returning the previous contents.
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

    /// <summary>
    /// The page is taken from a list sorted by OrderByFieldName and SortOrder. Each sorted copy is
    /// built once and cached under the key field name plus order, so switching back to an earlier
    /// sort does not sort again. DefinedFieldTypes must contain OrderByFieldName, or the dictionary
    /// lookup throws.
    /// </summary>
    public List<MetaDocumentVO> CurrentPageDocuments {
      get {
        if (_documents != null) {
          List<MetaDocumentVO> _sortedDocuments;
          if (OrderByFieldName != null) {
            if (!_sortOrderCache.ContainsKey(OrderByFieldName + SortOrder.ToString())) {
              // The cached list is a copy, so sorting it leaves _documents in its original order
              // for the unsorted view.
              _sortOrderCache[OrderByFieldName + SortOrder.ToString()] = _documents.Copy();
              var compareTo = MetaDocumentVO.GetCompareToFunction(OrderByFieldName, DefinedFieldTypes[OrderByFieldName], SortOrder);
              _sortOrderCache[OrderByFieldName + SortOrder.ToString()].Sort((a, b) => compareTo(a, b));
            }
            _sortedDocuments = _sortOrderCache[OrderByFieldName + SortOrder.ToString()];
          } else {
            _sortedDocuments = _documents;
          }
          // The last page may be partial. With 23 documents and 10 per page, page 2 covers indexes
          // 20 to 22, 3 items. A page number past the end gives a negative start and GetRange
          // throws.
          if ((CurrentPageNumber + 1) * DocumentsPerPage > _sortedDocuments.Count) {
            return _sortedDocuments.GetRange(CurrentPageNumber * DocumentsPerPage, _sortedDocuments.Count - CurrentPageNumber * DocumentsPerPage);
          } else
            return _sortedDocuments.GetRange(CurrentPageNumber * DocumentsPerPage, DocumentsPerPage);
        } else return null;
      }
    }

    /// <summary>
    /// Same paging as CurrentPageDocuments but over the document tree, counting documents in
    /// pre-order across the nodes. The sorted copy sorts each node's own list, not the tree as a
    /// whole.
    /// </summary>
    public PhraseVO CurrentPagePhrase {
      get {
        if (_phrase != null) {
          PhraseVO _sortedPhrase;
          if (OrderByFieldName != null) {
            if (!_sortOrderPhraseCache.ContainsKey(OrderByFieldName + SortOrder.ToString())) {
              _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()] = _phrase.Copy();
              var compareTo = MetaDocumentVO.GetCompareToFunction(OrderByFieldName, DefinedFieldTypes[OrderByFieldName], SortOrder);
              Extensions.Extensions.Start("Sort " + _phrase);
              _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()].SortDocuments(compareTo);
              Extensions.Extensions.End("Sort " + _phrase);
            }
            _sortedPhrase = _sortOrderPhraseCache[OrderByFieldName + SortOrder.ToString()];
          } else {
            _sortedPhrase = _phrase;
          }
          if ((CurrentPageNumber + 1) * DocumentsPerPage > _sortedPhrase.DocumentsCount()) {
            // On the last page the count is what remains. A count of zero or less makes GetRange
            // return null.
            return _sortedPhrase.GetRange(CurrentPageNumber * DocumentsPerPage, _sortedPhrase.DocumentsCount() - CurrentPageNumber * DocumentsPerPage);
          } else
            return _sortedPhrase.GetRange(CurrentPageNumber * DocumentsPerPage, DocumentsPerPage);
        } else return null;
      }
    }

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
    /// Rounds up, so 23 documents at 10 per page make 3 pages. A DocumentsPerPage of zero divides a
    /// double by zero, and the cast of Infinity or NaN to int gives an unspecified value rather
    /// than an exception.
    /// </summary>
    public int PagesCount {
      get {
        return (int)Math.Ceiling((double)DocumentsCount / DocumentsPerPage);
      }
    }

    /// <summary>
    /// These paging and sort properties read and write through Filter, so Filter must be set before
    /// any of them is used, and changes are visible to whoever else holds that FilterCarrierVO.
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


namespace ELDETEC.GARRIZA.VO
{
  [Serializable]
  public class PairVO : ObjectVO
  {
    public string Name;
    public WordVO Word;

    public PairVO()
            : base() { }

    public PairVO(string x, WordVO y) {
      Name = x;
      Word = y;
    }

    #region implemented interfaces

    public override string ToString() {
      return "[ NAME = " + Name + ", WORD = " + Word.ToString() + " ]";
    }

    #endregion
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class PhraseVO : ObjectVO {
    public string Name;
    /// <summary>
    /// Value is not serialized and comes back null after deserialization.
    /// </summary>
    [NonSerialized]
    public List<long> Value;
    public PhraseVO Parent;
    public List<PhraseVO> Children;
    public List<MetaDocumentVO> Documents;
    public bool Selected;
    public bool Enabled;
    public List<AccessVO> EventerList;
    public AccessVO UserEventer;

    public PhraseVO() {
      Children = new List<PhraseVO>();
      Documents = new List<MetaDocumentVO>();
      Value = new List<long>();
    }

    public PhraseVO(string name) {
      Name = name;
      Documents = new List<MetaDocumentVO>();
      Value = new List<long>();
      Children = new List<PhraseVO>();
    }

    public PhraseVO(string name, List<long> value) {
      Name = name;
      Value = value;
      Children = new List<PhraseVO>();
      Documents = new List<MetaDocumentVO>();
    }

    #region Tree Operations

    /// <summary>
    /// Follows the first child at each level down to a leaf, which suits the single chains built by
    /// GetRoot.
    /// </summary>
    PhraseVO GetLastPathComponent(PhraseVO root) {
      if (root.Children == null || root.Children.Count == 0) {
        return root;
      } else {
        return GetLastPathComponent(root.Children.First());
      }
    }

    /// <summary>
    /// Rebuilds upward, making each ancestor's Children the single node below it. This rewrites the
    /// Children of the parent objects it reaches, not copies of them.
    /// </summary>
    PhraseVO GetRoot(PhraseVO phrase) {
      PhraseVO parent = phrase.Parent;
      if (parent == null) {
        return phrase;
      } else {
        parent.Children = new List<PhraseVO> { phrase };
        return GetRoot(parent);
      }
    }

    void Sort(PhraseVO tree) {
      if (tree != null) {
        tree.Children.Sort((x, y) => x.Name.CompareTo(y.Name));
        foreach (PhraseVO phrase in tree.Children) {
          Sort(phrase);
        }
      }
    }

    #endregion Tree Operations

    #region UniqueDBObjectVO - method

    /// <summary>
    /// Return Unique string reprezentation of this object in database 
    /// </summary>
    /// <returns></returns>
    public override string GetUniqueID() {
      // The identity is the type name plus the phrase path, so two nodes at the same path share
      // it.
      return GetType().FullName + this.ToString();
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    #endregion UniqueDBObjectVO - method

    #region PhraseVO - methods

    public PhraseVO GetLastPathComponent() {
      return GetLastPathComponent(this);
    }

    /// <summary>
    /// Only this node is cloned. Its ancestors are changed in place by the private GetRoot and lose
    /// their other children.
    /// </summary>
    public PhraseVO GetRoot() {
      PhraseVO clone = (PhraseVO)this.Clone();
      clone.Children = new List<PhraseVO>();
      return GetRoot(clone);
    }

    public PhraseVO GetRootPhrase() {
      if (this.Parent == null) return this;
      else return this.Parent.GetRootPhrase();
    }

    /// <summary>
    /// Returns the ancestor just below the root, or this node when its parent is the root. It
    /// returns null for the root itself.
    /// </summary>
    public PhraseVO GetRootFirstDescendant() {
      if (this.Parent == null) return null;
      else if (this.Parent != null && this.Parent.Parent == null) return this;
      else return this.Parent.GetRootFirstDescendant();
    }

    /// <summary>
    /// Two phrases are equal when their backslash paths from the root match. Children, documents
    /// and flags are not compared.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj == null || GetType() != obj.GetType()) {
        return false;
      }
      return (this.ToString() == ((ObjectVO)obj).ToString());
    }

    /// <summary>
    /// The path is built from the ancestor names joined by a backslash, for example "A\B\C".
    /// </summary>
    public override string ToString() {
      if (this.Parent == null) {
        return Name;
      } else return this.Parent + "\\" + Name;
    }

    public string TreeToString() {

      string ret = Name + "[Children == " + (Children!=null? Children.Count.ToString():"NULL") + "; Documents == " + (Documents!=null? Documents.Count.ToString():"NULL") + "]";

      if (this.Children != null && this.Children.Count > 0) {

        for (int i = 0; i < this.Children.Count; i++) {
          PhraseVO phrase = this.Children[i];

          ret = ret + "\r\n" + phrase.TreeToString();
        }
                
      } 
        return ret;
    }
    

    /// <summary>
    /// Sort phrase and its children
    /// </summary>
    public void Sort() {
      Sort(this);
    }

    /// <summary>
    /// Sort documents of phrase and its children
    /// </summary>
    public void SortDocuments(Func<MetaDocumentVO, MetaDocumentVO, int> compareTo) {
      this.Documents.Sort((a, b) => compareTo(a, b));
      foreach (var ph in this.Children) {
        ph.SortDocuments(compareTo);
      }
    }

    /// <summary>
    /// Collects the paths of selected nodes, deepest first, because children are visited before the
    /// node itself.
    /// </summary>
    public List<string> GetAllPaths() {
      List<string> ret = new List<string>();
      foreach (PhraseVO child in this.Children) {
        ret.AddRange(child.GetAllPaths());
      }
      if (this.Selected) {
        ret.Add(this.GetUniqueID());
      }
      return ret;
    }

    /// <summary>
    /// A copy of the document lists and tree shape with the same MetaDocumentVO references. Parent
    /// is set only inside the copy, and the copy's root has Parent null, so ToString of the copied
    /// root drops any ancestors of the original.
    /// </summary>
    public PhraseVO Copy() {
      return GetRange(0, DocumentsCount());
    }

    /// <summary>
    /// Reverses in place across the whole tree. Children must be non-null on every node, though
    /// Documents may be null.
    /// </summary>
    public void ReverseDocuments() {
      if (this.Documents != null) {
        this.Documents.Reverse();
      }
      foreach (PhraseVO child in this.Children) {
        child.ReverseDocuments();
      }
    }

    /// <summary>
    /// Walks documents in pre-order, own Documents first, then each child in order, taking the
    /// window of count documents that starts at index from. Example: own 3 documents, child A with
    /// 4, from=2, count=3 gives own[2], then A's first two.
    /// </summary>
    public PhraseVO GetRange(int from, int count) {
      PhraseVO ret = new PhraseVO();
      if (from < this.Documents.Count) {
        for (int i = from; i < this.Documents.Count && i < from + count; i++) {
          ret.Documents.Add(this.Documents[i]);
        }
      }
      from -= this.Documents.Count;
      from = from > 0 ? from : 0;
      count -= ret.Documents.Count;
      for (int i = 0; i < this.Children.Count; i++) {
        if (count > 0) {
          PhraseVO child = this.Children[i].GetRange(from, count);
          // The offset is reduced by the child's full count, not by what was taken, so later
          // children start at the right place even when this child gave nothing.
          from -= this.Children[i].DocumentsCount();
          from = from > 0 ? from : 0;
          // A child that contributes no documents comes back null and is left out, so the result
          // never holds empty branches.
          if (child != null) {
            child.Parent = ret;
            ret.Children.Add(child);
            count -= child.DocumentsCount();
          }
        } else {
          break;
        }
      }

      // Returns null when the window holds no documents. Callers such as Copy and PageVO's page
      // views get null for an empty tree or a page past the end.
      if (ret.Children.Count != 0 || ret.Documents.Count != 0) {
        ret.Name = this.Name;
        return ret;
      } else {
        return null;
      }
    }

    public int DocumentsCount() {
      int ret = Documents.Count;
      foreach (PhraseVO child in Children) {
        ret += child.DocumentsCount();
      }
      return ret;
    }

    public bool ContainsChild(string childName) {
      if (Children != null && Children.Count > 0) {
        foreach (PhraseVO phr in this.Children) {
          if (phr.Name == childName) return true;
        }
      }
      return false;
    }

    /// <summary>
    /// A null argument counts as an ancestor of everything, and a node counts as its own ancestor.
    /// </summary>
    public bool IsParentOf(PhraseVO sourcePhrase) {
      if (sourcePhrase == null) {
        return true;
      } else if (object.ReferenceEquals(this, sourcePhrase)) {
        return true;
      } else if (this.Parent == null) {
        return false;
      } else if (object.ReferenceEquals(this.Parent, sourcePhrase)) {
        return true;
      } else {
        return this.Parent.IsParentOf(sourcePhrase);
      }
    }

    public bool IsEmpty() {
      if ((this.Children == null || this.Children.Count == 0) &&
          (this.Documents == null || this.Documents.Count == 0)) {

        return true;
      } else
        return false;
    }

    /// <summary>
    /// Lists children to prune. When every child is empty and the node has no documents, the node
    /// itself is returned in place of its children. Otherwise the empty children are listed and the
    /// non-empty ones are searched recursively.
    /// </summary>
    public List<PhraseVO> GetEmptyChildrenPhrases() {
      List<PhraseVO> additionalEmptyChildren = new List<PhraseVO>();

      if (this.Children != null && this.Children.Count > 0) {
        List<PhraseVO> emptyChildrenPhrases = new List<PhraseVO>();
        List<PhraseVO> notEmptyChildrenPhrases = new List<PhraseVO>();

        foreach (var child in this.Children) {
          if (child.IsEmpty())
            emptyChildrenPhrases.Add(child);
          else
            notEmptyChildrenPhrases.Add(child);
        }

        if (emptyChildrenPhrases.Count == this.Children.Count) {

          if (this.Documents == null || this.Documents.Count == 0) {
            additionalEmptyChildren.Add(this);
          } else
            additionalEmptyChildren.AddRange(emptyChildrenPhrases);
        } else {
          additionalEmptyChildren.AddRange(emptyChildrenPhrases);
          foreach (var notEmptyChild in notEmptyChildrenPhrases) {
            additionalEmptyChildren.AddRange(notEmptyChild.GetEmptyChildrenPhrases());
          }
        }
      } else {
        if (this.IsEmpty()) {
          additionalEmptyChildren.Add(this);
        }
      }
      return additionalEmptyChildren;
    }

    #endregion PhraseVO - methods
  }
}


namespace ELDETEC.GARRIZA.VO {
  public class ProfileVO {
    public string FirstName;
    public string LastName;
    public string Email;
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class PublicationPlacePrototypeVO : UniqueObjectVO {

    public string Name;
    
    public string Shortcut;
    
    public string FieldName1;
    public string FieldName2;
    public string FieldName3;
    public string FieldName4;
    
    public string PrimarySeparator;
    
    public string SecondarySeparator;
    
    public bool IsPublicationPlaceUnique;
    public List<AccessVO> AccessList;
    public List<AccessVO> EventerList;
    public AccessVO UserEventer;

    /// <summary>
    /// Separators default to a dot, which gives a rendered place such as "Dz.U.2001.12".
    /// </summary>
    public PublicationPlacePrototypeVO() {
      PrimarySeparator = ".";
      SecondarySeparator = ".";
      IsPublicationPlaceUnique = true;
    }

    public override string ToString() {
      string ret = "";
      if (this.Shortcut != null) {
        ret += Shortcut;
      }
      return ret;
    }

    /// <summary>
    /// Orders by Shortcut only and throws for other types. A null Shortcut on this side throws
    /// NullReferenceException.
    /// </summary>
    public override int CompareTo(object obj) {
      if (!(obj is PublicationPlacePrototypeVO)) {
        throw new ArgumentException();
      }
      PublicationPlacePrototypeVO p = (PublicationPlacePrototypeVO)obj;
      return Shortcut.CompareTo(p.Shortcut);
    }
  }
}


namespace ELDETEC.GARRIZA.VO
{
  public class PublicationPlaceSequentialsVO : IComparable,IComparer<PublicationPlaceSequentialsVO>
  {
    public Guid? ID = null;

    public string PublicationPlacePrototypeName = string.Empty;
    
    public string PublicationPlacePrototypeShortcut = string.Empty;
    
    public string PublicationPlaceAutoincrementFieldName = string.Empty;
    
    public string IndexCondition = string.Empty;
    
    public long IndexValue = 1;
    
    public Enums.PublicationPlaceSequentialIndexState IndexValueState = Enums.PublicationPlaceSequentialIndexState.Free;

        #region IComparable Members

    /// <summary>
    /// Orders by prototype name, then shortcut, then field name and condition with ordinal
    /// comparison, and finally by IndexValue. Any other type sorts as smaller.
    /// </summary>
    public int CompareTo(object obj) {
      if (obj is PublicationPlaceSequentialsVO) {
        PublicationPlaceSequentialsVO ppsv = (PublicationPlaceSequentialsVO)obj;
        if (this.PublicationPlacePrototypeName == ppsv.PublicationPlacePrototypeName) {
          if (this.PublicationPlacePrototypeShortcut == ppsv.PublicationPlacePrototypeShortcut) {
            if (this.PublicationPlaceAutoincrementFieldName == ppsv.PublicationPlaceAutoincrementFieldName) {
              if (this.IndexCondition == ppsv.IndexCondition) {
                return this.IndexValue.CompareTo(ppsv.IndexValue);
              } else
                return string.Compare(this.IndexCondition, ppsv.IndexCondition, StringComparison.Ordinal);
            } else
              return string.Compare(this.PublicationPlaceAutoincrementFieldName, ppsv.PublicationPlaceAutoincrementFieldName, StringComparison.Ordinal);
          }
          else
            return string.Compare(this.PublicationPlacePrototypeShortcut, ppsv.PublicationPlacePrototypeShortcut, StringComparison.Ordinal);
        }
        else
          return string.Compare(this.PublicationPlacePrototypeName, ppsv.PublicationPlacePrototypeName, StringComparison.Ordinal);
      }
      else
        return -1;
    }

        #endregion

        #region IComparer<PublicationPlaceSequentialsVO> Members

    /// <summary>
    /// If either side is null the result is -1 whatever the order of the arguments, so the ordering
    /// is not symmetric for nulls.
    /// </summary>
    public int Compare(PublicationPlaceSequentialsVO x, PublicationPlaceSequentialsVO y) {
      if (x != null && y != null) {
        return x.CompareTo(y);
      }
      else
        return -1;
    }

        #endregion

        #region Object Members

    public override string ToString() {
      string s = PublicationPlacePrototypeShortcut + "[Current index for field " + this.PublicationPlaceAutoincrementFieldName + " = " + IndexValue + "]";
      return s;
    }
    #endregion
  }
}


namespace ELDETEC.GARRIZA.VO
{
  /// <summary>
  /// Class describes publication place, that means each document id described by one or more publication places
  /// </summary>
  [Serializable]
  public class PublicationPlaceVO : ObjectVO {
    public string FieldValue1;
    public string FieldValue2;
    public string FieldValue3;
    public string FieldValue4;
    public PublicationPlacePrototypeVO Prototype;

    /// <summary>
    /// Renders the shortcut, then each value whose prototype field is named and whose value is
    /// non-empty. The primary separator goes only before the first value and the secondary one
    /// before the rest. A missing Prototype throws.
    /// </summary>
    public override string ToString() {
      if (this.Prototype == null) {
        throw new Exception("Prototype can't be null");
      }
      string ret = this.Prototype.ToString();


      string separator1 = this.Prototype.PrimarySeparator;
      string separator2 = this.Prototype.SecondarySeparator;


      if (!string.IsNullOrEmpty(Prototype.FieldName1) &&
        (!string.IsNullOrEmpty(FieldValue1))) {
        ret = ret + separator1 + FieldValue1;
      }

      if (!string.IsNullOrEmpty(Prototype.FieldName2) &&
        (!string.IsNullOrEmpty(FieldValue2))) {
        ret = ret + separator2 + FieldValue2;
      }

      if (!string.IsNullOrEmpty(Prototype.FieldName3) &&
        (!string.IsNullOrEmpty(FieldValue3))) {
        ret = ret + separator2 + FieldValue3;
      }

      if (!string.IsNullOrEmpty(Prototype.FieldName4) &&
        (!string.IsNullOrEmpty(FieldValue4))) {
        ret = ret + separator2 + FieldValue4;
      }

      return ret;
    }

    /// <summary>
    /// Compares prototypes first, then field values 1 to 4 in turn with CompareToAsInt.
    /// </summary>
    public override int CompareTo(object obj) {
      if (!(obj is PublicationPlaceVO)) {
        throw new ArgumentException();
      }
      PublicationPlaceVO pp = (PublicationPlaceVO)obj;
      int tmp = this.Prototype.CompareTo(pp.Prototype);
      if (tmp != 0) {
        return tmp;
      }
      else {
        tmp = this.FieldValue1.CompareToAsInt(pp.FieldValue1);
        if (tmp != 0) {
          return tmp;
        }
        else {
          tmp = this.FieldValue2.CompareToAsInt(pp.FieldValue2);
          if (tmp != 0) {
            return tmp;
          }
          else {
            tmp = this.FieldValue3.CompareToAsInt(pp.FieldValue3);
            if (tmp != 0) {
              return tmp;
            }
            else
              return this.FieldValue4.CompareToAsInt(pp.FieldValue4);
          }
        }
      }
    }
  }
}


namespace ELDETEC.GARRIZA.VO
{
  [Serializable]
  public class PublisherVO : ObjectVO
  {
    private string _name;
    private string _abbrev;
    private int _WydID;

    public string name {
      get { return _name; }
      set { _name = value; }
    }
    public string abbrev {
      get { return _abbrev; }
      set { _abbrev = value; }
    }
    public int WydID {
      get { return _WydID; }
      set { _WydID = value; }
    }
  }
}


namespace ELDETEC.GARRIZA.VO
{
  public class PublishersVO
  {
    private List<PublisherVO> _wydawnictwa;
    public List<PublisherVO> wydawnictwa {
      get { return _wydawnictwa; }
      set { _wydawnictwa = value; }
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RangeVO : ObjectVO {
    public long From;
    public long To;

    public override string ToString() {
      return "[ FROM = " + From + ", TO = " + To + " ]";
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationEdgePrototypeVO : GloballyUniqueObjectVO {
    public RelationPrototypeVO RelationPrototype;
    public Enums.MetaDocumentType ActiveType;
    public Enums.MetaDocumentType PassiveType;
    public Boolean DateField;
    public Boolean IsSystemEdge;

    public override string ToString() {
      return "[RelationPrototype: " + (RelationPrototype != null ? RelationPrototype.ToString() : "NULL") + ", "
        + "ActiveType: " + ActiveType.ToString() + ", "
        + "PassiveType: " + PassiveType.ToString() + ", "
        + "DateField: " + DateField + ", "
        + "IsSystemEdge: " + IsSystemEdge + "]";
    }

  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationEdgeVO : GloballyUniqueObjectVO {
    public RelationEdgePrototypeVO RelationEdgePrototype;
    public string Active;
    public string Passive;
    public DateVO EffectDate;

    public override string ToString() {
      string ret = string.Empty;
      ret = ret + "[ RelationEdgePrototype: " + (RelationEdgePrototype != null ? RelationEdgePrototype.ToString() : "NULL") + ", ";
      ret = ret + "Active: " + Active + ", ";
      ret = ret + "Passive: " + Passive + ", ";
      ret = ret + "EffectDate: " + (EffectDate != null ? EffectDate.ToString() : "NULL");
      ret += " ]";
      return ret;
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationPrototypeVO : GloballyUniqueObjectVO {
    public string ActiveName;
    public string PassiveName;
    public Boolean IsSystemRelation;

    public override string ToString() {
      return "ActiveName: " + ActiveName + ", PassiveName: " + PassiveName + ", IsSystemRelation: " + IsSystemRelation;
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  public class ResourceToRoleConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public RoleVO RoleInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class ResourceToTaskConnectionVO {
    public string TaskName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Helper type used by acl functionality to define reources for tasks and roles 
  /// </summary>
  public class ResourceVO {
    public string Name;
    public string Description;
    public List<ResourceToRoleConnectionVO> AssignedRoles;
    public List<ResourceToTaskConnectionVO> AssignedTasks;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToResourceConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string ResourceName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToTaskConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string TaskName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToUserConnectionVO {
    public DateVO StartDate;

    public DateVO EndDate;

    public UserVO UserInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RoleVO {
    public string Name;
    public string Description;
    public Enums.RoleTypes RoleType;
    public List<RoleToUserConnectionVO> AssignedUsers;
    public List<RoleToResourceConnectionVO> AssignedResources;
    public List<RoleToTaskConnectionVO> AssignedTasks;

    public RoleVO() {
    }

    public RoleVO(string name, string description,Enums.RoleTypes roleType) {
      Name = name;
      Description = description;
      RoleType = roleType;
    }


  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class TaskToResourceConnectionVO {
    public string ResourceName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class TaskToRoleConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string RoleName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Defines the task - while implementing acl functionality - one can use subsystem features
  /// </summary>
  public class TaskVO {
    public string Name;
    public string Description;
    public List<TaskToResourceConnectionVO> AssignedResources;
    public List<TaskToRoleConnectionVO> AssignedRoles;
  }
}


namespace ELDETEC.GARRIZA.VO
{
  [Serializable]
  public class UserActivityVO : ObjectVO {
    public int ActionNumber;

    public MetaDocumentVO Document;
    public UserVO User;
    public DateVO ActionTime;
    public string IpAddress;
  }

}


namespace ELDETEC.GARRIZA.VO {
  
  public class UserToRoleConnectionVO {
    public DateVO StartDate;

    public DateVO EndDate;

    public RoleVO RoleInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class UserVO {
    /// <summary>
    /// login (used as cannonical and unique identificator of user profile)
    /// 
    /// required user property
    /// </summary>
    public string Login;

    /// <summary>
    /// password used to access workflow repository
    /// if IsAnonymous it's set to Login
    /// 
    /// required user property
    /// </summary>
    public string Password;

    /// <summary>
    /// Is such user profile active - whether user can log into workflow
    /// repository
    /// 
    /// default: false
    /// </summary>
    public bool IsActive;

    /// <summary>
    /// Is user anonymous - typs of worklfow repository users
    /// 
    /// default: false
    /// </summary>
    public bool Anonymous;

    /// <summary>
    /// Type of worklfow repostiory users
    /// </summary>
    public Enums.UserTypes UserType;

    public DateTime? PasswordModificationDate;

    public int ShouldChangePassword;

    public int ResetPassword;

    public ProfileVO Profile;
    public List<LoginVO> Logins;
    public List<UserToRoleConnectionVO> AssignedRoles;

    public UserVO() {
    }

    public UserVO(string firstName, string lastName, string email, string login, string password,
                  bool isActive, bool isAnonymous, Enums.UserTypes userType) {
      ProfileVO profile = new ProfileVO() {
        FirstName = firstName,
        LastName = lastName,
        Email = email
      };

      Login = login;
      Profile = profile;
      IsActive = isActive;
      Anonymous = isAnonymous;
      // An anonymous user's password is its login. Other users start with an empty password.
      Password = isAnonymous ? login : "";
      UserType = userType;
    }
    #region Additional Operations

    /// <summary>
    /// Logins are compared ignoring case, but GetHashCode uses the login as typed. Two users that
    /// are equal but differ in case can therefore hash differently, which matters as dictionary
    /// keys. A null Login throws.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj is UserVO) {
        return this.Login.ToLower() == ((UserVO)obj).Login.ToLower();
      } else return false;
    }

    public override int GetHashCode() {
      return Login.GetHashCode();
    }
    #endregion Additional Operations
  }
}


namespace ELDETEC.GARRIZA.VO
{
  [Serializable]
  public class WordVO : ObjectVO {
    public string ShortName;
    public string FullName;

    public WordVO() {
    }

    public WordVO(string fullName, string shortName) {
      FullName = fullName;
      ShortName = shortName;
    }

    public static int Compare(WordVO x, WordVO y) {
      return x.FullName.CompareTo(y.FullName);
    }

    /// <summary>
    /// Any other type compares as equal, and a null FullName on this side throws.
    /// </summary>
    public override int CompareTo(object obj) {
      if (obj is WordVO) {
        return Compare(this, (WordVO)obj);
      } else {
        return 0;
      }
    }

    public override string ToString() {
      return ShortName;
    }
  }
}


namespace ELDETEC.GARRIZA.VO
{
  public class YearbookVO : ObjectVO {
    public PublicationPlacePrototypeVO PublicationPlacePrototype;
    public List<DateVO> Dates;
    
  }
}
