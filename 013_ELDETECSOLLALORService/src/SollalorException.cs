using System;
using ELDETEC.SOLLALOR.Service.Enum;

namespace ELDETEC.SOLLALOR.Service
{
    /// <summary>
    /// Klasa wyjąteków SOLLALOR - będzie również rozpowszechniana do serwisu do przekazania do klienta
    /// </summary>
    class SollalorSystemExcpetion : Exception
    {
        /// <summary>
        /// Message is "type|error". Clients split it on '|'.
        /// </summary>
        public SollalorSystemExcpetion(string error)
            : base(ErrorType.SYSTEM + "|" + error.ToString())
        {
        }

        public SollalorSystemExcpetion(ErrorMessage error)
            : base(ErrorType.SYSTEM + "|" + error.ToString())
        {
        }
    }

    /// <summary>
    /// Klasa wyjąteków SOLLALOR - będzie również rozpowszechniana do serwisu do przekazania do klienta
    /// </summary>
    public class SollalorUserException : Exception
    {
        /// <summary>
        /// The trailing '|' keeps three fields even with no text, matching the two-argument form.
        /// </summary>
        public SollalorUserException(ErrorMessage error)
            : base(ErrorType.USER + "|" + error.ToString() + "|")
        { }

        public SollalorUserException(ErrorMessage error, string text)
            : base(ErrorType.USER + "|" + error.ToString() + "|" + text)
        {
        }
    }
}
