/*
 * Encrypts and decrypts strings with one shared static passphrase. The public EncryptString and
 * DecryptString pass it to private overloads, which derive a Triple DES key from it and exchange
 * data as Base64 text. Init replaces the passphrase for the whole process, so it has to run before
 * any value that must be read back is encrypted, and both directions must see the same passphrase.
 */
using System.Security.Cryptography;
using System.Text;

namespace BELNOLIO.Utils
{
    public class Encryption
    {
        private static string cry = "PLACEHOLDER_PASSPHRASE";

        internal static string Cry { get => cry; set => cry = value; }

        /// <summary>
        /// Krypterar i triple DES
        /// </summary>
        public static string EncryptString(string message)
        {
            return EncryptString(message, cry);
        }

        /// <summary>
        /// Dekrypterar i triple DES
        /// </summary>
        public static string DecryptString(string message)
        {
            return DecryptString(message, cry);
        }

        /// <summary>
        /// Initsiera krypteringen med en ny nyckel
        /// </summary>
        public static void Init(string p)
        {
            Cry = p;
        }

        private static string EncryptString(string message, string passphrase)
        {
            var key = passphrase;
            var encoding = new UTF8Encoding();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            // The key is the 16-byte MD5 hash of the UTF-8 passphrase, which Triple DES accepts as
            // a two-part key.
            byte[] pwdHash = hashMD5.ComputeHash(encoding.GetBytes(key));

            TripleDESCryptoServiceProvider desEncrypt = new TripleDESCryptoServiceProvider();
            desEncrypt.Key = pwdHash;
            // ECB mode uses no IV, so the same message and passphrase always give the same
            // ciphertext.
            desEncrypt.Mode = CipherMode.ECB;
            desEncrypt.Padding = PaddingMode.PKCS7;

            byte[] data = encoding.GetBytes(message);

            byte[] result;
            try
            {
                result = desEncrypt.CreateEncryptor().TransformFinalBlock(
                                        data, 0, data.Length);
            }
            finally
            {
                // Roensa at all information about the algorithm from memory.
                desEncrypt.Clear();
                hashMD5.Clear();
            }
            // Example: "abc" is 3 UTF-8 bytes, PKCS7 pads it to one 8-byte block, and Base64 turns
            // that block into 12 characters.
            return System.Convert.ToBase64String(result);
        }

        private static string DecryptString(string message, string passphrase)
        {
            var key = passphrase;
            var encoding = new UTF8Encoding();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            byte[] pwdHash = hashMD5.ComputeHash(encoding.GetBytes(key));

            TripleDESCryptoServiceProvider desEncrypt = new TripleDESCryptoServiceProvider();

            desEncrypt.Key = pwdHash;
            desEncrypt.Mode = CipherMode.ECB;
            desEncrypt.Padding = PaddingMode.PKCS7;

            // Input that is not valid Base64 throws FormatException here. A wrong passphrase
            // usually shows up as a CryptographicException on the padding in TransformFinalBlock.
            byte[] data = System.Convert.FromBase64String(message);

            byte[] result;
            try
            {
                result = desEncrypt.CreateDecryptor().TransformFinalBlock(
                                          data, 0, data.Length);
            }
            finally
            {
                // Clear all knowledge of algorithm
                desEncrypt.Clear();
                hashMD5.Clear();
            }
            return encoding.GetString(result);
        }
    }
}
