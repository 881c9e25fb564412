namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
    /// <summary>
    /// Tutti gli errori dell'applicazione
    /// </summary>
    public enum ErrorMessage
    {
        /// <summary>
        /// Values are implicit integers in declaration order, starting at 0 here. Inserting or
        /// reordering a member renumbers every member after it, which matters wherever a code is
        /// kept or passed as a number.
        /// </summary>
        ACCESS_DENIED,
        LEX_PATH_IS_INVALID,
        LEX_IS_NOT_READY,
        LEX_OPEN_FAILED,
        LEX_METHOD_IS_DEPRECATED,
        LEX_OUT_OF_MEMORY,
        LEX_SKCONDLL_CORRUPTED_OR_MISSING,
        LEX_INCOPATIBLE_SKCON,
        LEX_FATAL_ERROR,
        LEX_SUPER_FATAL_ERROR,
        LEX_UNKNOWN_ERROR,
        NO_IFILTER,
        DATE_IS_INVALID,
        ITEM_NOT_FOUND,
        ITEM_ALREADY_EXISTS,
        ITEMS_ALREADY_EXISTS,
        ITEM_ALREADY_ASSINGED,
        ITEM_IS_SYSTEM,
        ITEM_IN_USE,
        ITEM_IN_USE_SET_FORCE,
        ITEM_FIELD_IN_USE,
        KIND_IS_MISSING_FIELDS,
        CONTAINS_RESTRICTED_CHARS,
        TOO_MANY_ITEMS_EXIST,
        GUI_ARGUMENT_EXCEPTION,
        UNKNOWN,
        INVALID_ARGUMENTS,
        FATAL,
        SHOULD_LEAVE_AT_LEAST_ONE_SORTABLE_FIELD,
        CANNOT_REMOVE_CUSTOM_FIELD,
        DICTIONARY_ALREADY_EXISTS,
        DICTIONARY_DOES_NOT_EXISTS,
        DICTIONARY_IS_USED,
        DICTIONARY_WORD_IS_USED,
        WRONG_DICTIONARY_TYPE,
        // 018 Lex integration: the Intranet library's return codes and the online server's error
        ErrorLexIntegration,
        ErrorLexIntegrationBadResult,
        ErrorLexIntegrationIniNotFound,
        ErrorLexIntegrationIniHostnameProblem,
        ErrorLexIntegrationUnknowProblem,
        ErrorLexIntegrationJnksmOpenIssue,
        ErrorLexIntegrationSerialNumberError,
        ErrorLexIntegrationSignatureIncorrect,
        ErrorLexIntegrationLicenceToUnifideProblem,
        ErrorLexIntegrationUnknownError,
        LexError
    }
}
