/*
 * Serializable record of one user action: its number, the document and user involved, when it
 * happened, the IP address and a file name.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Service.VO;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
  [Serializable]
  public class UserActivityVO : ObjectVO {
    public int ActionNumber;

    public MetaDocumentVO Document;
    public UserVO User;
    public DateVO ActionTime;
    public string IpAddress;
    public string FileName;
  }

}
