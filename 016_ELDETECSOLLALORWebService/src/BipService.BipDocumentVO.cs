/*
 * Turns a MetaDocumentVO into a flat object of public fields that the web service can return, and
 * writes its ids as one log line. FromMetaDocumentVO copies the scalar metadata through the
 * document's getter methods. It then fills the array fields and the text id only when the source
 * has data, so missing authors, responsible users or attachments stay null rather than becoming
 * empty arrays. FilesString reads ID, DocumentTextID and AttachmentIDs back out for BipService's
 * debug logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.WebService
{
    public partial class BipService
    {
        public class BipDocumentVO
        {
            /// <summary>
            /// Every initializer below dereferences document, so a null argument throws before any
            /// object is built; otherwise a new instance is always returned.
            /// </summary>
            public static BipDocumentVO FromMetaDocumentVO(MetaDocumentVO document)
            {
                
                BipDocumentVO bipVO = new BipDocumentVO()
                {
                    ID = document.ID,
                    DocumentType = document.Type.SecondaryType,
                    Title = document.GetDocumentTitle(),
                    Number = document.GetDocumentNumber(),
                    PublicationPlace = document.GetShortPublicationPlace(),
                    DocumentDate = document.GetDocumentDate(),
                    EffectDateFrom = document.GetDocumentEffectDateFrom(),
                    EffectDateTo = document.GetDocumentEffectDateTo(),
                    CreationUser = document.GetDocumentCreatingUser(),
                    CreationDate = document.GetDocumentCreationDate(),
                    ModificationUser = document.GetDocumentModifyingUser(),
                    ModificationDate = document.GetDocumentModificationDate(),
                    BipPublishedUser = document.GetDocumentsBipPublishingUser(),
                    BipPublishedDate = document.GetDocumentBipPublicationDate()
                    
                };

                List<WordVO> authors = document.GetDocumentAuthors();
                if (authors != null && authors.Count > 0)
                {
                    bipVO.Authors = authors.ToArray();
                }

                // The responsible persons are read by field name through DocumentFieldValue. The
                // as cast gives null when the value is missing or is not a List<WordVO>, and in
                // that case UsersResponsible stays null.
                List<WordVO> responsibleUsers = document.DocumentFieldValue(RESPONSIBLE_PERSONS) as List<WordVO>;
                if (responsibleUsers != null && responsibleUsers.Count > 0)
                {
                    bipVO.UsersResponsible = responsibleUsers.ToArray();
                }

                Guid? docTextId = document.GetDocumentTextGuid();
                // Without a text guid, DocumentTextID keeps its default value, and FilesString
                // still prints that value.
                if (docTextId.HasValue)
                {
                    bipVO.DocumentTextID = docTextId.Value;
                }

                List<Guid> attachments = document.GetDocumentAttachmentsGuids();
                if (attachments != null && attachments.Count > 0)
                {
                    bipVO.AttachmentIDs = attachments.ToArray();
                }

                return bipVO;
            }

            /// <summary>
            /// Field key passed to DocumentFieldValue to look up the responsible persons list.
            /// </summary>
            private const string RESPONSIBLE_PERSONS = "Osoby odpowiedzialne";

            
            #region Fields
            public long ID;
            public String DocumentType;
            public String Title;
            public String Number;
            public String PublicationPlace;
            public WordVO[] Authors;
            public WordVO[] UsersResponsible;
            public DateTime? EffectDateFrom;
            public DateTime? EffectDateTo;
            public DateTime? DocumentDate;
            /// <summary>
            /// Unlike the date fields this is not nullable, so a missing text id cannot be told
            /// apart from the default Guid value.
            /// </summary>
            public Guid DocumentTextID;
            public Guid []AttachmentIDs;
            
            public String BipPublishedUser;
            public DateTime? BipPublishedDate;

            public String CreationUser;
            public DateTime? CreationDate;
            public String ModificationUser;
            public DateTime? ModificationDate;
            #endregion

            /// <summary>
            /// Builds one line listing the document, text and attachment ids. With ID 7 and two
            /// attachments a and b, it gives "| (DocId: 7); (Treść Dokumentu{ ID = t });
            /// (Załączniki[Count = 2]{ ID = a, ID = b, }) |", where t is the text guid.
            /// </summary>
            public String FilesString()
            {
                String s = "| (DocId: " + ID + "); ";

                s += "(Treść Dokumentu{ ID = " + Convert.ToString(DocumentTextID) + " }); ";

                // A null attachment array and an empty one produce the same placeholder text.
                if (AttachmentIDs != null && AttachmentIDs.Length > 0)
                {
                    s += "(Załączniki[Count = " + AttachmentIDs.Length + "]{ ";
                    foreach (Guid id in AttachmentIDs)
                    { s += "ID = " + Convert.ToString(id) + ", "; }
                    s += "})";
                }
                else
                {
                    s += "(Załączniki[NULL OR EMPTY]{ })";
                }
                s += " |";

                return s;
            }
        }
    }
}
