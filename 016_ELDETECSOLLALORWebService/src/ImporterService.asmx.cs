/*
 * Exposes a SOAP endpoint through which an import client writes phrases, publication place
 * templates, document kinds with their fields, and single documents into the backing store, and
 * asks for file upload ids. Each import method follows one pattern: log in with the caller's
 * credentials, do the work through a facade held in application state, collect one ResponseDTO
 * message per item or step, then log out in a finally block. Failures on one item mostly become
 * Failed messages while the loop goes on. IsErrorResponse is set for a failed login or an
 * exception that escapes the whole body. Private helpers resolve field prototypes and assigned
 * fields by exact name, turn slash-separated paths into phrase chains, and map DTO type strings
 * onto enum values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using log4net;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Security;
using System.Xml.Serialization;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO;
using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes;


namespace ELDETEC.SOLLALOR.WebService
{
   
    /// <summary>
    /// The XmlInclude list tells XmlSerializer about every DTO type that may appear in messages,
    /// including the FieldDTO subclasses. A custom field in MetaDocumentDTO.CustomFields is handled
    /// through its base type, and it can only be read back as, say, a DateFieldDTO if that subclass
    /// is listed here. A new field DTO must be added to this list before clients can send it.
    /// </summary>
    [WebService(Namespace = "http://GARRIZA/Importer")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [XmlInclude(typeof(BooleanFieldDTO))]
    [XmlInclude(typeof(DateFieldDTO))]
    [XmlInclude(typeof(StringFieldDTO))]
    [XmlInclude(typeof(IntervalFieldDTO))]
    [XmlInclude(typeof(StringArrFieldDTO))]
    [XmlInclude(typeof(GuidFieldDTO))]
    [XmlInclude(typeof(GuidArrFieldDTO))]
    [XmlInclude(typeof(KeyValueFieldDTO))]
    [XmlInclude(typeof(KeyValueArrFieldDTO))]
    [XmlInclude(typeof(PhraseDTO))]
    [XmlInclude(typeof(KindDTO))]
    [XmlInclude(typeof(ResponseDTO))]
    [XmlInclude(typeof(ErrorResponseDTO))]
    [XmlInclude(typeof(ResponseMessageDTO))]
    [XmlInclude(typeof(FileInformationResponseDTO))]
    [XmlInclude(typeof(FileInformationDTO))]
    [XmlInclude(typeof(CredentialsDTO))]
    [XmlInclude(typeof(FieldDTO))]
    [XmlInclude(typeof(PublicationPlaceDTO))]
    [XmlInclude(typeof(FieldPrototypeDTO))]
    [XmlInclude(typeof(PublicationPlacePrototypeDTO))]
    [XmlInclude(typeof(IntervalDTO))]
    [XmlInclude(typeof(KeyValueDTO))]
    [XmlInclude(typeof(MetaDocumentDTO))]
    public class ImporterService : System.Web.Services.WebService
    {
        /// <summary>
        /// Passed as the session timeout argument to every Auth.Login call made by the import
        /// methods.
        /// </summary>
        private const int IMPORTER_USER_SESSION_TIMEOUT=3600;
        /// <summary>
        /// Returns the facade stored under the "ServiceFacade" application key, so every request
        /// that reaches it shares one instance. The getter runs on every access. On the fallback
        /// path, when reading application state throws (for example when there is no current HTTP
        /// context), each access builds a new ServiceFacade.
        /// </summary>
        private ServiceFacade Service
        {
            get
            {
                try
                {
                    return (ServiceFacade)HttpContext.Current.Application["ServiceFacade"];
                }
                catch (Exception)
                {
                    // The fallback facade goes straight to the caller and is not stored in
                    // application state, so the next access takes this path again.
                    return new ServiceFacade();
                }
            }
        }

        /// <summary>
        /// Created lazily on first use and then kept for the life of this service object, so Login
        /// and Logout within one call act on the same GatewayStarter.
        /// </summary>
        private GatewayStarter _auth;
        private GatewayStarter Auth
        {
            get { return _auth ?? (_auth = new GatewayStarter()); }
        }

        /// <summary>
        /// Static, so it is shared by all instances. On first access log4net is configured from XML
        /// settings through XmlConfigurator.Configure, and the logger is then cached so later
        /// accesses skip configuration.
        /// </summary>
        private static log4net.ILog _logger;
        protected static log4net.ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    log4net.Config.XmlConfigurator.Configure();
                    _logger = log4net.LogManager.GetLogger(typeof(ImporterService));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Reading Service here runs its getter once when the service object is built, and the
        /// returned facade is not kept. The Initializer call that follows is made on every
        /// construction.
        /// </summary>
        public ImporterService()
        {
            ServiceFacade service = Service;
            ELDETEC.SOLLALOR.Service.Initialization.Initializer.DoNothing();
            
        }

        /// <summary>
        /// Returns a fixed success response without logging in or calling the facade. It shows only
        /// that the endpoint answers.
        /// </summary>
        [WebMethod]
        public ResponseDTO TestConnection()
        {
            Logger.Debug("START/END > Test(): return 'OK'");
            return new ResponseDTO() { IsErrorResponse = false, Result = new ResponseMessageDTO[] { new ResponseMessageDTO { ResourceName = "Połączenie", Resource = "Test połączenia", Message = "OK", Type=ResponseMessageType.Success} } };
        }

        /// <summary>
        /// Logs in and then straight out with the given credentials and reports each step. The
        /// number of messages collected before an exception shows which step failed: zero means
        /// login failed, one means logout failed. For example, valid credentials with a failing
        /// logout give the login Success message, then a logout Failed message, with
        /// IsErrorResponse true.
        /// </summary>
        [WebMethod]
        public ResponseDTO TestAuthorization(CredentialsDTO credentials)
        {
            Logger.Debug("START > TestAuthorization(CredentialsDTO credentials)");
            if (credentials != null)
            {
                ResponseDTO retval = new ResponseDTO() { IsErrorResponse = false, Result = null };
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                
                try
                {
                    Logger.Debug("Call Login(credentials)");
                    // Login reports failure as a non-empty string rather than by throwing.
                    // Throwing here sends control to the catch below, so Logout is never attempted
                    // after a failed login.
                    var loginError = Login(credentials);
                    if (!string.IsNullOrEmpty(loginError))
                        throw new InvalidOperationException(loginError);
                    Logger.Debug("Login(credentials): OK");
                    messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użytkownik [" + credentials.Login + "]", Message = "Logowanie się powiodło.", Type = ResponseMessageType.Success });
                    Logger.Debug("Call Logout()");
                    var logoutError = Logout();
                    if (!string.IsNullOrEmpty(logoutError))
                        throw new InvalidOperationException(logoutError);
                    Logger.Debug("Logout(): OK");
                    messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użytkownik [" + credentials.Login + "]", Message = "Wylogowanie się powiodło.", Type = ResponseMessageType.Success });
                    Logger.Debug("END > TestAuthorization(CredentialsDTO credentials) : Logowanie i wylogowanie powiodło się."); 
                }
                catch (Exception ex)
                {
                    Logger.Error("END > TestAuthorization(CredentialsDTO credentials) : Error: " + ex.Message, ex);
                    retval.IsErrorResponse = true;
                    retval.Error = new ErrorResponseDTO() { Message = ex.Message, StackTrace = ex.StackTrace };
                    // Exactly one Failed message is appended, and it belongs to the step that did
                    // not produce its Success message.
                    if (messages.Count == 0)
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użytkownik [" + credentials.Login + "]", Message = "Logowanie się NIE POWIODŁO.", Type = ResponseMessageType.Failed });
                    }
                    else if (messages.Count == 1)
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użytkownik [" + credentials.Login + "]", Message = "Wylogowanie się NIE POWIODŁO.", Type = ResponseMessageType.Failed });
                    }
                }
                
                // Result is filled after the try/catch, so both the success path and the failure
                // path return the messages collected.
                retval.Result = messages.ToArray();
                return retval;
            }
            else
            {
                // A null argument gives an error response with an empty stack trace and no
                // messages, and no login is attempted.
                Logger.Warn("END > TestAuthorization(CredentialsDTO credentials) : Parameter 'credentials' == NULL");
                return new ResponseDTO() { IsErrorResponse = true, Error = new ErrorResponseDTO() { Message = "Parametr 'credentials' jest pusty!", StackTrace = string.Empty } };
            }
        }

        /// <summary>
        /// Adds each phrase under the parent named by its ParentPath. Login comes first, and a
        /// login failure returns an error response that carries the login message. Each phrase has
        /// its own try block, so one failure adds a Failed message and the loop moves on to the
        /// next phrase.
        /// </summary>
        [WebMethod]
        public ResponseDTO AddPhrases(List<PhraseDTO> phrases, CredentialsDTO credentials)
        {
            Logger.Debug("START > AddPhrases(List<PhraseDTO> phrases)");
            // The outer catch turns anything that escapes the inner try/finally, including an
            // exception thrown by the finally block itself, into an error response with Result
            // null. Messages gathered so far are dropped.
            try
            {
                ResponseDTO retval = new ResponseDTO() {IsErrorResponse=false, Result=null};
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                try
                {   
                    var login = Login(credentials);
                    if (!string.IsNullOrEmpty(login))
                    {
                        retval.IsErrorResponse = true;
                        retval.Error = new ErrorResponseDTO { Message = login, StackTrace = string.Empty };
                        // Returning here still runs the finally block below, so Logout is called
                        // even though login failed.
                        return retval;
                    }
                    if (phrases != null && phrases.Count > 0)
                    {
                        for (int i = 0; i < phrases.Count; i++)
                        {
                            try
                            {
                                // The phrase cache is cleared on every iteration, not once per
                                // call, before the parent path is turned into a phrase chain and
                                // the new phrase is added.
                                ELDETEC.SOLLALOR.Service.Modules.Phrases.CleanCache();
                                // PhraseFromPath only builds an unsaved chain of PhraseVO objects
                                // from the path text. A null or empty ParentPath gives a null
                                // parent.
                                var parent = PhraseFromPath(phrases[i].ParentPath);
                                var tmp = new PhraseVO(phrases[i].Name);
                                Service.AddPhrase(parent, tmp);
                                // The DTO's FullPath() names the phrase in both the Success and
                                // the Failed messages.
                                messages.Add(new ResponseMessageDTO() { ResourceName = "Hasła", Resource = phrases[i].FullPath(), Message = "Hasło dodane", Type = ResponseMessageType.Success });
                            }
                            catch (Exception ex)
                            {
                                messages.Add(new ResponseMessageDTO() { ResourceName = "Hasła", Resource = phrases[i].FullPath(), Message = "Błąd podczas dodawania hasła: " + ex.Message, Type = ResponseMessageType.Failed });
                                Logger.Error(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Hasła", Resource = "", Message = "Nie dodano żadnych haseł.", Type = ResponseMessageType.Failed });
                    }
                }
                finally
                {
                    // Logout runs whether the body returned early, finished or threw. A logout
                    // failure appends a Failed message but does not set IsErrorResponse.
                    var logout = Logout();
                    if (!string.IsNullOrEmpty(logout))
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użuytkownik [" + credentials.Login + "]", Message = "Nie udało się wylogować użytkownika.", Type = ResponseMessageType.Failed });
                    }
                }
                
                Logger.Debug("END > AddPhrases(List<PhraseDTO> phrases): Success");
                retval.Result = messages.ToArray();
                return retval;
            }
            catch (Exception ex)
            {
                Logger.Error("END > AddPhrases(List<PhraseDTO> phrases) : Error[" + ex.Message + "]", ex);
                return new ResponseDTO() { IsErrorResponse = true, Error = new ErrorResponseDTO() { Message = ex.Message, StackTrace = ex.StackTrace }, Result = null
                };
            }
        }

        /// <summary>
        /// Creates publication place templates. For each template, a dictionary is first created
        /// for each of its Dictionary-type fields, and then the template is added with the next
        /// free priority. A failed dictionary only adds a Failed message and does not stop its
        /// template.
        /// </summary>
        [WebMethod]
        public ResponseDTO AddPublicationPlacesPrototypes(List<PublicationPlacePrototypeDTO> publicationPlacePrototypes, CredentialsDTO credentials)
        {
            Logger.Debug("START > AddPublicationPlacesPrototypes(List<PublicationPlacePrototypeDTO> publicationPlacePrototypes)");
            try
            {
                ResponseDTO retval = new ResponseDTO() { IsErrorResponse = false, Result = null };
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                try
                {
                    var login = Login(credentials);
                    if (!string.IsNullOrEmpty(login))
                    {
                        retval.IsErrorResponse = true;
                        retval.Error = new ErrorResponseDTO { Message = login, StackTrace = string.Empty };
                        return retval;
                    }
                    if (publicationPlacePrototypes != null && publicationPlacePrototypes.Count > 0)
                    {
                        // Existing templates are read once, before the loop. After that,
                        // priorities for new templates are counted locally rather than read again
                        // from the store.
                        var existingPrototypes = ELDETEC.SOLLALOR.Service.Modules.PublicationPlaces.GetPublicationPlacePrototypes();
                        // Ordering by priority lets Last() return the highest value. For example,
                        // existing priorities 1, 4 and 7 give a first new priority of 8. If no
                        // templates exist, the first new priority is 1.
                        existingPrototypes = existingPrototypes.OrderBy(p => p.Priority).ToList();
                        long nextPriority = existingPrototypes.Count > 0 ? existingPrototypes.Last().Priority + 1 : 1;

                        // nextPriority advances only after a template is added, so a failed
                        // template does not use up a number. For example, with a highest existing
                        // priority of 7 and three new templates where the second fails, the first
                        // gets 8 and the third gets 9.
                        foreach (var prototypeDTO in publicationPlacePrototypes)
                        {
                            try
                            {
                                // The template receives the current nextPriority before it is
                                // stored.
                                PublicationPlacePrototypeVO prototype = ToPublicationPlacePrototypeVO(prototypeDTO, nextPriority);
                                // Field types reach the VO through GetFieldType, where only the
                                // exact text "Słownik" maps to Dictionary. Each field returned
                                // here gets a dictionary named by its FieldName.
                                var fields = prototype.GetfieldsByType(ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Dictionary);

                                foreach (var field in fields)
                                {
                                    try
                                    {
                                        Service.CreatePublicationPlaceFieldDictionary(field.FieldName);
                                        messages.Add(new ResponseMessageDTO() { ResourceName = "Słownik Miejsca Publikacji", Resource = field.FieldName, Message = "Słownik Miejsca Publikacji dodany", Type = ResponseMessageType.Success });
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error(ex.Message, ex);
                                        messages.Add(new ResponseMessageDTO() { ResourceName = "Słownik Miejsca Publikacji", Resource = field.FieldName, Message = "Błąd podczas dodawania Słownika Miejsca Publikacji: " + ex.Message, Type = ResponseMessageType.Failed });
                                    }
                                }

                                // The template is added after its dictionaries. If this call
                                // throws, the dictionaries already created in this iteration stay
                                // in place.
                                Service.AddPublicationPlacePrototype(prototype);
                                // prototypeDTO.ToString() names the template in the messages.
                                messages.Add(new ResponseMessageDTO() { ResourceName = "Miejsce Publikacji", Resource = prototypeDTO.ToString(), Message = "Miejsce Publikacji dodane", Type = ResponseMessageType.Success });
                                nextPriority++;
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex.Message, ex);
                                messages.Add(new ResponseMessageDTO() { ResourceName = "Miejsce Publikacji", Resource = prototypeDTO.ToString(), Message = "Błąd podczas dodawania miejsca publikacji: " + ex.Message, Type = ResponseMessageType.Failed });
                                
                            }
                        }
                    }
                    else
                    {
                        // A null or empty list produces one Failed message, not an error response.
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Miejsce Publikacji", Resource = "", Message = "Nie dodano żadnych Miejsc Publikacji.", Type = ResponseMessageType.Failed });
                    }
                }
                finally
                {
                    var logout = Logout();
                    if (!string.IsNullOrEmpty(logout))
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użuytkownik [" + credentials.Login + "]", Message = "Nie udało się wylogować użytkownika.", Type = ResponseMessageType.Failed });
                    }
                }

                Logger.Debug("END > AddPublicationPlacesPrototypes(List<PublicationPlacePrototypeDTO> publicationPlacePrototypes, CredentialsDTO credentials): Success");
                retval.Result = messages.ToArray();
                return retval;
            }
            catch (Exception ex)
            {
                Logger.Error("END > AddPublicationPlacesPrototypes(List<PublicationPlacePrototypeDTO> publicationPlacePrototypes) : Error[" + ex.Message + "]", ex);
                return new ResponseDTO()
                {
                    IsErrorResponse = true,
                    Error = new ErrorResponseDTO()
                    {
                        Message = ex.Message,
                        StackTrace = ex.StackTrace
                    },
                    Result = null
                };
            }
        }

        /// <summary>
        /// Registers document kinds and attaches fields to them. For each kind it adds the kind and
        /// finds the two meta document types whose secondary type equals the kind name: one with
        /// the document primary type and one with the project primary type. It then creates any
        /// assigned field prototypes that do not exist yet and assigns them to both types. Each
        /// step records its own message, and a failure in one kind does not stop the next.
        /// </summary>
        [WebMethod]
        public ResponseDTO AddKinds(List<KindDTO> kinds, CredentialsDTO credentials)
        {
            Logger.Debug("START > AddKinds(List<KindDTO> kinds, CredentialsDTO credentials)");
            try
            {
                ResponseDTO retval = new ResponseDTO() { IsErrorResponse = false, Result = null };
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                try
                {
                    var login = Login(credentials);
                    if (!string.IsNullOrEmpty(login))
                    {
                        retval.IsErrorResponse = true;
                        retval.Error = new ErrorResponseDTO { Message = login, StackTrace = string.Empty };
                        return retval;
                    }
                    // A null or empty list adds no message here, unlike the other import methods.
                    // The response then carries an empty Result array unless logout fails.
                    if (kinds != null && kinds.Count > 0)
                    {
                        foreach (var kind in kinds)
                        {
                            try
                            {
                                // A failed AddKind is only recorded. The code goes on to look up
                                // the meta document types, so fields are still attached whenever
                                // those types exist, whatever AddKind returned.
                                try
                                {
                                    Service.AddKind(new KindVO() { Name = kind.Name }, true);
                                    messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj", Resource = kind.ToString(), Message = "Rodzaj dokumentu dodany", Type = ResponseMessageType.Success });
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex.Message, ex);
                                    messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj", Resource = kind.ToString(), Message = "Błąd podczas dodawania rodzaju dokumentu: " + ex.Message, Type = ResponseMessageType.Failed });
                                }
                                MetaDocumentTypeVO sentenceType = null;
                                MetaDocumentTypeVO resolutionType = null;
                                // Scans all meta document types for entries whose secondary type
                                // equals kind.Name. A later match overwrites an earlier one of the
                                // same primary type, and the loop stops as soon as both variables
                                // are set.
                                var metaDocumentTypes = Service.GetMetaDocumentTypes();
                                foreach (var dt in metaDocumentTypes)
                                {
                                    // A match with the document primary type fills sentenceType,
                                    // and a match with the project primary type fills
                                    // resolutionType.
                                    if (dt.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorDocument && dt.SecondaryType == kind.Name)
                                    {
                                        sentenceType = dt;
                                    }
                                    else if (dt.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorProject && dt.SecondaryType == kind.Name)
                                    {
                                        resolutionType = dt;
                                    }
                                    if (sentenceType != null && resolutionType != null)
                                    {
                                        break;
                                    }
                                }
                                // Both types are required. If either is missing, the kind gets a
                                // Failed message and its assigned fields are skipped entirely,
                                // even when AddKind succeeded.
                                if (sentenceType == null || resolutionType == null)
                                {
                                    Logger.Warn("MetaDocumentType not foud for kind.Name == '" + kind.Name + "'");
                                    messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj", Resource = kind.ToString(), Message = "Nie znaleziono typu dokumentu dla rodzaju o nazwie '" + kind.Name + "'. Nie można więc było przypisać nowoprzypisanych pól jeśli takie są.", Type = ResponseMessageType.Failed });
                                    continue;
                                }
                                if (kind.AssignedFields != null && kind.AssignedFields.Length > 0)
                                {
                                    // Both name lists are read once per kind and are not refreshed
                                    // inside the loop. Whether a field is already assigned is
                                    // checked against the document type only, but new assignments
                                    // go to both types. A name repeated in AssignedFields is
                                    // therefore treated as new both times.
                                    List<string> existAssignedFields = GetAssignedDefinedFieldPrototypesNames(sentenceType);
                                    List<string> allAvailableFields = GetAllAvailableDefinedFieldsNames();

                                    // Each field goes through two separate steps. First a
                                    // prototype is created if no prototype with that name exists
                                    // at all. Then the field is assigned if the document type
                                    // lacks it. A failed creation does not skip the assignment
                                    // step; that step then fails to find the prototype and reports
                                    // it.
                                    foreach (var field in kind.AssignedFields)
                                    {
                                        if (!allAvailableFields.Contains(field.Name))
                                        {
                                            try
                                            {
                                                // New prototypes are sortable, non-system and not
                                                // sorted by default. Their type comes from
                                                // ToDefinedFieldType, so unknown type text becomes
                                                // Text.
                                                Service.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO()
                                                {
                                                    Name = field.Name,
                                                    Type = ToDefinedFieldType(field.FieldType),
                                                    DefaultSort = false,
                                                    IsSystemField = false,
                                                    Sortable = true
                                                });
                                                messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' dodane do bazy danych.", Type = ResponseMessageType.Success });

                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Error(ex.Message, ex);
                                                messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' nie zostało dodane do bazy. Wystąpił błąd: " + ex.Message, Type = ResponseMessageType.Failed });
                                            }
                                        }
                                        else
                                        {
                                            messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' jest już w bazie danych. Nie trzeba go tworzyć.", Type = ResponseMessageType.Success });
                                        }

                                        if (!existAssignedFields.Contains(field.Name))
                                        {
                                            try
                                            {
                                                // The prototype list is read again here instead of
                                                // reusing the list from above, so the lookup happens
                                                // after any creation in this iteration.
                                                DefinedFieldPrototypeVO prototype = GetDefinedFieldPrototypeByName(field.Name);
                                                if (prototype != null)
                                                {
                                                    // The new assignment starts Invisible, with no
                                                    // default value. Its Index is one past the highest
                                                    // index on the document type: existing indices 1, 3
                                                    // and 5 give 6. The same object, carrying that one
                                                    // index, is passed for both types.
                                                    var assigned = new AssignedDefinedFieldPrototypeVO()
                                                    {
                                                        Prototype = prototype,
                                                        State = ELDETEC.GARRIZA.VO.Enums.AssignedFieldState.Invisible,
                                                        DefaultValue = null,
                                                        IsSystemAssigned = false,
                                                        Index = GetNextFieldIndex(sentenceType)
                                                    };
                                                    // The document type is assigned before the project
                                                    // type. If the second call throws, the first
                                                    // assignment stays and the field is still reported
                                                    // as not assigned.
                                                    Service.AssignDefinedFieldPrototype(assigned, sentenceType);
                                                    Service.AssignDefinedFieldPrototype(assigned, resolutionType);
                                                    messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' zostało przypisane do rodzaju '" + kind.Name + "'.", Type = ResponseMessageType.Success });
                                                }
                                                else
                                                {
                                                    messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' nie zostało przypisane do rodzaju '" + kind.Name + "'. Nie udało się pobrać tego pola z bazy danych.", Type = ResponseMessageType.Failed });
                                                }
                                                
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Error(ex.Message, ex);
                                                messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' nie zostało przypisane do rodzaju '" + kind.Name + "'. Wystąpił błąd: " + ex.Message, Type = ResponseMessageType.Failed });
                                            }
                                        }
                                        else
                                        {
                                            messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj - pola rodzaju", Resource = kind.ToString(), Message = "Pole '" + field.Name + "' jest już w bazie danych i jest przypisane do rodzaju '" + kind.Name + "'. Nie trzeba go więc już przypisywać do tego rodzaju.", Type = ResponseMessageType.Success });
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex.Message, ex);
                                messages.Add(new ResponseMessageDTO() { ResourceName = "Rodzaj", Resource = kind.ToString(), Message = "Błąd podczas dodawania rodzaju dokumentu: " + ex.Message, Type = ResponseMessageType.Failed });
                            }
                        }
                    }
                }
                finally
                {
                    var logout = Logout();
                    if (!string.IsNullOrEmpty(logout))
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użuytkownik [" + credentials.Login + "]", Message = "Nie udało się wylogować użytkownika.", Type = ResponseMessageType.Failed });
                    }
                }

                Logger.Debug("END > AddKinds(List<KindDTO> kinds, CredentialsDTO credentials): Success");
                retval.Result = messages.ToArray();
                return retval;
            }
            catch (Exception ex)
            {
                Logger.Error("END > AddKinds(List<KindDTO> kinds, CredentialsDTO credentials) : Error[" + ex.Message + "]", ex);
                return new ResponseDTO()
                {
                    IsErrorResponse = true,
                    Error = new ErrorResponseDTO()
                    {
                        Message = ex.Message,
                        StackTrace = ex.StackTrace
                    },
                    Result = null
                };
            }
        }

        /// <summary>
        /// Builds one document from the DTO and saves it. The publication place is checked for
        /// uniqueness and its autoincrement values are reserved before anything is saved. The early
        /// returns inside the reservation loop release what was already reserved. Each standard
        /// field is added only when the document type has a field assigned under that exact name.
        /// Custom fields come next, then the save, then assignment to phrases. Most problems return
        /// Failed messages with IsErrorResponse still false.
        /// </summary>
        [WebMethod]
        public ResponseDTO AddMetaDocument(MetaDocumentDTO metaDocument, CredentialsDTO credentials)
        {
            Logger.Debug("START > AddMetaDocuments(MetaDocumentDTO metaDocument, CredentialsDTO credentials)");
            try
            {
                ResponseDTO retval = new ResponseDTO() { IsErrorResponse = false, Result = null };
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                try
                {
                    var login = Login(credentials);
                    if (!string.IsNullOrEmpty(login))
                    {
                        retval.IsErrorResponse = true;
                        retval.Error = new ErrorResponseDTO { Message = login, StackTrace = string.Empty };
                        return retval;
                    }
                    if (metaDocument != null)
                    {
                        // The cache is fully refreshed once, before the type's assigned fields and
                        // prototypes are looked up below.
                        Service.FullRefreshCache();

                        // The document is always created as a SollalorDocument type with the kind name as
                        // its secondary type. metaDocument.Kind must not be null.
                        var type = new MetaDocumentTypeVO() { PrimaryType = ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorDocument, SecondaryType = metaDocument.Kind.Name };

                        MetaDocumentVO metaDocumentVO = new MetaDocumentVO()
                        {
                            Type = type,
                            Fields = new List<DefinedFieldVO>()
                        };

                        // GetAssignedDefinedField queries the facade on every call and matches by
                        // exact prototype name. Every standard field below therefore depends on
                        // the document type carrying a field with that literal name, and a missing
                        // assignment silently drops the value.
                        AssignedDefinedFieldPrototypeVO assigned = GetAssignedDefinedField("Miejsce publikacji", type);
                        PublicationPlaceVO pp = null;
                        List<ELDETEC.GARRIZA.VO.PublicationPlaceSequentialsVO> reservedValuesFromMetadocument = new List<ELDETEC.GARRIZA.VO.PublicationPlaceSequentialsVO>();
                        // The publication place is handled only when the type has that field.
                        // ToPublicationPlaceVO leaves Prototype null when no stored template
                        // matches both the Name and the Shortcut of the DTO's prototype.
                        if (assigned != null)
                        {
                            pp = ToPublicationPlaceVO(metaDocument.PublicationPlace);
                            try
                            {
                                // A place that already exists stops the whole import before any
                                // reservation is made, returning Failed with IsErrorResponse still
                                // false. An exception during the check is handled the same way.
                                if (!ELDETEC.SOLLALOR.Service.Modules.PublicationPlaces.CheckIfPublicationPlaceIsUnique(pp))
                                {
                                    messages.Add(new ResponseMessageDTO() { Resource = "Dokument - Miejsce Publikacji", ResourceName = metaDocument.ToString(), Message = "Nie udało się dodać dokumentu [" + metaDocument + "] ponieważ miejsce publikacji [" + metaDocument.PublicationPlace + "] w nim podane już istnieje w bazie GARRIZA.", Type = ResponseMessageType.Failed });
                                    retval.Result = messages.ToArray();
                                    return retval;
                                }
                            }
                            catch (Exception ex)
                            {
                                // This failure is logged at Debug level, unlike the other failures
                                // in this method. The document is not added.
                                Logger.Debug(ex.Message, ex);
                                messages.Add(new ResponseMessageDTO() { Resource = "Dokument - Miejsce Publikacji", ResourceName = metaDocument.ToString(), Message = "Nie udało się dodać dokumentu [" + metaDocument + "]. Wystąpił problem podczas sprawdzania unikalności miejsce publikacji [" + metaDocument.PublicationPlace + "]. Błą : " + ex.Message, Type = ResponseMessageType.Failed });
                                retval.Result = messages.ToArray();
                                return retval;
                            }

                            // Values are reserved one field at a time and collected in
                            // reservedValuesFromMetadocument, so they can be released if a later
                            // step fails.
                            var autoincrementalFields = pp.FieldValueByFieldType(ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Autoincrement);
                            if (autoincrementalFields != null && autoincrementalFields.Count > 0)
                            {
                                foreach (var fieldName in autoincrementalFields.Keys)
                                {
                                    try
                                    {
                                        // Convert.ToInt64 throws on text that is not a number. The
                                        // catch below then releases reservations already made for
                                        // earlier fields and returns.
                                        var valueToReservate = Convert.ToInt64(autoincrementalFields[fieldName]);
                                        var reservation = Service.ReserveAutoincrementIndexValue(pp, fieldName, valueToReservate);
                                        // The facade returns the reservation it actually made, and
                                        // a different IndexValue counts as the requested value
                                        // being taken. For example, asking for 12 on field A
                                        // succeeds, then asking for 5 on field B returns 7: A's 12
                                        // is released and the document is not added. The
                                        // mismatched reservation is never put in the list.
                                        if (reservation.IndexValue == valueToReservate)
                                        {
                                            reservedValuesFromMetadocument.Add(reservation);
                                            messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - autonumeracja", ResourceName = "Dokument : '" + metaDocument + "', Miejsca Publikacji - pole autonumerowane '" + fieldName + "'", Message = "Zarezerwowano wartości [" + autoincrementalFields[fieldName] + "] dla pola autonumerowanego", Type = ResponseMessageType.Success });
                                        }
                                        else
                                        {
                                            ReleaseReservedValues(pp, reservedValuesFromMetadocument, metaDocument, messages);
                                            messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - autonumeracja", ResourceName = "Dokument : '" + metaDocument + "', Miejsca Publikacji - pole autonumerowane '" + fieldName + "'", Message = "Wartość [" + autoincrementalFields[fieldName] + "] jest już zajęta dla tego pola autonumerowanego. Dokument nie został dodany.", Type = ResponseMessageType.Failed });
                                            retval.Result = messages.ToArray();
                                            return retval;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A reservation error, or a value that Convert.ToInt64
                                        // rejects, releases the reservations made for earlier
                                        // fields. The field that failed was never added to the
                                        // list.
                                        Logger.Error(ex.Message, ex);
                                        messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - autonumeracja", ResourceName = "Dokument : '" + metaDocument + "', Miejsca Publikacji - pole autonumerowane '" + fieldName + "'", Message = "Nie udało się zarezerwować wartości [" + autoincrementalFields[fieldName] + "]. Wystąpił błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                        ReleaseReservedValues(pp, reservedValuesFromMetadocument, metaDocument, messages);
                                        retval.Result = messages.ToArray();
                                        return retval;
                                    }
                                }
                            }

                            // Dictionary values are added as words whose short and full names are
                            // the same. A failure is recorded but does not stop the import, so the
                            // document is still saved with that value.
                            var dictionairyFields = pp.FieldValueByFieldType(ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Dictionary);
                            if (dictionairyFields != null && dictionairyFields.Count > 0)
                            {
                                foreach (var fieldName in dictionairyFields.Keys)
                                {
                                    try
                                    {
                                        Service.AddPublicationPlaceDictionaryWord(fieldName, new WordVO() { ShortName = dictionairyFields[fieldName], FullName = dictionairyFields[fieldName] });
                                        messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - słownik", ResourceName = "Dokument : '" + metaDocument + "', Słownik Miejsca Publikacji - " + fieldName, Message = "Do słownika dodano element [" + dictionairyFields[fieldName] + "].", Type = ResponseMessageType.Success });
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error(ex.Message, ex);
                                        messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - słownik", ResourceName = "Dokument : '" + metaDocument + "', Słownik Miejsca Publikacji - " + fieldName, Message = "Nie udało się dodać do słownika elementu [" + dictionairyFields[fieldName] + "]. Wystąpił błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                    }
                                }
                            }

                            // The place object itself, not a text form of it, becomes the field
                            // value.
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = pp
                            };
                            metaDocumentVO.AddField(field);
                        }

                        // The document date is added whenever the type has the field, with no
                        // check on the input. It is stored as an interval that has only a start.
                        assigned = GetAssignedDefinedField("Data dokumentu", type);
                        if (assigned != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = new IntervalVO() { From = new DateVO(metaDocument.DocumentsDate), To = null }
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Tytuł", type);
                        if (assigned != null && !string.IsNullOrEmpty(metaDocument.Title))
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Title
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Treść dokumentu", type);
                        // DocumentContentFileId is nullable. The content field is added only when
                        // the file lookup returns a file, and an id with no stored file is dropped
                        // without a message.
                        if (assigned != null && metaDocument.DocumentContentFileId != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = null
                            };

                            var file = ELDETEC.SOLLALOR.Service.Modules.Files.GetFileInfo(metaDocument.DocumentContentFileId.Value);
                            if (file != null)
                            {
                                field.Value = new List<FileInfoVO>() { file };
                                metaDocumentVO.AddField(field);
                            }

                        }

                        assigned = GetAssignedDefinedField("Załączniki", type);
                        // Attachment ids with no stored file are skipped without a message. Unlike
                        // the content field, this field is added even when none of the ids
                        // resolved, which leaves an empty list.
                        if (assigned != null && metaDocument.AttachmentsFilesIds != null && metaDocument.AttachmentsFilesIds.Length > 0)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = null
                            };
                            List<FileInfoVO> attachments = new List<FileInfoVO>();
                            foreach (var attachmentId in metaDocument.AttachmentsFilesIds)
                            {
                                var file = ELDETEC.SOLLALOR.Service.Modules.Files.GetFileInfo(attachmentId);
                                if (file != null)
                                    attachments.Add(file);
                            }
                            field.Value = attachments;

                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Autorzy", type);
                        // Each author is first registered as a word under the "Autorzy" prototype,
                        // and then all authors go into the field value. A failed registration is
                        // reported, but the author still appears in the value, because the second
                        // loop copies every entry of Authors.
                        if (assigned != null && metaDocument.Authors != null && metaDocument.Authors.Length > 0)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = null
                            };

                            // The prototype is looked up by the same literal name that was used
                            // for the assigned field.
                            var prototype = GetDefinedFieldPrototypeByName("Autorzy");
                            foreach (var author in metaDocument.Authors)
                            {
                                try
                                {
                                    Service.AddIntelligentText(prototype, new WordVO() { ShortName = author.Key, FullName = author.Value });
                                    messages.Add(new ResponseMessageDTO() { Resource = "Dokument - autorzy", ResourceName = "Dokument : '" + metaDocument + "', Autor : " + author.Value, Message = "Dodano autora [" + author.Value + "]", Type = ResponseMessageType.Success });
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex.Message, ex);
                                    messages.Add(new ResponseMessageDTO() { Resource = "Dokument - autorzy", ResourceName = "Dokument : " + metaDocument + ", Autor : " + author.Value, Message = "Nie udało się dodać autora [" + author.Value + "]. Wystąpił błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                }
                            }
                            List<WordVO> authors = new List<WordVO>();
                            foreach (var author in metaDocument.Authors)
                            {
                                authors.Add(new WordVO() { ShortName = author.Key, FullName = author.Value });
                            }
                            field.Value = authors;

                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Słowa kluczowe", type);
                        // Keywords follow the same two passes as authors: each keyword is
                        // registered under the "Słowa kluczowe" prototype, and then every keyword
                        // goes into the field whether or not its registration failed.
                        if (assigned != null && metaDocument.KeyWords != null && metaDocument.KeyWords.Length > 0)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = null
                            };

                            var prototype = GetDefinedFieldPrototypeByName("Słowa kluczowe");
                            foreach (var keyWord in metaDocument.KeyWords)
                            {
                                try
                                {
                                    Service.AddIntelligentText(prototype, new WordVO() { ShortName = keyWord.Key, FullName = keyWord.Value });
                                    messages.Add(new ResponseMessageDTO() { Resource = "Dokument - Słowa Kluczowe", ResourceName = "Dokument : " + metaDocument + ", Słowo kluczowe : " + keyWord.Value, Message = "Dodano słowo kluczowe [" + keyWord.Value + "]", Type = ResponseMessageType.Success });
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex.Message, ex);
                                    messages.Add(new ResponseMessageDTO() { Resource = "Dokument - Słowa Kluczowe", ResourceName = "Dokument : " + metaDocument + ", Słowo kluczowe : " + keyWord.Value, Message = "Nie udało się dodać słowa kluczowego [" + keyWord.Value + "]. Wystąpił błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                }
                            }
                            List<WordVO> keyWords = new List<WordVO>();
                            foreach (var keyWord in metaDocument.KeyWords)
                            {
                                keyWords.Add(new WordVO() { ShortName = keyWord.Key, FullName = keyWord.Value });
                            }
                            field.Value = keyWords;

                            metaDocumentVO.AddField(field);
                        }

                        // Text fields are added only when non-empty, so both an empty string and
                        // null are dropped.
                        assigned = GetAssignedDefinedField("Numer", type);
                        if (assigned != null && !string.IsNullOrEmpty(metaDocument.Number))
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Number
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Uwagi", type);
                        if (assigned != null && !string.IsNullOrEmpty(metaDocument.Notes))
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Notes ?? ""
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Archiwalny", type);
                        // Archive, Canceled and Inestimable are compared with null, so an explicit
                        // false passes this check and is stored. Only an absent value is dropped.
                        if (assigned != null && metaDocument.Archive != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Archive
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Anulowany", type);
                        if (assigned != null && metaDocument.Canceled != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Canceled
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Nieoceniony co do obowiązywania", type);
                        if (assigned != null && metaDocument.Inestimable != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = metaDocument.Inestimable
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Data publikacji", type);
                        if (assigned != null && metaDocument.PublicationDate != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = new IntervalVO() { From = new DateVO(metaDocument.PublicationDate), To = null }
                            };
                            metaDocumentVO.AddField(field);
                        }

                        assigned = GetAssignedDefinedField("Data obowiązywania", type);
                        // Both ends of the interval are copied. EffectDate itself must be
                        // non-null, and From and To are wrapped in DateVO as they are.
                        if (assigned != null && metaDocument.EffectDate != null)
                        {
                            var field = new DefinedFieldVO()
                            {
                                AssignedDefinedField = assigned,
                                Value = new IntervalVO() { From = new DateVO(metaDocument.EffectDate.From), To = new DateVO(metaDocument.EffectDate.To) }
                            };
                            metaDocumentVO.AddField(field);
                        }

                        // Custom fields are matched to the document type by their prototype name.
                        // The switch chooses the VO shape from the prototype's FieldType text
                        // through ToDefinedFieldType, and the DTO must be the matching subclass,
                        // for example a "Date" prototype with a DateFieldDTO. A mismatched
                        // subclass or an empty value drops the field without a message. Unknown
                        // type text maps to Text and then needs a StringFieldDTO.
                        if (metaDocument.CustomFields != null && metaDocument.CustomFields.Length > 0)
                        {
                            foreach (var custom in metaDocument.CustomFields)
                            {
                                if (custom.Prototype != null)
                                {
                                    // assigned is reused from the standard-field lookups and is
                                    // overwritten for every custom field.
                                    assigned = GetAssignedDefinedField(custom.Prototype.Name, type);
                                    if (assigned != null)
                                    {
                                        var field = new DefinedFieldVO()
                                        {
                                            AssignedDefinedField = assigned
                                        };

                                        switch (ToDefinedFieldType(custom.Prototype.FieldType))
                                        {
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Date:
                                                var df = custom as DateFieldDTO;
                                                if (df != null)
                                                {
                                                    field.Value = new IntervalVO() { From = new DateVO(df.Value), To = null };
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                            // An interval is accepted when either end is set, and
                                            // the missing end is still wrapped in a DateVO.
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.DualDate:
                                                var intervalField = custom as IntervalFieldDTO;
                                                if (intervalField != null && intervalField.Value != null && (intervalField.Value.From != null || intervalField.Value.To != null))
                                                {
                                                    field.Value = new IntervalVO() { From = intervalField.Value != null ? new DateVO(intervalField.Value.From) : null, To = intervalField.Value != null ? new DateVO(intervalField.Value.To) : null };
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.File:
                                                var gf = custom as GuidFieldDTO;
                                                if (gf != null && gf.Value != null)
                                                {
                                                    var file = ELDETEC.SOLLALOR.Service.Modules.Files.GetFileInfo(gf.Value.Value);
                                                    if (file != null)
                                                    {
                                                        field.Value = new List<FileInfoVO>() { file };
                                                        metaDocumentVO.AddField(field);
                                                    }
                                                }
                                                break;
                                            // A file list is added only when at least one id
                                            // resolves to a stored file. Unresolved ids are
                                            // dropped without a message.
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.FileList:
                                                var gfa = custom as GuidArrFieldDTO;
                                                if (gfa != null && gfa.Value != null && gfa.Value.Length > 0)
                                                {
                                                    var lst = new List<FileInfoVO>();
                                                    foreach (var g in gfa.Value)
                                                    {
                                                        var file = ELDETEC.SOLLALOR.Service.Modules.Files.GetFileInfo(g);
                                                        if (file != null)
                                                            lst.Add(file);
                                                    }
                                                    if (lst.Count > 0)
                                                    {
                                                        field.Value = lst;
                                                        metaDocumentVO.AddField(field);
                                                    }

                                                }
                                                break;
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.TextList:
                                                var ta = custom as StringArrFieldDTO;
                                                if (ta != null && ta.Value != null && ta.Value.Length > 0)
                                                {
                                                    // The incoming array is copied into a new
                                                    // List<String>.
                                                    field.Value = new List<String>(ta.Value);
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                            // A single key/value pair becomes one WordVO, with Key
                                            // as ShortName and Value as FullName. The list variant
                                            // below does the same for each pair and keeps the
                                            // field only when the list is non-empty.
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.IntelligentText:
                                                var dic = custom as KeyValueFieldDTO;
                                                if (dic != null && dic.Value != null)
                                                {
                                                    field.Value = new WordVO() { ShortName = dic.Value.Key, FullName = dic.Value.Value };
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.IntelligentTextList:
                                                var dla = custom as KeyValueArrFieldDTO;
                                                if (dla != null && dla.Value != null && dla.Value.Length > 0)
                                                {
                                                    var lst = new List<WordVO>();
                                                    foreach (var kv in dla.Value)
                                                    {
                                                        lst.Add(new WordVO() { ShortName = kv.Key, FullName = kv.Value });
                                                    }
                                                    if (lst.Count > 0)
                                                    {
                                                        field.Value = lst;
                                                        metaDocumentVO.AddField(field);
                                                    }
                                                }
                                                break;
                                            // A Boolean value is added whenever it is present,
                                            // including false.
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Boolean:
                                                var boo = custom as BooleanFieldDTO;
                                                if (boo != null && boo.Value != null)
                                                {
                                                    field.Value = boo.Value;
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                            // Text and MultilineText share one branch, and both
                                            // need a StringFieldDTO with a non-empty value.
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Text:
                                            case ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.MultilineText:
                                                var str = custom as StringFieldDTO;
                                                if (str != null && !string.IsNullOrEmpty(str.Value))
                                                {
                                                    field.Value = str.Value;
                                                    metaDocumentVO.AddField(field);
                                                }
                                                break;
                                        }

                                    }
                                }
                            }
                        }

                        try
                        {
                            // An ID greater than zero is taken as a successful save. Otherwise a
                            // Failed message is added and the reserved autoincrement values are
                            // released.
                            MetaDocumentVO savedMetaDocument = Service.SaveMetaDocument(metaDocumentVO, false, false);
                            if (savedMetaDocument.ID > 0)
                            {
                                messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Dokument dodany do GARRIZA", Type = ResponseMessageType.Success });
                                // Each listed phrase reference is turned into a path with FullPath
                                // and then into a phrase chain, and failures are reported per
                                // phrase. A document with no phrase references is assigned instead
                                // to the phrase returned by GetUnassignedPhrase.
                                if (metaDocument.AssigneToPhrases != null && metaDocument.AssigneToPhrases.Length > 0)
                                {
                                    foreach (var phrRef in metaDocument.AssigneToPhrases)
                                    {
                                        try
                                        {
                                            var phrase = PhraseFromPath(phrRef.FullPath());
                                            Service.AssignDocumentToPhrases(phrase, savedMetaDocument);
                                            messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Dokument przypisany do hasła [" + phrRef.FullPath() + "]", Type = ResponseMessageType.Success });
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Error(ex.Message, ex);
                                            messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Nie udało się przypisać dokument do hasła [" + phrRef.FullPath() + "]. Błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                        }
                                    }
                                }
                                else
                                {
                                    // The fallback phrase is fetched outside the inner try, so an
                                    // error here falls to the save catch below. That catch reports
                                    // the document as not added.
                                    var unassignedPhrase = ELDETEC.SOLLALOR.Service.Modules.Phrases.GetUnassignedPhrase();
                                    try
                                    {
                                        Service.AssignDocumentToPhrases(unassignedPhrase, savedMetaDocument);
                                        messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Dokumnet nie jest przypisany do żadnego hasła. Dokument przypisany do hasła [" + unassignedPhrase + "]", Type = ResponseMessageType.Success });
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error(ex.Message, ex);
                                        messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Nie udało się przypisać dokumentu nieprzypisanego do żadnego hasła do hasła [" + unassignedPhrase + "]. Błąd : " + ex.Message, Type = ResponseMessageType.Failed });
                                    }
                                }
                            }
                            else
                            {
                                messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Nie udało się dodać dokumentu. Sprawdź logi GARRIZA aby uzyskać bardziej szczegółowe dane.", Type = ResponseMessageType.Failed });
                                // Released here because the save returned no positive ID.
                                ReleaseReservedValues(pp, reservedValuesFromMetadocument, metaDocument, messages);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex.Message, ex);
                            messages.Add(new ResponseMessageDTO() { Resource = "Dokument", ResourceName = metaDocument.ToString(), Message = "Nie udało się dodać dokumentu. Wystąpił błąd: " + ex.Message, Type = ResponseMessageType.Failed });
                            // The error may come after the document is stored (indexing, phrases):
                            // then its place holds the numbers and they stay taken.
                            if (reservedValuesFromMetadocument.Count > 0 && !Service.CheckIfPublicationPlaceExist(pp))
                                ReleaseReservedValues(pp, reservedValuesFromMetadocument, metaDocument, messages);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception that escapes the body, for example from a null Kind, sets
                    // IsErrorResponse and Error. The messages gathered so far are kept and still
                    // returned in Result.
                    Logger.Error(ex.Message);
                    retval.IsErrorResponse = true;
                    retval.Error = new ErrorResponseDTO()
                    {
                        Message = ex.Message,
                        StackTrace = ex.StackTrace
                    };
                }
                finally
                {
                    // Runs after every path above, including the early returns.
                    var logout = Logout();
                    if (!string.IsNullOrEmpty(logout))
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użuytkownik [" + credentials.Login + "]", Message = "Nie udało się wylogować użytkownika.", Type = ResponseMessageType.Failed });
                    }
                }
                Logger.Debug("END > AddKinds(List<KindDTO> kinds, CredentialsDTO credentials): Success");
                retval.Result = messages.ToArray();
                return retval;
            }
            catch (Exception ex)
            {
                Logger.Error("END > AddMetaDocuments(List<MetaDocumentDTO> metaDocuments, CredentialsDTO credentials) : Error[" + ex.Message + "]", ex);
                return new ResponseDTO()
                {
                    IsErrorResponse = true,
                    Error = new ErrorResponseDTO()
                    {
                        Message = ex.Message,
                        StackTrace = ex.StackTrace
                    },
                    Result = null
                };
            }
        }

        /// <summary>
        /// Asks the facade for an upload id and a space check for a file of the given size in
        /// bytes. Unlike the import methods, login sits outside the try/finally, so a failed login
        /// returns at once and Logout is not called.
        /// </summary>
        [WebMethod]
        public FileInformationResponseDTO GetFileUploadId(long fileSize, CredentialsDTO credentials)
        {
            Logger.Debug("START > GetFileUploadId(long fileSize) : fileSize == " + fileSize);
            try
            {
                FileInformationResponseDTO retval = new FileInformationResponseDTO() { IsErrorResponse = false, Result = null, Error = null };
                List<ResponseMessageDTO> messages = new List<ResponseMessageDTO>();
                
                var login = Login(credentials);
                if (!string.IsNullOrEmpty(login))
                {
                    retval.IsErrorResponse = true;
                    retval.Error = new ErrorResponseDTO { Message = login, StackTrace = string.Empty };
                    return retval;
                }
                try
                {
                    // fileSize is converted to double for the facade call. The messages below give
                    // FreeSpace in MB and fileSize in bytes.
                    var uploadInformation = Service.GetFileUploadId((double)fileSize);
                    retval.FileInfo = new FileInformationDTO() {
                        FileGuid = uploadInformation.FileGuid,
                        IsEnoughSpaceForFile = uploadInformation.IsEnoughSpaceForFile,
                        AlertLittleSpace = uploadInformation.AlertLittleSpace,
                        Information = uploadInformation.Information
                    };
                    string messageText;
                    // The low-space alert is checked first, so when it is set the message reports
                    // the remaining space even if the file would not fit. Every branch uses Type
                    // Success, and the space state travels in the FileInfo flags.
                    if (uploadInformation.AlertLittleSpace)
                        messageText = "UWAGA! Malo miejsca w bazie danych. Zostało [" + uploadInformation.FreeSpace + "MB].";
                    else if (!uploadInformation.IsEnoughSpaceForFile)
                        messageText = "UWAGA! Za mało miejsca w bazie danych aby dodać plik w podanym rozmiarze. Pozostało [" + uploadInformation.FreeSpace + "MB] wolnego miejsca.";
                    else
                        messageText = "Plik o podanym rozmiarze zmieści się w bazie. Pozostało [" + uploadInformation.FreeSpace + "MB] wolnego miejsca.";

                    messages.Add(new ResponseMessageDTO() { Resource = "Plik", ResourceName = "Wielkość pliku [" + fileSize + "B]", Message = messageText, Type = ResponseMessageType.Success });
                    retval.Result = messages.ToArray();
                    return retval;
                }
                finally
                {
                    var logout = Logout();
                    if (!string.IsNullOrEmpty(logout))
                    {
                        messages.Add(new ResponseMessageDTO() { ResourceName = "Logowanie", Resource = "Użuytkownik [" + credentials.Login + "]", Message = "Nie udało się wylogować użytkownika.", Type = ResponseMessageType.Failed });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("END > AddMetaDocuments(List<MetaDocumentDTO> metaDocuments, CredentialsDTO credentials) : Error[" + ex.Message + "]", ex);
                return new FileInformationResponseDTO()
                {
                    IsErrorResponse = true,
                    Error = new ErrorResponseDTO()
                    {
                        Message = ex.Message,
                        StackTrace = ex.StackTrace
                    },
                    Result = null,
                    FileInfo = null

                };
            }
        }

        
        /// <summary>
        /// Returns an empty string on success and the exception message on failure, and callers
        /// test the result with IsNullOrEmpty. The password is masked in the log line. credentials
        /// is dereferenced before the try, so it must not be null.
        /// </summary>
        private string Login(CredentialsDTO credentials)
        {
            Logger.Debug("START > Login(CredentialsDTO credentials) : login == '" + credentials.Login + "', password == '******'");
            try
            {
                Auth.Login(credentials.Login, credentials.Password, IMPORTER_USER_SESSION_TIMEOUT, false);
                Logger.Debug("END > Login(CredentialsDTO credentials) : return ''[No error messages - OK]");
                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.Error("END > Login(string login, string password) : Error[" + ex.Message + "]", ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// Same contract as Login: an empty string on success and the exception message otherwise.
        /// Exceptions from Auth.Logout are caught and not rethrown.
        /// </summary>
        private string Logout()
        {
            Logger.Debug("START > Logout()");
            try
            {
                Auth.Logout();
                Logger.Debug("END > Logout() : return ''[No error messages - OK]");
                return string.Empty;
            }
            catch (Exception ex)
            { 
                Logger.Error("END > Logout() : Error[" + ex.Message + "]", ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Releases every entry of reservedValues on the given place, by field name and index
        /// value, adding one Success or Failed message per entry. A failed release does not stop
        /// the rest. The list is not cleared, so a second call would release each entry again.
        /// </summary>
        private void ReleaseReservedValues(PublicationPlaceVO pp, List<ELDETEC.GARRIZA.VO.PublicationPlaceSequentialsVO> reservedValues, MetaDocumentDTO metaDocument, List<ResponseMessageDTO> messages)
        {
            foreach (var reserved in reservedValues)
            {
                try
                {
                    Service.ReleaseAutoincrementIndexValue(pp, reserved.PublicationPlaceAutoincrementFieldName, reserved.IndexValue);
                    messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - autonumeracja", ResourceName = "Dokument : '" + metaDocument + "', Miejsca Publikacji - pole autonumerowane '" + reserved.PublicationPlaceAutoincrementFieldName + "'", Message = "Zwolniono wartości [" + reserved.IndexValue + "] dla pola autonumerowanego", Type = ResponseMessageType.Success });
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    messages.Add(new ResponseMessageDTO() { Resource = "Miejsce Publikacji - autonumeracja", ResourceName = "Dokument : '" + metaDocument + "', Miejsca Publikacji - pole autonumerowane '" + reserved.PublicationPlaceAutoincrementFieldName + "'", Message = "Nie udało się zwolnić wartości [" + reserved.IndexValue + "] dla pola autonumerowanego", Type = ResponseMessageType.Failed });
                }
            }
        }


        /// <summary>
        /// Returns the prototype names assigned to documentType: null for a null type, and an empty
        /// list when there are no assignments. Assignments with a null Prototype are logged and
        /// skipped.
        /// </summary>
        private List<string> GetAssignedDefinedFieldPrototypesNames(MetaDocumentTypeVO documentType)
        {
            if (documentType != null)
            {
                var assignedDefinedFields = Service.GetAssignedDefinedFields(documentType);
                if (assignedDefinedFields != null && assignedDefinedFields.Count > 0)
                {
                    List<string> retval = new List<string>();
                    foreach (var assigned in assignedDefinedFields)
                    {
                        if (assigned.Prototype != null)
                        {
                            retval.Add(assigned.Prototype.Name);
                        }
                        else
                            Logger.Warn("AssignedDefinedFieldPrototypeVO have Prototype field equal NULL");
                    }
                    return retval;
                }
                else
                    return new List<string>();
            }
            else
                return null;
        }
        /// <summary>
        /// Returns one past the highest Index among the type's assigned fields, so indices 2, 7 and
        /// 4 give 8. A null type, or a type with no assigned fields, returns -1. The scan starts
        /// from 0, so when every index is zero or negative the result is 1.
        /// </summary>
        private int GetNextFieldIndex(MetaDocumentTypeVO documentType)
        {
            if (documentType != null)
            {
                var assignedDefinedFields = Service.GetAssignedDefinedFields(documentType);
                if (assignedDefinedFields != null && assignedDefinedFields.Count > 0)
                {
                    int retval = 0;
                    foreach (var assigned in assignedDefinedFields)
                    {
                        if (retval < assigned.Index)
                            retval = assigned.Index;
                    }
                    return retval + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Lists the names of all defined field prototypes, or returns an empty list when there are
        /// none. A name stored twice appears twice.
        /// </summary>
        private List<string> GetAllAvailableDefinedFieldsNames()
        {
            var definedFieldPrototypes = Service.GetDefinedFieldPrototypes();
            if (definedFieldPrototypes != null && definedFieldPrototypes.Count > 0)
            {
                List<string> retval = new List<string>();
                foreach (var field in definedFieldPrototypes)
                {
                    retval.Add(field.Name);
                }
                return retval;
            }
            else
                return new List<string>();
        }
        
        /// <summary>
        /// Searches all prototypes, read from the facade on each call, for an exact, case-sensitive
        /// name. The first match wins, and a null or empty name returns null.
        /// </summary>
        private DefinedFieldPrototypeVO GetDefinedFieldPrototypeByName(string fieldName)
        {
            if (!string.IsNullOrEmpty(fieldName))
            {
                var definedFieldPrototypes = Service.GetDefinedFieldPrototypes();
                if (definedFieldPrototypes != null && definedFieldPrototypes.Count > 0)
                {
                    foreach (var dfp in definedFieldPrototypes)
                    {
                        if (dfp.Name == fieldName)
                            return dfp;
                    }
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// Returns the first assignment on documentType whose prototype name equals fieldName
        /// exactly, or null. Each call fetches the assignments again, so AddMetaDocument queries
        /// the facade once for every field it looks up.
        /// </summary>
        private AssignedDefinedFieldPrototypeVO GetAssignedDefinedField(string fieldName, MetaDocumentTypeVO documentType)
        {
            if (!string.IsNullOrEmpty(fieldName) && documentType != null)
            {
                var fields = Service.GetAssignedDefinedFields(documentType);
                if (fields != null && fields.Count > 0)
                {
                    foreach (var assigned in fields)
                    {
                        if (assigned.Prototype != null && assigned.Prototype.Name == fieldName)
                        {
                            return assigned;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Turns a slash-separated path into a chain of new PhraseVO objects and returns the last
        /// segment, with Parent links running back to the first. For "A/B/C" it returns C, whose
        /// Parent is B, whose Parent is A. Split keeps empty entries, so "A//B" gives a middle
        /// phrase with an empty name. Null or empty input returns null.
        /// </summary>
        private PhraseVO PhraseFromPath(string phrasePath)
        {
            if (!string.IsNullOrEmpty(phrasePath))
            {
                var splited = phrasePath.Split('/');
                if (splited != null && splited.Length > 0)
                {

                    PhraseVO retval = null;

                    for (int i = 0; i < splited.Length; i++)
                    {
                        // Each new segment becomes the child of the previous result, so the loop
                        // ends on the deepest segment.
                        PhraseVO tmpParent = new PhraseVO(splited[i]) ;
                        if (retval == null)
                            retval = tmpParent;
                        else
                        {
                            tmpParent.Parent = retval;
                            retval = tmpParent;
                        }
                    }

                    return retval;
                }
            }
            return null;
        }
        /// <summary>
        /// Maps template field type text to the enum by exact, case-sensitive match on three
        /// labels. Any other text, null or empty gives Text.
        /// </summary>
        private ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType GetFieldType(string fieldType)
        {
            if (!string.IsNullOrEmpty(fieldType))
            {
                switch (fieldType)
                {
                    case "Rok":
                        return ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Year;
                    case "Słownik":
                        return ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Dictionary;
                    case "Autonumerowane":
                        return ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Autoincrement;
                    default:
                        return ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Text;
                }
            }
            else
                return ELDETEC.GARRIZA.VO.Enums.PublicationPlaceFieldType.Text;
        }
        /// <summary>
        /// Finds a stored template whose Name and Shortcut both equal the DTO's, and the first
        /// match wins. A null DTO or no match returns null. The templates are read again on every
        /// call.
        /// </summary>
        private PublicationPlacePrototypeVO FindPublicationPlacePrototype(PublicationPlacePrototypeDTO prototypeDTO)
        {
            if (prototypeDTO != null)
            {
                var prototypes = ELDETEC.SOLLALOR.Service.Modules.PublicationPlaces.GetPublicationPlacePrototypes();
                if (prototypes != null && prototypes.Count > 0)
                {
                    foreach (var p in prototypes)
                    {
                        if (p.Name == prototypeDTO.Name && p.Shortcut == prototypeDTO.Shortcut)
                        {
                            return p;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Maps field type text to DefinedFieldType by exact, case-sensitive match. "Text", unknown
        /// strings, null and empty all give Text, so text such as "date" in lower case becomes a
        /// text field without any error.
        /// </summary>
        private ELDETEC.GARRIZA.VO.Enums.DefinedFieldType ToDefinedFieldType(string fieldType)
        {
            if (!string.IsNullOrEmpty(fieldType))
            {
                switch (fieldType)
                {
                    case "Date":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Date;
                    case "DateInterval":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.DualDate;
                    case "TextList":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.TextList;
                    case "LargeText":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.MultilineText;
                    case "Dictionary":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.IntelligentText;
                    case "DictionaryList":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.IntelligentTextList;
                    case "File":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.File;
                    case "FileList":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.FileList;
                    case "Boolean":
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Boolean;
                    default:
                        return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Text;
                }
            }
            else
                return ELDETEC.GARRIZA.VO.Enums.DefinedFieldType.Text;
        }
        /// <summary>
        /// Copies the template DTO into a VO. Separator1 and Separator2 become PrimarySeparator and
        /// SecondarySeparator, the other separators keep their numbers, and each of the six fields
        /// takes its type from GetFieldType. IsSignatureUnique becomes IsPublicationPlaceUnique.
        /// Access is granted as All to one group whose role is looked up by name, the eventer list
        /// starts empty, and the priority comes from the caller. A null DTO returns null.
        /// </summary>
        private PublicationPlacePrototypeVO ToPublicationPlacePrototypeVO(PublicationPlacePrototypeDTO prototypeDTO, long priopity)
        {
            if (prototypeDTO != null)
            {
                var retval = new PublicationPlacePrototypeVO()
                {
                    Name = prototypeDTO.Name,
                    Shortcut = prototypeDTO.Shortcut,
                    PrimarySeparator = prototypeDTO.Separator1,
                    Field1 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field1Name,
                        FieldType = GetFieldType(prototypeDTO.Field1Type),
                    },
                    SecondarySeparator = prototypeDTO.Separator2,
                    Field2 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field2Name,
                        FieldType = GetFieldType(prototypeDTO.Field2Type),
                    },
                    Separator3 = prototypeDTO.Separator3,
                    Field3 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field3Name,
                        FieldType = GetFieldType(prototypeDTO.Field3Type),
                    },
                    Separator4 = prototypeDTO.Separator4,
                    Field4 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field4Name,
                        FieldType = GetFieldType(prototypeDTO.Field4Type),
                    },
                    Separator5 = prototypeDTO.Separator5,
                    Field5 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field5Name,
                        FieldType = GetFieldType(prototypeDTO.Field5Type),
                    },
                    Separator6 = prototypeDTO.Separator6,
                    Field6 = new ELDETEC.Savant.Globals.VO.Unique.PublicationPlaceFieldPrototypeVO()
                    {
                        FieldName = prototypeDTO.Field6Name,
                        FieldType = GetFieldType(prototypeDTO.Field6Type),
                    },
                    IsPublicationPlaceUnique = prototypeDTO.IsSignatureUnique,
                    Priority = priopity,
                    UserEventer = null,
                    EventerList = new List<AccessVO>(),
                    AccessList = new List<AccessVO>()
                    {
                        new AccessVO() { Allow = ELDETEC.GARRIZA.VO.Enums.AccessType.All, Group="Wszyscy", Role=ELDETEC.Savant.Security.Helpers.GatewayHelpers.GetRoleVObyName("Wszyscy") }
                    }
                };
                return retval;
            }
            else
                return null;
        }
        /// <summary>
        /// Copies the six field values and resolves the template through
        /// FindPublicationPlacePrototype, so Prototype is null when no stored template matches. A
        /// null DTO returns null, and AddMetaDocument passes that result on to the uniqueness
        /// check.
        /// </summary>
        private PublicationPlaceVO ToPublicationPlaceVO(PublicationPlaceDTO publicationPlaceDTO)
        {
            if (publicationPlaceDTO != null)
            {
                var retval = new PublicationPlaceVO()
                {
                    Prototype = FindPublicationPlacePrototype(publicationPlaceDTO.Prototype),
                    FieldValue1 = publicationPlaceDTO.Field1Value,
                    FieldValue2 = publicationPlaceDTO.Field2Value,
                    FieldValue3 = publicationPlaceDTO.Field3Value,
                    FieldValue4 = publicationPlaceDTO.Field4Value,
                    FieldValue5 = publicationPlaceDTO.Field5Value,
                    FieldValue6 = publicationPlaceDTO.Field6Value
                };
                return retval;
            }
            else
                return null;
        }
    }
}
