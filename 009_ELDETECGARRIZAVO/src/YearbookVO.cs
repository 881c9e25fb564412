/*
 * Links a publication place prototype with a list of dates; neither is initialized here.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
  public class YearbookVO : ObjectVO {
    public PublicationPlacePrototypeVO PublicationPlacePrototype;
    public List<DateVO> Dates;
    
  }
}
