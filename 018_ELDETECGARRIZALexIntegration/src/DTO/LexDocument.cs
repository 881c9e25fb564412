/*
 * Serializable data shapes: a document with number, title, signature and nested documents, and a
 * response base with an error flag, extended to carry one document.
 */
using System;

namespace ELDETEC.GARRIZA.LexIntegration.DTO
{
    [Serializable]
    public class LexDocument
    {
        public Int64 nro;
        public String title;
        public String signature;
        public LexDocument[] ujednolicajace;
    }


    [Serializable]
    class LexResponse
    {
        public Boolean isError = false;
    }


    [Serializable]
    class LexDocumentResponse : LexResponse
    {
        public LexDocument result = null;
    }
}
