/*
 * Encrypts text into a hex string headed by a 16-bit seed, and decrypts such strings. Encrypt
 * writes the seed as four hex digits, then XORs each character with the low byte of a 16-bit
 * sequence stepped by x*137-17. It also encrypts a zero terminator and pads to at least six bytes.
 * Decrypt reads the seed back, replays the sequence and stops at the zero. The seed comes from the
 * constructor or GetRandomNumber and advances with every Encrypt call.
 */
using System;
using GarraRex.Encryption;

namespace SS
{
    class Encryption
    {
        private const int m_MAX_ENCRYPT_LEN = 128;
        private Int16 m_random;

        public Encryption()
        {
            GetRandomNumber();
        }

        public void GetRandomNumber()
        {
            DateTime time;
            time = new DateTime();
            Random rnd = new Random();
            m_random = (Int16)(rnd.Next() + time.Millisecond);
        }

        public string Encrypt(string inputString)
        {
            byte[] dest = new byte[m_MAX_ENCRYPT_LEN + 2];
            string sOutString = string.Empty;

            dest[0] = (byte)(m_random >> 8);
            dest[1] = (byte)m_random;
            sOutString += dest[0].ToString("X2");
            sOutString += dest[1].ToString("X2");

            int iLen = inputString.Length;
            if (inputString.Length > m_MAX_ENCRYPT_LEN - 1)
            {
                iLen = m_MAX_ENCRYPT_LEN - 1;
            }

            // The extra byte encodes a zero terminator: once iLen reaches 0, the raw keystream
            // byte is written, which decrypts to 0. For example, "hi" gives six bytes, so the
            // output is 4 + 12 = 16 hex digits.
            int iEncryLen = iLen + 1;
            if (iEncryLen < 6)
            {
                iEncryLen = 6;
            }

            for (int i = 0; i < iEncryLen; i++)
            {
                m_random = (Int16)(m_random * 137 - 17);
                dest[i + 2] = (byte)m_random;
                if (iLen > 0)
                {
                    int val = 0;
                    // Convert.ToByte throws for characters above 255.
                    val = (dest[i + 2] ^ Convert.ToByte(inputString[i]));
                    dest[i + 2] = (byte)val;
                    iLen--;
                }
                sOutString += dest[i + 2].ToString("X2");
            }
            return sOutString;
        }

        public string Decrypt(string inputString)
        {
            string strOutString = String.Empty;

            Int16 iRandom = 0;
            int i1 = 0, i2 = 0;

            string x = inputString.Substring(0, 2);
            i1 = Convert.ToInt32(x, 16);
            x = inputString.Substring(2, 2);
            i2 = Convert.ToInt32(x, 16);

            // The byte count excludes the two seed bytes and is capped at 127, which matches
            // Encrypt's input limit.
            int iLen = (inputString.Length / 2) - 2;
            if (iLen > 127)
            {
                iLen = 127;
            }
            iRandom = (Int16)(i1 << 8 | (i2 & 0xff));

            for (int i = 0; i < iLen; i++)
            {

                x = inputString.Substring((i + 2) * 2, 2);
                i1 = Convert.ToInt32(x, 16);
                iRandom = (Int16)(iRandom * 137 - 17);
                int val = ((byte)iRandom ^ Convert.ToByte(i1));
                strOutString += Convert.ToChar(val);

                if (val == 0)
                    break;
            }
            // Drops the last decoded character, which is the zero terminator when one was found.
            strOutString = strOutString.Substring(0, strOutString.Length - 1);

            return strOutString;
        }
    }
}
