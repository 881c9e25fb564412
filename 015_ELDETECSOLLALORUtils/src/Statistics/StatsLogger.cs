/*
 * Writes one info-level audit line per document or phrase change, naming the principal on the
 * calling thread as the user. Each method picks a fixed template and fills its @ markers with
 * String.Replace, starting with user and action. Document methods choose the document or draft
 * template by isProject. Phrase methods use one of four phrase templates, and EditPhrase picks
 * among three of them according to what changed.
 */
using System.Threading;
using log4net;

namespace ELDETEC.SOLLALOR.Utils.Statistics
{
  public class StatsLogger
  {
    public const string SOLLALOR_PROJECT = "Wersja Robocza";

    private static ILog _logger = null;
    /// <summary>
    /// Created on first access and then reused.
    /// </summary>
    private static ILog Logger
    {
      get
      {
        if (_logger == null)
        {
          _logger = LogManager.GetLogger(typeof(StatsLogger));
        }
        return _logger;
      }
    }

    private const string DOCUMENT_LOG_PATTERN = "[Użytkownik > @user][Dokument > ID: @docId, Publikator: @docPub][Akcja > @action]";
    private const string PROJECT_LOG_PATTERN = "[Użytkownik > @user][Wersja robocza > ID: @docId][Akcja > @action]";

    private const string PHRASE_LOG_PATTERN = "[Użytkownik > @user][Hasło > Nazwa: \"@phraseName\", Ścieżka: \"@phrasePath\"][Akcja > @action]";
    private const string EDIT_PHRASE_LOG_PATTERN = "[Użytkownik > @user][Hasło > Nazwa: \"@phraseName\", Nowa nazwa: \"@phraseNewName\", Ścieżka: \"@phrasePath\"][Akcja > @action]";
    private const string MOVE_PHRASE_LOG_PATTERN = "[Użytkownik > @user][Hasło > Nazwa: \"@phraseName\", Ścieżka: \"@phrasePath\", Nowa ścieżka: \"@phraseNewPath\"][Akcja > @action]";
    private const string MOVE_AND_EDIT_PHRASE_LOG_PATTERN = "[Użytkownik > @user][Hasło > Nazwa: \"@phraseName\", Nowa nazwa: \"@phraseNewName\", Ścieżka: \"@phrasePath\", Nowa ścieżka: \"@phraseNewPath\"][Akcja > @action]";

    private const string USER_PARAM = "@user";
    private const string ACTION_PARAM = "@action";

    private const string DOC_ID_PARAM = "@docId";
    private const string DOC_PUB_PARAM = "@docPub";

    private const string PHRASE_NAME_PARAM = "@phraseName";
    private const string PHRASE_NEW_NAME_PARAM = "@phraseNewName";
    private const string PHRASE_PATH_PARAM = "@phrasePath";
    private const string PHRASE_NEW_PATH_PARAM = "@phraseNewPath";

    private const string ADD_ACTION = "Dodanie";
    private const string EDIT_ACTION = "Edycja";
    private const string DELETE_ACTION = "Usunięcie";

    /// <summary>
    /// Read on every call, so each line names the principal of the thread that logs it.
    /// </summary>
    private static string CurrentUserName
    {
      get
      {
        return Thread.CurrentPrincipal.Identity.Name;
      }
    }

    public static void AddDocument(string documentId, string documentPublicator, bool isProject)
    {
      string logPattern = isProject ? PROJECT_LOG_PATTERN : DOCUMENT_LOG_PATTERN;

      string log = logPattern.Replace(USER_PARAM, CurrentUserName)
                      .Replace(ACTION_PARAM, ADD_ACTION)
                      .Replace(DOC_ID_PARAM, documentId)
                      .Replace(DOC_PUB_PARAM, documentPublicator);
      Logger.Info(log);
    }

    public static void EditDocument(string documentId, string documentPublicator, bool isProject)
    {
      string logPattern = isProject ? PROJECT_LOG_PATTERN : DOCUMENT_LOG_PATTERN;

      string log = logPattern.Replace(USER_PARAM, CurrentUserName)
                      .Replace(ACTION_PARAM, EDIT_ACTION)
                      .Replace(DOC_ID_PARAM, documentId)
                      .Replace(DOC_PUB_PARAM, documentPublicator);
      Logger.Info(log);
    }

