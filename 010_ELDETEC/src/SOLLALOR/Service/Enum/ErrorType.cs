/*
 * Two error kinds, user and system, valued 0 and 1.
 */
using System;
using FluorineFx;

namespace ELDETEC.SOLLALOR.Service.Enum
{
    public enum ErrorType
    {
        USER_ERROR,
        SYSTEM_ERROR
    }
}
