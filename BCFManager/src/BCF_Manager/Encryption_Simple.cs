/*
 * Turns strings into a scrambled form behind a random seed and a checksum, and restores them.
 * Encrypt and Decrypt work on UTF-16 text and scramble only each char's low byte. EncryptHex and
 * DecryptHex work on UTF-8 bytes and carry the result as an uppercase hex string. Each encoder
 * appends the Checksum digits of the plain text and the seed, then XORs each earlier unit with a
 * sequence driven by the seed. Each decoder replays that sequence and returns an empty string
 * unless the checksum matches.
 */
using System;
using System.Text;

namespace BCF_Manager
{
	class Encryption_Simple
	{
		/// <summary>
		/// The seed is a printable char code from 32 to 126. It overwrites the low byte of the
		/// appended space as the last char, which is where Decrypt looks for it.
		/// </summary>
		public static string Encrypt(string sText)
		{
			Random rnd = new Random();
			long seed = 0;
			int eins  = rnd.Next(32, 127);
			seed = eins;

			// checksum
			Checksum csum = new Checksum();
			csum.Clear();
			csum.Add(StringToBytes(sText), sText.Length);
			ulong ChecksumL = csum.Get();
			string Checksum = String.Format("{0:X6}", ChecksumL);

			sText += Checksum;
			
			sText += " ";

			// string to Int16 array
			Byte[] bytes = StringToBytes(sText);
			Byte[] bytes2 = StringToBytes(sText);
			bytes2[sText.Length * 2 - 2] = (Byte)eins;

			// Every char except the seed char has its low byte XORed with five bits of a sequence,
			// where seed = (seed*13+31) & 0xFF and key = seed & 0x1F. For seed 65 the first step
			// gives 876 & 0xFF = 108, so the key is 12.
			for(int i = 0; i < (sText.Length - 1); i++)
			{	// Zahlen generieren
				seed *= 13;
				seed += 31;
				seed &= 0xFF;
				int temp = bytes[i * 2];
				int temp2 = (int)(seed & 0x1F);
				temp ^= temp2;
				bytes2[i * 2] = (byte)temp;
			}

			return StringFromBytes(bytes2);
		}

		public static string Decrypt(string sText)
		{
			bool check = false;
			long seed=0;
			try
			{
				Byte[] bytes = StringToBytes(sText);
				// The seed is read back from the last char. Running the same sequence and XOR
				// again undoes Encrypt, because XOR is its own inverse.
				seed = (int)bytes[sText.Length * 2 - 2];

				for (int i = 0; i < (sText.Length - 1); i++)
				{	// Zahlen generieren
					seed *= 13;
					seed += 31;
					seed &= 0xFF;
					int temp  = bytes[i * 2];
					int temp2 = (int)(seed & 0x1F);
					temp ^= temp2;
					bytes[i * 2] = (Byte)temp;
				}

				sText = StringFromBytes(bytes);


				// Checksum
				ulong ChecksumCheck = System.Convert.ToUInt32(sText.Substring(sText.Length - 7, 6), 16);
				// Drops the last seven chars: the six checksum digits parsed above plus the seed
				// char.
				sText = sText.Substring(0, sText.Length - 7);

				Checksum csum = new Checksum();
				csum.Clear();
				csum.Add(StringToBytes(sText), sText.Length);

				if (csum.Get() == ChecksumCheck)
				{
					check = true;
				}
			}
			catch (Exception)
			{
				check = false;
			}

			if (check)
			{
				return sText;
			}
			else
			{	// failed, so return empty string
				return "";
			}
		}

		/// <summary>
		/// Uses UTF-8, can encrypt many chars
		/// </summary>
		public static string EncryptHex(string sText)
		{
			Random rnd = new Random();
			long seed = 0;
			int eins = rnd.Next(32, 127);
			seed = eins;
			
			// encode to utf-8
			Byte[] s = System.Text.Encoding.UTF8.GetBytes(sText);

			// get checksum
			Checksum csum = new Checksum();
			csum.Clear();
			csum.AddEx(s, s.Length);
			ulong ChecksumL = csum.Get();
			string Checksum = String.Format("{0:X6}", ChecksumL);

			// Add checksum to string and to byte array
			Byte[] csum_temp = System.Text.Encoding.UTF8.GetBytes(Checksum);
			sText += Checksum;
			sText += " ";
			// Grows the buffer by seven bytes: six ASCII checksum digits, then the seed byte at
			// the very end.
			Array.Resize(ref s, s.Length + 7);
			s[s.Length - 7] = csum_temp[0];
			s[s.Length - 6] = csum_temp[1];
			s[s.Length - 5] = csum_temp[2];
			s[s.Length - 4] = csum_temp[3];
			s[s.Length - 3] = csum_temp[4];
			s[s.Length - 2] = csum_temp[5];
			s[s.Length - 1] = (Byte)eins;
			
			// encrpyt
			for (int i = 0; i < (s.Length - 1); i++)
			{	// Zahlen generieren
				seed *= 13;
				seed += 31;
				seed &= 0xFF;
				int temp = (int)s[i];
				int temp2 = (int)(seed & 0x1F);
				temp ^= temp2;
				s[i] = (Byte)temp;
			}

			// convert to hex string
			return ByteArrayToHex(s);
		}

