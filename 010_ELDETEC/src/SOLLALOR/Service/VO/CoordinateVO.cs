/*
 * Serializable value object holding a pair of long X and Y coordinates.
 */
using System;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
  [Serializable]
  public class CoordinateVO : ObjectVO
  {
    public long Y;
    public long X;
  }
}
