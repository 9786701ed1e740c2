/*
 * Turns text into Base64 ciphertext and back with Rijndael, deriving the key and IV each time from
 * the Password field. Encrypt and Decrypt must derive them identically and in the same order, or
 * decryption fails. Accounts uses the pair for the passwords in its XML file.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace JobsFinder
{
    static class Encryptor
    {
        #region Fields

        /// <summary>
        /// Changing this value makes every string encrypted before the change undecryptable.
        /// </summary>
        private static string Password = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Example: abc is 6 UTF-16 bytes, which the default PKCS7 padding fills to one 16-byte
        /// block, returned as 24 Base64 characters.
        /// </summary>
        public static string Encrypt(string InputText)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            // The salt is the ASCII text of the password's length; a 12-character password, for
            // example, gives the bytes of 12.
            byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);
            // Successive GetBytes calls continue one derived stream, so the first 32 bytes become
            // the key and the next 16 the IV.
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(PlainText, 0, PlainText.Length);
            // FlushFinalBlock writes the padded last block; calling ToArray before it would miss
            // that block.
            cryptoStream.FlushFinalBlock();

            byte[] CipherBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(CipherBytes);
        }
        public static string Decrypt(string InputText)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            byte[] EncryptedData = Convert.FromBase64String(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);
            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream(EncryptedData);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

            // Padding makes the ciphertext at least as long as the plaintext, so a buffer the size
            // of the ciphertext holds the result.
            byte[] PlainText = new byte[EncryptedData.Length];

            // A read may return fewer bytes than asked for, so reading goes on until the end.
            int DecryptedCount = 0, count;
            while ((count = cryptoStream.Read(PlainText, DecryptedCount, PlainText.Length - DecryptedCount)) > 0)
            {
                DecryptedCount += count;
            }

            memoryStream.Close();
            cryptoStream.Close();

            return Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);
        }
        #endregion
    }
}
