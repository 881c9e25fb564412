/*
 * Holds a license type, owner and expiration date; unlike the other VOs here, it has no
 * Serializable attribute.
 */
using System;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;


namespace ELDETEC.Savant.Foundations.Service.VO
{
  public class LicenseInfoVO
  {
    public LicenseType Type;
    public string Owner;    // Licensee + None
    public DateVO ExpirationDate;


  }
}
