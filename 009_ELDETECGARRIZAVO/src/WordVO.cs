/*
 * Word with short and full names: ToString shows the short one, while ordering uses the full one.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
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

    /// <summary>
    /// Uses culture-sensitive CompareTo on FullName; a null x or x.FullName throws.
    /// </summary>
    public static int Compare(WordVO x, WordVO y) {
      return x.FullName.CompareTo(y.FullName);
    }

    public override int CompareTo(object obj) {
      if (obj is WordVO) {
        return Compare(this, (WordVO)obj);
      } else {
        // Objects that are not WordVO, null included, compare as equal.
        return 0;
      }
    }

    public override string ToString() {
      return ShortName;
    }
  }
}
