using System;
using System.Security.Cryptography;
using System.Text;

namespace ELDETEC.SOLLALOR.Utils.Authorization
{
    /// <summary>
    /// Generar encripted passwords and salt numbers
    /// Supports only fixed input (UTF-8) length and fixed algorithm type (SHA512)
    /// </summary>
    public static class Cryptographer
    {
        /// <summary>
        /// Default salt number size in bytes
        /// </summary>
        public const int SALT_DEFAULT_SIZE = 4;

        /// <summary>
        /// Every overload without an algorithm parameter uses this value. Hashes stored under it
        /// only verify when IsPasswordCorrect is given the same algorithm.
        /// </summary>
        public const CryptographerAlgorithm DEFAULT_ALGORITHM = CryptographerAlgorithm.SHA512;

        /// <summary>
        /// Hash password with SHA512 algorithm
        /// </summary>
        /// <param name="password">Password to hash</param>
        /// <returns>Encrypted password</returns>
        public static byte[] HashPassword(string password)
        {
            return HashPassword(password, DEFAULT_ALGORITHM);
        }

        /// <summary>
        /// Hash password with defined SHA algorithm
        /// </summary>
        /// <param name="password">Password to hash</param>
        /// <param name="algorithm"></param>
        /// <returns>Encrypted password</returns>
        public static byte[] HashPassword(string password, CryptographerAlgorithm algorithm)
        {
            // Null and empty passwords both raise this exception rather than hashing to a fixed
            // value.
            if (string.IsNullOrEmpty(password))
                throw new NullOrEmptyPasswordException("Password can not be NULL or EMPTY");

            // UTF-8 fixes the byte form of the password, so the same text always gives the same
            // hash. A different encoding would change the hash of any non-ASCII password.
            var buffer = Encoding.UTF8.GetBytes(password);

            var shaManaged = GetAlgorithm(algorithm);

            var hashPassword = shaManaged.ComputeHash(buffer);

            return hashPassword;
        }

        /// <summary>
        /// Generate salt number with default size value
        /// </summary>
        /// <returns>Salt number</returns>
        public static byte[] GenerateSalt()
        {
            return GenerateSalt(SALT_DEFAULT_SIZE);
        }

        /// <summary>
        /// Generate salt number
        /// </summary>
        /// <param name="size">Size of resulting salt number</param>
        /// <returns>Salt number</returns>
        public static byte[] GenerateSalt(int size)
        {
            // A negative size throws when the array is created. A size of 0 gives an empty salt,
            // which HashAndSaltPassword then rejects.
            var buffer = new byte[size];

            var rngCryptoServiceProvider = new RNGCryptoServiceProvider();

            // GetNonZeroBytes leaves no 0x00 bytes, so each salt byte lies in 1..255. With the
            // default size of 4 this gives 4 such bytes.
            rngCryptoServiceProvider.GetNonZeroBytes(buffer);

            return buffer;
        }

        /// <summary>
        /// Hash password with generating salt number by default algorithm (SHA512) and default salt lenght (4)
        /// </summary>
        /// <param name="password">Password to hash</param>
        /// <returns>Result of hashing and salting password and salt</returns>
        public static CryptographerResultVO HashAndSaltPassword(string password)
        {
            // The salt is returned together with the hash and must be stored with it, because the
            // password cannot be checked without the same salt.
            var salt = GenerateSalt();

            var result = new CryptographerResultVO(HashAndSaltPassword(password, salt), salt);

            return result;
        }

        /// <summary>
        /// Hash and salt password
        /// </summary>
        /// <param name="password">Password to hash</param>
        /// <param name="salt">Salt number</param>
        /// <returns>Hashed and salted password</returns>
        public static byte[] HashAndSaltPassword(string password, byte[] salt)
        {
            return HashAndSaltPassword(password, salt, DEFAULT_ALGORITHM);
        }

        /// <summary>
        /// Hash and salt password
        /// </summary>
        /// <param name="password">Password to hash</param>
        /// <param name="salt">Salt number</param>
        /// <param name="algorithm"></param>
        /// <returns>Hashed and salted password</returns>
        public static byte[] HashAndSaltPassword(string password, byte[] salt, CryptographerAlgorithm algorithm)
        {
            if (string.IsNullOrEmpty(password))
                throw new NullOrEmptyPasswordException("Password can not be NULL or EMPTY");

            // A salt is required here, so an unsalted hash always goes through HashPassword
            // instead.
            if (salt == null || salt.Length <= 0)
                throw new NullOrEmptySaltException("Salt can not be NULL or EMPTY");

            var passwordBytes = Encoding.UTF8.GetBytes(password);

            // The hash input is the password bytes followed by the salt bytes. For example, "ab"
            // with a 4-byte salt gives 6 bytes: a, b, s0, s1, s2, s3. Verification only matches if
            // this order stays the same.
            var compound = new byte[passwordBytes.Length + salt.Length];

            for (var i = 0; i < passwordBytes.Length; i++)
                compound[i] = passwordBytes[i];

            for (var i = 0; i < salt.Length; i++)
                compound[passwordBytes.Length + i] = salt[i];

            var shaManaged = GetAlgorithm(algorithm);

            var hashAndSaltPassword = shaManaged.ComputeHash(compound);

            return hashAndSaltPassword;
        }

        /// <summary>
        /// Test whether the given password is correct by hashBank it and salBank it with salt number gained from database
        /// </summary>
        /// <param name="password">Password to test</param>
        /// <param name="originalHashedSaltedPassword">original password that been hashed and salted already</param>
        /// <param name="salt">Salt number of password</param>
        /// <returns>TRUE if original and hashed and salted passwords are equal, FALSE otherwise</returns>
        public static bool IsPasswordCorrect(string password, byte[] originalHashedSaltedPassword, byte[] salt)
        {
            return IsPasswordCorrect(password, originalHashedSaltedPassword, salt, DEFAULT_ALGORITHM);
        }

