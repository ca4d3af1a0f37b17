using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonClass
{
    /// <summary>
    /// Decrypts the values a site encrypts with its site key before sending them to the event
    /// server: AES-256 in CBC mode, the 16-byte IV in front of the cipher text, all base64.
    /// </summary>
    public class AesDecrypt
    {
        private byte[] m_key;

        /// <summary>
        /// Derives the 256-bit key from the site key text (its SHA-256) into key.
        /// </summary>
        public void generateKey(string secretKey, byte[] key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(secretKey ?? ""));
                Array.Copy(hash, key, Math.Min(hash.Length, key.Length));
            }
        }

        public void setKey(byte[] key)
        {
            m_key = (byte[])key.Clone();
        }

        /// <summary>
        /// The plain text, or "" when the value is not base64 or does not decrypt with the key.
        /// </summary>
        public string decrypt_string(string encrypted)
        {
            try
            {
                byte[] data = Convert.FromBase64String(encrypted);
                if (m_key == null || data.Length <= 16)
                {
                    return "";
                }
                using (Aes aes = Aes.Create())
                {
                    aes.Key = m_key;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    byte[] iv = new byte[16];
                    Array.Copy(data, iv, 16);
                    aes.IV = iv;
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                        return Encoding.UTF8.GetString(plain);
                    }
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}
