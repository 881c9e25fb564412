/*
 * Wraps a native library that turns names into numeric IDs and returns titles, formatted names,
 * line-separated name lists and JSON publisher lists, then builds meta documents from them. Each
 * public method takes one shared lock and calls Start, which loads the library and binds its
 * exports to delegates. The method then does its work, and End unloads the library in a finally
 * block. The delegates are therefore valid only inside that locked window. Every native status
 * code goes through ThrowError, and each returned native string is copied to managed memory before
 * it is handed back to the library to be freed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web.Script.Serialization;

using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.Savant.Core.VO;
using ELDETEC.Savant.Globals.VO;


using log4net;

namespace ELDETEC.SOLLALOR.Service
{
	public static class LexBridge
	{
		/// <summary>
		/// Lock shared by all public methods, so only one caller at a time loads, uses and unloads
		/// the native library and its static delegates.
		/// </summary>
		private static object Protector = new object();

		#region Private const variables
		#endregion

		#region Private properties

		private static string LexPath
		{
			get
			{
				// Read on each access, so a configuration change is picked up by the next Start.
				return AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.LEX_PATH_KEY);
			}
		}

		private static ILog _logger = null;
		private static ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = LogManager.GetLogger(typeof(LexBridge));
				}

				return _logger;
			}
		}
		#endregion

		#region Private methods

		private static void Start()
		{
			Logger.Debug("Start() - BEGIN");
			if (DllHandle == IntPtr.Zero)
			{
				// A value containing ".dll" is taken as the full library path; anything else is
				// treated as a directory, and the fixed file name is appended to it.
				if (LexPath.Contains(".dll"))
				{
					Logger.Debug("Loading bawskcon.dll from Path: " + LexPath);
					DllHandle = NativeMethods.LoadLibrary(LexPath);
				}
				else
				{
					Logger.Debug("Loading bawskcon.dll from Path: " + System.IO.Path.Combine(LexPath, "bawskcon.dll"));
					DllHandle = NativeMethods.LoadLibrary(System.IO.Path.Combine(LexPath, "bawskcon.dll"));
				}

				// LoadLibrary gives a zero handle on failure, which becomes a user-facing
				// invalid-path error. DllHandle stays zero, so the next Start tries again.
				if (DllHandle == IntPtr.Zero)
				{
					Logger.Fatal("Can't load bawskcon.dll from given LexPath: " + LexPath);
					throw new SollalorUserException(ErrorMessage.LEX_PATH_IS_INVALID);
				}

				Logger.Debug("Getting NativeMethods from bawskcon.dll");

				IntPtr czyObiektIstniejeAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_CzyObiektIstnieje");
				IntPtr dajStatusAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_DajStatus");
				IntPtr czyAktMaWersjeJednolitaAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_CzyAktMaWersjeJednolita");
				IntPtr dajTytulAktuAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_DajTytulAktu");
				IntPtr dajListeUjednolicajacychAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_DajListeUjednolicajacych");
				IntPtr formatSignatureAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_FormatSignature");
				IntPtr freeStringAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_FreeString");
				IntPtr dajWydawnictwaAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_DajWydawnictwa");
				IntPtr dajRelacjeAddress = NativeMethods.GetProcAddress(DllHandle, "bawsk_DajRelacje");

				Logger.Debug("Creating delegates from NativeMethods from bawskcon.dll");

				// Each delegate is tied to an address inside the loaded module and must not be
				// invoked after End has freed it.
				czyObiektIstnieje = (CzyObiektIstnieje)Marshal.GetDelegateForFunctionPointer(czyObiektIstniejeAddress, typeof(CzyObiektIstnieje));
				dajStatus = (DajStatus)Marshal.GetDelegateForFunctionPointer(dajStatusAddress, typeof(DajStatus));
				czyAktMaWersjeJednolita = (CzyAktMaWersjeJednolita)Marshal.GetDelegateForFunctionPointer(czyAktMaWersjeJednolitaAddress, typeof(CzyAktMaWersjeJednolita));
				dajTytulAktu = (DajTytulAktu)Marshal.GetDelegateForFunctionPointer(dajTytulAktuAddress, typeof(DajTytulAktu));
				dajListeUjednolicajacych = (DajListeUjednolicajacych)Marshal.GetDelegateForFunctionPointer(dajListeUjednolicajacychAddress, typeof(DajListeUjednolicajacych));
				formatSignature = (FormatSignature)Marshal.GetDelegateForFunctionPointer(formatSignatureAddress, typeof(FormatSignature));
				freeString = (FreeString)Marshal.GetDelegateForFunctionPointer(freeStringAddress, typeof(FreeString));
				dajWydawnictwa = (DajWydawnictwa)Marshal.GetDelegateForFunctionPointer(dajWydawnictwaAddress, typeof(DajWydawnictwa));
				dajRelacje = (DajRelacje)Marshal.GetDelegateForFunctionPointer(dajRelacjeAddress, typeof(DajRelacje));
			}
			Logger.Debug("Start() - END");
		}

		private static void End()
		{
			Logger.Debug("End() - BEGIN");
			// The handle is reset even if it was already zero, so the next Start always reloads
			// the library and rebinds every delegate.
			if (DllHandle != IntPtr.Zero)
			{
				NativeMethods.FreeLibrary(DllHandle);
			}
			DllHandle = IntPtr.Zero;
			Logger.Debug("End() - END");
		}

		private static int GetLexID(String name)
		{
			// Normalizes the name before lookup: every non-overlapping ".." becomes ".", then a
			// single trailing dot is dropped. For example, "abc.." becomes "abc." and then "abc".
			name = name.Replace("..", ".");
			if (name.EndsWith("."))
				name = name.Substring(0, name.Length - 1);

			Logger.Debug("GetLexID(name: " + name + ") - BEGIN");

			// Prepare native parameters to call NativeMethod
			IntPtr nameInDelphiIntPtr = Marshal.StringToHGlobalAuto(name);
			// Return parameter
			Int32 lexID = 0;
			// Invoke NativeMethod
			try
			{
				// On success the native call writes the ID into lexID through the ref parameter.
				// Any status other than 1 throws before the ID is returned.
				ThrowError(czyObiektIstnieje.Invoke(nameInDelphiIntPtr, ref lexID));
			}
			finally
			{
				Marshal.FreeHGlobal(nameInDelphiIntPtr);
			}

			Logger.Debug("GetLexID(name: " + name + ") return id: " + lexID + " - END");
			return lexID;
		}

		/// <summary>
		/// Translates native status codes: 1 is success and returns normally. Zero and -1 through
		/// -7 each map to their own ErrorMessage. Any other value maps to LEX_UNKNOWN_ERROR, with
		/// the raw code added to the exception.
		/// </summary>
		private static void ThrowError(int error)
		{
			switch (error)
			{
				case 1:
					// it is not an error
					Logger.Debug("ThrowError() - Correct invocation(returned 1)");
					break;
				case 0:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.ITEM_NOT_FOUND + " (returned 0)");
					throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
				case -1:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_IS_NOT_READY + " (returned -1)");
					throw new SollalorUserException(ErrorMessage.LEX_IS_NOT_READY);
				case -2:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_OPEN_FAILED + " (returned -2)");
					throw new SollalorUserException(ErrorMessage.LEX_OPEN_FAILED);
				case -3:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_FATAL_ERROR + " (returned -3)");
					throw new SollalorUserException(ErrorMessage.LEX_FATAL_ERROR);
				case -4:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_METHOD_IS_DEPRECATED + " (returned -4)");
					throw new SollalorUserException(ErrorMessage.LEX_METHOD_IS_DEPRECATED);
				case -5:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_OUT_OF_MEMORY + " (returned -5)");
					throw new SollalorUserException(ErrorMessage.LEX_OUT_OF_MEMORY);
				case -6:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_SKCONDLL_CORRUPTED_OR_MISSING + " (returned -6)");
					throw new SollalorUserException(ErrorMessage.LEX_SKCONDLL_CORRUPTED_OR_MISSING);
				case -7:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_INCOPATIBLE_SKCON + " (returned -7)");
					throw new SollalorUserException(ErrorMessage.LEX_INCOPATIBLE_SKCON);
				default:
					Logger.Fatal("ThrowError() - Exception: " + ErrorMessage.LEX_UNKNOWN_ERROR + " (returned " + error + ")");
					throw new SollalorUserException(ErrorMessage.LEX_UNKNOWN_ERROR, "Error ID=" + error.ToString());
			}
		}

		private static string GetLexTitle(int id)
		{
			Logger.Debug("GetLexTitle(id: " + id + ") - BEGIN");

			// Prepare native parameters to call NativeMethod
			IntPtr nullPointer = new IntPtr();
			// Return parameter
			IntPtr result = new IntPtr();
			// Invoke NativeMethod
			ThrowError(dajTytulAktu.Invoke(id, nullPointer, ref result));

			// The returned native string is read and then released here.
			string title = Marshal.PtrToStringAuto(result);
			// The pointer is released through the library's own free function, not
			// Marshal.FreeHGlobal, and only when the call actually returned one.
			if (result != IntPtr.Zero)
				freeString.Invoke(result);

			Logger.Debug("GetLexTitle(id: " + id + ") return title: " + title + " - BEGIN");
			return title;
		}

		private static string GetLexName(int id)
		{
			Logger.Debug("GetLexName(id: " + id + ") - BEGIN");

			// Prepare native parameters to call NativeMethod
			IntPtr nullPointer = new IntPtr();
			// Return parameter
			IntPtr result = new IntPtr();
			// Invoke NativeMethod
			ThrowError(formatSignature.Invoke(id, nullPointer, 0, ref result));

			string name = Marshal.PtrToStringAuto(result);
			if (result != IntPtr.Zero)
				freeString.Invoke(result);

			Logger.Debug("GetLexName(id: " + id + ") return: " + name + " - END");
			return name;
		}

		private static List<String> GetLexUnified(int id)
		{
			Logger.Debug("GetLexUnified(id: " + id + ") - BEGIN");

			// Prepare native parameters to call NativeMethod
			IntPtr nullPointer = new IntPtr();
			// Return parameter
			IntPtr result = new IntPtr();
			// Invoke NativeMethod
			Logger.Debug("Invoke dajListeUjednolicajacych(id, nullPointer, ref result) delegate");
			int returned = dajListeUjednolicajacych.Invoke(id, nullPointer, ref result);
			Logger.Debug("dajListeUjednolicajacych(id, nullPointer, ref result) return " + returned);

			// Here a zero status means no list exists and yields null instead of the
			// ITEM_NOT_FOUND exception ThrowError would raise; other codes still throw.
			if (returned == 0)
			{
				Logger.Warn("GetLexUnified(id: " + id + ") return null - END");
				return null;
			}

			ThrowError(returned);

			string pointerAsString = Marshal.PtrToStringAuto(result);
			if (result != IntPtr.Zero)
				freeString.Invoke(result);

			if (pointerAsString != null)
			{
				Logger.Debug("GetLexUnified(id: " + id + ") return [" + pointerAsString + "].ToList - END");
				// One entry per line; "\r" and empty lines, such as after a trailing newline, give
				// no entry.
				return pointerAsString.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			}
			else
			{
				Logger.Warn("GetLexUnified(id: " + id + ") return null - END");
				return null;
			}
		}

		/// <summary>
		/// Returns the stored meta document for a numeric ID, creating and saving one the first
		/// time. More than one stored match throws. When none exists, a LexItem document is built
		/// with one field for each assigned prototype it recognizes. The relation field gets an
		/// empty list, the name and title fields are filled from the native library, and the ID
		/// field gets the ID. Prototypes with any other name get no field. Only the creation branch
		/// calls native code, so Start must already have run.
		/// </summary>
		private static MetaDocumentVO GetLexDocumentInner(long id)
		{
			Logger.Debug("GetLexDocumentInner(id: " + id + ") - BEGIN");
			FilterCarrierVO filterCarrier = new FilterCarrierVO()
			{
				LexIdentifiers = new List<long>() { id }
			};
			ICollection<MetaDocumentVO> metaDocuments = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filterCarrier);

			if (metaDocuments.Count > 1)
			{
				throw new SollalorSystemExcpetion(ErrorMessage.TOO_MANY_ITEMS_EXIST);
			}
			else if (metaDocuments.Count == 1)
			{
				return metaDocuments.First();
			}
			else
			{
				MetaDocumentVO result = new MetaDocumentVO()
				{
					Type = new MetaDocumentTypeVO(MetaDocumentType.LexItem, MetaDocumentType.LexItem.ToString()),
					Fields = new List<DefinedFieldVO>()
				};

				ICollection<AssignedDefinedFieldPrototypeVO> assignedPrototypes = Prototypes.GetAssignedDefinedFields(new MetaDocumentTypeVO(MetaDocumentType.LexItem, MetaDocumentType.LexItem.ToString()));

				foreach (AssignedDefinedFieldPrototypeVO prototype in assignedPrototypes)
				{
					switch (prototype.Prototype.Name)
					{
						case "Relacje":
							DefinedFieldVO relationsDefinedField = new DefinedFieldVO();
							relationsDefinedField.Value = new List<RelationEdgeVO>();

							relationsDefinedField.AssignedDefinedField = prototype;
							result.Fields.Add(relationsDefinedField);
							break;
						case SollalorCommonDocumentPrototype.LEX_NAME:
							DefinedFieldVO lexNameDefinedField = new DefinedFieldVO();
							lexNameDefinedField.AssignedDefinedField = prototype;
							lexNameDefinedField.Value = GetLexName((int)id);
							result.Fields.Add(lexNameDefinedField);
							break;
						case SollalorCommonDocumentPrototype.ID:
							DefinedFieldVO idDefinedField = new DefinedFieldVO();
							idDefinedField.AssignedDefinedField = prototype;
							idDefinedField.Value = id;
							result.Fields.Add(idDefinedField);
							break;
						case "Tytuł":
							DefinedFieldVO TitleDefinedField = new DefinedFieldVO();
							TitleDefinedField.AssignedDefinedField = prototype;
							TitleDefinedField.Value = GetLexTitle((int)id);
							result.Fields.Add(TitleDefinedField);
							break;
						default:
							break;
					}
				}

				// The document returned by the save call replaces the local one, so the caller
				// gets what was stored.
				result = ProxyManager.UnsecuredDocumentProxy.SaveMetaDocument(result);

				Logger.Debug("GetLexDocumentInner(id: " + id + ") return result: " + result + " - END");
				return result;
			}
		}

		private static MetaDocumentVO GetLexDocumentInner(String name)
		{
			// Checked before the native lookup; a name that cannot be found throws ITEM_NOT_FOUND
			// from GetLexID instead of returning null.
			if (name == null)
			{
				throw new ArgumentNullException();
			}

			// The int ID from the native lookup widens to long for the ID-based overload.
			return GetLexDocumentInner(GetLexID(name));
		}

		private static List<PublisherVO> GetLexPublishers(Int32 type)
		{
			Logger.Debug("GetLexPublishers(type: " + type + ") - BEGIN");
			// Prepare native parameters to call NativeMethod
			IntPtr result = new IntPtr();

			List<PublisherVO> publishers = new List<PublisherVO>();

			// Only 0 and 1 are accepted; other values throw before any native call is made.
			if (type != 0 && type != 1)
				throw new ArgumentException("Type should be 0 or 1");

			Logger.Debug("Invoke dajWydawnictwa(type, ref result) delegate");
			ThrowError(dajWydawnictwa.Invoke(type, ref result));

			string pointerAsString = Marshal.PtrToStringAuto(result);
			if (result != IntPtr.Zero)
				freeString.Invoke(result);

			if (pointerAsString != null)
			{
				// The native string is JSON deserialized into PublishersVO. A null string, a null
				// result, or a missing or empty list all leave the empty list created above.
				PublishersVO pv = new JavaScriptSerializer().Deserialize<PublishersVO>(pointerAsString);
				if (pv != null && pv.wydawnictwa != null && pv.wydawnictwa.Count > 0)
				{
					publishers = pv.wydawnictwa;
					Logger.Debug("Deserialize publishers list. Items amount: " + pv.wydawnictwa.Count);
				}
			}

			Logger.Debug("GetLexPublishers(id: " + type + ") return [" + pointerAsString + "].ToList - END");
			return publishers;
		}

		#region Native types and methods of dll
		// Accessing to NativeMethods and Delegates
		private static class NativeMethods
		{
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern IntPtr LoadLibrary(string lpFileName);

			[DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
			public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern bool FreeLibrary(IntPtr hModule);

			/// <summary>
			/// Meaningful because the imports above set SetLastError, so the Win32 error from the
			/// last failing import is kept for Marshal.
			/// </summary>
			public static int GetLastError()
			{
				return Marshal.GetLastWin32Error();
			}
		}

		/// <summary>
		/// StdCall delegates for the library's exports. Where the shown code calls them, the int
		/// return is the status code passed to ThrowError, and results come back through the ref
		/// parameters.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int CzyObiektIstnieje(IntPtr wsInput, ref int id);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DajStatus(int id, IntPtr wsInput, ref int status);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int CzyAktMaWersjeJednolita(int id, IntPtr wsInput, ref int result);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DajTytulAktu(int id, IntPtr wsInput, ref IntPtr result);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DajListeUjednolicajacych(int id, IntPtr wsInput, ref IntPtr result);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int FormatSignature(int id, IntPtr wsInput, Int32 dodatki, ref IntPtr result);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int FreeString(IntPtr wsInput);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DajWydawnictwa(Int32 type, ref IntPtr result);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DajRelacje(Int32 id, IntPtr wsInput, Int32 type, ref IntPtr result);

		private static CzyObiektIstnieje czyObiektIstnieje;
		private static DajStatus dajStatus;
		private static CzyAktMaWersjeJednolita czyAktMaWersjeJednolita;
		private static DajTytulAktu dajTytulAktu;
		private static DajListeUjednolicajacych dajListeUjednolicajacych;
		private static FormatSignature formatSignature;
		private static FreeString freeString;
		private static DajWydawnictwa dajWydawnictwa;
		private static DajRelacje dajRelacje;
		#endregion

		/// <summary>
		/// Zero means no library is loaded; Start only loads and binds when it sees zero.
		/// </summary>
		private static IntPtr DllHandle = default(IntPtr);
		#endregion

		#region Public methods

		public static MetaDocumentVO GetLexDocument(long id)
		{
			lock (Protector)
			{
				try
				{
					Start();
					// The return value is computed before the finally block runs End, so no native
					// call happens after the library is unloaded.
					return GetLexDocumentInner(id);
				}
				catch (Exception exception)
				{
					// Logged and rethrown with throw; so callers get the original exception and
					// stack trace.
					Logger.Fatal(exception.Message, exception);
					throw;
				}
				finally
				{
					End();
				}
			}
		}

		public static MetaDocumentVO GetLexDocument(String name)
		{
			lock (Protector)
			{
				try
				{
					Start();
					return GetLexDocumentInner(name);
				}
				catch (Exception exception)
				{
					Logger.Fatal(exception.Message, exception);
					throw;
				}
				finally
				{
					End();
				}
			}
		}

		public static List<MetaDocumentVO> GetLexDocuments(String name)
		{
			lock (Protector)
			{
				try
				{
					// Start runs before the null check, but End still runs in finally when it
					// throws.
					Start();

					if (name == null)
					{
						throw new ArgumentNullException();
					}
					int lexID = GetLexID(name);

					// Null when the native list call reports zero or gives no string.
					List<String> file = GetLexUnified(lexID);

					List<MetaDocumentVO> result = new List<MetaDocumentVO>();
					// The document for the named item comes first, followed by one per listed
					// name. For example, a list of "A" and "B" yields three documents. A listed
					// name that cannot be resolved throws, and the whole call fails.
					result.Add(GetLexDocumentInner((Int64)lexID));

					if (file != null)
					{
						foreach (String line in file)
						{
							result.Add(GetLexDocumentInner(line));
						}
					}

					return result;
				}
				catch (Exception exception)
				{
					Logger.Fatal(exception.Message, exception);
					throw;
				}
				finally
				{
					End();
				}
			}
		}

		public static List<PublisherVO> GetLexPublishers()
		{
			lock (Protector)
			{
				try
				{
					Start();

					// The public overload always asks for type 1.
					List<PublisherVO> publishers = GetLexPublishers(1);
					return publishers;
				}
				catch (Exception exception)
				{
					Logger.Fatal(exception.Message, exception);
					throw;
				}
				finally
				{
					End();
				}
			}
		}
		#endregion
	}
}
