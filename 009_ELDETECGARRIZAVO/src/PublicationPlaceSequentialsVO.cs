/*
 * Holds one sequence counter, IndexValue, which starts at 1 with state Free, identified by
 * prototype name, shortcut, autoincrement field name and an index condition. Ordering compares
 * those four strings ordinally in that order and then the counter; the IComparer form delegates to
 * CompareTo.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.GARRIZA.VO
{
  public class PublicationPlaceSequentialsVO : IComparable,IComparer<PublicationPlaceSequentialsVO>
  {
    public Guid? ID = null;

    public string PublicationPlacePrototypeName = string.Empty;
    
    public string PublicationPlacePrototypeShortcut = string.Empty;
    
    public string PublicationPlaceAutoincrementFieldName = string.Empty;
    
    public string IndexCondition = string.Empty;
    
    /// <summary>
    /// The counter starts at 1 and is the last tie-breaker in CompareTo.
    /// </summary>
    public long IndexValue = 1;
    
    public Enums.PublicationPlaceSequentialIndexState IndexValueState = Enums.PublicationPlaceSequentialIndexState.Free;

        #region IComparable Members

    /// <summary>
    /// Anything that is not a PublicationPlaceSequentialsVO, null included, gives -1. Example:
    /// equal strings with IndexValue 3 against 5 give -1.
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
    /// If either argument is null the result is -1, whichever side it is on.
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
      // Example: shortcut AB, field Nr and value 7 give AB[Current index for field Nr = 7].
      string s = PublicationPlacePrototypeShortcut + "[Current index for field " + this.PublicationPlaceAutoincrementFieldName + " = " + IndexValue + "]";
      return s;
    }
    #endregion
  }
}
