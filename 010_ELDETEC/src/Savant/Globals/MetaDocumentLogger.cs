/*
 * Turns a document value object into an indented multi-line text dump and writes it to the debug
 * log when a configuration switch is on. LogDocument checks IsLoggingDocumentsModeOn, which reads
 * the setting once and caches it, then calls DocumentToString. That method wraps the output of
 * DocumentTypes and DocumentFields under a banner line. Both helpers return the text NULL for a
 * null document instead of throwing, so a null document still yields a banner block.
 */
using log4net;
using System;
using System.Text;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using FluorineFx.AMF3;
using System.Collections;

namespace ELDETEC.Savant.Globals
{
    public static class MetaDocumentLogger
    {
        private static ILog _logger = null;

        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(MetaDocumentLogger));
                }
                return _logger;
            }
        }

        /// <summary>
        /// A null value means the setting has not been read yet. After the first successful read,
        /// this field keeps the parsed value for the life of the application domain, so a later
        /// change to the configuration is not seen.
        /// </summary>
        private static bool? _isLoggingDocumentsModeOn = null;

        public static bool IsLoggingDocumentsModeOn
        {
            get
            {
                if (_isLoggingDocumentsModeOn == null)
                {
                    string log = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOG_SAVED_DOCUMENTS_KEY, "false");
                    // Convert.ToBoolean accepts true or false in any letter case, and a null
                    // string gives false. Any other text throws FormatException before the
                    // assignment, so the cache stays null and the next read tries again.
                    _isLoggingDocumentsModeOn = Convert.ToBoolean(log);
                }
                return Convert.ToBoolean(_isLoggingDocumentsModeOn);
            }
        }

        #region Public methods
        /// <summary>
        /// Each helper's text ends with a newline, and AppendLine then adds another, which leaves a
        /// blank line after each section. With a null document the result is the banner, the header
        /// and two lines reading NULL.
        /// </summary>
        public static string DocumentToString(MetaDocumentVO document)
        {
            StringBuilder infoBuilder = new StringBuilder();
            infoBuilder.AppendLine("********************************************************************************************");
            infoBuilder.AppendLine("> Document:");
            infoBuilder.AppendLine(DocumentTypes(document));
            infoBuilder.AppendLine(DocumentFields(document));
            infoBuilder.AppendLine("");
            
            return infoBuilder.ToString();
        }

        /// <summary>
        /// The string is built only when the switch is on, so formatting costs nothing otherwise.
        /// The line is written at Debug level, so log4net level settings can still suppress it.
        /// </summary>
        public static void LogDocument(MetaDocumentVO document)
        {
            if (IsLoggingDocumentsModeOn)
            {
                Logger.Debug(DocumentToString(document));
            }
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// Prints the PrimaryType and SecondaryType of document.Type, or a single NULL line when
        /// Type is null.
        /// </summary>
        private static string DocumentTypes(MetaDocumentVO document)
        {
            if (document != null)
            {
                StringBuilder types = new StringBuilder();

                types.AppendLine("    > Document types:");
                if (document.Type != null)
                {
                    types.AppendLine("        > PrimaryType:   " + document.Type.PrimaryType);
                    types.AppendLine("        > SecondaryType: " + document.Type.SecondaryType);
                }
                else
                {
                    types.AppendLine("        > NULL");
                }

                return types.ToString();
            }
            return "NULL";
        }

        private static string DocumentFields(MetaDocumentVO document)
        {
            if (document != null)
            {
                StringBuilder fields = new StringBuilder();

                // A non-empty list gets a count header and one entry per field, an empty list
                // gives Fields(0), and a null list gives Fields: NULL.
                if (document.Fields != null && document.Fields.Count > 0)
                {
                    fields.AppendLine("    > Fields(" + document.Fields.Count + "):");
                    foreach (DefinedFieldVO field in document.Fields)
                    {
                        if (field != null)
                        {
                            fields.Append("        > ");

                            // A missing prototype prints NULL in place of the name while the state
                            // is still shown. A missing AssignedDefinedField prints NULL for both.
                            if (field.AssignedDefinedField != null)
                            {
                                // field name
                                if (field.AssignedDefinedField.Prototype != null)
                                {
                                    fields.Append(field.AssignedDefinedField.Prototype.Name);
                                }
                                else fields.Append("NULL");

                                // field state
                                fields.Append("(State: " + field.AssignedDefinedField.State + ")");
                            }
                            else fields.Append("NULL(State: NULL)");
                            // For example, a prototype named N with state S and the value 5 gives
                            // "        > N(State: S): 5".
                            fields.Append(":");

                            // field value
                            if (field.Value != null)
                            {
                                // ArrayCollection is tested before the general ICollection case.
                                // Both branches print alike: a line break, then each element on
                                // its own deeper-indented line, with NULL for a null element.
                                if (field.Value is ArrayCollection)
                                {
                                    fields.AppendLine();
                                    foreach (object o in (field.Value as ArrayCollection))
                                    {
                                        if (o != null) fields.AppendLine("            > " + o.ToString());
                                        else fields.AppendLine("            > NULL");
                                    }
                                }
                                else if (field.Value is ICollection)
                                {
                                    fields.AppendLine();
                                    foreach (object o in (field.Value as ICollection))
                                    {
                                        if (o != null) fields.AppendLine("            > " + o.ToString());
                                        else fields.AppendLine("            > NULL");
                                    }
                                }
                                else fields.Append(" " + field.Value.ToString());
                            }
                            else fields.Append(" NULL");
                            
                            // This ends the field entry. After a collection, the last element line
                            // has already ended, so this adds a blank line, and an empty
                            // collection also gives two line breaks.
                            fields.AppendLine();
                        }
                        else fields.AppendLine("        > NULL");
                    }
                }
                else if (document.Fields != null && document.Fields.Count == 0)
                    fields.AppendLine("    > Fields(0)");
                else fields.AppendLine("    > Fields: NULL");

                return fields.ToString();
            }
            return "NULL";
        }
        #endregion Private methods
    }
}
