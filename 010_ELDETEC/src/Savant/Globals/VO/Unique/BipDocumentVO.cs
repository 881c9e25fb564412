/*
 * Plain data holder for a published document: its type, title and number, its authors and
 * responsible users, its validity and document dates, and its text and attachment identifiers. It
 * also records who published, created and last modified it, and when.
 */
using System;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.Savant.Globals.VO.Unique
{
    public class BipDocumentVO
    {
        public long ID;

        public string DocumentType = null;
        public string Title = null;
        public string Number = null;
        public WordVO[] Authors = null;
        public WordVO[] UsersResponsible = null;
        public DateTime? EffectDateFrom = null;
        public DateTime? EffectDateTo = null;
        public DateTime? DocumentDate = null;
        public Guid DocumentTextID = default(Guid);
        public Guid[] AttachmentIDs;

        public string BipPublishedUser = null;
        public DateTime? BipPublishedDate = null;

        public string CreationUser = null;
        public DateTime? CreationDate = null;

        public string ModificationUser = null;
        public DateTime? ModificationDate = null;
    }
}
