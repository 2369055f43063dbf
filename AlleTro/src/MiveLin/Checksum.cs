/*
 * Running checksum: Clear sets the start state and must run first; each char is XORed with the
 * high byte of the rolling state r, then added to the sum that Get returns.
 */
namespace MiveLin
{
    public class Checksum
    {
        private ushort r;
        private ushort c1;
        private ushort c2;
        private ulong sum;

        public void Clear()
        {
            sum = 0;
            r = 44554;
            c1 = 41734;
            c2 = 11609;
        }

        public void Add(char value)
        {
            char i = (char)(value ^ (r >> 8));
            r = (ushort)(((i + r) * c1) + c2);
            sum += i;
        }

        /// <summary>
        /// Takes every second byte, the low half of each little-endian UTF-16 char, so b needs
        /// 2*length bytes.
        /// </summary>
        public void Add(byte[] b, int length)
        {
            for (int i = 0; i < length; i++)
                Add((char)b[i * 2]);
        }

        public void AddEx(byte[] b, int length)
        {
            for (int i = 0; i < length; i++)
                Add((char)b[i]);
        }

        public ulong Get()
        {
            return sum;
        }
    }
}
