namespace ELDETEC.Savant.Security.CryptographyUtils
{
    /// <summary>
    /// Enumerator types for cryptography algorithms
    /// </summary>
    public enum CryptographerAlgorithm
    {
        /// <summary>
        /// Members take values 0 to 4 in declaration order, so inserting one shifts later values.
        /// </summary>
        SHA1,
        SHA256,
        SHA384,
        SHA512,
        MD5
    }
}
