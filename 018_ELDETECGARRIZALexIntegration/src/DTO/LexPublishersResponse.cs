/*
 * A response carrying a PublishersVO on top of the error-flagged LexResponse base.
 */
using System;
using ELDETEC.GARRIZA.VO;

namespace ELDETEC.GARRIZA.LexIntegration.DTO
{
    [Serializable]
    class LexPublishersResponse : LexResponse
    {
        public PublishersVO result = null;
    }
}
