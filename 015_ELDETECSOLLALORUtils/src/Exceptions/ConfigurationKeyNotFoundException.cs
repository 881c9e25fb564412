/*
 * Exception for a configuration key that could not be read; the message is fixed text followed by
 * the key, which MissingKey also keeps.
 */
using System;

namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
  public class ConfigurationKeyNotFoundException : Exception
  {
    private const string MESSAGE = "Configuration parameter you want to read does not exist! Attempt to read parameter with key == ";

    public readonly string MissingKey = null;

    public ConfigurationKeyNotFoundException(string missingKey)
      : base(MESSAGE + missingKey)
    {
      MissingKey = missingKey;
    }

  }
}
