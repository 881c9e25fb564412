using System;
using System.Collections.Generic;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Enumeration class - generic.
    /// </summary>
    namespace Enums
    {

        public class NotToken
        {
            public const string TOKEN = "aUJO63IsHTc7";
        }


        /// <summary>
        /// These strings are the field names that DefinedFieldPrototypeVO.Name is defined by.
        /// Changing a value changes the name, not just the label.
        /// </summary>
        public class DefinedFieldName
        {
            public const string PUBLICATION_PLACE = "Miejsce publikacji";
            public const string PUBLICATION_DATE = "Data publikacji";
            public const string DOCUMENT_DATE = "Data dokumentu";
            public const string TITLE = "Tytuł";
            public const string EFFECT_DATE = "Data obowiązywania";
            public const string FINAL_EFFECT_DATE = "Uchylenie z dniem";
            public const string NOTES = "Uwagi";
            public const string NUMBER = "Numer";
            public const string ARCHIVE = "Archiwalny";
            public const string CANCLED = "Anulowany";
            public const string ATTACHMENTS = "Załączniki";
            public const string AUTHORS = "Autorzy";
            public const string RELATIONS = "Relacje";
            public const string DOCUMENT_TEXT = "Treść dokumentu";
            public const string NEXT_DOCUMENT_NUMBER = "Numer wewnętrzny dokumentu";
            public const string NEXT_PROJECT_NUMBER = "Numer wewnętrzny wersji roboczej";
            public const string ACCESS_LIST = "Lista grup dostępu";
            public const string INFEROR_DOCUMENT = "Dokument podrzędny";
            public const string INESTIMABLE = "Nieoceniony co do obowiązywania";
            public const string KEYWORDS = "Słowa kluczowe";
            public const string PHRASES_LIST = "Lista haseł";

            public const string LEX_IDENTIFIER = "Error 1.1: NOT TO BE SHOWN";
            public const string LEX_PUBLICATION_PLACE = "Error 1.2: NOT TO BE SHOWN";

            public const string BIP_PUBLISHED = "Opublikowany w PSI";
            public const string BIP_PUBLISHED_DATE = "Data opublikowania w PSI";
            public const string BIP_PUBLISHED_USER = "Opublikowany w PSI przez";

            public const string CREATION_USER = "Dodany przez";
            public const string CREATION_DATE = "Data dodania";

            public const string MODIFICATION_USER = "Ostatnio modyfikowany przez";
            public const string MODIFICATION_DATE = "Data ostatniej modyfikacji";

            public const string EVENTER_ROLE_LIST = "Lista grup powiadomień";

            public const string KIND = "Rodzaj";

            /// <summary>
            /// Readonly fixes only the reference. Any caller can still add or remove entries, and
            /// the change is seen everywhere. The LEX entries, the BIP ones and the creation and
            /// modification fields are all listed here.
            /// </summary>
            public static readonly List<string> FIELDS_INVISIBLE_ON_INTERFACE = new List<string>() { CREATION_USER, CREATION_DATE, MODIFICATION_USER, 
                                MODIFICATION_DATE, BIP_PUBLISHED, BIP_PUBLISHED_USER, BIP_PUBLISHED_DATE, LEX_IDENTIFIER, LEX_PUBLICATION_PLACE };
        }


        /// <summary>
        /// Możliwe relacje jakie mogą występować między dokumentami.
        /// </summary>
        public class RelationNames
        {
            /// <summary>
            /// Relacja - dokumenty pochodne od wersji roboczej.
            /// </summary>
            public const string PROJECT_ACTIVE = "dokumenty pochodne";

            /// <summary>
            /// Relacja - wersja robocza.
            /// </summary>
            public const string PROJECT_PASSIVE = "wersja robocza";

            /// <summary>
            /// Relacja - wykonuje.
            /// </summary>
            public const string EXECUTE_ACTIVE = "wykonuje";

            /// <summary>
            /// Relacja - wykonywany przez.
            /// </summary>
            public const string EXECUTE_PASSIVE = "wykonywany przez";

            /// <summary>
            /// Relacja - zmienia
            /// </summary>
            public const string CHANGE_RELATION = "zmienia";
            /// <summary>
            /// Relacja - zmieniony przez
            /// </summary>
            public const string CHANGE_PASSIVE = "zmieniony przez";

            /// <summary>
            /// Relacja - uchyla
            /// </summary>
            public const string OVERRIDE_ACTIVE = "uchyla";
            /// <summary>
            /// Relacja - uchylony przez
            /// </summary>
            public const string OVERRIDE_PASSIVE = "uchylony przez";

            /// <summary>
            /// Relacja - zastępuje
            /// </summary>
            public const string REPLACES_ACTIVE = "zastępuje";
            /// <summary>
            /// Relacja - zastępowany przez
            /// </summary>
            public const string REPLACES_PASSIVE = "zastępowany przez";

            /// <summary>
            /// Relacja - interpretuje
            /// </summary>
            public const string INTERPRET_ACTIVE = "interpretuje";
            /// <summary>
            /// Relacja - interpretowany przez
            /// </summary>
            public const string INTERPRET_PASSIVE = "interpretowany przez";

            /// <summary>
            /// Relacja - ujednolica
            /// </summary>
            public const string UNIFICATION_ACTIVE = "ujednolica";
            /// <summary>
            /// Relacja - ujednolicany przez
            /// </summary>
            public const string UNIFICATION_PASSIVE = "ujednolicany przez";
            
            /// <summary>
            /// Relacja - wprowadza
            /// </summary>
            public const string USHER_ACTIVE = "wprowadza";
            /// <summary>
            /// Relacja - wprowadzany przez
            /// </summary>
            public const string USHER_PASSIVE = "wprowadzany przez";
        }

        /// <summary>
        /// Dostepne typy dokumentow systemowych.
        /// </summary>
        public class SystemDocumentType
        {
            /// <summary>
            /// Typ systemowy dokumentu.
            /// </summary>
            public const string UCHWALA = "Uchwała";
            /// <summary>
            /// This member has no doc comment of its own; it is a second system document type
            /// alongside UCHWALA.
            /// </summary>
            public const string NOTATKA = "Notatka";
        }

        public class SystemPhrases
        {
            /// <summary>
            /// systemowa nazwa folderu /Hasła/
            /// </summary>
            public const string PHRASE_ROOT_NAME = "Hasła";

            /// <summary>
            /// nazwa systemowa folderu /Hasła/Struktura
            /// </summary>
            public const string STRUCTURE_PHRASE_NAME = "Struktura";

            /// <summary>
            /// nazwa systemowa folderu /Hasła/Indeks zagadnień
            /// </summary>
            public const string MAIN_INDEX_PHRASE_NAME = "Indeks zagadnień";

            /// <summary>
            /// nazwa systemowa folderu /Hasła/Indeks zadań
            /// </summary>
            public const string TASK_INDEX_PHRASE_NAME = "Indeks zadań";


            /// <summary>
            /// nazwa systemowa folderu /Hasła/*Nieprzypisane
            /// </summary>
            public const string UNALLOCATED_PHRASE_NAME = "*Nieprzypisane";
        }

        /// <summary>
        /// EMPTY_VALUE is the default, meaning no home page view is chosen.
        /// </summary>
        public class HomePageView
        {
            /// <summary>
            /// Domyślna wartość - pusta.
            /// </summary>
            public const string EMPTY_VALUE = "";
            /// <summary>
            /// This holds the same text as SystemPhrases.PHRASE_ROOT_NAME, but the two are separate
            /// constants. Changing one does not change the other.
            /// </summary>
            public const string PHRASE_VIEW = "Hasła";
            public const string YEARBOOK_VIEW = "Roczniki";

            /// <summary>
            /// These instance properties return the constants, so code that can read only
            /// properties gets identical values.
            /// </summary>
            public string PhraseView { get { return PHRASE_VIEW; } }
            public string YearBookView { get { return YEARBOOK_VIEW; } }
        }


        /// <summary>
        /// Nazwy systemowe zadań w systemie.
        /// </summary>
        public class SystemTask
        {
            /// <summary>
            /// Zadanie dajace dostep do funkcji administracji
            /// </summary>
            public const string ADMINISTRATION = "Administration";
            /// <summary>
            /// Zadanie dajace dostep funkcji czytania
            /// </summary>
            public const string READING = "Reading";
            /// <summary>
            /// Zadanie dajace dostep do funkcji edycji
            /// </summary>
            public const string EDITING = "Editing";
        }


        /// <summary>
        /// Określa z czego można korzystać w ramach licencji
        /// </summary>
        [Serializable()]
        public enum LicenseType
        {
            /// <summary>
            /// Brak licencji
            /// </summary>
            None = 0,
            /// <summary>
            /// Tylko licencja na SOLLALOR
            /// </summary>
            Sollalor = 1,
            /// <summary>
            /// SOLLALOR + BIP
            /// </summary>
            SollalorBip = 2,
            /// <summary>
            /// Tylko SOLLALOR z danymi do odczytu
            /// </summary>
            SollalorReadonly = 3,
            /// <summary>
            /// SOLLALOR + BIP z danymi do odczytu
            /// </summary>
            SollalorBipReadonly = 4,
            /// <summary>
            /// Wszystkie dostępne funkcje
            /// </summary>
            All = 5,
            // Post-expiry behaviours (License.IsExpired) and the product tiers that licence files and 003 name.
            Undefined = 6,
            /// <summary>
            /// The values are explicit, so reordering members keeps each number. Any new member
            /// needs an unused number above 13.
            /// </summary>
            Accepted = 7,
            Warning = 8,
            DEMO = 9,
            OPB = 10,
            SPB = 11,
            OPBING9 = 12,
            SPBING9 = 13
        }

        /// <summary>
        /// Dostepne typy dokumentow.
        /// </summary>
        [Serializable()]
        public enum MetaDocumentType
        {
            /// <summary>
            /// Unspecified is 0, so a default or unset value reads as Unspecified.
            /// </summary>
            Unspecified = 0,
            SollalorDocumentPrototype = 1,
            SollalorProjectPrototype = 2,
            LexDocumentPrototype = 3,
            SollalorDocument = 4,
            SollalorProject = 5,
            LexDocument = 6,
            /// <summary>
            /// This value sits apart from the 0–6 run. New members can take 7–99 without colliding
            /// with it.
            /// </summary>
            PublicationPlacePrototype = 100,
        }

        /// <summary>
        /// Metadane prototypu.
        /// </summary>
        public enum PrototypeMetadata
        {
            /// <summary>
            /// The values 0–6 are explicit, so reordering members does not renumber them.
            /// </summary>
            PrototypeDefinedFields = 0,
            PublicationField1 = 1,
            PublicationField2 = 2,
            PublicationField3 = 3,
            PublicationField4 = 4,
            PublicationName = 5,
            PublicationShortcut = 6
        }

         /// <summary>
        /// Typ grupy dostepu.
        /// </summary>
        [Serializable()]
        public enum GroupType
        {
            /// <summary>
            /// Nazwa uzytkownika.
            /// </summary>
            User,
            /// <summary>
            /// Nazwa roli dostepu.
            /// </summary>
            Role
        }
        /// <summary>
        /// Typ dostępu w aplikacji
        /// </summary>
        [Serializable()]
        [Flags()]
        public enum AccessType
        {
            /// <summary>
            /// This is a flags enum, so rights combine with |. Read|Execute is 5, which has no
            /// named member, so test single bits with (value &amp; Read) != 0 rather than ==.
            /// </summary>
            None = 0,
            Read = 1,
            Write = 2,
            /// <summary>
            /// Both is Read|Write, which is 1|2.
            /// </summary>
            Both = 3,
            Execute = 4,
            /// <summary>
            /// All is Read|Write|Execute, which is 1|2|4. A new right must use the next free bit,
            /// 8, and All would no longer cover it.
            /// </summary>
            All = 7 //this is both + execute
        }

        /// <summary>
        /// Stan przypisanego pola na ekranie.
        /// </summary>
        public enum AssignedFieldState
        {
            /// <summary>
            /// This is not a flags enum. Required, which is 2, is a separate state and is not
            /// Visible plus an extra bit.
            /// </summary>
            Invisible = 0,
            Visible = 1,
            Required = 2
        }

        /// <summary>
        /// Typ pola logiki biznesowej wspierany przez Dao
        /// </summary>
        [Serializable]
        public enum DefinedFieldType
        {
            /// <summary>
            /// Pole typu data.
            /// </summary>
            Date,
            /// <summary>
            /// Typ z dualnymi datami.
            /// </summary>
            DualDate,
            /// <summary>
            /// Pole tekstowe.
            /// </summary>
            Text,
            /// <summary>
            /// Lista tekstow.
            /// </summary>
            TextList,
            /// <summary>
            /// Dlugi tekst np. Tresc dokumentu.
            /// </summary>
            MultilineText,
            /// <summary>
            /// Tekst zapisywany według reguł np. numer dokumentu.
            /// </summary>
            IntelligentText,
            /// <summary>
            /// Lista tekstow zapisywanych według reguł.
            /// </summary>
            IntelligentTextList,
            /// <summary>
            /// Załącznik.
            /// </summary>
            File,
            /// <summary>
            /// Wersja listowa.
            /// </summary>
            FileList,
            /// <summary>
            /// Lista dokumentów podrzędnych.
            /// </summary>
            RelationList,
            /// <summary>
            /// Miejsce publikacji.
            /// </summary>
            PublicationPlace,
            /// <summary>
            /// Numer dokumentu.
            /// </summary>
            SequentialNumber,
            /// <summary>
            /// Pole wyboru.
            /// </summary>
            Boolean,
            /// <summary>
            /// Lista praw dostepu.
            /// </summary>
            AccessList,
            /// <summary>
            /// Historia modyfikacji.
            /// </summary>
            ModificationDate,
            /// <summary>
            /// Historia modyfikacji - osoba.
            /// </summary>
            ModificationUser,
            /// <summary>
            /// Histora dodania.
            /// </summary>
            CreationDate,
            /// <summary>
            /// Historia dodania - osoba.
            /// </summary>
            CreationUser,
            /// <summary>
            /// Lista dostepu grupy roli(listy).
            /// </summary>
            RoleList,
            /// <summary>
            /// Lista powiązanych haseł z dokumentem
            /// </summary>
            PhrasesList
        }

        /// <summary>
        /// From is 0 and To is 1 by declaration order, so new members belong at the end.
        /// </summary>
        [Serializable]
        public enum DualDateType
        {
            From,
            To
        }

        /// <summary>
        /// Typ bledu.
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// Blad uzytkownika, np. bledne dane wprowadzone przez uzytkownika.
            /// </summary>
            USER_ERROR,
            /// <summary>
            /// Blad systemu - najczesciej to spowodowane wyjatkiem runtime.
            /// </summary>
            SYSTEM_ERROR
        }

        /// <summary>
        /// Kierunek sortowania.
        /// </summary>
        [Flags]
        public enum SortOrder
        {
            /// <summary>
            /// No member is 0, so default(SortOrder) is neither direction. Ascending|Descending
            /// gives 3.
            /// </summary>
            Ascending = 0x01,
            Descending = 0x02
        }

        /// <summary>
        /// Typ uzytkownika.
        /// </summary>
        [Serializable]
        public enum UserTypes
        {
            /// <summary>
            /// Nieokreślony.
            /// </summary>
            Undefined,
            /// <summary>
            /// Uzytkownik aplikacji.
            /// </summary>
            GARRIZA,
            /// <summary>
            /// Uzytkownik domenowy.
            /// </summary>
            LDAP,
            /// <summary>
            /// Uzytkownik systemu.
            /// </summary>
            SYS
        }


        /// <summary>
        /// Typ grupy/roli.
        /// </summary>
        [Serializable]
        public enum RoleTypes
        {
            /// <summary>
            /// Nieokreślony.
            /// </summary>
            Undefined,
            /// <summary>
            /// Rola aplikacji.
            /// </summary>
            GARRIZA,
            /// <summary>
            /// Rola domenowa.
            /// </summary>
            LDAP,
            /// <summary>
            /// Rola systemowa.
            /// </summary>
            SYS
        }

        /// <summary>
        /// Stan obowiązywania dokumentu
        /// </summary>
        [Serializable]
        public enum EffectStatus
        {
            /// <summary>
            /// Oczekujący na wejście w życie
            /// </summary>
            Awating,
            /// <summary>
            /// Poza mocą obowiązującą
            /// </summary>
            Archive,
            /// <summary>
            /// Unieważniony przed wejściem w życie
            /// </summary>
            Canceled,
            /// <summary>
            /// Aktualnie obowiązuje
            /// </summary>
            InEffect,
            /// <summary>
            /// Bez filtra
            /// </summary>
            All,
            /// <summary>
            /// W wyniku zapytania nie otrzymano informacji o stanie prawnym dokumentu
            /// </summary>
            Unknown

        }

        /// <summary>
        /// Typ aplikacji
        /// </summary>
        [Serializable]
        public enum ApplicationType
        {
            /// <summary>
            /// NotSet is 0, so a default or unset value reads as NotSet.
            /// </summary>
            NotSet = 0,
            SOLLALOR = 1,
            BIP = 2
        }

        /// <summary>
        /// Typ zasobu rozpoznawanego przez system powiadomień
        /// </summary>
        public enum ResourceType
        {
            /// <summary>
            /// Instancja obiektu VO
            /// </summary>
            Entity = 0,

            /// <summary>
            /// Dowolny obiekt
            /// </summary>
            CustomObject = 1,

            /// <summary>
            /// Dowolny napis
            /// </summary>
            CustomString = 2
        }

        /// <summary>
        /// Typ szablonu
        /// </summary>
        public enum NotificationTemplateTypes
        {
            /// <summary>
            /// Nieokreślony
            /// </summary>
            Undefined = 0,
            /// <summary>
            /// Szablon standardowy
            /// </summary>
            Standard = 1,
            /// <summary>
            /// Treść dowolna
            /// </summary>
            Custom = 2
        }

         /// <summary>
        /// Metadane miejsca publikacji.
        /// </summary>
        [Serializable]
        public enum PublicationPlaceFields
        {
            /// <summary>
            /// Nazwa pola wartości 1 (np. krótka nazwa wydziału)
            /// </summary>
            FieldName1,
            /// <summary>
            /// Typ pola wartości 1
            /// </summary>
            FieldType1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - od jakiego numeru ma rozpoczynać numerowanie?
            /// </summary>
            AutoCountFrom1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji czy ma uzupełniać zerami (jeśli będzie nadawany numer)?
            /// </summary>
            AutoCompleteValueWithZeros1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - liczba cyfr.
            /// </summary>
            AutoPositionsCount1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - czy numery usuniętych dokumentów są blokowane?
            /// </summary>
            BlocValuesForDeletedDoc1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - czy wartość nadana automatycznie może być edytowana?
            /// </summary>
            AllowEditAutoFieldValue1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - nazwa pierwszego pola odniesienia.
            /// </summary>
            PrimaryReferenceFieldName1,
            /// <summary>
            /// 1-sze pole wartości miejsca publikacji - nazwa drugiego pola odniesienia.
            /// </summary>
            SecondaryReferenceFieldName1,

            /// <summary>
            /// Nazwa pola wartości 2 (np. rok publikacji)
            /// </summary>
            FieldName2,
            /// <summary>
            /// Typ pola wartości 2
            /// </summary>
            FieldType2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - od jakiego numeru ma rozpoczynać numerowanie?
            /// </summary>
            AutoCountFrom2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - czy ma uzupełniać zerami (jeśli będzie nadawany numer)?
            /// </summary>
            AutoCompleteValueWithZeros2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - liczba cyfr.
            /// </summary>
            AutoPositionsCount2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - czy numery usuniętych dokumentów są blokowane?
            /// </summary>
            BlocValuesForDeletedDoc2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - czy wartość nadana automatycznie może być edytowana?
            /// </summary>
            AllowEditAutoFieldValue2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - nazwa pierwszego pola odniesienia.
            /// </summary>
            PrimaryReferenceFieldName2,
            /// <summary>
            /// 2-ge pole wartości miejsca publikacji - nazwa drugiego pola odniesienia.
            /// </summary>
            SecondaryReferenceFieldName2,



            /// <summary>
            /// Group 3 repeats the nine-member layout of groups 1 and 2. Group k starts at 9*(k-1),
            /// so FieldName3 is 18 and FieldType3 is 19.
            /// </summary>
            FieldName3,
            FieldType3,
            AutoCountFrom3,
            AutoCompleteValueWithZeros3,
            AutoPositionsCount3,
            BlocValuesForDeletedDoc3,
            AllowEditAutoFieldValue3,
            PrimaryReferenceFieldName3,
            SecondaryReferenceFieldName3,

            /// <summary>
            /// FieldName4 is 27, FieldName5 is 36 and FieldName6 is 45, in the same nine-member
            /// order. Inserting a member anywhere shifts every later value.
            /// </summary>
            FieldName4,
            FieldType4,
            AutoCountFrom4,
            AutoCompleteValueWithZeros4,
            AutoPositionsCount4,
            BlocValuesForDeletedDoc4,
            AllowEditAutoFieldValue4,
            PrimaryReferenceFieldName4,
            SecondaryReferenceFieldName4,

            FieldName5,
            FieldType5,
            AutoCountFrom5,
            AutoCompleteValueWithZeros5,
            AutoPositionsCount5,
            BlocValuesForDeletedDoc5,
            AllowEditAutoFieldValue5,
            PrimaryReferenceFieldName5,
            SecondaryReferenceFieldName5,

            FieldName6,
            FieldType6,
            AutoCountFrom6,
            AutoCompleteValueWithZeros6,
            AutoPositionsCount6,
            BlocValuesForDeletedDoc6,
            AllowEditAutoFieldValue6,
            PrimaryReferenceFieldName6,
            SecondaryReferenceFieldName6,

            /// <summary>
            /// The separators follow the six groups, running from PrimarySeparator at 54 to
            /// Separator6 at 59.
            /// </summary>
            PrimarySeparator,
            SecondarySeparator,
            Separator3,
            Separator4,
            Separator5,
            Separator6,

            /// <summary>
            /// Name is 60, Shortcut is 61, IsPublicationPlaceUnique is 62 and Priority is 63. New
            /// members belong after Priority so existing numbers stay put.
            /// </summary>
            Name,
            Shortcut,
            IsPublicationPlaceUnique,
            Priority
        }

        [Serializable]
        public enum PublicationPlaceSequentialIndexState
        {
            /// <summary>
            /// Free is 0, so a default value reads as Free.
            /// </summary>
            Free,
            Reserved,
            Used,
            Invalid
        }

        /// <summary>
        /// Określa źródło wartości miejsca publikacji - jedno z pól wartości lub prototyp.
        /// </summary>
        [Serializable]
        public enum PublicationPlaceType
        {
            /// <summary>
            /// K1 to K6 are 0 to 5.
            /// </summary>
            K1,
            K2,
            K3,
            K4,
            K5,
            K6,
            /// <summary>
            /// Id is 6.
            /// </summary>
            Id
        }

        /// <summary>
        /// Dostepne typy składowych miejsca publikacji.
        /// </summary>
        [Serializable]
        public enum PublicationPlaceFieldType
        {
            /// <summary>
            /// The values follow declaration order from 0, so new members belong at the end.
            /// </summary>
            Text,
            Year,
            Dictionary,
            Autoincrement
        }

    }
}
