/*
 * A plain data holder for a document's published fields, keyed by a numeric logical ID. It does
 * not derive from ObjectVO, so the serialization and comparison helpers there do not apply to it.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    public class BipDocumentVO
    {
        /// <summary>
        /// ID logiczne dokumentu
        /// </summary>
        public long ID;
        public string DocumentType;
        public string Title;
        public string Number;
        public WordVO[] Authors;
        public WordVO[] UsersResponsible;
        public DateTime? EffectDateFrom;
        public DateTime? EffectDateTo;
        public DateTime? DocumentDate;
        /// <summary>
        /// The text and the attachments are referenced by Guid only; their content is not carried
        /// here.
        /// </summary>
        public Guid DocumentTextID;
        public Guid[] AttachmentIDs;

        #region System fields

        public string BipPublishedUser;
        public DateTime? BipPublishedDate;

        public string CreationUser;
        public DateTime? CreationDate;

        public string ModificationUser;
        public DateTime? ModificationDate;

        #endregion

    }
}
