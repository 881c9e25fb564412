/*
 * Exposes the SOLLALOR service operations by packing each call into a FunctionWrapper lambda and
 * running it through one of two executors that share the process-wide lock
 * GarrizaProtector.PROTECTOR. Queries go through ReaderExecute under the shared read lock. Changes
 * go through WriterExecute under the exclusive write lock, which can also stamp
 * LastModificationTime, refresh the document cache afterwards and, on a SOLLALOR application,
 * request a BIP update. A few members (Lex checks, BIP connection test, database preparation,
 * activity logging, cache building) call modules directly without either executor. CleanUp and
 * ChangePhraseParent call other public facade methods from inside a write-locked lambda, so they
 * rely on the lock accepting re-entry from the same thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using ELDETEC.SOLLALOR.Replicator;
using ELDETEC.SOLLALOR.Replicator.utils;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.Security;
using ELDETEC.SOLLALOR.Service.UserActivity;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Utils.Lock;
using ELDETEC.SOLLALOR.Utils.Statistics;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.Model;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Service
{
    /// <summary>
    /// Each public member either calls a module or proxy directly or wraps the call in a
    /// FunctionWrapper and casts the executor's object result back to its declared type. A
    /// value-type result such as bool, int or Guid is boxed inside the lambda and unboxed by that
    /// cast, so a null result there would throw on the cast.
    /// </summary>
    public class ServiceFacade
    {
        #region delegates
        /// <summary>
        /// Handler type the constructor subscribes to the document proxy's RequestCacheRefreshing
        /// event, which lets the proxy ask this facade to run RefreshCache.
        /// </summary>
        public delegate void RefreshCacheCallback();
        #endregion delegates


        #region fields

        #region logger
        /// <summary>
        /// Backing field for the lazily created Logger property.
        /// </summary>
        private ILog _logger;
        #endregion logger
        #region lastModificationTimes
        // Do wykorzystania w klientach
        public static DateTime LastModificationTime;
        /// <summary>
        /// LastPhraseModificationTime is set to DateTime.Now inside each phrase-changing lambda,
        /// after the module call returns, so it is not moved when that call throws;
        /// LastModificationTime above is stamped by WriterExecute and by
        /// AssignDefinedFieldPrototype. All three stamps are static and shared by every instance.
        /// </summary>
        public static DateTime LastPhraseModificationTime;
        /// <summary>
        /// Only EditKindPriority sets this, after Prototypes.EditKindPriority succeeds and while
        /// the write lock is held.
        /// </summary>
        public static DateTime LastMetdaDocumentsTypeOrderChangeTime;
        #endregion lastModificationTimes
        /// <summary>
        /// A parameterless delegate returning object, so the two executors can run lambdas of any
        /// result type; lambdas with nothing to return give null.
        /// </summary>
        private delegate object FunctionWrapper();
        /// <summary>
        /// Static and public; no member of this class assigns it.
        /// </summary>
        public static ServiceFacade Self;
        #endregion fields

        /// <summary>
        /// Created on first use with the ?? assignment; if two threads race here, both store a
        /// logger obtained for the same type.
        /// </summary>
        protected ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(ServiceFacade))); } }

        /// <summary>
        /// Chooses the log level from the info string of a SollalorUserException. Known duplicate
        /// publication place cases are logged as Warn or Info, a denied operation as Debug, and
        /// anything else as Error. A null exception is returned as is and nothing is logged.
        /// </summary>
        private Exception LogError(Exception e)
        {
        	if (e is SollalorUserException)
        	{
        		// The switch compares this string exactly and case-sensitively, so an info text
        		// that differs in any character falls to the default branch and is logged as
        		// Error.
        		string exceptionInfo = ((SollalorUserException) e).GetExceptionInfo();
        		if (exceptionInfo != null)
        		{
					switch (exceptionInfo)
					{
						case "Publication place": Logger.Warn("Add publication place info: Publication place already exists");
						break;
						case "Document have the same publication place": Logger.Info("Document info: Document with this Publication place already exists");
						break;
						case "Documents have the same publication place": Logger.Info("Document info: Documents with this Publication place already exists");
						break;
						case "User operation access denied": Logger.Debug("User operation info: Insufficient user permissions - " + e.Message);
						break;
						default: Logger.Error("Error: " + e.Message, e);
						break;
					}
        		}
        		else Logger.Error("Error: " + e.Message, e);
        	}
        	else if (e != null){ Logger.Error("Error: " + e.Message, e);}
			// Returns the same exception object so a caller can write throw LogError(e); the
			// executors in this class call it and then use throw; instead.
			return e;
        }

        /// <summary>
        /// Each construction adds one more handler to the document proxy's refresh event and
        /// reassigns the replicator's static document source; CleanUp constructs a second instance,
        /// so both steps run again there.
        /// </summary>
        public ServiceFacade()
        {
            IDocumentProxy dp = ProxyManager.DocumentProxy;
            dp.RequestCacheRefreshing += new RefreshCacheCallback(RefreshCache);
            Initializer.DoNothing();

            // Assigns the GetMetaDocuments method group of the proxy named UnsecuredDocumentProxy,
            // the same proxy FullBuildCache, PreperToChangeDataBases and CleanUp read from; being
            // static, the assignment made by the latest instance is the one in force.
            SollalorSideReplicator.GetDocumentsInstance = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments;
        }

        #region ReaderWriterLockingSlim
        /// <summary>
        /// Runs a query under the shared read lock of GarrizaProtector.PROTECTOR, so many readers may
        /// run at once but none while a writer holds the lock. The lock is released in finally on
        /// every path, including when the call throws.
        /// </summary>
        private object ReaderExecute(FunctionWrapper function, bool maintainSession)
        {
            // The lock is taken before the try so that a failed acquisition never reaches the
            // ExitReadLock in finally for a lock this thread does not hold.
            GarrizaProtector.PROTECTOR.EnterReadLock();
            try
            {
                // Session maintenance runs while the read lock is held and before the query, using
                // a fresh GatewayStarter whose own LoginTime is passed back to MaintainSession.
                if (maintainSession)
                {
                    GatewayStarter gs = new GatewayStarter();
                    gs.MaintainSession(gs.LoginTime, true);
                }

                // The lambda runs synchronously on this thread, so everything it does, including
                // nested calls back into this facade, happens inside the read lock.
                return function.Invoke();
            }
            catch (Exception e)
            {
				Logger.Error("ErrorMessage:" + e.Message, e);
				LogError(e);
                // throw; rethrows the original exception with its stack trace unchanged after it
                // has been logged.
                throw;
            }
            finally
            {
                GarrizaProtector.PROTECTOR.ExitReadLock();
            }
        }

        /// <summary>
        /// Runs a change under the exclusive write lock, with three switches. For example
        /// ResetMetaDocumentLayout passes (true, true, true): the time is stamped, the session
        /// maintained, the lambda run, RefreshCache called and, on SOLLALOR, a BIP update
        /// requested. AddIntelligentText passes (false, false, false) and only runs its lambda
        /// under the lock.
        /// </summary>
        private object WriterExecute(FunctionWrapper function, bool refreshCache, bool updateBip, bool maintainSession)
        {
            // Taken before the try for the same reason as in ReaderExecute: the finally must only
            // release a lock that was actually acquired.
            GarrizaProtector.PROTECTOR.EnterWriteLock();
            try
            {
                if (refreshCache || updateBip)
                {
                    // Stamped before the lambda runs, so the time records the start of the write
                    // and is moved even when the lambda later throws.
                    LastModificationTime = DateTime.Now;
                }

                if (maintainSession)
                {
                    GatewayStarter gs = new GatewayStarter();
                    gs.MaintainSession(gs.LoginTime, true);
                }

                object result = function.Invoke();
                // Refresh and the BIP request only run after the lambda returned normally, and
                // both still run inside the write lock, so readers waiting on the lock enter after
                // the cache has been refreshed.
                if (refreshCache) { RefreshCache(); }
                // On any application type other than SOLLALOR, updateBip only stamps
                // LastModificationTime and never schedules replication.
                if (CurrentApplication.Type == ApplicationType.SOLLALOR && updateBip) { SollalorSideReplicator.RequestBipUpdate(); }

                return result;
            }
            catch (Exception e)
            {
                // Logged once by level through LogError and rethrown unchanged; the finally still
                // releases the write lock.
                LogError(e);
                throw;
            }
            finally
            {
                // Released on every path, so an exception in the lambda, the refresh or the BIP
                // request cannot leave readers blocked.
                GarrizaProtector.PROTECTOR.ExitWriteLock();
            }
        }
        #endregion ReaderWriterLockingSlim

        #region metody obslugujace cache'owanie

        #region public void RefreshCache()
        /// <summary>
        /// Refreshes only the document proxy; FullRefreshCache below also clears phrase and
        /// publication place caches and refreshes the gateway.
        /// </summary>
        public void RefreshCache() => ProxyManager.DocumentProxy.RefreshCache();

        /// <summary>
        /// Takes no lock itself; CleanUp calls it from inside its own write-locked lambda. Phrase
        /// and publication place caches are cleared first, then the document cache is refreshed,
        /// then Gateway.RefreshForAll runs.
        /// </summary>
        public void FullRefreshCache()
        {
            Modules.Phrases.CleanCache();
            ProxyManager.PublicationPlacesProxy.Clean();
            ProxyManager.DocumentProxy.RefreshCache();
            Gateway.RefreshForAll();
        }

        /// <summary>
        /// Warms caches by calling getters and discarding their results, without taking the facade
        /// lock. Documents are read first, then publication place prototypes, then the full phrase
        /// tree, which is marked for open access documents while phrase update mode is on.
        /// </summary>
        public void FullBuildCache()
        {
            // Cacheujemy dokumenty
            ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments();

            // Cacheujemy miejsca publikacji
            Modules.PublicationPlaces.GetPublicationPlacePrototypes();

            // Cacheujemy hasla - na czas budowania wlaczany jest tryb aktualizacji
            bool updateMode = Modules.Phrases.UpdateMode;
            Modules.Phrases.UpdateMode = true;
            FilterCarrierVO filter = new FilterCarrierVO { CurrentDate = new DateVO(DateTime.Now) };
            // The filter lists all six EffectStatus values shown, so the phrase tree is built with
            // every status included, not just documents in effect.
            filter.EffectStatuses = new List<EffectStatus>() { EffectStatus.All, EffectStatus.InEffect, EffectStatus.Archive, EffectStatus.Canceled, EffectStatus.Unknown, EffectStatus.Awating };
            Modules.Phrases.SetIsPhraseFilledWithOpenAccessDocument(Modules.Phrases.GetPhrase(filter), filter);
            // Puts back the value saved before the build, so a caller that already had update mode
            // on keeps it on.
            Modules.Phrases.UpdateMode = updateMode;

        }

        /// <summary>
        /// For every login returned by the gateway, logs in as each user holding either of the two
        /// named roles and runs the same read calls a client would, so whatever those calls cache
        /// is built under that user's login. One GatewayInfo and one GatewayStarter serve the whole
        /// loop.
        /// </summary>
        public void BuildAllUsersResourceCache()
        {
            List<string> usersLogins = GatewayHelpers.GetAllUsersLogins();
            // A null or empty login list leaves the method without doing anything.
            if (usersLogins != null && usersLogins.Count > 0)
            {
                GatewayInfo gi = new GatewayInfo();
                GatewayStarter gs = new GatewayStarter();
                foreach (string userLogin in usersLogins)
                {
                    // The try is per user, so a failure for one login is logged and the loop moves
                    // on to the next login.
                    try
                    {
                        UserVO user = gi.GetUserConnections(userLogin);
                        if (gi.UserContainsRole(user, "Redaktor") || gi.UserContainsRole(user, "Użytkownik"))
                        {
                            gs.Login(userLogin);
                            // These results are discarded; the calls run through ReaderExecute
                            // with session maintenance, and their work under the current login is
                            // the only point of making them.
                            List<MetaDocumentVO> documents = GetMetaDocuments(new FilterCarrierVO());
                            List<PublicationPlacePrototypeVO> prototypes = GetPublicationPlacePrototypes();
                            PhraseVO phrase = GetPhrase(new PhraseVO("Hasła"), EffectStatus.All, new DateVO(DateTime.Now));
                            // First() throws InvalidOperationException on an empty prototype list;
                            // the catch below turns that into a Debug entry for this user and the
                            // loop continues.
                            PublicationPlaceVO pp = new PublicationPlaceVO { Prototype = prototypes.First() };
                            // Each of the six fields that the prototype defines (field object
                            // present and FieldName not empty) is filled with "001" before the
                            // existence check. Example: a prototype naming only Field1 and Field2
                            // gets FieldValue1 and FieldValue2 set, and values 3 to 6 stay unset.
                            if (pp.Prototype != null && pp.Prototype.Field1 != null && !string.IsNullOrEmpty(pp.Prototype.Field1.FieldName)) pp.FieldValue1 = "001";
                            if (pp.Prototype != null && pp.Prototype.Field2 != null && !string.IsNullOrEmpty(pp.Prototype.Field2.FieldName)) pp.FieldValue2 = "001";
                            if (pp.Prototype != null && pp.Prototype.Field3 != null && !string.IsNullOrEmpty(pp.Prototype.Field3.FieldName)) pp.FieldValue3 = "001";
                            if (pp.Prototype != null && pp.Prototype.Field4 != null && !string.IsNullOrEmpty(pp.Prototype.Field4.FieldName)) pp.FieldValue4 = "001";
                            if (pp.Prototype != null && pp.Prototype.Field5 != null && !string.IsNullOrEmpty(pp.Prototype.Field5.FieldName)) pp.FieldValue5 = "001";
                            if (pp.Prototype != null && pp.Prototype.Field6 != null && !string.IsNullOrEmpty(pp.Prototype.Field6.FieldName)) pp.FieldValue6 = "001";
                            bool placeExist = Modules.PublicationPlaces.CheckIfPublicationPlaceExist(pp);
                            gs.Logout();
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures here are logged at Debug level only, together with the login
                        // that failed.
                        Logger.Debug("Error during building cache for user [" + userLogin + "]: " + e.Message, e);
                    }
                }
            }
        }
        #endregion public void RefreshCache()
        #endregion metody obslugujace cache'owanie

        #region public void SetReportingForResource(ObjectVO obj, AccessVO group)
        /// <summary>
        /// Passes the object and access group to the reporter for the current user; the call runs
        /// under the shared read lock, not the write lock, so it can run alongside other readers.
        /// </summary>
        public void SetReportingForResource(ObjectVO obj, AccessVO group)
        {
            FunctionWrapper function = () =>
            {
            	Modules.Reporter.SetResourceForCurrentUser(obj, group);
                return null;
            };
            ReaderExecute(function, false);
        }
        #endregion public void SetReportingForResource(ObjectVO obj, AccessVO group)

        #region public int SecondsTillNextBipUpdate()
        /// <summary>
        /// Performs the same call as GetTimeTillNextBipModification: the replicator's countdown
        /// read under the read lock.
        /// </summary>
        public int SecondsTillNextBipUpdate()
        {
            FunctionWrapper function = () =>
            {
                int result = SollalorSideReplicator.SecondsTillNextBipUpdate();
                return result;
            };
            // Unboxes the int returned by the lambda.
            return (int)ReaderExecute(function, false);
        }
        #endregion public int SecondsTillNextBipUpdate()

        #region IntelligentText methods
        /// <summary>
        /// Reads a named intelligent text list under the read lock without session maintenance.
        /// </summary>
        public List<WordVO> GetIntelligentTextList(string name)
        {
            FunctionWrapper function = () =>
            {
                List<WordVO> result = DictionariesProxy.GetIntelligentTextList(name);
                return result;
            };
            return (List<WordVO>)ReaderExecute(function, false);
        }

        /// <summary>
        /// The intelligent text changes below all use the write lock with every switch off: no time
        /// stamp, no cache refresh, no BIP request and no session maintenance.
        /// </summary>
        public void AddIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            FunctionWrapper function = () =>
            {
                DictionariesProxy.AddIntelligentText(item, text);
                return null;
            };
            WriterExecute(function, false, false, false);
        }

        public void DeleteIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            FunctionWrapper function = () =>
            {
                DictionariesProxy.DeleteIntelligentText(item, text);
                return null;
            };
            WriterExecute(function, false, false, false);
        }

        public void EditIntelligentText(DefinedFieldPrototypeVO item, WordVO oldText, WordVO newText)
        {
            FunctionWrapper function = () =>
            {
                DictionariesProxy.EditIntelligentText(item, oldText, newText);
                return null;
            };
            WriterExecute(function, false, false, false);
        }

		/// <summary>
		/// Removes a word from a list chosen by field name rather than by prototype. CleanUp calls
		/// it through a second facade while CleanUp's write lock is already held, so it re-enters
		/// WriterExecute on the same thread.
		/// </summary>
		public void DeleteIntelligentTextByName(string fieldName, WordVO text)
		{
			FunctionWrapper function = () =>
			{
				DictionariesProxy.DeleteIntelligentText(fieldName, text);
				return null;
			};
			WriterExecute(function, false, false, false);
		}
        #endregion

        #region NotificationsTemplates
        /// <summary>
        /// A new DAO is created for each call; the read runs under the read lock with session
        /// maintenance.
        /// </summary>
        public List<NotificationTemplateVO> GetNotificationTemplates()
        {
            FunctionWrapper function = () =>
            {
                INotificationTemplatesDAO notificationDAO = new NotificationTemplatesModelDAO();
                return notificationDAO.GetNotificationTemplates();
            };
            return (List<NotificationTemplateVO>)ReaderExecute(function, true);
        }

        public NotificationTemplateVO GetUsedNotificationTemplate()
        {
            FunctionWrapper function = () =>
            {
                INotificationTemplatesDAO notificationDAO = new NotificationTemplatesModelDAO();
                return notificationDAO.GetUsedNotificationTemplate();
            }; 
            return (NotificationTemplateVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Changes the template under the write lock, maintaining the session but with no time
        /// stamp, cache refresh or BIP request.
        /// </summary>
        public void EditNotificationTemplate(NotificationTemplateVO notificationTemplate)
        {
            FunctionWrapper function = () =>
            {
                INotificationTemplatesDAO notificationDAO = new NotificationTemplatesModelDAO();
                notificationDAO.EditNotificationTemplate(notificationTemplate);
                return null;
            };
            WriterExecute(function, false, false, true);
        }
        #endregion NotificationsTemplates

        #region Prototypes methods

        #region MetaDocumentTypes
        /// <summary>
        /// Reads one kind by name under the read lock with session maintenance.
        /// </summary>
        public KindVO GetKind(String name)
        {
            FunctionWrapper function = () =>
            {
                KindVO result = Prototypes.GetKind(name);
                return result;
            };
            return (KindVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Reads all meta document types under the read lock without session maintenance.
        /// </summary>
        public List<MetaDocumentTypeVO> GetMetaDocumentTypes()
        {
            FunctionWrapper function = () =>
            {
				List<MetaDocumentTypeVO> result = Prototypes.GetMetaDocumentTypes();
                return result;
            };
            return (List<MetaDocumentTypeVO>)ReaderExecute(function, false);
        }

        /// <summary>
        /// maintainSession defaults to true; no time stamp, cache refresh or BIP request follows
        /// the change.
        /// </summary>
        public void AddKind(KindVO newKind, bool maintainSession = true)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.AddKind(newKind);
                return null;
            };
            WriterExecute(function, false, false, maintainSession);
        }

        /// <summary>
        /// The order-change time is stamped inside the lambda only after
        /// Prototypes.EditKindPriority returns, so a failed edit leaves the previous time in place.
        /// </summary>
        public void EditKindPriority(KindVO kind, bool maintainSession = true)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.EditKindPriority(kind);
				LastMetdaDocumentsTypeOrderChangeTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, false, false, maintainSession);
        }

        /// <summary>
        /// Deletes the kind without refreshing the cache or requesting BIP; CleanUp calls this with
        /// maintainSession false and relies on its own final refresh and BIP request.
        /// </summary>
        public void DeleteKind(String name, bool maintainSession = true)
        {
            FunctionWrapper function = () =>
            {
                Prototypes.DeleteKind(name);
                return null;
            };
            WriterExecute(function, false, false, maintainSession);
        }

        /// <summary>
        /// Resets the standard layout for the kind as a document type and then as a project type;
        /// if the first reset throws, the second is not attempted. All three switches are on, so
        /// the cache is refreshed and BIP updated afterwards.
        /// </summary>
        public void ResetMetaDocumentLayout(string kind)
        {
            FunctionWrapper function = () =>
            {
                Initializer.ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, kind));
                Initializer.ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.SollalorProject, kind));
                return null;
            };
            WriterExecute(function, true, true, true);
        }
        #endregion MetaDocumentTypes

        #region DefinedFieldPrototypes
        /// <summary>
        /// This overload lets the caller choose session maintenance; the parameterless one below
        /// always maintains the session.
        /// </summary>
        public List<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes(bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
            	List<DefinedFieldPrototypeVO> result = Prototypes.GetDefinedFieldPrototypes();
                return result;
            };
            return (List<DefinedFieldPrototypeVO>)ReaderExecute(function, maintainSession);
        }


		public List<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes()
		{
			FunctionWrapper function = () =>
			{
				List<DefinedFieldPrototypeVO> result = Prototypes.GetDefinedFieldPrototypes();
				return result;
			};
			return (List<DefinedFieldPrototypeVO>)ReaderExecute(function, true);
		}

        /// <summary>
        /// Adding a field prototype returns the stored object and triggers no cache refresh or BIP
        /// request, unlike editing or deleting one below.
        /// </summary>
        public DefinedFieldPrototypeVO AddDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            FunctionWrapper function = () =>
            {
            	DefinedFieldPrototypeVO result = Prototypes.AddDefinedFieldPrototype(definedField);
                return result;
            };
            return (DefinedFieldPrototypeVO)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Editing and deleting a field prototype both refresh the cache and request a BIP update
        /// after the change.
        /// </summary>
        public void EditDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.EditDefinedFieldPrototype(definedField);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        public void DeleteDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.RemoveDefinedFieldPrototype(definedField);
                return null;
            };
            WriterExecute(function, true, true, true);
        }
        #endregion DefinedFieldPrototypes

        #region AssignedDefinedFieldPrototypes
        /// <summary>
        /// Reads the kind and returns its DocumentFields list. If Prototypes.GetKind gives null,
        /// the property access throws NullReferenceException, which ReaderExecute logs and
        /// rethrows.
        /// </summary>
        public List<AssignedDefinedFieldPrototypeVO> GetKindDocumentFields(String kindName)
        {
            FunctionWrapper function = () =>
            {
            	KindVO kind = Prototypes.GetKind(kindName);
                List<AssignedDefinedFieldPrototypeVO> result = kind.DocumentFields;
                return result;
            };
            return (List<AssignedDefinedFieldPrototypeVO>)ReaderExecute(function, false);
        }

        /// <summary>
        /// Reads the fields assigned to a meta document type under the read lock without session
        /// maintenance.
        /// </summary>
        public List<AssignedDefinedFieldPrototypeVO> GetAssignedDefinedFields(MetaDocumentTypeVO type)
        {
            FunctionWrapper function = () =>
            {
                List<AssignedDefinedFieldPrototypeVO> result = Prototypes.GetAssignedDefinedFields(type);
                return result;
            };
            return (List<AssignedDefinedFieldPrototypeVO>)ReaderExecute(function, false);
        }

        /// <summary>
        /// The three assignment changes below all refresh the cache, request BIP and maintain the
        /// session.
        /// </summary>
        public void SaveAssignedDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.SaveAssignedDefinedFieldPrototype(newAssigned, type);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        /// <summary>
        /// force is passed straight to Prototypes.UnassignDefinedFieldPrototype.
        /// </summary>
        public void UnassignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO unassigned, MetaDocumentTypeVO type, bool force)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.UnassignDefinedFieldPrototype(unassigned, type, force);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        public void AssignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            FunctionWrapper function = () =>
            {
            	Prototypes.AssignDefinedFieldPrototype(newAssigned, type);
				// WriterExecute has already stamped LastModificationTime before the lambda
				// started; this second stamp moves it to the moment the assignment finished, so
				// the final value is the later of the two times.
				LastModificationTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, true, true, true);
        }
        #endregion AssignedDefinedFieldPrototypes

        #region PublicationPlaces
        /// <summary>
        /// This overload lets the caller choose session maintenance; the parameterless one below
        /// always maintains the session.
        /// </summary>
        public List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes(bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
                List<PublicationPlacePrototypeVO> result = ProxyManager.PublicationPlacesProxy.GetPublicationPlacePrototypes();
                return result;
            };
            return (List<PublicationPlacePrototypeVO>)ReaderExecute(function, maintainSession);
        }

        public List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            FunctionWrapper function = () =>
            {
                List<PublicationPlacePrototypeVO> result = ProxyManager.PublicationPlacesProxy.GetPublicationPlacePrototypes();
                return result;
            };
            return (List<PublicationPlacePrototypeVO>)ReaderExecute(function, true);
        }

        /// <summary>
        /// Returns only the prototypes the proxy reports as used, read without session maintenance.
        /// </summary>
        public List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            FunctionWrapper function = () =>
            {
                List<PublicationPlacePrototypeVO> result = ProxyManager.PublicationPlacesProxy.GetUsedPublicationPlacePrototypes();
                return result;
            };
            return (List<PublicationPlacePrototypeVO>)ReaderExecute(function, false);
        }

        /// <summary>
        /// Returns the prototypes the proxy reports as readable and writable, read under the read
        /// lock with session maintenance.
        /// </summary>
        public List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            FunctionWrapper function = () =>
            {
                List<PublicationPlacePrototypeVO> result = ProxyManager.PublicationPlacesProxy.GetPublicationPlacePrototypesWithReadWriteAccess();
                return result;
            };
            return (List<PublicationPlacePrototypeVO>)ReaderExecute(function, true);
        }

        /// <summary>
        /// Adding a prototype triggers no cache refresh or BIP request; maintainSession is passed
        /// through to WriterExecute.
        /// </summary>
        public PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
                PublicationPlacePrototypeVO result = ProxyManager.PublicationPlacesProxy.AddPublicationPlacePrototype(ppp);
                return result;
            };
            return (PublicationPlacePrototypeVO)WriterExecute(function, false, false, maintainSession);
        }

        public PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            FunctionWrapper function = () =>
            {
                PublicationPlacePrototypeVO result = ProxyManager.PublicationPlacesProxy.AddPublicationPlacePrototype(ppp);
                return result;
            };
            return (PublicationPlacePrototypeVO)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Editing and removing prototypes refresh the cache and request a BIP update after the
        /// change.
        /// </summary>
        public void EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            FunctionWrapper function = () =>
            {
                ProxyManager.PublicationPlacesProxy.EditPublicationPlacePrototype(ppp);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        public void RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force)
        {
            FunctionWrapper function = () =>
            {
                ProxyManager.PublicationPlacesProxy.RemovePublicationPlacePrototype(ppp, force);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        /// <summary>
        /// Returns the list produced by the proxy after reordering, with a cache refresh and BIP
        /// request afterwards.
        /// </summary>
        public List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacePrototypes)
        {
            FunctionWrapper function = () =>
            {
                List<PublicationPlacePrototypeVO> result = ProxyManager.PublicationPlacesProxy.EditPublicationsPlacesPrototypesOrder(publicationPlacePrototypes);
                return result;
            };
            return (List<PublicationPlacePrototypeVO>)WriterExecute(function, true, true, true);
        }

        /// <summary>
        /// Yearbook reads run under the read lock with session maintenance.
        /// </summary>
        public List<YearbookVO> GetYearbooks()
        {
            FunctionWrapper function = () =>
            {
                List<YearbookVO> result = ProxyManager.PublicationPlacesProxy.GetYearbooks();
                return result;
            };
            return (List<YearbookVO>)ReaderExecute(function, true);
        }

        public YearbookVO GetYearbook(PublicationPlacePrototypeVO ppp)
        {
            FunctionWrapper function = () =>
            {
                YearbookVO result = ProxyManager.PublicationPlacesProxy.GetYearbook(ppp);
                return result;
            };
            return (YearbookVO)ReaderExecute(function, true);
        }
        #endregion PublicationPlaces

        #endregion Prototypes methods

        #region Documents methods
        /// <summary>
        /// Logs the request page's phrase name and document count before the proxy call, and the
        /// same values from the result afterwards; a missing phrase is written as "null".
        /// </summary>
        public PageVO GetMetaDocumentsPage(PageVO page)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("START > GetMetaDocumentsPage(PageVO page): page.CurrentPagePhrase.Name == " +
                    (page.CurrentPagePhrase != null ? page.CurrentPagePhrase.Name : "null") + ", page.DocumentsCount == " + page.DocumentsCount);
                PageVO result = ProxyManager.DocumentProxy.GetMetaDocumentsPage(page);
                Logger.Debug("RESULT > result.CurrentPagePhrase.Name == " +
                    (result.CurrentPagePhrase != null ? result.CurrentPagePhrase.Name : "null") + ", result.DocumentsCount == " + result.DocumentsCount);
                return result;
            };
            return (PageVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Same paging read as above, starting from a filter instead of a page.
        /// </summary>
        public PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("START > GetMetaDocumentsPage(FilterCarrierVO filterCarrier)");
                PageVO result = ProxyManager.DocumentProxy.GetMetaDocumentsPage(filterCarrier);
                Logger.Debug("RESULT > result.CurrentPagePhrase.Name == " +
                    (result.CurrentPagePhrase != null ? result.CurrentPagePhrase.Name : "null") + ", result.DocumentsCount == " + result.DocumentsCount);
                return result;
            };
            return (PageVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Returns the phrase tree for all effect statuses with a null date, through the phrases
        /// module rather than the document proxy.
        /// </summary>
        public PhraseVO GetMetaDocuments(PhraseVO tree)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("START > GetMetaDocuments(PhraseVO tree): tree.Name == " + tree.Name);
                PhraseVO result = Modules.Phrases.GetPhrase(tree, EffectStatus.All, null);
                Logger.Debug("RESULT > result.Name == " + result.Name + ", result.DocumentsCount() == " + result.DocumentsCount());
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Same as above but with the caller's date and status passed through.
        /// </summary>
        public PhraseVO GetMetaDocuments(PhraseVO tree, DateVO date, EffectStatus status)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("START > GetMetaDocuments(PhraseVO tree, DateVO date, EffectStatus status)");
                PhraseVO result = Modules.Phrases.GetPhrase(tree, status, date);
                Logger.Debug("RESULT > result.Name == " + result.Name + ", result.DocumentsCount() == " + result.DocumentsCount());
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Reads documents through ProxyManager.DocumentProxy under the read lock;
        /// BuildAllUsersResourceCache and SendDataForExport both call this.
        /// </summary>
        public List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            FunctionWrapper function = () =>
            {
                List<MetaDocumentVO> result = ProxyManager.DocumentProxy.GetMetaDocuments(filterCarrier);
                return result;
            };
            return (List<MetaDocumentVO>)ReaderExecute(function, true);
        }

        /// <summary>
        /// Returns the matching document ids as a list of objects.
        /// </summary>
        public List<object> GetMetaDocumentsIds(FilterCarrierVO filterCarrier)
        {
            FunctionWrapper function = () =>
            {
				List<object> result = Modules.Documents.GetMetaDocumentsIds(filterCarrier);
                return result;
            };
            return (List<object>)ReaderExecute(function, true);
        }

        /// <summary>
        /// Sets the publication field on many documents from rows of name-value maps. Every row
        /// must contain both keys; a missing one throws KeyNotFoundException from the indexer, and
        /// a value Convert cannot turn into long or bool throws too. The change stamps the time and
        /// requests BIP but does not refresh the cache.
        /// </summary>
        public void SavePublicationDocumentsList(List<Dictionary<string, object>> publishedDocumentsList)
        {
            FunctionWrapper function = () =>
            {
                if (publishedDocumentsList != null && publishedDocumentsList.Count > 0)
                {
					Dictionary<long, bool> documentIdPublishFlags = new Dictionary<long, bool>();
					foreach (Dictionary<String, object> row in publishedDocumentsList)
					{
						object documentId = row["DocumentId"];
						long documentIdNumeric = Convert.ToInt64(documentId);
						object newPublishingFlag = row["NewPublishingFlag"];
						bool newPublishingFlagNumeric = Convert.ToBoolean(newPublishingFlag);
						// When an id appears in more than one row, the first row's flag is kept.
						// Example: rows (5, true) and (5, false) leave 5 mapped to true.
						if (!documentIdPublishFlags.ContainsKey(documentIdNumeric))
						{
							documentIdPublishFlags.Add(documentIdNumeric, newPublishingFlagNumeric);
						}
					}
					// The documents are loaded in one call using the distinct ids collected above.
					List<MetaDocumentVO> documents = Modules.Documents.GetMetaDocuments(documentIdPublishFlags.Keys.ToList());
                    if (documents != null && documents.Count > 0)
					{
						foreach (MetaDocumentVO document in documents)
						{
							if (documentIdPublishFlags.ContainsKey(document.ID))
							{
								// Stores the row's flag in the named document field, then saves
								// each document through the document proxy with true as its second
								// argument.
								document.SetDocumentFieldValue("Opublikowany w PSI", documentIdPublishFlags[document.ID]);
								ProxyManager.DocumentProxy.SaveMetaDocument(document, true);
							}
							else Logger.Warn("Dokument o ID ["+document.ID+"] nie został znaleziony w GARRIZA więc nie zostanie opublikowany.");
						}
					}
                }
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Runs the phrases module's bool query under the write lock, so it is serialised with
        /// every other facade call.
        /// </summary>
        public bool GetDocumentsInPhrase(PhraseVO phraseCarrier)
        {
            FunctionWrapper function = () => Modules.Phrases.GetDocumentsInPhrase(phraseCarrier);
            return (bool)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// The number is read before saving, and a document or project with no number counts as
        /// new. Example: a new document with no number gives number null; Convert.ToString of that
        /// boxed null is "", so StatsLogger.AddDocument("", place, false) runs. A document whose
        /// number is 12 logs EditDocument("12", place, false). Other document types skip the
        /// statistics entirely.
        /// </summary>
        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession): document = " + document + ", publishToBip = " + publishToBip + ", maintainSession = " + maintainSession);
                bool isProject = document.Type.PrimaryType == MetaDocumentType.SollalorProject;
                bool isActDocument = document.Type.PrimaryType == MetaDocumentType.SollalorDocument || isProject;
                long? number = isProject ? document.GetDocumentNextProjectNumber() : document.GetDocumentNextNumber();
                bool newDocument = isActDocument && !number.HasValue;

                MetaDocumentVO savedDocument = ProxyManager.DocumentProxy.SaveMetaDocument(document, publishToBip);

                if (isActDocument)
                {
                    string numberS = Convert.ToString(number);
                    // Projects always use the fixed label shown; documents take the short
                    // publication place from the saved result, not from the document passed in.
                    string publicationPlaceShortName = isProject ? "Wersja Robocza" : savedDocument.GetShortPublicationPlace();
                    if (newDocument) StatsLogger.AddDocument(numberS, publicationPlaceShortName, isProject);
                    else StatsLogger.EditDocument(numberS, publicationPlaceShortName, isProject);
                }
                Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession): document = " + document + ", publishToBip = " + publishToBip + ", maintainSession = " + maintainSession);
                return savedDocument;
            };
            // The save stamps LastModificationTime and requests a BIP update, with no cache
            // refresh.
            return (MetaDocumentVO)WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Same steps as the overload above, with the same WriterExecute switches.
        /// </summary>
        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            FunctionWrapper function = () =>
            {
                Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession): document = " + document + ", publishToBip = " + publishToBip);
                bool isProject = document.Type.PrimaryType == MetaDocumentType.SollalorProject;
                bool isActDocument = document.Type.PrimaryType == MetaDocumentType.SollalorDocument || isProject;
                long? number = isProject ? document.GetDocumentNextProjectNumber() : document.GetDocumentNextNumber();
                bool newDocument = isActDocument && !number.HasValue;

                MetaDocumentVO savedDocument = ProxyManager.DocumentProxy.SaveMetaDocument(document, publishToBip);

                if (isActDocument)
                {
                    string numberS = Convert.ToString(number);
                    string publicationPlaceShortName = isProject ? "Wersja Robocza" : savedDocument.GetShortPublicationPlace();
                    if (newDocument) StatsLogger.AddDocument(numberS, publicationPlaceShortName, isProject);
                    else StatsLogger.EditDocument(numberS, publicationPlaceShortName, isProject);
                }
                Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession): document = " + document + ", publishToBip = " + publishToBip);
                return savedDocument;
            };
            return (MetaDocumentVO)WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Statistics are written after the delete succeeds and use the document passed in, not the
        /// proxy's result; if the delete throws, no statistics entry is made.
        /// </summary>
        public MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            FunctionWrapper function = () =>
            {
                MetaDocumentVO result = ProxyManager.DocumentProxy.DeleteMetaDocument(document);
                bool isProject = document.Type.PrimaryType == MetaDocumentType.SollalorProject;
                bool isActDocument = document.Type.PrimaryType == MetaDocumentType.SollalorDocument || isProject;
                if (isActDocument)
                {
                    long? number = isProject ? document.GetDocumentNextProjectNumber() : document.GetDocumentNextNumber();
                    string numberS = Convert.ToString(number);
                    string publicationPlaceShortName = isProject ? "Wersja Robocza" : document.GetShortPublicationPlace();
                    StatsLogger.DeleteDocument(numberS, publicationPlaceShortName, isProject);
                }
                return result;
            };
            return (MetaDocumentVO)WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Changes the document's type through the proxy; publishToBip is passed through, and the
        /// change stamps the time and requests BIP.
        /// </summary>
        public MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip)
        {
            FunctionWrapper function = () =>
            {
                MetaDocumentVO result = ProxyManager.DocumentProxy.ChangeMetaDocumentType(document, type, publishToBip);
                return result;
            };
            return (MetaDocumentVO)WriterExecute(function, false, true, true);
        }
        #endregion Documents methods

        #region PublicationPlace methods
        /// <summary>
        /// Runs the publication place existence check under the read lock with session maintenance.
        /// </summary>
        public bool CheckIfPublicationPlaceExist(PublicationPlaceVO pp)
        {
            FunctionWrapper function = () =>
            {
                bool result = Modules.PublicationPlaces.CheckIfPublicationPlaceExist(pp);
                return result;
            };
            return (bool)ReaderExecute(function, true);
        }

        /// <summary>
        /// Returns the module's int count, run under the write lock.
        /// </summary>
        public int GetDocumentsInPublicationPlace(PublicationPlacePrototypeVO publicationPlacePrototypeCarrier)
        {
            FunctionWrapper function = () => Modules.PublicationPlaces.GetDocumentsInPublicationPlace(publicationPlacePrototypeCarrier);
            return (int)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Lists the names of intelligent text lists used for publication place fields.
        /// </summary>
        public List<string> GetPublicationPlacesDictionariesNames()
        {
            FunctionWrapper function = () =>
            {
                List<string> result = Modules.Dictionaries.GetPublicationPlacesIntelligentTextListsNames();
                return result;
            };
            return (List<string>)ReaderExecute(function, true);
        }

        /// <summary>
        /// The dictionary changes below stamp the time and request BIP but do not refresh the
        /// cache.
        /// </summary>
        public void CreatePublicationPlaceFieldDictionary(string dictionaryName)
        {
            FunctionWrapper function = () =>
            {
                Modules.Dictionaries.CreateInteligentTextListForPublicationPlace(dictionaryName);
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        public void DeletePublicationPlaceFieldDictionary(string dictionaryName)
        {
            FunctionWrapper function = () =>
            {
                Modules.Dictionaries.DeleteInteligentTextListForPublicationPlace(dictionaryName);
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Wraps the requested name and its elements in a new DictionaryVO.
        /// </summary>
        public DictionaryVO GetPublicationPlaceDictionaryElements(string dictionaryName)
        {
            FunctionWrapper function = () =>
            {
                DictionaryVO dictionary = new DictionaryVO()
                {
                    DictionaryName = dictionaryName,
                    DictionaryElements = Modules.Dictionaries.GetPublicationPlaceIntelligentTextListElements(dictionaryName)
                };
                return dictionary;
            };
            return (DictionaryVO)ReaderExecute(function, true);
        }

        public void AddPublicationPlaceDictionaryWord(string dictionaryName, WordVO element)
        {
            FunctionWrapper function = () =>
            {
                Modules.Dictionaries.AddIntelligentTextForPublicationPlace(dictionaryName, element);
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        public void EditPublicationPlaceFieldDictionaryElement(string dictionaryName, WordVO oldElement, WordVO newElement)
        {
            FunctionWrapper function = () =>
            {
                Modules.Dictionaries.EditIntelligentTextForPublicationPlace(dictionaryName, oldElement, newElement);
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        public void DeletePublicationPlaceFieldDictionaryElement(string dictionaryName, WordVO element)
        {
            FunctionWrapper function = () =>
            {
                Modules.Dictionaries.DeleteIntelligentTextForPublicationPlace(dictionaryName, element);
                return null;
            };
            WriterExecute(function, false, true, true);
        }

        /// <summary>
        /// Reads the current autoincrement value for one publication place field under the read
        /// lock.
        /// </summary>
        public PublicationPlaceSequentialsVO GetAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName)
        {
            FunctionWrapper function = () =>
            {
                PublicationPlaceSequentialsVO result = PublicationPlacedataProvider.GetAutoincrementIndexValue(publicationPlace, fieldName);
                return result;
            };
            return (PublicationPlaceSequentialsVO)ReaderExecute(function, true);
        }

		/// <summary>
		/// Reserves values for several fields in one call, each field paired with its value; the
		/// call stamps the time and requests BIP.
		/// </summary>
		public List<PublicationPlaceSequentialsVO> ReserveAutoincrementIndexValues(PublicationPlaceVO publicationPlace, List<KeyValuePair<string, long>> fields)
		{
			FunctionWrapper function = () =>
			{
				List<PublicationPlaceSequentialsVO> result = PublicationPlacedataProvider.ReserveAutoincrementIndexValues(publicationPlace, fields);
				return result;
			};
			return (List<PublicationPlaceSequentialsVO>)WriterExecute(function, false, true, true);
		}

        /// <summary>
        /// Reserving and releasing a single value stamp the time and request BIP, with no cache
        /// refresh.
        /// </summary>
        public PublicationPlaceSequentialsVO ReserveAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            FunctionWrapper function = () =>
            {
                PublicationPlaceSequentialsVO result = PublicationPlacedataProvider.ReserveAutoincrementIndexValue(publicationPlace, fieldName, value);
                return result;
            };
            return (PublicationPlaceSequentialsVO)WriterExecute(function, false, true, true);
        }

        public void ReleaseAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            FunctionWrapper function = () =>
            {
                PublicationPlacedataProvider.ReleaseAutoincrementIndexValue(publicationPlace, fieldName, value);
                return null;
            };
            WriterExecute(function, false, true, true);
        }
        #endregion PublicationPlace methods

        #region LexIntegration
        /// <summary>
        /// Takes no lock; &amp;&amp; short-circuits, so validity is not read when integration is
        /// off.
        /// </summary>
        public bool IsLexIntegrationOnAndValid()
        {
            return LexBridge.Instance.IsLextIntegrationOn && LexBridge.Instance.IsLextIntegrationValid;
        }

        /// <summary>
        /// Takes no lock and builds the URL from the numeric id alone.
        /// </summary>
        public string GetLexDocumentUrl(int lexId)
        {
            return LexBridge.Instance.GetLexDocumentUrl(lexId);
        }

        /// <summary>
        /// The Lex reads below run under the write lock, so each one excludes every other facade
        /// call while it runs.
        /// </summary>
        public List<MetaDocumentVO> GetLexDocuments(string name)
        {
            FunctionWrapper function = () =>
            {
                List<MetaDocumentVO> result = LexBridge.Instance.GetLexDocuments(name);
                return result;
            };
            return (List<MetaDocumentVO>)WriterExecute(function, false, false, true);
        }

        public MetaDocumentVO GetLexDocument(string name)
        {
            FunctionWrapper function = () =>
            {
                MetaDocumentVO result = LexBridge.Instance.GetLexDocument(name);
                return result;
            };
            return (MetaDocumentVO)WriterExecute(function, false, false, true);
        }

        public List<PublisherVO> GetLexPublishers()
        {
            FunctionWrapper function = () =>
            {
                List<PublisherVO> result = LexBridge.Instance.GetLexPublishers();
                return result;
            };
            return (List<PublisherVO>)WriterExecute(function, false, false, true);
        }
        #endregion LexIntegration

        #region Phrases methods
        /// <summary>
        /// After adding, the phrase time is stamped and a statistics entry is written with the
        /// trimmed phrase name and the trimmed text of the destination phrase.
        /// </summary>
        public void AddPhrase(PhraseVO destination, PhraseVO phrase, bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.AddPhrase(destination, phrase);
                LastPhraseModificationTime = DateTime.Now;
                string phraseName = phrase.Name.Trim();
                string parentName = destination.ToString().Trim();
                StatsLogger.AddPhrase(phraseName, parentName);
                return null;
            };
            WriterExecute(function, false, false, maintainSession);
        }

        /// <summary>
        /// Same steps as above, always maintaining the session.
        /// </summary>
        public void AddPhrase(PhraseVO destination, PhraseVO phrase)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.AddPhrase(destination, phrase);
                LastPhraseModificationTime = DateTime.Now;
                string phraseName = phrase.Name.Trim();
                string parentName = destination.ToString().Trim();
                StatsLogger.AddPhrase(phraseName, parentName);
                return null;
            };
            WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// The old name and path are read before Modules.Phrases.EditPhrase runs, so the statistics
        /// entry holds the values as they were when the call started. A null new parent is recorded
        /// as an empty path; destination.Parent must be non-null here.
        /// </summary>
        public void EditPhrase(PhraseVO destination, string newPhraseName, PhraseVO newPhraseParent)
        {
            FunctionWrapper function = () =>
            {
                string oldName = destination.Name;
                string newName = newPhraseName;
                string oldPath = destination.Parent.ToString();
                string newPath = newPhraseParent != null ? newPhraseParent.ToString() : String.Empty;

                Modules.Phrases.EditPhrase(destination, newPhraseName, newPhraseParent);
                LastPhraseModificationTime = DateTime.Now;

                StatsLogger.EditPhrase(oldName, newName, oldPath, newPath);

                return null;
            };
            WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Names are captured before the move so the statistics entry records the parent the phrase
        /// left. The result is the tree re-read from the moved phrase's root first descendant,
        /// without documents and with empty phrases shown.
        /// </summary>
        public PhraseVO ChangePhraseParent(PhraseVO newParent, PhraseVO movedPhrase)
        {
            FunctionWrapper function = () =>
            {
                string movedPhraseName = movedPhrase.Name;
                string oldParentName = movedPhrase.Parent.ToString();
                string newParentName = newParent.ToString();

                Modules.Phrases.MovePhrase(movedPhrase, newParent);
                // Calls the public GetPhrase, which takes the read lock while this thread holds
                // the write lock. That only works if GarrizaProtector allows that lock recursion, so
                // keep this in mind when changing the lock policy.
                PhraseVO result = GetPhrase(movedPhrase.GetRootFirstDescendant(), EffectStatus.All, new DateVO(DateTime.Now), false, true);

                StatsLogger.EditPhrasePath(movedPhraseName, oldParentName, newParentName);


                return result;
            };
            return (PhraseVO)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// newDestination defaults to null and is passed straight to the module together with
        /// force.
        /// </summary>
        public void DeletePhrase(PhraseVO destination, bool force, List<PhraseVO> newDestination = null)
        {
            FunctionWrapper function = () =>
            {
                string phraseName = destination.Name;
                string parentName = destination.Parent.ToString();
                Modules.Phrases.DeletePhrase(destination, force, newDestination);
                LastPhraseModificationTime = DateTime.Now;
                StatsLogger.DeletePhrase(phraseName, parentName);
                return null;
            };
            WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// The phrase-assignment changes below stamp LastPhraseModificationTime but use no cache
        /// refresh or BIP request.
        /// </summary>
        public void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document, bool maintainSession)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.AssignDocumentToPhrases(destination, document);
                LastPhraseModificationTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, false, false, maintainSession);
        }

        public void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.AssignDocumentToPhrases(destination, document);
                LastPhraseModificationTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, false, false, true);
        }

        public void UnassignDocumentFromPhrases(MetaDocumentVO document)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.UnassignDocumentFromPhrases(document);
                LastPhraseModificationTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Passes the document id order for the destination phrase to the module.
        /// </summary>
        public void SetDocumentOrder(PhraseVO destination, List<long> order)
        {
            FunctionWrapper function = () =>
            {
                Modules.Phrases.SetDocumentOrder(destination, order);
                LastPhraseModificationTime = DateTime.Now;
                return null;
            };
            WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// The GetPhrase overloads below each add one more argument and pass all of them straight
        /// to Modules.Phrases.GetPhrase, under the read lock with session maintenance.
        /// </summary>
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date)
        {
            FunctionWrapper function = () =>
            {
                PhraseVO result = Modules.Phrases.GetPhrase(destination, status, date);
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }

        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments)
        {
            FunctionWrapper function = () =>
            {
                PhraseVO result = Modules.Phrases.GetPhrase(destination, status, date, withDocuments);
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }

        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases)
        {
            FunctionWrapper function = () =>
            {
                PhraseVO result = Modules.Phrases.GetPhrase(destination, status, date, withDocuments, showEmptyPhrases);
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases, int depth)
        {
            FunctionWrapper function = () =>
            {
                PhraseVO result = Modules.Phrases.GetPhrase(destination, status, date, withDocuments, showEmptyPhrases, depth);
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }

        /// <summary>
        /// Returns the phrase related to the given document, as computed by the phrases module.
        /// </summary>
        public PhraseVO GetPhrase(MetaDocumentVO document)
        {
            FunctionWrapper function = () =>
            {
                PhraseVO result = Modules.Phrases.GetPhrase(document);
                return result;
            };
            return (PhraseVO)ReaderExecute(function, true);
        }
        #endregion Phrases methods

        #region Files methods
        /// <summary>
        /// Runs under the write lock, so obtaining an upload id is serialised with every other
        /// facade call.
        /// </summary>
        public FileUploadInformationVO GetFileUploadId(double fileSize)
        {
            FunctionWrapper function = () =>
            {
                FileUploadInformationVO result = Modules.Files.GetFileUploadId(fileSize);
                return result;
            };
            return (FileUploadInformationVO)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Unboxes the Guid returned by the files module.
        /// </summary>
        public Guid GetFileRequest(Guid fileGuid)
        {
            FunctionWrapper function = () =>
            {
                Guid result = Modules.Files.GetFileRequest(fileGuid);
                return result;
            };
            return (Guid)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Lists stored files under the read lock with session maintenance.
        /// </summary>
        public List<FileInfoVO> GetFiles()
        {
            FunctionWrapper function = () =>
            {
                List<FileInfoVO> result = Modules.Files.GetFiles();
                return result;
            };
            return (List<FileInfoVO>)ReaderExecute(function, true);
        }
        #endregion Files methods

        #region Relations methods
        /// <summary>
        /// Adding relation prototypes, edge prototypes and edges triggers no cache refresh or BIP
        /// request.
        /// </summary>
        public RelationPrototypeVO AddRelationPrototype(string activeName, string passiveName)
        {
            FunctionWrapper function = () =>
            {
                RelationPrototypeVO result = Modules.Relations.AddRelationPrototype(activeName, passiveName);
                return result;
            };
            return (RelationPrototypeVO)WriterExecute(function, false, false, true);
        }

        public RelationEdgePrototypeVO AddRelationEdgePrototype(MetaDocumentType activeType, MetaDocumentType passiveType, bool dateField, RelationPrototypeVO relationPrototype)
        {
            FunctionWrapper function = () =>
            {
                RelationEdgePrototypeVO result = Modules.Relations.AddRelationEdgePrototype(activeType, passiveType, dateField, relationPrototype);
                return result;
            };
            return (RelationEdgePrototypeVO)WriterExecute(function, false, false, true);
        }

        public RelationEdgeVO AddRelationEdge(RelationEdgeVO newRelation)
        {
            FunctionWrapper function = () =>
            {
                RelationEdgeVO result = Modules.Relations.AddRelationEdge(newRelation);
                return result;
            };
            return (RelationEdgeVO)WriterExecute(function, false, false, true);
        }

        /// <summary>
        /// Removing or editing relation prototypes refreshes the cache and requests BIP after the
        /// change.
        /// </summary>
        public void RemoveRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            FunctionWrapper function = () =>
            {
                Modules.Relations.RemoveRelationPrototype(relationPrototype);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        public void RemoveRelationEdgePrototype(RelationEdgePrototypeVO edgePrototype)
        {
            FunctionWrapper function = () =>
            {
                Modules.Relations.RemoveRelationEdgePrototype(edgePrototype);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        public void EditRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            FunctionWrapper function = () =>
            {
                Modules.Relations.EditRelationPrototype(relationPrototype);
                return null;
            };
            WriterExecute(function, true, true, true);
        }

        /// <summary>
        /// Returns the edge prototypes for one pair of document types.
        /// </summary>
        public List<RelationEdgePrototypeVO> GetRelationEdgePrototypes(MetaDocumentType activeType, MetaDocumentType passiveType)
        {
            FunctionWrapper function = () =>
            {
                List<RelationEdgePrototypeVO> result = Modules.Relations.GetRelationEdgePrototypes(activeType, passiveType);
                return result;
            };
            return (List<RelationEdgePrototypeVO>)ReaderExecute(function, true);
        }

        public List<RelationPrototypeVO> GetRelationPrototypes()
        {
            FunctionWrapper function = () =>
            {
                List<RelationPrototypeVO> result = Modules.Relations.GetRelationPrototypes();
                return result;
            };
            return (List<RelationPrototypeVO>)ReaderExecute(function, true);
        }


        /// <summary>
        /// Takes no lock; looks the role up by the fixed name shown and wraps it in a RoleVO.
        /// </summary>
        public RoleVO GetDefaultRole()
        {
            var role = GatewayHelpers.GetRoleByName("Wszyscy");
            RoleVO result = new RoleVO(role);

            return result;
        }
        #endregion Relations methods

        #region Bip replication
        /// <summary>
        /// Runs without the facade lock and returns the replicator's string result unchanged.
        /// </summary>
        public string TestBipConnection()
        {
            return SollalorSideReplicator.TestBipConnection();
        }

        /// <summary>
        /// Reads the replicator's last status string under the read lock.
        /// </summary>
        public string GetLastBipPublicationStatus()
        {
            FunctionWrapper function = () =>
            {
                return SollalorSideReplicator.LastUpdateStatus;
            };
            return (string)ReaderExecute(function, false);
        }

        public int GetTimeTillNextBipModification()
        {
            FunctionWrapper function = () =>
            {
                return SollalorSideReplicator.SecondsTillNextBipUpdate();
            };
            return (int)ReaderExecute(function, false);
        }

        /// <summary>
        /// Runs without the facade lock. Documents marked as published are read through the
        /// unsecured proxy and each one's metadata is written to the store named by
        /// BipSideReplicator.UnusedConnectionString, one by one in list order. A failure is logged
        /// as Fatal and rethrown, so documents after the failing one are not written.
        /// </summary>
        public void PreperToChangeDataBases()
        {
            Logger.Debug("START > PreperToChangeDataBases()");
            try
            {
                Logger.Debug("BEGIN > Get documents PUBLISHED in PSI");
                List<MetaDocumentVO> documentsPublishedInPsi =
                    ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO { BipPublished = new List<bool> { true } }).ToList();
                Logger.Debug("FINISH > Get documents PUBLISHED in PSI");

                // With no published documents, only the closing debug line is written.
                if (documentsPublishedInPsi.Count > 0)
                {
                    foreach (MetaDocumentVO document in documentsPublishedInPsi)
                    {
                        Logger.Debug("Zapisanie dokumentu o ID : " + document.ID);
                        MetaDocumentsReplicationUtils.AddDocumentMetaData(document, BipSideReplicator.UnusedConnectionString);
                    }
                    Logger.Debug("END > PreperToChangeDataBases()");
                }
                else Logger.Debug("END > PreperToChangeDataBases(): No documents in PSI database");
            }
            catch (Exception e)
			{
                Logger.Fatal(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Prunes the database to what is published and rebuilds the search index. In order: delete
        /// unpublished documents, clean relations, refresh all caches, delete empty phrases, delete
        /// kinds and authors not used by published documents, update Lucene entries, then warm
        /// caches under a fixed login. WriterExecute then refreshes the cache and requests BIP,
        /// without session maintenance.
        /// </summary>
        public void CleanUp()
        {
            FunctionWrapper function = () =>
            {
                try
                {
                    Logger.Debug("START > CleanUp()");

                    // Dokumenty które nie są opublikowane w BIP - a powinny być ale się nie opublikowały albo je tam usunięto mimo że nie powinny być usunięte
                    Logger.Debug("BEGIN > Get documents NOT published in PSI and published");
                    List<MetaDocumentVO> documentsNotPublishedInPsi =
                        ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO
                        {
                            BipPublished = new List<bool> { false }
                        });
                    Logger.Debug("FINISH > Get documents NOT published in PSI and published");

                    Logger.Debug("BEGIN > Get documents PUBLISHED in PSI");
					// This published list is read before any deletion and is reused below for
					// kinds, authors and the Lucene step.
					List<MetaDocumentVO> documentsPublishedInPsi =
						ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO
						{
							BipPublished = new List<bool> { true }
						});
					Logger.Debug("FINISH > Get documents PUBLISHED in PSI");

                    // -1 only marks a null list in the log line.
                    int documentsToDeleteCount = documentsNotPublishedInPsi != null ? documentsNotPublishedInPsi.Count : -1;

                    Logger.Debug("Documents NOT published in PSI Count = " + documentsToDeleteCount);

					// A null list skips the deletion; an empty list is still passed to
					// DeleteMetaDocumentsFast.
					if (documentsNotPublishedInPsi != null)
					{
						Logger.Debug("BEGIN > Delete documents NOT published in PSI");
						Modules.Documents.DeleteMetaDocumentsFast(documentsNotPublishedInPsi.ToList());
                        Logger.Debug("FINISH > Delete documents NOT published in PSI");
					}

					Logger.Debug("CALL > Relations.CleanUp();");
					Modules.Relations.CleanUp();
					Logger.Debug("FINISH > Relations.CleanUp();");

                    Logger.Debug("CALL > FullRefreshCache();");
                    // Runs before the phrase tree is read, so that tree reflects the deleted
                    // documents.
                    FullRefreshCache();
                    Logger.Debug("FINISH > FullRefreshCache();");

					// Hasla które nie mają opublikowanych dokumentów w BIP - nie muszą być, ale nie sa pusczaczane domyslnie
                    Logger.Debug("BEGIN > Get phrases which do not contains documents published to PSI");
                    // Reads the tree for a null destination with all statuses, a default DateVO
                    // and documents included, which gives the empty-children search below its
                    // data.
                    PhraseVO haslaWszystkie = Modules.Phrases.GetPhrase(null, EffectStatus.All, new DateVO(), true);
                    Logger.Debug("END > Get phrases which do not contains documents published to PSI");

                    if (haslaWszystkie != null)
                    {
                        Logger.Debug("Phrases: \r\n" + haslaWszystkie.TreeToString());

                        Logger.Debug("BEGIN > Delete empty phrases");
                        List<PhraseVO> emptyPhrases = haslaWszystkie.GetEmptyChildrenPhrases();
                        Logger.Debug("Empty phrases Count = " + emptyPhrases.Count);
                        // Each empty phrase is deleted with force set and no new destination.
                        foreach (PhraseVO phrase in emptyPhrases)
                        {
                            Logger.Debug("Deleting empty phrase: " + phrase);
                            Modules.Phrases.DeletePhrase(phrase, true, null);
                        }
                        Logger.Debug("END > Delete empty phrases");
                    }


                    Logger.Debug("BEGIN > Get kinds which do not contains documents published to PSI");
                    // Kinds are chosen from the published list captured before any deletion.
                    List<string> kindsToDelete = Modules.Prototypes.GetMetaDocumentKindsNotPublishedToBip(documentsPublishedInPsi);
                    Logger.Debug("END > Get kinds which do not contains documents published to PSI");


                    Logger.Debug("BEGIN > Delete kinds not used in documents published to PSI");
                    if (kindsToDelete != null)
                    {
                        Logger.Debug("Kinds to delete Count = " + kindsToDelete.Count);
                        foreach (string kind in kindsToDelete)
                        {
                            // Goes through the public DeleteKind, which enters WriterExecute again
                            // while this thread already holds the write lock, so it depends on the
                            // lock allowing re-entry.
                            Logger.Debug("Deleting kind: " + kind);
                            // maintainSession = false ! Odpalane w innym puszczaczu
                            DeleteKind(kind, false);
                        }
                    }
                    Logger.Debug("END > Delete kinds not used in documents published to PSI");

                    // Usunięcie nieużywanych autorów
                    Logger.Debug("BEGIN > Delete Authors not used in documents published to PSI");
                    List<WordVO> allAuthorsPublishedInPsi = new List<WordVO>();
                    // zbiorcza lista autorów użytych w dokumentach opublikowanych
                    Logger.Debug("BEGIN > Get all authors used in documents published to PSI");
                    // Only the first field of each document whose prototype is the named
                    // intelligent text list is read; the break stops there even if that list is
                    // empty. The same author may be added more than once.
                    foreach (MetaDocumentVO document in documentsPublishedInPsi)
                    {
                        foreach (DefinedFieldVO definedField in document.Fields)
                        {
                            if (definedField.AssignedDefinedField.Prototype.Name == "Autorzy" &&
                                definedField.AssignedDefinedField.Prototype.Type == DefinedFieldType.IntelligentTextList)
                            {
                                List<WordVO> list = definedField.Value as List<WordVO>;
                                if (list != null && list.Count > 0)
                                {
                                    allAuthorsPublishedInPsi.AddRange(list);
                                }
                                break;
                            }
                        }
                    }
                    Logger.Debug("END > Get all authors used in documents published to PSI");

                    // A second facade; its constructor subscribes another refresh handler and
                    // reassigns the replicator's document source, and its calls take the lock
                    // again on this thread.
                    ServiceFacade facade = new ServiceFacade();
                    Logger.Debug("BEGIN > Get all authors");
                    List<WordVO> allAuthors = facade.GetIntelligentTextList("Autorzy");
                    Logger.Debug("END > Get all authors");
                    List<WordVO> authorsToDelete = new List<WordVO>();
                    // Contains compares with WordVO's Equals. Example: all authors A, B, C with A
                    // and C used in published documents leaves B in the delete list.
                    foreach (WordVO autorPsi in allAuthors)
                    {
                        if (!allAuthorsPublishedInPsi.Contains(autorPsi))
                            authorsToDelete.Add(autorPsi);
                    }

                    Logger.Debug("BEGIN > Remove unused authors");
                    foreach (WordVO author in authorsToDelete)
                    {
                        Logger.Debug("Delete author: " + author);
                        facade.DeleteIntelligentTextByName("Autorzy", author);
                    }
                    Logger.Debug("END > Remove unused authors");
                    Logger.Debug("END > Delete Authors not used in documents published to PSI");

                    // Zapisanie nowych dokumentów w lucenie z BIP
                    Logger.Debug("BEGIN > Save documents published in PSI");
                    Logger.Debug("All documents Count: " + (documentsNotPublishedInPsi != null ? documentsNotPublishedInPsi.Count : -1));
                    // With no published documents the whole Lucene step is skipped, including the
                    // removal of stale entries.
                    if (documentsPublishedInPsi.Count > 0)
                    {
                        // Old metadata is keyed by document id and read from the store named by
                        // BipSideReplicator.CurrentConnectionString.
                        Dictionary<long, MetaDocumentInfo> oldDocumentsInformation =
                            MetaDocumentsReplicationUtils.GetDocumentsMetaData(BipSideReplicator.CurrentConnectionString);

                        // w zmiennej bedziemy przechowywali listę id dokumentów
                        List<long> allPublishedDocuments = new List<long>();

                        foreach (MetaDocumentVO document in documentsPublishedInPsi)
                        {
                            allPublishedDocuments.Add(document.ID);

                            // A document is re-saved in Lucene unless an old entry exists and both
                            // its full text and its files GUID text match. Example: document 7
                            // unchanged is skipped; document 8 with no old entry is saved.
                            if (oldDocumentsInformation.ContainsKey(document.ID))
                            {
                                string documentFullText = document.ToFullLuceneTextWhitoutFiles();
								string documentFilesText = document.GetAllFilesGuidsText();
                                if (oldDocumentsInformation[document.ID].MetaDataIndexedInLuceneText == documentFullText && oldDocumentsInformation[document.ID].AllFilesGuidsText == documentFilesText)
                                {
                                    continue;
                                }
                            }
                            DocumentsLuceneProxy.SaveMetaDocumentInLucene(document);
                        }

                        // Ids present in the old metadata but absent from the published list are
                        // removed from Lucene. Example: old {7, 8, 9} and published {7, 8} removes
                        // 9.
                        List<long> documentsMetaDataKeys = oldDocumentsInformation.Keys.ToList();
                        // usuwanie wszystkich dokumentów nie występujących w psi (usuniętych przez psi)
                        List<long> documentsMetaDataKeysToDelete = documentsMetaDataKeys.Except(allPublishedDocuments).ToList();

                        foreach (long id in documentsMetaDataKeysToDelete)
                        {
                            DocumentsLuceneProxy.RemoveMetaDocumentFromLucene(id);
                        }
						MetaDocumentsReplicationUtils.Clean(BipSideReplicator.CurrentConnectionString);
				    }
                    // Logs in with the fixed account shown and repeats the main reads, discarding
                    // the results, so those caches are filled for that login before the lock is
                    // released.
                    GatewayStarter gs = new GatewayStarter();
                    gs.Login("Gosc", "Gosc");
                    ProxyManager.DocumentProxy.GetMetaDocuments(new FilterCarrierVO
                    {
                        BipPublished = new List<bool> { true }
                    });
                    ProxyManager.PublicationPlacesProxy.GetPublicationPlacePrototypes();
                    DictionariesProxy.GetIntelligentTextList("Autorzy");
                    Modules.Phrases.GetPhrase(null, EffectStatus.All, new DateVO(), true);
                    Logger.Debug("FINISH > Save documents published in PSI");
                }
                catch (Exception e)
				{
                    Logger.Fatal(e.Message, e);
                    throw;
                }
                Logger.Debug("END > CleanUp()");

                return null;
            };
            // Refresh and BIP request run after the whole lambda; maintainSession is false for the
            // outer call too.
            WriterExecute(function, true, true, false);
        }

        /// <summary>
        /// Passes the document to the reporter under the write lock with every switch off.
        /// </summary>
        public void Report(MetaDocumentVO document)
        {
            FunctionWrapper function = () =>
            {
            	Modules.Reporter.Report(document);
                return null;
            };
            WriterExecute(function, false, false, false);
        }

		/// <summary>
		/// Builds a SollalorSecurityManager over every document and publication place prototype, read
		/// through the unsecured proxy, so the role is removed from all of them whatever the
		/// caller's rights.
		/// </summary>
		public List<object> RemoveRole(String role)
		{
			FunctionWrapper function = () =>
			{
				FilterCarrierVO fc = new FilterCarrierVO();
				var documents = new List<MetaDocumentVO>(ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(fc));
				var pubprototypes = new List<PublicationPlacePrototypeVO>(ProxyManager.PublicationPlacesProxy.GetPublicationPlacePrototypes());
				var security = new SollalorSecurityManager(documents, pubprototypes);
				return security.RemoveRole(role);
			};
			// Stamps the time and refreshes the cache after the roles are removed, but requests no
			// BIP update.
			return (List<Object>)WriterExecute(function, true, false, true);
		}

        #endregion Bip replication

		#region log do monitorowania aktywności użytkownika
		/// <summary>
		/// Takes no lock; the setting is read on every call, defaults to "false" and enables
		/// logging only when it equals "true" exactly.
		/// </summary>
		public void UserActionActivity(UserActivityVO userActivity)
        {
            // odczytanie informacji czy włączony jest log do plików
            string logUserActivity = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOG_USER_ACTIVITY_KEY, "false");
            if (logUserActivity == "true")
            {
            	UserActivityLogger.UserActivityLog(userActivity);
            }
        }

        #endregion log do monitorowania aktywności użytkownika

        #region obsługa wydruków

        /// <summary>
        /// Wstawia dane do tabeli cache'owej
        /// </summary>
        public string SendDataForExport(FilterCarrierVO filterCarrier,string userLogin)
        {
            // The key is the login followed directly by the current tick count with no separator;
            // for login "abc" and ticks 5 it is "abc5".
            string key = userLogin + DateTime.Now.Ticks;
            // GetMetaDocuments takes the read lock; the printer call then runs outside it on the
            // copied list, with the filter passed along.
            return Modules.Printer.AddToCachListForPrint(key ,GetMetaDocuments(filterCarrier).ToList(), filterCarrier);
        }

        #endregion
    }
}
