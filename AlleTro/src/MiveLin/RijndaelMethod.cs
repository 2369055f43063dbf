/*
 * Symmetric encryption helpers for byte arrays, strings and files, built on the platform Rijndael
 * class with its default CBC mode and PKCS7 padding. The password overloads turn a password into a
 * 32-byte key and a 16-byte IV, then pass them to the core byte-array Encrypt or Decrypt. Data
 * encrypted by one overload must be decrypted by its matching overload: strings go through UTF-16
 * and Base64, while byte and file overloads do not.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MiveLin
{
    public class RijndaelMethod 
    {
        #region METHODS
        /// <summary>
        /// Encrypted bytes appear in msData only after Close flushes the final padded block, so
        /// ToArray must come after Close or the output is cut short.
        /// </summary>
        public static byte[] Encrypt(byte[] baData, byte[] baKey, byte[] baIV)
        {
            MemoryStream msData = new MemoryStream();
            Rijndael RijndaelProvider = Rijndael.Create();

            RijndaelProvider.Key = baKey;
            RijndaelProvider.IV = baIV;

            CryptoStream csEncryptedStream = new CryptoStream(msData, RijndaelProvider.CreateEncryptor(), CryptoStreamMode.Write);
            csEncryptedStream.Write(baData, 0, baData.Length);
            csEncryptedStream.Close();


            return msData.ToArray();
        }

        /// <summary>
        /// Example: a 10-character string becomes 20 UTF-16 bytes. Padding takes it to 32 bytes of
        /// ciphertext, which is returned as a 44-character Base64 string.
        /// </summary>
        public static string Encrypt(string sInputText, string Password)
        {
            byte[] baData = Encoding.Unicode.GetBytes(sInputText);

            // PasswordDeriveBytes returns a continuing stream of bytes. The first 32 become the
            // key and the next 16 the IV, and every overload draws them in that same order, so one
            // password always gives the same key and IV pair.
            PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(Password, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
            byte[] baEncrypted = Encrypt(baData, pdbKeys.GetBytes(32), pdbKeys.GetBytes(16));

            return Convert.ToBase64String(baEncrypted);
        }

        public static byte[] baEncrypt(byte[] baInputData, string sPassword)
        {
            PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(sPassword, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
            return Encrypt(baInputData, pdbKeys.GetBytes(32), pdbKeys.GetBytes(16));
        }

        /// <summary>
        /// Streams the input file through the encryptor, so the whole file never has to be held in
        /// memory.
        /// </summary>
        public static void Encrypt(string sPathInputFile, string sPathOutputFile, string sPassword)
        {
            FileStream fsInput = new FileStream(sPathInputFile, FileMode.Open, FileAccess.Read);
            FileStream fsOutput = new FileStream(sPathOutputFile, FileMode.Create, FileAccess.Write);

            PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(sPassword, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
            Rijndael RijndaelProvider = Rijndael.Create();

            RijndaelProvider.Key = pdbKeys.GetBytes(32);
            RijndaelProvider.IV = pdbKeys.GetBytes(16);

            CryptoStream cryptostream = new CryptoStream(fsOutput, RijndaelProvider.CreateEncryptor(), CryptoStreamMode.Write);

            int BufferSize = 4096;
            byte[] Buffer = new byte[BufferSize];
            int ReadCount;

            // The input is read in 4096-byte chunks until Read returns 0. A 10000-byte file gives
            // reads of 4096, 4096 and 1808 bytes, then one write of zero bytes.
            do
            {
                ReadCount = fsInput.Read(Buffer, 0, BufferSize);
                cryptostream.Write(Buffer, 0, ReadCount);

            } while (ReadCount != 0);

            // Closing the CryptoStream writes the padded last block and also closes fsOutput
            // beneath it.
            cryptostream.Close();
            fsInput.Close();
        }



        /// <summary>
        /// Mirror of Encrypt. With a wrong key or altered data, the failure usually comes at Close,
        /// when the padding is checked.
        /// </summary>
        public static byte[] Decrypt(byte[] baCipherData, byte[] baKey, byte[] baIV)
        {
            MemoryStream msData = new MemoryStream();
            Rijndael RijndaelProvider = Rijndael.Create();

            RijndaelProvider.Key = baKey;
            RijndaelProvider.IV = baIV;

            CryptoStream csDecryptedStream = new CryptoStream(msData, RijndaelProvider.CreateDecryptor(), CryptoStreamMode.Write);
            csDecryptedStream.Write(baCipherData, 0, baCipherData.Length);
            csDecryptedStream.Close();

            return msData.ToArray();
        }

        /// <summary>
        /// Returns null if the input is not valid Base64 or decryption throws, so callers must
        /// check for null. The UTF-16 decoding sits outside the try block.
        /// </summary>
        public static string Decrypt(string sInputText, string sPassword)
        {
            byte[] baData;

            try
            {
                byte[] baCipherData = Convert.FromBase64String(sInputText);

                PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(sPassword, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
                baData = Decrypt(baCipherData, pdbKeys.GetBytes(32), pdbKeys.GetBytes(16));
            }
            catch (Exception)
            {
                return null;
            }

            return Encoding.Unicode.GetString(baData);
        }

        public static byte[] Decrypt(byte[] baCipherData, string sPassword)
        {
            PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(sPassword, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
            return Decrypt(baCipherData, pdbKeys.GetBytes(32), pdbKeys.GetBytes(16));
        }

        /// <summary>
        /// Mirror of the file Encrypt, with the same key derivation. A padding failure surfaces
        /// when cryptostream is closed.
        /// </summary>
        public static void Decrypt(string sPathInputFile, string sPathOutputFile, string sPassword)
        {
            FileStream fsInput = new FileStream(sPathInputFile, FileMode.Open, FileAccess.Read);
            FileStream fsOutput = new FileStream(sPathOutputFile, FileMode.Create, FileAccess.Write);

            PasswordDeriveBytes pdbKeys = new PasswordDeriveBytes(sPassword, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });

            Rijndael RijndaelProvider = Rijndael.Create();

            RijndaelProvider.Key = pdbKeys.GetBytes(32);
            RijndaelProvider.IV = pdbKeys.GetBytes(16);

            CryptoStream cryptostream = new CryptoStream(fsOutput, RijndaelProvider.CreateDecryptor(), CryptoStreamMode.Write);

            int BufferSize = 4096;
            byte[] Buffer = new byte[BufferSize];
            int ReadCount;

            do
            {
                ReadCount = fsInput.Read(Buffer, 0, BufferSize);
                cryptostream.Write(Buffer, 0, ReadCount);

            } while (ReadCount != 0);

            cryptostream.Close();
            fsInput.Close();
        }
        #endregion

        #region ATTRIBUTES

        public static readonly string ENCRYPTION_PASSWORD = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        #endregion
    }
}
