/*
 * Models a tree of named phrases in which each node holds documents, a parent link and child
 * phrases. Identity comes from the path: ToString joins names up the Parent chain with
 * backslashes, and Equals and GetUniqueID build on that string. The other operations walk down
 * Children to sort, count, reverse, collect selected paths, find empty subtrees, or slice a
 * document range into a new pruned tree, which Copy does for every document.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO {
  [Serializable]
  public class PhraseVO : ObjectVO {
    public string Name;
    /// <summary>
    /// Left out of serialization, so it does not travel with a serialized phrase.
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
    /// Descends only into the first child at each level and returns the node whose Children is null
    /// or empty.
    /// </summary>
    PhraseVO GetLastPathComponent(PhraseVO root) {
      if (root.Children == null || root.Children.Count == 0) {
        return root;
      } else {
        return GetLastPathComponent(root.Children.First());
      }
    }

    /// <summary>
    /// Walks up Parent and replaces each ancestor's Children with a one-element list holding the
    /// node just left, so the returned root holds a single chain; those ancestors are changed in
    /// place.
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

    /// <summary>
    /// Orders children by Name with culture-sensitive string.CompareTo, then recurses into each
    /// child.
    /// </summary>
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
    /// Starts from a clone with Children emptied, so the chain ends here without this node's
    /// subtree; ancestors reached through the clone's Parent are still rewritten.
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
    /// Returns the ancestor-or-self that sits just below the root, or null for a root; for path
    /// A\B\C, called on C, it returns B.
    /// </summary>
    public PhraseVO GetRootFirstDescendant() {
      if (this.Parent == null) return null;
      else if (this.Parent != null && this.Parent.Parent == null) return this;
      else return this.Parent.GetRootFirstDescendant();
    }

    /// <summary>
    /// Requires the same runtime type and the same path string, so different nodes with equal names
    /// up the chain are equal whatever their children or documents.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj == null || GetType() != obj.GetType()) {
        return false;
      }
      return (this.ToString() == ((ObjectVO)obj).ToString());
    }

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

    public PhraseVO Copy() {
      // Nodes with no documents in their subtree are dropped, the document objects are shared with
      // this tree, and a phrase with no documents at all gives null.
      return GetRange(0, DocumentsCount());
    }

    public void ReverseDocuments() {
      if (this.Documents != null) {
        this.Documents.Reverse();
      }
      foreach (PhraseVO child in this.Children) {
        child.ReverseDocuments();
      }
    }

    /// <summary>
    /// Positions count documents in pre-order: the node's own list first, then each child's
    /// subtree. Example: a root with 2 documents and children C1 with 3 and C2 with 2; GetRange(3,
    /// 3) takes nothing from the root, so C1 gets from 1 and count 3 and yields 2 documents. That
    /// leaves C2 with from 0 and count 1, so C2 yields 1.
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
          from -= this.Children[i].DocumentsCount();
          from = from > 0 ? from : 0;
          if (child != null) {
            child.Parent = ret;
            ret.Children.Add(child);
            count -= child.DocumentsCount();
          }
        } else {
          break;
        }
      }

      // A node that gathered nothing becomes null and is not attached by its caller; only kept
      // nodes get a Name.
      if (ret.Children.Count != 0 || ret.Documents.Count != 0) {
        ret.Name = this.Name;
        return ret;
      } else {
        return null;
      }
    }

    /// <summary>
    /// Recursive total over the subtree; Documents and Children must be non-null at every level.
    /// </summary>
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
    /// True when sourcePhrase is null, is this node, or is one of its ancestors by reference, that
    /// is, when this node lies at or below it.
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
    /// Returns the highest empty nodes. If every child is empty and this node has no documents, the
    /// node stands in for them; otherwise the empty children are listed and the non-empty ones are
    /// searched. Example: A has an empty child B and a child C whose only child D is empty; C
    /// reports itself, so A yields B and C.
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
