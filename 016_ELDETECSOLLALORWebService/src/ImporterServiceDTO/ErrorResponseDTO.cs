/*
 * Serializable error payload that holds a message and a stack trace as strings.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class ErrorResponseDTO
    {
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
