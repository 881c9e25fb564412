/*
 * Five statuses valued 0 to 4 by position, so inserting one shifts the rest.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.Enum
{
    public enum EffectStatus
    {
        Awating, Archive, InEffect, All, Unknown
    }
}
