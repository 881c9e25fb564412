/*
 * Serializable outcome of a response: Success or Failed.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public enum ResponseMessageType
    {
        Success,
        Failed
    }
}
