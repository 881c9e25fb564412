/*
 * Serializable value object pairing a name with a WordVO, printed as both.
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
      // Word must be set, since a null Word throws here; the word shows through its ToString,
      // which is its ShortName.
      return "[ NAME = " + Name + ", WORD = " + Word.ToString() + " ]";
    }

    #endregion
  }
}
