/*
 * Exception that requires a message and can take an inner exception; both constructors forward to
 * Exception.
 */
using System;

namespace ELDETEC.Savant.Security
{
    public class ItemNotFoundException : Exception
    {
        public ItemNotFoundException(string message) : base(message)
        {
        }

        public ItemNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
