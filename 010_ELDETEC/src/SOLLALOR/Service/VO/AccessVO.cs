/*
 * Value object that grants or denies access types to a role and user under a group name; the group
 * name is its unique ID and sort key.
 */
using System;
using FluorineFx;
using ELDETEC.Savant.Service.VO;
using ELDETEC.Savant.Security.VO;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.VO
{
  [Serializable]
  public class AccessVO : ObjectVO
  {
    public String Group;
    public AccessType Allow;
    public AccessType Deny;
    public RoleVO Role;
    public UserVO User;

    public override String GetUniqueID()
    {
      return Group;
    }

    public override int CompareTo(object obj)
    {
      // An argument that is not an AccessVO compares as equal, and a null Group on this instance
      // throws.
      if (obj is AccessVO)
        return Group.CompareTo(((AccessVO)obj).Group);
      return 0;
    }
  }
}
