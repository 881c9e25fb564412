/*
 * Extends strings with Encrypt and Decrypt, which turn text into Base64 ciphertext and back with
 * Rijndael, deriving key and IV from a password and salt through PasswordDeriveBytes. Text is
 * encoded as UTF-16 through Encoding.Unicode on both sides, so both ends must use the same key and
 * salt.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace ELDETEC.Savant.Foundations.Service
{
    public static class StringCryptographyExtensions
    {
        public static string Encrypt(this String text, String key, byte[] salt)
        {
            var bytesText = Encoding.Unicode.GetBytes(text); 
            var pderbyteskey = new PasswordDeriveBytes(key, salt);
            
            // The first 32 derived bytes form a 256-bit key and the next 16 the IV; Decrypt takes
            // them in the same order from a new PasswordDeriveBytes, which is what makes the pair
            // round-trip.
            var cipherBytes = Encrypt(bytesText, pderbyteskey.GetBytes(32), pderbyteskey.GetBytes(16));
            var check = Decrypt(Convert.ToBase64String(cipherBytes), key, salt);
            return Convert.ToBase64String(cipherBytes);
        }

        public static string Decrypt(this String cipherText, string key, byte[] salt)
        {
            var bytesCipher = Convert.FromBase64String(cipherText);
            var pderbyteskey = new PasswordDeriveBytes(key, salt);
            var decryptedBytes = Decrypt(bytesCipher, pderbyteskey.GetBytes(32), pderbyteskey.GetBytes(16));
            
            return Encoding.Unicode.GetString(decryptedBytes);
        }

        private static byte[] Encrypt(byte[] clearData, byte[] key, byte[] iv)
        {
            var cipherStream = new MemoryStream();
            var rijndael = Rijndael.Create();
                rijndael.Key = key;
                rijndael.IV = iv;
            var cs = new CryptoStream(cipherStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(clearData, 0, clearData.Length);
                // Closing the CryptoStream flushes the padded final block into cipherStream;
                // calling ToArray before Close would leave that block out.
                cs.Close();
        
            var cipherData = cipherStream.ToArray();
            return cipherData;
        }

        private static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] iv)
        {
            var clearStream = new MemoryStream();
            var rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = iv;
            var cs = new CryptoStream(clearStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            // Close strips the padding from the last block and throws a CryptographicException
            // when the key, IV or data do not match.
            cs.Close();
            
            var clearData = clearStream.ToArray();
            return clearData;
        }
    }
}
