using System;
using System.Security.Cryptography;
using System.Text;
using System.Security;

namespace ELDETEC.Savant.Security.CryptographyUtils {
	/**
	 * Utility Class. Used to hash and verify passwords.
	 * 
	 * 1) Convert the plain text password to a byte array.
	 * 2) Create a new byte array to hold the plain text byte array combined with random salt bytes.  The salt should be at least 4 bytes.
	 * 3) Hash the combined Array
	 * 4) Return the Hashed Array and the Salt Array
	 * 
	 * Single method is utilized to perform the hashing and salting of the password.  This same method
	 * should be used to compare a passed in password against an existing (DB) has to minimize side effects.
	 * Assuming the same hashing algorithm and the same salt value is supplied, the hash should not change.
	 */
	public static class Cryptographer {

		//Constants
		public const int SALT_DEFAULT_SIZE = 4;
		public const CryptographerAlgorithm DEFAULT_ALGORITHM = CryptographerAlgorithm.SHA512;

		/**
		 * Default Hashing Method
		 * @see HashPassword(password, algorithm)
		*/
		public static byte[] HashPassword(String password) {
			// This passes SHA512 directly, so changing DEFAULT_ALGORITHM does not affect this
			// overload.
			return Cryptographer.HashPassword(password, CryptographerAlgorithm.SHA512);
		}

		/**
		 * Hashs a String version of a password.  Uses the supplide algorithm to hash
		 * @param password The string version of the password to be hashed
		 * @param alogrithm, The algorithm to use to perform the hash.
		 * @return byte[] which represents the hashed version of the password
		 */
		public static byte[] HashPassword(String password, CryptographerAlgorithm algorithm) {
			if (string.IsNullOrEmpty(password)) {
				throw new NullOrEmptyPasswordException("Password can not be NULL or EMPTY");
			}

			// UTF-8 can use several bytes per character, so the byte count may exceed the string
			// length.
			byte[] pass = Encoding.UTF8.GetBytes(password);

			HashAlgorithm algo = GetAlgorithm(algorithm);

			// No salt is added, so the same password and algorithm always give the same hash.
			byte[] hash = algo.ComputeHash(pass);

			return hash;
		}
		
		/////////////////////////////////////////////////////////
		// HashAndSaltPassword Methods (+CryptographerResultVO)
		/////////////////////////////////////////////////////////
		/**
		 * Generates random salt bytes of the default size
		 * @see Cryptographer.GenerateSalt(int size)
		 */
		public static byte[] GenerateSalt() {
			return Cryptographer.GenerateSalt(Cryptographer.SALT_DEFAULT_SIZE);
		}

		/**
		 * Generates a random byte array to be used as salt for a password
		 * @param size Number representing the number of bytes in Salt
		 * @return byte[] filled with random salt bytes (consisting of: 0x01-0xff)
		 */
		public static byte[] GenerateSalt(int size) {
			// A negative size throws OverflowException; a size of 0 yields an empty salt that
			// HashAndSaltPassword rejects.
			byte[] salt = new byte[size];

			// GetNonZeroBytes never yields 0, so each salt byte takes one of 255 values.
			RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

			// Fill the array with a random values.
			rng.GetNonZeroBytes(salt);

			return salt;
		}

		/**
		 * Generates a salt and then hashes the password + salt and returns the hash and salt.
		 * 
		 * @param password The plan text version of the password
		 */
		public static CryptographerResultVO HashAndSaltPassword(String password) {
			byte[] salt = Cryptographer.GenerateSalt();

			// The caller must store both the hash and this salt; the salt is required to verify
			// later.
			CryptographerResultVO result = new CryptographerResultVO(HashAndSaltPassword(password, salt), salt);

			return result;
		}

		/**
		 * Hashs and Salts a password.  Uses the default Algorithm (SHA512Managed)
		 * 
		 * @param password
		 * @salt
		 * @return
		 */
		public static byte[] HashAndSaltPassword(String password, byte[] salt) {
			//Hashing Algo: SHA256, 384, 512
			return Cryptographer.HashAndSaltPassword(password, salt, Cryptographer.DEFAULT_ALGORITHM);
		}
		
