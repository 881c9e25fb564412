/*
 * Plain data: PublisherVO carries a name, an abbreviation and an integer ID through pass-through
 * properties, and PublishersVO wraps a list of them.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;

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
    /// <summary>
    /// Not created here, so the list is null until it is assigned.
    /// </summary>
    private List<PublisherVO> _wydawnictwa;
    public List<PublisherVO> wydawnictwa {
      get { return _wydawnictwa; }
      set { _wydawnictwa = value; }
    }
  }
}
