/*
 * Defines the integer result codes for setup: positive values from 10001 to 10006 report outcomes
 * that are not failures, and negative values report failures, so the sign alone separates the two
 * sets.
 */
namespace ELDETEC.SOLLALOR.Setup
{
    /// <summary>
    /// The values run consecutively from 10001, and several of them describe a database that was
    /// left unchanged rather than a completed create or update.
    /// </summary>
    public class SetupCorrectResults
    {
        public const int DATABASE_CREATED                       = 10001;
        public const int DATABASE_UPDATED                       = 10002;
        public const int CANNOT_UPDATE_DATABASE_BECOUSE_UNKNOWN_VERSION = 10003;
        public const int DATABASE_IN_CURRENT_VERSION_ALREADY_EXISTS = 10004;
        public const int DATABASE_COULD_BE_UPDATED_ONLY_MANUALLY = 10005;
        public const int DATABASE_IN_NEVER_VERSION_ALREADY_EXISTS = 10006;
    }

    /// <summary>
    /// Error codes are negative and spaced by 100, running from -1100 to -2400 with no gaps and no
    /// repeated value.
    /// </summary>
    public class SetupErrors
    {
        public const int USER_IMPORT_FAILED = -1100;
        public const int INIT_LUCENE_FAILED = -1200;
        public const int CREATION_BIP_DATABASES_FAILED = -1300;
        public const int DROP_SOLLALOR_DATABASE_FAILED = -1400;
        public const int CREATION_SOLLALOR_DATABASE_FAILED = -1500;
        public const int CHANGE_ADMIN_PASSWORD_FAILED = -1600;
        public const int UPDATE_DATABASE_FAILED = -1700;
        public const int UNHANDLED_EXCEPTION = -1800;
        public const int DROP_BIP_DATABASE_FAILED = -1900;
        public const int GET_DOCUMENTS_WITH_EXTENSION_FAILED = -2000;
        public const int UPDATE_VERSION_LATER_THEN_LICENSE = -2100;
        public const int UPDATE_VERSION_CHECK_PARAM_ERROR = -2200;

        public const int NO_LICENSE_FILE_FOUND_ERROR = -2300;
        public const int LICENSE_FILE_IS_DAMAGED_ERROR = -2400;
    }
}
