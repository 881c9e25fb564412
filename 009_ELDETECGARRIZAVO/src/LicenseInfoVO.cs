/*
 * Plain holder for a license type, an owner name and an expiration date.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    public class LicenseInfoVO
    {
        public Enums.LicenseType Type;
        public String Owner;
        public DateVO ExpirationDate;
    }
}
