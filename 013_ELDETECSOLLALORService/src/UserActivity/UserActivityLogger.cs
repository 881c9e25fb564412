/*
 * Writes one info-level log4net entry per user activity. The entry is a comma-separated Polish
 * message built from the action label, the file name if any, the document ID, the publication
 * place, the title, the user login and the action time.
 */
using log4net;
using log4net.Config;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.UserActivity
{

    public static class UserActivityLogger
    {

        private static ILog _logger;
        /// <summary>
        /// The logger is resolved on first access and cached in _logger.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(UserActivityLogger)));
            }
        }

        public static void UserActivityLog(UserActivityVO userActivity)
        {
            PublicationPlaceVO publicationPlace = userActivity.Document.GetPublicationPlaceVO();
            string documentTitle = userActivity.Document.GetDocumentTitle();

            // The file name part is left out when FileName is null or empty. The publication place
            // is appended through its string conversion.
            string userActivityLogMsg =
                    "akcja: " + UserActivityActions.ActionToStringConvert(userActivity.ActionNumber)
                    + (!string.IsNullOrEmpty(userActivity.FileName) ? ", nazwa pliku: " + userActivity.FileName : "")
                    + ", ID dokumentu: " + ((UniqueObjectVO)userActivity.Document).ID
                    + ", publikator dokumentu: " + publicationPlace
                    + ", tytuł dokumentu: " + documentTitle
                    + ", użytkownik: " + userActivity.User.Login
                    + ", czas akcji: " + userActivity.ActionTime.ToDateTime();

            Logger.Info(userActivityLogMsg);
        }

    }
}
