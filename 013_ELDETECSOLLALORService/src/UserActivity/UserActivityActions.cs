/*
 * Maps numeric user action codes to Polish labels and back through one static dictionary. Any
 * number or text that is not found falls back to code 0, the unidentified action, or to its label.
 */
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.SOLLALOR.Service.UserActivity
{
    public class UserActivityActions
    {
        public const int AKCJA_NIEZIDENTYFIKOWANA = 0;
        public const int AKCJA_DODAJ = 1;
        public const int AKCJA_EDYTUJ = 2;
        public const int AKCJA_USUN = 3;
        public const int AKCJA_OTWORZ_METRYKE = 4;
        public const int AKCJA_POBIERZ_PLIK_DOKUMENTU = 5;
        public const int AKCJA_POBIERZ_ZALACZNIK_DOKUMENTU = 6;

        /// <summary>
        /// An unknown number such as 9 returns the label stored for code 0 instead of throwing.
        /// </summary>
        public static string ActionToStringConvert(int actionNumber)
        {
            string actionText = userActionDictionary.ContainsKey(actionNumber) ? userActionDictionary[actionNumber] : userActionDictionary[AKCJA_NIEZIDENTYFIKOWANA];
            return actionText;
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "Dodaj" is not found and yields 0. A found
        /// label is located twice: once by ContainsValue and once by FirstOrDefault.
        /// </summary>
        public static int ActionToNumberConvert(string actionText)
        {
            int actionNumber = userActionDictionary.ContainsValue(actionText) ? userActionDictionary.FirstOrDefault(x => x.Value == actionText).Key : AKCJA_NIEZIDENTYFIKOWANA;
            return actionNumber;
        }

        /// <summary>
        /// Each label appears only once, so the reverse lookup always resolves to a single code.
        /// </summary>
        private static readonly Dictionary<int, string> userActionDictionary = new Dictionary<int, string>()
        {
            { AKCJA_NIEZIDENTYFIKOWANA, "Niezidentyfikowana akcja" },
            { AKCJA_DODAJ, "dodaj" },
            { AKCJA_EDYTUJ, "edytuj" },
            { AKCJA_USUN, "usuń" },
            { AKCJA_OTWORZ_METRYKE, "otwórz metrykę" },
            { AKCJA_POBIERZ_PLIK_DOKUMENTU, "pobierz plik dokumentu" },
            { AKCJA_POBIERZ_ZALACZNIK_DOKUMENTU, "pobierz załącznik dokumentu" }
        };
    }
}