    public static void DeleteDocument(string documentId, string documentPublicator, bool isProject)
    {
      string logPattern = isProject ? PROJECT_LOG_PATTERN : DOCUMENT_LOG_PATTERN;

      string log = logPattern.Replace(USER_PARAM, CurrentUserName)
                      .Replace(ACTION_PARAM, DELETE_ACTION)
                      .Replace(DOC_ID_PARAM, documentId)
                      .Replace(DOC_PUB_PARAM, documentPublicator);
      Logger.Info(log);
    }
    
    /// <summary>
    /// Uses the plain phrase template, which has no new-name or new-path markers.
    /// </summary>
    public static void AddPhrase(string phraseName, string phrasePath)
    {
      string log = PHRASE_LOG_PATTERN.Replace(USER_PARAM, CurrentUserName)
                      .Replace(ACTION_PARAM, ADD_ACTION)
                      .Replace(PHRASE_NAME_PARAM, phraseName)
                      .Replace(PHRASE_PATH_PARAM, phrasePath);
      Logger.Info(log);
    }

    /// <summary>
    /// A change counts only when the new value is non-empty and differs from the old one by ordinal
    /// comparison. Both changes give the move-and-edit line, a name change alone gives the edit
    /// line, a path change alone gives the move line, and no change logs nothing. Example: ("a",
    /// "a", "p", "q") changes only the path, so the move line is logged.
    /// </summary>
    public static void EditPhrase(string phraseName, string phraseNewName, string phrasePath, string phraseNewPath)
    {
      string log = string.Empty;

      if (!string.IsNullOrEmpty(phraseNewName) && phraseName != phraseNewName 
          && !string.IsNullOrEmpty(phraseNewPath) && phrasePath != phraseNewPath)
      {
        log = MOVE_AND_EDIT_PHRASE_LOG_PATTERN.Replace(USER_PARAM, CurrentUserName)
                        .Replace(ACTION_PARAM, EDIT_ACTION)
                        .Replace(PHRASE_NAME_PARAM, phraseName)
                        .Replace(PHRASE_NEW_NAME_PARAM, phraseNewName)
                        .Replace(PHRASE_PATH_PARAM, phrasePath)
                        .Replace(PHRASE_NEW_PATH_PARAM, phraseNewPath);
      }
      else if (!string.IsNullOrEmpty(phraseNewName) && phraseName != phraseNewName)
      {
        log = EDIT_PHRASE_LOG_PATTERN.Replace(USER_PARAM, CurrentUserName)
                        .Replace(ACTION_PARAM, EDIT_ACTION)
                        .Replace(PHRASE_NAME_PARAM, phraseName)
                        .Replace(PHRASE_NEW_NAME_PARAM, phraseNewName)
                        .Replace(PHRASE_PATH_PARAM, phrasePath);
      }
      else if (!string.IsNullOrEmpty(phraseNewPath) && phrasePath != phraseNewPath)
      {
        log = MOVE_PHRASE_LOG_PATTERN.Replace(USER_PARAM, CurrentUserName)
                        .Replace(ACTION_PARAM, EDIT_ACTION)
                        .Replace(PHRASE_NAME_PARAM, phraseName)
                        .Replace(PHRASE_PATH_PARAM, phrasePath)
                        .Replace(PHRASE_NEW_PATH_PARAM, phraseNewPath);
      }

      // log is still empty when no branch matched, so nothing is written.
      if (!string.IsNullOrEmpty(log))
        Logger.Info(log);
    }

    /// <summary>
    /// Passing null as the new name rules out both name branches, so only a path change is logged.
    /// </summary>
    public static void EditPhrasePath(string phraseName, string phrasePath, string phraseNewPath)
    {
      EditPhrase(phraseName, null, phrasePath, phraseNewPath);
    }

    /// <summary>
    /// Same template as AddPhrase, with the delete action.
    /// </summary>
    public static void DeletePhrase(string phraseName, string phrasePath)
    {
      string log = PHRASE_LOG_PATTERN.Replace(USER_PARAM, CurrentUserName)
                      .Replace(ACTION_PARAM, DELETE_ACTION)
                      .Replace(PHRASE_NAME_PARAM, phraseName)
                      .Replace(PHRASE_PATH_PARAM, phrasePath);
      Logger.Info(log);
    }

  }
}
