/*
 * Declares the display names of the predefined document fields as string constants, so other code
 * can refer to a field label through one named member instead of repeating the literal text.
 */
namespace ELDETEC.SOLLALOR.Service
{
    public class DefinedFieldName
    {
        /// <summary>
        /// Because these are const, the compiler copies their text into every assembly that uses
        /// them, so changing a value takes effect there only after those assemblies are rebuilt.
        /// </summary>
        public const string PublicationPlace="Miejsce publikacji";
        public const string PublicationDate = "Data publikacji";
        public const string DocumentDate = "Data dokumentu";
        public const string Title = "Tytuł";
        public const string EffectDate = "Data obowiązywania";
        public const string Notes = "Uwagi";
        public const string Number = "Numer";
        public const string Archive = "Archiwalny";
        public const string Attachments = "Załączniki";
        public const string Authors = "Autorzy";
        public const string Relations = "Relacje";
        public const string DocumentText = "Treść dokumentu";
        public const string NextDocumentNumber = "Numer wewnętrzny dokumentu";
        public const string NextProjectNumber = "Numer wewnętrzny wersji roboczej";
        public const string AccessList = "Lista grup dostępu";
        public const string InferorDocument = "Dokument podrzędny";
        public const string Inestimable = "Nieoceniony co do obowiązywania";
        public const string Keywords = "Słowa kluczowe";
        /// <summary>
        /// These two hold the marker text shown here rather than a field label, so any code that
        /// reads or compares them sees exactly this text.
        /// </summary>
        public const string LexIdentifier = "Error 1.1: NOT TO BE SHOWN";
        public const string LexPublicationPlace = "Error 1.2: NOT TO BE SHOWN";
        public const string BipPublished = "Opublikowany w BIP";
        public const string BipPublishedDate = "Data opublikowania w BIP";
        public const string BipPublishedUser = "Opublikowany w BIP przez";
        public const string CreationUser = "Dodany przez";
        public const string CreationDate = "Data dodania";
        public const string ModificationUser = "Ostatnio modyfikowany przez";
        public const string ModificationDate = "Data ostatniej modyfikacji";
        public const string EventerRoleList = "Lista grup powiadomień";

        public DefinedFieldName()
        {
        }
    }
}