		public static byte[] HashAndSaltPassword(String password, byte[] salt, CryptographerAlgorithm algorithm) {
			if(string.IsNullOrEmpty(password)) {
				throw new NullOrEmptyPasswordException("Password can not be NULL or EMPTY");
			}
			if(salt == null || salt.Length <= 0) {
				throw new NullOrEmptySaltException("Salt can not be NULL or EMPTY");
			}

			byte[] pass = Encoding.UTF8.GetBytes(password);

			// Password bytes come first and salt bytes after; verification must use this same
			// order, salt and algorithm or the hash differs. Example: "abc" (3 bytes) with a
			// 4-byte salt gives 7 bytes, salt at indexes 3 to 6.
			byte[] combined = new byte[pass.Length + salt.Length];
			
			//Fill in with the Password bytes
			for(int index = 0; index < pass.Length; index++) combined[index] = pass[index];

			//Fill in with the Salt bytes
			for (int index = 0; index < salt.Length; index++) combined[pass.Length + index] = salt[index];

			HashAlgorithm algo = GetAlgorithm(algorithm);
			byte[] hash = algo.ComputeHash(combined);

			return hash;
		}
		
		////////////////////////////////////////////////
		// IsPasswordCorrect Methods
		///////////////////////////////////////////////

		public static Boolean IsPasswordCorrect(String password, Byte[] originalHashedSaltedPassword, Byte[] salt) {
			return IsPasswordCorrect(password, originalHashedSaltedPassword, salt, DEFAULT_ALGORITHM);
		}

		public static Boolean IsPasswordCorrect(String password, Byte[] originalHashedSaltedPassword, Byte[] salt, CryptographerAlgorithm algorithm) {
			// An empty or null password or salt throws here instead of returning false.
			byte[] attemptedHashedSaltedPassword = Cryptographer.HashAndSaltPassword(password, salt, algorithm);

			return Cryptographer.AreBytesEqual(originalHashedSaltedPassword, attemptedHashedSaltedPassword);
		}

		/// Utility Methods
		//////////////////////////////////////////////////

		/**
		 * Compare two byte arrays
		 */
		public static Boolean AreBytesEqual(byte[] bytes1, byte[] bytes2) {
			if (bytes1 == null || bytes2 == null) return false;
			// Two empty arrays count as unequal, so an empty stored hash never matches any
			// password.
			if (bytes1.Length == 0 || bytes2.Length == 0) return false;
			if (!(bytes1.Length == bytes2.Length)) return false;

			int diff = 0;
			// Differences are ORed together, so every byte is examined even after a mismatch; the
			// result is zero only when all pairs match.
			for (int i = 0; i < bytes1.Length; i++) diff |= bytes1[i] ^ bytes2[i];

			return diff == 0;
		}

		/**
		 * Converts Byte[] to a Base64 String
		 * @param bytes
		 * @return Base64 String version of bytes[]
		 */
		public static String BytesToString(byte[] bytes) {
			string str = Convert.ToBase64String(bytes);

			return str;
		}

		/**
		 * Converts a String into its UTF-8 bytes[]
		 * @param text
		 * @return
		 */
		public static byte[] StringToBytes(String text) {
			byte[] bytes = Encoding.UTF8.GetBytes(text);

			return bytes;
		}

		//Private Methods
		//////////////////////////////////////////////////
		private static HashAlgorithm GetAlgorithm(CryptographerAlgorithm algorithm) {
			switch (algorithm) {
				case CryptographerAlgorithm.SHA1: return new SHA1Managed();
				case CryptographerAlgorithm.SHA256: return new SHA256Managed();
				case CryptographerAlgorithm.SHA384: return new SHA384Managed();
				case CryptographerAlgorithm.SHA512: return new SHA512Managed();
				case CryptographerAlgorithm.MD5: return new MD5CryptoServiceProvider();
				default: break;
			}

			// Reached for any value the switch does not list, such as an integer cast to the enum.
			throw new AlgorithmNotRecognizedException();
		}
	}

	public class CryptographerResultVO {
		public byte[] hashedSaltedPassword = null;
		public byte[] salt = null;

		public CryptographerResultVO(byte[] hashedSaltedPassword, byte[] salt) {
			this.hashedSaltedPassword = hashedSaltedPassword;
			this.salt = salt;
		}

		public override String ToString() {
			// Both fields are Base64-encoded; a null field makes Convert.ToBase64String throw.
			string str = "Password: " + Cryptographer.BytesToString(hashedSaltedPassword) + ", Salt: " + Cryptographer.BytesToString(salt);

			return str;
		}
	}
}
