/*
 * Serializable description of one document. It holds the kind, publication place, dates, title,
 * content and attachment file ids, authors, keywords, custom fields and assigned phrases. ToString
 * builds a short label from the kind name, the publication place and the title.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class MetaDocumentDTO
    {
        public KindDTO Kind { get; set; }
        public PublicationPlaceDTO PublicationPlace { get; set; }
        public DateTime DocumentsDate { get; set; }
        public String Title { get; set; }
        public Guid? DocumentContentFileId { get; set; }
        public Guid[] AttachmentsFilesIds { get; set; }
        public KeyValueDTO[] Authors { get; set; }
        public KeyValueDTO[] KeyWords { get; set; }
        public string Number { get; set; }
        public string Notes { get; set; }
        public bool? Archive { get; set; }
        public bool? Inestimable { get; set; }
        public bool? Canceled;
        public DateTime? PublicationDate { get; set; }
        public IntervalDTO EffectDate { get; set; }
        public FieldDTO[] CustomFields { get; set; }
        public PhraseDTO[] AssigneToPhrases { get; set; }

        public override string ToString()
        {
            // This placeholder label is used when Kind is null. The place and title are still
            // appended after it.
            string result = "[Brak typu]";

            if (Kind != null)
                result = Kind.Name;

            // Each part is appended in brackets only when present. For example, kind "Act" with
            // title "T" and no place gives Act[T].
            if (PublicationPlace != null)
                result += "[" + PublicationPlace + "]";

            if (!string.IsNullOrEmpty(Title))
                result += "[" + Title + "]";

            return result;
        }
    }
}
