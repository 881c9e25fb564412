/*
 * Keeps a full-text search index in step with document saves and deletes made through an inner
 * proxy, and extracts the text from stored files that feeds that index. Saves are forwarded first,
 * and the saved document is then re-indexed by SaveMetaDocumentInLucene. That method removes the
 * ID from the index and adds it back with its metadata text plus the text taken from its main
 * file, attachments and other files. GetTextFromFileByGuid loads a file entity, and
 * GetTextFromFile writes its bytes to a temp folder, reads the text with Open XML for .docx and
 * .xlsx or with an IFilter reader for other types, and then deletes the copy. The index and
 * extraction helpers are static and can be called without an instance.
 */
using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.Quareo;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.Savant.Globals;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using EPocalipse.IFilter;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentsLuceneProxy : DocumentProxy
    {
        /// <summary>
        /// Static, so it is shared by every instance and by the static helpers. It is created on
        /// first use.
        /// </summary>
        private static ILog _logger;

        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(DocumentsLuceneProxy))); }
        }

        private const string TEMP_INDEX_SUBDIR = "FileIndexerTemp";
        /// <summary>
        /// An empty value means the folder path has not been computed yet. TempIndexDir fills it on
        /// first use and keeps it for the life of the process.
        /// </summary>
        private static string _tempIndexDir = String.Empty;

        /// <summary>
        /// A single lock covers all file extraction, so across all threads only one temp file is
        /// written, read and deleted at a time.
        /// </summary>
        private static readonly object READ_TEXT_FROM_FILE_LOCK = new object();

        /// <summary>
        /// Resolved once. TempPathKeyValue is used when it is set; otherwise the TEMP_PATH_KEY
        /// setting is read. Either way FileIndexerTemp is appended, so a base of C:\Temp gives
        /// C:\Temp\FileIndexerTemp. The folder is created if it is absent, but only during this
        /// first computation; a folder removed later is not recreated.
        /// </summary>
        private static string TempIndexDir
        {
            get
            {
                if (String.IsNullOrEmpty(_tempIndexDir))
                {
                    if (!String.IsNullOrEmpty(AppConfigManager.TempPathKeyValue))
                    {
                        _tempIndexDir = Path.Combine(AppConfigManager.TempPathKeyValue, TEMP_INDEX_SUBDIR);
                    }
                    else
                    {
                        var localIndexConfigDir = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.TEMP_PATH_KEY);
                        _tempIndexDir = Path.Combine(localIndexConfigDir, TEMP_INDEX_SUBDIR);
                    }

                    Logger.Debug("Temp directory for indexing documents");

                    if (!Directory.Exists(_tempIndexDir))
                    {
                        Logger.Info("Creating tmp directory for indexing documents: [" + _tempIndexDir + "]");
                        Directory.CreateDirectory(_tempIndexDir);
                    }
                }

                return _tempIndexDir;
            }
        }

        /// <summary>
        /// Indexes a document directly through the static helper, without calling InnerProxy.
        /// </summary>
        public void SaveDocumentFromSetup(MetaDocumentVO document)
        {
            SaveMetaDocumentInLucene(document);
        }

        /// <summary>
        /// The inner save runs first, and the document it returns, not the argument, is what gets
        /// indexed. When publishToBip is true, nothing is re-indexed here.
        /// </summary>
        public override MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            var toRet = InnerProxy.SaveMetaDocument(document, publishToBip);

            if (!publishToBip)
            {
                SemiProfiler.Start("SaveMetaDocument DocumentsLuceneProxy");
                SaveMetaDocumentInLucene(toRet);
                SemiProfiler.End("SaveMetaDocument DocumentsLuceneProxy");
            }
            Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            return toRet;
        }

        /// <summary>
        /// The index entry is removed only after the inner delete returns, so if the inner delete
        /// throws, the index is left as it was. Removal errors are logged by
        /// RemoveMetaDocumentFromLucene and are not rethrown.
        /// </summary>
        public override MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            var toRet = InnerProxy.DeleteMetaDocument(document);
            Logger.Debug("START > DeleteMetaDocument(MetaDocumentVO document): ID = " + document.ID);
            RemoveMetaDocumentFromLucene(document);
            return toRet;
        }

        /// <summary>
        /// Only the documents returned by the inner proxy are removed from the index, not
        /// necessarily every document passed in.
        /// </summary>
        public override List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            var toRet = InnerProxy.DeleteMetaDocuments(documents);
            Logger.Debug("START > eleteMetaDocuments(List<MetaDocumentVO> documents): Count = " + documents.Count);
            foreach (var doc in toRet)
            {
                RemoveMetaDocumentFromLucene(doc);
            }
            return toRet;
        }

        /// <summary>
        /// The document's ID is removed before anything is added, so re-indexing replaces the old
        /// entry instead of adding a second one. Any exception is logged as fatal and rethrown;
        /// when called from SaveMetaDocument, that happens after the inner save has already
        /// completed.
        /// </summary>
        public static void SaveMetaDocumentInLucene(MetaDocumentVO document)
        {
            try
            {
                Logger.Debug("SaveMetaDocumentInLucene(MetaDocumentVO document): BEGIN");
                var quareoHandeler = new QuareoHandeler();

                // This check sits inside the try, so a null document is also logged as fatal
                // before the exception is rethrown.
                if (document == null) throw new ApplicationException("SaveMetaDocumentInLucene(MetaDocumentVO document): document == null!");

                Logger.Debug("Remove from Lucene document with ID = " + document.ID);

                // Removal comes before text extraction, so if extraction throws later, the
                // document is left out of the index.
                quareoHandeler.Remove(document.ID);

                // Metadata text comes back as keyed fields, and all file text is appended onto the
                // FullText field.
                var documentInLucene = document.ToLuceneTextWhitoutFiles();

				var docTxtGuid = document.GetDocumentTextGuid();

                // The main file's text is trimmed and joined to FullText with a single space.
                if(docTxtGuid.HasValue)
                {
                    var fileTextInLucene = GetTextFromFileByGuid(docTxtGuid.Value, document);
					
                    if(!string.IsNullOrEmpty(fileTextInLucene))
                        documentInLucene["FullText"] += " " + fileTextInLucene.Trim();
                }

                var attGuids = document.GetDocumentAttachmentsGuids();

                // Attachment texts each get a leading space and the combined text is trimmed once.
                // For example, texts "a" and "b" give " a b", which is trimmed to "a b" and
                // appended as " a b". Null or empty text from a file is skipped.
                if (attGuids != null && attGuids.Count > 0)
                {
                    var attachmentsText = string.Empty;

                    foreach (var attGuid in attGuids)
                    {
                        var fileTextInLucene = GetTextFromFileByGuid(attGuid, document);
						
                        if (!string.IsNullOrEmpty(fileTextInLucene))
                            attachmentsText += " " + fileTextInLucene;
                    }

                    if (!string.IsNullOrEmpty(attachmentsText))
                        documentInLucene["FullText"] += " " + attachmentsText.Trim();
                }

                // Other files are joined the same way as attachments and come after them, so
                // FullText runs in this order: metadata, main file, attachments, other files.
                var otherGuids = document.GetOtherFilesGuids();

                if (otherGuids != null && otherGuids.Count > 0)
                {
                    var otherFilesText = string.Empty;

                    foreach (var otherGuid in otherGuids)
                    {
                        var fileTextInLucene = GetTextFromFileByGuid(otherGuid, document);												

                        if (!string.IsNullOrEmpty(fileTextInLucene))
                            otherFilesText += " " + fileTextInLucene;
                    }

                    if (!string.IsNullOrEmpty(otherFilesText))
                        documentInLucene["FullText"] += " " + otherFilesText.Trim();
                }

                // A document whose text is empty or only whitespace is not added back, so after
                // the earlier Remove it is absent from the index. Title and Keywords default to
                // empty strings when those fields are missing.
                var fullText = documentInLucene.ContainsKey("FullText") ? documentInLucene["FullText"] : "";

                if (fullText.Trim().Length > 0)
                {
                    Logger.Debug("Add document with ID = " + document.ID + " to Lucene index.");
                    quareoHandeler.Add(document.ID, fullText,
                        documentInLucene.ContainsKey("Title") ? documentInLucene["Title"] : "",
                        documentInLucene.ContainsKey("Keywords") ? documentInLucene["Keywords"] : "");
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Delegates to the ID-based overload, which does the actual removal.
        /// </summary>
        public static void RemoveMetaDocumentFromLucene(MetaDocumentVO item)
        {
            Logger.Debug("START > emoveMetaDocumentFromLucene(MetaDocumentVO item): ID = " + item.ID);
            RemoveMetaDocumentFromLucene(item.ID);
            Logger.Debug("END > emoveMetaDocumentFromLucene(MetaDocumentVO item)");
        }

        /// <summary>
        /// Any exception is logged as fatal and not rethrown, so callers such as DeleteMetaDocument
        /// return normally even when the index was not updated.
        /// </summary>
        public static void RemoveMetaDocumentFromLucene(long itemId)
        {
            try
            {
                Logger.Debug("START > emoveMetaDocumentFromLucene(long itemId): ID = " + itemId);
                var quareoHandeler = new QuareoHandeler();
                quareoHandeler.Remove(itemId);
                Logger.Debug("END > emoveMetaDocumentFromLucene(long itemId)");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
            }
        }

        /// <summary>
        /// The format is chosen by whether the temp path contains ".docx" or ".xlsx"; every other
        /// path goes to the IFilter reader. The temp name is random but keeps the original
        /// extension so that choice still works. Every branch returns, so only one reader runs per
        /// file. Read errors are logged and give an empty string, while errors in writing the temp
        /// file are rethrown.
        /// </summary>
        private static string GetTextFromFile(string fileName, byte[] fileContent)
        {
            lock (READ_TEXT_FROM_FILE_LOCK)
            {
                try
                {
                    var tempFileName = Path.GetRandomFileName() + Path.GetExtension(fileName);

                    var tempFilePath = Path.Combine(TempIndexDir, tempFileName);

                    File.WriteAllBytes(tempFilePath, fileContent);

                    try
                    {
                        // For Word files, the InnerText of each body child element is written on
                        // its own line. A document without a main part gives an empty string.
                        if (tempFilePath.Contains(".docx"))
                        {
                            using (var fileStream = File.OpenRead(tempFilePath))
                            {
                                try
                                {
                                    using (var document = WordprocessingDocument.Open(fileStream, false))
                                    {
                                        if (document != null && document.MainDocumentPart != null)
                                        {
                                            var sb = new StringBuilder();

                                            foreach (var childElement in document.MainDocumentPart.Document.Body.ChildElements)
                                            {
                                                sb.AppendLine(childElement.InnerText);
                                            }

                                            return sb.ToString();
                                        }

                                        return "";
                                    }
                                }
                                catch(Exception ex)
                                {
                                    //np. System.FormatException
                                    Logger.Error(ex.Message, ex);
                                    return "";
                                }
                            }
                        }
                        // Reached only when the path does not contain .docx, because the block
                        // above always returns.
                        if (tempFilePath.Contains(".xlsx"))
                        {
                            using (var fileStream = File.OpenRead(tempFilePath))
                            {
                                try
                                {
                                    using (var document = SpreadsheetDocument.Open(fileStream, false))
                                    {
                                        if (document != null && document.WorkbookPart != null)
                                        {
                                            var sb = new StringBuilder();

                                            // Workbook-part children are read first, then the cell
                                            // values kept in worksheet parts, with shared strings
                                            // resolved to their text.
                                            foreach (var childElement in document.WorkbookPart.Workbook.ChildElements)
                                            {
                                                sb.AppendLine(childElement.InnerText);
                                            }

                                            var sharedStrings = document.WorkbookPart.SharedStringTablePart;
                                            foreach (var worksheetPart in document.WorkbookPart.WorksheetParts)
                                            {
                                                if (worksheetPart.Worksheet == null) continue;
                                                foreach (var cell in worksheetPart.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                                                {
                                                    var value = cell.CellValue != null ? cell.CellValue.Text : cell.InnerText;
                                                    int index;
                                                    // A shared-string cell holds an index into the
                                                    // shared string table, so a value of "3" is replaced
                                                    // by the text of the fourth entry. A value that is
                                                    // not a number, or an index outside 0 to count minus
                                                    // 1, keeps the raw value.
                                                    if (cell.DataType != null && cell.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString
                                                        && sharedStrings != null && sharedStrings.SharedStringTable != null
                                                        && int.TryParse(value, out index)
                                                        && index >= 0 && index < sharedStrings.SharedStringTable.ChildElements.Count)
                                                    {
                                                        value = sharedStrings.SharedStringTable.ChildElements[index].InnerText;
                                                    }
                                                    sb.AppendLine(value);
                                                }
                                            }

                                            return sb.ToString();
                                        }

                                        return "";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex.Message, ex);
                                    return "";
                                }
                            }
                        }
                        // Any other file type is read by an IFilter-based reader, which returns
                        // the whole text in one ReadToEnd call.
                        try
                        {
                            Logger.Debug("CALL > TextReader reader = new FilterReader(\"" + tempFilePath + "\");");
                            using (TextReader reader = new FilterReader(tempFilePath))
                            {
                                Logger.Debug("CALL > reader.ReadToEnd();");
                                return reader.ReadToEnd();
                            }
                        }
                        catch (InfiniteLoopException ile)
                        {
                            // The stored file's name replaces the random temp name on the
                            // exception, so the logs point to the real file.
                            ile.FileName = fileName;
                            Logger.Fatal(ile.Message, ile);
                            return "";
                        }
                        catch (Exception ex)
                        {
                            //np. System.FormatException
                            Logger.Fatal(ex.Message, ex);
                            return "";
                        }
                    }
                    finally
                    {
                        // Runs whether a branch returned or threw, so the temp copy is deleted in
                        // every case once it exists.
                        if (File.Exists(tempFilePath))
                        {
                            Logger.Debug("CALL > File.Delete(tempFilePath);");
                            File.Delete(tempFilePath);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Reached when writing or deleting the temp file fails. Only the message is
                    // logged, and the exception is rethrown.
                    Logger.Error(ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads a stored file by its Guid and returns its text with each run of whitespace
        /// collapsed to one space, so "a\r\n\tb" becomes "a b".
        /// </summary>
        public static string GetTextFromFileByGuid(Guid fileId, MetaDocumentVO doc)
        {
            var file = new FileEntity(fileId);

            // A file entity still marked new is treated as missing and raises an exception, which
            // SaveMetaDocumentInLucene logs and rethrows.
            if(file.IsNew)
            {
                Logger.Fatal("Fatal error: file is new");
                throw new Exception("Fatal error: file is new");
            }

            string fileTextInLucene = null;

            //zaloguj bledy podczas zindexowania tresci dokumentu
            try
            {
                fileTextInLucene = GetTextFromFile(file.Name, file.Data);

                fileTextInLucene = Regex.Replace(fileTextInLucene, @"\s+", " ");
            }
            catch (InfiniteLoopException ile)
            {
                // On InfiniteLoopException the failure is logged with the document ID, its
                // publication place and the file name, and null is returned; callers treat null as
                // no text.
                var logText = "Błąd ZAPĘTLENIA podczas próby zindexowania treści dokumentu: ID: " + doc.ID + ", Sygnatura: " + doc.GetPublicationPlace() + ", Nazwa pliku: " + ile.FileName;
                Console.WriteLine("!!!" + logText + "!!!");
                Logger.Error(logText, ile);
            }

            return fileTextInLucene;
        }
    }
}
