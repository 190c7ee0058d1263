using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace selvoTra.Data.Shared
{
    /// <summary>
    /// Encrypts the secured parts of the configurations (AES, Base64 text) and builds the checksums
    /// that stand for licence codes and user names in requests.
    /// </summary>
    public static class SecurityHelper
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("selvoTra.Data.Shared");
        private const string Passphrase = "selvoTra.SecuredConfiguration";

        public static string Encrypt(string plainText)
        {
            using (var aes = CreateAes())
            using (var output = new MemoryStream())
            {
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                    crypto.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// An empty stored value gives an empty text.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            using (var aes = CreateAes())
            using (var input = new MemoryStream(Convert.FromBase64String(cipherText)))
            using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (var reader = new StreamReader(crypto, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// SHA-256 of the text as lower-case hex; null counts as empty.
        /// </summary>
        public static string CreateCheckSum(string value)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
            }
            return aes;
        }
    }
}
