using System;

namespace ELDETEC.SOLLALOR.Service
{
	/// <summary>
	/// Explicit numbers fix each type's value, so existing entries must keep their numbers.
	/// </summary>
	public enum DefinedFieldType
	{
		Date					= 0,				// java.util.Date (DataDokumentu, DataObowiązywania)
		DualDate				= 1,				// Range of DateTimes, start and end is connectetd (Publication from, Publication to)
		Text					= 2,				// String (Tytuł, Numer)
		TextList				= 3,				// List<string []>	(eg. Authors)
		MultilineText			= 4,				// String	(Uwagi)
		IntelligentText			= 5,				// String with special parameters (Dokument podrzędny)
		IntelligentTextList		= 6,				// List<string []> String with special parameters (Lista grup dostępu)
		File					= 7,				// WkFileDescriptor
		FileList				= 8,				// List<WkFileDescriptor>
		RelationList			= 9,				// ArrayList of WkDocumentRelation
		PublicationPlace		= 10,				// Lex's reference to publication
		SequentialNumber		= 11,				// only store number
		/// <summary>
		/// Tri-state allows a third, unset value besides true and false.
		/// </summary>
		Boolean					= 12,				// tri state Boolean
        AccessList              = 13,               // lista grup dostepu
        ModificationDate        = 14,               // data ostatniej modyfikacji
        ModificationUser        = 15,               // ostatnio modyfikowany przez
        CreationDate            = 16,               // data dodania
        CreationUser            = 17,               // dodane przez,
        RoleList                = 18                // lista grup użytkowników do powiadomień
	}
}
