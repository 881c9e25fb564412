/*
 * Exposes a single token string as a constant that callers compile in.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.Enum
{
    public class NotToken
    {
        public const string Token = "YOUR_SERVICE_TOKEN";
    }
}
