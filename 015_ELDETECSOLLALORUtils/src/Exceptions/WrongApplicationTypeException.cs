/*
 * ApplicationException for an unsupported application type; the type text replaces @type@ in the
 * message and is kept in WrongAppType.
 */
using System;

namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
  public class WrongApplicationTypeException : ApplicationException
  {
    private const string MESSAGE = "Wrong application type[\"@type@\"]! Should by \"SOLLALOR\" or \"BIP\".";

    public readonly string WrongAppType = string.Empty;

    public WrongApplicationTypeException(string appType) : base(MESSAGE.Replace("@type@", appType))
    {
      WrongAppType = appType;
    }

  }
}
