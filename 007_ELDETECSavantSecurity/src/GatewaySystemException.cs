/*
 * Exception type with an optional message and inner exception, whose three constructors only
 * forward to Exception.
 */
using System;

namespace ELDETEC.Savant.Security
{
    public class GatewaySystemException : Exception
    {
        public GatewaySystemException()
        {
        }

        public GatewaySystemException(string message) : base(message)
        {
        }

        public GatewaySystemException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
