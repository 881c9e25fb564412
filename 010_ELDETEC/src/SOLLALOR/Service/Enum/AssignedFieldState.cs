/*
 * Field states in increasing order, valued 0, 1 and 2.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.Enum
{
    public enum AssignedFieldState
    {
        Invisible,
        Visible,
        Required
    }
}
