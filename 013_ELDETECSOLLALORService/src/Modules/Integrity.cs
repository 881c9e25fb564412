/*
 * Filters metadata documents that lack required fields. CheckDocuments walks a caller-owned list
 * in place, calling CheckDocument on each entry and removing and logging the ones that fail.
 * CheckDocument chooses the required field names by the document's primary type: seven for
 * SollalorDocument, five for SollalorProject (without "Miejsce publikacji" and "Data dokumentu"),
 * and none for any other type. Each missing field is logged on its own before the pass/fail result
 * is built, and both methods share one lazily created static logger.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    public class Integrity
    {
        /// <summary>
		/// Obiekt do logowania.
		/// </summary>
		private static log4net.ILog _logger;

        /// <summary>
		/// Pobiera referencje do obiektu do logowania
		/// </summary>
		private static log4net.ILog Logger
		{
			get
			{
				// The logger is created on first access and reused for every later call.
				if (_logger == null)
				{
					_logger = log4net.LogManager.GetLogger(typeof(Integrity));
				}
				return _logger;
			}
		}

        /// <summary>
        /// Pozbywa się dokumentow nie spełniających integralności
        /// </summary>
        /// <param name="documents"></param>
        /// <returns>true jak wszystkie pelne, false gdy byly uszkodzone</returns>
        public static bool CheckDocuments(List<MetaDocumentVO> documents)
        {
            bool result = true;

            // documents.Count is read again on every pass because removals shrink the list during
            // the loop.
            for (int i = 0; i < documents.Count; i++)
            {
                if (!CheckDocument(documents[i]))
                {
                    Logger.Debug("ERROR 147: Pomijanie " + System.Convert.ToString(documents[i].ID));
                    // The list passed in is changed directly, so the caller sees failing documents
                    // removed from its own list.
                    documents.RemoveAt(i);
                    result = false;
                    // Stepping back makes the entry shifted into slot i get checked. Example: for
                    // [A, B, C] where B fails at i=1, C moves to index 1, i becomes 0, and the
                    // loop increment brings it back to 1, so C is checked.
                    i--;
                }
            }

            // Returns false if at least one document was removed; an empty list, or one where all
            // documents pass, returns true.
            return result;
        }

        /// <summary>
        /// Sprawdza czy dokument spełnia wymaganie integralnosci
        /// </summary>
        /// <param name="document"></param>
        /// <returns>true jak pelny, false gdy uszkodzony</returns>
        public static bool CheckDocument(MetaDocumentVO document)
        {
            //sprawdzenie czy zawiera podstawowe properties
            bool result;
            // A null document throws here, because its Type is read before anything else.
            if (document.Type.PrimaryType == MetaDocumentType.SollalorDocument)
            {
                result = true;

                // This block logs every missing field, so one bad document can produce several log
                // lines before the result is computed below.
                if (document.DocumentField("Data ostatniej modyfikacji") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych ModificationDate. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Ostatnio modyfikowany przez") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych ModificationUser. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Data dodania") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych CreationDate. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Dodany przez") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych CreationUser. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Miejsce publikacji") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych PublicationPlace. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Data dokumentu") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych DocumentDate. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Relacje") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych Relations. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");

                // Each &= keeps the result false once any required field is missing. The field
                // lookups are repeated here rather than reused from the logging block above.
                result &= (document.DocumentField("Data ostatniej modyfikacji") != null);
                result &= (document.DocumentField("Ostatnio modyfikowany przez") != null);
                result &= (document.DocumentField("Data dodania") != null);
                result &= (document.DocumentField("Dodany przez") != null);
                result &= (document.DocumentField("Miejsce publikacji") != null);
                result &= (document.DocumentField("Data dokumentu") != null);
                result &= (document.DocumentField("Relacje") != null);

                return result;
            }
            else if (document.Type.PrimaryType == MetaDocumentType.SollalorProject)
            {
                // Projects require the same fields as documents, except "Miejsce publikacji" and
                // "Data dokumentu".
                result = true;

                if (document.DocumentField("Data ostatniej modyfikacji") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych ModificationDate. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Ostatnio modyfikowany przez") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych ModificationUser. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Data dodania") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych CreationDate. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Dodany przez") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych CreationUser. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");
                if (document.DocumentField("Relacje") == null)
                    Logger.Debug("ERROR 245: Brak podstawowych Relations. Dokument " + Convert.ToString(document.ID) + " blednie zapisany");

                result &= (document.DocumentField("Data ostatniej modyfikacji") != null);
                result &= (document.DocumentField("Ostatnio modyfikowany przez") != null);
                result &= (document.DocumentField("Data dodania") != null);
                result &= (document.DocumentField("Dodany przez") != null);
                result &= (document.DocumentField("Relacje") != null);

                return result;
            }
            // Any other primary type is not checked and always counts as complete.
            return true;
        }
    }
}
