/*
 * Its message joins the USER_ERROR type, an ErrorMessage and optional text with '|'. Extra detail
 * travels in Exception.Data: SetExceptionInfo writes under any key, but GetExceptionInfo reads
 * only EXCEPTION_INFO_KEY, so a value stored under another key is not returned.
 */
using System;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
  public class SollalorUserException: Exception
  {
    public const string EXCEPTION_INFO_KEY = "exInfo";

    public const string USER_OPERATION_ACCESS_DENIED = "User operation access denied";

    public const string PUBLICATION_PLACE = "Publication place";
    public const string DOCUMENT_WITH_THE_SAME_PUBLICATION_PLACE = "Document have the same publication place";
    public const string DOCUMENTS_WITH_THE_SAME_PUBLICATION_PLACE = "Documents have the same publication place";

    /// <summary>
    /// The message format is "USER_ERROR|error|text", and the trailing '|' is kept even when no text is
    /// given.
    /// </summary>
    public SollalorUserException(ErrorMessage error): base(ErrorType.USER_ERROR + "|" + error.ToString() + "|")
    { }

    public SollalorUserException(ErrorMessage error, string text) : base(ErrorType.USER_ERROR + "|" + error.ToString() + "|" + text)
    { }

    /// <summary>
    /// Returns null when there is no entry under EXCEPTION_INFO_KEY; otherwise the stored value
    /// converted to a string.
    /// </summary>
    public string GetExceptionInfo()
    {
      if (Data != null && Data.Contains(EXCEPTION_INFO_KEY))
      {
        return Convert.ToString(Data[EXCEPTION_INFO_KEY]);
      }

      return null;
    }

    /// <summary>
    /// Overwrites an existing value for the key, where Data.Add alone would throw on a duplicate.
    /// </summary>
    public void SetExceptionInfo(string key, string value)
    {
      if (Data != null)
      {
        if (Data.Contains(key))
          Data[key] = value;
        else
          Data.Add(key, value);
      }
    }

  }
}
