/*
 * Serializable message about a named resource. It holds the resource text, the message text and a
 * ResponseMessageType that classifies it.
 */
using System;


namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class ResponseMessageDTO
    {
        public string ResourceName { get; set; }
        public string Resource { get; set; }
        public string Message { get; set; }
        public ResponseMessageType Type { get; set; }
    }
}
