using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Encrypts the account passwords stored in CommonPassword.ini: DES (CBC, PKCS7 padding) of
    /// the UTF-8 text, written as Base64. The key and IV below are this program's own; text
    /// encrypted with any other key does not decrypt and gives "".
    /// </summary>
    public class DesEncryption
    {
        private static readonly byte[] desKey = Encoding.ASCII.GetBytes("SmTo#K7q");
        private static readonly byte[] desIV = Encoding.ASCII.GetBytes("iV4!sTpw");

        /// <summary>
        /// Base64 of the DES-encrypted text; null is treated as "".
        /// </summary>
        public string DesEncrypt(string plainText)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
            using (DES des = DES.Create())
            using (ICryptoTransform encryptor = des.CreateEncryptor(desKey, desIV))
            {
                byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                return Convert.ToBase64String(cipherBytes);
            }
        }

        /// <summary>
        /// The text DesEncrypt made, or "" when the input is empty, not Base64, not decryptable
        /// with this key (bad padding) or does not decrypt to valid UTF-8.
        /// </summary>
        public string DesDecrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            try
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                using (DES des = DES.Create())
                using (ICryptoTransform decryptor = des.CreateDecryptor(desKey, desIV))
                {
                    byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                    return new UTF8Encoding(false, true).GetString(plainBytes);
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
            catch (ArgumentException)
            {
                // Also covers DecoderFallbackException (invalid UTF-8).
                return string.Empty;
            }
        }
    }
}
