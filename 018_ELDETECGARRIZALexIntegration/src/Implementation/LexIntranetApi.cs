/*
 * Loads a native library from the configured LexPath on first use, binds six of its exports to
 * delegates, and answers lookups for document ids, signatures, titles, intranet URLs, publishers
 * and the DajListeUjednolicajacych list. The native lookups take the PROTECTOR lock and check
 * their static cache where they have one. They then call Start to make sure the library is loaded,
 * invoke a delegate, and pass the returned status to ThrowError. The handle, delegates and caches
 * are static, so every instance shares them. End, reached from Dispose or the finalizer, shuts the
 * library down and clears the handle; the next Start loads it again, while the caches keep their
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web.Script.Serialization;
using ELDETEC.GARRIZA.VO;
using ELDETEC.SOLLALOR.Utils.Configuration;
using System.IO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using log4net;

namespace ELDETEC.GARRIZA.LexIntegration.Implementation
{
    /// <summary>
    /// Holds no instance state: the handle, delegates and caches are static, so disposing or
    /// finalizing any one instance unloads the library for all of them.
    /// </summary>
    internal class LexIntranetApi : ILexApi, IDisposable
    {
        #region Constants
        private const String LEX_INI = "lex.ini";
        private const String LEX_DVD_DOCUMENT_URL = "wksip://open/text?id=";
        #endregion


        #region Delegates
        /// <summary>
        /// Each delegate mirrors one export called with stdcall; the Int32 returns are status codes
        /// read by ThrowError, and string results come back through the ref IntPtr and are read
        /// with Marshal.PtrToStringAuto.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Int32 CzyObiektIstnieje(IntPtr wsInput, ref Int32 id);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Int32 DajTytulAktu(Int32 id, IntPtr wsInput, ref IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Int32 DajListeUjednolicajacych(Int32 id, IntPtr wsInput, ref IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Int32 FormatSignature(Int32 id, IntPtr wsInput, Int32 dodatki, ref IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Int32 DajWydawnictwa(Int32 type, ref IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate void BawskShutdown();

#pragma warning disable 0649
        /// <summary>
        /// Set only by Start from the export addresses and valid only while _dllHandle is non-zero;
        /// End resets just the handle, so the next Start rebinds them all.
        /// </summary>
        private static CzyObiektIstnieje _czyObiektIstnieje;
        private static DajTytulAktu _dajTytulAktu;
        private static DajListeUjednolicajacych _dajListeUjednolicajacych;
        private static FormatSignature _formatSignature;
        private static DajWydawnictwa _dajWydawnictwa;
        private static BawskShutdown _bawskShutdown;
        private static IntPtr _dllHandle;
#pragma warning restore 0649
        #endregion


        #region Cache
        /// <summary>
        /// Guards the handle, delegates and caches. Initialize holds it while calling
        /// GetLexPublishers, which locks it again; this works because a C# lock is reentrant on the
        /// same thread.
        /// </summary>
        private readonly static Object PROTECTOR = new Object();
        /// <summary>
        /// Stays null until configuration is read successfully; a failed or null read is retried on
        /// every access.
        /// </summary>
        private static String _lexPath = null;
        /// <summary>
        /// Filled lazily by PublishersCache; while GetPublishersFromLex returns null it stays null,
        /// and the library is queried again on the next request.
        /// </summary>
        private static PublishersVO _publishersCache = null;
        /// <summary>
        /// These caches grow without limit and are never cleared, not even by End, so an id, name
        /// or title looked up once is served from memory afterwards; failed lookups throw before
        /// Add and are not cached.
        /// </summary>
        private static Dictionary<Int64, String> _lexDocumentsNamesCache;
        private static Dictionary<Int64, String> _lexDocumentsTitlesCache;
        private static Dictionary<string, Int64> _lexDocumentsIdCache;
        private static String LexPath
        {
            get
            {
                if (_lexPath == null)
                {
                    // An exception from the configuration reader is only logged, leaving _lexPath
                    // null so the getter returns null and callers treat the integration as
                    // unconfigured.
                    try
                    {
                        _lexPath = AppConfigManager.LexPathKeyValue;
                    }
                    catch (Exception)
                    {
                        Logger.Debug("Web.config not valid.");
                    }
                }
                return _lexPath;
            }
        }
        private static PublishersVO PublishersCache
        {
            get { return _publishersCache ?? (_publishersCache = GetPublishersFromLex()); }
        }
        private static Dictionary<Int64, String> LexDocumentsNamesCache
        {
            get { return _lexDocumentsNamesCache ?? (_lexDocumentsNamesCache = new Dictionary<Int64, String>()); }
        }
        private static Dictionary<Int64, String> LexDocumentsTitlesCache
        {
            get { return _lexDocumentsTitlesCache ?? (_lexDocumentsTitlesCache = new Dictionary<Int64, String>()); }
        }
        private static Dictionary<String, Int64> LexDocumentsIdCache
        {
            get { return _lexDocumentsIdCache ?? (_lexDocumentsIdCache = new Dictionary<String, Int64>()); }
        }
        private static ILog _logger;
        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(LexIntranetApi))); }
        }
        #endregion


        #region Destructor
        /// <summary>
        /// Runs on the finalizer thread and takes PROTECTOR through End, so it can wait for a
        /// lookup still in progress.
        /// </summary>
        ~LexIntranetApi()
        {
            End();
        }

        /// <summary>
        /// Calls the same End as the finalizer; because the handle is static this unloads the
        /// library for every instance, and the next lookup reloads it through Start.
        /// </summary>
        public void Dispose()
        {
            End();
        }
        #endregion


        #region ILexApi public members
        /// <summary>
        /// Loads the library and warms the publisher cache under one lock. A load failure in Start
        /// throws, while failures in the publisher query are logged and swallowed by
        /// GetPublishersFromLex.
        /// </summary>
        public void Initialize()
        {
            Logger.Debug("START >  Initialize()");

            lock (PROTECTOR)
            {
                Start();
                GetLexPublishers();
            }

            Logger.Debug("END Initialize()");
        }


        /// <summary>
        /// Returns true only when LexPath is non-empty, does not contain ".dll" (case-sensitive
        /// here) and lex.ini can be opened in that directory. The file is opened only to prove it
        /// exists and is closed in finally, so a LexPath naming the library file directly validates
        /// as false.
        /// </summary>
        public Boolean ValidateLexIntegration()
        {
            Logger.Debug("START > ValidateLexIntegration()");

            String lexPath = LexPath;

            if (!String.IsNullOrEmpty(lexPath) && !lexPath.Contains(".dll"))
            {
                StreamReader lexIniStream = null;
                try
                {   // jesli nie ma pliku lex.ini to jest blad.
                    lexIniStream = File.OpenText(Path.Combine(lexPath, LEX_INI));

                    Logger.Debug("END > ValidateLexIntegration(): return true;");
                    return true;
                }
                catch (Exception)
                {
                    Logger.Debug("END > ValidateLexIntegration(): return false[No \"lex.ini\" file under LexPath];");
                    return false;
                }
                finally
                {
                    if (lexIniStream != null) lexIniStream.Close();
                }
            }

            Logger.Debug("END > ValidateLexIntegration(): return false[LexPath is NULL or Empty];");
            return false;
        }


        /// <summary>
        /// Returns the id the library reports for a name, caching it by the exact name string; an
        /// empty or null name returns Int64.MinValue without touching the library.
        /// </summary>
        public Int64 GetLexId(String lexName)     
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START >  GetLexId(string lexName): lexName == " + lexName);

                if (!String.IsNullOrEmpty(lexName))
                {
                    if (LexDocumentsIdCache.ContainsKey(lexName))
                    {
                        Int64 documentId = LexDocumentsIdCache[lexName];
                        Logger.Warn("END > GetLexId(string lexName): return " + documentId + "[From cache];");
                        return documentId;
                    }

                    Start();
                    // The name is copied to unmanaged memory because the export takes an IntPtr;
                    // the Int32 written through ref becomes the result.
                    IntPtr name = Marshal.StringToHGlobalAuto(lexName);
                    Int32 document = 0;
                    ThrowError(_czyObiektIstnieje(name, ref document));
                    // Reached only when ThrowError saw 1, so only successful ids are cached; Add
                    // cannot collide because the key was checked under the same lock.
                    LexDocumentsIdCache.Add(lexName, document);
                    Logger.Warn("END > GetLexId(string lexName): return " + document + ";");
                    return document;
                }

                Logger.Warn("END > GetLexId(string lexName): return int.MinValue[Wrong lexName value!];");
                return Int64.MinValue;
            }
        }


        /// <summary>
        /// Gets a document's signature text from the FormatSignature export with a zero input
        /// pointer and 0 for dodatki, caching it per id; ids of 0 or below return null.
        /// </summary>
        public String GetLexName(Int64 lexId)
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START >  GetLexName(int lexId): lexId == " + lexId);

                if (lexId > 0)
                {
                    if (LexDocumentsNamesCache.ContainsKey(lexId))
                    {
                        String name = LexDocumentsNamesCache[lexId];
                        Logger.Warn("END > GetLexName(int lexId): return \"" + name + "\"[From cache];");
                        return name;
                    }

                    Start();
                    IntPtr result = new IntPtr(0);
                    IntPtr emptySig = new IntPtr(0);
                    // The Int64 id is cast to Int32 unchecked, so ids above Int32.MaxValue wrap;
                    // for example 4294967297 is sent as 1.
                    ThrowError(_formatSignature((Int32)lexId, emptySig, 0, ref result));
                    String signature = Marshal.PtrToStringAuto(result);
                    LexDocumentsNamesCache.Add(lexId, signature);
                    Logger.Warn("END > GetLexName(int lexId): return \"" + signature + "\";");
                    return signature;
                }

                Logger.Warn("END > GetLexName(int lexId): return NULL[Wrong lexId value!]");
                return null;
            }
        }

        /// <summary>
        /// Works like GetLexName but calls DajTytulAktu and keeps its own cache, so a name and a
        /// title for the same id are fetched and stored separately.
        /// </summary>
        public String GetLexTitle(Int64 lexId)
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START > GetLexTitle(int lexId): lexId == " + lexId);

                if (lexId > 0)
                {
                    if (LexDocumentsTitlesCache.ContainsKey(lexId))
                    {
                        String title = LexDocumentsTitlesCache[lexId];
                        Logger.Warn("END > GetLexTitle(int lexId): return \"" + title + "\"[From cache];");
                        return title;
                    }

                    Start();
                    IntPtr aktTitle = new IntPtr(0);
                    IntPtr emptySig = new IntPtr(0);
                    ThrowError(_dajTytulAktu((Int32)lexId, emptySig, ref aktTitle));
                    String title2 = Marshal.PtrToStringAuto(aktTitle);
                    LexDocumentsTitlesCache.Add(lexId, title2);
                    Logger.Warn("END > GetLexTitle(int lexId): return \"" + title2 + "\";");
                    return title2;
                }

                Logger.Warn("END > GetLexTitle(int lexId): return NULL[Wrong lexId value!]");
                return null;
            }
        }

        /// <summary>
        /// Builds the URL from the lex.ini-derived prefix plus the id without any native call. If
        /// GetLexIntranetPath returns null, concatenation treats it as empty, so id 42 yields just
        /// "42".
        /// </summary>
        public String GetLexDocumentUrl(Int64 lexId)
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START > GetLexDocumentUrl(int lexId): lexId == " + lexId);
                if (lexId > 0)
                {
                    String url = GetLexIntranetPath() + lexId;
                    Logger.Debug("END > GetLexDocumentUrl(int lexId): return \"" + url + "\";");
                    return url;
                }
                Logger.Warn("END > GetLexDocumentUrl(int lexId): return NULL[Wrong lexId value!]");
                return null;
            }
        }
 

        /// <summary>
        /// Returns the shared PublishersVO, querying the library only until one query succeeds; it
        /// returns null while that query keeps failing.
        /// </summary>
        public PublishersVO GetLexPublishers()
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START >  GetLexPublishers()");
                PublishersVO pubList = PublishersCache;
                Logger.Debug("END > GetLexPublishers(): return publishers[Count == " + (pubList != null && pubList.wydawnictwa != null ? pubList.wydawnictwa.Count.ToString() : "NULL") + "];");
                return pubList;
            }
        }

        /// <summary>
        /// Unlike the other lookups this one has no cache and treats status 0 as nothing to return
        /// rather than an error, returning null before ThrowError; any other status except 1 still
        /// throws.
        /// </summary>
        public List<String> GetLexUnifide(Int64 lexId)
        {
            lock (PROTECTOR)
            {
                Logger.Debug("START >  GetLexUnifide(int lexId): lexId == " + lexId);
                if (lexId > 0)
                {
                    Start();
                    IntPtr lexInput = new IntPtr(0);
                    IntPtr lexResult = new IntPtr(0);
                    Int32 error = _dajListeUjednolicajacych((Int32)lexId, lexInput, ref lexResult);
                    if (error == 0)
                    {
                        Logger.Warn("END > GetLexUnifide(int lexId): return null[error == 0];");
                        return null;
                    }

                    ThrowError(error);

                    // A null or empty string yields null rather than an empty list, while a string
                    // made only of line breaks still gives an empty list after splitting.
                    String publicatorsList = Marshal.PtrToStringAuto(lexResult);
                    if (!String.IsNullOrEmpty(publicatorsList))
                    {
                        Logger.Warn("END > GetLexUnifide(int lexId): return " + publicatorsList.Replace('\n', ';') + ";");
                        // The library returns one entry per line; for example "a\r\nb\n" becomes
                        // ["a", "b"].
                        return publicatorsList.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    }
                    Logger.Warn("END > GetLexUnifide(int lexId): return null[publicatorsList is NULL or EMPTY];");
                    return null;
                }
                Logger.Warn("END > GetLexUnifide(int lexId): return NULL[Wrong lexId value]");
                return null;
            }
        }

        #endregion


        #region Private methods
        /// <summary>
        /// Loads the library and binds the delegates only when no handle is held and LexPath is
        /// set, so repeated calls are cheap and an empty LexPath leaves everything unloaded. Every
        /// caller holds PROTECTOR, so two threads never load at once.
        /// </summary>
        private static void Start()
        {
            Logger.Debug("Start() - BEGIN");

            if (_dllHandle == IntPtr.Zero && !String.IsNullOrEmpty(LexPath))
            {
                String lexDllPath = LexPath;
                // A LexPath containing ".dll" in any letter case is taken as the full library
                // path; otherwise it is a directory and bawskcon.dll is joined to it, so a
                // directory D gives D\bawskcon.dll.
                if (!lexDllPath.ToLower().Contains(".dll"))
                {
                    lexDllPath = Path.Combine(LexPath, "bawskcon.dll");
                }

                Logger.Debug("Loading bawskcon.dll from Path: " + lexDllPath);
                _dllHandle = NativeMethods.LoadLibrary(lexDllPath);

                // LoadLibrary returns zero on failure; the handle then stays zero, so the next
                // call tries to load again.
                if (_dllHandle == IntPtr.Zero)
                {
                    Logger.Fatal("Can't load bawskcon.dll from given LexPath: " + LexPath);
                    throw new SollalorUserException(ErrorMessage.ErrorLexIntegration);
                }

                Logger.Debug("Getting NativeMethods from bawskcon.dll");
                IntPtr czyObiektIstniejeAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_CzyObiektIstnieje");
                IntPtr dajTytulAktuAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_DajTytulAktu");
                IntPtr dajListeUjednolicajacychAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_DajListeUjednolicajacych");
                IntPtr formatSignatureAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_FormatSignature");
                IntPtr dajWydawnictwaAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_DajWydawnictwa");
                IntPtr bawskShutdonwAddress = NativeMethods.GetProcAddress(_dllHandle, "bawsk_Shutdown");

                Logger.Debug("Creating delegates from NativeMethods from bawskcon.dll");
                _czyObiektIstnieje = (CzyObiektIstnieje)Marshal.GetDelegateForFunctionPointer(czyObiektIstniejeAddress, typeof(CzyObiektIstnieje));
                _dajTytulAktu = (DajTytulAktu)Marshal.GetDelegateForFunctionPointer(dajTytulAktuAddress, typeof(DajTytulAktu));
                _dajListeUjednolicajacych = (DajListeUjednolicajacych)Marshal.GetDelegateForFunctionPointer(dajListeUjednolicajacychAddress, typeof(DajListeUjednolicajacych));
                _formatSignature = (FormatSignature)Marshal.GetDelegateForFunctionPointer(formatSignatureAddress, typeof(FormatSignature));
                _dajWydawnictwa = (DajWydawnictwa)Marshal.GetDelegateForFunctionPointer(dajWydawnictwaAddress, typeof(DajWydawnictwa));
                _bawskShutdown = (BawskShutdown)Marshal.GetDelegateForFunctionPointer(bawskShutdonwAddress, typeof(BawskShutdown));
            }

            Logger.Debug("Start() - END");
        }


        /// <summary>
        /// Calls the shutdown export before FreeLibrary because the delegate cannot be used once
        /// the module is unloaded. Clearing the handle afterwards makes the next Start reload and
        /// rebind, and calling End when already ended only resets the zero handle.
        /// </summary>
        private static void End()
        {
            Logger.Debug("End() - BEGIN");

            lock (PROTECTOR)
            {
                if (_dllHandle != IntPtr.Zero)
                {
                    _bawskShutdown();
                    NativeMethods.FreeLibrary(_dllHandle);
                }
                _dllHandle = IntPtr.Zero;
            }

            Logger.Debug("End() - END");
        }

        /// <summary>
        /// Maps a native status to an exception: 1 is the only success value. 0 and -1 through -7
        /// each throw a SollalorUserException with their own message, and any other value such as
        /// -9 throws the generic error with "Error ID=-9" attached.
        /// </summary>
        private static void ThrowError(Int32 error)
        {
            switch (error)
            {
                case 1: Logger.Debug("ThrowError() - Correct invocation(returned 1)"); break;
                case 0: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationBadResult + " (returned 0)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationBadResult);
                case -1: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationIniNotFound + " (returned -1)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationIniNotFound);
                case -2: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationIniHostnameProblem + " (returned -2)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationIniHostnameProblem);
                case -3: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationUnknowProblem + " (returned -3)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationUnknowProblem);
                case -4: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationJnksmOpenIssue + " (returned -4)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationJnksmOpenIssue);
                case -5: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationSerialNumberError + " (returned -5)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationSerialNumberError);
                case -6: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationSignatureIncorrect + " (returned -6)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationSignatureIncorrect);
                case -7: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationLicenceToUnifideProblem + " (returned -7)"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationLicenceToUnifideProblem);
                default: Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ErrorLexIntegrationUnknownError + " (returned " + error + ")"); throw new SollalorUserException(ErrorMessage.ErrorLexIntegrationUnknownError, ("Error ID=" + error));
            }
        }

        /// <summary>
        /// Finds the intranet URL prefix in lex.ini by skipping to the [nbaw] line, then taking the
        /// first later line containing LexIntranetUrl=. It returns null when LexPath is empty or
        /// contains ".dll", and throws when lex.ini cannot be opened.
        /// </summary>
        private static String GetLexIntranetPath()
        {
            Logger.Debug("START > GetLexIntranetPath()");
            String lexPath = LexPath;
            if (!String.IsNullOrEmpty(lexPath) && !lexPath.Contains(".dll"))
            {
                StreamReader lexIniStream = null;
                try
                {
                    try
                    {   // jesli nie ma pliku lex.ini to jest blad.
                        lexIniStream = File.OpenText(Path.Combine(lexPath, LEX_INI));
                    }
                    catch (Exception)
                    {
                        throw new Exception("LEX Error: path (" + lexPath + ") is incorect");
                    }

                    String url = null;

                    while (!lexIniStream.EndOfStream)
                    {   // naprawiam blad LEXa :( -> bohater ma ten sam kod url jak moj -> [nbaw] ale nie jest hostname itp....
                        // Lines are compared exactly, so a header with extra spaces is not
                        // matched; the whole file is then consumed, the next loop reads nothing,
                        // and the fallback URL is used.
                        if (lexIniStream.ReadLine() == "[nbaw]") break;
                    }

                    while (!lexIniStream.EndOfStream)
                    {
                        String line = lexIniStream.ReadLine();
                        if (!String.IsNullOrEmpty(line) && line.Contains("LexIntranetUrl="))
                        {
                            // Splitting on the key drops the empty piece before it, so a line
                            // "LexIntranetUrl= X" gives " X", which is trimmed below.
                            url = line.Split(new String[] { "LexIntranetUrl=" }, StringSplitOptions.RemoveEmptyEntries)[0];
                            break;
                        }
                    }
                    // A value without "http" throws, while no value at all falls back to
                    // LEX_DVD_DOCUMENT_URL, returned as is without the docId= suffix.
                    if (url != null)
                    {
                        url = url.Trim();
                        if (!url.Contains("http")) throw new Exception("LEX Error: lex.ini is invalid");
                    }
                    else
                    {
                        url = LEX_DVD_DOCUMENT_URL;
                        return url;
                    }
                    // The suffix check ignores case, so a prefix X ending in "docid=" is kept and
                    // any other becomes X + "docId=", to which GetLexDocumentUrl appends the id.
                    if (!url.ToLower().EndsWith("docid=")) url += "docId=";
                    return url;
                }
                finally
                {
                    if (lexIniStream != null) lexIniStream.Close();
                }
            }
            else
            {
                Logger.Debug("END > GetLexIntranetPath(): return NULL[];");
                return null;
            }
        }

        /// <summary>
        /// Asks the export for publishers with type argument 1 and deserializes the returned JSON
        /// text into PublishersVO with JavaScriptSerializer. Every exception, including load and
        /// status failures, is logged and turned into null, which keeps the publisher cache empty
        /// so the query repeats on the next call.
        /// </summary>
        private static PublishersVO GetPublishersFromLex()
        {
            try
            {
                Logger.Debug("START > GetPublishersFromLex()");
                IntPtr result = new IntPtr(0);

                Start();
                Logger.Debug("Invoke dajWydawnictwa(type, ref result) delegate");
                ThrowError(_dajWydawnictwa(1, ref result));

                String pubList = Marshal.PtrToStringAuto(result);
                if (pubList != null)
                {
                    PublishersVO retVal = new JavaScriptSerializer().Deserialize<PublishersVO>(pubList);
                    Logger.Debug("END > GetPublishersFromLex(): return NULL[pubList is NULL or EMPTY];");
                    return retVal;
                }

                Logger.Warn("END > GetPublishersFromLex(): return NULL[pubList is NULL or EMPTY];");
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return null;
            }
        }
        #endregion


        #region Native methods
        /// <summary>
        /// Win32 module functions from kernel32.dll; SetLastError lets a failure's code be read
        /// with Marshal.GetLastWin32Error.
        /// </summary>
        private static class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr LoadLibrary(String lpFileName);

            [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
            public static extern IntPtr GetProcAddress(IntPtr hModule, String procName);

            [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
            public static extern Boolean FreeLibrary(IntPtr hModule);
        }
        #endregion
    }
}
