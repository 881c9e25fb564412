/*
 * Defines the service's error codes as one enum, each name pinned to an explicit integer running
 * from 0 to 28 without gaps.
 */
namespace ELDETEC.SOLLALOR.Service
{
    /// <summary>
    /// Explicit values keep each name's number fixed if members are reordered; C# allows two names
    /// to share a value, so a new member needs an unused number such as 29.
    /// </summary>
    public enum ErrorMessage
    {
        ACCESS_DENIED = 0,
        LEX_PATH_IS_INVALID = 1,
        LEX_IS_NOT_READY = 2,
        LEX_OPEN_FAILED = 3,
        LEX_METHOD_IS_DEPRECATED = 4,
        LEX_OUT_OF_MEMORY = 5,
        LEX_SKCONDLL_CORRUPTED_OR_MISSING = 6,
        LEX_INCOPATIBLE_SKCON = 7,
        LEX_FATAL_ERROR = 8,
        LEX_SUPER_FATAL_ERROR = 9,
        LEX_UNKNOWN_ERROR = 10,
        NO_IFILTER = 11,
        DATE_IS_INVALID = 12,
        ITEM_NOT_FOUND = 13,
        ITEM_ALREADY_EXISTS = 14,
        ITEMS_ALREADY_EXISTS = 15,
        ITEM_ALREADY_ASSINGED = 16,
        ITEM_IS_SYSTEM = 17,
        ITEM_IN_USE = 18,
        ITEM_IN_USE_SET_FORCE = 19,
        KIND_IS_MISSING_FIELDS = 20,
        CONTAINS_RESTRICTED_CHARS = 21,
        TOO_MANY_ITEMS_EXIST = 22,
        GUI_ARGUMENT_EXCEPTION = 23,
        UNKNOWN = 24,
        INVALID_ARGUMENTS = 25,
        FATAL = 26,
        SHOULD_LEAVE_AT_LEAST_ONE_SORTABLE_FIELD = 27,
        CANNOT_REMOVE_CUSTOM_FIELD = 28
    }
}
