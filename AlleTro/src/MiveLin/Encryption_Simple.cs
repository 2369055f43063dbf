/*
 * Reversible string scrambling with a built-in integrity check. Encrypt and Decrypt work on a
 * UTF-16 byte view and change only each char's low byte; EncryptHex and DecryptHex work on UTF-8
 * bytes and produce hex text. Each encoder appends a six-digit hex checksum and a random seed,
 * then XORs everything but the seed with a key stream built from it. Each decoder rebuilds that
 * stream from the stored seed, checks the checksum and returns an empty string on mismatch or
 * error.
 */
using System;

namespace MiveLin
{
    internal class Encryption_Simple
    {
        public static string Encrypt(string sText)
        {
            long k = 0;
            // Random.Next's upper bound is exclusive, so the seed is 32–126, a printable ASCII
            // value.
            int seed = new Random().Next(32, 127);
            k = seed;

            Checksum cs = new Checksum();
            cs.Clear();
            cs.Add(StringToBytes(sText), sText.Length);
            ulong csVal = cs.Get();

            string strCsVal = String.Format("{0:X6}", csVal);

            sText += strCsVal;
            sText += " ";

            byte[] cleartext_byte = StringToBytes(sText);
            byte[] ciphertext_byte = StringToBytes(sText);
            // The trailing space is a placeholder: its low byte becomes the seed, which the loop
            // below skips so Decrypt can read it back.
            ciphertext_byte[sText.Length * 2 - 2] = (byte)seed;

            for (int i = 0; i < sText.Length - 1; i++)
            {
                // Key stream step: k = (k*13+31) mod 256, and only its low 5 bits are XORed in.
                // For seed 32, k becomes 447 & 255 = 191, so the first char's low byte is XORed
                // with 31.
                k *= 13;
                k += 31;
                k &= 0xFF;

                int cnum = cleartext_byte[i * 2];
                cnum ^= ((int)k & 31);
                ciphertext_byte[i * 2] = (byte)cnum;
            }

            string ciphertext = StringFromBytes(ciphertext_byte);
            return ciphertext;
        }

        public static string Decrypt(string sText)
        {
            bool bOk = false;
            string plainText = String.Empty;
            long k = 0;

            try
            {
                byte[] cleartext_byte = StringToBytes(sText);
                // The seed sits unscrambled in the low byte of the last char; an empty input
                // throws here and falls to the catch.
                k = (int)cleartext_byte[sText.Length * 2 - 2];

                for (int i = 0; i < sText.Length - 1; i++)
                {
                    k *= 13;
                    k += 31;
                    k &= 0xFF;

                    int cnum = cleartext_byte[i * 2];
                    cnum ^= ((int)k & 31);
                    cleartext_byte[i * 2] = (byte)cnum;
                }

                plainText = StringFromBytes(cleartext_byte);

                // The last seven chars are six hex digits and the seed char; Substring or ToUInt32
                // throws on short or non-hex text, which yields an empty result.
                ulong reference = Convert.ToUInt32(plainText.Substring(plainText.Length - 7, 6), 16);
                plainText = plainText.Substring(0, plainText.Length - 7);

                Checksum cs = new Checksum();
                cs.Clear();
                cs.Add(StringToBytes(plainText), plainText.Length);
                ulong checksum = cs.Get();

                if (checksum == reference)
                    bOk = true;

            }
            catch (Exception)
            {
                bOk = false;
            }

            if (bOk)
                return plainText;

            return String.Empty;

        }

        public static string EncryptHex(string sText)
        {

            long k = 0;
            int seed = new Random().Next(32, 127);
            k = seed;

            byte[] cleartext_byte = System.Text.Encoding.UTF8.GetBytes(sText);
            
            Checksum cs = new Checksum();
            cs.Clear();
            // Unlike Encrypt, the checksum covers every UTF-8 byte, so multi-byte chars contribute
            // all their bytes.
            cs.AddEx(cleartext_byte, cleartext_byte.Length);
            ulong csVal = cs.Get();

            string strCsVal = String.Format("{0:X6}", csVal);
            byte[] cs_arr = System.Text.Encoding.UTF8.GetBytes(strCsVal);
            sText += strCsVal;
            sText += " ";

            // Seven bytes are appended: the six ASCII checksum digits, then the seed as the final
            // byte, left unscrambled.
            Array.Resize(ref cleartext_byte, cleartext_byte.Length + 7);

            cleartext_byte[cleartext_byte.Length - 7] =cs_arr[0];
            cleartext_byte[cleartext_byte.Length - 6] = cs_arr[1];
            cleartext_byte[cleartext_byte.Length - 5] = cs_arr[2];
            cleartext_byte[cleartext_byte.Length - 4] = cs_arr[3];
            cleartext_byte[cleartext_byte.Length - 3] = cs_arr[4];
            cleartext_byte[cleartext_byte.Length - 2] = cs_arr[5];
            cleartext_byte[cleartext_byte.Length - 1] = (byte)seed;

            for (int i = 0; i < cleartext_byte.Length - 1; i++)
            {
                k *= 13;
                k += 31;
                k &= 0xFF;

                int cnum = cleartext_byte[i];
                cnum ^= ((int)k & 31);
                cleartext_byte[i] = (byte)cnum;
            }

            string result = ByteArrayToHex(cleartext_byte);
            return result;

        }

