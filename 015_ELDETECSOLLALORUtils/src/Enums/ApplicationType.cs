/*
 * Application kinds; CollectConnectionStrings chooses which connection-string keys to read by this
 * value.
 */
namespace ELDETEC.SOLLALOR.Utils.Enums
{
  public enum ApplicationType
  {
    SOLLALOR = 1,
    BIP = 2
  }
}
