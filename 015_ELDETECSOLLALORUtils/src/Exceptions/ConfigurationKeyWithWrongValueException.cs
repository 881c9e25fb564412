/*
 * ApplicationException for a rejected configuration value. The key and value replace the @key and
 * @value markers of the message and are also kept in Key and Value.
 */
using System;

namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
  public class ConfigurationKeyWithWrongValueException : ApplicationException
  {
    private const string MESSAGE = "Configuration parameter has wrong value[KEY == @key, VALUE == @value]";

    public readonly string Key = null;

    public readonly string Value = null;

    public ConfigurationKeyWithWrongValueException(string key, string value)
      : base(MESSAGE.Replace("@key", key).Replace("@value", value))
    {
      Key = key;
      Value = value;
    }

  }
}