        public static string DecryptHex(string sText)
        {
            bool bOk = false;
            string plainText = String.Empty;
            long k = 0;

            try
            {
                byte[] cleartext_byte = HexToByteArray(sText);
                // Odd-length input throws in HexToByteArray and is caught below, giving an empty
                // result.
                k = (int)cleartext_byte[cleartext_byte.Length - 1];

                for (int i = 0; i < cleartext_byte.Length - 1; i++)
                {
                    k *= 13;
                    k += 31;
                    k &= 0xFF;

                    int cnum = cleartext_byte[i];
                    cnum ^= ((int)k & 31);
                    cleartext_byte[i] = (byte)cnum;
                }

                // For valid input the descrambled tail is ASCII (hex digits plus a seed in
                // 32–126), so it decodes to exactly seven chars and the Length-7 offsets line up.
                plainText = System.Text.Encoding.UTF8.GetString(cleartext_byte);

                ulong reference = Convert.ToUInt32(plainText.Substring(plainText.Length - 7, 6), 16);
                plainText = plainText.Substring(0, plainText.Length - 7);


                Checksum cs = new Checksum();
                cs.Clear();
                // The checksum is recomputed over the decoded bytes minus the seven tail bytes,
                // matching what EncryptHex summed.
                cs.AddEx(cleartext_byte, cleartext_byte.Length - 7);
                
                if (cs.Get() == reference)
                    bOk = true;

            }
            catch (Exception)
            {
                bOk = false;
            }

            if (bOk)
                return plainText;

            return String.Empty;
        }

        /// <summary>
        /// Little-endian UTF-16 layout: low byte at even index, high byte at odd; 'A' (0x41)
        /// becomes 0x41, 0x00.
        /// </summary>
        static byte[] StringToBytes(string str)
        {
            byte[] buf = new byte[str.Length * 2];
            for (int i = 0; i < str.Length; i++)
            {

                char value = str[i];
                buf[i * 2] = (byte)((int)value & 0xFF);
                buf[i * 2 + 1] = (byte)(((int)value & 0xFF00) >> 8);
            }
            return buf;
        }

        /// <summary>
        /// Inverse of StringToBytes; an odd trailing byte is ignored.
        /// </summary>
        static string StringFromBytes(byte[] arr)
        {
            char[] cs = new char[arr.Length / 2];
            for (int i = 0; i < cs.Length; i++)
            {
                cs[i] = (char)(arr[i * 2] + (arr[i * 2 + 1] << 8));
            }
            return new string(cs);
        }

        static byte[] HexToByteArray(string hex)
        {
            if (hex.Length % 2 == 1)
                throw new Exception("The binary key cannot have an odd number of digits");

            byte[] arr = new byte[hex.Length >> 1];

            for (int i = 0; i < hex.Length >> 1; ++i)
            {
                arr[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + (GetHexVal(hex[(i << 1) + 1])));
            }

            return arr;
        }

        static string ByteArrayToHex(byte[] ba)
        {
            System.Text.StringBuilder hex = new System.Text.StringBuilder(ba.Length);
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }
        /// <summary>
        /// Chars below ':' subtract '0' (0x30); others subtract 0x37, so 'A' gives 10 and 'F' gives
        /// 15. Only digits and uppercase A–F, as ByteArrayToHex writes, map to their hex values.
        /// </summary>
        static int GetHexVal(char hex)
        {
            return (int)hex - (((int)hex < ':') ? 0x30 : 0x37);
        }
       
    }


}