        /// <summary>
        /// Test whether the given password is correct by hashing it and salting it with salt number gained from database
        /// </summary>
        /// <param name="password">Password to test</param>
        /// <param name="originalHashedSaltedPassword">Original password that been hashed and salted already</param>
        /// <param name="salt">Salt number of password</param>
        /// <param name="algorithm"></param>
        /// <returns>TRUE if original and hashed and salted passwords are equal, FALSE otherwise</returns>
        public static bool IsPasswordCorrect(string password, byte[] originalHashedSaltedPassword, byte[] salt, CryptographerAlgorithm algorithm)
        {
            // A null or empty password or salt throws from HashAndSaltPassword instead of
            // returning false.
            var hashedSaltedPassword = HashAndSaltPassword(password, salt, algorithm);

            return AreBytesEqual(originalHashedSaltedPassword, hashedSaltedPassword);
        }

        /// <summary>
        /// Compare two byte[] instances
        /// </summary>
        /// <param name="bytes1">First byte[] object</param>
        /// <param name="bytes2">Second byte[] object</param>
        /// <returns>True if two byte[] instances are equal, false otherwise</returns>
        public static bool AreBytesEqual(byte[] bytes1, byte[] bytes2)
        {
            // Null or empty arrays always compare as unequal, even when both are empty.
            if (bytes1 == null || bytes2 == null)
                return false;

            if (bytes1.Length == 0 || bytes2.Length == 0)
                return false;

            if (bytes1.Length != bytes2.Length)
                return false;

            // Differences are OR-accumulated over the full length, so the loop never stops at the
            // first mismatching byte.
            var diff = 0;
            for (var i = 0; i < bytes1.Length; i++)
            {
                diff |= bytes1[i] ^ bytes2[i];
            }

            return diff == 0;
        }

        /// <summary>
        /// Convert bytes to string
        /// </summary>
        /// <param name="bytes">Bytes</param>
        /// <returns>String</returns>
        public static string BytesToString(byte[] bytes)
        {
            // Base64 output. StringToBytes reads UTF-8 text, so it does not turn this string back
            // into these bytes. Convert.ToBase64String throws on null.
            var output = Convert.ToBase64String(bytes);
            return output;
        }

        /// <summary>
        /// Convert text to bytes
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns>Bytes</returns>
        public static byte[] StringToBytes(string text)
        {
            var output = Encoding.UTF8.GetBytes(text);
            return output;
        }

        /// <summary>
        /// A new hash object is created on every call. Output sizes: SHA1 20, SHA256 32, SHA384 48,
        /// SHA512 64 and MD5 16 bytes. Any other enum value throws.
        /// </summary>
        private static HashAlgorithm GetAlgorithm(CryptographerAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case CryptographerAlgorithm.SHA1:
                    {
                        return new SHA1Managed();
                    }
                case CryptographerAlgorithm.SHA256:
                    {
                        return new SHA256Managed();
                    }
                case CryptographerAlgorithm.SHA384:
                    {
                        return new SHA384Managed();
                    }
                case CryptographerAlgorithm.SHA512:
                    {
                        return new SHA512Managed();
                    }
                case CryptographerAlgorithm.MD5:
                    {
                        return new MD5CryptoServiceProvider();
                    }
                default:
                    {
                        throw new AlgorithmNotRecognizedException();
                    }
            }
        }
    }

    /// <summary>
    /// Result value object of hashing and salting password
    /// </summary>
    public class CryptographerResultVO
    {
        /// <summary>
        /// Hashed and salted password
        /// </summary>
        public byte[] hashedSaltedPassword = null;

        /// <summary>
        /// Salt number
        /// </summary>
        public byte[] salt = null;

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="hashedSaltedPassword"></param>
        /// <param name="salt"></param>
        public CryptographerResultVO(byte[] hashedSaltedPassword, byte[] salt)
        {
            this.hashedSaltedPassword = hashedSaltedPassword;
            this.salt = salt;
        }

        /// <summary>
        /// Write object properties to string
        /// </summary>
        /// <returns>This object as string</returns>
        public override string ToString()
        {
            // Throws if either field is null, since BytesToString does not accept null.
            var output = "Password: " + Cryptographer.BytesToString(hashedSaltedPassword) + ", Salt: " + Cryptographer.BytesToString(salt);
            return output;
        }
    }

    #region Exceptions

    /// <summary>
    /// Raised by GetAlgorithm for any CryptographerAlgorithm value it does not map.
    /// </summary>
    public class AlgorithmNotRecognizedException : ApplicationException
    {
        public AlgorithmNotRecognizedException()
            : base() { }

        public AlgorithmNotRecognizedException(string message)
            : base(message) { }

        public AlgorithmNotRecognizedException(string message, Exception ex)
            : base(message, ex) { }
    }

    public class NullOrEmptyPasswordException : ApplicationException
    {
        public NullOrEmptyPasswordException()
            : base() { }

        public NullOrEmptyPasswordException(string message)
            : base(message) { }

        public NullOrEmptyPasswordException(string message, Exception ex)
            : base(message, ex) { }
    }

    public class NullOrEmptySaltException : ApplicationException
    {
        public NullOrEmptySaltException()
            : base() { }

        public NullOrEmptySaltException(string message)
            : base(message) { }

        public NullOrEmptySaltException(string message, Exception ex)
            : base(message, ex) { }
    }

    #endregion
}
