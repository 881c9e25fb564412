/*
 * Stores a per-session list of documents, optionally sorted, together with the name of one extra
 * column, and later turns that stored entry into semicolon-separated CSV bytes.
 * AddToCachListForPrint must run before CsvDocumentsExport for the same token, because the export
 * reads both static dictionaries by indexer and throws KeyNotFoundException for an unknown token.
 * Both dictionaries are shared by all callers and guarded by locking on CACH_LIST_FOR_PRINT. The
 * nested CsvExport collects rows as dictionaries and renders them under a header line. Once the
 * rows are built, the export removes the stored list, so exporting again needs a fresh Add.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using log4net;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Quareo.Engine;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.Modules
{
	public class Printer
	{
        /// <summary>
        /// Słownik przechowujący listę dokumentów dla danego identyfikatora sesji do drukowania
        /// </summary>
        private static readonly Dictionary<string, List<MetaDocumentVO>> CACH_LIST_FOR_PRINT =
           new Dictionary<string, List<MetaDocumentVO>>();

        /// <summary>
        /// Słownik przechowujący nazwę dodatkowego pola(Wybranego z tych do sortowania) dla danego identyfikatora sesji do drukowania (np. Autor)
        /// </summary>
        private static readonly Dictionary<string, string> ORDER_FIELD_FOR_LIST = new Dictionary<string, string>();

		/// <summary>
		/// Dodaje listę dja danego identyfikatora sesji uzytkownika do Słownika CACH_LIST_FOR_PRINT i zwraca Identyfikator użytkownika
		/// </summary>
		/// <param name="userLoginToken"> Identyfikator sesji użytkownika </param>
		/// <param name="documentsList"> Listę dokumentów do zapisu </param>
		/// <param name="filterCarrier"> Filtr sortowania oraz klucz sortowania dodatkowego </param>
		/// <returns> Zwraca Identyfikator użytkownika jeżeli lista zostanie poprawnie zapisana w słowniku do other case zwraca ciąg pusty </returns>
        public static string AddToCachListForPrint(string userLoginToken, List<MetaDocumentVO> documentsList, FilterCarrierVO filterCarrier)
        {

            // Sorting happens before the token and list checks, so documentsList must be non-null
            // whenever OrderByFieldName is set.
            if (filterCarrier.OrderByFieldName != null)
            {
                // ToDictionary throws on duplicate prototype names, and the indexer on the next
                // line throws if OrderByFieldName is not a defined field.
                var DatabasesTypeDefinedFields = Prototypes.GetDefinedFieldPrototypes().ToDictionary(o => o.Name, b => b.Type);

                var compareTo = MetaDocumentVO.GetCompareToFunction(filterCarrier.OrderByFieldName,
                    DatabasesTypeDefinedFields[filterCarrier.OrderByFieldName], filterCarrier.SortOrder, filterCarrier.SortByDocumnetType);


                // List.Sort reorders the caller's list in place, and that same instance is the one
                // stored below.
                documentsList.Sort((a, b) => compareTo(a, b));
            }
	
            // An empty token or an empty or null list stores nothing and returns string.Empty.
            if (userLoginToken != "" && documentsList != null && documentsList.Count > 0)
            {
                lock (CACH_LIST_FOR_PRINT)
                {
                    // Both branches assign the same way, so the stored field name, possibly null,
                    // always replaces any earlier one for this token.
                    if (ORDER_FIELD_FOR_LIST.ContainsKey(userLoginToken) && !string.IsNullOrEmpty(filterCarrier.OrderByFieldName))
                    {
                        ORDER_FIELD_FOR_LIST[userLoginToken] = filterCarrier.OrderByFieldName;
                    }
                    else
                    {
                        ORDER_FIELD_FOR_LIST[userLoginToken] = filterCarrier.OrderByFieldName;
                    }

                    // A later call with the same token replaces the earlier list.
                    if (CACH_LIST_FOR_PRINT.ContainsKey(userLoginToken))
                    {
                        CACH_LIST_FOR_PRINT[userLoginToken] = documentsList;
                    }
                    else
                    {
                        CACH_LIST_FOR_PRINT.Add(userLoginToken, documentsList);
                    }
                }
                return userLoginToken;
            }
            return string.Empty;
        }


        /// <summary>
        /// Eksportuje do pliku CSV
        /// </summary>
        public static byte[] CsvDocumentsExport(string userLoginToken, string currentDate) {
            List<MetaDocumentVO> documentsList;
            string additionalField;
            // Reads under the same lock as the writers, so the list and field name come from the
            // same Add call.
            lock (CACH_LIST_FOR_PRINT) {
                documentsList = CACH_LIST_FOR_PRINT[userLoginToken];
                additionalField = ORDER_FIELD_FOR_LIST[userLoginToken];
            }
            var listCount = documentsList.Count;
            var csv = new CsvExport();
            for (int i = 0; i < documentsList.Count; i++) {
                var authorName = "";
                var fullNames = documentsList[i].GetDocumentAuthorsFullName();
				if(fullNames != null) {
					// Joins authors with commas, and TrimEnd drops trailing commas left by empty
					// names, e.g. ["A. B", ""] gives "A. B," and then "A. B".
					authorName = string.Join(",", fullNames);
					authorName = authorName.TrimEnd(',');
				}

                // A new row must exist before the indexer writes, because the indexer always
                // writes to the last row.
                csv.AddRow();
                csv["Miejsce publikacji"] = documentsList[i].GetPublicationPlace();
                csv["Tytuł"] = documentsList[i].GetDocumentTitle();
                csv["Data dokumentu"] = documentsList[i].GetDocumentDateString();
                csv["Autorzy"] = authorName;
                csv["Rodzaj"] = documentsList[i].Type.SecondaryType;
                // The extra column is filled by three checks in turn, and a later match overwrites
                // an earlier one: a list of WordVO, an IntervalVO, or a plain string.
                if (!string.IsNullOrEmpty(additionalField)) {
                    System.Collections.IList arrayListResult =
                       documentsList[i].DocumentFieldValue(additionalField) as System.Collections.IList;

                    string addtitonalValue = string.Empty;
                    if (arrayListResult != null) {
                        foreach (var word in arrayListResult) {
                            var t = word as WordVO;

                            if (t != null) {
                                addtitonalValue += t.FullName + ", ";
                            }
                        }
                        // Drops the final ", " separator, two characters long.
                        if (!string.IsNullOrEmpty(addtitonalValue))
                            addtitonalValue = addtitonalValue.Remove(addtitonalValue.Length - 2);
                    }

                    var interval = documentsList[i].DocumentFieldValue(additionalField) as IntervalVO;
                    if (interval != null) {
                        var t = interval.From;
                        if (t != null) {
                            // Date parts are not zero-padded, e.g. 7 March 2021 becomes
                            // "2021.3.7".
                            addtitonalValue = t.Year + "." + t.Month + "." + t.Day;
                        }
                    }

                    var s = documentsList[i].DocumentFieldValue(additionalField) as string;
                    if (!string.IsNullOrEmpty(s)) {
                        addtitonalValue = s;
                    }

                    if (!string.IsNullOrEmpty(addtitonalValue)) {
                        csv[additionalField] = addtitonalValue;
                    } else {
                        // An empty value is still written so every row gets a key for this column,
                        // which Export needs because it indexes each row by every header. "Miejsce
                        // publikacji" is skipped because it was already set above and would
                        // otherwise be blanked.
                        if (additionalField != "Miejsce publikacji") {
                            csv[additionalField] = "";
                        }
                    }
                }
            }

            // The finally block clears the entry even if byte conversion throws. An exception
            // raised while building the rows leaves the entry in place.
            try {
                return csv.ExportToBytes();
            } finally {
                lock (CACH_LIST_FOR_PRINT) {
                    CACH_LIST_FOR_PRINT.Remove(userLoginToken);
                    if (!string.IsNullOrEmpty(additionalField))
                        ORDER_FIELD_FOR_LIST.Remove(userLoginToken);
                }
            }
        }

        /// <summary>
        /// Accumulates rows as field-to-value dictionaries. Columns are ordered by the first time
        /// each field is assigned.
        /// </summary>
        public class CsvExport
        {
            private readonly List<string> fields = new List<string>();

            private readonly List<Dictionary<string, object>> _rows =
                    new List<Dictionary<string, object>>();

            private Dictionary<string, object> CurrentRow
            {
                get { return _rows[_rows.Count - 1]; }
            }

            public object this[string field]
            {
                set
                {
                    // The header list grows on first use of a field. A row that never sets a
                    // later-added field makes Export throw when it indexes that row.
                    if (!fields.Contains(field)) fields.Add(field);
                    CurrentRow[field] = value;
                }
            }

            public void AddRow()
            {

                _rows.Add(new Dictionary<string, object>());
            }

            string MakeValueCsvFriendly(object value)
            {

                // Plain null values and SQL types reporting IsNull both become empty cells.
                if (value == null) return "";

                if (value is INullable && ((INullable) value).IsNull) return "";

                if (value is DateTime)
                {
                    // A DateTime at exactly midnight is written as a date only, e.g. "2021-03-07";
                    // otherwise seconds are included.
                    if (((DateTime) value).TimeOfDay.TotalSeconds == 0)
                        return ((DateTime) value).ToString("yyyy-MM-dd");
                    return ((DateTime) value).ToString("yyyy-MM-dd HH:mm:ss");
                }

                string output = value.ToString();
                // Only values containing the separator or a quote are quoted, with inner quotes
                // doubled, e.g. a"b becomes "a""b".
                if (output.Contains(";") || output.Contains("\""))
                    output = '"' + output.Replace("\"", "\"\"") + '"';

                return output;
            }

            public string Export()
            {
                StringBuilder sb = new StringBuilder();

                // Headers
                foreach (string field in fields)
                    sb.Append(field).Append(";");

                sb.AppendLine();
                // Rows
                foreach (Dictionary<string, object> row in _rows)
                {
                    foreach (string field in fields)
                        sb.Append(MakeValueCsvFriendly(row[field])).Append(";");
                    sb.AppendLine();
                }
                return sb.ToString();
            }

            public void ExportToFile(string path)
            {
                // File.WriteAllText writes UTF-8, which differs from the encoding ExportToBytes
                // uses.
                File.WriteAllText(path, Export());
            }

            public byte[] ExportToBytes()
            {
                // Encoding.Default is the machine's default code page, so the resulting bytes
                // depend on the server's settings.
                return Encoding.Default.GetBytes(Export());
            }
        }
	}
}