		/// <summary>
		/// Uses UTF-8, can decrypt many chars
		/// </summary>
		public static string DecryptHex(string sText)
		{
			bool check = false;
			long seed = 0;
			string s = "";
			try
			{
				// HexToByteArray throws on an odd number of digits, and the catch below turns that
				// into an empty result.
				Byte[] bytes = HexToByteArray(sText);

				// decoded last byte, the encryption seed
				seed = (int)bytes[bytes.Length-1];

				// decrypt the string bytes
				for (int i = 0; i < (bytes.Length - 1); i++)
				{	// generate seed
					seed *= 13;
					seed += 31;
					seed &= 0xFF;
					int temp = (int)bytes[i];
					int temp2 = (int)(seed & 0x1F);
					temp ^= temp2;
					bytes[i] = (Byte)temp;
				}

				// check encoding
				s = System.Text.Encoding.UTF8.GetString(bytes);

				// Checksum
				ulong ChecksumCheck = System.Convert.ToUInt32(s.Substring(s.Length - 7, 6), 16);
				s = s.Substring(0, s.Length - 7);

				Checksum csum = new Checksum();
				csum.Clear();
				// Checksums the decoded bytes without the trailing seven, which matches what
				// EncryptHex checksummed before appending them.
				csum.AddEx(bytes, bytes.Length-7);

				if (csum.Get() == ChecksumCheck)
				{
					check = true;
				}
			}
			catch (Exception)
			{
				check = false;
			}

			if (check)
			{
				return s;
			}
			else
			{	// failed, so return empty string
				return "";
			}
		}

		/// <summary>
		/// Lays out each UTF-16 char as two bytes, low byte first. StringFromBytes reverses this.
		/// </summary>
		private static Byte[] StringToBytes(string str)
		{
			Byte[] bytes = new Byte[str.Length * 2];
			for(int i=0; i<str.Length; i++)
			{
				char c = str[i];
				bytes[i * 2]     = (Byte)( c & 0xFF      );
				bytes[i * 2 + 1] = (Byte)((c & 0xFF00) >> 8);
			}
			return bytes;
		}

		private static string StringFromBytes(Byte[] arr)
		{
			char[] chararr = new char[arr.Length / 2];
			for (int i = 0; i < chararr.Length; i++)
			{
				chararr[i] = (char)(arr[i * 2]  + (arr[i * 2 + 1] << 8));
			}
			return new string(chararr);
		}

		private static byte[] HexToByteArray(string hex)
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

		private static string ByteArrayToHex(Byte[] ba)
		{
			System.Text.StringBuilder hex = new System.Text.StringBuilder(ba.Length);
			foreach (Byte b in ba)
				hex.AppendFormat("{0:X2}", b);
			return hex.ToString();
		}

		private static int GetHexVal(char hex)
		{
			// Digits map by subtracting 48 and letters by subtracting 55, so 'B' (66) gives 11.
			// Only uppercase letters yield 10 to 15.
			return (int)hex - ((int)hex < ':' ? 48 : 55);
		}
	}

	/// <summary>
	/// A running checksum whose state r changes with every value added. Clear has to run first to
	/// set r, c1 and c2, because they start at zero otherwise.
	/// </summary>
	class Checksum
	{
		private UInt16 r;
		private UInt16 c1;
		private UInt16 c2;
		private UInt64 sum;

		public void Clear()
		{
			sum = 0;
			r = 44554;
			c1 = 41734;
			c2 = 11609;
		}

		public void Add(Char value)
		{
			Char c = (Char)(value ^ (r >> 8));
			r = (UInt16)(((c + r) * c1) + c2);
			sum += c;
		}

		public void Add(byte[] b, int length)
		{
			for (int i = 0; i < length; i++)
			{
				// Reads every second byte for length chars, which are the low bytes of
				// StringToBytes output. AddEx reads consecutive bytes instead.
				this.Add((char)b[i * 2]);
			}
		}

		public void AddEx(byte[] b, int length)
		{
			for (int i = 0; i < length; i++)
			{
				this.Add((char)b[i]);
			}
		}

		public UInt64 Get()
		{
			return sum;
		}
	}
}
