/*
 * Serializable pair of long bounds, printed as [ FROM = 1, TO = 5 ]; nothing here checks their
 * order.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO {
  [Serializable]
  public class RangeVO : ObjectVO {
    public long From;
    public long To;

    public override string ToString() {
      return "[ FROM = " + From + ", TO = " + To + " ]";
    }
  }
}
