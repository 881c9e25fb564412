/*
 * Base envelope for service responses, carrying a flag marking an error response, an
 * ErrorResponseDTO and an array of ResponseMessageDTO results. The flag is stored independently,
 * so nothing here keeps it in step with whether Error is set.
 */
using System;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class ResponseDTO
    {
        #region fields
        private bool _isErrorResponse;
        private ErrorResponseDTO _error;
        private ResponseMessageDTO[] _result;
        #endregion

        #region properties
        public bool IsErrorResponse
        {
            get { return this._isErrorResponse; }
            set { this._isErrorResponse = value; }
        }

        public ErrorResponseDTO Error
        {
            get { return this._error; }
            set { this._error = value; }
        }
        public ResponseMessageDTO[] Result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        #endregion
    }
}
