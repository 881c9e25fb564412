/*
 * Serializable error payload holding a code, message and description, with Int64.MinValue and
 * nulls until filled, plus a response type carrying it.
 */
using System;
using ELDETEC.SOLLALOR.Utils.Exceptions;

namespace ELDETEC.GARRIZA.LexIntegration.DTO
{
    [Serializable]
    class LexError
    {
        public Int64 errorCode = Int64.MinValue;
        public String errorMessage = null;
        public String errorDescription = null;

        /// <summary>
        /// Null fields print as empty text, so code 5 with message "x" and no description gives
        /// "[5] x --&gt; ".
        /// </summary>
        public override string ToString()
        {
            return String.Format("[{0}] {1} --> {2}", this.errorCode, this.errorMessage, this.errorDescription);
        }
    }


    [Serializable]
    class LexErrorResponse : LexResponse
    {
        public LexError result = null;
    }
}
