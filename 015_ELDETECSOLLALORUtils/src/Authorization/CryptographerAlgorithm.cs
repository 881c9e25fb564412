/*
 * Enumerates five hash algorithm choices; SHA1, first, is the default zero value.
 */
namespace ELDETEC.SOLLALOR.Utils.Authorization
{
    public enum CryptographerAlgorithm
    {
        SHA1,
        SHA256,
        SHA384,
        SHA512,
        MD5
    }
}
